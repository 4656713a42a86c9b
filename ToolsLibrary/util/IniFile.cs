/*
 * Edits an .ini file by rereading the whole file on every call and, on a write, rewriting it
 * whole; nothing is cached, so the object holds only the path.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ToolsLibrary.util
{
    /// <summary>
    /// Reads and writes key=value lines under [section] headers of an .ini file.
    /// </summary>
    public partial class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        private List<string> ReadLines()
        {
            // A missing file reads as no lines, so a write to a new path creates the file with one
            // section and one key.
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.Default)) : new List<string>();
        }

        /// <summary>The key's value in the section, or "" when either is missing.</summary>
        public string IniReadValue(string Section, string Key)
        {
            string current = null;
            foreach (string line in ReadLines())
            {
                string t = line.Trim();
                if (t.StartsWith("[") && t.EndsWith("]"))
                {
                    current = t.Substring(1, t.Length - 2);
                }
                else if (current == Section && t.IndexOf('=') > 0 && t.Substring(0, t.IndexOf('=')).Trim() == Key)
                {
                    return t.Substring(t.IndexOf('=') + 1).Trim();
                }
            }
            return string.Empty;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = ReadLines();
            string current = null;
            // sectionEnd is the index just past the header or the section's last non-blank line,
            // so a new key lands after the last entry and before any blank lines. Example: [A],
            // x=1, a blank line, [B] gives 2, and y=2 goes between x=1 and the blank line.
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string t = lines[i].Trim();
                if (t.StartsWith("[") && t.EndsWith("]"))
                {
                    current = t.Substring(1, t.Length - 2);
                    if (current == Section)
                    {
                        sectionEnd = i + 1;
                    }
                }
                else if (current == Section)
                {
                    if (t.IndexOf('=') > 0 && t.Substring(0, t.IndexOf('=')).Trim() == Key)
                    {
                        // The line is rebuilt as Key=Value, so any spacing around '=' in the file
                        // is dropped.
                        lines[i] = Key + "=" + Value;
                        File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
                        return;
                    }
                    if (t.Length > 0)
                    {
                        sectionEnd = i + 1;
                    }
                }
            }
            // A section not found is appended at the end of the file, with the key right under it.
            if (sectionEnd < 0)
            {
                lines.Add("[" + Section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, Key + "=" + Value);
            File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
        }
    }
}
