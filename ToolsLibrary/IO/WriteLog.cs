/*
 * Appends each message as a time-stamped line to a per-day file in a Log folder under the working
 * folder, one writer at a time.
 */
using System;
using System.IO;

namespace ToolsLibrary.IO
{
    /// <summary>
    /// Appends timestamped lines to Log/yyyyMMdd.log under the working folder.
    /// </summary>
    public static class WriteLog
    {
        private static readonly object locker = new object();

        public static void WriteMsg(string msg)
        {
            // The lock stops threads of this process from interleaving lines or failing on the
            // shared file. CreateDirectory does nothing if the folder already exists.
            lock (locker)
            {
                Directory.CreateDirectory("Log");
                File.AppendAllText(Path.Combine("Log", DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    DateTime.Now.ToString("HH:mm:ss.fff ") + msg + Environment.NewLine);
            }
        }
    }
}
