/*
 * Lets Windows paint the combo box, then paints over its drop-down button by calling RenderHelper
 * with BackColor and adds a filled triangle in ArrowColor.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyComboBox
{
    /// <summary>
    /// 下拉按钮自绘、箭头颜色可设的下拉框
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        private const int WM_PAINT = 0xF;
        private Color arrowColor = Color.Black;

        public Color ArrowColor
        {
            get { return arrowColor; }
            set { arrowColor = value; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Drawing after the base handling keeps the custom arrow on top of what the system has
            // just painted.
            if (m.Msg == WM_PAINT)
            {
                int w = SystemInformation.VerticalScrollBarWidth;
                // The button is one scroll bar width wide and inset by 2 pixels. With a width of
                // 17 on a 120×24 box it is (101,2,17,20), its centre is (109,12) and the triangle
                // is (105,10),(113,10),(109,15).
                Rectangle btn = new Rectangle(Width - w - 2, 2, w, Height - 4);
                using (Graphics g = Graphics.FromHwnd(Handle))
                {
                    RenderHelper.DrawFlatStyleWin8(0, g, btn, BackColor, BackColor, BackColor, BackColor, RoundStyle.None, 0, 0f, false, false, LinearGradientMode.Vertical);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    int cx = btn.X + btn.Width / 2, cy = btn.Y + btn.Height / 2;
                    using (SolidBrush brush = new SolidBrush(arrowColor))
                    {
                        g.FillPolygon(brush, new Point[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) });
                    }
                }
            }
        }
    }
}
