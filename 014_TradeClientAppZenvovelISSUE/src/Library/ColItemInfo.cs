namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// One grid column of a column table: caption, width, display format, and sortID (1 marks a
    /// column the user can sort by clicking its header).
    /// </summary>
    public class ColItemInfo
    {
        public string name;
        public int width;
        public string format;
        public int sortID;

        public ColItemInfo(string name, int width, string format, int sortID)
        {
            this.name = name;
            this.width = width;
            this.format = format;
            this.sortID = sortID;
        }
    }
}
