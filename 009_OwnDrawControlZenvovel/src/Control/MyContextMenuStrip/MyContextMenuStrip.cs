/*
 * Provides a context menu whose colours, padding, check marks and item separator lines are custom
 * drawn. MyContextMenuStrip holds its settings as instance fields. At the start of every OnPaint
 * it copies most of them into public static fields of ToolStripRenderEx, its renderer. Because
 * those fields are static, every ToolStripRenderEx reads whatever values the menu that painted
 * last wrote. The base paint then drives the renderer's overrides for background, border,
 * highlights, images, text, arrows and separators. After that the menu draws its own frame, a line
 * under each menu item and ticks for checked items.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;

namespace OwnDrawControl.Zenvovel.Control.MyContextMenuStrip
{
    /// <summary>
    /// 自定义ContextMenuStrip
    /// </summary>
    public class MyContextMenuStrip : ContextMenuStrip
    {
        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 边框颜色
        /// </summary>
        private Color borderColor = SystemColors.Control;
        /// <summary>
        /// 鼠标滑过数据行背景色
        /// </summary>
        private Color mouseOverColor = SystemColors.Control;
        /// <summary>
        /// 分割线的颜色
        /// </summary>
        private Color splitColor = SystemColors.Control;
        /// <summary>
        /// 分割线的Padding
        /// </summary>
        private Padding splitPadding = new Padding(0, 0, 0, 0);
        /// <summary>
        /// 实际数据列到左边缘的距离
        /// </summary>
        private int leftPadding = 20;
        /// <summary>
        /// 是否在数据前面标志是否选中
        /// </summary>
        private bool isSelectedFlag = true;
        /// <summary>
        /// 数据前面显示对号的颜色
        /// </summary>
        private Color selectedColor = SystemColors.Control;
        /// <summary>
        /// 是否在数据前面显示图片
        /// </summary>
        private bool isDrawLogo = false;

        /// <summary>
        /// 对号的颜色
        /// </summary>
        [Browsable(true)]
        [Description("选中项的前面对号的颜色")]
        public Color SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = value; }
        }

        /// <summary>
        /// 分割线的颜色
        /// </summary>
        [Description("分割线的颜色")]
        [Browsable(true)]
        public Color SplitColor
        {
            get { return splitColor; }
            set { splitColor = value; }
        }

        /// <summary>
        /// 分割线左右的边距
        /// </summary>
        [Browsable(true)]
        [Description("分割线的Padding值")]
        public Padding SplitPadding
        {
            get { return splitPadding; }
            set { splitPadding = value; }
        }

        /// <summary>
        /// 是否显示选中状态
        /// </summary>
        [Browsable(true)]
        [Description("是否标志选中状态")]
        public bool IsSelectedFlag
        {
            get { return isSelectedFlag; }
            set { isSelectedFlag = value; }
        }

        /// <summary>
        /// 是否显示logo
        /// </summary>
        [Browsable(true)]
        [Description("每行数据前面是否显示图片")]
        public bool IsDrawLogo
        {
            get { return isDrawLogo; }
            set { isDrawLogo = value; }
        }
        /// <summary>
        /// 行数据左边距
        /// </summary>
        [Description("文字或图片到左边缘的距离")]
        [Browsable(true)]
        public int LeftPadding
        {
            get { return leftPadding; }
            set { leftPadding = value; }
        }

        /// <summary>
        /// 当鼠标滑过行时当先选中的背景色
        /// </summary>
        [Description("鼠标经过数据行显示的颜色")]
        [Browsable(true)]
        public Color MouseOverColor
        {
            get { return mouseOverColor; }
            set { mouseOverColor = value; }
        }

        /// <summary>
        /// 边框的颜色
        /// </summary>
        [Browsable(true)]
        [Description("菜单边框的颜色")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }

        /// <summary>
        /// UserPaint with AllPaintingInWmPaint and DoubleBuffer sends all drawing through OnPaint
        /// into an off-screen buffer. ResizeRedraw repaints the whole menu on every resize.
        /// Assigning Renderer after InitializeComponent switches RenderMode from the System value
        /// set there to Custom, so ToolStripRenderEx does the drawing.
        /// </summary>
        public MyContextMenuStrip()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.Renderer = new ToolStripRenderEx();
        }

        /// <summary>
        /// Performs the same setup as the parameterless constructor.
        /// </summary>
        public MyContextMenuStrip(System.ComponentModel.IContainer iContainer)
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.Renderer = new ToolStripRenderEx();
        }

        /// <summary>
        /// The renderer's static fields are written before base.OnPaint, because the base paint
        /// calls the renderer overrides that read them. The values written here apply to every menu
        /// using ToolStripRenderEx until another menu paints.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            ToolStripRenderEx.mouseOverColor = mouseOverColor;
            ToolStripRenderEx.borderColor = borderColor;
            ToolStripRenderEx.leftPadding = leftPadding;
            ToolStripRenderEx.foreColor = this.ForeColor;
            ToolStripRenderEx.font = this.Font;
            ToolStripRenderEx.isDrawLogo = isDrawLogo;

            base.OnPaint(e);
            // These rendering hints are set after base.OnPaint, so they only affect the frame and
            // ticks drawn below. The frame uses Width - 1 and Height - 1 because a 1-pixel pen
            // outlines one pixel past the given size; a 120x80 menu gets its right edge on column
            // 119.
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.DrawRectangle(new Pen(new SolidBrush(borderColor), 1), new Rectangle(0, 0, this.Width - 1, this.Height - 1));

            if (isSelectedFlag)
            {
                DrawSelectState(e.Graphics);
            }
        }
        /// <summary>
        /// 绘制选中状态
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawSelectState(System.Drawing.Graphics graphics)
        {
            // Items that are not a ToolStripMenuItem are skipped. Any exception in the loop quietly
            // ends drawing for the remaining items.
            try
            {
                // y adds up item heights starting from Padding.Top, so after an item's height is
                // added, y is the Y coordinate of that item's bottom edge. Non-menu items, such as
                // separators, still advance y but get no line. Each line runs from the content
                // rectangle's left plus SplitPadding.Left to its right minus SplitPadding.Right.
                Rectangle rectangle = new System.Drawing.Rectangle();
                int y = Padding.Top;
                for (int i = 0; i < Items.Count; i++)
                {
                    ToolStripMenuItem tsmi = Items[i] as ToolStripMenuItem;
                    if (tsmi == null)
                    {
                        y += Items[i].Height;
                        continue;
                    }
                    rectangle = tsmi.ContentRectangle;
                    y += tsmi.Height;
                    graphics.DrawLine(new Pen(new SolidBrush(splitColor)), new Point(splitPadding.Left + rectangle.X, y), new Point(rectangle.X + rectangle.Width - splitPadding.Right, y));
                    if (tsmi.Checked)
                    {
                        // The tick box is a square whose side is the content height plus 2. Its
                        // top is moved down by the item index times this item's height, plus one.
                        // The tick is two strokes meeting at p1, just below the box centre. For
                        // content height 18 the side is 20 and p1 is 10 right and 13 down from the
                        // box corner. p2 is 2 left and 2 up from p1, and p3 is 5 right and 5 up,
                        // giving a short left stroke and a longer right one.
                        rectangle.Height = rectangle.Height + 2;
                        rectangle.Width = rectangle.Height;
                        rectangle.Y = rectangle.Y + i * tsmi.Height + 1;
                        Point p1 = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2 + 3);
                        Point p2 = new Point(p1.X - rectangle.Width / 8, p1.Y - rectangle.Height / 8);
                        Point p3 = new Point(p1.X + rectangle.Width / 4, p1.Y - rectangle.Height / 4);
                        Pen pen = new Pen(new SolidBrush(ForeColor), 2.0f);
                        graphics.DrawLines(pen, new Point[] { p2, p1, p3 });

                    }

                }
            }
            catch (System.Exception)
            { }            
        }

        /// <summary>
        /// The renderer gets the back colour only here and not in OnPaint, so the background
        /// follows the latest BackColor change made on any of these menus.
        /// </summary>
        private void MyContextMenuStrip_BackColorChanged(object sender, EventArgs e)
        {
            ToolStripRenderEx.backColor = this.BackColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns off the drop shadow and attaches the BackColorChanged handler; the System render
        /// mode set here is replaced when a constructor assigns Renderer.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyContextMenuStrip
            // 
            this.DropShadowEnabled = false;
            this.RenderMode = ToolStripRenderMode.System;
            this.BackColorChanged += new System.EventHandler(this.MyContextMenuStrip_BackColorChanged);
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// 自定义菜单的绘制类
    /// </summary>
    class ToolStripRenderEx : ToolStripRenderer
    {
        /// <summary>
        /// 边框的颜色
        /// </summary>
        public static Color borderColor = SystemColors.Control;
        /// <summary>
        /// 鼠标滑过表头背景色
        /// </summary>
        public static Color mouseOverColor = SystemColors.Control;
        /// <summary>
        /// 数据的前景色
        /// </summary>
        public static Color foreColor = Color.White;
        /// <summary>
        /// 背景色
        /// </summary>
        public static Color backColor = Color.FromArgb(102, 102, 102);
        /// <summary>
        /// 分割线的颜色
        /// </summary>
        public static Color splitColor = SystemColors.Control;
        /// <summary>
        /// 数据列左边距
        /// </summary>
        public static int leftPadding = 20;
        /// <summary>
        /// 是否显示数据前面的logo图片
        /// </summary>
        public static bool isDrawLogo = false;
        /// <summary>
        /// 字体
        /// </summary>
        public static Font font;
        /// <summary>
        /// 是否显示选中状态
        /// </summary>
        public static bool isSelectedFlag = false;

        public ToolStripRenderEx()
        {

        }

        /// <summary>
        /// Context menus get a solid fill of the static backColor over the affected bounds, while
        /// other strips use the default painting.
        /// </summary>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            ToolStrip ts = e.ToolStrip;
            Graphics g = e.Graphics;
            Rectangle rect = e.AffectedBounds;
            if (ts is ContextMenuStrip)
            {
                g.FillRectangle(new SolidBrush(backColor), rect);
            }
            else
            {
                base.OnRenderToolStripBackground(e);
            }
        }

        /// <summary>
        /// The outline covers the full affected bounds in borderColor. MyContextMenuStrip.OnPaint
        /// also draws its own frame inside the control edges.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            ToolStrip ts = e.ToolStrip;
            Graphics g = e.Graphics;
            Rectangle rect = e.AffectedBounds;

            if (ts is ContextMenuStrip)
            {
                using (Pen p = new Pen(borderColor))
                {
                    e.Graphics.DrawRectangle(p, rect);
                }
            }
            else
            {
                base.OnRenderToolStripBorder(e);
            }
        }

        /// <summary>
        /// Disabled items return before anything is drawn, so this renderer gives them no
        /// background at all. The highlight rectangle is in item coordinates, starts at (0,1) and
        /// is one pixel shorter than the item, which leaves the top pixel row unpainted. Selected
        /// and pressed items both get mouseOverColor; other items fall back to the default.
        /// </summary>
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStrip ts = e.ToolStrip;
            ToolStripItem item = e.Item;
            if (!item.Enabled)
            {
                return;
            }
            Graphics g = e.Graphics;
            Rectangle rect = new Rectangle(Point.Empty, e.Item.Size);

            rect.Y = rect.Y + 1;
            rect.Height = rect.Height - 1;

            if (ts is ContextMenuStrip)
            {
                if (item.Selected)
                {
                  g.FillRectangle(new SolidBrush(mouseOverColor), rect);
                }
                else if (item.Pressed)
                {
                   g.FillRectangle(new SolidBrush(mouseOverColor), rect);
                }
                else
                {
                    base.OnRenderMenuItemBackground(e);
                }

            }
            else
            {
                base.OnRenderMenuItemBackground(e);
            }
        }

        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            ToolStrip ts = e.ToolStrip;
            Graphics g = e.Graphics;

            // In context menus an image is drawn only when isDrawLogo is set and the item has one.
            // It is drawn at its natural size and shifted right by leftPadding. In every other
            // case no image is drawn, because the base method is not called.
            if (ts is ContextMenuStrip)
            {
                if (isDrawLogo)
                {
                    if (e.Image != null)
                    {
                        Point point = new Point(e.ImageRectangle.X + leftPadding,
                              e.ImageRectangle.Y);
                        g.DrawImage(e.Image, point);
                    }
                }
            }
            else
            {
                base.OnRenderItemImage(e);
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            ToolStrip ts = e.ToolStrip;
            // TextColor is set before the branch, so the base drawing for other strips also uses
            // foreColor.
            e.TextColor = foreColor;
            Graphics g = e.Graphics;

            if (ts is ContextMenuStrip)
            {
                // With logos on, the text moves 18 pixels right. The Y value centres the text box
                // vertically in the item using integer division: item height 22, text height 15
                // and top padding 0 give (0 + 22 - 15) / 2 = 3.
                int offset = isDrawLogo ? 18 : 0;
                Rectangle rect = e.TextRectangle;
                rect.X += offset;
                e.TextRectangle = rect;
                Point p = new Point(e.TextRectangle.X, (e.Item.Padding.Top + e.Item.Height - e.TextRectangle.Height) / 2);
                g.DrawString(e.Text, e.TextFont, new SolidBrush(foreColor), p);
            }
            else
            {
                base.OnRenderItemText(e);
            }
        }

        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            ToolStrip ts = e.ToolStrip;
            Graphics g = e.Graphics;

            // For context menus the base check glyph is not drawn. The only check mark shown is
            // therefore the tick from MyContextMenuStrip.DrawSelectState, which needs
            // IsSelectedFlag.
            if (ts is ContextMenuStrip)
            {
                int spaceWidth = isDrawLogo ? leftPadding : 0;
                Rectangle rect = e.ImageRectangle;
                rect.X = rect.X + spaceWidth + 2;
                rect.Width = 13;
                rect.Y = rect.Y + 1;
                rect.Height = rect.Height - 3;
            }
            else
            {
                base.OnRenderItemCheck(e);
            }
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            // Enabled arrows take foreColor, while disabled ones keep the colour already in the
            // event args. For menu items in any drop-down, the arrow moves 3 pixels right when
            // logos are drawn, and then the base method paints it.
            if (e.Item.Enabled)
            {
                e.ArrowColor = foreColor;
            }
            ToolStrip ts = e.Item.Owner;
            if (ts is ToolStripDropDown && e.Item is ToolStripMenuItem)
            {
                int offset = isDrawLogo ? 3 : 0;
                Rectangle rect = e.ArrowRectangle;
                rect.X += offset;
                e.ArrowRectangle = rect;
            }
            base.OnRenderArrow(e);
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            ToolStrip ts = e.ToolStrip;
            // In context menus a separator becomes a 1-pixel line along the bottom of the item's
            // content rectangle, drawn in the static splitColor. Separators in other strips are
            // not drawn here.
            Rectangle rect = e.Item.ContentRectangle;
            Graphics g = e.Graphics;
            if (ts is ContextMenuStrip)
            {
                Pen p = new Pen(new SolidBrush(splitColor));
                g.DrawLine(p, new Point(rect.X, rect.Y + rect.Height),
                    new Point(rect.X + rect.Width, rect.Y + rect.Height));
            }
        }

        #region 绘制部分

        /// <summary>
        /// 绘制渐变分割线
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="baseColor"></param>
        /// <param name="backColor"></param>
        /// <param name="vertical"></param>
        internal void RenderSeparatorLine(Graphics g, Rectangle rect, Color baseColor,
                      Color backColor, Color shadowColor, bool vertical)
        {
            // Angle 90 lays the gradient along a vertical line and 180 along a horizontal one. The
            // blend factors 1, .3, 0, .3, 1 at positions 0, .2, .5, .8, 1 give backColor at both
            // ends and pure baseColor in the middle, so the line fades toward its ends.
            float angle;
            if (vertical)
            {
                angle = 90;
            }
            else
            {
                angle = 180;
            }
            using (LinearGradientBrush lgb = new LinearGradientBrush(rect, baseColor, backColor, angle))
            {
                Blend lb = new Blend();
                lb.Positions = new float[] { 0, .2f, .5f, .8f, 1 };
                lb.Factors = new float[] { 1, .3f, 0, .3f, 1 };
                lgb.Blend = lb;
                using (Pen p = new Pen(lgb))
                {
                    if (vertical)
                    {
                        g.DrawLine(p, rect.X, rect.Y, rect.X, rect.Bottom);
                    }
                    else
                    {
                        g.DrawLine(p, rect.X, rect.Y, rect.Right, rect.Y);
                    }
                    // The second line is one pixel to the right or below and keeps the same blend,
                    // but with shadowColor as the start colour and baseColor as the end. It is
                    // therefore shadowColor in the middle, fading to baseColor at the ends. The
                    // brush is set on the pen again so the new colours take effect.
                    lgb.LinearColors = new Color[] { shadowColor, baseColor };
                    p.Brush = lgb;
                    if (vertical)
                    {
                        g.DrawLine(p, rect.X + 1, rect.Y, rect.X + 1, rect.Bottom);
                    }
                    else
                    {
                        g.DrawLine(p, rect.X, rect.Y + 1, rect.Right, rect.Y + 1);
                    }
                }
            }
        }

        #endregion
    }
}
