using System.Drawing;
using ToolsLibrary.Enum;

namespace ToolsLibrary.Handle
{
    /// <summary>The system fonts by size class, in pixels for a 96-dpi screen (larger on denser screens).</summary>
    public static class SysFont
    {
        public static string FontName = "宋体";
        private static readonly float[] Sizes = { 18f, 16f, 14f };

        public static Font GetFont(EFontSize size, FontStyle style, Graphics g)
        {
            return new Font(FontName, Sizes[(int)size] * g.DpiY / 96f, style, GraphicsUnit.Pixel);
        }
    }
}
