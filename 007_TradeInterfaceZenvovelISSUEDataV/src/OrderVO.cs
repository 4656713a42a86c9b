/*
 * Declares the two trading requests. One places an order, or takes an existing one when PendingNo
 * is set; the other cancels an order by its number.
 */
namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 委托请求（挂单；PendingNo 不为 0 时为摘该挂单）
    /// </summary>
    public class OrderRequestVO
    {
        public string UserID = string.Empty;
        public string CustomerID = string.Empty;
        public string MarketID = string.Empty;
        public string CommodityID = string.Empty;
        /// <summary>
        /// 买卖标志（1 买，2 卖）
        /// </summary>
        public short BuySell;
        public short SettleBasis;
        public short CloseMode;
        public short TimeFlag;
        public double Price;
        public long Quantity;
        public double LPrice;
        public short BillType;
        public short OrderOperaterType;
        /// <summary>
        /// 被摘挂单号
        /// </summary>
        public long PendingNo;
    }

    /// <summary>
    /// 撤单请求
    /// </summary>
    public class WithDrawOrderRequestVO
    {
        public string UserID = string.Empty;
        /// <summary>
        /// Names the order to cancel; its value matches the OrderNo in order replies and order
        /// query rows.
        /// </summary>
        public long OrderNo;
    }
}
