using System;

namespace TPME.Log
{
    public enum MsgType
    {
        Error,
        Performance
    }

    /// <summary>
    /// The OTC client's log: each message goes to the working folder's log with its type.
    /// </summary>
    public static class Logger
    {
        public static void wirte(MsgType type, string msg)
        {
            ToolsLibrary.IO.WriteLog.WriteMsg(type + ": " + msg);
        }

        public static void wirte(Exception ex)
        {
            wirte(MsgType.Error, ex.ToString());
        }
    }
}
