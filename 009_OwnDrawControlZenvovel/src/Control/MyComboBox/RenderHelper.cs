/*
 * Paints the background and border of a combo-box style input area with GDI+.
 * RenderBackgroundInternalWin7 picks a routine from the FlatStyle. Flat and Popup get a solid fill
 * with one vertical line on the left edge. Standard and System get a layered look: a gradient, a
 * solid fill, a translucent white band, an optional glass overlay and a double border. GetColor
 * makes the lighter gradient colours by adding offsets to the base colour's channels. Rounded
 * shapes come from GraphicsPathHelper.CreatePath whenever the RoundStyle is not None. Every method
 * is static, keeps no state and draws straight onto the Graphics passed in.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyComboBox
{
    /// <summary>
    /// 绘制input元素输入框的帮助类
    /// </summary>
    internal class RenderHelper
    {
        #region Win7样式绘制

        /// <summary>
        /// 绘制背景并带Border
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="baseColor">背景颜色</param>
        /// <param name="borderColor">边界颜色</param>
        /// <param name="innerBorderColor">内部边界颜色</param>
        /// <param name="style">类型</param>
        /// <param name="roundWidth">圆角半径</param>
        /// <param name="basePosition">渐变位置参数</param>
        /// <param name="drawBorder"></param>
        /// <param name="drawGlass"></param>
        /// <param name="mode"></param>
        internal static void RenderBackgroundInternalWin7(Graphics g, Rectangle rect,
                                                          Color baseColor, Color borderColor,
                                                          Color innerBorderColor, RoundStyle style,
                                                          int roundWidth, float basePosition,
                                                          bool drawBorder, bool drawGlass,
                                                          LinearGradientMode mode, FlatStyle flagStyle)
        {
            // Flat and Popup share the plain routine, and Standard and System share the layered
            // one. FlatStyle has only these four values, so a value cast from outside the enum
            // matches no case and nothing is drawn.
            switch (flagStyle)
            {
                case FlatStyle.Flat:
                case FlatStyle.Popup:
                    DrawPopupStyleWin7(g, rect, baseColor, borderColor, innerBorderColor, style, roundWidth,
                                       basePosition, drawBorder, drawGlass, mode);
                    break;
                case FlatStyle.Standard:
                case FlatStyle.System:
                    DrawStandardStyleWin7(g, rect, baseColor, borderColor, innerBorderColor, style, roundWidth,
                                          basePosition, drawBorder, drawGlass, mode);
                    break;
            }

        }
        /// <summary>
        /// 绘制背景并带Border
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="baseColor">背景颜色</param>
        /// <param name="borderColor">边界颜色</param>
        /// <param name="innerBorderColor">内部边界颜色</param>
        /// <param name="style">类型</param>
        /// <param name="roundWidth">圆角半径</param>
        /// <param name="basePosition">渐变位置参数</param>
        /// <param name="drawBorder"></param>
        /// <param name="drawGlass"></param>
        /// <param name="mode"></param>
        internal static void DrawStandardStyleWin7(Graphics g, Rectangle rect, Color baseColor, Color borderColor,
            Color innerBorderColor, RoundStyle style,
            int roundWidth, float basePosition,
            bool drawBorder, bool drawGlass,
            LinearGradientMode mode)
        {
            // Shrinking by one pixel before any drawing keeps the border inside the area, because
            // a 1-pixel pen outlining a rectangle reaches one pixel past its width and height. A
            // 100x30 area is outlined as 99x29, so its last strokes land on column 99 and row 29.
            // The fills use the same reduced rectangle.
            if (drawBorder)
            {
                rect.Width--;
                rect.Height--;
            }
            // The two transparent colours are only placeholders, because setting
            // InterpolationColors below replaces them with a four-stop blend.
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                // Stops sit at 0, basePosition, basePosition + 0.05 and 1; basePosition 0.4 gives
                // 0, 0.4, 0.45, 1. GDI+ requires the positions to start at 0 and end at 1, so
                // basePosition + 0.05 must not exceed 1. The end stops are the base colour lifted
                // by (+35, +24, +9) and the second stop is lifted less (+13, +8, +3). The third
                // stop is the base colour itself, so there is a sharp step just after
                // basePosition.
                brush.InterpolationColors = new ColorBlend()
                {
                    Positions = new float[] { 0, basePosition, basePosition + 0.05f, 1 },
                    Colors =
                        new[]
                        {
                            GetColor(baseColor, 0, 35, 24, 9),
                            GetColor(baseColor, 0, 13, 8, 3), baseColor,
                            GetColor(baseColor, 0, 35, 24, 9)
                        }
                };
                // Rounded styles draw GraphicsPath shapes from GraphicsPathHelper.CreatePath.
                // RoundStyle.None takes the plain rectangle branch below, which has the same
                // layers.
                if (style != RoundStyle.None)
                {
                    using (var path = GraphicsPathHelper.CreatePath(rect, roundWidth, style, false))
                    {
                        g.FillPath(brush, path);
                        //填充背景
                        g.FillPath(new SolidBrush(baseColor), path);
                    }
                    //上白色
                    if (baseColor.A > 80)
                    {
                        // The white band is only added when the base colour's alpha exceeds 80.
                        // Its length is basePosition times the height in vertical mode, or times
                        // the width otherwise, and it is truncated: height 20 with basePosition
                        // 0.4 gives an 8-pixel band. The 128-alpha white lets the colour beneath
                        // show through.
                        Rectangle rectTop = rect;
                        if (mode == LinearGradientMode.Vertical)
                            rectTop.Height = (int)(rectTop.Height * basePosition);
                        else
                            rectTop.Width = (int)(rect.Width * basePosition);
                        using (GraphicsPath pathTop = GraphicsPathHelper.CreatePath(rectTop, roundWidth, RoundStyle.Top, false))
                        {
                            using (var brushTop = new SolidBrush(Color.FromArgb(128, 255, 255, 255)))
                            {
                                g.FillPath(brushTop, pathTop);
                            }
                        }
                    }
                    //画玻璃效果
                    if (drawGlass)
                    {
                        // The glass area starts at basePosition and spans twice the remaining
                        // length, so it runs past the far edge. With Y 0, height 20 and
                        // basePosition 0.4, it starts at 8 and is 24 tall, ending at 32. The
                        // values 170 and 0 are passed unchanged to ControlPaintEx.DrawGlass.
                        RectangleF glassRect = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            glassRect.Y = rect.Y + rect.Height * basePosition;
                            glassRect.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            glassRect.X = rect.X + rect.Width * basePosition;
                            glassRect.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }
                        ControlPaintEx.DrawGlass(g, glassRect, 170, 0);
                    }
                    //绘制边界
                    if (drawBorder)
                    {
                        // The borders are drawn last so they sit above the fills and the glass.
                        // The outer border follows the rounded path in borderColor. The rectangle
                        // is then inflated by -1 on every side and a second path is drawn in
                        // innerBorderColor, one pixel inside the outer one.
                        using (GraphicsPath path = GraphicsPathHelper.CreatePath(rect, roundWidth, style, false))
                        {
                            using (var pen = new Pen(borderColor))
                            {
                                g.DrawPath(pen, path);
                            }
                        }
                        rect.Inflate(-1, -1);
                        using (GraphicsPath path = GraphicsPathHelper.CreatePath(rect, roundWidth, style, false))
                        {
                            using (var pen = new Pen(innerBorderColor))
                            {
                                g.DrawPath(pen, path);
                            }
                        }
                    }
                }
                else
                {
                    // The square-cornered branch repeats the rounded one with rectangles:
                    // gradient, solid base colour, white band, glass (with 200 here instead of
                    // 170) and the two borders.
                    g.FillRectangle(brush, rect);
                    g.FillRectangle(new SolidBrush(baseColor), rect);
                    //上白色
                    if (baseColor.A > 80)
                    {
                        Rectangle rectTop = rect;
                        if (mode == LinearGradientMode.Vertical)
                            rectTop.Height = (int)(rectTop.Height * basePosition);
                        else
                            rectTop.Width = (int)(rect.Width * basePosition);
                        using (SolidBrush brushTop = new SolidBrush(Color.FromArgb(128, 255, 255, 255)))
                        {
                            g.FillRectangle(brushTop, rectTop);
                        }
                    }
                    //画玻璃效果
                    if (drawGlass)
                    {
                        RectangleF glassRect = rect;
                        if (mode == LinearGradientMode.Vertical)
                        {
                            glassRect.Y = rect.Y + rect.Height * basePosition;
                            glassRect.Height = (rect.Height - rect.Height * basePosition) * 2;
                        }
                        else
                        {
                            glassRect.X = rect.X + rect.Width * basePosition;
                            glassRect.Width = (rect.Width - rect.Width * basePosition) * 2;
                        }
                        ControlPaintEx.DrawGlass(g, glassRect, 200, 0);
                    }
                    //绘制边界
                    if (drawBorder)
                    {
                        using (var pen = new Pen(borderColor))
                        {
                            g.DrawRectangle(pen, rect);
                        }
                        rect.Inflate(-1, -1);
                        using (var pen = new Pen(innerBorderColor))
                        {
                            g.DrawRectangle(pen, rect);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 绘制Flat样式
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="baseColor">背景颜色</param>
        /// <param name="borderColor">边界颜色</param>
        /// <param name="innerBorderColor">内部边界颜色</param>
        /// <param name="style">类型</param>
        /// <param name="roundWidth">圆角半径</param>
        /// <param name="basePosition">渐变位置参数</param>
        /// <param name="drawBorder"></param>
        /// <param name="drawGlass"></param>
        /// <param name="mode"></param>
        internal static void DrawPopupStyleWin7(Graphics g, Rectangle rect,
                      Color baseColor, Color borderColor,
                      Color innerBorderColor, RoundStyle style,
                      int roundWidth, float basePosition,
                      bool drawBorder, bool drawGlass,
                      LinearGradientMode mode)
        {
            // Inflating by one pixel on every side makes the fill cover an extra pixel all round:
            // a 100x30 rectangle at (0,0) becomes 102x32 at (-1,-1). The border is only a vertical
            // line on the left edge. It runs from one pixel above the top to one pixel below the
            // bottom of the inflated rectangle.
            rect.Inflate(1, 1);
            using (System.Drawing.SolidBrush brush = new SolidBrush(baseColor))
            {
                g.FillRectangle(brush, rect);
                if (drawBorder)
                {
                    using (System.Drawing.Pen pen = new Pen(borderColor))
                    {
                        g.DrawLine(pen, rect.X, rect.Y - 1, rect.X, rect.Y + rect.Height + 1);
                    }
                }
            }
        }
        /// <summary>
        /// 绘制Flat样式
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="baseColor">背景颜色</param>
        /// <param name="borderColor">边界颜色</param>
        /// <param name="innerBorderColor">内部边界颜色</param>
        /// <param name="style">类型</param>
        /// <param name="roundWidth">圆角半径</param>
        /// <param name="basePosition">渐变位置参数</param>
        /// <param name="drawBorder"></param>
        /// <param name="drawGlass"></param>
        /// <param name="mode"></param>
        internal static void DrawFlatStyleWin8(int padValue,Graphics g, Rectangle rect,
                      Color baseColor, Color parentColor,Color borderColor,
                      Color innerBorderColor, RoundStyle style,
                      int roundWidth, float basePosition,
                      bool drawBorder, bool drawGlass,
                      LinearGradientMode mode)
        {          
            // Works like DrawPopupStyleWin7 but does not inflate, so the fill covers exactly rect.
            // The left line runs from rect.Y - 1 to rect.Y + rect.Height + 1.
            using (System.Drawing.SolidBrush brush = new SolidBrush(baseColor))
            {
                g.FillRectangle(brush, rect);
                if (drawBorder)
                {
                    using (System.Drawing.Pen pen = new Pen(borderColor))
                    {
                        g.DrawLine(pen, rect.X, rect.Y - 1, rect.X, rect.Y + rect.Height + 1);
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 绘制顶部颜色处理
        /// </summary>
        /// <param name="colorBase"></param>
        /// <param name="a"></param>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        internal static Color GetColor(Color colorBase, int a, int r, int g, int b)
        {
            // Each offset is added to the matching base channel and the sum is clamped to 0..255,
            // so negative offsets darken. For example, base (255, 200, 100, 50) with offsets (0,
            // 35, 24, 9) gives (255, 235, 124, 59), and a red of 240 plus 35 caps at 255. An alpha
            // offset of 0 keeps the base alpha.
            int ToA = colorBase.A;
            int ToR = colorBase.R;
            int ToG = colorBase.G;
            int ToB = colorBase.B;
            if ((a + ToA) > 255)
                a = 255;
            else
                a = System.Math.Max(0, a + ToA);
            if ((r + ToR) > 255)
                r = 255;
            else
                r = System.Math.Max(0, r + ToR);
            if ((g + ToG) > 255)
                g = 255;
            else
                g = System.Math.Max(0, g + ToG);
            if ((b + ToB) > 255)
                b = 255;
            else
                b = System.Math.Max(0, b + ToB);
            return Color.FromArgb(a, r, g, b);
        }

    }
}
