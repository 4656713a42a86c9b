/*
 * Gathers every key=value line of one section with the same line scan as IniReadValue; a key
 * repeated in the section keeps its last value, and a section header that appears twice adds to
 * the same result.
 */
using System.Collections.Generic;

namespace ToolsLibrary.util
{
    public partial class IniFile
    {
        /// <summary>The keys of the section with their values, in the file's order.</summary>
        public Dictionary<string, string> GetAllKeyValue(string Section)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            string current = null;
            foreach (string line in ReadLines())
            {
                string t = line.Trim();
                if (t.StartsWith("[") && t.EndsWith("]"))
                {
                    current = t.Substring(1, t.Length - 2);
                }
                else if (current == Section && t.IndexOf('=') > 0)
                {
                    values[t.Substring(0, t.IndexOf('=')).Trim()] = t.Substring(t.IndexOf('=') + 1).Trim();
                }
            }
            return values;
        }
    }
}
