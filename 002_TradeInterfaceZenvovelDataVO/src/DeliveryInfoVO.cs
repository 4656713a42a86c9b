using System.Collections.Generic;
namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 交收信息查询请求参数VO
    /// </summary>
    public class DeliveryInfoRequestVO
    {
        public string UserID = string.Empty;
    }

    /// <summary>
    /// 交收信息查询返回结果VO; the list starts empty.
    /// </summary>
    public class DeliveryInfoResponseVO : RecResponseVO
    {
        public List<DeliveryInfo> DeliveryInfoList = new List<DeliveryInfo>();
    }

    /// <summary>
    /// 一条交收信息; BuySell is 1 for buy, 2 for sell.
    /// </summary>
    public class DeliveryInfo
    {
        public string CommodityID = string.Empty;
        public string PairID = string.Empty;
        public short BuySell = 0;
        public double Price = 0.0;
        public int Number = 0;
        public double PaymentGoods = 0.0;
        public string State = string.Empty;
        public string FinancialResults = string.Empty;
        public string DeliveryState = string.Empty;
        public string FoundDate = string.Empty;
    }
}
