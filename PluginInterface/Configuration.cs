using System.Collections;
using System.Xml;

namespace PluginInterface
{
    /// <summary>
    /// The system configuration file (Config.xml in the working folder): each child of the root is a
    /// section, and each child of a section a key with its text as value.
    /// </summary>
    public class Configuration
    {
        public static string ConfigFile = "Config.xml";
        private XmlDocument doc = new XmlDocument();

        public Configuration()
        {
            doc.Load(ConfigFile);
        }

        /// <summary>The section's keys and values, or null when there is no such section.</summary>
        public Hashtable getSection(string name)
        {
            XmlNode section = doc.DocumentElement.SelectSingleNode(name);
            if (section == null)
            {
                return null;
            }
            Hashtable table = new Hashtable();
            foreach (XmlNode node in section.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    table[node.Name] = node.InnerText;
                }
            }
            return table;
        }
    }
}
