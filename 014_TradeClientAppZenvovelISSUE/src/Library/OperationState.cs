namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// OrderInfo.State values that choose the price menu: the sell page, and the two-way page whose
    /// left side is a buy entry.
    /// </summary>
    public class OperationState
    {
        public const short Logon_Sell = 1;
        public const short Logon_AmendSell = 3;
    }
}
