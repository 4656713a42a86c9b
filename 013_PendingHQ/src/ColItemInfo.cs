/*
 * Holds one grid column's settings as parsed from a semicolon-separated config string by
 * DataGridViewHandle.GetDataGridViewColumnInfo. DataGridViewHandle.InitDataGridViewColumn then
 * reads them to build the column.
 */
namespace PendingHQ
{
    //datagridview列信息
    class ColItemInfo
    {
        private int width;
        public int Width
        {
            get { return width; }
            set { width = value; }
        }
        /// <summary>
        /// The parser always replaces this with the second config field, a code that
        /// GetColumnFormat maps to a .NET format string.
        /// </summary>
        private string format = "C2";
        public string Format
        {
            get { return format; }
            set { format = value; }
        }
        private short sortID = 1;
        public short SortID
        {
            get { return sortID; }
            set { sortID = value; }
        }
        /// <summary>
        /// Type code: 5 makes an image column, 6 a check box column, and anything else a text
        /// column. GetColumnType maps it to the cell value type.
        /// </summary>
        private short dataType;
        public short DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }
        /// <summary>
        /// Zero means the column is visible; any other value hides it.
        /// </summary>
        private short displayType;
        public short DisplayType
        {
            get { return displayType; }
            set { displayType = value; }
        }
        /// <summary>
        /// 16, 32 and 64 give left, centre and right alignment on text columns. Any other value
        /// falls back to left.
        /// </summary>
        private int align = 16;
        public int Align
        {
            get { return align; }
            set { align = value; }
        }
        private string sortField;
        public string SortField
        {
            get { return sortField; }
            set { sortField = value; }
        }
    }
}
