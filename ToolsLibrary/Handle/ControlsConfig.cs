/*
 * Parses the Control children of every Form element into rectangles and returns one dictionary per
 * group, keyed by the group's name attribute.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using ToolsLibrary.XmlUtil;

namespace ToolsLibrary.Handle
{
    /// <summary>
    /// Layout files: &lt;Form name="…"&gt; groups of &lt;Control name="…" value="x,y,width,height"/&gt;.
    /// </summary>
    public static class ControlsConfig
    {
        /// <summary>The layout file (path relative to the program folder) by group and control name.</summary>
        public static Dictionary<string, Dictionary<string, Rectangle>> GetControlInfo(string path)
        {
            Dictionary<string, Dictionary<string, Rectangle>> groups = new Dictionary<string, Dictionary<string, Rectangle>>();
            XmlDocument doc = new XmlDocument();
            doc.Load(XmlParse.GetXmlFullPath(path));
            foreach (XmlElement group in doc.DocumentElement.SelectNodes("Form"))
            {
                Dictionary<string, Rectangle> controls = new Dictionary<string, Rectangle>();
                foreach (XmlElement control in group.SelectNodes("Control"))
                {
                    // The value must hold four comma-separated integers; for example,
                    // "10,20,100,24" gives a rectangle at (10,20) sized 100 by 24. Fewer parts
                    // throw IndexOutOfRangeException, and non-numbers throw FormatException.
                    string[] v = control.GetAttribute("value").Split(',');
                    // A control name repeated within a group overwrites the earlier rectangle
                    // instead of throwing.
                    controls[control.GetAttribute("name")] = new Rectangle(int.Parse(v[0]), int.Parse(v[1]), int.Parse(v[2]), int.Parse(v[3]));
                }
                groups[group.GetAttribute("name")] = controls;
            }
            return groups;
        }
    }
}
