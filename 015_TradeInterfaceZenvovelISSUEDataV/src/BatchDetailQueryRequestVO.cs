namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// Direction here is 0 buy, 1 sell; the batch detail reply encodes it as 1 buy, 2 sell.
    /// </summary>
    public class BatchDetailQueryRequestVO
    {
        public string CommodityID; //商品代码
        public double Price; //价格
        public int SortTime; //时间排序:0/正序、1/倒序
        public int SortQty; //数量排序:0:从小到大 1：从大到小 
        public long Qty; //搜索关键数量:搜索挂单量大于等于此关键数量的信息
        public int BuySell; //买卖方向:0/买、1/卖
    }
}
