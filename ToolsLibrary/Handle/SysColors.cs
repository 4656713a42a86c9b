/*
 * Holds the skin colours as public static fields with built-in defaults. InitColors overwrites
 * these fields by reflection from an XML file. A colour must therefore be loaded before a window
 * reads it for that window to pick it up, and fields the file does not name stay as they were.
 */
using System.Drawing;
using System.Reflection;
using System.Xml;

namespace ToolsLibrary.Handle
{
    /// <summary>
    /// The colours of a skin. InitColors reads a colour file whose root holds one element per colour,
    /// named as the field, with "R,G,B" (or "A,R,G,B") as text; colours the file leaves out keep the
    /// defaults below.
    /// </summary>
    public static class SysColors
    {
        public static Color ForeColor = Color.FromArgb(51, 51, 51);
        public static Color BackColor = Color.FromArgb(236, 243, 246);
        public static Color TabPageBackColor = Color.FromArgb(251, 251, 251);
        public static Color TabHeaderForeColor = Color.Black;
        public static Color TabHeaderBackColor = Color.FromArgb(251, 251, 251);
        public static Color TabHeaderSelectedBackColor = Color.FromArgb(238, 238, 238);
        public static Color TabHeaderSelectedForeColor = Color.Red;
        public static Color TabHeaderSplitColor = Color.FromArgb(204, 204, 204);
        public static Color TextBoxBackColor = Color.White;
        public static Color TextBoxBorderColor = Color.LightGray;
        public static Color RefreshButtonBackColor = Color.FromArgb(71, 134, 215);
        public static Color RefreshButtonMouseMoveBackColor = Color.FromArgb(91, 154, 235);
        public static Color DgvBackColor = Color.White;
        public static Color DgvTitleBackColor = Color.FromArgb(238, 238, 238);
        public static Color DgvRowSelectBackColor = Color.FromArgb(204, 232, 255);
        public static Color DgvHighColor = Color.FromArgb(255, 230, 153);
        public static Color DgvGridColor = Color.FromArgb(221, 221, 221);
        public static Color DgvBtnMoveForeColor = Color.Red;
        public static Color UpColor = Color.Red;
        public static Color DownColor = Color.Green;
        public static Color PendingSearchForeColor = Color.DarkGray;

        public static void InitColors(string path)
        {
            XmlDocument doc = new XmlDocument();
            // Load throws if the file is missing or is not valid XML, and then no colour is
            // changed.
            doc.Load(path);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                // The element name must match a public static field exactly, including case.
                // Comments and unknown names are skipped.
                FieldInfo field = typeof(SysColors).GetField(node.Name);
                if (node.NodeType == XmlNodeType.Element && field != null)
                {
                    // Four parts are read as alpha, red, green, blue; "128,255,0,0" is
                    // half-transparent red. Any other count uses the first three parts as red,
                    // green, blue, so fewer than three throws IndexOutOfRangeException. A
                    // non-number throws FormatException and a part outside 0–255 throws
                    // ArgumentException. Either way, the colours set before that element stay
                    // changed.
                    string[] p = node.InnerText.Split(',');
                    field.SetValue(null, p.Length == 4
                        ? Color.FromArgb(int.Parse(p[0]), int.Parse(p[1]), int.Parse(p[2]), int.Parse(p[3]))
                        : Color.FromArgb(int.Parse(p[0]), int.Parse(p[1]), int.Parse(p[2])));
                }
            }
        }
    }
}
