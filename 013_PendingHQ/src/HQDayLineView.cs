/*
 * Shows a borderless window that draws a price polyline over translucent volume bars for a list of
 * quote records, with four buttons that narrow the view to the latest 1, 3, 6 or 12 months. Each
 * paint lays out the title bar and buttons, then draws into an off-screen bitmap sized to the
 * content panel. The order is: margins and spacing, value ranges, pixel scales, then border, grid,
 * date and axis labels, bars and the line. The bitmap is then copied onto the panel. PaintPolyLine
 * records each drawn point in hqCoordinateDataList, and mouse moves over the panel read that list
 * to show or hide the description popup. WndProc turns the 5-pixel client edges into resize
 * handles, and dragging the title label or image moves the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace PendingHQ
{
    public partial class HQDayLineView : Form
    {
        #region 图形外观

        private Color graphicBackColor = Color.FromArgb(245, 245, 245);
        private Color graphicBorderColor = Color.FromArgb(153, 153, 153);
        /// <summary>
        /// The alpha of 128 makes the bars half transparent, so the dashed grid drawn before them
        /// stays visible through them.
        /// </summary>
        private Color histogramColor = Color.FromArgb(128, 251, 86, 96);
        /// <summary>
        /// 边框线颜色
        /// </summary>
        public Color GraphicBorderColor { get { return graphicBorderColor; } set { graphicBorderColor = value; } }
        /// <summary>
        /// 图表底色
        /// </summary>
        public Color GraphicBackColor { get { return graphicBackColor; } set { graphicBackColor = value; } }
        /// <summary>
        /// 数量柱状线颜色
        /// </summary>
        public Color HistogramColor { get { return histogramColor; } set { histogramColor = value; } }


        private Color polyLineColor = Color.FromArgb(71, 197, 220);
        /// <summary>
        /// 价格折线图颜色
        /// </summary>
        public Color PolyLineColor { get { return polyLineColor; } set { polyLineColor = value; } }

        #endregion

        #region 私有成员

        /// <summary>
        /// Hit-test codes returned from WndProc so that Windows treats the client edges of this
        /// borderless form as resize borders and corners.
        /// </summary>
        private const int WM_NCHITTEST = 0x0084;
        private const int WM_ERASEBKGND = 0x14;
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;

        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;

        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;

        /// <summary>
        /// Every Paint* method draws through this field. OnPaint points it at the bitmap's Graphics
        /// while painting and disposes that object when painting ends.
        /// </summary>
        private Graphics graphic;
        /// <summary>
        /// Range fields filled by FindValueRangle. priceArg is the rounded midpoint, diffArg is the
        /// larger half-range, and priceStartValue is the price at the bottom gridline.
        /// </summary>
        private double priceMinValue;
        private double priceMaxValue;
        private double diffPriceMax;
        private double diffPriceMin;
        private double priceArg;
        private double diffArg;
        private double priceStartValue;
        /// <summary>
        /// Scratch endpoints reused by PaintPolyLine for each segment.
        /// </summary>
        private float priceLineLeftX;
        private float priceLineLeftY;
        private float priceLineRightX;
        private float priceLineRightY;
        private long countMinValue;
        private long countMaxValue;
        /// <summary>
        /// Pixel gap between horizontal gridlines, set in SetDefault.
        /// </summary>
        private int dashVerticalSpacing;
        /// <summary>
        /// Pixel gap between consecutive entries on the time axis. It stays 0 until the first
        /// paint, and the mouse handler checks for that.
        /// </summary>
        private float dateHorizontalSpacing;
        /// <summary>
        /// Half the price step between two gridlines. Gridline i is labelled priceStartValue + 2 *
        /// i * priceVerticalSpacing.
        /// </summary>
        private double priceVerticalSpacing;
        private int countVerticalSpacing;
        private float priceProp;
        private float countProp;
        /// <summary>
        /// The last selected range button, so the next click can restore its colour.
        /// </summary>
        private Button formerBtn;
        /// <summary>
        /// Passed as both the width and the height of each dot in FillEllipse.
        /// </summary>
        private int pricePointRadius;
        private int mouseMatchIndex;
        /// <summary>
        /// Drag state. formMove is true between a left press and release on the title, and
        /// formPoint is the offset from the cursor to the window origin.
        /// </summary>
        private bool formMove;
        private Point formPoint;

        /// <summary>
        /// Holds the caller's list itself. ViewListManage treats its last entry as the latest date.
        /// </summary>
        private List<HQDataVO> hqDataTotalList = new List<HQDataVO>();
        /// <summary>
        /// The entries currently drawn. It is a separate list, so clearing it never empties the
        /// caller's list.
        /// </summary>
        private List<HQDataVO> hqDataListNow = new List<HQDataVO>();
        /// <summary>
        /// Screen positions of the drawn price dots. Entry k sits at list position k, and the hover
        /// lookup depends on that.
        /// </summary>
        private List<HQCoordinateInfoVO> hqCoordinateDataList = new List<HQCoordinateInfoVO>();
        private HQDescription description = new HQDescription();
        /// <summary>
        /// Left and Top are margins, but Right and Bottom hold the absolute x and y of the plot's
        /// right and bottom edges.
        /// </summary>
        private Padding GraphicsPadding = new Padding();
        /// <summary>
        /// Number of dashed gridlines above the baseline. There is one more label than this,
        /// because the baseline is labelled too.
        /// </summary>
        private int verticalGroupNumbers = 4;
        /// <summary>
        /// Maximum number of evenly spaced date labels drawn before the final date.
        /// </summary>
        private int horizontalGroupNumbers = 2;
        /// <summary>
        /// Bar width in pixels, capped at 30 by CalculateHistogramWidth.
        /// </summary>
        private float histogramWidth = 30;

        #endregion

        public HQDayLineView(List<HQDataVO> hqDataList)
        {
            // Only the current list is copied here, so the month filter can rebuild it from the
            // untouched full list.
            hqDataTotalList = hqDataList;
            hqDataListNow = new List<HQDataVO>(hqDataList);
            // InitializeComponent must run before SetColor and SetTopPnl, because both use the
            // designer-created controls.
            InitializeComponent();
            this.Text = "历史行情分析";
            SetColor();
            SetTopPnl();
        }

        /// <summary>
        /// Re-parents the title label and close image onto picTop, and picTop onto pnlTop. A
        /// Transparent back colour in WinForms shows the parent's surface, so this lets the title
        /// image show behind them.
        /// </summary>
        void SetColor()
        {
            this.Font = new Font("微软雅黑", 11f);
            this.BackColor = Color.FromArgb(192, 204, 205);
            this.ForeColor = Color.FromArgb(102, 102, 102);
            picTop.Parent = pnlTop;
            lb_Tittle.Parent = picTop;
            picClose.Parent = picTop;
            picTop.BackColor = Color.Transparent;
            lb_Tittle.BackColor = Color.Transparent;
            picClose.BackColor = Color.Transparent;

            // Button styling is delegated to ControlColorSet for all four range buttons.
            ControlColorSet.SetSureButtonColor(btnLastOneMonth);
            ControlColorSet.SetSureButtonColor(btnLastSixMonth);
            ControlColorSet.SetSureButtonColor(btnLastThreeMonth);
            ControlColorSet.SetSureButtonColor(btnLastTwelveMonth);
        }

        /// <summary>
        /// Runs from the constructor and again on every paint, so the layout follows the current
        /// form size.
        /// </summary>
        private void SetTopPnl()
        {
            pnlTop.Width = this.Width;
            pnlTop.Height = 30;
            pnlTop.Location = new Point(0, 1);
            pnlTop.BackColor = Color.FromArgb(245, 245, 245);
            // Keeps the close image 25 pixels in from the right edge whatever the width.
            picClose.Location = new Point(this.Width - (25 + 0), 9);

            lb_Tittle.Text = "历史价格分析";
            lb_Tittle.Location = new Point(2, 2);

            // Buttons step by their width plus 15 pixels, 40 pixels down. With the designer width
            // of 67 they land at x = 15, 97, 179 and 261.
            btnLastOneMonth.Location = new Point(15, pnlTop.Height + 10);
            btnLastThreeMonth.Location = new Point(btnLastOneMonth.Width + 30, pnlTop.Height + 10);
            btnLastSixMonth.Location = new Point(btnLastOneMonth.Width * 2 + 45, pnlTop.Height + 10);
            btnLastTwelveMonth.Location = new Point(btnLastOneMonth.Width * 3 + 60, pnlTop.Height + 10);

            // The content panel is inset 2 pixels on every side of the form.
            pnlContent.Location = new Point(2, 2);
            pnlContent.Height = this.Height - 4;
            pnlContent.Width = this.Width - 4;

            // The popup is shown once and hidden at a position fully off screen, so its window
            // exists before the first hover without ever being seen.
            description.Location = new Point(-description.Width, -description.Height);
            description.Show();
            description.Hide();
        }

        private void pnlTop_MouseDown(object sender, MouseEventArgs e)
        {
            formPoint = new Point();
            if (e.Button == MouseButtons.Left)
            {
                // Stores the negated grab position inside the title control, less the frame
                // border. Adding this to the screen cursor later keeps the same spot under the
                // pointer.
                int xOffset = -e.X - SystemInformation.FrameBorderSize.Width;
                int yOffset = -e.Y - SystemInformation.FrameBorderSize.Height;
                formPoint = new Point(xOffset, yOffset);
                formMove = true;
            }
        }

        private void pnlTop_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves the window only while a left-button drag that started on the title is in
            // progress.
            if (formMove)
            {
                Point mousePos = Control.MousePosition;//设置此次窗体的初始位置
                mousePos.Offset(formPoint.X, formPoint.Y);
                this.Location = mousePos;
            }
        }

        private void pnlTop_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Ends the drag. Later moves leave the window where it is.
                formMove = false;
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Default processing runs first, and only the hit-test result is overridden
            // afterwards.
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case WM_NCHITTEST:
                    // The cursor arrives in screen coordinates, packed as the signed low and high
                    // words of LParam; a monitor left of or above the primary one gives negatives.
                    Point vPoint = new Point((short)((long)m.LParam & 0xFFFF), (short)((long)m.LParam >> 16 & 0xFFFF));
                    // Tests are in client coordinates against a 5-pixel band. Corners are checked
                    // before sides: on a 788 × 500 client, (3, 498) gives HTBOTTOMLEFT. Interior
                    // points keep the result from base.
                    vPoint = PointToClient(vPoint);
                    if (vPoint.X <= 5)
                        if (vPoint.Y <= 5)
                            m.Result = (IntPtr)HTTOPLEFT;
                        else if (vPoint.Y >= ClientSize.Height - 5)
                            m.Result = (IntPtr)HTBOTTOMLEFT;
                        else m.Result = (IntPtr)HTLEFT;
                    else if (vPoint.X >= ClientSize.Width - 5)
                        if (vPoint.Y <= 5)
                            m.Result = (IntPtr)HTTOPRIGHT;
                        else if (vPoint.Y >= ClientSize.Height - 5)
                            m.Result = (IntPtr)HTBOTTOMRIGHT;
                        else m.Result = (IntPtr)HTRIGHT;
                    else if (vPoint.Y <= 5)
                        m.Result = (IntPtr)HTTOP;
                    else if (vPoint.Y >= ClientSize.Height - 5)
                        m.Result = (IntPtr)HTBOTTOM;
                    break;
                // Listed with no further action after the base call.
                case WM_ERASEBKGND:
                    break;
            }
        }

        //调整窗体的控件位置，大小和内容字体等
        private void SetControl()
        {
            // Sizes come from FormStyleConfig lookups keyed by this form's Name and then the
            // control's Name.
            this.Font = FormStyleConfig.FirmFont;
            FormStyleConfig.SetControlLocationAndSize(pnlContent, FormStyleConfig.controlStyleDic[this.Name][pnlContent.Name]);
            FormStyleConfig.SetSubControlSize(pnlContent, FormStyleConfig.controlStyleDic[this.Name], FormStyleConfig.firmFontScaleX);
            // Width and height are both scaled by the same firmFontScaleX factor.
            this.Width = (int)(FormStyleConfig.controlStyleDic[this.Name][this.Name].Width * FormStyleConfig.firmFontScaleX);
            this.Height = (int)(FormStyleConfig.controlStyleDic[this.Name][this.Name].Height * FormStyleConfig.firmFontScaleX);
        }

        #region  width,height,left,top必须在这个事件中赋值才能成功

        private void QutationView_Load(object sender, EventArgs e)
        {
            // Panel graphics with antialiasing. OnPaint later points the field at a bitmap's
            // Graphics instead.
            graphic = this.pnlContent.CreateGraphics();
            graphic.SmoothingMode = SmoothingMode.AntiAlias;
            graphic.CompositingQuality = CompositingQuality.HighQuality;
        }

        #endregion

        /// <summary>
        /// 求坐标点的距离
        /// </summary>
        /// <param name="p"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        private float MpDistance(PointF p, PointF p2)
        {
            // Euclidean distance. For (0, 0) and (3, 4) it returns 5.
            double d = Math.Sqrt(((Math.Abs(p.X - p2.X)) * (Math.Abs(p.X - p2.X))) + ((Math.Abs(p.Y - p2.Y)) * (Math.Abs(p.Y - p2.Y))));
            return (float)d;
        }
        /// <summary>
        /// 面板的显示刷新
        /// </summary>
        private void pnlContent_MouseMove(object sender, MouseEventArgs e)
        {
            // The popup has a fixed 120 × 70 size, which the edge-flip tests below rely on.
            description.Height = 70;
            description.Width = 120;
            float Nearly = 0;
            PointF pt = (PointF)e.Location;
            // The default popup position is 15 pixels right of and below the cursor, offset by the
            // form's screen location.
            Point screenLocation = new Point((int)(pt.X + this.Location.X + 15), (int)(pt.Y + this.Location.Y + 15));
            // Zero spacing means no paint has happened yet, and it would divide by zero below.
            if (dateHorizontalSpacing != 0)
            {
                // Finds the nearest entry by undoing the x layout of the dots. With Left 80, bar
                // width 30 and spacing 10, x = 137 gives (137 − 80 − 15) / 10 = 4.2, which rounds
                // to 4. Math.Round rounds exact halves to even.
                mouseMatchIndex = Convert.ToInt32(Math.Round((pt.X - GraphicsPadding.Left - (float)(histogramWidth / 2)) / dateHorizontalSpacing, 0));
                // A single entry is drawn in the plot centre, so any x maps to it.
                if (hqDataListNow.Count == 1) mouseMatchIndex = 0;

                if (mouseMatchIndex >= 0 && mouseMatchIndex < hqCoordinateDataList.Count())
                {
                    // The popup flips to the left of the cursor when it would cross the plot's
                    // right edge, and above it when it would cross the bottom edge.
                    if (pt.X + description.Width + 15 > GraphicsPadding.Right)
                        screenLocation.X = (int)(pt.X + this.Location.X - description.Width - 2);
                    if (pt.Y + description.Height + 15 > GraphicsPadding.Bottom)
                        screenLocation.Y = (int)(pt.Y + this.Location.Y - description.Height - 2);

                    PointF matchPoint = new PointF(hqCoordinateDataList[mouseMatchIndex].LocationX, hqCoordinateDataList[mouseMatchIndex].LocationY);
                    Nearly = MpDistance(pt, matchPoint);
                    // The popup shows within 4 pixels of the dot and hides beyond 6. Between the
                    // two it keeps its current state, which avoids flicker at the boundary.
                    if (Nearly <= 4)
                    {
                        // Opacity falls with distance: 0.95 on the dot and 0.63 at 4 pixels.
                        description.alpha = 0.95f - Nearly * 0.08f;
                        // date, jiage and shuliang receive the entry's date, price and count as
                        // text.
                        description.date = hqCoordinateDataList[mouseMatchIndex].Date.ToShortDateString();
                        description.jiage = hqCoordinateDataList[mouseMatchIndex].Price.ToString();
                        description.shuliang = hqCoordinateDataList[mouseMatchIndex].Count.ToString();
                        description.Location = screenLocation;
                        description.shuaxin();
                        description.Show();
                    }
                    else if (Nearly > 6)
                    {
                        description.Hide();
                    }
                }
                else
                {
                    description.Hide();
                }
            }
        }

        /// <summary>
        /// 选择行情时间
        /// </summary>
        private void btnLastMonth_Click(object sender, EventArgs e)
        {
            //将之前按钮设置为默认值
            if (formerBtn != null)
            {
                // The previously selected button returns to grey before the new one is
                // highlighted.
                formerBtn.BackColor = Color.FromArgb(142, 142, 142);

            }
            //初始化当前btn
            Button nowBtn = sender as Button;
            //将当前的按钮设置为选中的颜色
            nowBtn.BackColor = Color.FromArgb(71, 134, 215);

            // Button names are set by the designer. A name that matches no case leaves the data
            // unchanged.
            switch (nowBtn.Name)
            {
                case "btnLastOneMonth":
                    ViewListManage(1);
                    break;
                case "btnLastThreeMonth":
                    ViewListManage(3);
                    break;
                case "btnLastSixMonth":
                    ViewListManage(6);
                    break;
                case "btnLastTwelveMonth":
                    ViewListManage(12);
                    break;
                default:
                    break;
            }
            // Remembers the selection, then Invalidate triggers OnPaint to redraw with the
            // filtered list.
            formerBtn = nowBtn;
            this.Invalidate();
        }

        /// <summary>
        /// 通过时间区间把需要显示的数据添加到HqDataListNow中
        /// </summary>
        /// <param name="month"></param>
        private void ViewListManage(int month)
        {
            // Rebuilds the list in place. Because the latest entry is always later than its own
            // date minus the months, the result is never empty unless the full list is.
            hqDataListNow.Clear();
            foreach (HQDataVO hqData in this.hqDataTotalList)
            {
                // This keeps the entries dated after the last (latest) entry's date less the month
                // count, so the latest months are shown. An empty total list leaves the view empty.
                if (DateTime.Compare(hqData.Date, hqDataTotalList[hqDataTotalList.Count - 1].Date.AddMonths(-month)) <= 0)
                {
                    // The compare uses <= 0, so an entry exactly the given number of months before
                    // the latest is dropped too.
                    continue;
                }
                hqDataListNow.Add(hqData);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Re-lays out the top area first, so size-dependent positions are current before
            // measuring.
            SetTopPnl();

            // The whole chart is drawn off screen and copied in one call, so a partly drawn frame
            // never shows.
            using (Bitmap image = new Bitmap(pnlContent.Width, pnlContent.Height))
            {
                using (graphic = Graphics.FromImage(image))
                {
                    // SetDefault measures strings through graphic, so it must run after graphic is
                    // set. Its margins and spacing feed every step below.
                    SetDefault();
                    graphic.SmoothingMode = SmoothingMode.AntiAlias;
                    // PropCalc needs the gridline gap from SetDefault and the value steps from
                    // FindValueRangle. PaintBorder clears the bitmap, so it comes before the other
                    // drawing. Bars are drawn before the line, so the line stays on top.
                    FindValueRangle();
                    PropCalc();
                    PaintBorder();
                    PaintDotted();
                    PaintDate();
                    PaintPriceCount();
                    PaintHistogram();
                    PaintPolyLine();
                }
                if (image != null)
                {
                    // Copies the finished bitmap to the panel's top-left corner.
                    Graphics g = pnlContent.CreateGraphics();
                    g.DrawImage(image, 0, 0);
                }
            }
        }

        #region 获取需要显示的数据

        /// <summary>
        /// 从需要显示的数据列表里 找到 价格最高值，最低值、数量最高值、最低值 
        /// </summary>
        private void FindValueRangle()
        {
            // Seeded from the first entry, so the list must hold at least one item.
            priceMinValue = hqDataListNow[0].Price;
            priceMaxValue = hqDataListNow[0].Price;
            countMinValue = hqDataListNow[0].Count;
            countMaxValue = hqDataListNow[0].Count;
            foreach (HQDataVO item in hqDataListNow)
            {
                if (item.Price < priceMinValue)
                    priceMinValue = item.Price;
                else if (item.Price > priceMaxValue)
                    priceMaxValue = item.Price;
                if (item.Count < countMinValue)
                    countMinValue = item.Count;
                else if (item.Count > countMaxValue)
                    countMaxValue = item.Count;
            }

            //价格竖轴上 价格每阶的差值
            priceArg = Math.Round((priceMaxValue + priceMinValue) / 2, 2);

            // Example: prices from 10.00 to 13.00 give priceArg 11.5, diffArg 1.5 and a step of
            // ceil(1.5 / 3 × 100) / 100 = 0.5. Labels then run 9.5, 10.5, 11.5, 12.5, 13.5, with
            // the midpoint on the middle gridline.
            diffPriceMax = priceMaxValue - priceArg;
            diffPriceMin = priceArg - priceMinValue;
            diffArg = (diffPriceMax > diffPriceMin) ? diffPriceMax : diffPriceMin;
            priceVerticalSpacing = Math.Ceiling(diffArg / 3 * 100) / 100;

            // Equal prices give a step of 0, which would make priceProp infinite. A minimum of
            // 0.01 is used instead.
            if (priceVerticalSpacing == 0)
                priceVerticalSpacing = 0.01;

            // Four steps below the midpoint is the bottom gridline. It is clamped at 0, which
            // moves the midpoint off the middle line.
            priceStartValue = priceArg - priceVerticalSpacing * 4;
            if (priceStartValue < 0)
                priceStartValue = 0;
            //价格竖轴上 交易量每阶的差值
            countVerticalSpacing = (int)Math.Ceiling(countMaxValue / 7.0f);
        }

        #endregion

        #region 数据处理

        /// <summary>
        /// 设置绘图的初始量
        /// </summary>
        private void SetDefault()
        {
            //计算左右边距
            GraphicsPadding.Left = (int)(graphic.MeasureString("99999.99", this.Font).Width) + 10;
            // Left leaves room for the widest expected price label plus 10 pixels. Right is an
            // absolute x that leaves room for the count labels on the other side.
            GraphicsPadding.Right = pnlContent.Width - (int)(graphic.MeasureString("99999", this.Font).Width) - 10;

            //计算上下边距
            GraphicsPadding.Top = btnLastOneMonth.Height * 3;
            // Bottom is an absolute y that leaves one line of date text plus 15 pixels. Top clears
            // the three button heights used by the range buttons.
            GraphicsPadding.Bottom = pnlContent.Height - (int)(graphic.MeasureString("2016-01-02", this.Font).Height) - 15;

            //根据数据量的大小计算直方图的大小
            histogramWidth = CalculateHistogramWidth(hqDataListNow.Count());
            //涨跌竖轴上 每阶间的像素偏移
            dashVerticalSpacing = (GraphicsPadding.Bottom - GraphicsPadding.Top - 20) / verticalGroupNumbers;
            //时间横轴上，每阶间的像素偏移
            if (hqDataListNow.Count == 1)
            {
                // A single entry gets half the width, which later centres its bar and dot.
                dateHorizontalSpacing = (GraphicsPadding.Right - GraphicsPadding.Left - histogramWidth) / 2;
            }
            else
            {
                // n − 1 gaps span the width less one bar, so the last bar ends at Right. For
                // example, Left 80, Right 740, width 30 and 23 entries give 630 / 22 ≈ 28.6
                // pixels.
                dateHorizontalSpacing = (GraphicsPadding.Right - GraphicsPadding.Left - histogramWidth) / (hqDataListNow.Count() - 1);
            }
        }

        /// <summary>
        /// 计算比例
        /// </summary>
        private void PropCalc()
        {
            // One gridline gap covers two price steps, which gives pixels per price unit. With a
            // gap of 89 and a step of 0.5, the result is 89 pixels per unit.
            priceProp = (float)(dashVerticalSpacing / (priceVerticalSpacing * 2));
            countProp = (float)(dashVerticalSpacing / (countVerticalSpacing * 2f));
        }
        #endregion
        #region 绘图过程

        /// <summary>
        /// 绘制边框线
        /// </summary>
        private void PaintBorder()
        {
            // Clears the bitmap to the back colour, then draws the left, bottom and right edges.
            // No top edge is drawn.
            Pen borderPen = new Pen(graphicBorderColor);
            graphic.Clear(graphicBackColor);
            graphic.DrawLine(borderPen, GraphicsPadding.Left, GraphicsPadding.Top, GraphicsPadding.Left, GraphicsPadding.Bottom);//左竖线
            graphic.DrawLine(borderPen, GraphicsPadding.Left, GraphicsPadding.Bottom, GraphicsPadding.Right, GraphicsPadding.Bottom);//底横线
            graphic.DrawLine(borderPen, GraphicsPadding.Right, GraphicsPadding.Top, GraphicsPadding.Right, GraphicsPadding.Bottom);//右竖线
        }

        /// <summary>
        /// 绘制虚线
        /// </summary>
        private void PaintDotted()
        {
            Pen borderPen = new Pen(graphicBorderColor);

            borderPen.DashStyle = DashStyle.Custom;
            // A dash pattern of 8 pixels on and 2 off, in pen-width units.
            borderPen.DashPattern = new float[] { 8, 2 };

            // Starts at 1 because the baseline is the solid border. The top gridline lands 20
            // pixels below Top because of the allowance in SetDefault.
            for (int i = 1; i <= verticalGroupNumbers; i++)
            {
                graphic.DrawLine(borderPen, GraphicsPadding.Left, GraphicsPadding.Bottom - dashVerticalSpacing * i, GraphicsPadding.Right, GraphicsPadding.Bottom - dashVerticalSpacing * i);
            }
        }

        /// <summary>
        /// 绘制日期
        /// </summary>
        private void PaintDate()
        {
            Brush dateBrush = new SolidBrush(this.ForeColor);
            // Six or fewer entries get a date each, and a single entry is labelled at the centre.
            if (hqDataListNow.Count <= 6)
            {
                if (hqDataListNow.Count == 1)
                {
                    graphic.DrawString(hqDataListNow[0].Date.ToShortDateString(), this.Font, dateBrush, GraphicsPadding.Left + dateHorizontalSpacing - histogramWidth / 2, GraphicsPadding.Bottom + 5);
                }
                else
                {
                    for (int i = 0; i < hqDataListNow.Count(); i++)
                    {
                        graphic.DrawString(hqDataListNow[i].Date.ToShortDateString(), this.Font, dateBrush, GraphicsPadding.Left + dateHorizontalSpacing * i - histogramWidth / 2, GraphicsPadding.Bottom + 5);
                    }
                }
            }
            else
            {
                // With more than six entries this stride is at least 3, so the modulo never
                // divides by zero. For 23 entries the stride is 11, entries 0 and 11 are labelled,
                // and the last date is drawn near Right.
                int index = hqDataListNow.Count() / horizontalGroupNumbers;
                int j = 0;
                for (int i = 0; i < hqDataListNow.Count(); i++)
                {
                    if (i % index == 0)
                    {
                        if (j >= horizontalGroupNumbers) break;
                        graphic.DrawString(hqDataListNow[i].Date.ToShortDateString(), this.Font, dateBrush, GraphicsPadding.Left + dateHorizontalSpacing * i - histogramWidth / 2, GraphicsPadding.Bottom + 5);
                        j++;
                    }
                }
                graphic.DrawString(hqDataListNow[hqDataListNow.Count() - 1].Date.ToShortDateString(), this.Font, dateBrush, GraphicsPadding.Right - graphic.MeasureString("2016-01-02", this.Font).Width / 2, GraphicsPadding.Bottom + 5);
            }
        }

        /// <summary>
        /// 绘制涨跌值和数量
        /// </summary>
        private void PaintPriceCount()
        {
            Brush priceCountBrush = new SolidBrush(this.ForeColor);
            // One pair of labels per gridline, including the baseline. Price labels are
            // right-aligned 5 pixels left of the axis, count labels start at Right, and both are
            // centred on their line.
            for (int i = 0; i <= verticalGroupNumbers; i++)
            {
                // Matches the gridline formula, with two decimal places.
                string priceLabel = (priceVerticalSpacing * i * 2 + priceStartValue).ToString("F2");
                string countLabel = (countVerticalSpacing * i * 2).ToString();
                graphic.DrawString(priceLabel, this.Font, priceCountBrush, GraphicsPadding.Left - graphic.MeasureString(priceLabel, this.Font).Width - 5, GraphicsPadding.Bottom - dashVerticalSpacing * i - graphic.MeasureString(priceLabel, this.Font).Height / 2);
                graphic.DrawString(countLabel, this.Font, priceCountBrush, GraphicsPadding.Right, GraphicsPadding.Bottom - dashVerticalSpacing * i - graphic.MeasureString(countLabel, this.Font).Height / 2);
            }
        }

        /// <summary>
        /// 绘制直方图
        /// </summary>
        private void PaintHistogram()
        {
            Brush hTBrush = new SolidBrush(histogramColor);
            // Bars grow upward from Bottom by Count × countProp. Each bar's left edge is at the
            // entry's x, so its centre is half a bar width further right.
            if (hqDataListNow.Count == 1)
            {
                graphic.FillRectangle(hTBrush, GraphicsPadding.Left + dateHorizontalSpacing, GraphicsPadding.Bottom - hqDataListNow[0].Count * countProp, histogramWidth, hqDataListNow[0].Count * countProp);
            }
            else
            {
                for (int i = 0; i < hqDataListNow.Count(); i++)
                {
                    graphic.FillRectangle(hTBrush, GraphicsPadding.Left + dateHorizontalSpacing * i, GraphicsPadding.Bottom - hqDataListNow[i].Count * countProp, histogramWidth, hqDataListNow[i].Count * countProp);
                }
            }
        }

        private float CalculateHistogramWidth(int count)
        {
            // Integer division of the plot width by the count. Above 30 pixels the width is capped
            // at 30, otherwise 0.3 pixels are taken off for a gap. A 660-pixel plot with 250
            // entries gives 2 − 0.3 = 1.7.
            if ((GraphicsPadding.Right - GraphicsPadding.Left) / count > 30)
            {
                return 30;
            }
            else
            {
                return (GraphicsPadding.Right - GraphicsPadding.Left) / count - 0.3f;
            }
        }

        /// <summary>
        /// 绘制折线图
        /// </summary>
        private void PaintPolyLine()
        {
            // Cleared and rebuilt on each paint, so hover positions always match the current
            // drawing.
            hqCoordinateDataList.Clear();
            Pen priceLineP = new Pen(polyLineColor, 2);
            Brush priceLineB = new SolidBrush(polyLineColor);
            //绘制坐标轴上的点的大小
            pricePointRadius = RadiuCalculate(hqDataListNow.Count());
            float halfPricePointRadius = pricePointRadius / 2f;

            priceLineLeftX = GraphicsPadding.Left + dateHorizontalSpacing + histogramWidth / 2;
            // y counts up from Bottom by the price above the bottom label. A price of 11.5 with
            // start 9.5 at 89 pixels per unit sits 178 pixels up.
            priceLineLeftY = GraphicsPadding.Bottom - (float)((float)(hqDataListNow[0].Price - priceStartValue) * priceProp);
            if (hqDataListNow.Count == 1)
            {
                graphic.FillEllipse(priceLineB, priceLineLeftX - halfPricePointRadius, priceLineLeftY - halfPricePointRadius, pricePointRadius, pricePointRadius);

                HQCoordinateInfoVO tempVO = new HQCoordinateInfoVO();
                tempVO.Index = 0;
                tempVO.Date = hqDataListNow[0].Date;
                tempVO.LocationX = priceLineLeftX;
                tempVO.LocationY = priceLineLeftY;
                tempVO.Price = hqDataListNow[0].Price;
                tempVO.Count = hqDataListNow[0].Count;
                hqCoordinateDataList.Add(tempVO);
                return;
            }
            // Draws and records the first dot at entry 0, at the centre of the first bar.
            graphic.FillEllipse(priceLineB, priceLineLeftX - dateHorizontalSpacing - halfPricePointRadius, priceLineLeftY - halfPricePointRadius, pricePointRadius, pricePointRadius);
            AddToCoordinateList(-1, priceLineLeftX - dateHorizontalSpacing, priceLineLeftY);
            // Each pass joins entry i to entry i + 1, then draws and records the dot at the right
            // end, so each entry is recorded once and in order.
            for (int i = 0; i < hqDataListNow.Count() - 1; i++)
            {
                priceLineLeftX = GraphicsPadding.Left + dateHorizontalSpacing * i + histogramWidth / 2;
                priceLineLeftY = GraphicsPadding.Bottom - (float)((float)(hqDataListNow[i].Price - priceStartValue) * priceProp);
                priceLineRightX = GraphicsPadding.Left + dateHorizontalSpacing * (i + 1) + histogramWidth / 2;
                priceLineRightY = GraphicsPadding.Bottom - (float)((float)(hqDataListNow[i + 1].Price - priceStartValue) * priceProp);
                graphic.DrawLine(priceLineP, priceLineLeftX, priceLineLeftY, priceLineRightX, priceLineRightY);
                graphic.FillEllipse(priceLineB, priceLineRightX - halfPricePointRadius, priceLineRightY - halfPricePointRadius, pricePointRadius, pricePointRadius);
                AddToCoordinateList(i, priceLineRightX, priceLineRightY);
            }
        }

        /// <summary>
        /// 坐标轴上绘制的点的大小 同实际数据数量成反比 
        /// </summary>
        /// <param name="dataCount"></param>
        /// <returns></returns>
        private int RadiuCalculate(int dataCount)
        {
            // Dots shrink as the count grows, in bands of 60. For example, 200 entries give 3.
            if (dataCount > 300)
            {
                return 1;
            }
            else if (dataCount > 240)
            {
                return 2;
            }
            else if (dataCount > 180)
            {
                return 3;
            }
            else if (dataCount > 120)
            {
                return 4;
            }
            else if (dataCount > 60)
            {
                return 5;
            }
            else
            {
                return 6;
            }
        }

        /// <summary>
        /// 记录绘制的坐标值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void AddToCoordinateList(int index, float x, float y)
        {

            HQCoordinateInfoVO tempVO = new HQCoordinateInfoVO();

            // Shifted by one, so that the call with −1 records entry 0 and list position k holds
            // entry k.
            tempVO.Index = index + 1;
            tempVO.Date = hqDataListNow[index + 1].Date;
            tempVO.LocationX = x;
            tempVO.LocationY = y;
            tempVO.Price = hqDataListNow[index + 1].Price;
            tempVO.Count = hqDataListNow[index + 1].Count;
            hqCoordinateDataList.Add(tempVO);
        }
        #endregion

        #region  控制面板 关闭按钮

        private void lb_Close_Click(object sender, EventArgs e)
        {
            // Closes the form.
            this.Close();
        }
        private void lb_Close_MouseEnter(object sender, EventArgs e)
        {
            // Shows a grey background behind the close image while the pointer is over it.
            picClose.BackColor = Color.FromArgb(160, 160, 160);
        }

        private void lb_Close_MouseLeave(object sender, EventArgs e)
        {
            // Removes the hover background again.
            picClose.BackColor = Color.Transparent;
        }
        #endregion

        private void HQDayLineView_Resize(object sender, EventArgs e)
        {
            // Invalidating the form triggers OnPaint, which re-lays out and redraws the chart at
            // the new size.
            Invalidate();
        }
    }
}
