namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// OrderInfo.State values as the quote refresh sees them: which price box follows which side of
    /// the five-level quote.
    /// </summary>
    public class ConstantVariable
    {
        public enum HQTradingState
        {
            /// <summary>Buy page: the buy price follows the configured level.</summary>
            BalanceING = 0,
            /// <summary>Sell page: the sell price follows the configured level.</summary>
            SellBalanceING = 1,
            /// <summary>Two-way page: the outlined side follows the configured level.</summary>
            BalancePing = 3,
            /// <summary>Market buy: the best ask.</summary>
            BuyING = 4,
            /// <summary>Market sell: the best bid.</summary>
            SellING = 5
        }
    }
}
