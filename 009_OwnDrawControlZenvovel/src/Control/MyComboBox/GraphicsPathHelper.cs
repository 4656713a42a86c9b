/*
 * Builds a closed path with arcs on the corners that RoundStyle selects and sharp points
 * elsewhere; a non-positive radius or None gives a plain rectangle.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace OwnDrawControl.Zenvovel.Control.MyComboBox
{
    /// <summary>
    /// 生成圆角矩形路径
    /// </summary>
    public static class GraphicsPathHelper
    {
        /// <param name="radius">圆角直径</param>
        /// <param name="correction">为 true 时宽高各减 1，使边框画在矩形内</param>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            // Correction trims both sizes by 1; for example, a width of 100 becomes 99.
            int c = correction ? 1 : 0;
            int w = rect.Width - c, h = rect.Height - c;
            if (radius <= 0 || style == RoundStyle.None)
            {
                path.AddRectangle(new Rectangle(rect.X, rect.Y, w, h));
                return path;
            }
            bool tl = style == RoundStyle.All || style == RoundStyle.Left || style == RoundStyle.Top;
            bool tr = style == RoundStyle.All || style == RoundStyle.Right || style == RoundStyle.Top;
            bool br = style == RoundStyle.All || style == RoundStyle.Right || style == RoundStyle.Bottom;
            bool bl = style == RoundStyle.All || style == RoundStyle.Left || style == RoundStyle.Bottom;
            int x = rect.X, y = rect.Y;
            // Corners go clockwise from top-left, and a square corner adds a zero-length line at
            // the corner point so the figure still passes through it. For (0,0,100,30) with radius
            // 6, the arcs sit at (0,0), (94,0), (94,24) and (0,24), each 6 by 6.
            if (tl) path.AddArc(x, y, radius, radius, 180, 90); else path.AddLine(x, y, x, y);
            if (tr) path.AddArc(x + w - radius, y, radius, radius, 270, 90); else path.AddLine(x + w, y, x + w, y);
            if (br) path.AddArc(x + w - radius, y + h - radius, radius, radius, 0, 90); else path.AddLine(x + w, y + h, x + w, y + h);
            if (bl) path.AddArc(x, y + h - radius, radius, radius, 90, 90); else path.AddLine(x, y + h, x, y + h);
            path.CloseFigure();
            return path;
        }
    }
}
