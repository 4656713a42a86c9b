namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// Codes of the order page: the trade direction sent to the server and the page states of OrderInfo.
    /// </summary>
    public class Enums
    {
        /// <summary>BuySell code of an order: 1 buy, 2 sell.</summary>
        public enum DealDirectionType
        {
            D_Buy = 1,
            D_Sell = 2
        }

        /// <summary>OrderInfo.State of the buy page, the sell page and the pre-order page.</summary>
        public enum OrderOperatorStateType
        {
            Buy = 0,
            Sell = 1,
            BuyExchange = 10
        }
    }
}
