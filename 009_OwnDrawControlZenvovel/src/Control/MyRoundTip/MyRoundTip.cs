/*
 * Draws a tooltip-like bubble: a rounded rectangle with a small arrow on its left side, filled and
 * outlined in the configured colours and holding wrapped text. ShowTip measures the text at
 * ContentWidth and sizes the bubble from that. Text taller than 100 pixels is cut to a prefix
 * ending in an ellipsis. The bubble is placed just right of the target control, centred on it
 * vertically, and re-parented to the target's top-level ancestor. CreateRound supplies the single
 * outline used both to clip the control's Region and to paint it in OnPaint, so the shape and the
 * painting match. HideTip only hides the bubble; the next ShowTip sizes and places it again.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Drawing.Drawing2D;

namespace OwnDrawControl.Zenvovel.Control.MyRoundTip
{
    /// <summary>
    /// 按钮提示信息
    /// </summary>
    public class MyRoundTip : System.Windows.Forms.Control
    {
        /// <summary>
        /// Passed to AddArc as both width and height, so it acts as the corner diameter.
        /// </summary>
        private int mMatrixRound = 8; //周边的圆角大小
        private Color mBack = Color.FromArgb(131, 160, 196);    //天蓝色
        private Color mBorderColor = Color.FromArgb(131, 160, 196);

        private const int angleWidth = 10;  //角宽度
        private const int angleHeight = 10; //角高度

        private const int contentTopMargin = 15;    //提示内容距离顶部距离
        private const int contentLeftMargin = 15;   //提示内容距离左边距离

        private const int contentHeight = 20;   //内容区域高度
        private const int maxContentHeight = 100;   //提示内容的最大高度

        Rectangle parentArea;   //父控件的位置

        /// <summary>
        /// Near/Near alignment: text starts at the top-left of the content box and wraps inside it.
        /// </summary>
        StringFormat format = new StringFormat();

        string tipContent;  //总共的显示内容
        Font tipFont = new Font("微软雅黑", 12, GraphicsUnit.Pixel);    //显示内容字体
        /// <summary>
        /// Tells OnPaint whether to draw the full text or showContent.
        /// </summary>
        bool isShowComplete = true; //是否完整显示文字

        string showContent; //只显示一部分时显示的实际内容

        Color tipContentColor = Color.Black;  //提示内容的颜色

        /// <summary>
        /// Target of the last ShowTip call.
        /// </summary>
        System.Windows.Forms.Control parentControl;

        /// <summary>
        /// Wrap width for measuring and the width of the text area; ShowTip derives the bubble
        /// width from it.
        /// </summary>
        int contentWidth = 80;  //内容的宽度



        public MyRoundTip()
        {
            // An empty area means nothing has been shown yet; ShowTip fills it in.
            parentArea = Rectangle.Empty;

            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Near;
        }

        /// <summary>
        /// 背景色
        /// </summary>
        public Color TipBack
        {
            set
            {
                mBack = value;
                this.Refresh();
            }
            get
            {
                return mBack;
            }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color TipBorderColor
        {
            set
            {
                mBorderColor = value;
                this.Refresh();
            }
            get
            {
                return mBorderColor;
            }
        }

        /// <summary>
        /// 圆角数值
        /// </summary>
        public int MatrixRound
        {
            set
            {
                mMatrixRound = value;
                this.Refresh();
            }
            get
            {
                return mMatrixRound;
            }
        }

        /// <summary>
        /// 提示信息内容
        /// </summary>
        public string TipContent
        {
            set
            {
                tipContent = value;
                this.Refresh();
            }
            get
            {
                return tipContent;
            }
        }

        /// <summary>
        /// 提示信息文字字体
        /// </summary>
        public Font TipFont
        {
            set
            {
                // This setter, like those of TipContentColor and ContentWidth, does not repaint;
                // the change shows on the next paint or ShowTip.
                tipFont = value;
            }
            get
            {
                // If null was stored, the getter recreates the default font, but drawing and
                // measuring read the field directly.
                if (tipFont == null)
                {
                    tipFont = new Font("微软雅黑", 12, GraphicsUnit.Pixel);
                }
                return tipFont;
            }
        }

        /// <summary>
        /// 提示信息的颜色
        /// </summary>
        public Color TipContentColor
        {
            set
            {
                tipContentColor = value;
            }
            get
            {
                return tipContentColor;
            }
        }

        /// <summary>
        /// 内容的宽度，当wrap时将换行
        /// </summary>
        public int ContentWidth
        {
            set
            {
                contentWidth = value;
            }
            get
            {
                return contentWidth;
            }
        }

        /// <summary>
        /// 画圆角框
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private GraphicsPath CreateRound(Rectangle rect, int radius)
        {
            GraphicsPath gp = new GraphicsPath();

            // The outline runs clockwise: top edge, top-right corner, right edge, bottom-right
            // corner, bottom edge and bottom-left corner, then the left side with the arrow,
            // closing at the top-left corner. The left and top edges sit one pixel outside rect.
            gp.AddLine(rect.Left + radius - 1, rect.Top - 1, rect.Right - radius, rect.Top - 1);
            gp.AddArc(rect.Right - radius, rect.Top - 1, radius, radius, 270, 90);
            gp.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);
            gp.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
            gp.AddLine(rect.Right - radius, rect.Bottom, rect.Left + radius, rect.Bottom);
            gp.AddArc(rect.Left - 1, rect.Bottom - radius, radius, radius, 90, 90);


            // On the left side the path goes down to the arrow's base, out to a tip angleWidth
            // left of rect at mid-height, back in, then up. For a rect 50 high the base spans from
            // 20 to 30 pixels below the top.
            gp.AddLine(rect.Left - 1, rect.Bottom - radius, rect.Left - 1, rect.Bottom - rect.Height / 2 + angleHeight / 2);
            gp.AddLine(rect.Left - 1, rect.Bottom - rect.Height / 2 + angleHeight / 2, rect.Left - angleWidth, rect.Bottom - rect.Height / 2);
            gp.AddLine(rect.Left - angleWidth, rect.Bottom - rect.Height / 2, rect.Left - 1, rect.Top + rect.Height / 2 - angleHeight / 2);
            gp.AddLine(rect.Left - 1, rect.Top + rect.Height / 2 - angleHeight / 2, rect.Left - 1, rect.Top + radius);

            gp.AddArc(rect.Left - 1, rect.Top - 1, radius, radius, 180, 90);

            return gp;
        }


        /// <summary>
        /// 显示的内容
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        private void DrawTipContent(Graphics g, Rectangle rect)
        {
            // Text wraps within rect and uses the TipContentColor value.
            g.DrawString(tipContent, tipFont, new SolidBrush(TipContentColor), rect, format);
        }

        private void DrawTipContentUnComplete(Graphics g, Rectangle rect)
        {
            g.DrawString(showContent, tipFont, new SolidBrush(TipContentColor), rect, format);
        }

        /// <summary>
        /// rect leaves out the margins plus an angleWidth strip on the left, so the arrow tip lands
        /// at Margin.Left inside the control; it is also inset one pixel at the top and bottom.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                int width = Width - Margin.Left - Margin.Right;
                int height = Height - Margin.Top - Margin.Bottom;

                Rectangle rect = new Rectangle(Margin.Left + angleWidth, Margin.Top + 1, width - angleWidth, height - 2);

                GraphicsPath gp = this.CreateRound(rect, mMatrixRound);
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                e.Graphics.FillPath(new SolidBrush(mBack), gp);
                e.Graphics.DrawPath(new Pen(new SolidBrush(mBorderColor), 1), gp);

                // The content box is inset 15 pixels on each side. Its bottom inset uses
                // contentLeftMargin, which also equals 15.
                Rectangle contentRect = new Rectangle(rect.Left + contentLeftMargin, rect.Top + contentTopMargin,
                    rect.Width - contentLeftMargin - contentLeftMargin, rect.Height - contentLeftMargin - contentTopMargin);

                if (isShowComplete)
                {
                    this.DrawTipContent(e.Graphics, contentRect);
                }
                else
                {
                    this.DrawTipContentUnComplete(e.Graphics, contentRect);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 计算内容的高度
        /// </summary>
        /// <returns></returns>
        private int ComputeContentHeight(Graphics g)
        {
            // Adds 1 because the cast drops the fractional part of the measured height.
            return (int)g.MeasureString(this.tipContent, tipFont, contentWidth, format).Height + 1;
        }

        /// <summary>
        /// 根据最大可显示高度裁剪字符串
        /// </summary>
        /// <returns></returns>
        private string ComputeStrByHeight(Graphics g)
        {
            // Grows a prefix one character at a time, measuring each with the ellipsis suffix
            // appended. Returns the longest one whose wrapped height stays within 100 pixels minus
            // one line; the result is empty if tipContent is empty or even one character does not
            // fit.
            string result = string.Empty;
            for (int i = 0; i < tipContent.Length; i++)
            {
                string temp = tipContent.Substring(0, i + 1) + "……    ";
                SizeF sf = g.MeasureString(temp, tipFont, contentWidth);
                // Height of one line, measured from a two-character sample, so one line of the box
                // stays free.
                SizeF sf1 = g.MeasureString("你好", tipFont, contentWidth);
                if (sf.Height > (maxContentHeight - sf1.Height))
                {
                    break;
                }

                result = temp;
            }

            return result;
        }

        /// <summary>
        /// 显示提示控件
        /// </summary>
        /// <param name="parentControl"></param>
        /// <param name="tipContent"></param>
        public void ShowTip(System.Windows.Forms.Control parentControl, string tipContent)
        {
            //得到父控件的位置
            Point p = this.LocationOnClient(parentControl);

            // Stored before measuring, because ComputeContentHeight and ComputeStrByHeight read
            // the field.
            this.tipContent = tipContent;

            //父容器
            System.Windows.Forms.Control parent = parentControl;
            // Walks up to the top-level ancestor; the tip becomes its child so it can extend
            // outside the target's containers.
            while (parent.Parent != null)
            {
                parent = parent.Parent;
            }

            // The target's bounds in the top-level's client coordinates.
            Rectangle rect = new Rectangle(p.X, p.Y, parentControl.Width, parentControl.Height);


            this.parentArea = rect;

            this.parentControl = parentControl;

            Graphics g = this.CreateGraphics();
            //计算出内容将会占用的高度
            int measuredHeight = this.ComputeContentHeight(g);

            int width = 0;
            int height = 0;
            // Short text still gets the 20-pixel minimum content height. With zero margins and
            // width 80, the bubble is 80 + 30 + 10 = 120 wide. Text 18 high gives a height of 20 +
            // 30 = 50; text 60 high gives 90.
            if (measuredHeight <= contentHeight)
            {
                width = this.contentWidth + contentLeftMargin * 2 + angleWidth + 2*Margin.Left;
                height = contentHeight + contentTopMargin * 2 + 2*Margin.Top;
            }
            else
            {
                width = this.contentWidth + contentLeftMargin * 2 + angleWidth + 2*Margin.Left;
                height = measuredHeight + contentTopMargin * 2 + 2*Margin.Top;
            }

            isShowComplete = true;
            if (measuredHeight > maxContentHeight)
            {
                // Above 100 pixels the height is fixed at 134; with zero margins that leaves a
                // content box 134 - 2 - 30 = 102 high.
                height = 134;

                this.showContent = this.ComputeStrByHeight(g);  //显示的内容

                isShowComplete = false;
            }

            Width = width;
            Height = height;

            if (parentArea != Rectangle.Empty)
            {
                // The left edge is placed at the target's right edge so the arrow tip touches it,
                // and Top centres the bubble on the target's middle.
                int xx = parentArea.X + parentArea.Width;

                int yy = parentArea.Y + parentArea.Height / 2 - Height / 2;
                Left = xx;
                Top = yy;
            }

            int rw = Width - Margin.Left - Margin.Right;
            int rh = Height - Margin.Top - Margin.Bottom;

            Rectangle creatRect = new Rectangle(Margin.Left + angleWidth, Margin.Top + 1,
                rw - angleWidth, rh - 2);
            GraphicsPath gp = CreateRound(creatRect, mMatrixRound);

            // The Region clips the control to the outline, so the area outside the rounded shape
            // and arrow is neither painted nor hit by the mouse.
            Region = new Region(gp);
            // Left and Top are already in the top-level's client coordinates, matching the new
            // parent.
            Parent = parent;
            this.BringToFront();
            this.Refresh();
            Show();
        }

        /// <summary>
        /// 隐藏提示控件
        /// </summary>
        public void HideTip()
        {
            Hide();
        }

        /// <summary>
        /// 获取当前控件相对于客户控件的位置
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private Point LocationOnClient(System.Windows.Forms.Control c)
        {
            Point p = new Point(0, 0);

            // Sums the locations of c and every ancestor except the top-level one; a button at
            // (5,5) in a panel at (20,30) on a form yields (25,35).
            for (; c.Parent != null; c = c.Parent)
            {
                p.Offset(c.Location);
            }
            return p;
        }

        protected override void OnResize(EventArgs eventargs)
        {
            // Repaints because the outline depends on the size; only ShowTip updates the Region.
            this.Refresh();
        }
    }
}
