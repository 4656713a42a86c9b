using System.Collections.Generic;
namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 商品查询请求参数VO
    /// </summary>
    public class CommodityQueryRequestVO
    {
        public string UserID = string.Empty;
    }

    /// <summary>
    /// 商品查询返回结果VO: the commodities the trader can trade; the list starts empty.
    /// </summary>
    public class CommodityQueryResponseVO : RecResponseVO
    {
        public List<CommodityInfo> CommodityList = new List<CommodityInfo>();
    }

    public class CommodityInfo
    {
        public string CommodityID = string.Empty;
        public string CommodityName = string.Empty;
    }
}
