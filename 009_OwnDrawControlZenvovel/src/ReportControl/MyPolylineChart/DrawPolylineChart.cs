/*
 * Renders a multi-series line chart into an off-screen bitmap, then copies it onto the caller's
 * Graphics. The plot takes the left seven eighths and a legend of series names the right eighth.
 * DrawPolylineCharts is the public entry. SetPadding sizes the margins from the measured text of
 * the data. One X axis drawer, picked by axis type, turns each point's X string into a pixel
 * column, and DrawPolylineY turns each Y value into a pixel row. The lines and the legend are
 * drawn after that. Shared state passes between these steps: the padding, the label-orientation
 * flag, and the LocalX and LocalY fields written into the caller's own point objects. Series
 * colours come from DefineColors.ColorList by series position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


namespace OwnDrawControl.Zenvovel.ReportControl.MyPolylineChart
{
    /// <summary>
    /// 折线图
    /// </summary>
    public class DrawPolylineChart
    {
        /// <summary>
        /// 折线图X轴长度
        /// </summary>
        private double polylineRangeX;
        /// <summary>
        /// 折线图X轴是否垂直
        /// </summary>
        private bool isXLabelV;
        /// <summary>
        /// 折线图X轴的最小坐标
        /// </summary>
        private double polylineStartX;
        /// <summary>
        /// 折线节点半径
        /// </summary>
        public int PointR;

        /// <summary>
        /// 折线宽度
        /// </summary>
        public int LineWidth;
            /// <summary>
        /// 折线字体
        /// </summary>
        public Font font = new Font("宋体", 10);
        /// <summary>
        /// 折线图刻度数
        /// </summary>
        public int scaleCount = 10;
        /// <summary>
        /// 折线图纵坐标单位
        /// </summary>
        public string YUnitName = "%";  
        /// <summary>
        /// 折线图左侧、底部、顶部的高度
        /// </summary>
        private EPadding padding = new EPadding();
        /// <summary>
        /// 折线图前景色
        /// </summary>
        internal Color ForeColor = Color.Black;
        /// <summary>
        /// 折线图背景色
        /// </summary>
        internal Color BackColor = Color.White;

        /// <summary>
        /// 绘折线图
        /// </summary>
        /// <param name="graphic">绘图对象</param>
        /// <param name="rect">绘图矩形区域</param>
        /// <param name="dataListCol">绘图数据</param>
        /// <param name="type">X轴类型</param>
        public void DrawPolylineCharts(Graphics graphic, Rectangle  rect , Dictionary<string, List<PolylineDataVO>> dataListCol, EXBarType type)
        {
            // Null or empty data is rejected before any bitmap is made, with the same exception
            // type for all three cases.
            if (graphic == null || dataListCol == null || dataListCol.Count == 0)
            {
                throw new NullReferenceException("参数为空");
            }

            // A zero or negative size is refused because the Bitmap below is created at exactly
            // rect's width and height.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                throw new ArgumentOutOfRangeException("矩形宽度和高度不能小于0");
            }

            // Any exception raised while parsing, measuring or drawing reaches the empty handler
            // below. The call then returns quietly and the bitmap is not copied to the target. An
            // unparsable X string or a series with no points ends the drawing this way.
            try
            {
                // The whole chart is built in a bitmap of rect's size and copied in one DrawImage
                // call, so the target never shows part of a chart. The bitmap and its Graphics are
                // both disposed by the using blocks.
                using (Bitmap bmp = new Bitmap(rect.Width, rect.Height))
                using (Graphics temp = SetDoubleBuffer(graphic, bmp, rect))
                {
                    temp.Clear(BackColor);

                    // The plot uses the left 7/8 of the area and the legend of the series the
                    // rest; a width of 800 gives a 700 px plot.
                    Rectangle rectLegend = new Rectangle(rect.X, rect.Y, rect.Width*7/8, rect.Height);
                    // This rectangle's X is shifted by the plot width, so the legend column begins
                    // exactly where the plot area ends.
                    Rectangle rectCoord = new Rectangle(rect.X + rectLegend.Width, rect.Y, rect.Width / 8, rect.Height);
                
                    // Order matters: the axis drawers read the padding set here, the X axis may
                    // widen padding.Right before the Y axis is drawn, and the X axis and the Y
                    // axis write the LocalX and LocalY values that DrawPolylineData reads.
                    SetPadding(graphic, dataListCol);
                    DrawPolylineX(temp, rectLegend, dataListCol, type);
                    DrawPolylineY(temp, rectLegend, dataListCol);
                    DrawPolylineData(temp, rectLegend, dataListCol);
                    DrawPolylineIntro(temp, rectCoord, dataListCol);
                    graphic.DrawImage(bmp, new Point(rect.X, rect.Y));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 绘制折线图图例
        /// </summary>
        /// <param name="graphic">绘图对象</param>
        /// <param name="rect">绘图区域</param>
        /// <param name="dataListCol">绘图数据</param>
        private void DrawPolylineIntro(Graphics graphic, Rectangle rect , Dictionary<string, List<PolylineDataVO>> dataListCol)
        {
            // i counts only the series that get a legend entry, and picks the next colour from
            // DefineColors.ColorList for each one.
            int i = 0;
            // y is the running top of the next entry. Each entry moves it down by the font height
            // plus 14 px in total.
            int y = rect.Y;
            foreach (KeyValuePair<string, List<PolylineDataVO>> pair in dataListCol)
            {
                // A series without a name gets no legend entry and uses up no colour here.
                if (string.IsNullOrEmpty(pair.Key))
                {
                    continue;
                }

                Font tmpFont = new Font("宋体", 10);

                Brush brush = new SolidBrush(DefineColors.ColorList[i]);
                Pen pen = new Pen(brush, LineWidth);
                // The sample line sits the font height plus 2 px below the previous entry's text
                // top, which keeps it clear of that text.
                y += tmpFont.Height + 2;
                graphic.DrawLine(pen, new Point(rect.X + 2, y), new Point(rect.X + rect.Width - 2, y));
                // The marker is PointR*2 across and centred vertically on the sample line. Its
                // left edge is at the column's middle.
                graphic.FillEllipse(brush, new Rectangle(rect.X + rect.Width / 2, y - PointR, PointR * 2, PointR * 2));
                // The series name is written 12 px under its sample line, inset 2 px from the
                // column's left edge.
                y += 12;
                graphic.DrawString(pair.Key.ToString(), tmpFont, brush, new Point(rect.X + 2, y));

                i++;

              
            }
        }

        /// <summary>
        /// 绘制折线图数据
        /// </summary>
        /// <param name="graphic">绘图对象</param>
        /// <param name="rect">绘图区域</param>
        /// <param name="dataListCol">绘图数据</param>
        private void DrawPolylineData(Graphics graphic, Rectangle rect, Dictionary<string, List<PolylineDataVO>> dataListCol)
        {
            // colorIndex advances for every series, named or not, in the dictionary's enumeration
            // order.
            int colorIndex = 0;
            int x1 = 0;
            int y1 = 0;
            int y2 = 0;

            // Reads LocalX and LocalY, which an X axis drawer and DrawPolylineY must already have
            // written into these same objects.
            foreach (List<PolylineDataVO> dlist in dataListCol.Values)
            {
                Color fillColor = DefineColors.ColorList[colorIndex];
                Brush fillBrush = new SolidBrush(fillColor);
                Pen pen = new Pen(fillBrush, LineWidth);

                // Every point but the last gets a dot of radius PointR + 1 and then a segment to
                // the next point. Drawing the dot first lets the segment lie over it.
                for (int i = 0; i < dlist.Count - 1; i++ )
                {
                    y1 = dlist[i].LocalY;
                    x1 = dlist[i].LocalX;
                    graphic.FillEllipse(fillBrush, x1 - PointR - 1, y1 - PointR - 1, PointR * 2 + 2, PointR * 2 + 2);
                    y2 = dlist[i+1].LocalY;
                    int x2 = dlist[i + 1].LocalX;
                   
                    graphic.DrawLine(pen, new Point(x1, y1), new Point(x2, y2));
                }
                // The last point is drawn after the loop with radius PointR, one pixel smaller
                // than the others; a one-point series gets just this dot. Because it reads index
                // Count - 1, each series needs at least one point.
                y1= dlist[dlist.Count - 1].LocalY;
                x1 = dlist[dlist.Count - 1].LocalX;
                graphic.FillEllipse(fillBrush, x1 - PointR, y1 - PointR, PointR * 2, PointR * 2);

                colorIndex++;
            }
        }

        /// <summary>
        /// 绘制折线图X轴
        /// </summary>
        /// <param name="graphic">绘图对象</param>
        /// <param name="rect">绘图区域</param>
        /// <param name="dataListCol">绘图数据</param>
        private void DrawPolylineX(Graphics graphic, Rectangle rect, Dictionary<string, List<PolylineDataVO>> dataListCol, EXBarType type)
        {
            // Only Double and Date have an axis drawer. For any other type, no axis, ticks or
            // LocalX values are written, and the points keep whatever LocalX they already held.
            switch (type)
            {
                case EXBarType.Double:
                    DrawDoublePloylineX(graphic, rect, dataListCol);
                    break;
                case EXBarType.Date:
                    DrawDatePloylineX(graphic, rect, dataListCol);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// 绘折线图X轴(数据类型为double)
        /// </summary>
        /// <param name="graphic">绘图对象</param>
        /// <param name="rect">绘图区域</param>
        /// <param name="dataListCol">绘图数据</param>
        private void DrawDoublePloylineX(Graphics graphic, Rectangle rect, Dictionary<string, List<PolylineDataVO>> dataListCol)
        {
            double maxValue = Double.MinValue;
            double minValue = Double.MaxValue;

            Brush foreBrush = new SolidBrush(ForeColor);

            Pen foreLine = new Pen(foreBrush);

            Font tmpFont = new Font("宋体", 10);

            foreach (List<PolylineDataVO> dlist in dataListCol.Values)
            {
                foreach (PolylineDataVO data in dlist)
                {

                    if (Convert.ToDouble(data.X) > maxValue)
                    {
                        maxValue = Convert.ToDouble(data.X);
                    }

                    if (Convert.ToDouble(data.X) < minValue)
                    {
                        minValue = Convert.ToDouble(data.X);
                    }
                }
            }

            // Ticks sit a fixed 20 px apart. The usable width is cut to a whole number of steps,
            // and the leftover pixels go to the right padding so the axis line ends on a tick. For
            // example, 683 px gives 34 steps and adds 3 px to padding.Right, which SetPadding
            // resets on the next draw.
            polylineRangeX = rect.Width - padding.Left - padding.Right;
            int count = (int)polylineRangeX / 20;
            padding.Right += (int)polylineRangeX - count * 20;
            double rangeX = maxValue - minValue;//最大值与最小值之差

            // The data range is spread over count - 2 steps, leaving room because the first tick
            // is moved below the smallest value. A range of 100 over 34 steps gives 3.125, which
            // GetNumDegree raises to 4.
            double scaleValue = rangeX / (count - 2);//刻度值
            // X values with no spread use a step of 1, as the Y axis uses a unit of 1.
            if (rangeX == 0)
            {
                scaleValue = 1;
            }

            scaleValue = GetNumDegree(scaleValue);
            // num is the number of decimals in the rounded step, and every tick label is rounded
            // to it; a step of 0.25 gives 2.
            int num = GetNumbers(scaleValue);

            // x becomes the first tick: a multiple of the step at or below the smallest X value.
            double x = 0;

            if (minValue > 0)
            {
              

                // For a positive minimum, x steps up from 0 while the next multiple stays below
                // it. With step 5, a minimum of 12 stops at 10, and a minimum of 10 stops at 5
                // because the test is strict.
                for (; x + scaleValue < minValue; x += scaleValue)
                {

                }

            }
            else
            {
                // For zero or a negative minimum, x steps down until it is at or below the
                // minimum. With step 5, a minimum of -7 gives -10, and 0 stays 0.
                while (x > minValue)
                {
                    x -= scaleValue;
                }

            }

            int maxlen = 0;

            // The widest of the count + 1 labels sets the orientation: anything over 18 px, just
            // under the 20 px tick gap, turns the labels vertical. The widths are measured on
            // unrounded values, so long floating-point tails count.
            for (int i = 0; i <= count ; i++)
            {
                int len = (int)graphic.MeasureString((x + scaleValue*i).ToString() , tmpFont).Width;

                maxlen = len > maxlen ? len : maxlen;
            }
            
            if (maxlen > 18)
            {
                this.isXLabelV = true;
            }
            else
            {
                this.isXLabelV = false;
            }

            // From here polylineRangeX holds the axis span in data units (step times count) rather
            // than pixels, and polylineStartX holds the first tick value.
            polylineRangeX = scaleValue * count;
            polylineStartX = x;

            // Axis lines are placed from the padding alone. The X axis runs along the bottom
            // margin between the left and right padding, and the Y axis runs from its left end up
            // to the top margin.
            graphic.DrawLine(foreLine, new Point(padding.Left, rect.Height - padding.Bottom),
                       new Point(rect.Width - padding.Right, rect.Height - padding.Bottom));

            graphic.DrawLine(foreLine, new Point(padding.Left, rect.Height - padding.Bottom),
                                        new Point(padding.Left, padding.Top));
            

            if (isXLabelV)
            {
                // Vertical labels: count + 1 ticks, each a 2 px mark above the axis, labelled with
                // the tick value rounded to num decimals.
                for (int i = 0; i <= count; i++)
                {
                    graphic.DrawLine(foreLine, new Point(padding.Left + 20 * i, rect.Height - padding.Bottom), new Point(padding.Left + 20 * i, rect.Height - padding.Bottom - 2));
                    graphic.ResetTransform();
                    // The origin moves to the tick's x, half the label's width below the axis. The
                    // -90 degree rotation makes the text read bottom to top, and centring it on
                    // that origin puts its top end on the axis. The rotation and translation are
                    // then undone in reverse order.
                    SizeF size = graphic.MeasureString(Math.Round(x + i * scaleValue, num).ToString(), tmpFont);
                    graphic.TranslateTransform(rect.X + padding.Left + 20 * i, rect.Y + rect.Height - padding.Bottom + (size.Width / 2));
                    graphic.RotateTransform(-90);

                    graphic.DrawString(Math.Round(x + i * scaleValue, num).ToString(), 
                        tmpFont, 
                        foreBrush,
                        new Point((int)(-size.Width/2), (int)(-size.Height/2)));

                    graphic.RotateTransform(90);
                    graphic.TranslateTransform(-(rect.X + padding.Left + 20 * i),
                        -(rect.Y + rect.Height - padding.Bottom + size.Width / 2));
                }
            }
            else
            {
                // Horizontal labels: ticks 0 to count - 1, each label 2 px below the axis and
                // centred on its tick using the width of the unrounded value.
                for (int i = 0; i < count; i++)
                {
                    int w = (int)graphic.MeasureString((x + i * scaleValue).ToString(), tmpFont).Width;

                    graphic.DrawLine(foreLine, new Point(padding.Left + 20 * i, rect.Height - padding.Bottom), new Point(padding.Left + 20 * i, rect.Height - padding.Bottom - 2));
                    graphic.DrawString(Math.Round(x + i * scaleValue, num).ToString(), tmpFont, foreBrush, new Point(padding.Left + 20 * i - w/2, rect.Height - padding.Bottom + 2));
                }
            }

            foreach (List<PolylineDataVO> dlist in dataListCol.Values)
            {
                foreach (PolylineDataVO data in dlist)
                {
                    // Offset from the first tick, at 20 px per step. With a first tick of 10 and a
                    // step of 5, the value 25 lands 60 px right of the Y axis.
                    data.LocalX = padding.Left + (int)((Convert.ToDouble(data.X) - x) * 20 / scaleValue);
                }
            }
        }


        /// <summary>
        /// 绘折线图X轴(数据类型为Date)
        /// </summary>
        /// <param name="graphic">绘图对象</param>
        /// <param name="rect">绘图区域</param>
        /// <param name="dataListCol">绘图数据</param>
        private void DrawDatePloylineX(Graphics graphic, Rectangle rect, Dictionary<string, List<PolylineDataVO>> dataListCol)
        {
            DateTime maxValue = DateTime.MinValue;
            DateTime minValue = DateTime.MaxValue;

            Brush foreBrush = new SolidBrush(ForeColor);

            Pen foreLine = new Pen(foreBrush);

            foreach (List<PolylineDataVO> dlist in dataListCol.Values)
            {
                foreach (PolylineDataVO data in dlist)
                {
                    // Each X is parsed with DateTime.Parse under the current culture. An
                    // unparsable string throws, and the caller's catch ends the chart.
                    DateTime time = DateTime.Parse(data.X);
                    if (time > maxValue)
                    {
                        maxValue = time;
                    }

                    if (time < minValue)
                    {
                        minValue = time;
                    }
                }
            }

            // Only whole days count: ts.Days drops any time of day, and point placement below
            // drops it again.
            TimeSpan ts = maxValue - minValue;
            //每个刻度对应的天数
            int tempX = ts.Days;
            // Days per tick, rounded up so scaleCount ticks cover the whole range: 95 days over 10
            // ticks gives 10. It is at least 1, so dates that all fall on one day still get ticks
            // a day apart.
            int num = Math.Max(1, (tempX + scaleCount - 1) / scaleCount);

            // Unlike the numeric axis, the usable width is split into scaleCount equal integer
            // parts, and the remainder is left at the right. For example, 683 px over 10 ticks
            // gives 68 px each.
            polylineRangeX = rect.Width - padding.Left - padding.Right;
            //每个刻度的长度
            int xScale = (int)polylineRangeX / scaleCount;

            // The width of the text "MM-dd" in the chart font serves as the label width, both for
            // centring and for the orientation test. Labels turn vertical only when it exceeds one
            // tick's spacing.
            SizeF size = graphic.MeasureString("MM-dd", font);
            int width = (int) size.Width;
            if (width > xScale)
            {
                this.isXLabelV = true;
            }
            else
            {
                this.isXLabelV = false;
            }

            graphic.DrawLine(foreLine, new Point(padding.Left, rect.Height - padding.Bottom),
                                        new Point(rect.Width - padding.Right, rect.Height - padding.Bottom));

            // A fixed caption goes just past the right end of the X axis, and another near the top
            // of the Y axis.
            graphic.DrawString("日期", font, foreBrush, new Point(rect.Width - padding.Right - 3, rect.Height - padding.Bottom + 2));

            graphic.DrawLine(foreLine, new Point(padding.Left, rect.Height - padding.Bottom),
                                        new Point(padding.Left, padding.Top));

            graphic.DrawString("收益率", font, foreBrush, new Point(padding.Left + 2, padding.Top + 2));

            if (isXLabelV)
            {
                // Vertical labels: scaleCount + 1 ticks, where tick i shows the start date plus i
                // × num days in month-day form. They use the same translate, rotate and undo steps
                // as the numeric axis.
                for (int i = 0; i <= scaleCount; i++)
                {
                    graphic.DrawLine(foreLine, new Point(padding.Left + xScale * i, rect.Height - padding.Bottom), new Point(padding.Left + xScale * i, rect.Height - padding.Bottom - 2));
                    graphic.ResetTransform();

                    graphic.TranslateTransform(rect.X + padding.Left + xScale * i, rect.Y + rect.Height - padding.Bottom + size.Width / 2);
                    graphic.RotateTransform(-90);

                    graphic.DrawString(minValue.AddDays(i * num).ToString("MM-dd"),
                        font,
                        foreBrush,
                        new Point((int)(-size.Width / 2), (int)(-size.Height / 2)));

                    graphic.RotateTransform(90);
                    graphic.TranslateTransform(-(rect.X + padding.Left + xScale * i),
                        -(rect.Y + rect.Height - padding.Bottom + size.Width / 2));
                }
            }
            else
            {

                // Horizontal labels cover only ticks 1 to scaleCount - 1. The first tick gets the
                // full start date instead, split into the year and its dash on one line and the
                // month-day under it.
                for (int i = 1; i < scaleCount; i++)
                {
                    graphic.DrawLine(foreLine, new Point(padding.Left + xScale * i, rect.Height - padding.Bottom), new Point(padding.Left + xScale * i, rect.Height - padding.Bottom - 2));
                    graphic.DrawString(minValue.AddDays(i * num).ToString("MM-dd"), font, foreBrush, new Point(padding.Left + xScale * i - (int)size.Width / 2, rect.Height - padding.Bottom + 2));
                }
                graphic.DrawString(minValue.ToString("yyyy-MM-dd").Substring(0, 5), font, foreBrush, new Point(padding.Left - (int)size.Width / 2, rect.Height - padding.Bottom + 2));
                graphic.DrawString(minValue.ToString("yyyy-MM-dd").Substring(5, 5), font, foreBrush, new Point(padding.Left - (int)size.Width / 2, rect.Height - padding.Bottom + 2 + (int)size.Height));
            }

            foreach (List<PolylineDataVO> dlist in dataListCol.Values)
            {
                foreach (PolylineDataVO data in dlist)
                {
                    DateTime time = DateTime.Parse(data.X);
                    TimeSpan timeSpan = time - minValue;
                    // Pixels come from days since the start times pixels per tick, divided by days
                    // per tick, in integer arithmetic with the multiplication first. For example,
                    // 25 days at 68 px per tick and 10 days per tick lands 170 px right of the Y
                    // axis.
                    data.LocalX = padding.Left + timeSpan.Days * xScale / num;
                }
            }
        }

        /// <summary>
        /// 绘折线图Y轴
        /// </summary>
        /// <param name="graphic">绘图对象</param>
        /// <param name="rect">绘图区域</param>
        /// <param name="dataListCol">绘图数据</param>
        private void DrawPolylineY(Graphics graphic, Rectangle rect, Dictionary<string, List<PolylineDataVO>> dataListCol)
        {
            double maxValue = Double.MinValue;
            double minValue = Double.MaxValue;

            Brush foreBrush = new SolidBrush(ForeColor);

            Pen foreLine = new Pen(foreBrush);

            foreach (List<PolylineDataVO> dlist in dataListCol.Values)
            {
                foreach (PolylineDataVO data in dlist)
                {
                    if (data.Y > maxValue)
                    {
                        maxValue = data.Y;
                    }

                    if (data.Y < minValue)
                    {
                        minValue = data.Y;
                    }
                }
            }

            double dataY = maxValue - minValue;

            // yScale is the number of ticks on each side of zero; with scaleCount 10 there are 5
            // below and 5 above, so zero is the middle tick.
            int yScale = scaleCount / 2;//Y轴对应的值的单位

            double yV = 0; //Y轴的值的单位

           // Data with no spread within ±yScale uses a unit of 1; a constant further out is
           // fitted by the loop below.
           if(dataY == 0 && Math.Abs(maxValue) <= yScale)
           {
                yV = 1;
           }
            else
            {
                // Finds the smallest whole unit per tick whose symmetric range, ±yV × yScale,
                // strictly contains every Y. yV = 0 can never pass, so the unit is at least 1.
                // With Y from -12 to 23 and yScale 5, unit 4 fails (20 is not above 23), and unit
                // 5 gives an axis from -25 to 25.
                while (true)
                {
                    if (-yV * yScale < minValue && yV * yScale > maxValue)
                    {
                        break;
                    }
                    yV++;
                }
            }

            // rect is a copy, so this change stays inside this method. Its Height now marks the
            // pixel row of the X axis, the zero line for the Y pixel math below.
            rect.Height = rect.Height - padding.Bottom;
            // yW is the whole-pixel height of one tick; for example, an axis row of 400 and a top
            // margin of 10 over 10 ticks give 39.
            int yW = (rect.Height - padding.Top)/scaleCount;

            // Tick i, counted up from the X axis, is labelled (i - yScale) × yV followed by
            // YUnitName. The label is right-aligned against the Y axis and centred on the tick by
            // half the font height.
            for (int i = 0; i <= scaleCount; i++)
            {
                graphic.DrawLine(foreLine, new Point(padding.Left, rect.Height - yW * i), new Point(padding.Left + 2, rect.Height - yW * i));
                String yAxis = ((i - yScale) * yV).ToString();
                SizeF size = graphic.MeasureString(yAxis + YUnitName, font);
                graphic.DrawString(yAxis + YUnitName, 
                    font,
                    foreBrush,
                    new Point(padding.Left  - (int)size.Width, rect.Height - font.Height/2 - yW * i));
            }

            foreach (List<PolylineDataVO> dlist in dataListCol.Values)
            {
                foreach (PolylineDataVO data in dlist)
                {
                    // Every Y lies above -yScale × yV, so the sum is positive and t is the value's
                    // offset from the bottom tick. That offset is scaled by yW / yV pixels per
                    // unit and measured up from the axis row. For Y = 10, unit 5, yScale 5, yW 39
                    // and axis row 400, t is 35 and LocalY is 400 - 273 = 127.
                    double t = Math.Abs(data.Y + yScale * yV);
                    data.LocalY = (int)(rect.Height - t * yW / yV);
                }
            }
        }

        /// <summary>
        /// 获取数值保留的小数位数
        /// </summary>
        /// <param name="num">分析的值</param>
        /// <returns>小数位数</returns>
        private int GetNumbers(double num)
        {
            // Counts the characters after the '.' in the value's default string form: 0.25 gives
            // 2, and 4 gives 0. Under a culture whose decimal separator is not '.', the result is
            // 0.
            int result;
            string temp = num.ToString();
            if (temp.IndexOfAny(new char[] { '.' }) != -1)
            {
                int len = num.ToString().Length;
                result = len - num.ToString().IndexOfAny(new char[] { '.' }) - 1;              
            }
            else
            {
                result = 0;
            }
            return result;
        }


        /// <summary>
        /// 获取数值符合要求的值
        /// </summary>
        /// <param name="value">分析的值</param>
        /// <returns>处理后的值</returns>
        private double GetNumDegree(double value)
        {
            // Rounds the magnitude up to the next value of the form i × 10^k, with i from 1 to 10;
            // the sign is dropped.
            double result = 0;
            double temp = Math.Abs(value);
            double second = 0;
            value = Math.Abs(value);
            int n = 0;
            // For values of 1 or more, k counts the integer digits. For example, 37 gives k = 2
            // and a base of 10, and the loop below picks 40.
            if (value >= 1)
            {
                int k = 0;
                while (value >= 1)
                {
                    value = value / 10;
                    k++;
                }
                second = Math.Pow(10, k - 1);
            }
            else
            {
                // For values under 1, n counts the shifts needed to reach 1: 0.037 gives n = 2,
                // base 0.01 and result 0.04. The input must be non-zero, and the numeric X axis
                // replaces a zero range with 1 before calling.
                while (value < 1)
                {
                    value = value * 10;
                    n++;
                }
                second = Math.Pow(10, -n);
            }
            for (int i = 1; i <= 10; i++)
            {
                if (second * i >= temp)
                {
                    result = second * i;
                    break;
                }
            }
            // Rounding to n decimals clears floating-point error from base × i, so labels and
            // GetNumbers see a short decimal; n stays 0 for values of 1 or more.
            return Math.Round(result, n);
        }

        /// <summary>
        /// 设置图表边界
        /// </summary>
        /// <param name="graphic">绘图对象</param>
        /// <param name="dataListCol">绘图数据</param>
        private void SetPadding(Graphics graphic, Dictionary<string, List<PolylineDataVO>> dataListCol)
        {
            // Padding is rebuilt on every draw from the widest Y value and the widest X string,
            // measured in a 10 pt font. This also undoes the right padding the numeric X axis
            // added on the previous draw.
            int max = 0;
            int xmax = 0;
            Font tmpFont = new Font("宋体", 10);
            foreach (List<PolylineDataVO> dlist in dataListCol.Values)
            {
                foreach (PolylineDataVO data in dlist)
                {
                    SizeF size = graphic.MeasureString(data.Y.ToString(), tmpFont);
                    int width = (int)size.Width;
                    int xwidth = (int)graphic.MeasureString(data.X.ToString(), tmpFont).Width;
                    max = width > max ? width : max;
                    xmax = xwidth > xmax ? xwidth : xmax;
                }
            }
            // X text under 20 px fits horizontally, so a fixed 30 px bottom margin is enough.
            // Wider X text gets a bottom margin of its width plus 10, room for labels turned
            // vertical. The left margin is the widest Y text plus 15 or 20 px.
            if (xmax < 20 )
            {
                padding.Left = max + 15;
                padding.Bottom = 30;
                padding.Right = 10;
                padding.Top = 10;
            }
            else
            {
                padding.Left = max + 20;
                padding.Bottom = xmax + 10;
                padding.Right = 10;
                padding.Top = 10;
            }
        }

        /// <summary>
        /// 设置双缓冲
        /// </summary>
        /// <param name="graphic">绘图对象</param>
        /// <param name="rect">绘图区域</param>
        /// <returns>双绘图对象</returns>
        private Graphics SetDoubleBuffer(Graphics graphic, Bitmap bitmap, Rectangle  rect)
        {
            // The Graphics returned here carries the target's smoothing and compositing quality,
            // so the buffered image renders like the target. The caller owns it and disposes it.
            Graphics temp = Graphics.FromImage(bitmap);    
            temp.SmoothingMode = graphic.SmoothingMode;
            temp.CompositingQuality = graphic.CompositingQuality;
            return temp;
        }

        /// <summary>
        /// 设置字体
        /// </summary>
        /// <param name="graphic">绘图对象</param>
        /// <param name="temp">指示文字集合</param>
        /// <param name="width">指定宽度</param>
        /// <returns>符合宽度的字体</returns>
        private Font SetFont(Graphics graphic, List<string> temp, int width)
        {

            // Shrinks one font a point at a time until each string fits width. The size only goes
            // down, so the returned font fits every string; an empty list returns 10 pt. Font
            // refuses a size of 0, so a string too wide even at 1 pt makes the constructor throw.
            Font tempFont = new Font("宋体", 10);
            foreach (string str in temp)
            {
                while (graphic.MeasureString(str, tempFont).Width > width)
                {
                    tempFont = new Font("宋体", tempFont.Size - 1);
                }
            }
            return tempFont;
        }
    }
}
