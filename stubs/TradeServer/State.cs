using System.Collections.Generic;
using System.Xml;

namespace TradeServer
{
    /// <summary>
    /// The stand-in's data: each element of the seed file becomes a record (its attributes) in the
    /// table of its element name (Firm, Trader, Commodity, Fund, Holding, Notice, ...). Areas read and
    /// change the records; Logons holds each MEBS/ISSUE logon's session (session ID, trader ID), one
    /// for each plug-in that logs on; Sessions holds each OTC trader's session ID.
    /// </summary>
    public partial class State
    {
        public Dictionary<string, List<Dictionary<string, string>>> Tables = new Dictionary<string, List<Dictionary<string, string>>>();
        public Dictionary<string, long> Sessions = new Dictionary<string, long>();
        public Dictionary<string, string> Logons = new Dictionary<string, string>();
        public long LastSessionID = 0L;

        public State(string seedFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(seedFile);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                Dictionary<string, string> record = new Dictionary<string, string>();
                foreach (XmlAttribute attribute in node.Attributes)
                {
                    record[attribute.Name] = attribute.Value;
                }
                Table(node.Name).Add(record);
            }
        }

        public List<Dictionary<string, string>> Table(string name)
        {
            if (!Tables.ContainsKey(name))
            {
                Tables[name] = new List<Dictionary<string, string>>();
            }
            return Tables[name];
        }

        /// <summary>The first record of the table whose attribute key has the value, or null.</summary>
        public Dictionary<string, string> Find(string table, string key, string value)
        {
            foreach (Dictionary<string, string> record in Table(table))
            {
                string v;
                if (record.TryGetValue(key, out v) && v == value)
                {
                    return record;
                }
            }
            return null;
        }

        /// <summary>The record's value of key, or "" when it has none.</summary>
        public static string Value(Dictionary<string, string> record, string key)
        {
            string v;
            return record != null && record.TryGetValue(key, out v) ? v : string.Empty;
        }
    }
}
