namespace ToolsLibrary
{
    /// <summary>
    /// Values shared in memory by the trading windows of one process: the logged-in firm and user,
    /// and whether the ISSUE trading window is locked.
    /// </summary>
    public static partial class CommonMemoryData
    {
        public static string firmID = string.Empty;
        public static string userID = string.Empty;
        public static bool isLockTraderPend = false;
    }
}
