/*
 * Request with user, trade, customer and market IDs, each defaulting to an empty string rather
 * than null.
 */
namespace TradeInterface.Zenvovel.DataVO
{
    public class TradeSumQueryRequestVO
    {
        public string UserID = string.Empty;
        public string TradeID = string.Empty;
        public string CustomerID = string.Empty;
        public string MarketID = string.Empty;
        public TradeSumQueryRequestVO()
        {
        }
    }
}
