/*
 * Response to a batch detail query, holding the commodity ID and name, a data string and the
 * buy/sell flag.
 */
namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    public class BatchDetailQueryResponseVO:RecResponseVO
    {
        public string CommodityID;//商品代码

        public string CommodityName;//商品名称

        public string DataApage;//数据区

        public short BuySell;//买卖标志1：买 2：卖
    }
}
