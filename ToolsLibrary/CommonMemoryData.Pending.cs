namespace ToolsLibrary
{
    public static partial class CommonMemoryData
    {
        /// <summary>Whether the trader has logged on; the pending-order window asks the host to log on when not.</summary>
        public static bool IsLogon = false;
    }
}
