using System;
using System.Data;
using System.IO;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// A settings file kept as a DataSet in XML with its schema (so typed columns such as the
    /// commodity file's boolean Flag stay typed): read it, change rows and write it back.
    /// Table 0 holds the rows; the pre-order file's table 1 holds the ID counter in its first cell.
    /// </summary>
    public class XmlDataSet
    {
        private string xmlPath;

        public XmlDataSet(string xmlPath)
        {
            this.xmlPath = xmlPath;
        }

        public DataSet GetDataSetByXml()
        {
            DataSet ds = new DataSet();
            ds.ReadXml(xmlPath, XmlReadMode.ReadSchema);
            return ds;
        }

        public DataView GetDataViewByXml(string rowFilter, string sort)
        {
            DataView dv = GetDataSetByXml().Tables[0].DefaultView;
            dv.RowFilter = rowFilter;
            dv.Sort = sort;
            return dv;
        }

        private void Save(DataSet ds)
        {
            ds.AcceptChanges();
            ds.WriteXml(xmlPath, XmlWriteMode.WriteSchema);
        }

        /// <summary>Copies the template file to a new file unless that file exists already.</summary>
        public bool WriteNewXml(string sourcePath, string newPath)
        {
            if (File.Exists(newPath))
            {
                return true;
            }
            if (!File.Exists(sourcePath))
            {
                return false;
            }
            File.Copy(sourcePath, newPath);
            return true;
        }

        /// <summary>
        /// In the rows whose keyColumn equals keyValue (case ignored), sets each of the columns to
        /// the value at the same place. False when no row matches.
        /// </summary>
        public bool UpdateXmlRow(string[] columns, string[] values, string keyColumn, string keyValue)
        {
            DataSet ds = GetDataSetByXml();
            bool found = false;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                if (string.Equals(row[keyColumn].ToString(), keyValue, StringComparison.OrdinalIgnoreCase))
                {
                    for (int i = 0; i < columns.Length; i++)
                    {
                        row[columns[i]] = Convert.ChangeType(values[i], ds.Tables[0].Columns[columns[i]].DataType);
                    }
                    found = true;
                }
            }
            Save(ds);
            return found;
        }

        public void UpdateXmlCounter(int counter)
        {
            DataSet ds = GetDataSetByXml();
            ds.Tables[1].Rows[0][0] = counter;
            Save(ds);
        }

        /// <summary>Adds one row; "true" when written, else the error text.</summary>
        public string WriteXmlByDataSet(string[] columns, string[] values)
        {
            try
            {
                DataSet ds = GetDataSetByXml();
                DataRow row = ds.Tables[0].NewRow();
                for (int i = 0; i < columns.Length; i++)
                {
                    row[columns[i]] = values[i];
                }
                ds.Tables[0].Rows.Add(row);
                Save(ds);
                return "true";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>Deletes the rows whose column holds one of the values; "true" when written, else the error text.</summary>
        public string DeleteXmlRows(string column, string[] values)
        {
            try
            {
                DataSet ds = GetDataSetByXml();
                foreach (DataRow row in ds.Tables[0].Select())
                {
                    if (Array.IndexOf(values, row[column].ToString()) >= 0)
                    {
                        row.Delete();
                    }
                }
                Save(ds);
                return "true";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }
}
