namespace FuturesTrade.Zenvovel.Library
{
    /// <summary>
    /// 表格列信息: header text, width (minimum width and fill weight), cell format, and sortID
    /// (1 lets the grid sort the column itself).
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
