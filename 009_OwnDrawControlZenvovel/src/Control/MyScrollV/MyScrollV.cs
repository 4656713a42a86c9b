/*
 * Draws a custom vertical scroll bar as a user control that sits beside another WinForms control
 * and drives it through the Win32 scroll-info calls. Binding attaches the bar to a target, chooses
 * a ScrollHandle subclass from the target's runtime type name, and routes arrow clicks, wheel and
 * key input to that handler. The handler writes its computed geometry into scrollInfo, which
 * SetScrollProperty applies to the bar, track and thumb. Dragging runs the other way:
 * MoveScrollBarToNewLocation turns thumb pixels into si.nPos and the handler's BindingData passes
 * it on. The si struct needs cbSize and fMask set, on Load or in Binding, before any native call
 * reads it.
 */
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyTreeView;
using OwnDrawControl.Zenvovel.Control.MyListBox;
using OwnDrawControl.Zenvovel.Control.MyTestBox;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;
using System.Drawing;

namespace OwnDrawControl.Zenvovel.Control.MyScrollV
{
    /// <summary>
    /// 垂直滚动条，仿writePanel的垂直滚动条。
    /// 组成元素：上下按钮+滑块+滑动区域，垂直和水平方向都有滚动条时，交界处的覆盖层
    /// 
    /// 向控件发送数据-_-，系统仿真
    /// while (仍然需要更新)
    /// {
    ///		sbi.fMask = SIF_POS;
    ///		sbi.nPos = ptScrollPos.Y;
    ///		SetScrollInfo (hwnd, SB_VERT, &sbi, TRUE);
    ///		GetScrollInfo (hwnd, SB_VERT, &sbi);
    ///		ptScrollPos.Y = sbi.nPos;
    ///		更新窗口
    /// }
    /// 
    /// 接收控件变化，系统仿真
    /// case WM_VSCROLL:
    ///		switch (LOWORD (iParam))
    ///		{
    ///				case SB_THUMBTRACK: // 注意追踪框orz
    ///					sbi.fMask = SIF_TRACKPOS;
    ///					GetScrollInfo (hwnd, SB_VERT, &sbi);
    ///					ptScrollPos.Y = sbi.nTrackPos;
    ///			}
    ///          更新窗口
    /// </summary>
    public partial class MyScrollV : UserControl
    {
        /// <summary>
        /// 垂直方向滚动条
        /// </summary>
        public const int SB_VERT = 1;
        /// <summary>
        /// Sets the scroll range (nMin, nMax).
        /// </summary>
        public const int SIF_RANGE = 0X1;
        /// <summary>
        /// Sets the page size (nPage).
        /// </summary>
        public const int SIF_PAGE = 0x2;
        /// <summary>
        /// Sets the position of the scroll box. This value must be within the scroll range. 
        /// </summary>
        public const int SIF_POS = 0x4;
        /// <summary>
        /// window message: vertical scroll，相同于wm_vScroll“垂直滚动”消息
        /// </summary>
        public const int WM_VSCROLL = 0x115;
        /// <summary>
        /// 滚动框消息
        /// </summary>
        public const short SB_THUMBTRACK = 5;

        #region 变量
        /// <summary>
        /// 两侧按钮的长度
        /// </summary>
        internal const int btnLength = 17;

        /// <summary>
        /// 按下滑块触发的相关信息，坐标
        /// </summary>
        private Point downPoint = new Point();
        /// <summary>
        /// 鼠标是否点击了滑块
        /// </summary>
        private bool isMoveBar = false;
        
        /// <summary>
        /// 滚动条所关联的控件句柄
        /// </summary>
        private IntPtr bindingHwnd;

        /// <summary>
        /// fMask：操作方式
        /// nMin：滚动范围最小值，nMax：滚动范围最大值，nPos：滚动块在fMask所给范围内的位置
        /// 比如fMask为SIF_RANGE时，滚动框滚动范围为[nMin，nMax-(int)nPage+1]，窗口的滚动位置为[nMin,nMax-(int)nPage+1]，滚动条关联控件操作的行数为[0,nMax-nMin-(int)nPage]
        /// 比如fMask为SIF_POS时，滚动条滚动块的位置固定为nPos，控件到达该行数固定为nPos，控件关联的滚动条停滞不动，高度为nPage/nMax
        /// </summary>
        internal SI si;
        /// <summary>
        /// 滚动条相关的信息
        /// </summary>
        internal ScrollInfo scrollInfo = new ScrollInfo();

        /// <summary>
        /// 该滚动条所关联的控件
        /// </summary>
        private System.Windows.Forms.Control control;
        /// <summary>
        /// 不同控件对应的滚动条实现类对象
        /// </summary>
        private ScrollHandle scrollHandle;

        /// <summary>
        /// 上方按钮的背景图片
        /// </summary>
        private Image btnTopBackImage;

        /// <summary>
        /// 下方按钮的背景图片
        /// </summary>
        private Image btnBottomBackImage;

        /// <summary>
        /// 滚动条的背景图片
        /// </summary>
        private Image scrollBackImage;

        /// <summary>
        /// 滚动条滑块的背景图片
        /// </summary>
        private Image scrollBarBackImage;

        /// <summary>
        /// 上方按钮的背景图片,当鼠标进入这个控件是调用
        /// </summary>
        private Image btnTopBackImageOver;

        /// <summary>
        /// 下方按钮的背景图片,当鼠标进入这个控件是调用
        /// </summary>
        private Image btnBottomBackImageOver;

        /// <summary>
        /// 滚动条滑块的背景图片,当鼠标进入这个控件是调用
        /// </summary>
        private Image scrollBarBackImageOver;

        /// <summary>
        /// 滚动条的背景颜色
        /// </summary>
        private Color scrollBackColor = Color.FromArgb(80, 80, 80);
        /// <summary>
        /// 滚动条滑块的背景颜色
        /// </summary>
        private Color scrollBarBackColor = Color.FromArgb(179, 179, 179);
        /// <summary>
        /// 两侧按钮的背景颜色
        /// </summary>
        private Color btnBackColor = Color.FromArgb(80, 80, 80);
        /// <summary>
        /// 当鼠标进入时激活的背景颜色
        /// </summary>
        private Color btnBackColorOver = Color.FromArgb(80, 80, 80);
        /// <summary>
        /// 鼠标进入滑块时滑块的背景颜色
        /// </summary>
        private Color scrollBarBackColorOver = Color.FromArgb(179, 179, 179);
        #endregion

        #region 属性
        /// <summary>
        /// 滚动条所关联的控件句柄
        /// </summary>
        internal IntPtr BindingHwnd
        {
            get { return bindingHwnd; }
            set { bindingHwnd = value; }
        }

        /// <summary>
        /// 滚动条展示的宽度
        /// </summary>
        [Description("滚动条展示的宽度")]
        [Browsable(true)]
        public int ScrollShowWidth
        {
            get { return scrollShowWidth; }
            // Resizes the outer panel and both arrow buttons together; the thumb and this
            // control's own Width are left as they are, and the constructor sets Width to
            // btnLength (17), not to this value.
            set { scrollShowWidth = value; pnlScroll.Width = scrollShowWidth; btnTop.Width = scrollShowWidth; btnBottom.Width = scrollShowWidth; }
        }
        /// <summary>
        /// The default of 8 matches the designer width of pnlScroll and of the arrow buttons.
        /// </summary>
        private int scrollShowWidth = 8;


        /// <summary>
        /// 当垂直和水平方向上都有滚动条时，交接处需要的颜色覆盖
        /// </summary>
        [Description("当垂直和水平都有滚动条时，交接处需要特定的颜色覆盖")]
        [Browsable(true)]
        public Color OtherColor
        {
            // Nothing is stored here; the colour lives in btnOther.BackColor, the disabled corner
            // button docked at the bottom of pnlScroll.
            get { return btnOther.BackColor; }
            set { btnOther.BackColor = value; }
        }

        /// <summary>
        /// 上方按钮的背景图片
        /// </summary>
        [Browsable(true)]
        [Description("上方按钮的背景图片")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image BtnTopBackImage
        {
            // The image setters only store the image and repaint; the child buttons take it up
            // when InitWinForm runs or when their MouseEnter and MouseLeave handlers fire.
            get { return btnTopBackImage; }
            set { btnTopBackImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 下方按钮的背景图片
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("下方按钮的背景图片")]
        public Image BtnBottomBackImage
        {
            get { return btnBottomBackImage; }
            set { btnBottomBackImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 滚动条的背景图片
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("滚动条的背景图片")]
        public Image ScrollBackImage
        {
            get { return scrollBackImage; }
            set { scrollBackImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 滚动条滑块的背景图片
        /// </summary>
        [Browsable(true)]
        [Description("滑块的背景图片")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ScrollBarBackImage
        {
            get { return scrollBarBackImage; }
            set { scrollBarBackImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 上方按钮的背景图片,当鼠标进入这个控件是调用
        /// </summary>
        [Browsable(true)]
        [Description("鼠标进入上方按钮的背景图片")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image BtnTopBackImageOver
        {
            get { return btnTopBackImageOver; }
            set { btnTopBackImageOver = value; this.Invalidate(); }
        }

        /// <summary>
        /// 下方按钮的背景图片,当鼠标进入这个控件是调用
        /// </summary>
        [Browsable(true)]
        [Description("鼠标进入下方按钮的背景图片")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image BtnBottomBackImageOver
        {
            get { return btnBottomBackImageOver; }
            set { btnBottomBackImageOver = value; this.Invalidate(); }
        }

        /// <summary>
        /// 滚动条滑块的背景图片,当鼠标进入这个控件是调用
        /// </summary>
        [Browsable(true)]
        [Description("鼠标进入滑块的背景图片")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Image ScrollBarBackImageOver
        {
            get { return scrollBarBackImageOver; }
            set { scrollBarBackImageOver = value; this.Invalidate(); }
        }

        /// <summary>
        /// 滚动条的风格
        /// </summary>
        [Browsable(true)]
        [Description("滚动条适用windows系统")]
        public ControlStyleEnum Style
        {
            // Reads and writes ControlStyle.ScrollStyle rather than a field of this control, so
            // the value is kept wherever that member keeps it.
            get { return ControlStyle.ScrollStyle; }
            set { ControlStyle.ScrollStyle = value; this.Invalidate(); }
        }

        private ControlStyleEnum style = ControlStyleEnum.Win8;

        /// <summary>
        /// 滚动条的背景颜色
        /// </summary>
        [Browsable(true)]
        [Description("滚动条的背景颜色")]
        public Color ScrollBackColor
        {
            get { return scrollBackColor; }
            // Applies the colour at once to pnlScroll and to this control; pnlBar takes it from
            // the field only in InitWinForm.
            set { scrollBackColor = value; pnlScroll.BackColor = value; this.BackColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 滚动条滑块的背景颜色
        /// </summary>
        [Browsable(true)]
        [Description("滚动条滑块的背景颜色")]
        public Color ScrollBarBackColor
        {
            get { return scrollBarBackColor; }
            // Unlike the image setters, this one paints the thumb at once as well as storing the
            // value.
            set { scrollBarBackColor = value; btnScrollBar.BackColor = scrollBarBackColor; this.Invalidate(); }
        }

        /// <summary>
        /// 滚动条两侧按钮的背景颜色
        /// </summary>
        [Browsable(true)]
        [Description("两侧按钮的背景颜色")]
        public Color BtnBackColor
        {
            get { return btnBackColor; }
            // Only stored; the arrow buttons receive it through InitWinForm and through their
            // MouseLeave handlers.
            set { btnBackColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 两侧按钮在鼠标进入时的背景颜色
        /// </summary>
        [Browsable(true)]
        [Description("两侧按钮在点击时的背景颜色")]
        public Color BtnBackColorOver
        {
            get { return btnBackColorOver; }
            // Read by the arrow buttons' MouseEnter handlers when no hover image is set.
            set { btnBackColorOver = value; this.Invalidate(); }
        }

        /// <summary>
        /// 滚动条滑块在点击后的颜色
        /// </summary>
        [Browsable(true)]
        [Description("滚动条滑块在点击后的颜色")]
        public Color ScrollBarBackColorOver
        {
            get { return scrollBarBackColorOver; }
            // Also becomes the thumb's flat pressed colour, but InitWinForm overwrites that
            // pressed colour with scrollBarBackColor when no thumb image is set.
            set { scrollBarBackColorOver = value; btnScrollBar.FlatAppearance.MouseDownBackColor = scrollBarBackColorOver; this.Invalidate(); }
        }

        /// <summary>
        /// 是否显示两侧按钮
        /// </summary>
        [Browsable(true)]
        [Description("是否显示两侧按钮")]
        public bool isLeftRightBtnShow
        {
            // True only when both arrow buttons are visible; the setter shows or hides both
            // together.
            get { return btnTop.Visible && btnBottom.Visible; }
            set { btnTop.Visible = btnBottom.Visible = value; this.Invalidate(); }
        }
        #endregion

        /// <summary>
        /// 滚动条信息
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SI
        {
            /// <summary>
            /// Field order and 32-bit sizes follow the Win32 SCROLLINFO layout, so the struct is 28
            /// bytes and can be passed by ref to GetScrollInfo and SetScrollInfo; cbSize must hold
            /// that size.
            /// </summary>
            public uint cbSize;
            /// <summary>
            /// Bit set of SIF_RANGE, SIF_PAGE and SIF_POS choosing which of the fields below a
            /// native call reads or fills.
            /// </summary>
            public uint fMask;
            public int nMin;
            public int nMax;
            /// <summary>
            /// Page size in range units; MoveScrollBarToNewLocation uses it for the bottom limit of
            /// nPos.
            /// </summary>
            public uint nPage;
            public int nPos;
            /// <summary>
            /// Live thumb position while the native thumb is being dragged.
            /// </summary>
            public int nTrackPos;
        }

        /// <summary>
        /// 构造函数，初始化滚动条宽度
        /// </summary>
        public MyScrollV()
        {
            InitializeComponent();
            // Set after InitializeComponent, so it replaces the designer width of 16.
            this.Width = btnLength;
        }

        #region 获取和设置滚动条相关信息
        /// <summary>
        /// 取得滚动条的信息
        /// </summary>
        /// <param name="hwnd">所绑定的控件句柄</param>
        /// <param name="sb">滚动条</param>
        /// <param name="si">滚动条相关信息</param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern bool GetScrollInfo(IntPtr hwnd, int sb, ref SI si);
        /// <summary>
        /// 设置滚动条的信息
        /// </summary>
        /// <param name="hwnd">所绑定的控件句柄</param>
        /// <param name="sb">滚动条</param>
        /// <param name="si">滚动条信息</param>
        /// <param name="isRedraw">是否刷新</param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern int SetScrollInfo(IntPtr hwnd, int sb, ref SI si, bool isRedraw);

        /// <summary>
        /// Shifts a window's client content by x and y pixels; the two rectangles are passed as raw
        /// pointers.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ScrollWindow(IntPtr hwnd, Int32 x, Int32 y, IntPtr rect, IntPtr clipRect);

        /// <summary>
        /// Queues a window message for the given window without waiting for it to be handled; the
        /// scroll code and position go in as separate 16-bit arguments.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hwnd, Int32 wm, Int16 sb, Int16 pos, Int32 a);

        /// <summary>
        /// Shows or hides one of a window's native scroll bars, chosen by wBar such as SB_VERT.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ShowScrollBar(IntPtr hwnd, Int32 wBar, bool bShow);
        #endregion

        #region 方法
        /// <summary>
        /// 滚动条初始化
        /// </summary>
        private void MyScroll_Load(object sender, EventArgs e)
        {
            // cbSize must equal the struct size (28 bytes) before any native scroll-info call;
            // Binding tests it for 0 to tell whether this setup has run yet.
            si.cbSize = (uint)(Marshal.SizeOf(si));
            // 1 | 2 | 4 = 7, so one GetScrollInfo call fills range, page and position together.
            si.fMask = SIF_RANGE | SIF_PAGE | SIF_POS;
            // Turns on owner painting with double buffering and repaint on resize.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// winForm界面下，滚动条按键背景、颜色等初始化
        /// </summary>
        internal void InitWinForm()
        {
            // For each part a set image wins; otherwise the image is cleared and the colour goes
            // to BackColor and to the flat hover and pressed colours, so the flat button keeps one
            // colour under the mouse.
            if (btnTopBackImage != null)
            {
                btnTop.BackgroundImage = btnTopBackImage;
            }
            else
            {
                btnTop.BackgroundImage = null;
                btnTop.BackColor = btnBackColor;
                btnTop.FlatAppearance.MouseOverBackColor = btnBackColor;
                btnTop.FlatAppearance.MouseDownBackColor = btnBackColor;

            }
            if (btnBottomBackImage != null)
            {
                btnBottom.BackgroundImage = btnBottomBackImage;
            }
            else
            {
                btnBottom.BackgroundImage = null;
                btnBottom.BackColor = btnBackColor;
                btnBottom.FlatAppearance.MouseOverBackColor = btnBackColor;
                btnBottom.FlatAppearance.MouseDownBackColor = btnBackColor;
            }
            // The track is a Panel, which has no flat hover or pressed colours, so only BackColor
            // is set.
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
                // Stretching fits the image to the thumb, whose height SetScrollProperty changes
                // with the page size.
                btnScrollBar.BackgroundImageLayout = ImageLayout.Stretch;
                btnScrollBar.BackColor = Color.Red;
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
        /// 绑定滚动条所要依附的控件
        /// </summary>
        /// <param name="control"></param>
        public void Binding(System.Windows.Forms.Control control)
        {
            // Kept hidden here; SetScrollProperty later sets Visible from scrollInfo.isVisible.
            this.Visible = false;
            // Joins the target's parent only when the target is visible, so bar and target share
            // one coordinate space; for a hidden target control_VisibleChanged does this later.
            if (control.Visible)
            {
                this.Parent = control.Parent;
            }
            // If Binding runs before the Load event has fired, cbSize is still 0 and the si setup
            // is done here.
            if (si.cbSize == 0)
            {
                this.MyScroll_Load(null, null);
            }
            // control must be stored before InitControl, and InitControl must assign scrollHandle
            // before the handler's methods are hooked below.
            this.control = control;
            this.InitControl(control);
            // Arrow clicks are always wired: isLeftRightBtnShow reads false while this bar is
            // hidden above, and hidden buttons get no clicks anyway.
            btnTop.MouseClick += scrollHandle.BtnTop_MouseClick;
            btnBottom.MouseClick += scrollHandle.BtnBottom_MouseClick;
            // Wheel and key input on the target go to the same handler that this bar and pnlBar
            // reach through MyScrollV_MouseWheel.
            this.control.MouseWheel += scrollHandle.Control_MouseWheel;
            this.control.KeyDown += scrollHandle.Control_KeyDown;
            control.VisibleChanged += new EventHandler(control_VisibleChanged);
            this.BringToFront();
            // Reading Handle creates the target's window handle if it has none yet, giving the
            // native calls a real hwnd.
            bindingHwnd = control.Handle;

            // Runs once control, handle and event hookups are all in place.
            scrollHandle.RefreshScroll();
        }

        void control_VisibleChanged(object sender, EventArgs e)
        {
            //绑定的控件的可视化属性改变后，滚动条也跟着改变
            if (control.Visible && this.Parent != control.Parent)
            {
                this.Parent = control.Parent;
                Visible = true;
            }
        }

        /// <summary>
        /// 根据控件类型的不同 生成不同的滚动条处理类
        /// </summary>
        /// <param name="control"></param>
        private void InitControl(System.Windows.Forms.Control control)
        {
            if (control == null)
            {
                return;
            }
            // Matching uses the exact runtime type name, so a subclass of a listed type, or any
            // type not listed, leaves scrollHandle as it was.
            string type = control.GetType().Name;
            switch (type)
            {
                // Framework types and their My* counterparts share a handler; only MyTreeView maps
                // to TreeViewScrollHandle and only RichTextBox to RichTextBoxHandle.
                case "DataGridView":
                    scrollHandle = new DataGridViewScrollHandle(control, this);
                    break;
                case "MyDataGridView":
                    scrollHandle = new DataGridViewScrollHandle(control, this);
                    break;
                case "ListBox":
                    scrollHandle = new ListBoxScrollHandle(control, this);
                    break;
                case "MyListBox":
                    scrollHandle = new ListBoxScrollHandle(control, this);
                    break;
                case "Panel":
                    scrollHandle = new PanelScrollHandle(control, this);
                    break;
                case "MyPanel":
                    scrollHandle = new PanelScrollHandle(control, this);
                    break;
                case "MyTreeView":
                    scrollHandle = new TreeViewScrollHandle(control, this);
                    break;
                case "RichTextBox":
                    scrollHandle = new RichTextBoxHandle(control, this);
                    break;
            }
        }

        /// <summary>
        /// 根据不同控件算出的滚动条属性初始化滚动条显示
        /// </summary>
        internal void SetScrollProperty()
        {
            // Applies the geometry the handler wrote into scrollInfo, so it has to run after the
            // handler has recalculated.
            this.Visible = scrollInfo.isVisible;
            this.Location = scrollInfo.controlPos;
            // When the corner cover btnOther is visible the bar grows by btnLength to reach the
            // corner: a controlHeight of 200 gives a 217-pixel bar.
            this.Height = scrollInfo.controlHeight + (btnOther.Visible ? MyScrollV.btnLength : 0);
            // Keeps the thumb at least 1 pixel high, so a very large range never gives a zero or
            // negative height.
            btnScrollBar.Height = Math.Max(scrollInfo.scrollBarHeight, 1);
            // Only Y comes from scrollInfo; X keeps the designer value.
            btnScrollBar.Location = new Point(btnScrollBar.Location.X, scrollInfo.scrollBarPos);
            pnlBar.Height = scrollInfo.pnlBarHeight;
            this.BringToFront();
        }

        /// <summary>
        /// 滚动条按钮的鼠标按下处理
        /// </summary>
        private void btnScrollBar_MouseDown(object sender, MouseEventArgs e)
        {
            // downPoint is in thumb coordinates: the grab point inside the thumb.
            downPoint = new Point(e.X, e.Y);
            isMoveBar = true;
            // Refreshes si from the target's native scroll bar using the mask set on load, so the
            // drag uses current nMax and nPage.
            GetScrollInfo(control.Handle, SB_VERT, ref si);
        }

        /// <summary>
        /// 滚动滑块的鼠标移动处理
        /// </summary>
        private void btnScrollBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMoveBar)
            {
                // e.Y is relative to the thumb, which moves with each step, so distance is how far
                // the pointer has left the grab point: grab at Y=10, then pointer at Y=15 moves
                // the thumb 5 down, after which the same pointer reads Y=10 again.
                int distance = e.Y - downPoint.Y;
                this.MoveScrollBar(distance);
            }
        }

        /// <summary>
        /// 滚动滑块的移动
        /// </summary>
        /// <param name="distance">垂直方向移动的距离</param>
        internal void MoveScrollBar(int distance)
        {
            // Moves the thumb and si first; BindingData then passes si to the target through the
            // handler.
            MoveScrollBarToNewLocation(distance);
            scrollHandle.BindingData();
        }

        /// <summary>
        /// 上下滑动滚动条时,滑块移动到新的位置
        /// 并更新si
        /// </summary>
        internal void MoveScrollBarToNewLocation(int distance)
        {
            // Three cases: above the track clamps to 0, past the bottom clamps to the last thumb
            // position, and anything else scales pixels to a position.
            Point newLocation = btnScrollBar.Location;
            Point loc = new Point(newLocation.X, btnScrollBar.Location.Y + distance);
            if (loc.Y <= 0)
            {
                btnScrollBar.Location = new Point(loc.X, 0);
                // The top case gives nPos 0, not nMin.
                si.nPos = 0;
            }
            else if (loc.Y >= pnlBar.Height - btnScrollBar.Height)
            {
                btnScrollBar.Location = new Point(loc.X, pnlBar.Height - btnScrollBar.Height);
                // At the bottom nPos is the largest position one page allows: nMax 100 and nPage
                // 20 give 100 - 20 + 1 = 81.
                si.nPos = (int)(si.nMax - si.nPage + 1);
            }
            else
            {
                btnScrollBar.Location = loc;
                // a is track pixels per unit of nMax: with pnlBar 152 high and nMax 100, a is
                // 1.52, and a thumb at Y 60 gives nPos (int)(60 / 1.52) = 39.
                double a = pnlBar.Height / (double)si.nMax;
                si.nPos = (int)(btnScrollBar.Location.Y / a);
            }
            // Copies the clamped pixel position back so scrollInfo matches the drawn thumb.
            scrollInfo.scrollBarPos = btnScrollBar.Location.Y;
        }

        /// <summary>
        /// 滚动条按钮的鼠标按下释放了
        /// </summary>
        private void btnScrollBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag; later MouseMove events on the thumb are ignored until the next
            // MouseDown.
            isMoveBar = false;
        }

        /// <summary>
        /// A hover image wins; without one the button shows btnBackColorOver, and MouseLeave
        /// restores the normal image or colour the same way.
        /// </summary>
        private void btnTop_MouseEnter(object sender, EventArgs e)
        {
            if (btnTopBackImageOver != null)
            {
                btnTop.BackgroundImage = btnTopBackImageOver;
            }
            else
            {
                btnTop.BackgroundImage = null;
                btnTop.BackColor = btnBackColorOver;
            }
        }

        private void btnTop_MouseLeave(object sender, EventArgs e)
        {
            if (btnTopBackImage != null)
            {
                btnTop.BackgroundImage = btnTopBackImage;
            }
            else
            {
                btnTop.BackgroundImage = null;
                btnTop.BackColor = btnBackColor;
            }
        }

        /// <summary>
        /// Same swap for the thumb, using the hover image or scrollBarBackColorOver and restoring
        /// on leave.
        /// </summary>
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

        /// <summary>
        /// Same swap for the lower arrow button as for the upper one.
        /// </summary>
        private void btnBottom_MouseEnter(object sender, EventArgs e)
        {
            if (btnBottomBackImageOver != null)
            {
                btnBottom.BackgroundImage = btnBottomBackImageOver;
            }
            else
            {
                btnBottom.BackgroundImage = null;
                btnBottom.BackColor = btnBackColorOver;
            }
        }

        private void btnBottom_MouseLeave(object sender, EventArgs e)
        {
            if (btnBottomBackImage != null)
            {
                btnBottom.BackgroundImage = btnBottomBackImage;
            }
            else
            {
                btnBottom.BackgroundImage = null;
                btnBottom.BackColor = btnBackColor;
            }
        }

        private void MyScrollV_SizeChanged(object sender, EventArgs e)
        {
            // Every size change of this bar asks the handler to recompute; before Binding there is
            // no handler and this does nothing.
            RefreshScroll();
        }

        /// <summary>
        /// The designer wires this to both this control and pnlBar; it forwards the wheel to the
        /// handler that Binding created.
        /// </summary>
        public void MyScrollV_MouseWheel(object sender, MouseEventArgs e)
        {
            this.scrollHandle.Control_MouseWheel(sender, e);
        }
        #endregion

        public void RefreshScroll()
        {
            // Guards the calls that can come before Binding, such as the designer-time
            // SizeChanged.
            if (scrollHandle != null)
            {
                scrollHandle.RefreshScroll();
            }
        }

        /// <summary>
        /// 控件获得焦点
        /// </summary>
        internal bool isFocused()
        {
            // True when any of the five child parts holds focus; the corner cover btnOther is not
            // checked.
            return btnTop.Focused || btnBottom.Focused || pnlScroll.Focused || pnlBar.Focused || btnScrollBar.Focused;
        }
    }

    /// <summary>
    /// 用来进行属性配置时使用
    /// </summary>
    public class MyScrollVStyle
    {
        /// <summary>
        /// 是否显示两侧按钮
        /// </summary>
        public bool IsLeftRightBtnShow;
        /// <summary>
        /// 滚动条滑块的背景图片
        /// </summary>
        public Image ScrollBarBackImage;
        /// <summary>
        /// 滚动条滑块的背景图片,当鼠标进入这个控件是调用
        /// </summary>
        public Image ScrollBarBackImageOver;
        /// <summary>
        /// 滚动条的背景图片
        /// </summary>
        public Image ScrollBackImage;
        /// <summary>
        /// 滚动条的背景颜色
        /// </summary>
        public Color ScrollBackColor;
        /// <summary>
        /// 滚动条滑块的背景颜色
        /// </summary>
        public Color ScrollBarBackColor;
        /// <summary>
        /// 鼠标进入滑块时滑块的背景颜色
        /// </summary>
        public Color ScrollBarBackColorOver;
        /// <summary>
        /// 当垂直和水平方向上都有滚动条时，交接处需要的颜色覆盖
        /// </summary>
        public Color OtherColor;
        /// <summary>
        /// 滚动条展示的宽度
        /// </summary>
        public int ScrollWidth;
    }
}
