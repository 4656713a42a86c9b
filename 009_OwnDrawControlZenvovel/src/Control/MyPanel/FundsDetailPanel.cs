/*
 * Two owner-drawn panels lay out funds data as bordered tables. FundsDetailPanel gets its data
 * from DrawReport, which stores it, sizes the control to fit and invalidates it. OnPaint then
 * draws a title line and one two-row block per outer key, with inner keys on the upper row and
 * their values on the lower row, right-aligned in columns that all blocks share. Sizing and
 * painting both call CalculateColumnWidth, so their column widths agree. FundsSumPanel is filled
 * through its public dictionaries and resizes its height on each paint. It draws the totals and
 * then each titled group as four-cell rows of two key/value pairs, and DrawData returns where the
 * next group starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace OwnDrawControl.Zenvovel.Control.MyPanel
{
    /// <summary>
    /// Nothing is drawn until DrawReport has been called, because SystemData starts empty and
    /// OnPaint returns early on empty data.
    /// </summary>
    public class FundsDetailPanel : Panel
    {
        private Color borderColor = Color.White;
        private IContainer components;

        /// <summary>
        /// Drawn at the top-left inside the padding. DrawReport does not set it, so it must be
        /// assigned separately.
        /// </summary>
        [Browsable(true)]

        [Description("标题的名称")]
        public string TitleText
        {
            get { return this.titleText; }
            set { titleText = value; }
        }


        /// <summary>
        /// Pen width of the table border. Height and width make room for it only when DrawReport
        /// recomputes them, but PaintData uses the current value.
        /// </summary>
        private int borderWidth = 1;
        [Description("边框的宽度")]
        [Browsable(true)]
        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; }
        }

        
        [Description("边框的颜色")]
        [Browsable(true)]
        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; }
        }

        private string titleText;
        private Font titleFont = new Font("宋体", 10);
        [Browsable(true)]
        [Description("标题的字体")]
        public Font TitleFont
        {
            get { return titleFont; }
            set { titleFont = value; }
        }

        /// <summary>
        /// Height of one row. Each block spans two rows: keys, then values.
        /// </summary>
        private int unitHeight = 30;
        [Browsable(true)]
        [Description("每一行的高度")]
        public int UnitHeight
        {
            get { return unitHeight; }
            set { unitHeight = value; }
        }

        /// <summary>
        /// Width of the leftmost column, which holds each block's outer key. The inner columns
        /// start to its right.
        /// </summary>
        private int firstColumnWidth = 100;
        [Description("第一列的宽度")]
        [Browsable(true)]
        public int FirstColumnWidth
        {
            get { return firstColumnWidth; }
            set { firstColumnWidth = value; }
        }

        /// <summary>
        /// Gap between the top padding and the table, which leaves room for the title line.
        /// </summary>
        private int tableTop = 40;

        [Browsable(true)]
        [Description("表格距离顶部的距离")]
        public int TableTop
        {
            get { return tableTop; }
            set { tableTop = value; }
        }

        /// <summary>
        /// Each outer key is a block label drawn in the first column. Its inner dictionary supplies
        /// that block's columns in enumeration order, with the key on top and the value below.
        /// DrawReport replaces this wholesale and OnPaint reads it.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> SystemData = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Filled from the second and third ';'-separated parts of DrawReport's titleName and drawn
        /// after TitleText; the first part is ignored. With two parts only Value1 is replaced, and
        /// with one part or more than three parts neither is.
        /// </summary>
        public string Value1;
        public string Value2;

        public FundsDetailPanel()
        {
            InitializeComponent();
            // Owner painting with double buffering: OnPaint draws into an off-screen buffer, so
            // redrawing the table does not flicker.
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
           
        }

        public void DrawReport(string titleName, Dictionary<string, Dictionary<string, string>> data)
        {
            this.SystemData = data;
            // Example: "x;a;b" splits into three parts, so Value1 becomes "a" and Value2 becomes
            // "b".
            string[] values = titleName.Split(';');
            if (values.Length == 2)
            {
                Value1 = values[1];
            }
            if (values.Length == 3)
            {
                Value1 = values[1];
                Value2 = values[2];
            }
            // Text must be measured to size the control before any paint event supplies a
            // Graphics.
            Graphics graphic = this.CreateGraphics();
            // Two rows per block plus the top and bottom border. Example: Padding.Top 10, tableTop
            // 40, Padding.Bottom 0, unitHeight 30, three blocks and borderWidth 1 give 10 + 40 + 0 +
            // 180 + 2 = 232.
            this.Height = Padding.Top + tableTop + Padding.Bottom + unitHeight * 2 * SystemData.Count+borderWidth * 2;
           
            CalculateSize(graphic);
            // Only queues a repaint; the table itself is drawn in OnPaint.
            this.Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // With no data nothing is drawn, not even the title.
            if (this.SystemData.Count == 0)
                return;
            Graphics graphic = e.Graphics;
            graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphic.InterpolationMode = InterpolationMode.HighQualityBicubic;
            PaintData(graphic);
        }
        
        /// <summary>
        /// The width is that of the widest block, never less than the first column plus padding and
        /// borders. Each entry adds the width of its column, shared by all blocks as in the drawing,
        /// plus borderWidth, and each block adds 20 more plus one borderWidth per entry. Example:
        /// firstColumnWidth 100, no side padding, borderWidth 1, columns 70 and 50 wide: (71 + 51)
        /// + 100 + 2 + 2 + 20 = 246.
        /// </summary>
        private void CalculateSize(Graphics graphic)
        {
            int width = firstColumnWidth + Padding.Left + Padding.Right + borderWidth * 2;
            int temp;
            // The index j below follows the same enumeration order that built this list. Each
            // block therefore has at most columnWidth.Count entries, and the index stays in range.
            List<int> columnWidth = CalculateColumnWidth(graphic, SystemData);
            foreach (KeyValuePair<string, Dictionary<string, string>> systemValue in SystemData)
            {
                temp = 0;
                int j = 0;
                foreach (KeyValuePair<string, string> detailValue in systemValue.Value)
                {
                    temp = temp + columnWidth[j] + borderWidth;
                    j++;
                }
                temp = temp + firstColumnWidth + Padding.Left + Padding.Right + borderWidth * 2 + borderWidth * systemValue.Value.Count+20;
                if (width < temp)
                {
                    width = temp;
                }
            }
            this.Width = width;
        }

        private void PaintData(Graphics graphic)
        {
            graphic.Clear(BackColor);
            graphic.DrawString(titleText, titleFont, new SolidBrush(ForeColor), new Point(Padding.Left, Padding.Top));
            SizeF totalTitleSize = graphic.MeasureString(titleText, titleFont);

            // Value1 starts 10 px after the measured title, and Value2 starts 20 px after both.
            // Example: Padding.Left 0, title 80 wide and Value1 50 wide put Value1 at x 90 and
            // Value2 at x 150.
            graphic.DrawString(Value1,titleFont, new SolidBrush(ForeColor), new Point(Padding.Left + (int)totalTitleSize.Width + 10, Padding.Top));
            SizeF totalValue1Size = graphic.MeasureString(Value1, titleFont);

            graphic.DrawString(Value2, titleFont, new SolidBrush(ForeColor), new Point(Padding.Left + (int)totalTitleSize.Width + (int)totalValue1Size.Width + 20, Padding.Top));
            
            
            Brush brush = new SolidBrush(ForeColor);
            Pen borderPen = new Pen(new SolidBrush(borderColor), borderWidth);
            // The table rectangle is inset by the padding plus one borderWidth on each side and
            // starts tableTop below the top padding. With the Height set by DrawReport, this
            // leaves unitHeight * 2 per block: 232 - 10 - 40 - 0 - 2 = 180 for three blocks of 60.
            Rectangle controlRect = new Rectangle(Padding.Left+borderWidth,Padding.Top+tableTop + borderWidth, Width - Padding.Left - Padding.Right - borderWidth*2, Height - Padding.Top - tableTop - Padding.Bottom - borderWidth*2);
            graphic.DrawRectangle(borderPen, controlRect);
            // The loop starts at 1 and stops before Count. Each pass draws the separator above
            // block i and the key/value divider inside block i - 1; the divider starts at the
            // first column's edge. The last block's divider is drawn after the loop. With
            // unitHeight 30 and three blocks, separators fall at 60 and 120 and dividers at 30, 90
            // and 150.
            for (int i = 1; i < SystemData.Count; i++)
            {
                graphic.DrawLine(borderPen, new Point(controlRect.X, controlRect.Y + i * unitHeight*2), new Point(controlRect.X + controlRect.Width, controlRect.Y + i *unitHeight*2));
                graphic.DrawLine(borderPen, new Point(controlRect.X + firstColumnWidth, controlRect.Y + i * unitHeight * 2- unitHeight), new Point(controlRect.X + controlRect.Width, controlRect.Y + i * unitHeight * 2 - unitHeight));
            }
            graphic.DrawLine(borderPen, new Point(controlRect.X+firstColumnWidth, controlRect.Y + SystemData.Count*unitHeight*2 - unitHeight), new Point(controlRect.X + controlRect.Width, controlRect.Y + SystemData.Count * unitHeight * 2 - unitHeight));
            // The one full-height vertical line, which separates the outer-key column from the
            // entries.
            graphic.DrawLine(borderPen, new Point(controlRect.X + firstColumnWidth, controlRect.Y), new Point(controlRect.X + firstColumnWidth, controlRect.Y + controlRect.Height));

            int i1 = 0;
            int top = controlRect.Y ;
            // Recomputed with the paint Graphics through the same method CalculateSize used, so
            // the drawn columns match the computed width.
            List<int> columnWidth = CalculateColumnWidth(graphic,SystemData);
            foreach (KeyValuePair<string, Dictionary<string, string>> dictionary in SystemData)
            {
                SizeF nameSize = graphic.MeasureString(dictionary.Key.ToString(), Font);
                // Each name is centred vertically in its block's two rows. A name 12 high with
                // unitHeight 30 sits (60 - 12) / 2 = 24 below the block top.
                graphic.DrawString(dictionary.Key.ToString(), Font, brush, new Point((int)(controlRect.X+firstColumnWidth - nameSize.Width) / 2, controlRect.Y + i1 * unitHeight * 2 + (int)(unitHeight * 2 - nameSize.Height) / 2));

                int totalValue = controlRect.X + firstColumnWidth;
                int j = 0;
                foreach (KeyValuePair<string, string> dictionary2 in dictionary.Value)
                {
                    // The column's right edge is found before drawing, so the key and the value
                    // end there, right-aligned. Example: controlRect.X 1, firstColumnWidth 100 and
                    // columns 90 and 50 put the right edges at 191 and 241.
                    totalValue = totalValue + columnWidth[j];
                    SizeF keySize = graphic.MeasureString(dictionary2.Key, Font);
                    SizeF valueSize = graphic.MeasureString(dictionary2.Value, Font);
                    // The key is centred vertically in the upper row of the block.
                    graphic.DrawString(dictionary2.Key, Font, brush, new Point(totalValue - (int)keySize.Width, top + (int)(unitHeight - keySize.Height) / 2));
                    // The value goes one unitHeight lower, in the block's lower row, with its
                    // vertical offset taken from the key's measured height.
                    graphic.DrawString(dictionary2.Value, Font, brush,new Point(totalValue - (int)valueSize.Width, top + (int)(unitHeight - keySize.Height) / 2 + unitHeight));
                    j++;
                }
                // Moves to the next block, matching the i1-based position used for the block name.
                top = top + unitHeight*2;
                i1++;
            }
        }
        /// <summary>
        /// 计算每一行最大的宽度
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="SystemData"></param>
        /// <returns></returns>
        private List<int> CalculateColumnWidth(Graphics graphic, Dictionary<string, Dictionary<string, string>> SystemData)
        {
            // Column i is the widest i-th entry across all blocks plus 10 px. Entries are matched
            // by position in enumeration order, not by key. Example: block A entries measuring 60
            // and 40 give 70 and 50; block B with one entry of 80 raises column 0 to 90, giving
            // [90, 50].
            List<int> columnWidth = new List<int>();
            foreach (KeyValuePair<string, Dictionary<string, string>> dictionary in SystemData)
            {
                int i = 0;
                int width = 0;
                foreach (KeyValuePair<string, string> item in dictionary.Value)
                {
                    SizeF keySize = graphic.MeasureString(item.Key, Font);
                    SizeF valueSize = graphic.MeasureString(item.Value, Font);
                    width = (int)Math.Max(keySize.Width, valueSize.Width) + 10;
                    // A block with more entries than any earlier block appends new columns.
                    if (columnWidth.Count <= i)
                    {
                        columnWidth.Add(width);
                    }
                    else
                    {
                        columnWidth[i] = Math.Max(width, columnWidth[i]);
                    }

                    i++;
                }
            }
            return columnWidth;
        }
        /// <summary>
        /// Releases the components container only on explicit disposal and when it exists, then
        /// lets Panel release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FundsDetailPanel
            // 
            this.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.Size = new System.Drawing.Size(687, 345);
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// 自己自定义的一个Panel
    /// </summary>
    public class FundsSumPanel : Panel
    {
        private IContainer components;
        /// <summary>
        /// Overall entries, drawn first without a title row. Every paint reads this field, so
        /// changes appear on the next repaint.
        /// </summary>
        public Dictionary<string, string> totalData = new Dictionary<string, string>();
        /// <summary>
        /// Per-system groups: each outer key becomes a title row above that group's entries.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> systemData = new Dictionary<string, Dictionary<string, string>>();
        private Color tableBorderColor = Color.Black;

        [Description("资金总账报表边框颜色")]
        [Browsable(true)]
        public Color TableBorderColor
        {
            get { return tableBorderColor; }
            set { tableBorderColor = value; }
        }
        private int tableBorderWidth = 1;

        [Browsable(true)]
        [Description("资金总账报表边框宽度")]
        public int TableBorderWidth
        {
            get { return tableBorderWidth; }
            set { tableBorderWidth = value; }
        }
        /// <summary>
        /// Height of a row without its border line. Each row advances by tableRowHeight +
        /// tableBorderWidth.
        /// </summary>
        private int tableRowHeight = 20;

        public int TableRowHeight
        {
            get { return tableRowHeight; }
            set { tableRowHeight = value; }
        }

        /// <summary>
        /// 资金总账分系统标题字体
        /// </summary>
        private Font systemDataFont = new Font("宋体", 10);
        [Browsable(true)]
        [Description("资金总账分系统标题字体")]
        public Font SystemDataFont
        {
            get { return systemDataFont; }
            set { systemDataFont = value; }
        }

        /// <summary>
        /// 资金总账分系统标题颜色
        /// </summary>
        private Color systemDataForeColor = Color.Black;
        [Description("资金总账分系统标题颜色")]
        [Browsable(true)]
        public Color SystemDataForeColor
        {
            get { return systemDataForeColor; }
            set { systemDataForeColor = value; }
        }
        public FundsSumPanel()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Registers the panel with the container for designer composition. Unlike the
        /// parameterless constructor, it does not set the owner-draw styles.
        /// </summary>
        public FundsSumPanel(IContainer container)
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            container.Add(this);

            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.Clear(BackColor);
            // Height is recomputed from the current data on every paint, before anything is laid
            // out.
            SetHeight();
            Point startPoint = new Point(Padding.Left, Padding.Top);
            Pen tablePen = new Pen(new SolidBrush(tableBorderColor), tableBorderWidth);
            // Top border of the whole table, shifted down by half the pen width because a GDI+
            // line is centred on its coordinates.
            graphics.DrawLine(tablePen, new Point(startPoint.X, startPoint.Y + tableBorderWidth / 2), new Point(Width - Padding.Right - 1, startPoint.Y + tableBorderWidth / 2));

            //绘制总账
            startPoint = DrawData(graphics, totalData, null, startPoint);

            //绘制分系统数据
            if (systemData.Count > 0)
            {
                foreach (KeyValuePair<string, Dictionary<string, string>> dictionary in systemData)
                {
                    // Each group starts at the point the previous DrawData returned.
                    startPoint = DrawData(graphics, dictionary.Value, dictionary.Key, startPoint);
                }
            }
        }
        /// <summary>
        /// 设置高度
        /// </summary>
        private void SetHeight()
        {
            // One row per two entries, rounded up, plus one title row per system. Example: 5
            // totals give 3 rows, and systems with 3 and 4 entries add 2 titles + 2 + 2, so 9
            // rows; with row height 20 and border 1 that is 9 * 21 = 189 plus padding. A system
            // with no entries still counts its title row, although DrawData draws nothing for it.
            int rowCount = (totalData.Count + 1) / 2;
            rowCount = rowCount + systemData.Count;
            foreach (KeyValuePair<string, Dictionary<string, string>> dictionary in systemData)
            {
                rowCount = rowCount + (dictionary.Value.Count + 1) / 2;
            }
            // With no data at all the height is left unchanged.
            if (rowCount > 0)
            {
                Height = rowCount * (tableBorderWidth + tableRowHeight) + Padding.Top + Padding.Bottom;
            }
        }
        /// <summary>
        /// 绘制数据
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="data"> </param>
        /// <param name="titleName"></param>
        /// <param name="startPosition"></param>
        /// <returns>返回起始的位置，用来画下面的行</returns>
        private Point DrawData(Graphics graphics, Dictionary<string, string> data, string titleName, Point startPosition)
        {
            // An empty group draws nothing, not even its title, and the next group starts at the
            // same point.
            if (data.Count <= 0)
            {
                return startPosition;
            }
            // Each row splits into four equal cells: key, value, key, value, each totalWidth / 4
            // wide after integer division.
            int totalWidth = Width - Padding.Left - Padding.Right;
            int startX = startPosition.X;
            int startY = startPosition.Y;
            Pen tablePen = new Pen(new SolidBrush(tableBorderColor), tableBorderWidth);

            int rowCount = (data.Count + 1) / 2;

            // A titled group gets an extra row. The name is centred in the first quarter
            // (totalWidth / 8), with borders at the left edge, the first quarter and the right
            // edge.
            if (!string.IsNullOrEmpty(titleName))
            {
                graphics.DrawLine(tablePen, new Point(startX, startY + tableBorderWidth + tableRowHeight - 1), new Point(Width - Padding.Right - 1, startY + tableBorderWidth + tableRowHeight - 1));
                graphics.DrawLine(tablePen, new Point(startX, startY), new Point(startX, startY + tableBorderWidth + tableRowHeight - 1));
                graphics.DrawLine(tablePen, new Point(startX + totalWidth / 4, startY), new Point(startX + totalWidth / 4, startY + tableBorderWidth + tableRowHeight - 1));
                graphics.DrawLine(tablePen, new Point(startX + totalWidth - 1, startY), new Point(startX + totalWidth - 1, startY + tableBorderWidth + tableRowHeight - 1));

                SizeF size = graphics.MeasureString(titleName, systemDataFont);
                graphics.DrawString(titleName, systemDataFont, new SolidBrush(systemDataForeColor), new Point(startX + totalWidth / 8 - (int)size.Width / 2, startY + (int)(tableRowHeight - size.Height) / 2));

                startY = startY + tableBorderWidth + tableRowHeight;
            }
            // Draws the grid for the entry rows, holding two entries per row. Each row's bottom
            // line sits one pixel above the next row's start, and vertical lines stand at 0, 1/4,
            // 1/2, 3/4 and the right edge. Example: 5 entries give (5 + 1) / 2 = 3 rows.
            for (int i = 1; i <= rowCount; i++)
            {
                graphics.DrawLine(tablePen, new Point(startX, startY + i * (tableBorderWidth + tableRowHeight) - 1), new Point(Width - Padding.Right - 1, startY + i * (tableBorderWidth + tableRowHeight) - 1));
                graphics.DrawLine(tablePen, new Point(startX, startY + (i - 1) * (tableBorderWidth + tableRowHeight)), new Point(startX, startY + i * (tableBorderWidth + tableRowHeight) - 1));
                graphics.DrawLine(tablePen, new Point(startX + totalWidth / 4, startY + (i - 1) * (tableBorderWidth + tableRowHeight)), new Point(startX + totalWidth / 4, startY + i * (tableBorderWidth + tableRowHeight) - 1));
                graphics.DrawLine(tablePen, new Point(startX + totalWidth / 2, startY + (i - 1) * (tableBorderWidth + tableRowHeight)), new Point(startX + totalWidth / 2, startY + i * (tableBorderWidth + tableRowHeight) - 1));
                graphics.DrawLine(tablePen, new Point(startX + totalWidth * 3 / 4, startY + (i - 1) * (tableBorderWidth + tableRowHeight)), new Point(startX + totalWidth * 3 / 4, startY + i * (tableBorderWidth + tableRowHeight) - 1));
                graphics.DrawLine(tablePen, new Point(startX + totalWidth - 1, startY + (i - 1) * (tableBorderWidth + tableRowHeight)), new Point(startX + totalWidth - 1, startY + i * (tableBorderWidth + tableRowHeight) - 1));
            }

            foreach (KeyValuePair<string, string> dictionary in data)
            {
                // Wraps to the next row after two entries, once startX has advanced four quarters.
                // It compares against (totalWidth / 4) * 4 rather than totalWidth so the check
                // matches the truncated steps: with totalWidth 402 each quarter is 100 and the
                // wrap point is 400.
                if (startX == Padding.Left + (totalWidth / 4) * 4)
                {
                    startX = Padding.Left;
                    startY = startY + tableBorderWidth + tableRowHeight;
                }

                SizeF keySize = graphics.MeasureString(dictionary.Key, Font);
                SizeF valueSize = graphics.MeasureString(dictionary.Value.ToString(), Font);
                // The key is centred in its quarter; the value is then right-aligned inside the
                // following quarter.
                graphics.DrawString(dictionary.Key, Font, new SolidBrush(ForeColor), new Point(startX + totalWidth / 8 - (int)keySize.Width / 2, startY + (int)(tableRowHeight - keySize.Height) / 2));
                startX = startX + totalWidth / 4;

                graphics.DrawString(dictionary.Value.ToString(), Font, new SolidBrush(ForeColor), new Point(startX + totalWidth / 4 - (int)valueSize.Width, startY + (int)(tableRowHeight - valueSize.Height) / 2));
                startX = startX + totalWidth / 4;
            }
            // startY is still the top of the last entry row, so one more row step gives the top of
            // the row below this group.
            return new Point(Padding.Left, startY + (tableBorderWidth + tableRowHeight));
        }
        /// <summary>
        /// Releases the components container only on explicit disposal and when it exists, then
        /// lets Panel release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FundsSumPanel
            // 
            this.ResumeLayout(false);
        }

        #endregion
    }
}
