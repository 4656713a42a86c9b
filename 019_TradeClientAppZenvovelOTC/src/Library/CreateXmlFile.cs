/*
 * CreateFile records the path and saves an empty NewDataSet root only when the file is missing.
 * Each WriteXmlData call then reloads that file, appends one Table row and saves it, so CreateFile
 * must come first.
 */
using System.IO;
using System.Xml;

namespace TradeClientApp.Zenvovel.OTC.Library
{
    /// <summary>
    /// Creates an XML table file (a root holding one element per row) and appends rows to it.
    /// </summary>
    public class CreateXmlFile
    {
        private string fileName;

        public void CreateFile(string fileName)
        {
            this.fileName = fileName;
            if (!File.Exists(fileName))
            {
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateElement("NewDataSet"));
                doc.Save(fileName);
            }
        }

        public void WriteXmlData(string[] nodes, string[] values)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            XmlNode row = doc.DocumentElement.AppendChild(doc.CreateElement("Table"));
            // Each element name takes the value at its index, so values needs at least
            // nodes.Length entries.
            for (int i = 0; i < nodes.Length; i++)
            {
                row.AppendChild(doc.CreateElement(nodes[i])).InnerText = values[i];
            }
            doc.Save(fileName);
        }
    }
}
