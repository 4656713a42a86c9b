namespace PendingHQ
{
    /// <summary>The ISSUE window's flat button (014), under the name 013's dialogs use.</summary>
    public class ButtonTemp : TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp
    {
    }
}
