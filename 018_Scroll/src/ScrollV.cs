/*
 * Implements a vertical scrollbar built from four picture boxes (an up arrow, a track, a down
 * arrow and a draggable thumb) and reports its movement to a host through the callBack delegate.
 * The host first calls SetPosition with its content height, a row height, the bar's own height and
 * a mode. That call sizes the track and thumb in proportion, works out the per-click step and the
 * row count, and hides the bar when the content already fits. Arrow clicks and thumb drags both go
 * through ScrollMove, which clamps the thumb inside the track and hands the pixel movement to
 * ReturnAlgorithm. Mode 0 turns the accumulated thumb pixels into whole rows, and mode 1 turns
 * them into content pixels with a carried fraction. resetPosition works the other way, moving the
 * thumb to follow a content move the host has made.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Scroll
{
    public partial class ScrollV : UserControl
    {
        /// <summary>
        /// Thumb height in pixels. The constructor replaces this start value with the designer's
        /// thumb height, and ScrollBar only reads or writes it.
        /// </summary>
        private int scrollBar = 20;
        /// <summary>
        /// Bar height last passed to SetPosition. In modes other than 0, the offset SetPosition
        /// sends to the host is scaled by it.
        /// </summary>
        public int Length
        {
            set { length = value; }
            get { return length; }
        }

        public int ScrollBar
        {
            set { scrollBar = value; }
            get { return scrollBar; }
        }
        /// <summary>
        /// Thumb pixels moved per arrow click. SetPosition overwrites any value set here.
        /// </summary>
        private int perScroll = 3;
        public int PerScroll
        {
            set { perScroll = value; }
            get { return perScroll; }
        }
        private int length; 
        /// <summary>
        /// True only between a mouse-down and a mouse-up on the thumb, so MouseMove drags only
        /// while the button is held.
        /// </summary>
        private bool isClickScroll = false;
        /// <summary>
        /// Last pointer Y during a drag, in this control's client coordinates, so each MouseMove
        /// sends only the change since the previous one.
        /// </summary>
        private int Y;
        /// <summary>
        /// Rows the content can scroll past the visible part. Mode 0 uses it to turn thumb pixels
        /// into rows.
        /// </summary>
        private int rowNumber;
        /// <summary>
        /// Signed thumb pixels moved in mode 0 that have not yet been sent as whole rows. Upward
        /// moves count as negative.
        /// </summary>
        private int distanceSum;
        /// <summary>
        /// Thumb offset below the up arrow, saved after each ScrollMove so SetPosition can keep the
        /// thumb's relative place when the bar is resized.
        /// </summary>
        private int location;
        private int contentLength = 1;
        /// <summary>
        /// 0 sends row counts and 1 sends content-pixel deltas; for any other value ReturnAlgorithm
        /// sends nothing.
        /// </summary>
        private short controlType;
        public ScrollV()
        {
            InitializeComponent();
            // Takes the thumb height the designer laid out, so ScrollBar reads a real size before
            // SetPosition runs.
            scrollBar = pbForeImage.Height;
        }

        /// <summary>
        /// height is the content height, ControlHeight the pixels in one row, length the bar's new
        /// height, and controlType the mode kept for later moves.
        /// </summary>
        public void SetPosition(int height, int ControlHeight, int length, short controlType)
        {
            this.contentLength = height;
            this.controlType = controlType;
            this.Height = length;

            // 如果控件显示的内容本来就在可视范围内，则隐藏滚动条
            if (this.Size.Height >= height)
            {
                this.Hide();
                return;
            }
            else
            {
                this.Show();
            }

            // Mode 1 restarts at the top. Other modes scale the old offset by new over old bar
            // height, since the old track height plus 40 equals the old length: an offset of 50
            // with old length 243 and new length 486 becomes 100. This must run before the track
            // is resized below.
            if (controlType == 1)
            {
                location = 0;
            }
            else
            {
                // 计算中间滚动条当前位于的高度
                location = location * length / (pbBackImage.Height + pbUp.Height * 2  - 8);
            }

            // Any exception thrown in this block is swallowed, leaving whatever sizes were set up
            // to that point.
            try
            {
                this.length = length;

                pbUp.Height = 24;
                pbDown.Height = 24;
                
                // The track overlaps each arrow by 4 pixels. For a 243-pixel bar it is 243 - 48 +
                // 8 = 203 high and starts at Y 20, and the thumb then gets 243 * 195 / 1000 = 47
                // pixels for 1000 pixels of content.
                pbBackImage.Height = length - pbUp.Height * 2 + 8;
                pbBackImage.Location = new Point(pbBackImage.Location.X, pbUp.Location.Y + pbUp.Height - 4);

                // 重新设置中间滑块的尺寸
                pbForeImage.Height = length * (pbBackImage.Height - 8) / height;

                // 根据之前滚动条所处的高度，重新计算滚动条的位置
                pbForeImage.Location = new Point(pbForeImage.Location.X,
                    Math.Min(location + pbUp.Height + pbUp.Location.Y,
                    pbBackImage.Location.Y + pbBackImage.Height - 4 - pbForeImage.Height));

                // 更新滚动框的尺寸
                SetScrollSize();

                // 计算每次点击上下箭头的滚动距离
                perScroll = (int)((double)(pbBackImage.Height - pbForeImage.Height) / (double)(height - this.Height) * ControlHeight);
                // perScroll maps one row to thumb pixels: with track 203, thumb 47, content 1000,
                // bar 243 and rows of 20 it is 156 / 757 * 20 = 4. rowNumber is then 757 / 20 +
                // 0.9 = 38.75, truncated to 38.
                rowNumber = (int)((double)(height - length) / ControlHeight + 0.9);

                // 根据滑块的纵坐标通知父控件移动指定的距离
                // The RichTextBox mode (0) keeps the thumb's place and its host's rows, and takes
                // row counts, so this pixel offset is not sent to it.
                if (controlType != 0)
                    ParentScrollMove((pbForeImage.Location.Y - pbUp.Height) * this.length / (pbForeImage.Height));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Heights of scrollBarMax or more become scrollBarMax, and heights of 20 or less become
        /// scrollBarMin. A thumb above the track then moves to the track's top, and one past its
        /// bottom gets top pbUp.Height + track height - thumb height, 24 + 203 - 47 = 180 in the
        /// example.
        /// </summary>
        private void SetScrollSize()
        {
            if (pbForeImage.Height >= scrollBarMax)
            {
                pbForeImage.Height = scrollBarMax;
            }
            else if (pbForeImage.Height <= 20)
            {
                pbForeImage.Height = scrollBarMin;
            }
            if (pbForeImage.Location.Y <= pbBackImage.Location.Y)
            {
                pbForeImage.Location = new Point(pbForeImage.Location.X, pbBackImage.Location.Y);
            }
            else if (pbForeImage.Location.Y + pbForeImage.Height >= pbBackImage.Location.Y + pbBackImage.Height)
            {
                pbForeImage.Location = new Point(pbForeImage.Location.X, pbUp.Height + pbBackImage.Height - pbForeImage.Height);
            }
        }
        /// <summary>
        /// Receives every move sent to the host: the sender is null and the event carries
        /// ThumbPosition, vertical orientation and the value in NewValue.
        /// </summary>
        public delegate void CallBack(object obj, ScrollEventArgs e);
        public CallBack callBack = null;

        /// <summary>
        /// The host must assign callBack before any move reaches here.
        /// </summary>
        private void ParentScrollMove(int value)
        {
            ScrollEventArgs ea = new ScrollEventArgs(ScrollEventType.ThumbPosition, value, ScrollOrientation.VerticalScroll);
            callBack.Invoke(null, ea);
        }

        /// <summary>
        /// Moves the thumb to follow a content move of distance pixels made by the host, without
        /// calling back. At scale 4.85, 20 gives 4.12, so the thumb moves 4 and ErrorValue002 keeps
        /// 0.12, adding a pixel once it reaches 1. Reaching either end, 4 pixels inside the track,
        /// clears that remainder.
        /// </summary>
        public void resetPosition(int distance)
        {
            double result = (double)distance / CalculateScale();
            ErrorValue002 += (result - (int)result);
            distance = (int)result;
            if (ErrorValue002 >= 1)
            {
                distance += 1;
                ErrorValue002 -= 1;
            }
            if (distance <= 0)
            {
                
                  if (pbForeImage.Location.Y + distance > pbBackImage.Location.Y + 4)
                    {
                        pbForeImage.Location = new Point(pbForeImage.Location.X, pbForeImage.Location.Y + distance);
                       
                    }
                    else
                    {
                        pbForeImage.Location = new Point(pbForeImage.Location.X, pbBackImage.Location.Y + 4);
                        ErrorValue002 = 0;
                    }
                
            }
            else
            {
                    if (pbForeImage.Location.Y + pbForeImage.Height + distance < pbBackImage.Location.Y + pbBackImage.Height - 4)
                    {
                        pbForeImage.Location = new Point(pbForeImage.Location.X, pbForeImage.Location.Y + distance);
                      
                    }
                    else
                    {
                        pbForeImage.Location = new Point(pbForeImage.Location.X, pbBackImage.Location.Y + pbBackImage.Height - pbForeImage.Height - 4);
                        ErrorValue002 = 0;
                    }
            }
        }
        /// <summary>
        /// direct true moves the thumb up. The thumb is clamped 4 pixels inside the track, the host
        /// is told through ReturnAlgorithm, and the new offset is saved in location for
        /// SetPosition.
        /// </summary>
        private void ScrollMove(int distance, bool direct)
        {
            if (direct == true)
            {
                if (pbForeImage.Location.Y - distance > pbBackImage.Location.Y + 4)
                {
                    pbForeImage.Location = new Point(pbForeImage.Location.X, pbForeImage.Location.Y - distance);
                }
                else
                {
                    // 让滚动框显示的位置不超过范围
                    pbForeImage.Location = new Point(pbForeImage.Location.X, pbBackImage.Location.Y + 4);
                    // 消除误差
                    ErrorValue001 = 0;
                }
            }
            else
            {
                if (pbForeImage.Location.Y + pbForeImage.Height + distance < pbBackImage.Location.Y + pbBackImage.Height - 4)
                {
                    pbForeImage.Location = new Point(pbForeImage.Location.X, pbForeImage.Location.Y + distance);
                }
                else
                {
                    // 让滚动框显示的位置不超过范围
                    pbForeImage.Location = new Point(pbForeImage.Location.X, pbBackImage.Location.Y + pbBackImage.Height - pbForeImage.Height - 4);
                    // 消除误差
                    ErrorValue001 = 0;
                }
            }
            ReturnAlgorithm(distance, direct);
            location = pbForeImage.Location.Y - pbUp.Height;
        }
        private void ReturnAlgorithm(int distance, bool direct)
        {
            int result = 0;

            switch (controlType)
            {
                // 为RichTextBox控件设置的滚动方法
                case 0:
                    // 累积调用滚动滑块滚动的距离，如果超过移动一行的距离，则用attachControl上的Scroll函数实现对应的效果。
                    distanceSum += direct ? -distance : distance;
                    // 计算出父控件应该滚动的距离
                    int rowmove = CalculateMoveRowNumber(Math.Abs(distanceSum), distanceSum < 0);
                    // With 156 travel pixels over 38 rows, a row is 4.1 thumb pixels. A
                    // distanceSum of 4 gives 4 / 4.1 + 0.2 = 1.17, so one row is sent and
                    // round(4.1) = 4 is taken off; a sum of 3 gives 0.93, so nothing is sent yet.
                    if (Math.Abs(rowmove) >= 1)
                    {
                        ParentScrollMove(rowmove);
                        // The pixels of the rows sent are taken off distanceSum and the remainder is kept.
                        distanceSum -= (int)Math.Round(rowmove * (double)(pbBackImage.Height - pbForeImage.Height) / rowNumber);
                    }
                    break;
                // 为DataGridView控件设置的滚动方法
                case 1:
                    // 使用上、下箭头按钮滚动滚轮时的移动结果
                    double scale = CalculateScale();
                    // 4 thumb pixels at scale 4.85 give 19 with 0.41 carried. The third such move
                    // sends 20, because the carry passes 1. The sign is applied below.
                    result = (int)(distance * scale);
                    ErrorValue001 += (distance * scale - result);
                    if (ErrorValue001 >= 1)
                    {
                        result += 1;
                        ErrorValue001 -= 1;
                    }
                    if (direct == true)
                    {
                        ParentScrollMove(-result);
                    }
                    else
                    {
                        ParentScrollMove(result);
                    }
                    break;
                default: break;
            }
        }

        // 计算滚动条的tab长度和移动距离的比例值
        private double CalculateScale()
        {
            // The hidden content height over the thumb's travel: (1000 - 243) / (203 - 47) is
            // about 4.85. It is 0 when the thumb fills the track.
            double xs = 0;
            double ss = contentLength - this.Height;
            if ((pbBackImage.Height - pbForeImage.Height) != 0)
            {
                xs = ss / (pbBackImage.Height - pbForeImage.Height);
            }
            return xs;
        }

        // 用来计算上下箭头滚动框滚动所滚动的行数，并传出给父窗体使其滚动相应的行数
        private int CalculateMoveRowNumber(int distance, bool direct)
        {
            // Thumb pixels per row are the travel over rowNumber. Adding 0.2 before truncating
            // makes a move of 80 percent of a row count as one row.
            int scrollRength = pbBackImage.Height - pbForeImage.Height;
            double result = (double)scrollRength / rowNumber;
            int rownumber = 0;
            if (direct == true)
            {
                rownumber = -(int)(distance / result + 0.2);
            }
            else
            {
                rownumber = (int)(distance / result + 0.2);
            }
            return rownumber;
        }

        // 滚动条上方小箭头和下方的小箭头的鼠标事件代码
        #region
        private void pbUp_MouseDown(object sender, MouseEventArgs e)
        {

        }
        private void pbUp_MouseUp(object sender, MouseEventArgs e)
        {

        }
        private void pbUp_MouseEnter(object sender, EventArgs e)
        {

        }
        private void pbUp_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pbBottom_MouseUp(object sender, MouseEventArgs e)
        {
        }
        private void pbBottom_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void pbBottom_MouseEnter(object sender, EventArgs e)
        {

        }
        private void pbBottom_MouseLeave(object sender, EventArgs e)
        {

        }
        #endregion

        private void pbForeImage_MouseDown(object sender, MouseEventArgs e)
        {
            isClickScroll = true;
            // e.Y is relative to the thumb, so adding the thumb's top gives the pointer in this
            // control's coordinates, the same space PointToClient uses in MouseMove.
            Y = e.Y + pbForeImage.Location.Y;
        }

        private void pbForeImage_MouseUp(object sender, MouseEventArgs e)
        {
            isClickScroll = false;
            Y = 0;
        }

        private void pbUp_Click(object sender, EventArgs e)
        {
            // 单击一次上方箭头所移动的距离
            ScrollMove(perScroll, true);
        }

        private void pbDown_Click(object sender, EventArgs e)
        {
            // 单击一次下方箭头所移动的距离
            ScrollMove(perScroll, false);
        }

        private void pbForeImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (isClickScroll == true)
            {
                // The gap from the last pointer Y is moved down or up, and Y then advances to the
                // pointer so the next event sends only new movement.
                Point MouseLocation = PointToClient(MousePosition);
                if (MouseLocation.Y >= Y)
                {
                    ScrollMove(MouseLocation.Y - Y, false);
                    Y = MouseLocation.Y;
                }
                else
                {
                    ScrollMove(Y - MouseLocation.Y, true);
                    Y = MouseLocation.Y;
                }
            }
        }
        // 误差
        private double ErrorValue001, ErrorValue002, ErrorValue003;
        private void ScrollV_Load(object sender, EventArgs e)
        {
            // Widths are set on Load, replacing the designer's 18-pixel layout.
            SetControlSize();
        }
        private void SetControlSize()
        {
            // The thumb is 2 pixels narrower than the 19-pixel bar and sits at X 1, leaving a
            // pixel of track on each side.
            this.Width =19;
            pbUp.Width = this.Width;
            pbForeImage.Width = this.Width - 2;
            pbDown.Width = this.Width;
            pbBackImage.Width = this.Width;
        }
    }
}
