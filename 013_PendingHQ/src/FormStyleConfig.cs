using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PendingHQ
{
    /// <summary>
    /// The window's fonts, their scale against the layout's base fonts (query 18, firm 16 pixels) and
    /// the layout file's rectangles by form and control name; MainForm.InitFont fills them.
    /// </summary>
    internal static class FormStyleConfig
    {
        internal static Dictionary<string, Dictionary<string, Rectangle>> controlStyleDic = new Dictionary<string, Dictionary<string, Rectangle>>();
        internal static Font QueryFont = SystemFonts.DefaultFont;
        internal static Font FirmFont = SystemFonts.DefaultFont;
        internal static Font TitleFont = SystemFonts.DefaultFont;
        internal static float queryFontScaleX = 1f;
        internal static float firmFontScaleX = 1f;
        internal static float firmFontScaleY = 1f;

        /// <summary>Puts the control at the rectangle's location with its size.</summary>
        internal static void SetControlLocationAndSize(Control control, Rectangle rect)
        {
            control.Location = rect.Location;
            control.Size = rect.Size;
        }

        /// <summary>Places and sizes each child named in the layout, scaled by scale.</summary>
        internal static void SetSubControlSize(Control parent, Dictionary<string, Rectangle> layout, float scale)
        {
            foreach (Control control in parent.Controls)
            {
                Rectangle rect;
                if (layout.TryGetValue(control.Name, out rect))
                {
                    control.Location = new Point((int)(rect.X * scale), (int)(rect.Y * scale));
                    control.Size = new Size((int)(rect.Width * scale), (int)(rect.Height * scale));
                }
            }
        }

        /// <summary>The top at which a control of the height is centred on the label.</summary>
        internal static int CalculateY(Control label, int height)
        {
            return label.Location.Y + (label.Height - height) / 2;
        }

        /// <summary>The image scaled by the firm font's factors.</summary>
        internal static Image ResizeImage(Bitmap image)
        {
            return new Bitmap(image, (int)(image.Width * firmFontScaleX), (int)(image.Height * firmFontScaleY));
        }
    }
}
