/*
 * Draws the up-down buttons of a numeric box with arrows in a settable colour. The constructor
 * hooks the Paint event of the first child control, which holds the buttons. After the system
 * paints them, the handler covers them with BackColor and draws one upward and one downward
 * triangle. Setting ArrowColor invalidates that child so it repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyNumericUpDown
{
    /// <summary>
    /// 上下按钮箭头颜色可设的数字框
    /// </summary>
    public class NumericUpDownEx : NumericUpDown
    {
        private Color arrowColor = Color.Black;

        public NumericUpDownEx()
        {
            Controls[0].Paint += UpDownButtons_Paint;
        }

        public Color ArrowColor
        {
            get { return arrowColor; }
            set { arrowColor = value; Controls[0].Invalidate(); }
        }

        /// <summary>
        /// 系统按钮画完后，按背景色覆盖并画两个箭头
        /// </summary>
        private void UpDownButtons_Paint(object sender, PaintEventArgs e)
        {
            System.Windows.Forms.Control btn = (System.Windows.Forms.Control)sender;
            Graphics g = e.Graphics;
            // half is the vertical middle where the two buttons meet. Each triangle's base sits 2
            // px from it and its tip 5 px. For example, height 20 puts the bases at y 8 and 12 and
            // the tips at 5 and 15.
            int half = btn.Height / 2, cx = btn.Width / 2;
            using (SolidBrush back = new SolidBrush(BackColor))
            {
                // Filling the whole client area hides the system-drawn arrows before the new ones
                // are drawn.
                g.FillRectangle(back, btn.ClientRectangle);
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush brush = new SolidBrush(arrowColor))
            {
                g.FillPolygon(brush, new Point[] { new Point(cx - 3, half - 2), new Point(cx + 3, half - 2), new Point(cx, half - 5) });
                g.FillPolygon(brush, new Point[] { new Point(cx - 3, half + 2), new Point(cx + 3, half + 2), new Point(cx, half + 5) });
            }
        }
    }
}
