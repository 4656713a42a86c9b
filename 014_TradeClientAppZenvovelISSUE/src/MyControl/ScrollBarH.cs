/*
 * Draws a horizontal scroll bar from four picture boxes (left button, track, thumb, right button)
 * and reports thumb moves to its owner as ThumbPosition scroll events through the callBack
 * delegate. The owner calls SetPosition with the content width, a column width and a DataGridView.
 * That call sizes the bar to the parent, hides it when the content fits, sizes the thumb in
 * proportion and sets the step used by button clicks. Button clicks and thumb drags both go
 * through ScrollMove, which keeps the thumb inside the track and turns its offset into a scroll
 * value. callBack must be set before the user clicks or drags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public class ScrollBarH : UserControl
    {
        #region 公有变量

        /// <summary>
        /// 滚动条长度
        /// </summary>
        public int Length
        {
            get { return length; }
            set { length = value; }
        }
        /// <summary>
        /// 滚动条当前位置
        /// </summary>
        public int ScrollBar
        {
            get { return scrollBar; }
            set { scrollBar = value; }
        }
        /// <summary>
        /// 设置滚动条每次滚动大小
        /// </summary>
        public int PerScroll
        {
            get { return perScroll; }
            set { perScroll = value; }
        }
        
        /// <summary>
        /// Receives every scroll value computed from the thumb offset; it is invoked directly, so
        /// it must be assigned before the bar is used.
        /// </summary>
        public ScrollBarH.CallBack callBack;

        public delegate void CallBack(ScrollEventArgs e);
        #endregion

        #region 私有变量

        private int length;//控件长度
        private int scrollBar;//滚动条当前位置
        private int perScroll = 3;//滚动条每次滚动大小
        /// <summary>
        /// Thumb offset from the track's left edge, saved by ScrollMove and rescaled by
        /// SetPosition.
        /// </summary>
        private int location = 0;
        private bool isClickScroll;//拖动滚动条标识
        /// <summary>
        /// Drag anchor: the pointer X in this control's coordinates less the left button width;
        /// ScrollMove advances it by each distance it actually moves.
        /// </summary>
        private int X;
        private int Y;
        /// <summary>
        /// Set by SetPosition from HasScrollV; when true, 18 pixels on the right are left free for
        /// the grid's vertical scroll bar.
        /// </summary>
        public bool IsHaveScorll = false;

        private PictureBox pbLeft;
        private PictureBox pbBackImage;
        private PictureBox pbRight;
        private PictureBox pbForeImage;
        private IContainer components = null;
        #endregion

        

        public ScrollBarH()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// 判断datagridview是否有垂直滚动条
        /// </summary>
        /// <returns>该datagridview是否有垂直滚动条</returns>
        public bool HasScrollV(DataGridView dgv)
        {
            // Estimates content height as the header plus every row's height and divider, plus 18
            // when there are rows; e.g. header 23 and ten rows of 22 give 23+220+18=261, which
            // exceeds a grid height of 250, so true.
            int count = dgv.ColumnHeadersHeight;
            if (dgv.Rows.Count > 0)
            {
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    count = count + dgv.Rows[i].Height + dgv.Rows[i].DividerHeight;
                }
                count = count + 18;
            }
            if (count > dgv.Height)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 根据控件大小设置滚动条大小和位置
        /// </summary>
        public void SetPosition(int wid, int columnWidth, DataGridView dgv)
        {
            IsHaveScorll = HasScrollV(dgv);

            // The content width is taken one pixel wider before all the ratios below.
            wid = wid + 1;
            // Needs a parent; the bar spans the parent's full width at 20 pixels high.
            Size = new Size(Parent.Width, 20);
            if (IsHaveScorll)
            {
                //判断垂直滚动条是否可见
                length = Size.Width - 18;
            }
            else
                length = Size.Width;
            // When the visible length covers the content the bar hides, but the sizing below still
            // runs.
            if (length >= wid)
                Hide();
            else
                Show();
            if (length == 0)
                location = 0;
            else
                location = location * Size.Width / length;
            // Example: parent 300 wide, no vertical bar, wid 599 so 600, columnWidth 100: track
            // 300-36=264, thumb 264*300/600=132, step 300*100/600=50, right button at 18+264=282,
            // thumb reset to x=18, so the owner gets value 0. Any exception here, such as a zero
            // thumb width in the last division, ends the method quietly with the layout partly
            // updated.
            try
            {
                pbBackImage.Width = length - pbLeft.Width * 2;
                pbForeImage.Width = (pbBackImage.Width * length) / wid;
                perScroll = length * columnWidth / wid;
                pbRight.Location = new Point(pbLeft.Location.X + pbLeft.Width + pbBackImage.Width, pbLeft.Location.Y);
                pbForeImage.Location = new Point(pbLeft.Width, pbForeImage.Location.Y);
                ParentScrollMove((pbForeImage.Location.X - pbLeft.Width) * length / pbForeImage.Width);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 父级控件滚动
        /// </summary>
        private void ParentScrollMove(int value)
        {
            // Wraps the value as a ThumbPosition event and hands it straight to callBack.
            ScrollEventArgs e = new ScrollEventArgs(ScrollEventType.ThumbPosition, value);
            callBack(e);
        }
        /// <summary>
        /// 滚动
        /// </summary>
        /// <param name="distance">滚动范围</param>
        /// <param name="direct">滚动方向,是否向左滚动：true,向右滚动：false</param>
        private void ScrollMove(int distance, bool direct)
        {
            // A leftward move that would pass the track's left edge snaps the thumb to x = left
            // button width, and X is then not changed.
            if (direct)//左
            {
                if (pbForeImage.Location.X - distance >= pbBackImage.Location.X)
                {
                    pbForeImage.Location = new Point(pbForeImage.Location.X - distance, pbForeImage.Location.Y);
                    X = X-distance;
                }
                else
                    pbForeImage.Location = new Point(pbLeft.Width, pbForeImage.Location.Y);
            }
            else//右
            {
                // A rightward move that would pass the track's right edge snaps the thumb flush
                // with it; X is again not advanced.
                if (pbForeImage.Location.X + pbForeImage.Size.Width + distance <= pbBackImage.Location.X + pbBackImage.Size.Width)
                {
                    pbForeImage.Location = new Point(pbForeImage.Location.X + distance, pbForeImage.Location.Y);
                    X = X+distance;
                }
                else
                    pbForeImage.Location = new Point(pbLeft.Width + pbBackImage.Width - pbForeImage.Width, pbForeImage.Location.Y);
            }
            // Scroll value = thumb offset * length / thumb width; with length 300 and a 132-wide
            // thumb at x=84, (84-18)*300/132 = 150.
            ParentScrollMove((pbForeImage.Location.X - pbLeft.Width) * length / pbForeImage.Width);
            location = pbForeImage.Location.X - pbLeft.Width ;
        }

        /// <summary>
        /// 按钮图片切换事件
        /// </summary>
        private void pbLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing or hovering shows the pressed image; release or leave restores the normal
            // one, each loaded by name from the shared resource manager.
            System.Drawing.Image img = (System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("ScrollBarH_LeftButtonDown");
            pbLeft.BackgroundImage = img;
        }
        private void pbLeft_MouseUp(object sender, MouseEventArgs e)
        {
            System.Drawing.Image img = (System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("ScrollBarH_LeftButton");
            pbLeft.BackgroundImage = img;
        }
        private void pbLeft_MouseEnter(object sender, EventArgs e)
        {
            System.Drawing.Image img = (System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("ScrollBarH_LeftButtonDown");
            pbLeft.BackgroundImage = img;
        }
        private void pbLeft_MouseLeave(object sender, EventArgs e)
        {
            System.Drawing.Image img = (System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("ScrollBarH_LeftButton");
            pbLeft.BackgroundImage = img;
        }

        private void pbRight_MouseUp(object sender, MouseEventArgs e)
        {
            // Same image swap as the left button, for the right button.
            System.Drawing.Image img = (System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("ScrollBarH_RightButton");
            pbRight.BackgroundImage = img;
        }
        private void pbRight_MouseDown(object sender, MouseEventArgs e)
        {
            System.Drawing.Image img = (System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("ScrollBarH_RightButtonDown");
            pbRight.BackgroundImage = img;
        }
        private void pbRight_MouseEnter(object sender, EventArgs e)
        {
            System.Drawing.Image img = (System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("ScrollBarH_RightButtonDown");
            pbRight.BackgroundImage = img;
        }
        private void pbRight_MouseLeave(object sender, EventArgs e)
        {
            System.Drawing.Image img = (System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("ScrollBarH_RightButton");
            pbRight.BackgroundImage = img;
        }

        private void pbForeImage_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts a drag; MouseMove only moves the thumb while this flag is true.
            isClickScroll = true;
            // Stores the press point in this control's coordinates less the left button width,
            // matching the pointer in MouseMove, as the drag anchor.
            X = e.X + pbForeImage.Location.X - pbLeft.Width;
            Y = e.Y;
        }
        private void pbForeImage_MouseUp(object sender, MouseEventArgs e)
        {
            isClickScroll = false;
            X = 0;
            Y = 0;
        }


        /// <summary>
        /// Each click moves the thumb one step of perScroll pixels, as last set by SetPosition.
        /// </summary>
        private void pbLeft_Click(object sender, EventArgs e)
        {
            ScrollMove(perScroll, true);
        }

        private void pbRight_Click(object sender, EventArgs e)
        {
            ScrollMove(perScroll, false);

        }

        private void pbForeImage_MouseMove(object sender, MouseEventArgs e)
        {
            // Reads the pointer from the screen rather than from e, because e is relative to the
            // thumb, which moves under the pointer.
            Point p = this.PointToClient(Control.MousePosition);
            p.X = p.X - pbLeft.Width;
            if (isClickScroll)
            {
                // Moves the thumb by the gap between the pointer and the anchor; ScrollMove shifts
                // the anchor by the same amount, so the next move is measured from here.
                if (p.X > X)
                    ScrollMove(p.X - X, false);
                else
                    ScrollMove(X - p.X, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out 18-pixel buttons at each end, a 264-pixel track between them and a 100x18 thumb
        /// one pixel down; the thumb is added to Controls first so it is drawn above the track.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ScrollBarH));
            this.pbLeft = new PictureBox();
            this.pbBackImage = new PictureBox();
            this.pbRight = new PictureBox();
            this.pbForeImage = new PictureBox();
            ((ISupportInitialize)(this.pbLeft)).BeginInit();
            ((ISupportInitialize)(this.pbBackImage)).BeginInit();
            ((ISupportInitialize)(this.pbRight)).BeginInit();
            ((ISupportInitialize)(this.pbForeImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLeft
            // 
            this.pbLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbLeft.BackgroundImage")));
            this.pbLeft.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbLeft.Location = new Point(0, 0);
            this.pbLeft.Name = "pbLeft";
            this.pbLeft.Size = new Size(18, 20);
            this.pbLeft.TabIndex = 0;
            this.pbLeft.TabStop = false;
            this.pbLeft.Click += new EventHandler(this.pbLeft_Click);
            this.pbLeft.MouseDown += new MouseEventHandler(this.pbLeft_MouseDown);
            this.pbLeft.MouseEnter += new EventHandler(this.pbLeft_MouseEnter);
            this.pbLeft.MouseLeave += new EventHandler(this.pbLeft_MouseLeave);
            this.pbLeft.MouseUp += new MouseEventHandler(this.pbLeft_MouseUp);
            // 
            // pbBackImage
            // 
            this.pbBackImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbBackImage.BackgroundImage")));
            this.pbBackImage.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbBackImage.Location = new Point(18, 0);
            this.pbBackImage.Name = "pbBackImage";
            this.pbBackImage.Size = new Size(264, 20);
            this.pbBackImage.TabIndex = 1;
            this.pbBackImage.TabStop = false;
            // 
            // pbRight
            // 
            this.pbRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbRight.BackgroundImage")));
            this.pbRight.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbRight.Location = new Point(282, 0);
            this.pbRight.Name = "pbRight";
            this.pbRight.Size = new Size(18, 20);
            this.pbRight.TabIndex = 2;
            this.pbRight.TabStop = false;
            this.pbRight.Click += new EventHandler(this.pbRight_Click);
            this.pbRight.MouseDown += new MouseEventHandler(this.pbRight_MouseDown);
            this.pbRight.MouseEnter += new EventHandler(this.pbRight_MouseEnter);
            this.pbRight.MouseLeave += new EventHandler(this.pbRight_MouseLeave);
            this.pbRight.MouseUp += new MouseEventHandler(this.pbRight_MouseUp);
            // 
            // pbForeImage
            // 
            this.pbForeImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbForeImage.BackgroundImage")));
            this.pbForeImage.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbForeImage.Location = new Point(18, 1);
            this.pbForeImage.Name = "pbForeImage";
            this.pbForeImage.Size = new Size(100, 18);
            this.pbForeImage.TabIndex = 3;
            this.pbForeImage.TabStop = false;
            this.pbForeImage.MouseDown += new MouseEventHandler(this.pbForeImage_MouseDown);
            this.pbForeImage.MouseMove += new MouseEventHandler(this.pbForeImage_MouseMove);
            this.pbForeImage.MouseUp += new MouseEventHandler(this.pbForeImage_MouseUp);
            // 
            // ScrollBarH
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pbForeImage);
            this.Controls.Add(this.pbRight);
            this.Controls.Add(this.pbBackImage);
            this.Controls.Add(this.pbLeft);
            this.Name = "ScrollBarH";
            this.Size = new Size(300, 20);
            ((ISupportInitialize)(this.pbLeft)).EndInit();
            ((ISupportInitialize)(this.pbBackImage)).EndInit();
            ((ISupportInitialize)(this.pbRight)).EndInit();
            ((ISupportInitialize)(this.pbForeImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
