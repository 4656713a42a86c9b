/*
 * Replaces the stock button painting when Style is Light or IsSpecialBackColor is set; in every
 * other case, painting is left to the base Button. The custom path clears to FilletBackColor,
 * fills a rounded or square path, draws the background image and then the text.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyButton
{
    /// <summary>
    /// 自绘按钮：Light 样式画 FilletRadius 的圆角，角外填 FilletBackColor；
    /// IsSpecialBackColor 时用 BrushColorTop 到 BrushColorBottom、角度 Angle 的渐变代替 BackColor
    /// </summary>
    public class ZenvovelButton : Button
    {
        public int Angle { get; set; }
        public Color BrushColorTop { get; set; }
        public Color BrushColorBottom { get; set; }
        public Color FilletBackColor { get; set; }
        public int FilletRadius { get; set; }
        public bool IsSpecialBackColor { get; set; }
        public ControlStyleEnum Style { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Style != ControlStyleEnum.Light && !IsSpecialBackColor)
            {
                base.OnPaint(e);
                return;
            }
            Graphics g = e.Graphics;
            // Width and height shrink by 1 so the right and bottom edges stay inside the client
            // area.
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            g.Clear(FilletBackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Corners are rounded only in Light style with a positive FilletRadius, so
            // IsSpecialBackColor alone gives a square gradient. The path takes a diameter, hence
            // FilletRadius * 2; for example, a radius of 5 gives 10-pixel arcs.
            MyComboBox.RoundStyle round = Style == ControlStyleEnum.Light && FilletRadius > 0 ? MyComboBox.RoundStyle.All : MyComboBox.RoundStyle.None;
            using (GraphicsPath path = MyComboBox.GraphicsPathHelper.CreatePath(rect, FilletRadius * 2, round, false))
            using (Brush brush = IsSpecialBackColor
                ? (Brush)new LinearGradientBrush(rect, BrushColorTop, BrushColorBottom.IsEmpty ? BrushColorTop : BrushColorBottom, Angle)
                : new SolidBrush(BackColor))
            {
                g.FillPath(brush, path);
            }
            if (BackgroundImage != null)
            {
                g.DrawImage(BackgroundImage, rect);
            }
            TextRenderer.DrawText(g, Text, Font, rect, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
