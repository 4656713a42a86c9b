/*
 * Works on one XML file that holds a table: each row is a child element of the root, with one
 * child element per column. Reads go through a DataSet, while delete and update edit an
 * XmlDocument directly and save the whole file back.
 */
using System.Data;
using System.Xml;

namespace TradeClientApp.Zenvovel.OTC.Library
{
    /// <summary>
    /// Reads, changes and deletes the rows of an XML table file written by CreateXmlFile.
    /// </summary>
    public class XmlDataSet
    {
        private string fileName;

        public XmlDataSet(string fileName)
        {
            this.fileName = fileName;
        }

        public DataSet GetDataSetByXml()
        {
            DataSet ds = new DataSet();
            ds.ReadXml(fileName);
            // Adds an empty table when the file yields none, so callers such as GetDataViewByXml
            // can always use Tables[0].
            if (ds.Tables.Count == 0)
            {
                ds.Tables.Add("Table");
            }
            return ds;
        }

        public DataView GetDataViewByXml(string rowFilter, string sort)
        {
            DataView dv = GetDataSetByXml().Tables[0].DefaultView;
            dv.RowFilter = rowFilter;
            dv.Sort = sort;
            return dv;
        }

        public bool DeleteXmlRowByIndex(int index)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            // index counts the root's child nodes in document order. An index out of range returns
            // false without writing the file.
            if (index < 0 || index >= doc.DocumentElement.ChildNodes.Count)
            {
                return false;
            }
            doc.DocumentElement.RemoveChild(doc.DocumentElement.ChildNodes[index]);
            doc.Save(fileName);
            return true;
        }

        public bool UpdateXmlRow(string[] columns, string[] values, string keyColumn, string keyValue)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            foreach (XmlNode row in doc.DocumentElement.ChildNodes)
            {
                // Only the first row whose key element text equals keyValue is changed. If no row
                // matches, the method returns false and nothing is saved.
                if (row[keyColumn] != null && row[keyColumn].InnerText == keyValue)
                {
                    for (int i = 0; i < columns.Length; i++)
                    {
                        if (row[columns[i]] == null)
                        {
                            // A missing column element is created. columns and values are paired
                            // by position, so values needs at least as many entries as columns.
                            row.AppendChild(doc.CreateElement(columns[i]));
                        }
                        row[columns[i]].InnerText = values[i];
                    }
                    doc.Save(fileName);
                    return true;
                }
            }
            return false;
        }
    }
}
