/*
 * Holds a palette of 24 chart colours and a lighter copy of it. The two arrays share indexes, so
 * the same index gives an item's normal colour and its hover colour. Both arrays are built once,
 * when the class initialises.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.ReportControl
{
    /// <summary>
    /// 图表各项的颜色；mouseMoveColorList 是同序号颜色在鼠标划过时的浅色
    /// </summary>
    public static class DefineColors
    {
        public static readonly Color[] ColorList = new Color[]
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146),
            Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105), Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221),
            Color.FromArgb(202, 107, 75), Color.FromArgb(0, 92, 219), Color.FromArgb(243, 210, 136), Color.FromArgb(80, 99, 129),
            Color.FromArgb(241, 185, 168), Color.FromArgb(224, 131, 10), Color.FromArgb(120, 147, 190), Color.FromArgb(93, 168, 71),
            Color.FromArgb(160, 82, 172), Color.FromArgb(51, 181, 168), Color.FromArgb(214, 69, 120), Color.FromArgb(130, 130, 40),
            Color.FromArgb(70, 70, 200), Color.FromArgb(200, 150, 100), Color.FromArgb(100, 200, 150), Color.FromArgb(150, 100, 200)
        };

        /// <summary>
        /// This field must stay after ColorList, because static fields initialise in textual order.
        /// Placed above it, Light would receive null.
        /// </summary>
        public static readonly Color[] mouseMoveColorList = Light(ColorList);

        private static Color[] Light(Color[] colors)
        {
            Color[] light = new Color[colors.Length];
            for (int i = 0; i < colors.Length; i++)
            {
                // Each entry is lightened with ControlPaint.Light, keeping index i aligned with
                // ColorList[i].
                light[i] = ControlPaint.Light(colors[i]);
            }
            return light;
        }
    }
}
