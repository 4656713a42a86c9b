namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// The screen lock (TMainForm keeps a reference; the lock panel does the work).
    /// </summary>
    public class Lock
    {
    }
}
