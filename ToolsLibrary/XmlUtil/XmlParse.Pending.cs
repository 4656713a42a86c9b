using System;
using System.IO;

namespace ToolsLibrary.XmlUtil
{
    public static partial class XmlParse
    {
        /// <summary>The full path of a settings file or folder given relative to the program folder.</summary>
        public static string GetXmlFullPath(string path)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }
    }
}
