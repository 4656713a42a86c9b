/*
 * Paints a rounded button. A fixed corner path with a 6-pixel diameter gets a vertical
 * white-to-colour gradient, an optional stretched image and a border coloured by state, and then
 * centred text is drawn on top.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyButton
{
    /// <summary>
    /// Focus and mouse-over are separate flags folded into four values, so each drawing choice
    /// tests two members.
    /// </summary>
    public enum buttonStyle
    {
        ButtonNormal,
        ButtonFocuse,
        ButtonMouseOver,
        ButtonFocuseAndMouseOver
    }

    /// <summary>
    /// 圆角按钮的绘制
    /// </summary>
    public static class Button_GDI
    {
        public static void DrawRoundButton(string text, Graphics g, Rectangle rect, buttonStyle style, Color backColor, Image backImage)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = MyComboBox.GraphicsPathHelper.CreatePath(rect, 6, MyComboBox.RoundStyle.All, false))
            {
                // Hover, with or without focus, lightens the gradient's lower colour; otherwise
                // that colour is backColor itself.
                Color top = style == buttonStyle.ButtonMouseOver || style == buttonStyle.ButtonFocuseAndMouseOver ? ControlPaint.Light(backColor) : backColor;
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.White, top, LinearGradientMode.Vertical))
                {
                    g.FillPath(brush, path);
                }
                if (backImage != null)
                {
                    g.DrawImage(backImage, rect);
                }
                // With focus, the border uses the system highlight colour; without focus, it is a
                // darkened backColor.
                Color border = style == buttonStyle.ButtonFocuse || style == buttonStyle.ButtonFocuseAndMouseOver ? SystemColors.Highlight : ControlPaint.Dark(backColor);
                using (Pen pen = new Pen(border))
                {
                    g.DrawPath(pen, path);
                }
            }
            TextRenderer.DrawText(g, text, SystemFonts.DefaultFont, rect, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
