/*
 * Draws a horizontal scroll bar from four picture boxes: a left button, a track, a right button
 * and a draggable thumb. SetPosition sizes the bar to its parent, hides it when it is wider than
 * the content, and scales the thumb width and click step by the ratio of bar width to content
 * width. Button clicks and thumb drags go through ScrollMove, which clamps the thumb inside the
 * track and, through ParentScrollMove, turns the thumb offset into a pixel offset passed to
 * callBack. Hover and press swap button images from Global.M_ResourceManager.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;
namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 横向调控滚动条
    /// </summary>
    public partial class ScrollBarH : UserControl
    {
        #region 属性

        /// <summary>
        /// 长度
        /// </summary>
        public int Length
        {
            get { return length; }
            set { length = value; }
        }
        /// <summary>
        /// 滚动条长度
        /// </summary>
        public int ScrollBar
        {
            get { return scrollBar; }
            set { scrollBar = value; }
        }
        /// <summary>
        /// 每次滚动长度
        /// </summary>
        private int perScroll = 3;
        /// <summary>
        /// Pixels moved per button click; starts at 3 and SetPosition recalculates it from the
        /// column width.
        /// </summary>
        public int PerScroll
        {
            get { return perScroll; }
            set { perScroll = value; }
        }
        /// <summary>
        /// Bar width recorded by the last SetPosition; 0 before the first call, which resets the
        /// thumb to the left end.
        /// </summary>
        private int length;
        private int scrollBar;

        #endregion

        #region 变量


        /// <summary>
        /// True between a press and a release on the thumb; MouseMove drags only while it is set.
        /// </summary>
        private bool isClickScroll; //鼠标点击滚动条
        /// <summary>
        /// Drag anchor: the pointer's last position in track coordinates, moved along with the
        /// thumb so each MouseMove moves by the difference since the previous one.
        /// </summary>
        private int X;
        private int Y;
        /// <summary>
        /// Thumb offset from the track's left edge in pixels, kept between SetPosition calls.
        /// </summary>
        private int location;
        /// <summary>
        /// Receives each new offset as a ThumbPosition event; Holding forwards it to its grid.
        /// </summary>
        public CallBack callBack;

        #endregion

        #region public ScrollBarH()

        /// <summary>
        /// 构造函数
        /// </summary>
        public ScrollBarH()
        {
            InitializeComponent();
        }

        #endregion

        #region public void SetPosition(int wid, int columnWidth)
        /// <summary>
        /// 设置滚动条位置
        /// </summary>
        /// <param name="wid">内容总宽度</param>
        /// <param name="columnWidth">列宽度</param>
        public void SetPosition(int wid, int columnWidth)
        {
            // Adding 1 makes the bar hide only when it is strictly wider than the content; equal
            // widths keep it shown. Parent must be set, since the width is taken from it.
            wid = wid + 1;
            Size = new Size(Parent.Width, 20);
            Size size = Size;
            if (size.Width >= wid)
            {
                this.Hide();
            }
            else
            {
                this.Show();
            }
            if (length == 0)
            {

                location = 0;
            }
            else
            {
                // Keeps the thumb at the same fraction of the bar when the width changes: offset
                // 60 on a 300-pixel bar becomes 120 on a 600-pixel bar.
                location = location * Size.Width / length;

            }
           
            try
            {
                // Example: a 300-pixel bar with 600 pixels of content (wid 601) and columnWidth
                // 100 gives a 264-pixel track, a thumb of 264 * 300 / 601 = 131, a step of 300 *
                // 100 / 601 = 49 and the right button at x 282; integer division rounds each down.
                length = Size.Width;
                pbBackImage.Width = length - pbLeft.Width * 2;
                pbForeImage.Width = pbBackImage.Width * length / wid;
                perScroll = length * columnWidth / wid;
                pbRight.Location = new Point(pbLeft.Location.X + pbLeft.Width + pbBackImage.Width, pbLeft.Location.Y);
                pbForeImage.Location = new Point(location + pbLeft.Width, pbForeImage.Location.Y);
                // Reports the offset scaled by length over the thumb width: an offset of 50 with
                // the numbers above sends 50 * 300 / 131 = 114. Any exception in this block, such
                // as a zero thumb width or an unset callBack, is swallowed.
                ParentScrollMove((pbForeImage.Location.X - pbLeft.Width) * length / pbForeImage.Width);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 父容器滚动
        /// </summary>
        /// <param name="value">移动像素</param>
        private void ParentScrollMove(int value)
        {
             // callBack must be assigned, otherwise this throws.
             ScrollEventArgs e = new ScrollEventArgs(ScrollEventType.ThumbPosition, value);
             callBack(e);
        }
        /// <summary>
        /// 滚动移动
        /// </summary>
        /// <param name="distance">移动距离</param> 
        private void ScrollMove(int distance, bool direct)
        {
            //true 左滚动，字段游标左移
            if (direct)
            {
                //游标位置
                Point p = pbForeImage.Location;
                // Moving left, the step is taken only if the thumb stays at or right of the track
                // start, otherwise it snaps to the start; the drag anchor X follows only full
                // steps.
                if ((p.X - distance) >= pbBackImage.Location.X)
                {
                    pbForeImage.Location = new Point(pbForeImage.Location.X - distance, pbForeImage.Location.Y);
                    X = X - distance;
                }
                else
                {
                    pbForeImage.Location = new Point(pbLeft.Width, pbForeImage.Location.Y);
                }
            }
            //false 右滚动
            else
            {
                Point p = pbForeImage.Location;
               
                // Moving right, the step is taken only if the thumb's right edge stays within the
                // track, otherwise the thumb snaps flush to the track end.
                if ((p.X + pbForeImage.Size.Width + distance) <= (pbBackImage.Location.X + pbBackImage.Size.Width))
                {
                    pbForeImage.Location = new Point(pbForeImage.Location.X + distance, pbForeImage.Location.Y);
                    X = X + distance;
                }
                else
                {
                    pbForeImage.Location = new Point(pbLeft.Width + pbBackImage.Width - pbForeImage.Width, pbForeImage.Location.Y);
                }
            }
            // The parent is notified even when the thumb did not move, and location is saved so
            // the next SetPosition can rescale it.
            ParentScrollMove((pbForeImage.Location.X - pbLeft.Width) * length / pbForeImage.Width);
            this.location = pbForeImage.Location.X - pbLeft.Width;
        }
        #endregion

        #region 左滚动条事件

        /// <summary>
        /// 左滚动条MouseDown事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed image is shown on MouseDown and MouseEnter and the normal one on MouseUp
            // and MouseLeave; each event reloads the image from Global.M_ResourceManager.
            Image m_srcBitmap = (Image)Global.M_ResourceManager.GetObject("ScrollBarH_LeftButtonDown");
            pbLeft.BackgroundImage = m_srcBitmap;
        }
        /// <summary>
        /// 左滚动条MouseUp事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbLeft_MouseUp(object sender, MouseEventArgs e)
        {
            Image m_srcBitmap = (Image)Global.M_ResourceManager.GetObject("ScrollBarH_LeftButton");
            pbLeft.BackgroundImage = m_srcBitmap;
        }
        /// <summary>
        /// 左滚动条MouseEnter事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbLeft_MouseEnter(object sender, EventArgs e)
        {
            Image m_srcBitmap = (Image)Global.M_ResourceManager.GetObject("ScrollBarH_LeftButtonDown");
            pbLeft.BackgroundImage = m_srcBitmap;
        }
        /// <summary>
        /// 左滚动条MouseLeave事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbLeft_MouseLeave(object sender, EventArgs e)
        {
            Image m_srcBitmap = (Image)Global.M_ResourceManager.GetObject("ScrollBarH_LeftButton");
            pbLeft.BackgroundImage = m_srcBitmap;
        }

        #endregion

        #region 右滚动条事件

        /// <summary>
        /// 右滚动条MouseUp事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbRight_MouseUp(object sender, MouseEventArgs e)
        {
            // Same image swapping as the left button, using the right-button resources.
            Image m_srcBitmap = (Image)Global.M_ResourceManager.GetObject("ScrollBarH_RightButton");
            pbRight.BackgroundImage = m_srcBitmap;
        }
        /// <summary>
        /// 右滚动条MouseDown事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbRight_MouseDown(object sender, MouseEventArgs e)
        {
            Image m_srcBitmap = (Image)Global.M_ResourceManager.GetObject("ScrollBarH_RightButtonDown");
            pbRight.BackgroundImage = m_srcBitmap;
        }
        /// <summary>
        /// 右滚动条MouseEnter事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbRight_MouseEnter(object sender, EventArgs e)
        {
            Image m_srcBitmap = (Image)Global.M_ResourceManager.GetObject("ScrollBarH_RightButtonDown");
            pbRight.BackgroundImage = m_srcBitmap;
        }
        /// <summary>
        /// 右滚动条MouseLeave事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbRight_MouseLeave(object sender, EventArgs e)
        {
            Image m_srcBitmap = (Image)Global.M_ResourceManager.GetObject("ScrollBarH_RightButton");
            pbRight.BackgroundImage = m_srcBitmap;
        }

        #endregion

        #region 滑块事件

        /// <summary>
        /// 游标MouseDown事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbForeImage_MouseDown(object sender, MouseEventArgs e)
        {
            isClickScroll = true;
            // Converts the press point from thumb to track coordinates: pressing 5 pixels into a
            // thumb at x 68 gives X = 5 + 68 - 18 = 55.
            X = e.X + pbForeImage.Location.X - pbLeft.Width;
            Y = e.Y;
        }

        /// <summary>
        /// 游标MouseUp事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbForeImage_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag; MouseMove does nothing until the next press.
            isClickScroll = false;
            X = 0;
            Y = 0;
        }
        /// <summary>
        /// 左滚动条Click事件
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        private void pbLeft_Click(object sender, EventArgs e)
        {
            // One click moves the thumb by perScroll, clamped at the track end.
            ScrollMove(perScroll, true);
        }
        /// <summary>
        /// 右滚动条Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbRight_Click(object sender, EventArgs e)
        {
             ScrollMove(perScroll, false);
        }
        /// <summary>
        /// 游标MouseMove事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbForeImage_MouseMove(object sender, MouseEventArgs e)
        {
            // The pointer is read in this bar's coordinates rather than from e, which is relative
            // to the moving thumb; subtracting the button width matches X. Example: X 55 and
            // pointer at 67 move the thumb right 12 and X becomes 67; an unchanged pointer takes
            // the left branch with distance 0 and only re-reports the offset.
            Point cur = this.PointToClient(Control.MousePosition);//获取当前鼠标坐标
            cur.X = cur.X - pbLeft.Width;
            if (isClickScroll)
            {
                if (cur.X > X) //拖动右移
                {
                    ScrollMove(cur.X - X, false);
                }
                else     //拖动左移
                {
                    ScrollMove(X - cur.X, true);
                }
            }
        }
        #endregion


        /// <summary>
        /// Signature of callBack; the event carries the offset in NewValue.
        /// </summary>
        public delegate void CallBack(ScrollEventArgs e);
    }
}
