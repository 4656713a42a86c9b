/*
 * Paints a date-based line chart of PolylineDataVO items and shows a hover box for the item under
 * the cursor. OnPaint runs SetPadding, then the X axis pass, which writes LocalX onto every item,
 * then the Y axis pass, which writes LocalY, and finally DrawPolylineData, which draws the lines
 * and markers from those stored pixel positions. That order matters, because the data pass reads
 * only the positions the axis passes wrote. The mouse handlers set isIntro and mouseOverPoint on
 * the item nearest the cursor and invalidate, and the next paint draws a guide line and moves
 * lbInfo next to that item. dayWidth and unidWidth are recomputed on each paint and then reused by
 * the data pass and the mouse hit test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.ReportControl.MyPolylineChart
{
    /// <summary>
    /// 折线图
    /// </summary>
    public class MyPolylineChart : UserControl
    {
        /// <summary>
        /// Step between labelled items: only items whose index is a multiple of this get an X tick,
        /// a date label and a hollow marker. It is recomputed on each paint from the item count and
        /// scaleCount.
        /// </summary>
        private int unidWidth = 0;
        #region   变量定义
        #region   折线上的属性
        /// <summary>
        /// 折线的宽度
        /// </summary>
        int lineWidth = 2;
        [Browsable(true)]
        [Description("折线的宽度")]
        public int LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; }
        }
        /// <summary>
        /// 折线上点的半径
        /// </summary>
        int pointR = 4;
        /// <summary>
        /// 折线上点的半径
        /// </summary>
        [Browsable(true)]
        [Description("折线上点的半径")]
        public int PointR
        {
            get { return pointR; }
            set { pointR = value; }
        }
        /// <summary>
        /// 折线的颜色
        /// </summary>
        Color polylineColor = DefineColors.ColorList[0];
        /// <summary>
        /// 折线的颜色
        /// </summary>
        [Browsable(true)]
        [Description("折线的颜色")]
        public Color PolylineColor
        {
            get { return polylineColor; }
            set { polylineColor = value; }
        }
        #endregion
        #region   X轴上的属性
        /// <summary>
        /// X坐标的刻度数量
        /// </summary>
        int scaleCount = 10;
        /// <summary>
        /// X坐标的刻度数量
        /// </summary>
        [Browsable(true)]
        [Description("X坐标的刻度数量")]
        public int ScaleCount
        {
            get { return scaleCount; }
            // Also sets the number of Y intervals, so it must be positive, because DrawPolylineY
            // divides the plot height by it. scaleCount / 2 is the tick that holds the zero line.
            set { scaleCount = value; }
        }
        #endregion
        #region x周，y周，z周的单位属性
        /// <summary>
        /// X周的单位
        /// </summary>
        string xName="X";
        /// <summary>
        /// X周的单位
        /// </summary>
        [Browsable(true)]
        [Description("X周的单位")]
        public string XName
        {
            get { return xName; }
            set { xName = value; }
        }
        /// <summary>
        /// Y周的单位
        /// </summary>
        string yName = "Y";
        /// <summary>
        /// Y周的单位
        /// </summary>
        [Browsable(true)]
        [Description("Y周的单位")]
        public string YName
        {
            get { return yName; }
            set { yName = value; }
        }
        string zName = "Z";
        /// <summary>
        /// Label for the preField line in the hover box.
        /// </summary>
        public string ZName
        {
            get { return zName; }
            set { zName = value; }
        }
        #endregion
        #region Y轴条属性
        /// <summary>
        /// Appended to every Y tick label and to the Y value in the hover box.
        /// </summary>
        public string YUnitName = "%";
        #endregion
        /// <summary>
        /// 说明框的背景颜色
        /// </summary>
        [Browsable(true)]
        [Description("说明框的背景颜色")]
        Color introColor = Color.FromArgb(100, 100, 100,100);
        #endregion
        #region   定义数据
        /// <summary>
        /// 绘图数据集合
        /// </summary>
        List<PolylineDataVO> dataList = new List<PolylineDataVO>();
        /// <summary>
        /// 绘图数据集合的属性
        /// 包含X轴数据和Y轴数据
        /// </summary>
        public List<PolylineDataVO> DataList
        {
            get { return dataList; }
            set 
            { 
                dataList = value;

                // A null list is stored but does not trigger a repaint; the next OnPaint shows the
                // no-data label for it.
                if (dataList == null)
                {
                    return;
                }

                this.Invalidate();
            }
        }
        #endregion
        #region   定义变量
        /// <summary>
        /// 四边边距
        /// </summary>
        Padding padding = new Padding(50, 10, 10, 10);
        /// <summary>
        /// 段宽
        /// </summary>
        int dayWidth = 10;
        /// <summary>
        /// 绘图对象
        /// </summary>
        Graphics graphics;
        private Brush stringBrush;
        /// <summary>
        /// Target position for lbInfo, compared with the label's current X to decide whether its
        /// text and location need updating.
        /// </summary>
        System.Drawing.Point endLocation = new Point();
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbTip;
        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Timer timer;

        public MyPolylineChart()
        {
            InitializeComponent();
            // ResizeRedraw matters because every pixel position is derived from ClientRectangle
            // and must be recomputed at the new size; the other flags give double-buffered drawing
            // done entirely in OnPaint.
            ControlStyles flag = ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer;
            this.SetStyle(flag, true);
        }

        /// <summary>
        /// 画图主函数
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            stringBrush = new SolidBrush(this.ForeColor);
            // Kept in a field because DrawPolylineData measures text through it; it is valid only
            // during this paint.
            this.graphics = e.Graphics;
            this.graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            this.graphics.FillRectangle(new SolidBrush(this.BackColor), this.ClientRectangle);
            if (dataList == null||dataList.Count<=0)
            {
                lbTip.Font = this.Font;
                // Places the no-data label roughly at the centre; for example a 479-wide control
                // with a 9-point font puts it at x = 239 - 18 = 221.
                lbTip.Location = new Point(this.Width / 2-(int)this.Font.Size*2, this.Height / 2);
                lbTip.Visible = true;
                return;
            }
            lbTip.Visible = false;
            // Hidden on each paint; DrawPolylineData shows it again only when some item has
            // isIntro set.
            lbInfo.Visible = false;
            // introColor is a semi-transparent grey (alpha 100), so the chart stays visible behind
            // the hover box.
            lbInfo.BackColor = this.introColor;
            DrawPolyline();
        }
        private void DrawPolyline()
        {
            Rectangle rect = this.ClientRectangle;

            // SetPadding must run first because both axis passes use padding, and both axis passes
            // must run before DrawPolylineData reads LocalX and LocalY.
            SetPadding(graphics,this.dataList);
            DrawDatePloylineX(graphics, rect, this.dataList);
            DrawPolylineY(graphics, rect, this.dataList);
            DrawPolylineData(graphics, rect, this.dataList);
        }
        private void SetPadding(Graphics graphic, List<PolylineDataVO> dataList)
        {
            int maxLength = 0;
            // Bottom leaves two text lines for the date labels, Right leaves room for the X axis
            // name at the arrow tip, and Top leaves room for the Y title; Left keeps its initial
            // 50.
            padding.Bottom = (int)graphic.MeasureString("yyyy-MM-dd",this.Font).Height*2;
            padding.Right = (int)graphic.MeasureString("日期", this.Font).Width;
            padding.Top = (int)graphic.MeasureString("收益率", this.Font).Height;
            foreach (PolylineDataVO vo in dataList)
            {
                SizeF size = graphic.MeasureString(vo.Y.ToString(), this.Font);

                int tmp = Math.Max((int)size.Width, (int)(graphic.MeasureString("yyyy-MM-dd", this.Font).Width));

                maxLength = tmp > maxLength ? tmp : maxLength;
            }
        }
        private void DrawDatePloylineX(Graphics graphic, Rectangle rect, List<PolylineDataVO> dataList)
        {
            DateTime maxTime = DateTime.MinValue;
            DateTime minTime = DateTime.MaxValue;

            Brush brush = new SolidBrush(this.ForeColor);
            Pen pen = new Pen(brush);

            foreach (PolylineDataVO vo in dataList)
            {
                DateTime time = DateTime.Parse(vo.X);
                if (time > maxTime)
                {
                    maxTime = time;
                }
                if (time < minTime)
                {
                    minTime = time;
                }
            }
            int count = dataList.Count;
            // Rounds count / scaleCount up in most cases; for example 25 items and scaleCount 10
            // give (int)(2.5 + 0.99) = 3, so items 0, 3, 6 and so on are labelled.
            this.unidWidth =(int)( (float)count / (float)scaleCount+0.99);
            // Items are spaced evenly by list index, not by the gap between their dates, so list
            // order sets the left-to-right order. For example a plot width of 404 with 25 items
            // gives 16 px per item.
            dayWidth = (rect.Width - padding.Left - padding.Right)/ count;
            Dictionary<DateTime, int> dateKey = new Dictionary<DateTime, int>();
            // Used to offset labels: the first, longer full-date label is shifted left by the
            // whole width, and later labels by half of it.
            SizeF size = graphic.MeasureString("Mdd", this.Font);
            int stringWidth = (int)size.Width;

            //画x坐标轴
            graphic.DrawLine(pen, new Point(padding.Left, rect.Height - padding.Bottom), new Point(rect.Width - padding.Right, rect.Height - padding.Bottom));
            // These two short strokes, 5 px back and 4 px above and below the line, form the
            // arrowhead at the right end of the X axis.
            graphic.DrawLine(pen, new Point(rect.Width - padding.Right - 5, rect.Height - padding.Bottom - 4), new Point(rect.Width - padding.Right, rect.Height - padding.Bottom));
            graphic.DrawLine(pen, new Point(rect.Width - padding.Right - 5, rect.Height - padding.Bottom + 4), new Point(rect.Width - padding.Right, rect.Height - padding.Bottom));
            graphic.DrawLine(pen, new Point(padding.Left, rect.Height - padding.Bottom), new Point(rect.Width - padding.Right, rect.Height - padding.Bottom));
            graphic.DrawString(xName,this.Font, brush, new Point(rect.Width - padding.Right, rect.Height - padding.Bottom - (int)this.Font.Size/2));

            graphic.DrawLine(pen, new Point(padding.Left, rect.Height - padding.Bottom), new Point(padding.Left, padding.Top));
            // Arrowhead at the top of the Y axis, built the same way as the X arrow.
            graphic.DrawLine(pen, new Point(padding.Left - 4, padding.Top + 5), new Point(padding.Left, padding.Top));
            graphic.DrawLine(pen, new Point(padding.Left + 4, padding.Top + 5), new Point(padding.Left, padding.Top));
            graphic.DrawString("收益率", this.Font, brush, new Point(padding.Left - (int)this.Font.Size * 3, 1));

            for (int i = 0; i < count; i++)
            {
                // Each X must parse as a date. Rows with the same date share one X position.
                dateKey[DateTime.Parse(dataList[i].X)] = padding.Left + dayWidth * i;

                // unidWidth truncates to 0 when count / scaleCount is below 0.01; this check
                // avoids a modulo by zero and labels every item in that case.
                if (unidWidth == 0|| i%unidWidth == 0)
                {
                    graphic.DrawLine(pen, new Point(padding.Left + dayWidth * i, rect.Height - padding.Bottom), new Point(padding.Left + dayWidth * i, rect.Height - padding.Bottom - 2));
                    if (i == 0)
                    {
                        graphic.DrawString(DateTime.Parse(dataList[i].X).ToString("yyyy-MM-dd"),this.Font, brush, new Point(padding.Left + dayWidth * i-stringWidth, rect.Height - padding.Bottom+5));
                    }
                    else
                    {
                        graphic.DrawString(DateTime.Parse(dataList[i].X).ToString("MM-dd"), this.Font, brush, new Point(padding.Left + dayWidth * i - stringWidth / 2, rect.Height - padding.Bottom + 5));
                    }
                }
            }
            // Copies each date's pixel X from the dictionary onto its item, where DrawPolylineData
            // and the mouse hit test read it.
            foreach (PolylineDataVO vo in dataList)
            {
                if (dateKey.ContainsKey(DateTime.Parse(vo.X)))
                {
                    vo.LocalX = dateKey[DateTime.Parse(vo.X)];
                }
            }
        }
        private void DrawPolylineY(Graphics graphic, Rectangle rect, List<PolylineDataVO> dataList)
        {
            double max = Double.MinValue;
            double min = Double.MaxValue;
            Brush brush = new SolidBrush(this.ForeColor);
            Pen pen = new Pen(brush);
            foreach (PolylineDataVO vo in dataList)
            {
                if (vo.Y > max)
                {
                    max = vo.Y;
                }

                if (vo.Y < min)
                {
                    min = vo.Y;
                }
            }
            int height = rect.Height - padding.Bottom - padding.Top;
            // Integer pixels per interval, so up to scaleCount - 1 pixels at the top of the plot
            // area are left unused.
            int eachHeight = height / scaleCount;
            double maxAbs = max - min;  
            int point = scaleCount / 2;
            double addValue =1;
            // When every value is zero the step stays at 1; otherwise the step grows in whole
            // units until min and max both lie strictly inside ±step*point. For example, with
            // point 5, min -3.2 and max 12.4, the step becomes 3, since 5*3 = 15 > 12.4.
            if (maxAbs == 0 && max == 0)
            {
                addValue = 1;
            }
            else
            {
                while (!(-addValue*point <min && addValue*point >max))
                {
                    addValue++;
                }
            }          
            for (int i = 0; i <= scaleCount; i++)
            {
                graphic.DrawLine(pen, new Point(padding.Left, rect.Height - padding.Bottom - eachHeight * i), new Point(padding.Left + 2, rect.Height - padding.Bottom - eachHeight * i));
                // Tick i shows (i - point) * step, so with point 5 and step 3 the labels run from
                // -15 at the bottom to 15 at the top.
                string tmp=((i - point)*addValue)+"";
                SizeF size = graphic.MeasureString(tmp+YUnitName, this.Font);
                graphic.DrawString(tmp+YUnitName, this.Font, brush, new Point(padding.Left - (int)size.Width, rect.Height - padding.Bottom - this.Font.Height / 2 - eachHeight * i));
            }
            foreach (PolylineDataVO polylineVO in dataList)
            {
                // Shifts the value so the bottom tick is zero, then scales value units to pixels;
                // for example Y = 12.4 with step 3 and 20 px per tick lies (12.4 + 15) * 20 / 3 ≈
                // 182 px above the X axis.
                double y = Math.Abs(polylineVO.Y + point * addValue);
                polylineVO.LocalY = (int)(rect.Height - padding.Bottom - (y * eachHeight / addValue) );
            }
        }
        private void DrawPolylineData(Graphics graphic, Rectangle rect, List<PolylineDataVO> dataList)
        {
            int preX = 0;
            int preY = 0;
            int nextX = 0;
            int nextY = 0;
            Brush brush = new SolidBrush(this.polylineColor);
            Pen pen = new Pen(brush, this.LineWidth);

            Brush brush1 = new SolidBrush(this.ForeColor);
            Pen pen1 = new Pen(brush1);
            // Each pass draws the segment from item i to item i + 1, so the last item has no pass
            // of its own and gets its marker and hover handling after the loop. With a single item
            // only that final block runs.
            for (int i = 0; i < dataList.Count - 1; i++)
            {
                nextY = dataList[i].LocalY;
                nextX = dataList[i].LocalX;
                preY = dataList[i + 1].LocalY;
                preX = dataList[i + 1].LocalX;
                graphic.DrawLine(pen, new Point(nextX, nextY), new Point(preX, preY));
                if (unidWidth == 0 || i%unidWidth == 0)
                {
                    // A polyline-coloured disc with a background-coloured disc 1 px smaller on top
                    // leaves a 1 px ring as the marker.
                    graphic.FillEllipse(brush, new Rectangle(nextX - pointR, nextY - pointR, pointR * 2, pointR * 2));
                    graphic.FillEllipse(new SolidBrush(this.BackColor), new Rectangle(nextX - pointR + 1, nextY - pointR + 1, pointR * 2 - 2, pointR * 2 - 2));
                }
                if (dataList[i].isIntro)
                {
                    #region  画指针说明
                    graphic.DrawLine(pen1, new Point(nextX, rect.Height - padding.Bottom), new Point(nextX, padding.Top));
                    // The hovered item gets a solid disc without the inner cut-out, so it stands
                    // out from the ring markers.
                    graphic.FillEllipse(brush, new Rectangle(nextX - pointR, nextY - pointR, pointR * 2, pointR * 2));
                    SizeF txtSize = graphics.MeasureString(xName+"yyyy-MM-dd", this.Font);
                    int width = (int)txtSize.Width + 10;
                    float heigth=0;
                    // If the three-line box placed below the cursor would cross the X axis, it is
                    // lifted to end 5 px above the axis; otherwise it sits 2 px below the cursor.
                    if(dataList[i].mouseOverPoint.Y+this.Font.Size*3+5>rect.Height-padding.Bottom)
                    {
                        heigth=rect.Height-padding.Bottom-5-this.Font.Size*3;
                    }
                    else
                    {
                        heigth=dataList[i].mouseOverPoint.Y+2; 
                    }
                    
                    this.lbInfo.Visible = true;
                    // Points in the left half get the box 20 px to their right, and points in the
                    // right half get the box ending at the point, so it stays inside the control.
                    endLocation = new Point(nextX < rect.Width / 2 ? nextX + 20 : nextX - width, (int)heigth);
                    // The text and position are only rewritten when the target X changes, so a
                    // purely vertical change of cursor height does not move the box.
                    if (endLocation.X != this.lbInfo.Location.X)
                    {

                        this.lbInfo.Text = xName+"："+dataList[i].X + "\r\n"+zName+"："+dataList[i].preField + "\r\n"+ yName+"："  + dataList[i].Y.ToString("f2")+YUnitName;
                        lbInfo.Visible = true;
                        this.lbInfo.Location = endLocation;
                    }
                    #endregion
                }
            }
            // The last item always gets a ring marker, whatever the unidWidth step.
            preY = dataList[dataList.Count - 1].LocalY;
            preX = dataList[dataList.Count - 1].LocalX;
            graphic.FillEllipse(brush, new Rectangle(preX - pointR, preY - pointR, pointR * 2, pointR * 2));
            graphic.FillEllipse(new SolidBrush(this.BackColor), new Rectangle(preX - pointR + 1, preY - pointR + 1, pointR * 2 - 2, pointR * 2 - 2));
            if (dataList[dataList.Count - 1].isIntro)
            {
                #region  画指针说明
                graphic.DrawLine(pen1, new Point(preX, rect.Height - padding.Bottom), new Point(preX, padding.Top));
                graphic.FillEllipse(brush, new Rectangle(preX - pointR, preY - pointR, pointR * 2, pointR * 2));
                SizeF txtSize = graphics.MeasureString(xName+"yyyy-MM-dd", this.Font);
                int width = (int)txtSize.Width + 10;
                float heigth = 0;
                if (dataList[dataList.Count-1].mouseOverPoint.Y + this.Font.Size * 3 + 5 > rect.Height - padding.Bottom)
                {
                    heigth = rect.Height - padding.Bottom - 5 - this.Font.Size * 3;
                }
                else
                {
                    heigth = dataList[dataList.Count - 1].mouseOverPoint.Y + 2;
                }
                this.lbInfo.Visible = true;
                endLocation = new Point(preX < rect.Width / 2 ? preX + 20 : preX - width, (int)heigth);
                if (endLocation.X != this.lbInfo.Location.X)
                {

                    // Same three-line text as in the loop: X value, preField, and Y with two
                    // decimals plus the unit.
                    this.lbInfo.Text = xName+"："+dataList[dataList.Count - 1].X + "\r\n"+zName+"："+dataList[dataList.Count - 1].preField + "\r\n"+yName+"：" + dataList[dataList.Count - 1].Y.ToString("f2")+YUnitName;
                    lbInfo.Visible = true;
                    this.lbInfo.Location = endLocation;
                }
                #endregion
            }
        }
        /// <summary>
        /// Hit-tests only on X: an item is hit when the cursor is strictly within half a dayWidth
        /// of its LocalX. When dayWidth is below 2 that range is empty and no item can be selected.
        /// </summary>
        private void MyPolylineChart_MouseMove(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < dataList.Count; i++)
            {
                PolylineDataVO vo = dataList[i];
                if (e.X > vo.LocalX - dayWidth / 2 && e.X < vo.LocalX + dayWidth / 2)
                {
                    // The item is already shown, so the method returns without a repaint; items
                    // after it are not cleared on this pass.
                    if (vo.isIntro)
                    {
                        return;
                    }
                    else
                    {
                        vo.isIntro = true;
                        vo.mouseOverPoint = new Point(e.X, e.Y);
                        // The repaint draws the guide line and the hover box for this item.
                        this.Invalidate();
                    }
                }
                else
                {
                    vo.isIntro = false;
                }
            }
        }      
        private void MyPolylineChart_Resize(object sender, EventArgs e)
        {

        }

        private void lbInfo_MouseMove(object sender, MouseEventArgs e)
        {
            // lbInfo lies over the chart and receives the mouse itself, so its local coordinates
            // are shifted by its location into chart coordinates and the move is forwarded to the
            // chart's handler.
            MouseEventArgs ea = new MouseEventArgs(MouseButtons.Left,1,e.X + this.lbInfo.Location.X, e.Y + this.lbInfo.Location.Y,0);
            MyPolylineChart_MouseMove(this, ea);
        }

        private void MyPolylineChart_MouseLeave(object sender, EventArgs e)
        {
            // Clears every hover mark and repaints, so the guide line goes away and the paint
            // hides lbInfo.
            for (int i = 0; i < dataList.Count; i++)
            {
                PolylineDataVO vo = dataList[i];
                vo.isIntro = false;
            }
            this.Invalidate();
        }

        #region   销毁
        /// <summary>
        /// 释放所有使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the timer created in InitializeComponent; the two labels are child
            // controls and are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region   组件设计器生成的代码
        /// <summary>
        /// Creates the no-data and hover labels and the timer, and wires the chart's MouseMove,
        /// MouseLeave and Resize handlers plus lbInfo's MouseMove forwarder.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbTip = new System.Windows.Forms.Label();
            this.lbInfo = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbTip
            // 
            this.lbTip.AutoSize = true;
            this.lbTip.Location = new System.Drawing.Point(164, 104);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(41, 12);
            this.lbTip.TabIndex = 0;
            this.lbTip.Text = "无数据";
            this.lbTip.Visible = false;
            // 
            // lbInfo
            // 
            this.lbInfo.AutoSize = true;
            this.lbInfo.BackColor = System.Drawing.Color.Transparent;
            this.lbInfo.Location = new System.Drawing.Point(229, 113);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(0, 12);
            this.lbInfo.TabIndex = 2;
            this.lbInfo.Visible = false;
            this.lbInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbInfo_MouseMove);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 50;
            // 
            // MyPolylineChart
            // 
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.lbTip);
            this.Name = "MyPolylineChart";
            this.Size = new System.Drawing.Size(479, 279);
            this.MouseLeave += new System.EventHandler(this.MyPolylineChart_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyPolylineChart_MouseMove);
            this.Resize += new System.EventHandler(this.MyPolylineChart_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
