/*
 * Replaces the painting of a WinForms TabControl with custom drawing of the background, the tab
 * headers, the border, close marks and the native scroll arrows. OnPaint hands a Graphics to
 * DrawTabContrl, which picks a drawing path by Style: Style1 draws rounded, slanted tab shapes
 * with the selected tab painted last and then a border, and Style2 draws flat blocks with a
 * pointer under the selected tab. The native arrows child window is located with FindWindowEx and
 * subclassed by the nested NativeWindow, whose WM_PAINT handler calls back into
 * OnPaintUpDownButton. The fields tabBackColor and tabForeColor are shared scratch state that must
 * be set before each tab is rendered. Mouse-down hit tests the close marks, removes the page and
 * restores the selection through LastIndex.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Text;

namespace OwnDrawControl.Zenvovel.Control.MyTabControl
{
    /// <summary>
    /// 绘制TabControl的类
    /// </summary>
    public class TabControlEx : TabControl
    {
        /// <summary>
        /// Signature of the callback kept in closeDelegate; TabControlEx_MouseClick calls it with
        /// the TabPage.Name of the page about to be removed.
        /// </summary>
        public delegate void CloseDelegate(String name);

        /// <summary>
        /// Window class name that FindUpDownButton searches for among this control's direct child
        /// windows; it is the class of the common-controls up-down (scroll arrows) control.
        /// </summary>
        private const String UpDownButtonClassName = "msctls_updown32";
        /// <summary>
        /// Key into the inherited Events list. It is a single static object, so adding, removing
        /// and looking up a handler all use the same key on every instance.
        /// </summary>
        private static readonly object EventPaintUpDownButton = new object();
        /// <summary>
        /// Subclassing wrapper for the arrows child window. It is created lazily once that child
        /// exists, disposed and set to null in OnHandleDestroyed, and null means no wrapper is
        /// attached.
        /// </summary>
        private UpDownButtonNativeWindow _upDownButtonNativeWindow;
        /// <summary>
        /// When true, RenderTabBackgroundInternal fills Style1 tabs with a fixed four-colour
        /// gradient instead of the solid tabBackColor.
        /// </summary>
        private Boolean isRender = false;//是否进行渲染
        private Image headerBackGroundImage;//标签头区域的背景图片
        private Image selectImage;//选中时的图片
        /// <summary>
        /// Read by DrawTabContrl to pick the drawing path; choosing Style2 also sets slopeDis to 0.
        /// </summary>
        private StyleEnum style = StyleEnum.Style1;//样式
        /// <summary>
        /// Scratch colours that the header loops set just before each tab is drawn.
        /// RenderTabBackgroundInternal reads tabBackColor, so the assignment has to come before
        /// that call.
        /// </summary>
        private Color tabBackColor;
        private Color tabForeColor;
        /// <summary>
        /// Controls both the drawing of close marks and the hit test in TabControlEx_MouseClick;
        /// while false the mouse-down handler returns at once.
        /// </summary>
        private Boolean isCloseEnable = false;//是否启用关闭

        //渲染时的颜色和图片大小
        private Color arrowColor = Color.FromArgb(236, 233, 216);
        /// <summary>
        /// Defaults for the unselected and selected tab headers. The selected values are copied
        /// into the scratch fields before the selected tab is drawn.
        /// </summary>
        private Color tabHeaderBackColor = Color.FromArgb(251, 251, 251);
        private Color tabHeaderForeColor = Color.Black;
        private Color tabHeaderSelectedBackColor = Color.FromArgb(238, 238, 238);
        private Color tabHeaderSelectedForeColor = Color.Red;
        /// <summary>
        /// Backs the overridden BackColor property; the setter below stores only here and does not
        /// pass the value to the base control.
        /// </summary>
        private Color backColor = Color.FromArgb(230, 230, 230);
        private Color borderColor = Color.FromArgb(172, 168, 153);
        /// <summary>
        /// Horizontal run of the slanted right edge in CreateTabPath. Half of it is subtracted at
        /// the top corner and half is added at the bottom corner, so with 20 the top corner sits 10
        /// pixels inside Right and the bottom corner 10 pixels outside it.
        /// </summary>
        private short slopeDis = 20;//倾斜的位移
        /// <summary>
        /// Used as the diameter of the corner arcs in CreateTabPath; half of it is the inset
        /// applied to tab images and text.
        /// </summary>
        private int radius = 12;//圆角的大小
        private Rectangle tabPageRect = new Rectangle();
        /// <summary>
        /// Feeds the DisplayRectangle override and the Style2 header height, where the top and
        /// bottom values are subtracted along with TabSplit.
        /// </summary>
        private Padding tabPagePadding = new Padding(4, 4, 4, 4);//tabPage的padding
        private Color tabTitleSplitColor = Color.FromArgb(51, 51, 51);//标题头分隔的颜色
        /// <summary>
        /// Invoked with the page name before a close click removes that page; a null value is
        /// skipped.
        /// </summary>
        public CloseDelegate closeDelegate;
        /// <summary>
        /// Selected index recorded at the end of each mouse-down that passes the isCloseEnable
        /// check; the close logic uses it to restore the selection.
        /// </summary>
        public int LastIndex;
        /// <summary>
        /// Tabs whose index is below this value get no close mark and ignore close clicks, so the
        /// default of 2 keeps the first two tabs.
        /// </summary>
        private int minTabCount = 2;
        /// <summary>
        /// Gap in pixels between the Style2 header strip and the page area, subtracted when the
        /// header band and each tab rectangle are sized.
        /// </summary>
        private int tabSplit = 12;

        [Browsable(true)]
        [Description("tabControl标题栏与tabpage之间的间隔，默认为12")]
        public int TabSplit
        {
            get { return this.tabSplit; }
            // The setter does not call Invalidate, so a new value shows only on the next repaint;
            // the same holds for the other setters without an Invalidate call.
            set { this.tabSplit = value; }
        }
        /// <summary>
        /// 是否启用Tab页的关闭功能
        /// </summary>
        [Description("Tab页最小保留的数量，index小于该数量是不能出现关闭按钮，默认为fasle")]
        [Browsable(true)]
        public bool IsCloseEnable
        {
            get { return isCloseEnable; }
            set { isCloseEnable = value; }
        }

        /// <summary>
        /// 最低的标签数量
        /// </summary>
        [Browsable(true)]
        [Description("Tab页最小保留的数量，index小于该数量是不能出现关闭按钮，默认为2")]
        public int MinTabCount
        {
            get { return minTabCount; }
            set { minTabCount = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public TabControlEx()
        {
            // Turns on UserPaint and double buffering so OnPaint draws the whole control instead
            // of the native tab control.
            SetStyles();
            // Close handling is tied to MouseDown, not Click, and the handler runs for any mouse
            // button.
            this.MouseDown += new MouseEventHandler(TabControlEx_MouseClick);
        }

        /// <summary>
        /// 绘制向上向下按钮的事件
        /// </summary>
        public event UpDownButtonPaintEventHandler PaintUpDownButton
        {
            // Handlers are stored in the component's Events list under EventPaintUpDownButton;
            // OnPaintUpDownButton looks them up there and raises them after its own drawing.
            add { this.Events.AddHandler(EventPaintUpDownButton, value); }
            remove { this.Events.RemoveHandler(EventPaintUpDownButton, value); }
        }

        /// <summary>
        /// 获取TabPage绘制的区域：宽和高增加8个像素，x和y部署向左向上位移4个像素
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                // The page area is grown by 4 on each side and then shrunk by tabPagePadding. For
                // example, a base rectangle of X=4, Y=29, W=192, H=167 with the default padding of
                // 4 on every side comes back unchanged, while a padding of 0 gives X=0, Y=25,
                // W=200, H=175.
                Rectangle rect = base.DisplayRectangle;
                return new Rectangle(
                    rect.Left - 4 + tabPagePadding.Left,
                    rect.Top - 4 + tabPagePadding.Top,
                    rect.Width + 8 - tabPagePadding.Left - tabPagePadding.Right,
                    rect.Height + 8 - tabPagePadding.Top - tabPagePadding.Bottom);
            }
        }

        /// <summary>
        /// TabPage的Padding值
        /// </summary>
        [Browsable(true)]
        [Description("TabPage的Padding值")]
        public Padding TabPagePadding
        {
            get { return this.tabPagePadding; }
            // The setter neither invalidates nor relayouts, so the page bounds are only recomputed
            // when the base control next asks for DisplayRectangle.
            set { tabPagePadding = value; }
        }

        /// <summary>
        /// 圆角半径
        /// </summary>
        [Description("标题头的弧度")]
        [Browsable(true)]
        public int Radius
        {
            get { return radius; }
            set { radius = value; }
        }

        /// <summary>
        /// 倾斜的位移长度
        /// </summary>
        [Description("标题头倾斜的位移长度")]
        [Browsable(true)]
        public short SlopeDis
        {
            get { return slopeDis; }
            set { slopeDis = value; }
        }

        /// <summary>
        /// 上下箭头颜色
        /// </summary>
        [Description("TabControl箭头的颜色")]
        [Browsable(true)]
        public Color ArrowColor
        {
            get { return arrowColor; }
            set { arrowColor = value; }
        }

        #region 自定义样式，Style1表示列表，Style2表示Tab页
        /// <summary>
        /// 是否进行渲染
        /// </summary>
        [Browsable(true)]
        [Description("是否对tab header进行渲染")]
        public Boolean IsRender
        {
            // Affects only RenderTabBackgroundInternal, which means only Style1 tabs.
            set { isRender = value; }
            get { return isRender; }
        }
        
        /// <summary>
        /// 选择项的颜色
        /// </summary>
        [Description("tab标头的背景颜色")]
        [DefaultValue(typeof(Color), "236, 233, 216")]
        public Color TabHeaderBackColor
        {
            get { return tabHeaderBackColor; }
            set
            {
                tabHeaderBackColor = value;
                // Invalidate(true) also repaints the child tab pages, not just the header area.
                this.Invalidate(true);
            }
        }

        /// <summary>
        /// 选中Tab选项的经文颜色
        /// </summary>
        [Browsable(true)]
        [Description("tab标头的前景颜色")]
        public Color TabHeaderForeColor
        {
            get { return tabHeaderForeColor; }
            set { tabHeaderForeColor = value; }
        }

        /// <summary>
        /// 选择项的颜色
        /// </summary>
        [Browsable(true)]
        [Description("tab标头选中时的背景颜色")]
        public Color TabHeaderSelectedBackColor
        {
            get { return tabHeaderSelectedBackColor; }
            set { tabHeaderSelectedBackColor = value; }
        }

        /// <summary>
        /// 选中的前景颜色
        /// </summary>
        [Browsable(true)]
        [Description("tab标头选中时的前景颜色")]
        public Color TabHeaderSelectedForeColor
        {
            get { return tabHeaderSelectedForeColor; }
            set { tabHeaderSelectedForeColor = value; }
        }

        /// <summary>
        /// 背景颜色
        /// </summary>
        [Description("TabControl的背景颜色")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(typeof(Color), "234, 247, 254")]
        public override Color BackColor
        {
            get
            {
                // Both accessors use the private backColor field; every fill in this class that
                // mentions the back colour reads that field.
                return backColor;
            }
            set
            {
                backColor = value;
                this.Invalidate(true);
            }
        }

        /// <summary>
        /// 边框的颜色
        /// </summary>
        [Description("TabControl边框的颜色")]
        [DefaultValue(typeof(Color), "172, 168, 153")]
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                this.Invalidate(true);
            }
        }

        /// <summary>
        /// 标题头分隔栏的颜色
        /// </summary>
        [DefaultValue(typeof(Color), "51 51, 51")]
        [Description("tab标头分隔的颜色")]
        public Color TabTitleSplitColor
        {
            get { return tabTitleSplitColor; }
            set { tabTitleSplitColor = value; }
        }

        /// <summary>
        /// 背景图片
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("tab标头的背景图片")]
        [Browsable(true)]
        public Image HeaderBackGroundImage
        {
            get { return headerBackGroundImage; }
            set
            {
                // Drawn only in Style1, stretched over the header band by DrawHeaderBackImage.
                headerBackGroundImage = value;
                this.Invalidate(true);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Description("Tab标头被选中时的背景图片")]
        public Image SelectImage
        {
            get { return selectImage; }
            set
            {
                // Drawn stretched over the selected Style1 tab by DrawSelectImage, after the tab
                // image and before the text.
                this.selectImage = value;
                this.Invalidate(true);
            }
        }

        /// <summary>
        /// 上下按钮的句柄
        /// </summary>
        internal IntPtr UpDownButtonHandle
        {
            // Every read runs a new FindWindowEx search; the result is IntPtr.Zero while no arrows
            // child window exists.
            get { return FindUpDownButton(); }
        }

        /// <summary>
        /// 样式的枚举
        /// </summary>
        [Browsable(true)]
        [Description("样式类型")]
        public StyleEnum Style
        {
            set { style = value; }
            get { return style; }
        }

        #endregion

        /// <summary>
        /// 绘制TabControl的上下按钮
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPaintUpDownButton(UpDownButtonPaintEventArgs e)
        {
            // Called from the nested window's WM_PAINT handling with a Graphics on the arrows
            // window and that window's client rectangle as ClipRectangle.
            Graphics g = e.Graphics;
            Rectangle clipRect = e.ClipRectangle;

            // The normal and the "over" colour sets are copied from the same fields, so both
            // arrows get the same colours whatever the hot and pressed flags in e say.
            Color overBackColor = this.tabHeaderBackColor;
            Color overBorderColor = this.borderColor;
            Color overArrowColor = this.arrowColor;

            Color backColor = this.tabHeaderBackColor;
            Color borderColor = this.borderColor;
            Color arrowColor = this.arrowColor;

            // Arrow size comes from the font's em size, truncated to an integer; a 9-unit font
            // gives a height of 9.
            int height = (int)this.Font.Size;
            // Get up arrow button rectangle.
            Rectangle upArrowRect = new Rectangle(clipRect.X + clipRect.Width / 2 - height + 2, clipRect.Y, 6, height);

            // Get down arrow button rectangle.
            Rectangle downArrowRect = new Rectangle(clipRect.X + clipRect.Width / 2, clipRect.Y, 6, height);

            // Clear the update up-down buttons rect.
            g.SmoothingMode = SmoothingMode.AntiAlias;//这一句必须的，否则上下箭头不平滑

            using (SolidBrush brush = new SolidBrush(tabHeaderBackColor))
            {
                // Grows the area by 1 on each side to cover the native edges. The upper part is
                // then filled with the header colour and the bottom 6-pixel strip with the control
                // back colour, and the two fills overlap by one row.
                clipRect.Inflate(1, 1);
                Rectangle rightTemp = new Rectangle(clipRect.X, clipRect.Y, clipRect.Width, clipRect.Height - 5);
                g.FillRectangle(brush, rightTemp);
                Rectangle bottomTemp = new Rectangle(clipRect.X, clipRect.Y + clipRect.Height - 6, clipRect.Width, 6);
                g.FillRectangle(new SolidBrush(this.backColor), bottomTemp);
            }

            // RenderButton uses only the arrow colour; the base and border colours passed here are
            // not drawn.
            RenderButton(g, upArrowRect, backColor, borderColor, arrowColor, ArrowDirection.Left);
            RenderButton(g, downArrowRect, overBackColor, overBorderColor, overArrowColor, ArrowDirection.Right);

            // Subscribers run after the built-in drawing, so anything they draw lies on top of it.
            UpDownButtonPaintEventHandler handler = this.Events[EventPaintUpDownButton] as UpDownButtonPaintEventHandler;
            if (handler != null)
                handler(this, e);
        }


        /// <summary>
        /// 鼠标移动，需要重绘
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Repaints the whole control on every mouse move so drawing that depends on the cursor
            // position stays current.
            this.Invalidate();
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Repaints once more after the cursor leaves, so nothing keeps the last hover
            // position.
            this.Invalidate();
        }

        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Paint event handlers run inside base.OnPaint, before the custom drawing, which then
            // paints over the full client area.
            base.OnPaint(e);
            DrawTabContrl(e.Graphics);
        }

        /// <summary>
        /// 创建句柄时绑定自定义绘制
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The same lazy attach appears in OnCreateControl, OnControlAdded and OnSizeChanged,
            // because the arrows child may appear only after pages are added or the control is
            // resized. The null check keeps at most one wrapper.
            if (UpDownButtonHandle != IntPtr.Zero && _upDownButtonNativeWindow == null)
            {
                _upDownButtonNativeWindow = new UpDownButtonNativeWindow(this);
            }
        }

        /// <summary>
        /// 创建控件时绑定自定义绘制
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (UpDownButtonHandle != IntPtr.Zero && _upDownButtonNativeWindow == null)
            {
                _upDownButtonNativeWindow = new UpDownButtonNativeWindow(this);
            }
        }

        /// <summary>
        /// 句柄销毁，释放资源
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            // Releases the subclass when the window goes away; a new wrapper can be attached once
            // a new handle creates a new arrows child.
            if (_upDownButtonNativeWindow != null)
            {
                _upDownButtonNativeWindow.Dispose();
                _upDownButtonNativeWindow = null;
            }
        }

        /// <summary>
        /// 控件添加
        /// </summary>
        /// <param name="e"></param>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (UpDownButtonHandle != IntPtr.Zero && _upDownButtonNativeWindow == null)
            {
                _upDownButtonNativeWindow = new UpDownButtonNativeWindow(this);
            }
        }

        /// <summary>
        /// 尺寸发生变化时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (UpDownButtonHandle != IntPtr.Zero && _upDownButtonNativeWindow == null)
            {
                _upDownButtonNativeWindow = new UpDownButtonNativeWindow(this);
            }
        }

        /// <summary>
        /// 查找向上的按钮
        /// </summary>
        /// <returns></returns>
        private IntPtr FindUpDownButton()
        {
            // Returns the first direct child of this control with the arrows class name. Reading
            // Handle creates the window if it does not exist yet.
            return NativeMethods.FindWindowEx(Handle, IntPtr.Zero, UpDownButtonClassName, null);
        }

        /// <summary>
        /// 设置风格
        /// </summary>
        private void SetStyles()
        {
            // AllPaintingInWmPaint with OptimizedDoubleBuffer sends all painting through OnPaint
            // into an off-screen buffer, which avoids flicker. ResizeRedraw repaints the whole
            // control whenever it is resized.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
               ControlStyles.SupportsTransparentBackColor |
               ControlStyles.AllPaintingInWmPaint |
               ControlStyles.OptimizedDoubleBuffer, true);
            // Applies the new style bits to a window that already exists.
            UpdateStyles();
        }

        /// <summary>
        /// 绘制TabControl控件
        /// </summary>
        /// <param name="graphic"></param>
        private void DrawTabContrl(Graphics graphic)
        {
            //设置绘制的图形质量
            graphic.SmoothingMode = SmoothingMode.AntiAlias;
            // Bilinear interpolation smooths stretched header and tab images, and ClearType grid
            // fitting is used for the tab text.
            graphic.InterpolationMode = InterpolationMode.HighQualityBilinear;
            graphic.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            // Dispatches on the enum value's name. Any name other than the three listed leaves the
            // client area with only what base.OnPaint produced.
            switch (Style.ToString())
            {
                case ("Padding"):
                case ("Style1"):
                    DrawBackgroundAndHeader(graphic);
                    DrawTabPages(graphic);
                    DrawBorder(graphic);
                    break;
                case ("Style2"):
                    // Writes the field itself, so after switching back to Style1 the tabs stay
                    // unslanted until SlopeDis is set again.
                    slopeDis = 0;
                    DrawBackgroundAndHeaderStyle2(graphic);
                    DrawTabPagesStyle2(graphic);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 绘制整体的TabControl的背景色和标签栏
        /// </summary>
        /// <param name="graphic"></param>
        private void DrawBackgroundAndHeader(Graphics graphic)
        {
            // Computes the header band as the client area minus the page area along the tab axis.
            // For example, a 300x200 client area with a DisplayRectangle height of 170 and Top
            // tabs gives a band of (0,0,300,30).
            int fillX = 0;
            int fillY = 0;
            int fillWidth = 0;
            int fillHeight = 0;

            switch (this.Alignment)
            {
                case (TabAlignment.Top):
                    fillX = 0;
                    fillY = 0;
                    fillWidth = this.ClientRectangle.Width;
                    fillHeight = this.ClientRectangle.Height - DisplayRectangle.Height;
                    break;
                case (TabAlignment.Bottom):
                    fillX = 0;
                    // With Bottom tabs the band starts right below the page area's height; using
                    // the same numbers it covers Y 170 to 200.
                    fillY = DisplayRectangle.Height;
                    fillWidth = this.ClientRectangle.Width;
                    fillHeight = this.ClientRectangle.Height - DisplayRectangle.Height;
                    break;
                case (TabAlignment.Left):
                    fillX = 0;
                    fillY = 0;
                    fillWidth = this.ClientRectangle.Width - DisplayRectangle.Width;
                    fillHeight = this.ClientRectangle.Height;
                    break;
                case (TabAlignment.Right):
                    fillX = DisplayRectangle.Width;
                    fillY = 0;
                    fillWidth = this.ClientRectangle.Width - DisplayRectangle.Width;
                    fillHeight = this.ClientRectangle.Height;
                    break;
            }

            var backRect = new Rectangle(fillX, fillY, fillWidth, fillHeight);

            /**1 绘制整体背景色*/
            using (var backBrush = new SolidBrush(this.backColor))
            {
                // The whole client area is filled first so that the header image, drawn next, and
                // the tabs cover only their own parts.
                graphic.FillRectangle(backBrush, ClientRectangle);
            }

            /**2 绘制tab标题区的背景*/
            DrawHeaderBackImage(graphic, backRect);
        }

        /// <summary>
        /// 绘制标题头
        /// </summary>
        /// <param name="graphic"></param>
        private void DrawTabPages(Graphics graphic)
        {
            // These stay at their defaults when SelectedIndex matches no tab, and the selected-tab
            // pass after the loop then works on a rectangle of zero height.
            var tabRect = new Rectangle();
            Rectangle selectTabRect = new Rectangle();

            TabPage seleteTabPage = new TabPage();

            var mousePoint = this.PointToClient(System.Windows.Forms.Control.MousePosition);

            var IsSelected = false;
            var flag = false;

            var IsTopOrBottom = this.Alignment == TabAlignment.Top || this.Alignment == TabAlignment.Bottom;

            // The gradient runs across the tab's thickness: vertically for tabs on the top or
            // bottom, horizontally for tabs on the sides.
            var mode = IsTopOrBottom ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal;

            /****************找到上下按钮的代码******************/
            if (IsTopOrBottom)
            {
                // When the arrows child is visible, its screen rectangle is converted to client
                // coordinates and excluded from the clip, so no tab is painted over the arrows.
                var ptr = this.UpDownButtonHandle;
                var hasUpDownBtn = ptr != IntPtr.Zero;
                if (hasUpDownBtn && NativeMethods.IsWindowVisible(ptr))
                {
                    var upDownRect = new NativeMethods.RECT();
                    NativeMethods.GetWindowRect(ptr, ref upDownRect);
                    var rect = Rectangle.FromLTRB(upDownRect.Left, upDownRect.Top, upDownRect.Right, upDownRect.Bottom);
                    rect = RectangleToClient(rect);

                    switch (this.Alignment)
                    {
                        case TabAlignment.Top:
                            rect.Y = 0;
                            break;
                        case TabAlignment.Bottom:
                            rect.Y = ClientRectangle.Height - DisplayRectangle.Height;
                            break;
                    }

                    // Stretches the excluded area to the full client height from its Y, so the
                    // whole column under and beside the arrows is kept clear.
                    rect.Height = this.ClientRectangle.Height;

                    // Exclude removes the area from the current clip until ResetClip at the end of
                    // this method.
                    graphic.SetClip(rect, CombineMode.Exclude);
                    flag = true;
                }
            }

            // Unselected tabs are drawn inside the loop and the selected one after it, so the
            // selected shape, whose slant overlaps its neighbours, lies on top.
            for (int i = 0; i < this.TabCount; i++)
            {
                IsSelected = this.SelectedIndex == i;

                if (IsSelected)
                {
                    selectTabRect = GetTabRect(i);
                    seleteTabPage = TabPages[i];
                }
                else
                {
                    // Sets the shared colours before RenderTabBackgroundInternal, which reads
                    // tabBackColor.
                    this.tabBackColor = this.tabHeaderBackColor;
                    this.tabForeColor = this.tabHeaderForeColor;
                    tabRect = GetTabRect(i);
                    // Widens each tab 2 pixels to the left so neighbouring shapes overlap without
                    // a gap; GetTabRect X=50, W=80 becomes X=48, W=82.
                    tabRect.Width += 2;
                    tabRect.X -= 2;
                    var hover = tabRect.Contains(mousePoint);

                    RenderTabBackgroundInternal(graphic, tabRect, 0.45f, mode);
                    bool hasImage = DrawTabImage(graphic, TabPages[i], tabRect);
                    DrawSelectImage(graphic, IsSelected, tabRect);
                    DrawtabText(graphic, TabPages[i], tabRect, hasImage, this.tabHeaderForeColor);

                    //是否启用Tab页的关闭功能
                    if (isCloseEnable && this.minTabCount <= i)
                    {
                        DrawClose(graphic, tabRect);
                    }
                }
            }
            
            // Switches the shared colours to the selected values before the selected tab is drawn.
            this.tabBackColor = this.tabHeaderSelectedBackColor;
            this.tabForeColor = tabHeaderSelectedForeColor;

            selectTabRect.Width += 2;
            selectTabRect.X -= 2;

            RenderTabBackgroundInternal(graphic, selectTabRect, 0.45f, mode);
            bool hasImage1 = DrawTabImage(graphic, seleteTabPage, selectTabRect);
            DrawSelectImage(graphic, true, selectTabRect);
            DrawtabText(graphic, seleteTabPage, selectTabRect, hasImage1, this.tabHeaderSelectedForeColor);

            // The close mark's rectangle here comes straight from GetTabRect, without the 2-pixel
            // widening applied to selectTabRect.
            if (isCloseEnable && this.minTabCount <= SelectedIndex)//绘制关闭按钮
            {
                tabRect = GetTabRect(SelectedIndex);
                DrawClose(graphic, tabRect);
            }

            // ResetClip runs only when the arrows area was excluded above.
            if (flag)
            {
                graphic.ResetClip();
            }
        }

        /// <summary>
        /// 绘制文本
        /// </summary>
        /// <param name="g">画布对象</param>
        /// <param name="page">Tab选项</param>
        /// <param name="tabRect">选项的矩形框</param>
        /// <param name="hasImage">选项是否有图片</param>
        /// <param name="textColor">文本颜色</param>
        private void DrawtabText(Graphics g, TabPage page, Rectangle tabRect, bool hasImage, Color textColor)
        {
            // Works on a copy so the caller's rectangle is not changed.
            var rect = tabRect;

            switch (this.Alignment)
            {
                case (TabAlignment.Top)
                :
                case (TabAlignment.Bottom):
                    if (hasImage)
                    {
                        // With an image, the text area starts after the radius inset and a square
                        // the size of the tab's height. For X=48, W=82, H=25 and a radius of 12, X
                        // becomes 48+6+25-2=77 and Width becomes 82-12-25=45.
                        rect.X = tabRect.X + radius / 2 + tabRect.Height - 2;
                        rect.Width = tabRect.Width - radius - tabRect.Height;
                    }

                    // Centres by hand with MeasureString: a 45-pixel area and 30-pixel-wide text
                    // put the text 7 pixels in from rect.X.
                    var sizeF = g.MeasureString(page.Text, this.Font);
                    g.DrawString(page.Text, this.Font, new SolidBrush(textColor),
                        new Point(rect.X + (int)(rect.Width - sizeF.Width) / 2, rect.Y + (int)(rect.Height - sizeF.Height) / 2));
                    break;

                case (TabAlignment.Left):
                    if (hasImage)
                    {
                        // Left tabs keep their image at the bottom (see DrawTabImage), so the text
                        // height is shortened by about the tab width.
                        rect.Height = tabRect.Height - tabRect.Width + 2;
                    }

                    // Single-line, centred on both axes, and trimmed at a character boundary when
                    // it does not fit.
                    var stringFormat = new StringFormat(StringFormatFlags.NoWrap);
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    stringFormat.Trimming = StringTrimming.Character;
                    var temp = (RectangleF)rect;
                    temp.X = 0;
                    temp.Y = 0;
                    temp.Width = rect.Height;
                    temp.Height = rect.Width;
                    using (var brush = new SolidBrush(textColor))
                    {
                        g.DrawString(page.Text, this.Font, brush, rect, stringFormat);
                    }
                    break;

                case (TabAlignment.Right):
                    if (hasImage)
                    {
                        // Right tabs keep their image at the top, so the text area starts below
                        // the radius inset plus the image square.
                        rect.Y = tabRect.Y + radius / 2 + tabRect.Width - 2;
                        rect.Height = tabRect.Height - radius - tabRect.Width;
                    }
                    // Moves the origin to the tab's top-right corner and rotates it 90 degrees
                    // clockwise, so the x axis runs down the tab. temp1 swaps width and height to
                    // match this frame, and the text reads from top to bottom.
                    g.TranslateTransform(rect.Right, rect.Y);
                    g.RotateTransform(90);
                    var stringFormat1 = new StringFormat(StringFormatFlags.NoWrap);
                    stringFormat1.Alignment = StringAlignment.Center;
                    stringFormat1.LineAlignment = StringAlignment.Center;
                    stringFormat1.Trimming = StringTrimming.Character;
                    var temp1 = (RectangleF)rect;
                    temp1.X = 0;
                    temp1.Y = 0;
                    temp1.Width = rect.Height;
                    temp1.Height = rect.Width;
                    using (var brush = new SolidBrush(textColor))
                    {
                        g.DrawString(page.Text, this.Font, brush, temp1, stringFormat1);
                    }
                    // Resets to the identity transform, so later drawing with this Graphics is no
                    // longer rotated.
                    g.ResetTransform();
                    break;
            }
        }

        /// <summary>
        /// 绘制选中tab标头的图片
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bSelect"></param>
        /// <param name="rect"></param>
        private void DrawSelectImage(Graphics g, Boolean bSelect, Rectangle rect)
        {
            // Draws selectImage stretched over the whole tab rectangle, and only when bSelect is
            // true. Any exception from drawing is caught and ignored.
            try
            {
                if (selectImage != null)
                {
                    if (bSelect)
                    {
                        g.DrawImage(selectImage, rect);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 绘制背景图片
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="rect"></param>
        private void DrawHeaderBackImage(Graphics graphic, Rectangle rect)
        {
            // Draws the header image stretched over the band from DrawBackgroundAndHeader. Any
            // exception from drawing is caught and ignored.
            try
            {
                if (headerBackGroundImage != null)
                {
                    graphic.DrawImage(headerBackGroundImage, rect);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 绘制图片
        /// </summary>
        /// <param name="page"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        private Boolean DrawTabImage(Graphics g, TabPage page, Rectangle rect)
        {
            // Returns true only when an image was found and drawn; callers pass the result to
            // DrawtabText so the text moves aside.
            Boolean result = false;

            if (ImageList != null)
            {
                Image image = null;
                // A set ImageIndex wins over ImageKey; -1 means no index is set.
                if (page.ImageIndex != -1)
                {
                    image = ImageList.Images[page.ImageIndex];
                }
                else if (page.ImageKey != null)
                {
                    image = ImageList.Images[page.ImageKey];
                }
                if (image != null)
                {
                    result = true;

                    Rectangle imageRect = Rectangle.Empty;
                    Rectangle origImageRect = new Rectangle(Point.Empty, image.Size);

                    switch (Alignment)
                    {
                        case TabAlignment.Top:
                        case TabAlignment.Bottom:
                            // For tabs on the top or bottom the image is a square of side height-4
                            // placed after the radius inset; H=25 with a radius of 12 gives a
                            // 21x21 square at X+8, Y+2.
                            imageRect = new Rectangle(rect.X + radius / 2 + 2, rect.Y + 2, rect.Height - 4,
                                rect.Height - 4);
                            break;
                        case TabAlignment.Left:
                            // For Left tabs the square sits at the bottom of the tab and for Right
                            // tabs at the top, each side being the tab width minus 4.
                            imageRect = new Rectangle(rect.X + 2, rect.Bottom - (rect.Width - 4) - radius / 2 - 2, rect.Width - 4,
                                rect.Width - 4);
                            break;
                        case TabAlignment.Right:
                            imageRect = new Rectangle(rect.X + 2, rect.Y + radius / 2 + 2, rect.Width - 4,
                                rect.Width - 4);
                            break;
                    }
                    // Scales the whole source image, measured in pixels, into imageRect.
                    g.DrawImage(image, imageRect, origImageRect, GraphicsUnit.Pixel);
                }
            }

            return result;
        }
        #region 绘制基本方法块
        /// <summary>
        /// 静态的绘制选脚选中三角型
        /// </summary>
        /// <param name="g"></param>
        /// <param name="dropDownRect"></param>
        /// <param name="direction"></param>
        /// <param name="brush"></param>
        internal void RenderArrowInternal(Graphics g, Rectangle dropDownRect, ArrowDirection direction, Brush brush)
        {
            // p is the centre of the given rectangle; the up and down triangles are small shapes
            // of 6 by 2 pixels around it.
            Point p = new Point(dropDownRect.Left + dropDownRect.Width / 2, dropDownRect.Top + dropDownRect.Height / 2);
            Point[] arrow = null;

            // Left and right triangles take their height from the font size and span Y 0 to height
            // regardless of the rectangle's Y. With a size of 9 and p.X=16, the left arrow is
            // (16,0),(16,9),(12,4).
            int height = (int)this.Font.Size;
            switch (direction)
            {
                case ArrowDirection.Left:
                    arrow = new Point[3] { new Point(p.X, 0),
												  new Point(p.X, height),
												  new Point(p.X - height / 2, height / 2) };
                    break;

                case ArrowDirection.Up:
                    arrow = new Point[] { new Point(p.X - 3, p.Y + 1),
										  new Point(p.X + 3, p.Y + 1),
										  new Point(p.X , p.Y - 1)};
                    break;

                case ArrowDirection.Right:
                    arrow = new Point[3] { new Point(p.X, 0),
												  new Point(p.X, height),
												  new Point(p.X + height / 2, height / 2) };
                    break;

                default:
                    arrow = new Point[] { new Point(p.X - 3, p.Y - 1),
										  new Point(p.X + 3, p.Y - 1),
										  new Point(p.X, p.Y + 1)};
                    break;
            }

            g.FillPolygon(brush, arrow);
        }

        /// <summary>
        /// 画TabControl上下切换按钮
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="baseColor"></param>
        /// <param name="borderColor"></param>
        /// <param name="arrowColor"></param>
        /// <param name="direction"></param>
        internal void RenderButton(Graphics g, Rectangle rect, Color baseColor, Color borderColor, Color arrowColor, ArrowDirection direction)
        {
            // Only the arrow colour is used; the triangle is filled and nothing else is drawn.
            using (var brush = new SolidBrush(arrowColor))
            {
                RenderArrowInternal(g, rect, direction, brush);
            }
        }

        /// <summary>
        /// 绘制title背景
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="baseColor"></param>
        /// <param name="borderColor"></param>
        /// <param name="basePosition"></param>
        /// <param name="drawBorder"></param>
        /// <param name="mode"></param>
        internal void RenderBackgroundInternal(Graphics g, Rectangle rect, Color baseColor, Color borderColor, float basePosition, Boolean drawBorder, LinearGradientMode mode)
        {
            // Builds a four-stop gradient from tints of baseColor; a basePosition of 0.45 puts the
            // stops at 0, 0.45, 0.5 and 1.
            using (var gradientBrush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                var blend = new ColorBlend();
                blend.Positions = new float[] { 0, basePosition, basePosition + 0.05f, 1 };
                blend.Colors = new Color[] {
					GetColor(baseColor, 0, 35, 24, 9),
					GetColor(baseColor, 0, 13, 8, 3),
					baseColor,
					GetColor(baseColor, 0, 68, 69, 54)
				};
                gradientBrush.InterpolationColors = blend;
                g.FillRectangle(gradientBrush, rect);
            }
            // When baseColor is more than about one-third opaque, a translucent white highlight
            // covers the first basePosition share of the gradient axis; a height of 25 at 0.45
            // gives 11 rows.
            if (baseColor.A > 80)
            {
                var refRect = rect;
                if (mode == LinearGradientMode.Vertical)
                    refRect.Height = (int)(refRect.Height * basePosition);
                else
                    refRect.Width = (int)(rect.Width * basePosition);

                using (var brush = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
                {
                    g.FillRectangle(brush, refRect);
                }
            }
            if (drawBorder)
            {
                using (var pen = new Pen(borderColor))
                {
                    g.DrawRectangle(pen, rect);
                }
            }
        }

        /// <summary>
        /// 绘制选中标题的背景：背景样式二
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="baseColor"></param>
        /// <param name="borderColor"></param>
        /// <param name="basePosition"></param>
        /// <param name="drawBorder"></param>
        /// <param name="mode"></param>
        internal void RenderBackgroundInternalStyle2(Graphics g, Rectangle rect, Color baseColor, Color borderColor, float basePosition, Boolean drawBorder, LinearGradientMode mode)
        {
            // Solid fill plus an optional border; basePosition and mode play no part in this
            // variant.
            using (Brush brush = new SolidBrush(baseColor))
            {
                g.FillRectangle(brush, rect);
            }

            if (drawBorder)
            {
                using (Pen pen = new Pen(borderColor))
                {
                    g.DrawRectangle(pen, rect);
                }
            }
        }


        /// <summary>
        /// 绘制tab的背景
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="rect"></param>
        /// <param name="basePosition"></param>
        /// <param name="mode"></param>
        internal void RenderTabBackgroundInternal(Graphics graphic, Rectangle rect, float basePosition, LinearGradientMode mode)
        {
            try
            {
                // A rectangle with zero width or height is skipped before any path or brush is
                // created.
                if (rect.Height == 0 || rect.Width == 0)
                    return;

                using (var tabPath = CreateTabPath(rect))
                {
                    // With isRender the fill uses fixed colours spread over the same four stop
                    // positions as RenderBackgroundInternal.
                    if (isRender)
                    {
                        using (var gradientBrush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
                        {
                            var colors = new Color[] 
                            {
                                Color.FromArgb(217,220,209),
                                Color.FromArgb(206,213,205),
                                Color.FromArgb(204,214,215), 
                                Color.FromArgb(242,245,244)
                            };
                            var blend = new ColorBlend();
                            blend.Positions = new float[] { 0, basePosition, basePosition + 0.05f, 1 };
                            blend.Colors = colors;
                            gradientBrush.InterpolationColors = blend;

                            graphic.FillPath(gradientBrush, tabPath);
                        }
                    }
                    else
                    {
                        var brush = new SolidBrush(this.tabBackColor);
                        graphic.FillPath(brush, tabPath);
                    }

                    // An outline in the tab's own colour is drawn one pixel inside the shape, and
                    // the border colour is then drawn on the outer shape.
                    rect.Inflate(-1, -1);
                    using (var tabPath1 = CreateTabPath(rect))
                    {
                        using (var pen = new Pen(this.tabBackColor, 1))
                        {
                            if (this.Multiline)
                            {
                                graphic.DrawPath(pen, tabPath1);
                            }
                            else
                            {
                                // DrawLines on the path's points draws an open polyline without
                                // the closing segment, so the edge facing the page is left
                                // unstroked.
                                graphic.DrawLines(pen, tabPath1.PathPoints);
                            }
                        }

                        // Outer outline in borderColor around the shape returned by CreateTabPath.
                        using (var pen = new Pen(borderColor))
                        {
                            if (this.Multiline)
                            {
                                graphic.DrawPath(pen, tabPath);
                            }
                            graphic.DrawLines(pen, tabPath.PathPoints);
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        #endregion


        /// <summary>
        /// 根据弧形矩形区域创建封闭路径
        /// </summary>
        /// <param name="rect"></param>
        /// <returns>封闭的路径</returns>
        private GraphicsPath CreateTabPath(Rectangle rect)
        {
            // Top trace with X=48, Y=2, W=82 narrowed to 80, H=25, radius 12 and slope 20: the
            // path goes from (48,27) up to (48,8), arcs to (54,2), runs to (118,2), slants to
            // (138,27), and closes back along the bottom.
            var path = new GraphicsPath();
            switch (this.Alignment)
            {
                case (TabAlignment.Top):
                    // The Rectangle parameter is a copy, so narrowing it leaves the caller's value
                    // unchanged.
                    rect.Width -= 2;
                    path.AddLine(rect.X, rect.Bottom, rect.X, rect.Y + radius / 2);
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddLines(new Point[]
				    {
				        new Point(rect.Right-slopeDis/2, rect.Y),
					    new Point(rect.Right + slopeDis/2, rect.Bottom)    
                    });
                    break;
                case (TabAlignment.Bottom):
                    rect.Width -= 2;
                    path.AddLine(rect.X, rect.Y, rect.X, rect.Bottom - radius / 2);
                    // Mirrors the Top shape: the arc sweeps -90 degrees from 180 to round the
                    // bottom-left corner, and the slant rises from the bottom edge to Y.
                    path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 180, -90);
                    path.AddLines(new Point[]
					{
						new Point(rect.Right-slopeDis/2, rect.Bottom),
						new Point(rect.Right + slopeDis/2, rect.Y)
					});
                    break;
                case (TabAlignment.Left):
                    rect.Height -= 2;
                    // Side tabs have no slant: two arcs round the corners that face away from the
                    // page, and the edge facing the page is left to CloseFigure.
                    path.AddLine(rect.Right, rect.Y, rect.X + radius / 2, rect.Y);
                    path.AddArc(rect.X, rect.Y, radius, radius, 270, -90);
                    path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 180, -90);
                    path.AddLine(rect.X + radius / 2, rect.Bottom, rect.Right, rect.Bottom);
                    break;
                case (TabAlignment.Right):
                    rect.Height -= 2;
                    path.AddLine(rect.X, rect.Y, rect.Right - radius / 2, rect.Y);
                    // Mirror of the Left shape, with the rounded corners on the right side.
                    path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                    path.AddLine(rect.Right - radius / 2, rect.Bottom, rect.X, rect.Bottom);
                    break;
            }
            // Joins the last point to the first so the path can be filled.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// 获取某个颜色
        /// </summary>
        /// <param name="alpha">阿尔法值</param>
        /// <param name="r">红色</param>
        /// <param name="g">绿色</param>
        /// <param name="b">篮框</param>
        /// <returns>颜色</returns>
        private Color GetColor(Color colorBase, int alpha, int r, int g, int b)
        {
            // Adds each offset to the matching channel and clamps the result to 0..255; a base of
            // (238,238,238) with offsets (35,24,9) gives (255,255,247), and an alpha offset of 0
            // keeps the base alpha.
            var a = colorBase.A;
            var r1 = colorBase.R;
            var g1 = colorBase.G;
            var b1 = colorBase.B;

            if ((alpha + a) > 255)
                alpha = 255;
            else
                alpha = Math.Max(alpha + a, 0);

            if ((r + r1) > 255)
                r = 255;
            else
                r = Math.Max(r + r1, 0);

            if ((g + g1) > 255)
                g = 255;
            else
                g = Math.Max(g + g1, 0);

            if ((b + b1) > 255)
                b = 255;
            else
                b = Math.Max(b + b1, 0);

            return Color.FromArgb(alpha, r, g, b);
        }


        /// <summary>
        /// 绘制整体的TabControl的背景色和标签栏
        /// </summary>
        /// <param name="graphic"></param>
        private void DrawBackgroundAndHeaderStyle2(Graphics graphic)
        {
            int fillX = 0;
            int fillY = 0;
            int fillWidth = 0;
            int fillHeight = 0;

            switch (this.Alignment)
            {
                case (TabAlignment.Top):
                    fillX = 0;
                    fillY = 0;
                    fillWidth = this.ClientRectangle.Width;
                    // For Top tabs the band also leaves out the padding and the TabSplit gap; a
                    // client height of 230, a DisplayRectangle height of 170, padding 4/4 and a
                    // split of 12 give a band 230-170-8-12=40 high.
                    fillHeight = this.ClientRectangle.Height - DisplayRectangle.Height - tabPagePadding.Bottom - tabPagePadding.Top - TabSplit;
                    break;
                case (TabAlignment.Bottom):
                    fillX = 0;
                    fillY = DisplayRectangle.Height;
                    fillWidth = this.ClientRectangle.Width;
                    fillHeight = this.ClientRectangle.Height - DisplayRectangle.Height;
                    break;
                case (TabAlignment.Left):
                    fillX = 0;
                    fillY = 0;
                    // For Left tabs a fixed 12 pixels is subtracted from the band width instead of
                    // TabSplit.
                    fillWidth = this.ClientRectangle.Width - DisplayRectangle.Width - 12;
                    fillHeight = this.ClientRectangle.Height;
                    break;
                case (TabAlignment.Right):
                    fillX = DisplayRectangle.Width;
                    fillY = 0;
                    fillWidth = this.ClientRectangle.Width - DisplayRectangle.Width;
                    fillHeight = this.ClientRectangle.Height;
                    break;
            }

            var backRect = new Rectangle(fillX, fillY, fillWidth, fillHeight);

            /**1 绘制整体背景色*/
            using (var backBrush = new SolidBrush(this.backColor))
            {
                graphic.FillRectangle(backBrush, ClientRectangle);
            }

            /**2 绘制tab标题区的背景*/
            graphic.FillRectangle(new SolidBrush(tabHeaderBackColor), backRect);
        }

        /// <summary>
        /// 绘制标题头
        /// </summary>
        /// <param name="graphic"></param>
        private void DrawTabPagesStyle2(Graphics graphic)
        {
            // Each Style2 tab is fitted to the header band, then either given the pointer shape
            // (selected) or filled plainly with a separator line (unselected), and its text is
            // drawn last.
            var tabRect = new Rectangle();
            TabPage tabPage = new TabPage();

            var mousePoint = this.PointToClient(System.Windows.Forms.Control.MousePosition);

            var IsSelected = false;
            var flag = false;

            var IsTopOrBottom = this.Alignment == TabAlignment.Top || this.Alignment == TabAlignment.Bottom;

            /****************找到上下按钮的代码******************/
            if (IsTopOrBottom)
            {
                // The arrows area is excluded from drawing the same way as in DrawTabPages.
                var ptr = this.UpDownButtonHandle;
                var hasUpDownBtn = ptr != IntPtr.Zero;
                if (hasUpDownBtn && NativeMethods.IsWindowVisible(ptr))
                {
                    var upDownRect = new NativeMethods.RECT();
                    NativeMethods.GetWindowRect(ptr, ref upDownRect);
                    var rect = Rectangle.FromLTRB(upDownRect.Left, upDownRect.Top, upDownRect.Right, upDownRect.Bottom);
                    rect = RectangleToClient(rect);

                    switch (this.Alignment)
                    {
                        case TabAlignment.Top:
                            rect.Y = 0;
                            break;
                        case TabAlignment.Bottom:
                            rect.Y = ClientRectangle.Height - DisplayRectangle.Height;
                            break;
                    }

                    rect.Height = this.ClientRectangle.Height;

                    graphic.SetClip(rect, CombineMode.Exclude);
                    flag = true;
                }
            }

            for (int i = 0; i < this.TabCount; i++)
            {
                #region wait
                tabPage = TabPages[i];

                tabRect = GetTabRect(i);

                // Tabs whose rectangle starts left of the client area (X below 0) are skipped
                // entirely.
                if (tabRect.X < 0)
                    continue;

                if (i == 0)
                {
                    // The first tab is stretched to reach the client origin; X=2, Y=2, W=80, H=25
                    // becomes (0,0,82,27).
                    tabRect.Width += tabRect.X;
                    tabRect.Height += tabRect.Y;
                    tabRect.Y = 0;
                    tabRect.X = 0;
                }

                // Replaces the extent across the tab axis with the header band minus the TabSplit
                // gap.
                this.GetTabRect(ref tabRect, this.Alignment);

                IsSelected = this.SelectedIndex == i;

                if (IsSelected)
                {
                    this.tabBackColor = this.tabHeaderSelectedBackColor;//选中tab的颜色
                    this.tabForeColor = this.tabHeaderForeColor;//选中字体颜色
                    // FillTab paints the tab body plus a small pointer that reaches into the gap
                    // toward the page.
                    FillTab(graphic, tabRect);

                    if (isCloseEnable && this.minTabCount <= i)
                    {
                        DrawClose(graphic, tabRect);
                    }
                }
                else
                {
                    this.tabBackColor = this.tabHeaderBackColor;//未选中tab的颜色
                    var pen = new Pen(new SolidBrush(tabTitleSplitColor), 1);
                    graphic.FillRectangle(new SolidBrush(this.tabBackColor), tabRect);

                    // A separator line is drawn on the right edge of unselected Top tabs, except
                    // the last one, inset by 2 pixels at both ends.
                    if (this.Alignment == TabAlignment.Top && i < TabCount - 1)
                    {
                        graphic.DrawLine(pen, new Point(tabRect.X + tabRect.Width, tabRect.Y + 2), new Point(tabRect.X + tabRect.Width, tabRect.Y + tabRect.Height - 2));
                    }
                    if (isCloseEnable && this.minTabCount <= i)
                    {
                        DrawClose(graphic, tabRect);
                    }
                }

                // The text goes on last, above the fill and the pointer, always in
                // tabHeaderForeColor and with no room kept for an image.
                DrawtabText(graphic, tabPage, tabRect, false, this.tabHeaderForeColor);
                #endregion
            }

            if (flag)
            {
                graphic.ResetClip();
            }
        }

        /// <summary>
        /// 设置关闭按钮的区域
        /// </summary>
        /// <param name="tabRect"></param>
        /// <param name="alignment"></param>
        private void GetTabRect(ref Rectangle tabRect, TabAlignment alignment)
        {
            // Keeps the position along the tab axis and sets the extent across it to the header
            // band. For Top tabs with the numbers above, Y=0 and Height=40. For Right and Bottom
            // tabs the rectangle starts TabSplit pixels beyond the page area and runs to the
            // client edge.
            switch (alignment)
            {
                case TabAlignment.Top:
                    tabRect.Y = 0;
                    tabRect.Height = this.ClientRectangle.Height - DisplayRectangle.Height - tabPagePadding.Bottom - tabPagePadding.Top - TabSplit;
                    break;
                case TabAlignment.Left:
                    tabRect.X = 0;
                    tabRect.Width = this.ClientRectangle.Width - DisplayRectangle.Width - TabSplit;
                    break;
                case TabAlignment.Right:
                    tabRect.X = DisplayRectangle.Right + TabSplit;
                    tabRect.Width = this.ClientRectangle.Width - tabRect.X;
                    break;
                case TabAlignment.Bottom:
                    tabRect.Y = DisplayRectangle.Bottom + TabSplit;
                    tabRect.Height = this.ClientRectangle.Height - tabRect.Y;
                    break;
            }
        }

        /// <summary>
        /// 填充最上面的箭头
        /// </summary>
        /// <param name="g"></param>
        /// <param name="tabRect"></param>
        private void FillTab(Graphics g, Rectangle tabRect)
        {
            // A seven-point outline: the tab rectangle with a triangular pointer 8 wide and 6 deep
            // on the side facing the page. For Bottom and Right tabs the array keeps its default
            // (0,0) points, so the polygon has no area.
            Point[] fillPoints = new Point[7];
            switch (this.Alignment)
            {
                case TabAlignment.Top:
                    // With X=0, W=82 and Bottom=40, the pointer's points are (37,40), (41,46) and
                    // (45,40).
                    fillPoints[0] = new Point(tabRect.X, tabRect.Bottom);
                    fillPoints[1] = new Point(tabRect.X + tabRect.Width / 2 - 4, tabRect.Bottom);
                    fillPoints[2] = new Point(tabRect.X + tabRect.Width / 2, tabRect.Bottom + 6);
                    fillPoints[3] = new Point(tabRect.X + tabRect.Width / 2 + 4, tabRect.Bottom);

                    fillPoints[4] = new Point(tabRect.X + tabRect.Width, tabRect.Bottom);
                    fillPoints[5] = new Point(tabRect.X + tabRect.Width, tabRect.Top);
                    fillPoints[6] = new Point(tabRect.X, tabRect.Top);
                    break;
                case TabAlignment.Left:
                    fillPoints[0] = new Point(tabRect.X, tabRect.Top);
                    fillPoints[1] = new Point(tabRect.X + tabRect.Width, tabRect.Top);
                    fillPoints[2] = new Point(tabRect.X + tabRect.Width, tabRect.Top + tabRect.Height / 2 - 4);
                    fillPoints[3] = new Point(tabRect.X + tabRect.Width + 6, tabRect.Top + tabRect.Height / 2);

                    fillPoints[4] = new Point(tabRect.X + tabRect.Width, tabRect.Top + tabRect.Height / 2 + 4);
                    fillPoints[5] = new Point(tabRect.X + tabRect.Width, tabRect.Bottom);
                    fillPoints[6] = new Point(tabRect.X, tabRect.Bottom);
                    break;
            }
            g.FillPolygon(new SolidBrush(tabHeaderSelectedBackColor), fillPoints, FillMode.Alternate);
        }

        /// <summary>
        /// 绘制关闭按钮
        /// </summary>
        /// <param name="g"></param>
        /// <param name="tabRect"></param>
        private void DrawClose(Graphics g, Rectangle tabRect)
        {
            // Draws an X of two 2-pixel lines near the right edge, sized by dis, which is half the
            // font size; only Top alignment draws anything.
            switch (this.Alignment)
            {
                case (TabAlignment.Top):
                    Point[] closePoints = new Point[7];
                    var dis = (int)this.Font.Size / 2;

                    // With a font size of 9 (dis 4) and a tab at X=0, W=82, Top=0, H=40, the lines
                    // run from (78,18) to (74,22) and from (74,18) to (78,22).
                    closePoints[0] = new Point(tabRect.X + tabRect.Width - dis, tabRect.Top + (tabRect.Height - dis) / 2);
                    closePoints[1] = new Point(tabRect.X + tabRect.Width - dis * 2, tabRect.Bottom - (tabRect.Height - dis) / 2);
                    g.DrawLine(new Pen(new SolidBrush(tabHeaderForeColor), 2), closePoints[0], closePoints[1]);

                    closePoints[2] = new Point(tabRect.X + tabRect.Width - dis * 2, tabRect.Top + (tabRect.Height - dis) / 2);
                    closePoints[3] = new Point(tabRect.X + tabRect.Width - dis, tabRect.Bottom - (tabRect.Height - dis) / 2);
                    g.DrawLine(new Pen(new SolidBrush(tabHeaderForeColor), 2), closePoints[2], closePoints[3]);
                    break;
            }
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TabControlEx
            // 
            this.ItemSize = new System.Drawing.Size(0, 25);

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hit tests every tab against the close mark's area, using the same rectangle adjustment
        /// as the Style2 drawing.
        /// </summary>
        private void TabControlEx_MouseClick(object sender, MouseEventArgs e)
        {
            /*记录上一个选中的索引，以便恢复当前的索引*/
            if (!isCloseEnable)
            {
                return;
            }
            // Uses the same dis as DrawClose so the hit area lines up with the drawn X.
            var dis = (int)this.Font.Size / 2;

            for (int j = 0; j < this.TabCount; j++)
            {
                Rectangle tabRect = this.GetTabRect(j);
                this.GetTabRect(ref tabRect, this.Alignment);

                // Hit box for Top tabs: x between the right edge minus 3*dis and the right edge,
                // and y within dis of the middle. With dis 4 and a tab at X=0, W=82, H=40, that is
                // x in (70,82) and y in (16,24).
                if (this.Alignment == TabAlignment.Top && e.X > tabRect.X + tabRect.Width - dis * 3 && e.X < tabRect.X + tabRect.Width && e.Y > tabRect.Top + tabRect.Height / 2 - dis && e.Y < tabRect.Bottom - (tabRect.Height / 2 - dis))
                {
                    // Tabs below minTabCount ignore the click, just as they show no close mark.
                    if (j >= minTabCount)
                    {
                        if (closeDelegate != null)
                        {
                            // The callback runs while the page is still in TabPages, so its Name
                            // can still be used there.
                            closeDelegate(this.TabPages[j].Name);
                        }

                        // Closing the tab that LastIndex points to moves the selection to the
                        // first tab. Otherwise LastIndex is selected again before the clicked page
                        // is removed.
                        if (this.LastIndex == j)
                        {
                            this.TabPages.Remove(TabPages[j]);
                            this.SelectedIndex = 0;
                            this.LastIndex = 0;
                        }
                        else if (this.LastIndex > j)
                        {
                            SelectedIndex = LastIndex;
                            this.LastIndex = SelectedIndex;
                            this.TabPages.Remove(TabPages[j]);
                        }
                        else
                        {
                            this.SelectedIndex = this.LastIndex;
                            this.TabPages.Remove(TabPages[j]);
                        }
                    }
                }
            }
            // Stores the resulting selection so the next close click can restore it.
            this.LastIndex = this.SelectedIndex;
        }

        /// <summary>
        /// 绘制边框的线
        /// </summary>
        /// <param name="g"></param>
        private void DrawBorder(Graphics g)
        {
            // Draws the page border as an open six-point polyline that leaves a gap where the
            // selected tab meets the page, so the tab looks joined to its page.
            if (this.SelectedIndex != -1)
            {
                Rectangle selectRect = this.GetTabRect(this.SelectedIndex);
                selectRect.Width += 2;
                selectRect.X -= 2;
                Rectangle borderRect = this.ClientRectangle;
                Point[] points = new Point[6];

                var ptr = this.UpDownButtonHandle;
                var hasUpDownBtn = ptr != IntPtr.Zero;
                if (hasUpDownBtn && NativeMethods.IsWindowVisible(ptr))
                {
                    var upDownRect = new NativeMethods.RECT();
                    NativeMethods.GetWindowRect(ptr, ref upDownRect);
                    var rect = Rectangle.FromLTRB(upDownRect.Left, upDownRect.Top, upDownRect.Right, upDownRect.Bottom);
                    rect = RectangleToClient(rect);

                    // When the arrows are visible, the gap is cut off at their left edge so it
                    // never reaches under them.
                    selectRect.X = selectRect.X > rect.X ? rect.X : selectRect.X;
                    selectRect.Width = selectRect.Right > rect.X ? rect.X - selectRect.X : selectRect.Width;
                }

                switch (Alignment)
                {
                    case TabAlignment.Top:
                        // For Top tabs in a 300x200 client with selectRect (46,2,84,25) and a
                        // bottom of 27, the line runs (46,27), (0,27), (0,199), (299,199),
                        // (299,27), (129,27).
                        points[0] = new Point(selectRect.X, selectRect.Bottom);
                        points[1] = new Point(borderRect.X, selectRect.Bottom);
                        points[2] = new Point(borderRect.X, borderRect.Bottom - 1);
                        points[3] = new Point(borderRect.Right - 1, borderRect.Bottom - 1);
                        points[4] = new Point(borderRect.Right - 1, selectRect.Bottom);
                        points[5] = new Point(selectRect.Right - 1, selectRect.Bottom);
                        break;
                    case TabAlignment.Bottom:
                        points[0] = new Point(selectRect.X, selectRect.Y);
                        points[1] = new Point(borderRect.X, selectRect.Y);
                        points[2] = new Point(borderRect.X, borderRect.Y);
                        points[3] = new Point(borderRect.Right - 1, borderRect.Y);
                        points[4] = new Point(borderRect.Right - 1, selectRect.Y);
                        // For Bottom tabs the gap's right end is moved by half the slant to match
                        // the slanted tab edge.
                        points[5] = new Point(selectRect.Right + slopeDis / 2 - 1, selectRect.Y);
                        break;
                    case TabAlignment.Left:
                        points[0] = new Point(selectRect.Right, selectRect.Y);
                        points[1] = new Point(selectRect.Right, borderRect.Y);
                        points[2] = new Point(borderRect.Right - 1, borderRect.Y);
                        points[3] = new Point(borderRect.Right - 1, borderRect.Bottom - 1);
                        points[4] = new Point(selectRect.Right, borderRect.Bottom - 1);
                        points[5] = new Point(selectRect.Right, selectRect.Bottom);
                        break;
                    case TabAlignment.Right:
                        points[0] = new Point(selectRect.X, selectRect.Y);
                        points[1] = new Point(selectRect.X, borderRect.Y);
                        points[2] = new Point(borderRect.X, borderRect.Y);
                        points[3] = new Point(borderRect.X, borderRect.Bottom - 1);
                        points[4] = new Point(selectRect.X, borderRect.Bottom - 1);
                        points[5] = new Point(selectRect.X, selectRect.Bottom);
                        break;
                }

                // The pen is disposed in finally even if DrawLines throws.
                var pen = new Pen(borderColor);
                try
                {
                    g.DrawLines(pen, points);
                }
                finally
                {
                    pen.Dispose();
                }
            }
        }

        /// <summary>
        /// Subclasses the arrows child window: after AssignHandle its messages pass through WndProc
        /// below, which replaces its painting with the owner's drawing.
        /// </summary>
        private class UpDownButtonNativeWindow : NativeWindow, IDisposable
        {
            private TabControlEx _owner;
            /// <summary>
            /// Set during custom painting; a WM_PAINT that arrives meanwhile goes to the default
            /// procedure instead of starting the drawing again.
            /// </summary>
            private Boolean _bPainting;

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="owner"></param>
            public UpDownButtonNativeWindow(TabControlEx owner)
            {
                _owner = owner;
                // Attaches to the handle found when the wrapper is constructed; later searches by
                // the owner do not change it.
                AssignHandle(owner.UpDownButtonHandle);
            }

            /// <summary>
            /// 按下
            /// </summary>
            /// <returns></returns>
            private Boolean LeftKeyPressed()
            {
                // When the mouse buttons are swapped, the right-button state is checked instead. A
                // negative GetKeyState result means the high bit is set, so the button is down.
                if (SystemInformation.MouseButtonsSwapped)
                {
                    return NativeMethods.GetKeyState(NativeMethods.VK_RBUTTON) < 0;
                }

                return NativeMethods.GetKeyState(NativeMethods.VK_LBUTTON) < 0;
            }

            /// <summary>
            /// 绘制上下箭头的按钮
            /// </summary>
            private void DrawUpDownButton()
            {
                Boolean bHot = false;
                Boolean bLeftPressed = LeftKeyPressed();
                Boolean bLeftBtn = false;

                NativeMethods.RECT windowRect = new NativeMethods.RECT();
                // The client rectangle of the arrows window has its origin at (0,0).
                NativeMethods.GetClientRect(Handle, ref windowRect);

                Rectangle clipRect = Rectangle.FromLTRB(windowRect.Top, windowRect.Left, windowRect.Right,
                                                        windowRect.Bottom);
                Point point = new Point();
                NativeMethods.GetCursorPos(ref point);
                NativeMethods.GetWindowRect(Handle, ref windowRect);

                // bHot compares the cursor's screen position with the window's screen rectangle.
                // The point is then made window-relative, and bLeftBtn is true in the left half.
                bHot = NativeMethods.PtInRect(ref windowRect, point);
                point.X -= windowRect.Left;
                point.Y -= windowRect.Top;
                bLeftBtn = point.X < clipRect.Width / 2;

                // The Graphics targets the arrows window and is disposed once the owner has drawn.
                using (Graphics g = Graphics.FromHwnd(Handle))
                {
                    UpDownButtonPaintEventArgs e = new UpDownButtonPaintEventArgs(g, clipRect, bHot, bLeftPressed, bLeftBtn);
                    _owner.OnPaintUpDownButton(e);
                }
            }

            /// <summary>
            /// 接受windows消息
            /// </summary>
            /// <param name="m"></param>
            protected override void WndProc(ref Message m)
            {
                NativeMethods.PAINTSTRUCT ps;
                switch (m.Msg)
                {
                    // BeginPaint and EndPaint validate the update region so the message is not
                    // sent again, while the drawing in between uses a separate Graphics on the
                    // window handle.
                    case NativeMethods.WM_PAINT:
                        if (!_bPainting)
                        {
                            ps = new NativeMethods.PAINTSTRUCT();
                            _bPainting = true;
                            NativeMethods.BeginPaint(m.HWnd, ref ps);
                            DrawUpDownButton();
                            NativeMethods.EndPaint(m.HWnd, ref ps);
                            _bPainting = false;
                            // The message is marked handled and the default procedure is not
                            // called, so the native arrows are not drawn.
                            m.Result = NativeMethods.TRUE;
                        }
                        else
                        {
                            base.WndProc(ref m);
                        }
                        break;
                    default:
                        base.WndProc(ref m);
                        break;
                }
            }

            /// <summary>
            /// 释放资源
            /// </summary>
            public void Dispose()
            {
                // ReleaseHandle detaches this wrapper from the window and the owner reference is
                // dropped; OnHandleDestroyed then clears its own field.
                _owner = null;
                ReleaseHandle();
            }
        }
    }
}
