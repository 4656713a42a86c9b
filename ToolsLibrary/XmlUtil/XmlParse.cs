using System.Collections;

namespace ToolsLibrary.XmlUtil
{
    /// <summary>
    /// Reads plug-in settings: a settings table holds one Hashtable of keys and values per section
    /// name (the plug-ins' HashConfigSettings).
    /// </summary>
    public static partial class XmlParse
    {
        /// <summary>The section's keys and values, or null when the table has no such section.</summary>
        public static Hashtable getSection(Hashtable settings, string name)
        {
            return settings[name] as Hashtable;
        }
    }
}
