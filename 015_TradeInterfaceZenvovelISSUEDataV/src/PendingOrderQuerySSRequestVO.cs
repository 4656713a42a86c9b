namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 挂单明细查询
    /// </summary>
    public class PendingOrderQuerySSRequestVO
    {
        public string USER_ID;
        public string TRADER_ID;
        public string COI;//Commodity ID；商品ID；
        /// <summary>
        /// Int here, while the reply's OrderSS.BuySell is short.
        /// </summary>
        public int BS;//Buy/Sell ；买卖标志
        public double PRICE;
        public string SESSION_ID;
    }
}
