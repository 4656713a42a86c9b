namespace HttpTrade.Zenvovel.MEBS.Lib
{
    /// <summary>
    /// Base of every reply message (a REP element); the subclass's upper-case fields are filled
    /// from its elements.
    /// </summary>
    public class RepVO
    {
    }
}
