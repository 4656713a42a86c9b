namespace MELNOTOR.Log
{
    public enum MsgType
    {
        Normal,
        Info,
        Warning,
        Error,
        Fatal,
        Log,
        NORMAL,
        SHOW
    }

    /// <summary>
    /// The clients' log: each message goes to the working folder's log with its type.
    /// </summary>
    public static partial class Logger
    {
        public static void wirte(MsgType type, string msg)
        {
            ToolsLibrary.IO.WriteLog.WriteMsg(type + ": " + msg);
        }
    }
}
