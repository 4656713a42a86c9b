namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// Common result of every call: RetCode 0 is success, otherwise RetMessage says why.
    /// </summary>
    public class ResponseVO
    {
        public long RetCode = 0L;
        public string RetMessage = string.Empty;
    }

    /// <summary>
    /// Result of a query that returns records.
    /// </summary>
    public class RecResponseVO : ResponseVO
    {
    }
}
