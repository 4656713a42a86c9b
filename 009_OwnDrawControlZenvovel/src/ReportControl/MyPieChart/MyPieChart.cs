/*
 * Draws a two-level pie chart as a WinForms control. Top-level items form an inner pie, each
 * item's children form a ring segment around it over the same angle, and a legend column on the
 * right lists every item. Setting DataList first drops zero values. InitData then computes the
 * pie, ring and legend rectangles and the total of shown values, InitIntroArea builds fixed label
 * slots around the rim, and CalcualteRegion assigns colours and builds every GraphicsPath; a
 * resize reruns the same three steps in that order. OnPaint only fills the paths prepared there,
 * adding leader-line labels and a hover tooltip. Mouse moves set isZoom and isMouseOverIntro flags
 * and invalidate, and clicks on a legend swatch toggle isShow and rerun the layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.ReportControl.MyPieChart
{
    /// <summary>
    /// 饼形图
    /// </summary>
    public class MyPieChart : UserControl
    {
        #region
        /// <summary>
        /// 圆周率
        /// </summary>
        public const double PI = 3.1415926535898;
        /// <summary>
        /// 饼形图的矩形范围
        /// </summary>
        private Rectangle pieRect;
        /// <summary>
        /// 说明框的矩形范围描述
        /// </summary>
        private Rectangle introRect;
        /// <summary>
        /// 有效数据的条数
        /// </summary>
        private int dataCount;
        /// <summary>
        /// 每一个条目在说明框中所占的高度（为统一设定）
        /// </summary>
        private int uniHeight;
        /// <summary>
        /// 所有一级数据值的总和
        /// </summary>
        private double firstDataSum;
        /// <summary>
        /// 当前显示数据的开始角度（将所有的饼形图连成一个整体进行计算）
        /// </summary>
        private int startAngle;
        /// <summary>
        /// 内围环的范围
        /// </summary>
        private Rectangle backRect;
        /// <summary>
        /// 内饼形图的范围
        /// </summary>
        private Rectangle innerRect;
        /// <summary>
        /// 画图的图形接口
        /// </summary>
        private Graphics graphics;
        /// <summary>
        /// 文本画刷
        /// </summary>
        private Brush stringBrush;
        /// <summary>
        /// 鼠标当前所在点
        /// </summary>
        private Point mousePoint;
        /// <summary>
        /// 当前的颜色开始下标
        /// </summary>
        private int colIndex;
        /// <summary>
        /// 绘图的边界
        /// </summary>
        private Padding piePadding = new Padding(40, 40, 40, 40);
        /// <summary>
        /// 是否绘图
        /// </summary>
        private bool isPaint = true;
        /// <summary>
        /// 说明区的颜色
        /// </summary>
        [Browsable(true), Description("说明框的背景颜色")]
        private Color introColor = Color.FromArgb(100, 100, 100, 100);
        /// <summary>
        /// 数据列表
        /// </summary>
        private List<DataVO> dataList = new List<DataVO>();
        /// <summary>
        /// 每一个说明条目的角度
        /// </summary>
        private int perDegree = 8;
        /// <summary>
        /// Label slots around the pie rim, keyed by each slot's centre angle in degrees.
        /// InitIntroArea fills it and DrawPieIntro hands out slots so outer labels do not pile on
        /// each other. With the default PerDegree of 8 the keys are 4, 12, ..., 356, which is 45
        /// slots.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, IntroData> DicIntros = new System.Collections.Generic.Dictionary<int, IntroData>();
        private IContainer components;
        /// <summary>
        /// Hover tooltip with the name, value and share of the item under the cursor. OnPaint hides
        /// it, and DrawPie or DrawOuterPie shows it again for a zoomed item.
        /// </summary>
        private Label lbInfo;
        /// <summary>
        /// Shown in place of the chart when there is no data or the shown values add up to zero.
        /// </summary>
        private Label lbTip;
        #endregion
        #region Constructors

        /// <summary>
        /// 构造函数
        /// </summary>
        public MyPieChart()
        {
            // Creates the two labels and wires the MouseClick and MouseMove handlers.
            this.InitializeComponent();
            // Painting is double buffered. ResizeRedraw repaints on resize, and the Resize
            // handler below recomputes the layout.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.Resize += (sender, e) =>
            {
                // Layout divides by dataCount and walks dataList, so it is skipped until usable
                // data has been set.
                if (this.dataList != null && this.dataCount > 0)
                {
                    // InitData must run first. InitIntroArea reads pieRect, and CalcualteRegion
                    // reads pieRect, innerRect, backRect, introRect and uniHeight, all of which
                    // InitData derives from the new client size.
                    this.InitData(this.ClientRectangle);
                    this.InitIntroArea();
                    this.CalcualteRegion();
                }
            };
        }
        #endregion
        #region Properties
        /// <summary>
        /// 说明框的背景颜色
        /// </summary>
        [Browsable(true), Description("饼形图外围的空间，用于显示饼形图外围的说明文本")]
        public Color IntroColor
        {
            get { return this.introColor; }
            // Used as the tooltip background from the next paint on.
            set { this.introColor = value; }
        }
        /// <summary>
        /// 饼形图外围的空间
        /// </summary>
        [Browsable(true), Description("饼形图外围的空间，用于显示饼形图外围的说明文本")]
        public Padding PiePadding
        {
            get { return this.piePadding; }
            // Read only by InitData, so a new value takes effect at the next resize or DataList
            // assignment.
            set { this.piePadding = value; }
        }
        /// <summary>
        /// 每一个说明条目的角度
        /// </summary>
        [Browsable(true), Description("饼形图外围文本单位角度")]
        public int PerDegree
        {
            get { return this.perDegree; }
            // Must be positive, since InitIntroArea advances by it and would never leave its loop
            // at zero. Like PiePadding it applies from the next layout, and an odd value loses its
            // half in perDegree / 2.
            set { this.perDegree = value; }
        }

        /// <summary>
        /// 数据列表
        /// </summary>
        public List<DataVO> DataList
        {
            get { return this.dataList; }
            set
            {
                // Zero-valued items and children are removed from the caller's own list before it
                // is stored.
                this.FilterDataList(value);
                this.dataList = value;
                // Reset here; InitData sets it back to false if the shown values add up to zero.
                this.isPaint = true;
                // With a null list, OnPaint sees dataList as null and shows the no-data label.
                if (this.dataList == null)
                    return;
                this.dataCount = this.CalculateDataCount(this.dataList);
                // A count of zero also stops here, so InitData never divides by it.
                if (this.dataCount == 0)
                    return;
                this.InitData(this.ClientRectangle);
                this.InitIntroArea();
                this.CalcualteRegion();
                this.Invalidate();
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// 初始化说明区的拉出点
        /// </summary>
        private void InitIntroArea()
        {
            // pieRect is square after InitData, so half its width is the rim radius.
            int pieRadius = this.pieRect.Width / 2;
            // Rebuilt on every layout because the anchors depend on pieRect.
            this.DicIntros.Clear();
            // One slot per PerDegree step around the full circle, keyed by the step's centre
            // angle.
            for (int i = 0; i < 360; )
            {
                IntroData intro = new IntroData();
                // Point on the pie rim at the slot's centre angle, in screen coordinates where
                // angles grow clockwise because y points down.
                int linkX = (int)(this.pieRect.X + pieRadius + Math.Cos(this.DegreeToAngle(i + this.perDegree / 2)) * pieRadius);
                int linkY = (int)(this.pieRect.Y + pieRadius + Math.Sin(this.DegreeToAngle(i + this.perDegree / 2)) * pieRadius);
                // The width of one wide character is the unit for leader-line lengths here and in
                // DrawIntro.
                SizeF size = this.CreateGraphics().MeasureString("正", this.Font);
                // Pushes the rim point outward along the radius by one character width; this is
                // the elbow of the leader line.
                Point linkPoint = new Point(linkX + (int)(size.Width * Math.Cos(DegreeToAngle(i + this.perDegree / 2))), linkY + (int)(size.Width * Math.Sin(DegreeToAngle(i + this.perDegree / 2))));
                // Slots in the left half move their text anchor one more character width to the
                // left, the others to the right. This way the horizontal leader segment points
                // away from the pie.
                if (i > 90 && i < 270)
                    intro.startPoint = new Point(linkPoint.X - (int)size.Width, linkPoint.Y);
                else
                    intro.startPoint = new Point(linkPoint.X + (int)size.Width, linkPoint.Y);
                this.DicIntros.Add(i + this.perDegree / 2, intro);
                i += this.perDegree;
            }
        }
        /// <summary>
        /// 重写绘图方法
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Stored in a field so DrawPie, DrawString, DrawOuterPie and the label helpers all
            // draw on this paint's surface.
            this.graphics = e.Graphics;
            this.stringBrush = new SolidBrush(this.ForeColor);
            this.graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            // Everything is repainted each time, starting with the background.
            this.graphics.FillRectangle(new SolidBrush(this.BackColor), this.ClientRectangle);

            // The tooltip stays hidden unless a zoomed item turns it back on during this paint.
            this.lbInfo.Visible = false;
            // The legend is drawn even when isPaint is false. After every item has been switched
            // off, its swatches can still be clicked to bring the items back.
            if (this.dataList != null && this.dataCount > 0)
                this.DrawString(this.dataList);
            if (this.dataList == null || this.dataCount <= 0 || !this.isPaint)
            {
                // Takes the control font on each paint, so a font change reaches the label.
                this.lbTip.Font = this.Font;
                // Roughly centred: two font sizes left of the middle, at half height.
                this.lbTip.Location = new Point(this.Width / 2 - (int)this.Font.Size * 2, this.Height / 2);
                this.lbTip.Visible = true;
                return;
            }
            else
            {
                this.lbTip.Visible = false;
            }
            //初始化说明框
            if (DicIntros != null && DicIntros.Count > 0)
            {
                // Every slot is freed before drawing, so labels are placed anew each paint and are
                // not blocked by slots taken in the previous one.
                foreach (KeyValuePair<int, IntroData> intro in DicIntros)
                {
                    intro.Value.isUsed = false;
                }
            }
            this.lbInfo.BackColor = this.introColor;
            this.DrawPie();
        }
        /// <summary>
        /// Paints each top-level item in list order: first its ring of children, then its inner
        /// slice, then the slice's label. Hidden items still go through DrawOuterPie so that their
        /// children's legend rows get painted.
        /// </summary>
        private void DrawPie()
        {
            Brush pathBrush;
            // Only the first shown item gets the shifted label position that matches the
            // pulled-out slice built by SetFirstData.
            bool isFirstInner = true;
            this.lbInfo.Visible = false;
            foreach (DataVO pieData in this.dataList)
            {
                if (pieData.isShow)
                {
                    this.DrawOuterPie(pieData.subData, true, pieData.Name);

                    // ColorIndex serves as both the colour index and the legend row; both are set
                    // by SetIntroPath.
                    pathBrush = new SolidBrush(DefineColors.ColorList[pieData.ColorIndex]);
                    if (pieData.isZoom)
                    {
                        // A zoomed item is filled with its enlarged path, which is 10 pixels
                        // larger on each side.
                        this.graphics.FillPath(pathBrush, pieData.mouseMovePath);
                        // The tooltip sits 20 pixels below the cursor, pulled up so its bottom
                        // stays inside the control. With Height 343, a label height of 52 and the
                        // cursor at y 300, 320 exceeds 291, so y becomes 291.
                        this.lbInfo.Location = new Point(this.mousePoint.X, this.mousePoint.Y + 20 > this.Height - this.lbInfo.Height ? this.Height - this.lbInfo.Height : this.mousePoint.Y + 20);
                        // The percentage comes from the slice's whole-degree Angle, not from its
                        // value: an Angle of 72 shows 20.00%.
                        this.lbInfo.Text = pieData.Name + "：" + pieData.value.ToString("f2") + "(" + (pieData.Angle / 360.0 * 100.0).ToString("f2") + "%)";
                        this.lbInfo.Visible = true;

                    }
                    else
                    {
                        this.graphics.FillPath(pathBrush, pieData.path);
                    }

                    if (isFirstInner)
                    {
                        // The same 10-pixel shift along the slice's mid-angle that SetFirstData
                        // applies to the path, so the label moves with the slice.
                        int sysMoveX = (int)(Math.Cos(DegreeToAngle(pieData.startAngle + pieData.Angle / 2.0)) * 10);
                        int sysMoveY = (int)(Math.Sin(DegreeToAngle(pieData.startAngle + pieData.Angle / 2.0)) * 10);
                        Rectangle tempRect = new Rectangle(innerRect.X + sysMoveX, innerRect.Y + sysMoveY, innerRect.Width, innerRect.Height);
                        int innerRaidus = tempRect.Width / 2;
                        // Label point at half the inner radius along the mid-angle. With an inner
                        // width of 135 the radius is 67 and the point sits 33.5 pixels from the
                        // centre.
                        int x = (int)(tempRect.X + innerRaidus + Math.Cos(DegreeToAngle(pieData.startAngle + pieData.Angle / 2.0)) * innerRaidus / 2);
                        int y = (int)(tempRect.Y + innerRaidus + Math.Sin(DegreeToAngle(pieData.startAngle + pieData.Angle / 2.0)) * innerRaidus / 2);
                        // Slices narrower than 30 degrees are too thin for text inside. Their
                        // label moves to the inner rim and is routed to an outer slot with a
                        // leader line.
                        if (pieData.Angle < 30)
                        {
                            x = (int)(tempRect.X + innerRaidus + Math.Cos(DegreeToAngle(pieData.startAngle + pieData.Angle / 2.0)) * innerRaidus);
                            y = (int)(tempRect.Y + innerRaidus + Math.Sin(DegreeToAngle(pieData.startAngle + pieData.Angle / 2.0)) * innerRaidus);
                            this.DrawPieIntro(this.graphics, pieData.Name, new Point(x, y), pieData.startAngle + pieData.Angle / 2, pathBrush);
                        }
                        else
                        {
                            // Text is centred on the point after nudging it right by one font
                            // size.
                            DrawInnerPieIntro(pieData.Name, new Point(x + (int)this.Font.Size, y));
                        }
                        isFirstInner = false;
                    }
                    else
                    {
                        // Other slices use the unshifted inner rectangle but follow the same
                        // placement rules.
                        int innerRaidus = this.innerRect.Width / 2;
                        int x = (int)(this.innerRect.X + innerRaidus + Math.Cos(this.DegreeToAngle(pieData.startAngle + pieData.Angle / 2.0)) * innerRaidus / 2);
                        int y = (int)(this.innerRect.Y + innerRaidus + Math.Sin(this.DegreeToAngle(pieData.startAngle + pieData.Angle / 2.0)) * innerRaidus / 2);
                        if (pieData.Angle < 30)
                        {
                            x = (int)(this.innerRect.X + innerRaidus + Math.Cos(DegreeToAngle(pieData.startAngle + pieData.Angle / 2.0)) * innerRaidus);
                            y = (int)(this.innerRect.Y + innerRaidus + Math.Sin(this.DegreeToAngle(pieData.startAngle + pieData.Angle / 2.0)) * innerRaidus);
                            this.DrawPieIntro(this.graphics, pieData.Name, new Point(x, y), pieData.startAngle + pieData.Angle / 2, pathBrush);
                        }
                        else
                        {
                            DrawInnerPieIntro(pieData.Name, new Point(x, y));
                        }
                    }
                }
                else
                {
                    // Hidden items pass false, so DrawOuterPie skips the ring segments and only
                    // paints the legend rows.
                    this.DrawOuterPie(pieData.subData, false, pieData.Name);
                }

            }
        }
        /// <summary>
        /// 画说明区的文本和开启列表
        /// </summary>
        /// <param name="dataList">GridColumnData</param>
        private void DrawString(List<DataVO> dataList)
        {
            // Walks the tree recursively and draws one legend row per item at any depth. Each
            // row's y is uniHeight times ColorIndex below the top padding.
            foreach (DataVO column in dataList)
            {
                // Hover wins over hidden: an item under the cursor shows its hover colour even
                // when it is switched off.
                if (column.isMouseOverIntro)
                {
                    // mouseMoveColorList is indexed by ColorIndex, just like ColorList.
                    this.graphics.FillPath(new SolidBrush(DefineColors.mouseMoveColorList[column.ColorIndex]), column.IntroPath);
                    // Text starts at introRect.X + 22 + 2 × font size. That is 12 pixels right of
                    // the swatch, which SetIntroPath places at introRect.X + 10 with a width of 2
                    // × font size; the -3 lifts the text against the swatch.
                    this.graphics.DrawString(column.Name, this.Font, this.stringBrush, new Point(this.introRect.X + 22 + (int)this.Font.Size * 2, this.uniHeight * column.ColorIndex + this.piePadding.Top + (this.uniHeight - (int)this.Font.Size) / 2 - 3));
                }
                else if (!column.isShow)
                {
                    // Switched-off items get a grey swatch.
                    this.graphics.FillPath(new SolidBrush(Color.FromArgb(76, 76, 76)), column.IntroPath);
                    this.graphics.DrawString(column.Name, this.Font, this.stringBrush, new Point(this.introRect.X + 22 + (int)this.Font.Size * 2, this.uniHeight * column.ColorIndex + this.piePadding.Top + (this.uniHeight - (int)this.Font.Size) / 2 - 3));
                }
                else
                {
                    this.graphics.FillPath(new SolidBrush(DefineColors.ColorList[column.ColorIndex]), column.IntroPath);
                    this.graphics.DrawString(column.Name, this.Font, this.stringBrush, new Point(this.introRect.X + 22 + (int)this.Font.Size * 2, this.uniHeight * column.ColorIndex + this.piePadding.Top + (this.uniHeight - (int)this.Font.Size) / 2 - 3));
                }
                if (column.subData != null && column.subData.Count > 0)
                {
                    this.DrawString(column.subData);
                }
            }
        }
        /// <summary>
        /// 画外围数据
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="isDarw"></param>
        /// <param name="SysName"></param>
        private void DrawOuterPie(List<DataVO> dataList, bool isDarw, string SysName)
        {
            // A null child list draws nothing.
            if (dataList != null)
            {
                Brush pathBrush;
                foreach (DataVO data in dataList)
                {
                    // Ring segments are drawn only when the parent is shown and the child itself
                    // is shown. The legend part below runs for every child.
                    if (isDarw && data.isShow)
                    {
                        pathBrush = new SolidBrush(DefineColors.ColorList[data.ColorIndex]);
                        if (data.isZoom)
                        {
                            this.graphics.FillPath(pathBrush, data.mouseMovePath);
                            this.lbInfo.Location = new Point(this.mousePoint.X, this.mousePoint.Y + 20 > this.Height - this.lbInfo.Height ? this.Height - this.lbInfo.Height : this.mousePoint.Y + 20);
                            this.lbInfo.Text = data.Name + "：" + data.value.ToString("f2") + "(" + (data.Angle / 360.0 * 100.0).ToString("f2") + "%)";
                            this.lbInfo.Visible = true;
                        }
                        else
                        {
                            this.graphics.FillPath(pathBrush, data.path);
                        }

                        // Outer labels anchor on the outer rim of pieRect at the segment's
                        // mid-angle and go through the slot assignment in DrawPieIntro.
                        int decrease = this.pieRect.Width / 2;
                        int x = (int)(this.pieRect.X + decrease + Math.Cos(this.DegreeToAngle(data.startAngle + data.Angle / 2)) * decrease);
                        int y = (int)(this.pieRect.Y + decrease + Math.Sin(this.DegreeToAngle(data.startAngle + data.Angle / 2)) * decrease);
                        this.DrawPieIntro(this.graphics, data.Name, new Point(x, y), data.startAngle + data.Angle / 2, pathBrush);
                    }

                    // Child legend rows are painted again here after the pie, grey for hidden
                    // ones. Unlike in DrawString, a hidden child stays grey even under the cursor.
                    if (!data.isShow)
                    {
                        //灰色
                        this.graphics.FillPath(new SolidBrush(Color.FromArgb(76, 76, 76)), data.IntroPath);
                        this.graphics.DrawString(data.Name, this.Font, this.stringBrush, new Point(this.introRect.X + 22 + (int)this.Font.Size * 2, this.uniHeight * data.ColorIndex + this.piePadding.Top + (this.uniHeight - (int)this.Font.Size) / 2 - 3));
                    }
                    else
                    {
                        if (data.isMouseOverIntro)
                        {
                            this.graphics.FillPath(new SolidBrush(DefineColors.mouseMoveColorList[data.ColorIndex]), data.IntroPath);
                            this.graphics.DrawString(data.Name, this.Font, this.stringBrush, new Point(this.introRect.X + 22 + (int)this.Font.Size * 2, this.uniHeight * data.ColorIndex + this.piePadding.Top + (this.uniHeight - (int)this.Font.Size) / 2 - 3));
                        }
                        else
                        {
                            this.graphics.FillPath(new SolidBrush(DefineColors.ColorList[data.ColorIndex]), data.IntroPath);
                            this.graphics.DrawString(data.Name, this.Font, this.stringBrush, new Point(this.introRect.X + 22 + (int)this.Font.Size * 2, this.uniHeight * data.ColorIndex + this.piePadding.Top + (this.uniHeight - (int)this.Font.Size) / 2 - 3));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 画内环饼形图说明
        /// </summary>
        /// <param name="content"></param>
        /// <param name="point"></param>
        private void DrawInnerPieIntro(string content, Point point)
        {
            // Centres the text horizontally on the point, with the point as the text's top edge.
            SizeF size = this.graphics.MeasureString(content, this.Font);
            this.graphics.DrawString(content, this.Font, this.stringBrush, new Point(point.X - (int)size.Width / 2, point.Y));
        }
        /// <summary>
        /// 初始化相关数据的边界
        /// </summary>
        /// <param name="rect"></param>
        private void InitData(Rectangle rect)
        {
            // Lays out the given client rectangle: the left three quarters hold the pie and the
            // right quarter holds the legend.
            Rectangle chartRect = rect;
            // chartRect loses 40 pixels on each side horizontally.
            chartRect.Inflate(-40, 0);
            this.firstDataSum = 0;
            this.startAngle = 0;
            // Uses the control's own Padding.Left, not PiePadding. For the default 538 × 343 size
            // with zero Padding, chartRect is 458 wide at x 40, so pieRect starts 343 − 20 = 323
            // wide and 343 high.
            this.pieRect = new Rectangle(chartRect.X, chartRect.Y, chartRect.Width * 3 / 4 - this.Padding.Left - 20, chartRect.Height);
            // The legend column is the right quarter of the full rectangle: x 403 and 134 wide for
            // a width of 538.
            this.introRect = new Rectangle(rect.X + rect.Width * 3 / 4, rect.Y, rect.Width / 4, rect.Height);
            // Equal height for each legend row across dataCount rows; (343 − 40 − 40) / 5 gives 52
            // for five rows with the default padding.
            this.uniHeight = (this.introRect.Height - this.piePadding.Top - this.piePadding.Bottom) / this.dataCount;

            foreach (DataVO pieData in this.dataList)
            {
                if (pieData.isShow)
                {
                    // Sums the absolute values of shown top-level items only; CalcualteRegion
                    // later subtracts items it hides.
                    this.firstDataSum += Math.Abs(pieData.value);
                }
            }
            // A zero total means nothing can be drawn, and OnPaint shows the no-data label.
            if (this.firstDataSum == 0)
            {
                this.isPaint = false;
            }
            else
            {
                this.isPaint = true;
            }

            // Squares the pie by trimming half the size difference from each side of the longer
            // dimension, then applies PiePadding. The result is square only when left plus right
            // padding equals top plus bottom. For 323 × 343, decrease is 10, giving x 80, y 50 and
            // 243 × 243.
            int decrease = Math.Abs(this.pieRect.Height - this.pieRect.Width) / 2;
            if (this.pieRect.Width > this.pieRect.Height)
                this.pieRect = new Rectangle(this.pieRect.X + decrease + this.piePadding.Left, this.pieRect.Y + this.piePadding.Top,
                    this.pieRect.Width - decrease * 2 - this.piePadding.Left - this.piePadding.Right, this.pieRect.Height - this.piePadding.Top - this.piePadding.Bottom);
            else
                this.pieRect = new Rectangle(this.pieRect.X + this.piePadding.Left, this.pieRect.Y + decrease + this.piePadding.Top,
                    this.pieRect.Width - this.piePadding.Left - this.piePadding.Right, this.pieRect.Height - decrease * 2 - this.piePadding.Top - this.piePadding.Bottom);
            // Inner edge of the outer ring, inset 5/36 per side so its diameter is 13/18 of the
            // pie's: offset 33 and size 176 for a 243 pie.
            this.backRect = new Rectangle(this.pieRect.X + this.pieRect.Width * 5 / 36, this.pieRect.Y + this.pieRect.Height * 5 / 36,
                this.pieRect.Width - this.pieRect.Width * 5 / 18, this.pieRect.Height - this.pieRect.Height * 5 / 18);
            // The inner pie, inset 2/9 per side so its diameter is 5/9 of the pie's: offset 54 and
            // size 135 for a 243 pie. This leaves a gap between it and the ring.
            this.innerRect = new Rectangle(this.pieRect.X + this.pieRect.Width * 2 / 9, this.pieRect.Y + this.pieRect.Height * 2 / 9,
                this.pieRect.Width - this.pieRect.Width * 4 / 9, this.pieRect.Height - this.pieRect.Height * 4 / 9);
        }
        /// <summary>
        /// 设置双缓冲
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="bitmap"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        private Graphics SetDoubleBuffer(Graphics graphic, Bitmap bitmap, Rectangle rect)
        {
            this.graphics = Graphics.FromImage(bitmap);
            this.graphics.SmoothingMode = graphic.SmoothingMode;
            this.graphics.CompositingQuality = graphic.CompositingQuality;
            this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            this.graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            return this.graphics;
        }
        /// <summary>
        /// 计算有效数据，数值为0时，不计算
        /// </summary>
        /// <param name="dataList">数据列表</param>
        /// <returns>数据条数</returns>
        private int CalculateDataCount(List<DataVO> dataList)
        {
            // The count decides whether layout runs at all, and it divides the legend height in
            // InitData.
            int defaultCount = 0;
            if (dataList == null)
            {
                // A null list counts as zero, which the DataList setter treats as no data.
                return 0;
            }
            foreach (DataVO data in dataList)
            {
                if (data.value != 0)
                    defaultCount++;
                if (data.subData != null)
                {
                    for (int j = 0; j < data.subData.Count; j++)
                    {
                        if (data.value != 0)
                            defaultCount++;
                    }
                }
            }
            return defaultCount;
        }
        /// <summary>
        /// 角度换弧度
        /// </summary>
        /// <param name="degree"></param>
        /// <returns></returns>
        private double DegreeToAngle(double degree)
        {
            // Converts degrees to radians for Math.Cos and Math.Sin: 90 gives about 1.5708.
            return degree / 180.0 * PI;
        }
        /// <summary>
        /// 画外环饼形图说明
        /// </summary>
        /// <param name="graphic">Graphics</param>
        /// <param name="point">绘制说明的起点</param>
        /// <param name="degree">所在弧度</param>
        /// <param name="percent">绘制的说明文本</param>
        /// <param name="brush">笔刷</param>
        private void DrawPieIntro(Graphics graphic, String percent, Point point, float degree, Brush brush)
        {
            Pen pen = new Pen(brush);
            SizeF size = graphic.MeasureString("正", this.Font);
            // Finds the slot whose range (key − PerDegree/2, key + PerDegree/2] contains the label
            // angle. The ranges do not overlap, so at most one slot matches.
            foreach (KeyValuePair<int, IntroData> intro in this.DicIntros)
            {
                if (degree <= intro.Key + this.perDegree / 2 && degree > intro.Key - this.perDegree / 2)
                {
                    if (!intro.Value.isUsed)
                    {
                        // A free slot is taken directly.
                        this.DrawIntro(graphic, percent, point, intro.Key, intro.Value, brush);
                        break;
                    }
                    else
                    {
                        // If the slot is taken, the following slots are probed clockwise, wrapping
                        // from past the last key to the first key, PerDegree/2. With PerDegree 8
                        // and key 100 busy, it tries 108, 116, …, 356, then 4, 12, … until it
                        // finds a free one or returns to 100.
                        int introKey = intro.Key + this.perDegree;
                        while (true)
                        {
                            if (!this.DicIntros.ContainsKey(introKey))
                                introKey = this.perDegree / 2;
                            if (!this.DicIntros[introKey].isUsed || introKey == intro.Key)
                                break;
                            else
                                introKey += this.perDegree;
                        }
                        // If every slot is taken, the loop ends back at the original key and the
                        // label is drawn there over the earlier one.
                        this.DrawIntro(graphic, percent, point, introKey, this.DicIntros[introKey], brush);
                    }
                }
            }
        }
        /// <summary>
        /// 画说明
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="percent"></param>
        /// <param name="point"></param>
        /// <param name="introKey"></param>
        /// <param name="intro"></param>
        /// <param name="brush"></param>
        private void DrawIntro(Graphics graphic, String percent, Point point, int introKey, IntroData intro, Brush brush)
        {
            // Marks the slot so that later labels in this paint move on to another one.
            intro.isUsed = true;
            Pen pen = new Pen(brush);
            SizeF size = graphic.MeasureString("正", this.Font);
            // Text width plus one pixel, used to right-align text that ends at the anchor.
            int width = (int)(graphic.MeasureString(percent, this.Font)).Width + 1;
            // The side is chosen by where the slice point lies against the pie's vertical centre
            // line. On the left the text ends at the anchor; on the right it starts there.
            if (point.X < pieRect.X + this.pieRect.Width / 2)
            {
                graphic.DrawString(percent, this.Font, this.stringBrush, new Point(intro.startPoint.X - width, intro.startPoint.Y));
                // The leader is a horizontal segment one character wide at the text's mid-height,
                // running from the anchor toward the pie, then a straight line to the point on the
                // slice.
                graphic.DrawLine(pen, new Point(intro.startPoint.X, intro.startPoint.Y + (int)(size.Height / 2)), new Point(intro.startPoint.X + (int)size.Width, intro.startPoint.Y + (int)(size.Height / 2)));
                graphic.DrawLine(pen, new Point(intro.startPoint.X + (int)size.Width, intro.startPoint.Y + (int)(size.Height / 2)), point);
            }
            else
            {
                graphic.DrawString(percent, this.Font, this.stringBrush, intro.startPoint);
                graphic.DrawLine(pen, new Point(intro.startPoint.X, intro.startPoint.Y + (int)(size.Height / 2)), new Point(intro.startPoint.X - (int)size.Width, intro.startPoint.Y + (int)(size.Height / 2)));
                graphic.DrawLine(pen, new Point(intro.startPoint.X - (int)size.Width, intro.startPoint.Y + (int)(size.Height / 2)), point);
            }
        }
        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyPieChart_MouseMove(object sender, MouseEventArgs e)
        {
            // Takes focus on hover.
            this.Focus();
            try
            {
                this.mousePoint = new Point(e.X, e.Y);
                // The order matters. MouseMoveOverPie clears isZoom on items the cursor is not
                // inside, then MouseMoveOverIntro sets it for the hovered legend row. In reverse
                // order, a slice zoomed from the legend would be cleared again in the same move.
                MouseMoveOverPie(this.mousePoint);
                MouseMoveOverIntro(this.mousePoint);
            }
            catch (System.Exception exc)
            {

            }
        }
        /// <summary>
        /// 是否鼠标响应在饼形图区域
        /// </summary>
        /// <param name="mousePoint"></param>
        private void MouseMoveOverPie(Point mousePoint)
        {
            // Hit tests use each item's normal path, not the enlarged one.
            foreach (DataVO data in this.dataList)
            {
                if (data.path.IsVisible(mousePoint))
                {
                    if (data.isZoom)
                        break;
                    // Invalidates only when the flag changes, so moving within one slice does not
                    // repaint.
                    data.isZoom = true;
                    this.Invalidate();
                }
                else
                {
                    if (data.isZoom)
                        this.Invalidate();
                    data.isZoom = false;
                    // Children are checked only when the cursor is not inside their parent's inner
                    // slice.
                    foreach (DataVO innerData in data.subData)
                    {
                        if (innerData.path.IsVisible(mousePoint))
                        {
                            if (innerData.isZoom)
                                break;
                            innerData.isZoom = true;
                            this.Invalidate();
                        }
                        else
                        {
                            if (innerData.isZoom)
                                this.Invalidate();
                            innerData.isZoom = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 是否鼠标响应在说明区域
        /// </summary>
        /// <param name="mousePoint"></param>
        private void MouseMoveOverIntro(Point mousePoint)
        {
            // Starts from the arrow cursor on each move; only a hit on a swatch switches to the
            // hand.
            this.Cursor = Cursors.Arrow;
            foreach (DataVO data in this.dataList)
            {
                // isMouseOverIntro is cleared on each visited item before its hit test, so the row
                // hovered before loses its highlight.
                data.isMouseOverIntro = false;
                if (data.IntroPath.IsVisible(mousePoint))
                {
                    this.Cursor = Cursors.Hand;
                    // Also zooms the matching slice, so hovering a legend row highlights its slice
                    // and shows the tooltip.
                    data.isZoom = true;
                    data.isMouseOverIntro = true;
                    this.Invalidate();
                    // The first hit ends the search.
                    break;
                }
                else
                {
                    foreach (DataVO innerData in data.subData)
                    {
                        innerData.isMouseOverIntro = false;
                        if (innerData.IntroPath.IsVisible(mousePoint))
                        {
                            this.Cursor = Cursors.Hand;
                            innerData.isZoom = true;
                            innerData.isMouseOverIntro = true;
                            this.Invalidate();
                            break;
                        }

                    }
                }
            }
        }
        /// <summary>
        /// 计算两点连接线与正X轴夹角
        /// </summary>
        /// <param name="point1">起始点</param>
        /// <param name="point2">结束点</param>
        /// <returns></returns>
        private int CalculateAngle(Point point1, Point point2)
        {
            if (point2.X == point1.X)
            {
                if (point2.Y <= point1.Y)
                    return 270;
                else
                    return 90;

            }
            else if (point2.Y == point1.Y)
            {
                if (point2.X < point1.X)
                    return 180;
                else
                    return 0;
            }
            else
            {
                double sysAngle = Math.Atan(Math.Abs((point2.Y - point1.Y) / (point2.X - point1.X))) * 180 / PI;
                if (point2.X < point1.X && point2.Y < point1.Y)
                {
                    sysAngle += 180;
                }
                else if (point2.X < point1.X && point2.Y > point1.Y)
                {
                    sysAngle = 180 - sysAngle;
                }
                if (point2.X > point1.X && point2.Y < point1.Y)
                {
                    sysAngle = 360 - sysAngle;
                }
                return (int)sysAngle;
            }
        }
        /// <summary>
        /// 删除数据为0的数组
        /// </summary>
        /// <param name="dataList">数据列表</param>
        private void FilterDataList(List<DataVO> dataList)
        {
            if (dataList == null || dataList.Count == 0)
                return;
            // Removes items in place. After RemoveAt, the next item slides into index i, so i is
            // decremented to examine it. For values [5, 0, 0, 3], both zeros are removed and [5,
            // 3] remains.
            for (int i = 0; i < dataList.Count; i++)
            {
                if (dataList[i].value == 0)
                {
                    dataList.RemoveAt(i);
                    i--;
                }
                else
                {
                    // Children are filtered the same way, but only under kept parents.
                    if (dataList[i].subData == null || dataList[i].subData.Count == 0)
                        continue;
                    else
                    {
                        for (int j = 0; j < dataList[i].subData.Count; j++)
                        {
                            if (dataList[i].subData[j].value == 0)
                            {
                                dataList[i].subData.RemoveAt(j);
                                j--;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 重置数据范围+颜色
        /// </summary>
        private void CalcualteRegion()
        {
            // Colour indices are handed out from 0 in list order, parent before its children,
            // which also fixes the legend order.
            this.colIndex = 0;

            Point centrePoint = new Point((int)(this.pieRect.X + this.pieRect.Width / 2.0), (int)(this.pieRect.Y + this.pieRect.Height / 2.0));
            List<DataVO> dataList_1 = new List<DataVO>();
            foreach (DataVO data in this.dataList)
            {
                // Every item gets its legend swatch, shown or not, so hidden items stay clickable.
                this.SetIntroPath(data);
                double valueTemp = 0;
                foreach (DataVO innerData in data.subData ?? new List<DataVO>())
                {
                    this.SetIntroPath(innerData);
                    if (innerData.isShow)
                        valueTemp += innerData.value;
                }
                // A parent with no shown child value, including one without children, is hidden
                // and its value is taken out of the total. So only parents with visible children
                // share the pie.
                if (valueTemp == 0)
                {
                    if (data.isShow)
                        this.firstDataSum -= Math.Abs(data.value);
                    data.isShow = false;
                }
                // Shown parents are collected in order; only they get slice angles.
                if (data.isShow)
                    dataList_1.Add(data);
            }
            foreach (DataVO data in dataList_1)
            {
                // Whole degrees by value share, truncated. Values 50, 30 and 20 give 180, 108 and,
                // for the last, 360 − 288 = 72.
                int degree = (int)(data.value / this.firstDataSum * 360);
                // A tiny share is raised to 2 degrees, or 2 per child, so the slice and each child
                // segment stay visible. A value of 1 in 1000 with three children gets 6.
                if (degree < 2)
                    degree = data.subData == null ? 2 : data.subData.Count * 2;
                //为了防止误差导致饼状不封闭
                if (data == dataList_1[dataList_1.Count - 1])
                    degree = 360 - this.startAngle;
                // SetPath builds the paths and lays the children out within this angle. startAngle
                // accumulates so the slices follow each other clockwise from 0.
                this.SetPath(this.innerRect, this.startAngle, degree, data);
                this.startAngle += degree;
            }
            // The first slice is pulled out only when more than two parents are shown.
            if (dataList_1.Count > 2)
                this.SetFirstData(dataList_1[0]);
        }
        /// <summary>
        /// Gives the item its colour and its legend swatch. A ColorIndex of -1 means unassigned.
        /// Once an item has an index it keeps it, so its colour and its legend row stay the same
        /// when other items are toggled. That index is also the legend row number.
        /// </summary>
        private void SetIntroPath(DataVO data)
        {
            data.ColorIndex = data.ColorIndex != -1 ? data.ColorIndex : this.colIndex++;
            data.IntroPath = new System.Drawing.Drawing2D.GraphicsPath();
            // The swatch is 2 × font size wide and one font size high at introRect.X + 10, centred
            // vertically in row ColorIndex.
            data.IntroPath.AddRectangle(new Rectangle(this.introRect.X + 10, this.uniHeight * data.ColorIndex + this.piePadding.Top + (this.uniHeight - (int)this.Font.Size) / 2, (int)this.Font.Size * 2, (int)this.Font.Size));
        }
        /// <summary>
        /// 设置路径
        /// </summary>
        /// <param name="rect">内圆半径</param>
        /// <param name="startAngle">起始角度</param>
        /// <param name="degree">饼形图角度</param>
        /// <param name="data">数据源</param>
        private void SetPath(Rectangle rect, int startAngle, int degree, DataVO data)
        {
            // The centre of the ring is taken from pieRect; backRect is inset evenly, so both
            // share it.
            Point centrePoint = new Point((int)(this.pieRect.X + this.pieRect.Width / 2.0), (int)(this.pieRect.Y + this.pieRect.Height / 2.0));
            data.startAngle = startAngle;
            data.Angle = degree;
            // ColorIndex and IntroPath were set by SetIntroPath before the slices are laid out.
            data.path = new System.Drawing.Drawing2D.GraphicsPath();
            data.path.AddPie(this.innerRect, startAngle, degree);

            //鼠标划过图形
            data.mouseMovePath = new System.Drawing.Drawing2D.GraphicsPath();
            // Hover shape: the same wedge in a rectangle 10 pixels larger on every side.
            Rectangle tempRect = new Rectangle(this.innerRect.X - 10, this.innerRect.Y - 10, this.innerRect.Width + 20, this.innerRect.Height + 20);
            data.mouseMovePath.AddPie(tempRect, startAngle, degree);

            double subDataSum = 0;
            // endAngle marks where the last child must end.
            int endAngle = degree + startAngle;
            int tempStartAngle = startAngle;
            List<DataVO> dataList = new List<DataVO>();
            foreach (DataVO innerData in data.subData)
            {
                if (innerData.isShow)
                {
                    subDataSum += innerData.value;
                    dataList.Add(innerData);
                }
            }
            // With no shown child value, the parent is hidden and no ring is built.
            if (subDataSum == 0)
            {
                data.isShow = false;
                return;
            }
            foreach (DataVO innerData in dataList)
            {
                // Each child gets its share of the parent's angle, truncated, and the last takes
                // what is left up to endAngle. Children 3 and 1 under a 180-degree parent get 135
                // and 45.
                int innerDataDegree = (int)(innerData.value / subDataSum * degree);
                //为了防止误差导致饼状不封闭
                if (innerData == dataList[dataList.Count - 1])
                    innerDataDegree = endAngle - tempStartAngle;
                innerData.startAngle = tempStartAngle;

                innerData.Angle = innerDataDegree;
                innerData.path = new System.Drawing.Drawing2D.GraphicsPath();
                // Corner points of the ring segment: p1 and p3 on the ring's inner edge, p2 and p4
                // on the outer rim, at the start and end angles. Widths serve as diameters because
                // both rectangles are square.
                Point p1 = new Point((int)(centrePoint.X + Math.Cos(this.DegreeToAngle(tempStartAngle)) * this.backRect.Width / 2),
                    centrePoint.Y + (int)(Math.Sin(this.DegreeToAngle(tempStartAngle)) * this.backRect.Width / 2));
                Point p2 = new Point((int)(centrePoint.X + Math.Cos(this.DegreeToAngle(tempStartAngle)) * this.pieRect.Width / 2),
                    centrePoint.Y + (int)(Math.Sin(this.DegreeToAngle(tempStartAngle)) * this.pieRect.Width / 2));
                Point p3 = new Point((int)(centrePoint.X + Math.Cos(this.DegreeToAngle(tempStartAngle + innerDataDegree)) * this.backRect.Width / 2),
                    centrePoint.Y + (int)(Math.Sin(this.DegreeToAngle(tempStartAngle + innerDataDegree)) * this.backRect.Width / 2));
                Point p4 = new Point((int)(centrePoint.X + Math.Cos(this.DegreeToAngle(tempStartAngle + innerDataDegree)) * this.pieRect.Width / 2),
                    centrePoint.Y + (int)(Math.Sin(this.DegreeToAngle(tempStartAngle + innerDataDegree)) * this.pieRect.Width / 2));
                // Traced as one closed outline: out along the start edge, clockwise along the
                // outer arc, back in along the end edge, then counter-clockwise along the inner
                // arc through the negative sweep.
                innerData.path.AddLine(p1, p2);
                innerData.path.AddArc(pieRect, tempStartAngle, innerDataDegree);
                innerData.path.AddLine(p4, p3);
                innerData.path.AddArc(backRect, tempStartAngle + innerDataDegree, -innerDataDegree);

                //鼠标划过图形
                innerData.mouseMovePath = new System.Drawing.Drawing2D.GraphicsPath();
                // Hover shape: the same segment with the outer rim pushed out 10 pixels, while the
                // inner edge stays on backRect.
                Rectangle innerDataRect = new Rectangle(this.pieRect.X - 10, this.pieRect.Y - 10, this.pieRect.Width + 20, this.pieRect.Height + 20);
                Point pInner1 = new Point((int)(centrePoint.X + Math.Cos(this.DegreeToAngle(tempStartAngle)) * this.backRect.Width / 2),
                    centrePoint.Y + (int)(Math.Sin(this.DegreeToAngle(tempStartAngle)) * this.backRect.Width / 2));
                Point pInner2 = new Point((int)(centrePoint.X + Math.Cos(this.DegreeToAngle(tempStartAngle)) * innerDataRect.Width / 2),
                    centrePoint.Y + (int)(Math.Sin(this.DegreeToAngle(tempStartAngle)) * innerDataRect.Width / 2));
                Point pInner3 = new Point((int)(centrePoint.X + Math.Cos(this.DegreeToAngle(tempStartAngle + innerDataDegree)) * this.backRect.Width / 2),
                    centrePoint.Y + (int)(Math.Sin(this.DegreeToAngle(tempStartAngle + innerDataDegree)) * this.backRect.Width / 2));
                Point pInner4 = new Point((int)(centrePoint.X + Math.Cos(this.DegreeToAngle(tempStartAngle + innerDataDegree)) * innerDataRect.Width / 2),
                    centrePoint.Y + (int)(Math.Sin(this.DegreeToAngle(tempStartAngle + innerDataDegree)) * innerDataRect.Width / 2));
                innerData.mouseMovePath.AddLine(pInner1, pInner2);
                innerData.mouseMovePath.AddArc(innerDataRect, tempStartAngle, innerDataDegree);
                innerData.mouseMovePath.AddLine(pInner4, pInner3);
                innerData.mouseMovePath.AddArc(backRect, tempStartAngle + innerDataDegree, -innerDataDegree);

                // The next child starts where this one ends.
                tempStartAngle += innerDataDegree;
            }
        }
        /// <summary>
        /// 将第一条数据的内饼块沿其中线方向向外偏移显示
        /// </summary>
        /// <param name="data"></param>
        private void SetFirstData(DataVO data)
        {
            // Offsets the slice 10 pixels along its mid-angle: at a mid-angle of 45 degrees, both
            // moveX and moveY are 7.
            int moveX = (int)(Math.Cos(this.DegreeToAngle(data.startAngle + data.Angle / 2)) * 10);
            int moveY = (int)(Math.Sin(this.DegreeToAngle(data.startAngle + data.Angle / 2)) * 10);
            Rectangle rectShow = new Rectangle(this.innerRect.X + moveX, this.innerRect.Y + moveY, this.innerRect.Width, this.innerRect.Height);
            // Replaces the path SetPath built, so painting and hit testing use the shifted wedge.
            data.path = new System.Drawing.Drawing2D.GraphicsPath();
            data.path.AddPie(rectShow, data.startAngle, data.Angle);

            Rectangle tempRect = new Rectangle(rectShow.X - 10, rectShow.Y - 10, rectShow.Width + 20, rectShow.Height + 20);
            data.mouseMovePath = new System.Drawing.Drawing2D.GraphicsPath();
            data.mouseMovePath.AddPie(tempRect, this.startAngle, data.Angle);
        }

        /// <summary>
        /// 鼠标点击事化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyPieChart_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Point mousePoint = new Point(e.X, e.Y);
                // Every item and child is tested, so each swatch under the point toggles.
                foreach (DataVO data in this.dataList)
                {
                    // A click on a parent swatch toggles it and gives all its children the same
                    // state.
                    if (data.IntroPath.IsVisible(mousePoint))
                    {
                        data.isShow = !data.isShow;
                        foreach (DataVO subData in data.subData)
                        {
                            subData.isShow = data.isShow;
                        }
                        // InitData recomputes the shown total before CalcualteRegion lays the
                        // slices out again. The label slots do not depend on visibility, so
                        // InitIntroArea is not rerun.
                        this.InitData(this.ClientRectangle);
                        this.CalcualteRegion();
                        this.Invalidate();
                    }
                    else
                    {
                        foreach (DataVO subData in data.subData)
                        {
                            if (subData.IntroPath.IsVisible(mousePoint))
                            {
                                // Turning a child on also turns its parent on. Turning off its
                                // last shown child hides the parent in CalcualteRegion.
                                subData.isShow = !subData.isShow;
                                if (subData.isShow)
                                    data.isShow = true;
                                this.InitData(this.ClientRectangle);
                                this.CalcualteRegion();
                                this.Invalidate();
                            }
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
            }
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container when disposing managed resources, then
            // lets the base control dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 设计器支持所需的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbInfo = new System.Windows.Forms.Label();
            this.lbTip = new System.Windows.Forms.Label(); 
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.AutoSize = true;
            this.lbInfo.BackColor = System.Drawing.Color.Transparent;
            this.lbInfo.Location = new System.Drawing.Point(203, 231);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Padding = new System.Windows.Forms.Padding(10, 20, 10, 20);
            this.lbInfo.Size = new System.Drawing.Size(20, 52);
            this.lbInfo.TabIndex = 1; 
            this.lbInfo.Visible = false;
            // 
            // lbTip
            // 
            this.lbTip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbTip.AutoSize = true;
            this.lbTip.Location = new System.Drawing.Point(249, 165);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(41, 12);
            this.lbTip.TabIndex = 2;
            this.lbTip.Text = "无数据";
            this.lbTip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTip.Visible = false;
            // 
            // MyPieChart
            // 
            this.Controls.Add(this.lbTip);
            this.Controls.Add(this.lbInfo);
            this.Name = "MyPieChart";
            this.Size = new System.Drawing.Size(538, 343);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyPieChart_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyPieChart_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
