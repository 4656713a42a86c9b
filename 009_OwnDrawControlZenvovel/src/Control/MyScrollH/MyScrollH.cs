/*
 * Provides a horizontal scrollbar, drawn from a track panel, a draggable thumb button and two end
 * buttons, that attaches to another control and drives its scrolling. Binding moves the bar into
 * the bound control's parent and picks a ScrollHandle subclass from the control's type name. It
 * then sends end-button clicks and key presses to that handle, keeps the window handle and asks
 * the handle to refresh. SetScrollProperty lays the bar out from the shared scrollInfo fields.
 * Dragging the thumb reads the bound window's scroll info through GetScrollInfo, turns the thumb's
 * X into si.nPos in MoveScrollBar and calls the handle's BindingData. The image and color
 * properties only take effect when InitWinForm or the mouse enter and leave handlers copy them
 * onto the child buttons and panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using OwnDrawControl.Zenvovel.Control.MyButton;


namespace OwnDrawControl.Zenvovel.Control.MyScrollH
{
    /// <summary>
    /// 水平的的自绘滚动条
    /// </summary>
    public class MyScrollH : UserControl
    {
        /// <summary>
        /// Win32 bar selector passed to GetScrollInfo, so the query reads the bound window's
        /// horizontal scrollbar.
        /// </summary>
        internal const int SB_HORZ = 0x0;                //水平，表示进度条是横的
        const int SB_VERT = 0x1;                //垂直，表示进度条竖的

        /// <summary>
        /// These flags are OR-ed into si.fMask in Load, so GetScrollInfo fills nMin/nMax, nPage and
        /// nPos; nTrackPos is not requested.
        /// </summary>
        const int SIF_RANGE = 0x1;
        const int SIF_PAGE = 0x2;
        const int SIF_POS = 0x4;

        /// <summary>
        /// Mirrors the Win32 SCROLLINFO layout field for field and is passed by ref to user32, so
        /// field order and types must not change; cbSize has to hold Marshal.SizeOf of this struct
        /// before any call.
        /// </summary>
        public struct SI
        {
            public UInt32 cbSize;
            public UInt32 fMask;
            public Int32 nMin;
            public Int32 nMax;
            public UInt32 nPage;
            public Int32 nPos;
            public Int32 nTrackPos;
        }

        /// <summary>
        /// The end buttons are docked left and right inside pnlScroll and take its height, so
        /// giving them a width equal to pnlScroll's height keeps them square; for example, 8 gives
        /// two 8×8 buttons.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DescriptionAttribute("滚动条的高度")]
        [System.ComponentModel.Browsable(true)]
        public int ScrollShowHeight
        {
            get { return scrollShowHeight; }
            set
            {
                scrollShowHeight = value;
                pnlScroll.Height = scrollShowHeight;
                btnLeft.Width = scrollShowHeight;
                btnRight.Width = scrollShowHeight;
            }
        }

        /// <summary>
        /// The image setters only store the value and invalidate this control; the Paint handler
        /// draws nothing, so a new image shows up only after InitWinForm or a mouse enter or leave
        /// handler assigns it to a child.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DescriptionAttribute("右侧按钮的背景图片")]
        [System.ComponentModel.Browsable(true)]
        public Image BtnRightBackImage
        {
            get { return btnRightBackImage; }
            set
            {
                btnRightBackImage = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DescriptionAttribute("左侧按钮的背景图片")]
        [System.ComponentModel.Browsable(true)]
        public Image BtnLeftBackImage
        {
            get { return btnLeftBackImage; }
            set
            {
                btnLeftBackImage = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DescriptionAttribute("滚动条的背景图片")]
        [System.ComponentModel.Browsable(true)]
        public Image ScrollBackImage
        {
            get { return scrollBackImage; }
            set
            {
                scrollBackImage = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DescriptionAttribute("滑块的背景图片")]
        [System.ComponentModel.Browsable(true)]
        public Image ScrollBarBackImage
        {
            get { return scrollBarBackImage; }
            set
            {
                scrollBarBackImage = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DescriptionAttribute("鼠标进入左侧按钮的背景图片")]
        [System.ComponentModel.Browsable(true)]
        public Image BtnLeftBackImageOver
        {
            get { return btnLeftBackImageOver; }
            set
            {
                btnLeftBackImageOver = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DescriptionAttribute("鼠标进入右侧按钮的背景图片")]
        [System.ComponentModel.Browsable(true)]
        public Image BtnRightBackImageOver
        {
            get { return btnRightBackImageOver; }
            set
            {
                btnRightBackImageOver = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DescriptionAttribute("鼠标进入滑块的背景图片")]
        [System.ComponentModel.Browsable(true)]
        public Image ScrollBarBackImageOver
        {
            get { return scrollBarBackImageOver; }
            set
            {
                scrollBarBackImageOver = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.DescriptionAttribute("滚动条适用windows系统")]
        [System.ComponentModel.Browsable(true)]
        public ControlStyleEnum Style
        {
            get { return style; }
            set
            {
                style = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.DescriptionAttribute("滚动条的背景颜色")]
        [System.ComponentModel.Browsable(true)]
        public Color ScrollBackColor
        {
            get
            {
                return scrollBackColor;
            }

            set
            {
                scrollBackColor = value;
                this.Invalidate();
            }
        }
        [System.ComponentModel.DescriptionAttribute("滚动条滑块的背景颜色")]
        [System.ComponentModel.Browsable(true)]
        public Color ScrollBarBackColor
        {
            get
            {
                return scrollBarBackColor;
            }

            set
            {
                scrollBarBackColor = value;
                this.Invalidate();
            }
        }
        [System.ComponentModel.DescriptionAttribute("两侧按钮的背景颜色")]
        [System.ComponentModel.Browsable(true)]
        public Color BtnBackColor
        {
            get
            {
                return btnBackColor;
            }

            set
            {
                btnBackColor = value;
                this.Invalidate();
            }
        }
        [System.ComponentModel.DescriptionAttribute("两侧按钮在点击时的背景颜色")]
        [System.ComponentModel.Browsable(true)]
        public Color BtnBackColorOver
        {
            get
            {
                return btnBackColorOver;
            }
            set
            {
                btnBackColorOver = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Unlike the other color setters, this one also pushes the color straight onto the thumb's
        /// press color. InitWinForm later overwrites that press color with scrollBarBackColor when
        /// no thumb image is set.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("滚动条滑块在点击后的颜色")]
        [System.ComponentModel.Browsable(true)]
        public Color ScrollBarBackColorOver
        {
            get
            {
                return scrollBarBackColorOver;
            }

            set
            {
                scrollBarBackColorOver = value;
                btnScrollBar.FlatAppearance.MouseDownBackColor = scrollBarBackColorOver;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The getter is true only when both end buttons report visible; the setter always shows or
        /// hides them as a pair.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("是否显示两侧按钮")]
        [System.ComponentModel.Browsable(true)]
        public bool isLeftRightBtnShow
        {
            get
            {
                return btnLeft.Visible && btnRight.Visible;
            }

            set
            {
                btnLeft.Visible = btnRight.Visible = value;
                this.Invalidate();
            }
        }

        int unitHeight = 1;
        ControlStyleEnum style = ControlStyleEnum.Win8;
        Color scrollBackColor = Color.FromArgb(80, 80, 80);
        Color scrollBarBackColor = Color.FromArgb(179, 179, 179);
        Color btnBackColor = Color.FromArgb(80, 80, 80);
        Color btnBackColorOver = Color.FromArgb(80, 80, 80);
        Color scrollBarBackColorOver = Color.FromArgb(179, 179, 179);

        /// <summary>
        /// Matches the 8-pixel height that the designer gives pnlScroll.
        /// </summary>
        int scrollShowHeight = 8;

        // 初始化表头的宽度为 300
        public int ContentWidth = 300;

        /// <summary>
        /// 水平滚动条的构造函数
        /// </summary>
        public MyScrollH()
        {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer paints through one
            // double-buffered pass, and FixedHeight keeps auto-scaling from changing the height.
            SetStyle(ControlStyles.UserPaint | ControlStyles.FixedHeight | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        private void MyScrollH_Load(object sender, EventArgs e)
        {
            // GetScrollInfo requires cbSize and fMask to be set before it is called. Load runs
            // before the thumb can be pressed, so btnScrollBar_MouseDown always queries with a
            // filled header.
            si.cbSize = (UInt32)Marshal.SizeOf(si);
            si.fMask = SIF_RANGE | SIF_PAGE | SIF_POS;
        }

        /// <summary>
        /// 滚动条转换为Windows控制按钮
        /// </summary>
        internal void InitWinForm()
        {
            // Each part works the same way: an image wins over a color. Without an image, the
            // hover and press colors are set to the base color, so the flat button keeps one shade
            // under the mouse.
            if (btnLeftBackImage != null)
            {
                btnLeft.BackgroundImage = btnLeftBackImage;
            }
            else
            {
                btnLeft.BackgroundImage = null;

                btnLeft.BackColor = btnBackColor;
                btnLeft.FlatAppearance.MouseOverBackColor = btnBackColor;
                btnLeft.FlatAppearance.MouseDownBackColor = btnBackColor;
            }

            if (btnRightBackImage != null)
            {
                btnRight.BackgroundImage = btnRightBackImage;
            }
            else
            {
                btnRight.BackgroundImage = null;

                btnRight.BackColor = btnBackColor;
                btnRight.FlatAppearance.MouseOverBackColor = btnBackColor;
                btnRight.FlatAppearance.MouseDownBackColor = btnBackColor;
            }

            if (scrollBackImage != null)
            {
                pnlBar.BackgroundImage = scrollBackImage;
            }
            else
            {
                pnlBar.BackgroundImage = null;

                pnlBar.BackColor = scrollBackColor;
            }

            if (scrollBarBackImage != null)
            {
                btnScrollBar.BackgroundImage = scrollBarBackImage;
            }
            else
            {
                btnScrollBar.BackgroundImage = null;

                btnScrollBar.BackColor = scrollBarBackColor;
                btnScrollBar.FlatAppearance.MouseOverBackColor = scrollBarBackColor;
                btnScrollBar.FlatAppearance.MouseDownBackColor = scrollBarBackColor;
            }
        }

        /// <summary>
        /// 滚动条bindingHwnd表格属性，滚动条找到对应表格的handle
        /// </summary>
        /// <param name="control"></param>
        public void Binding(System.Windows.Forms.Control control)
        {
            // The bar starts hidden and shows again only through scrollInfo.isVisible in
            // SetScrollProperty or through control_VisibleChanged.
            this.Visible = false;

            if (control.Visible)
            {
                this.Parent = control.Parent;
            }

            this.control = control;


            // The handle must exist before the event wiring below uses its methods, so the bound
            // control's type has to be one of the names matched in InitControl.
            InitControl(control);

            // Wired whatever isLeftRightBtnShow says: it reads false while this bar is hidden
            // above, and hidden buttons get no clicks anyway.
            btnLeft.MouseClick += scrollHandle.BtnLeft_MouseClick;
            btnRight.MouseClick += scrollHandle.BtnRight_MouseClick;

            this.control.KeyDown += scrollHandle.Control_KeyDown;
            // The parent is assigned again here whatever the bound control's visibility.
            // BringToFront then puts the bar above the bound control in that parent's z-order.
            this.Parent = control.Parent;

            // This lets the bar follow the bound control when it is shown later or moved into
            // another parent.
            control.VisibleChanged += control_VisibleChanged;
            this.BringToFront();

            // Reading Handle creates the window if needed. The stored handle is what the thumb
            // drag passes to GetScrollInfo.
            bindingHwnd = control.Handle;

            RefreshScroll();
        }

        void control_VisibleChanged(object sender, EventArgs e)
        {
            // The bar reparents and shows itself only when the bound control is visible and sits
            // in a different parent. A visible control already sharing the bar's parent leaves it
            // as it is.
            if (control.Visible && this.Parent != control.Parent)
            {
                this.Visible = true;
                this.Parent = control.Parent;
            }
        }

        private void InitControl(System.Windows.Forms.Control control)
        {
            if (control == null)
            {
                return;
            }
            // The match uses the exact runtime type name, not type checks, so a subclass with
            // another name matches no case. DataGridView and MyDataGridView share one handler, as
            // do Panel and MyPanel.
            switch (control.GetType().Name)
            {
                case "DataGridView":
                    scrollHandle = new DataGridViewScrollHandle(control, this);
                    break;
                case "MyDataGridView":
                    scrollHandle = new DataGridViewScrollHandle(control, this);
                    break;
                case "ListBox":
                    scrollHandle = new ListBoxScrollHandle(control, this);
                    break;
                case "Panel":
                case "MyPanel":
                    scrollHandle = new PanelScrollHandle(control, this);
                    break;
            }
        }

        /// <summary>
        /// 设置形状参数
        /// </summary>
        internal void SetScrollProperty()
        {
            // 初始化表头的宽度为 300
            ContentWidth = scrollInfo.contentWidth == 0 ? 300 : scrollInfo.contentWidth;

            // Visibility, position and width all come from scrollInfo, which MoveScrollBar also
            // writes back to.
            Visible = scrollInfo.isVisible;
            Location = scrollInfo.controlPos;

            // The SizeChanged handler is unhooked for this assignment so the width change does not
            // re-run RefreshScroll in the middle of applying the layout, then it is hooked again.
            SizeChanged -= MyScrollH_SizeChanged;
            this.Width = scrollInfo.controlWidth;
            SizeChanged += MyScrollH_SizeChanged;

            // 滑块的宽度
            btnScrollBar.Width = Math.Max(scrollInfo.scrollWidth, 1);
            // Only the thumb's X comes from scrollInfo.scrollBarPos; its Y is kept.
            btnScrollBar.Location = new System.Drawing.Point(scrollInfo.scrollBarPos, btnScrollBar.Location.Y);
            // The track width is the bar width minus two btnLength end buttons; for example, a
            // width of 241 gives 241 - 34 = 207.
            pnlBar.Width = this.Width - btnLength * 2;
            this.Height = btnLength;

            this.BringToFront();
        }

        /// <summary>
        /// Thumb-relative point where the drag started. Move events report coordinates relative to
        /// the thumb, which shifts with each move, so e.X - downPoint.X gives the step since the
        /// last move.
        /// </summary>
        private Point downPoint;
        private bool isMoveBar = false;
        internal IntPtr bindingHwnd;
        internal SI si;

        private void btnScrollBar_MouseDown(object sender, MouseEventArgs e)
        {
            downPoint = new Point(e.X, e.Y);
            isMoveBar = true;
            // moveUnit holds the last step applied for MyPanel and restarts at zero for each drag.
            moveUnit = 0;
            // This refreshes si from the bound window so that MoveScrollBar computes with the
            // current nMax and nPage.
            GetScrollInfo(bindingHwnd, SB_HORZ, ref si);
        }

        private void btnScrollBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMoveBar)
            {
                int moveDis = e.X - downPoint.X;

                {
                    // For MyPanel, a step is applied only when it differs from the last applied
                    // one by more than 5 pixels. With moveUnit 0, a step of 3 is ignored, and a
                    // step of 7 sets moveUnit to 7 and moves the thumb 7. Other types move on
                    // every event.
                    if (control.GetType().Name == "MyPanel" && Math.Abs(moveDis - moveUnit) > 5)
                    {
                        moveUnit = moveDis;
                        MoveScrollBar(moveDis);
                    }
                    else if (control.GetType().Name != "MyPanel")
                    {
                        MoveScrollBar(moveDis);
                    }
                }
            }
        }

        /// <summary>
        /// Shifts the thumb by moveDis, clamps it inside pnlBar and derives si.nPos. The three
        /// branches cover the left edge, the right edge and positions between them.
        /// </summary>
        internal void MoveScrollBar(int moveDis)
        {
            Point newDownPoint;
            Point lastBtnLocation = btnScrollBar.Location;

            newDownPoint = new Point(lastBtnLocation.X + moveDis, btnScrollBar.Location.Y);

            if (newDownPoint.X <= 0)
            {
                // At or past the left edge, the thumb rests at 0 and the position is 0.
                btnScrollBar.Location = new Point(0, newDownPoint.Y);
                si.nPos = 0;
            }
            else if (newDownPoint.X >= pnlBar.Width - btnScrollBar.Width)
            {
                // At or past the right edge, the thumb sits flush with the track end. The position
                // is nMax - nPage + btnLength + 1; for example, nMax 999 and nPage 200 give 999 -
                // 200 + 17 + 1 = 817.
                btnScrollBar.Location = new Point(pnlBar.Width - btnScrollBar.Width, newDownPoint.Y);
                si.nPos = (Int32)(si.nMax - si.nPage + btnLength + 1);
            }
            else
            {
                btnScrollBar.Location = newDownPoint;
                // The position is proportional, with the multiplication before the integer
                // division: X 50, nMax 1000 and track width 207 give 50000 / 207 = 241, truncated.
                si.nPos = (Int32)((btnScrollBar.Location.X) * si.nMax / ((pnlBar.Width)));
            }

            // The new thumb X is kept in scrollInfo so a later SetScrollProperty puts the thumb
            // back where it was dragged.
            scrollInfo.scrollBarPos = btnScrollBar.Location.X;

            // The handle then applies si.nPos to the bound control; the base ScrollHandle version
            // does nothing.
            scrollHandle.BindingData();
        }

        private void btnScrollBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag, so any later MouseMove is ignored until the next press on the thumb.
            isMoveBar = false;
        }

        private void btnLeft_MouseEnter(object sender, EventArgs e)
        {
            // The hover image wins. Without one, the image is cleared and the hover color shows
            // instead; MouseLeave restores the normal image or color the same way.
            if (btnLeftBackImageOver != null)
            {
                btnLeft.BackgroundImage = btnLeftBackImageOver;
            }
            else
            {
                btnLeft.BackgroundImage = null;
                btnLeft.BackColor = btnBackColorOver;
            }
        }

        private void btnLeft_MouseLeave(object sender, EventArgs e)
        {
            if (btnLeftBackImage != null)
            {
                btnLeft.BackgroundImage = btnLeftBackImage;
            }
            else
            {
                btnLeft.BackgroundImage = null;
                btnLeft.BackColor = btnBackColor;
            }
        }

        private void btnScrollBar_MouseEnter(object sender, EventArgs e)
        {
            if (scrollBarBackImageOver != null)
            {
                btnScrollBar.BackgroundImage = scrollBarBackImageOver;
            }
            else
            {
                btnScrollBar.BackgroundImage = null;
                btnScrollBar.BackColor = scrollBarBackColorOver;
            }
        }

        private void btnScrollBar_MouseLeave(object sender, EventArgs e)
        {
            if (scrollBarBackImage != null)
            {
                btnScrollBar.BackgroundImage = scrollBarBackImage;
            }
            else
            {
                btnScrollBar.BackgroundImage = null;
                btnScrollBar.BackColor = scrollBarBackColor;
            }
        }

        private void btnRight_MouseEnter(object sender, EventArgs e)
        {
            if (btnRightBackImageOver != null)
            {
                btnRight.BackgroundImage = btnRightBackImageOver;
            }
            else
            {
                btnRight.BackgroundImage = null;
                btnRight.BackColor = btnBackColorOver;
            }
        }

        private void btnRight_MouseLeave(object sender, EventArgs e)
        {
            if (btnRightBackImage != null)
            {
                btnRight.BackgroundImage = btnRightBackImage;
            }
            else
            {
                btnRight.BackgroundImage = null;
                btnRight.BackColor = btnBackColor;
            }
        }

        /// <summary>
        /// Every resize re-runs the refresh, except the width set in SetScrollProperty, which
        /// unhooks this handler.
        /// </summary>
        private void MyScrollH_SizeChanged(object sender, EventArgs e)
        {
            RefreshScroll();
        }

        /// <summary>
        /// 水平的的自绘滚动条的该表刷新方法
        /// </summary>
        public void RefreshScroll()
        {
            // This does nothing before Binding has created a handle.
            if (scrollHandle != null)
            {
                scrollHandle.RefreshScroll();
            }
        }

        #region windows api

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);


        [DllImport("user32.dll")]
        public static extern bool GetScrollInfo(IntPtr hwnd, int sb, ref SI si);



        [DllImport("user32.dll")]
        public static extern int SetScrollInfo(IntPtr hwnd, int sb, ref SI si, bool isRedraw);

        private const int WM_SETREDRAW = 0x000B;
        /// <summary>
        /// This length sizes both end buttons in SetScrollProperty, and MoveScrollBar adds it to
        /// the right-edge position.
        /// </summary>
        internal const int btnLength = 17;
        private Image btnLeftBackImage;
        private Image btnRightBackImage;
        private Image scrollBarBackImage;
        private Image scrollBackImage;
        private Image btnLeftBackImageOver;
        private Image btnRightBackImageOver;
        private Image scrollBarBackImageOver;
        /// <summary>
        /// Created in InitControl from the bound control's type; every scroll behaviour goes
        /// through it.
        /// </summary>
        private ScrollHandle scrollHandle;
        private System.Windows.Forms.Control control;
        /// <summary>
        /// The last drag step applied in MyPanel mode, reset on each thumb press.
        /// </summary>
        private int moveUnit;
        /// <summary>
        /// Shared layout state: SetScrollProperty reads it and MoveScrollBar writes scrollBarPos
        /// back to it.
        /// </summary>
        internal ScrollInfo scrollInfo;

        #endregion

        private void MyScrollH_Paint(object sender, PaintEventArgs e)
        {

        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlScroll;
        private ZenvovelButton btnLeft;
        private ZenvovelButton btnRight;
        private System.Windows.Forms.Panel pnlBar;
        private ZenvovelButton btnScrollBar;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking runs in reverse z-order. pnlBar, added first, is docked Fill last, so it takes
        /// the space left between btnLeft and btnRight, and the thumb moves inside it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyScrollH));
            this.pnlScroll = new System.Windows.Forms.Panel();
            this.pnlBar = new System.Windows.Forms.Panel();
            this.btnScrollBar = new ZenvovelButton();
            this.btnRight = new ZenvovelButton();
            this.btnLeft = new ZenvovelButton();
            this.pnlScroll.SuspendLayout();
            this.pnlBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlScroll
            // 
            this.pnlScroll.Controls.Add(this.pnlBar);
            this.pnlScroll.Controls.Add(this.btnRight);
            this.pnlScroll.Controls.Add(this.btnLeft);
            this.pnlScroll.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlScroll.Location = new System.Drawing.Point(0, 8);
            this.pnlScroll.Name = "pnlScroll";
            this.pnlScroll.Size = new System.Drawing.Size(241, 8);
            this.pnlScroll.TabIndex = 0;
            // 
            // pnlBar
            // 
            this.pnlBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBar.BackgroundImage")));
            this.pnlBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBar.Controls.Add(this.btnScrollBar);
            this.pnlBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBar.Location = new System.Drawing.Point(16, 0);
            this.pnlBar.Name = "pnlBar";
            this.pnlBar.Size = new System.Drawing.Size(209, 8);
            this.pnlBar.TabIndex = 2;
            // 
            // btnScrollBar
            // 
            this.btnScrollBar.Angle = 0;
            this.btnScrollBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScrollBar.BackgroundImage")));
            this.btnScrollBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnScrollBar.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnScrollBar.BrushColorTop = System.Drawing.Color.Blue;
            this.btnScrollBar.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnScrollBar.FilletRadius = 0;
            this.btnScrollBar.FlatAppearance.BorderSize = 0;
            this.btnScrollBar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScrollBar.IsSpecialBackColor = false;
            this.btnScrollBar.Location = new System.Drawing.Point(58, 0);
            this.btnScrollBar.Name = "btnScrollBar";
            this.btnScrollBar.Size = new System.Drawing.Size(58, 16);
            this.btnScrollBar.Style = ControlStyleEnum.Win8;
            this.btnScrollBar.TabIndex = 3;
            this.btnScrollBar.UseVisualStyleBackColor = true;
            this.btnScrollBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnScrollBar_MouseDown);
            this.btnScrollBar.MouseEnter += new System.EventHandler(this.btnScrollBar_MouseEnter);
            this.btnScrollBar.MouseLeave += new System.EventHandler(this.btnScrollBar_MouseLeave);
            this.btnScrollBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnScrollBar_MouseMove);
            this.btnScrollBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnScrollBar_MouseUp);
            // 
            // btnRight
            // 
            this.btnRight.Angle = 0;
            this.btnRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRight.BackgroundImage")));
            this.btnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRight.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnRight.BrushColorTop = System.Drawing.Color.Blue;
            this.btnRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRight.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnRight.FilletRadius = 0;
            this.btnRight.FlatAppearance.BorderSize = 0;
            this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRight.Font = new System.Drawing.Font("宋体", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRight.IsSpecialBackColor = false;
            this.btnRight.Location = new System.Drawing.Point(225, 0);
            this.btnRight.Name = "btnRight";
            this.btnRight.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnRight.Size = new System.Drawing.Size(16, 8);
            this.btnRight.Style = ControlStyleEnum.Win8;
            this.btnRight.TabIndex = 1;
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.MouseEnter += new System.EventHandler(this.btnRight_MouseEnter);
            this.btnRight.MouseLeave += new System.EventHandler(this.btnRight_MouseLeave);
            // 
            // btnLeft
            // 
            this.btnLeft.Angle = 0;
            this.btnLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLeft.BackgroundImage")));
            this.btnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLeft.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnLeft.BrushColorTop = System.Drawing.Color.Blue;
            this.btnLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLeft.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnLeft.FilletRadius = 0;
            this.btnLeft.FlatAppearance.BorderSize = 0;
            this.btnLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeft.Font = new System.Drawing.Font("宋体", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLeft.IsSpecialBackColor = false;
            this.btnLeft.Location = new System.Drawing.Point(0, 0);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnLeft.Size = new System.Drawing.Size(16, 8);
            this.btnLeft.Style = ControlStyleEnum.Win8;
            this.btnLeft.TabIndex = 0;
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.MouseEnter += new System.EventHandler(this.btnLeft_MouseEnter);
            this.btnLeft.MouseLeave += new System.EventHandler(this.btnLeft_MouseLeave);
            // 
            // MyScrollH
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlScroll);
            this.Name = "MyScrollH";
            this.Size = new System.Drawing.Size(241, 16);
            this.Load += new System.EventHandler(this.MyScrollH_Load);
            this.SizeChanged += new System.EventHandler(this.MyScrollH_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MyScrollH_Paint);
            this.pnlScroll.ResumeLayout(false);
            this.pnlBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// A plain set of appearance values that mirrors several MyScrollH properties. It holds data
    /// only and applies nothing by itself.
    /// </summary>
    public class MyScrollHStyle
    {
        public bool IsLeftRightBtnShow;
        public Image ScrollBarBackImage;
        public Image ScrollBarBackImageOver;
        public Image ScrollBackImage;
        public Color ScrollBackColor;
        public Color ScrollBarBackColor;
        public Color ScrollBarBackColorOver;
    }
}
