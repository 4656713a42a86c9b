using System.Collections;
using System.Xml;

namespace ToolsLibrary.XmlUtil
{
    /// <summary>
    /// A module's settings file: each child of the root is a section, each child of a section a key
    /// with its text as value. UpdateValue writes a value back to the file.
    /// </summary>
    public class Configuration
    {
        private string path;
        private XmlDocument doc = new XmlDocument();

        public Configuration(string path)
        {
            this.path = path;
            doc.Load(path);
        }

        /// <summary>The section's keys and values (empty when there is no such section).</summary>
        public Hashtable GetSection(string name)
        {
            Hashtable table = new Hashtable();
            XmlNode section = doc.DocumentElement.SelectSingleNode(name);
            if (section != null)
            {
                foreach (XmlNode node in section.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        table[node.Name] = node.InnerText;
                    }
                }
            }
            return table;
        }

        /// <summary>Sets the key of the section (adding either when missing) and saves the file.</summary>
        public void UpdateValue(string section, string key, string value)
        {
            XmlNode sectionNode = doc.DocumentElement.SelectSingleNode(section) ?? doc.DocumentElement.AppendChild(doc.CreateElement(section));
            XmlNode keyNode = sectionNode.SelectSingleNode(key) ?? sectionNode.AppendChild(doc.CreateElement(key));
            keyNode.InnerText = value;
            doc.Save(path);
        }
    }
}
