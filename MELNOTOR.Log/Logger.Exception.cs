using System;

namespace MELNOTOR.Log
{
    public static partial class Logger
    {
        /// <summary>Logs an exception that the caller caught, with its stack.</summary>
        public static void wirte(Exception ex)
        {
            wirte(MsgType.Error, ex.ToString());
        }
    }
}
