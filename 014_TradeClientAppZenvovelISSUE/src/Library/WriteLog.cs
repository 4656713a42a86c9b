namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// The trading window's log: messages go to the shared log of the program.
    /// </summary>
    public static class WriteLog
    {
        public static void WriteMsg(string msg)
        {
            ToolsLibrary.IO.WriteLog.WriteMsg(msg);
        }
    }
}
