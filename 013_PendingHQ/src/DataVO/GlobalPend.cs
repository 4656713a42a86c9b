namespace PendingHQ.DataVO
{
    /// <summary>
    /// The ISSUE window's shared state (014's GlobalPend: commodity parameters, market, settings,
    /// colours), under the name 013's files use; the Pending_Trade plug-in fills it for both windows.
    /// </summary>
    public class GlobalPend : TradeClientApp.Zenvovel.ISSUE.Library.GlobalPend
    {
    }
}
