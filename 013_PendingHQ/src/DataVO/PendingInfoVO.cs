namespace PendingHQ.DataVO
{
    /// <summary>What MainForm.PendingSuccessEvent reports of a sent order: its number (empty when the reply has none).</summary>
    public class PendingInfoVO
    {
        public string OrderNo = string.Empty;
    }
}
