/*
 * Saves and loads a list of commodity codes as CommodityID elements under a MyCommodity root in a
 * single XML file.
 */
using System.Collections;
using System.IO;
using System.Xml;

namespace TradeClientApp.Zenvovel.OTC.Library
{
    /// <summary>
    /// The user's chosen commodity codes, kept in an XML file of CommodityID elements.
    /// </summary>
    public class MyCommodity
    {
        private string fileName;

        public MyCommodity(string fileName)
        {
            this.fileName = fileName;
        }

        public ArrayList GetMyCommodity()
        {
            ArrayList list = new ArrayList();
            // A missing file gives an empty list. Only the direct CommodityID children of the root
            // are read.
            if (File.Exists(fileName))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                foreach (XmlNode node in doc.DocumentElement.SelectNodes("CommodityID"))
                {
                    list.Add(node.InnerText);
                }
            }
            return list;
        }

        public void ReSetMyCommodity(IList items)
        {
            // Rewrites the whole file from items, writing each with ToString, so any earlier entry
            // not in items is lost.
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("MyCommodity"));
            foreach (object item in items)
            {
                doc.DocumentElement.AppendChild(doc.CreateElement("CommodityID")).InnerText = item.ToString();
            }
            doc.Save(fileName);
        }
    }
}
