/*
 * Paints a glass highlight as a white ellipse whose opacity fades from the centre value to the
 * edge value.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace OwnDrawControl.Zenvovel.Control.MyComboBox
{
    public static class ControlPaintEx
    {
        /// <summary>
        /// 画玻璃高光：中心 alphaCenter、边缘 alphaSurround 透明度的白色椭圆渐变
        /// </summary>
        public static void DrawGlass(Graphics g, RectangleF glassRect, int alphaCenter, int alphaSurround)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(glassRect);
                using (PathGradientBrush brush = new PathGradientBrush(path))
                {
                    // Both alphas go to Color.FromArgb, so each must lie between 0 and 255; the
                    // centre point is set explicitly to the ellipse's middle.
                    brush.CenterColor = Color.FromArgb(alphaCenter, Color.White);
                    brush.SurroundColors = new Color[] { Color.FromArgb(alphaSurround, Color.White) };
                    brush.CenterPoint = new PointF(glassRect.X + glassRect.Width / 2, glassRect.Y + glassRect.Height / 2);
                    g.FillPath(brush, path);
                }
            }
        }
    }
}
