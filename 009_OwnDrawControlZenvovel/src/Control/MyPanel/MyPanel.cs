/*
 * A panel that draws a solid border in a chosen colour and works with custom horizontal and
 * vertical scroll bar controls. When the panel gets a parent, both bars bind to it and
 * ContentWidth is copied from the horizontal bar. Resizing always refreshes both bars, while
 * layout refreshes them only when auto scrolling is on or a minimum scroll size is set. Mouse
 * wheel input goes to the vertical bar, and the style setters copy images and colours into each
 * bar before calling its InitWinForm. The layout, resize, click and parent-change handlers are
 * wired in InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyScrollH;
using OwnDrawControl.Zenvovel.Control.MyScrollV;
using System.Drawing.Drawing2D;

namespace OwnDrawControl.Zenvovel.Control.MyPanel
{   
	/// <summary>
	/// MyPanel 的摘要说明。
	/// </summary>
	public class MyPanel : System.Windows.Forms.Panel
	{
        /// <summary>
        /// Public so callers can reach the bars directly. Both are created with the panel and bound
        /// each time its parent changes.
        /// </summary>
        public MyScrollH.MyScrollH scrollH = new MyScrollH.MyScrollH();
        public MyScrollV.MyScrollV scrollV = new MyScrollV.MyScrollV();

        /// <summary>
        /// Starts at 300 and is replaced by the horizontal bar's value on every parent change.
        /// </summary>
        public int ContentWidth = 300;

        private int alpha = 255;
        private Color borderColor;
        private Color mouseMoveColor; 
        private int borderWidth = 1;
        private IContainer components;

        [Description("边框的大小")]
        [Browsable(true)]
        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; }
        }

        [Description("panel透明度的值")]
        [Browsable(true)]
        public int Alpha
        {
            get { return alpha; }
            set { 
                    alpha = value;
                }    
        }

        public MyPanel()
        {
            //
            // 必需的设计器支持
            //
            InitializeComponent();
            // Wheel input is handed only to the vertical bar.
            this.MouseWheel += new MouseEventHandler(MyPanel_MouseWheel);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Allows a BackColor with alpha below 255. ResizeRedraw repaints the whole panel on
            // every resize, so the border follows the new edges.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        #region 滑动效果

        private void MyPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            scrollV.MyScrollV_MouseWheel(sender, e);
        }

        #endregion

        #region 控制panel边框的颜色

        [Description("panel的边框颜色颜色")]
        [Browsable(true)]
        public Color BorderColor
        {
            get { return this.borderColor; }
            set
            {
                // Repaints only when the colour actually changes.
                if (borderColor != value)
                {
                    borderColor = value;
                    this.Invalidate();
                } 
            }
        }

        #endregion

        #region 控制鼠标移入控件时的颜色
        [Description("鼠标移入控件时的边框颜色")]
        [Browsable(true)]
        public Color MouseMoveColor
        {
            get { return this.mouseMoveColor; }
            set
            {
                // Repaints only when the colour actually changes.
                if (mouseMoveColor != value)
                {
                    mouseMoveColor = value;
                    this.Invalidate();
                } 
            }
        }

        #endregion

        #region 控制panel的背景色（原来只有getter和setter没有背景色的刷新，现在添加了背景色的刷新）
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                this.Invalidate();
            }
        }
        #endregion


        #region 绑定滚动条
        private void MyDataGridView_ParentChanged(object sender, EventArgs e)
        {
            // Runs on every parent change, including the one when the panel is first added to a
            // form, so the bars are re-bound each time.
            scrollV.Binding(this);
            scrollH.Binding(this);
            ContentWidth = scrollH.ContentWidth;
        } 

        private void MyPanel_Layout(object sender, LayoutEventArgs e)
        {
            // Layout fires often, so the bars refresh here only when the panel scrolls by itself
            // or has a minimum scroll size.
            if (AutoScroll == true 
                || this.AutoScrollMinSize.Width > 0 
                || this.AutoScrollMinSize.Height > 0)
            {
                scrollH.RefreshScroll();
                scrollV.RefreshScroll();
            }
        } 
        #endregion

        #region 画panel的边框

        private void DrawPanelBorder(Graphics g, Color color)
        {
            // A border in the background colour would not show, so drawing is skipped.
            if (color == BackColor)
            {
                return;
            }
            // Draws the same colour, width and solid style on all four sides, inside the client
            // area.
            ControlPaint.DrawBorder(g, ClientRectangle,
                color, borderWidth, ButtonBorderStyle.Solid,
                color, borderWidth, ButtonBorderStyle.Solid,
                color, borderWidth, ButtonBorderStyle.Solid,
                color, borderWidth, ButtonBorderStyle.Solid);
        }

        #region MyPanel_MouseEnterAreaOfLeft

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
        }
        #endregion

        #endregion

        //绘制边框
        protected override void OnPaint(PaintEventArgs e)
        {
            // The Paint event is raised, then the border is drawn; the background is painted by
            // OnPaintBackground before this runs.
            base.OnPaint(e);
            DrawPanelBorder(e.Graphics, borderColor);
        }
        /// <summary>
        /// 当panel大小发生变化时，刷新滚动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyPanel_Resize(object sender, EventArgs e)
        {
            // Unlike the Layout handler, this refreshes both bars whatever the auto scroll
            // settings are.
            scrollH.RefreshScroll();
            scrollV.RefreshScroll();
        }


        private void MyPanel_MouseClick(object sender, MouseEventArgs e)
        {
            this.Focus();
        }
        #region 设置滚动TabStopscrollStyle
        /// <summary>
        /// Write-only: assigning a style applies it at once through SetScrollHStyle.
        /// </summary>
        public MyScrollHStyle ScrollHStyle
        {
            set { SetScrollHStyle(value); }
        }

        public MyScrollVStyle ScrollVStyle
        {
            set { SetScrollVStyle(value); }
        }

        /// <summary>
        /// 为水平滚动条配皮
        /// </summary>
        /// <param name="hStyle"></param>
        public void SetScrollHStyle(MyScrollHStyle hStyle)
        {
            #region 公用
            // Copies each setting from the style into the bar, then calls InitWinForm once with
            // all of them in place.
            scrollH.isLeftRightBtnShow = hStyle.IsLeftRightBtnShow;
            scrollH.ScrollBarBackImage = hStyle.ScrollBarBackImage;
            scrollH.ScrollBarBackImageOver = hStyle.ScrollBarBackImageOver;
            scrollH.ScrollBackImage = hStyle.ScrollBackImage;
            scrollH.ScrollBackColor = hStyle.ScrollBackColor;
            scrollH.ScrollBarBackColor = hStyle.ScrollBarBackColor;
            scrollH.ScrollBarBackColorOver = hStyle.ScrollBarBackColorOver;
			scrollH.InitWinForm();
            #endregion
        }
        /// <summary>
        /// 为垂直滚动条配皮
        /// </summary>
        /// <param name="vStyle"></param>
        public void SetScrollVStyle(MyScrollVStyle vStyle)
        {
            #region 公用
            scrollV.isLeftRightBtnShow = vStyle.IsLeftRightBtnShow;
            scrollV.ScrollBarBackImage = vStyle.ScrollBarBackImage;
            scrollV.ScrollBarBackImageOver = vStyle.ScrollBarBackImageOver;
            scrollV.ScrollBackImage = vStyle.ScrollBackImage;
            scrollV.ScrollBackColor = vStyle.ScrollBackColor;
            scrollV.ScrollBarBackColor = vStyle.ScrollBarBackColor;
            scrollV.ScrollBarBackColorOver = vStyle.ScrollBarBackColorOver;
            // Only the vertical bar takes OtherColor.
            scrollV.OtherColor = vStyle.OtherColor;
			scrollV.InitWinForm();
            #endregion
        }

        #endregion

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
        /// Wires the Layout, MouseClick, Resize and ParentChanged handlers that bind and refresh
        /// the scroll bars.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyPanel
            // 
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.MyPanel_Layout);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyPanel_MouseClick);
            this.Resize += new System.EventHandler(this.MyPanel_Resize);
            this.ParentChanged += new System.EventHandler(this.MyDataGridView_ParentChanged);
            this.ResumeLayout(false);
        }

        #endregion
	}
}
