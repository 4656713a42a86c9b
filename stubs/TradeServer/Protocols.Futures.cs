using System.Collections.Generic;
using System.Xml;

namespace TradeServer
{
    /// <summary>
    /// Forward-trading query protocols (HttpTrade.Zenvovel.MEBS, the Trade plug-in's window): the
    /// commodities, and the logged-on trader's firm's Delivery, Report (neutral-warehouse
    /// declarations) and Warehouse (receipts) records of the state.
    /// </summary>
    public partial class Protocols
    {
        /// <summary>
        /// Answers RESULT and a RESULTLIST with one REC a record of table whose "firm" is the
        /// trader's (every record when firm is false); fields pairs each REC element with its
        /// record attribute.
        /// </summary>
        private void RecordList(XmlElement req, XmlElement rep, string table, bool firm, params string[] fields)
        {
            Dictionary<string, string> trader = LoggedOn(req, rep);
            if (trader == null)
            {
                return;
            }
            Result(rep, 0, "");
            XmlElement list = Add(rep, "RESULTLIST", null);
            foreach (Dictionary<string, string> record in State.Table(table))
            {
                if (!firm || State.Value(record, "firm") == trader["firm"])
                {
                    XmlElement rec = Add(list, "REC", null);
                    for (int i = 0; i < fields.Length; i += 2)
                    {
                        Add(rec, fields[i], State.Value(record, fields[i + 1]));
                    }
                }
            }
        }

        public void commodity_query(XmlElement req, XmlElement rep)
        {
            RecordList(req, rep, "Commodity", false, "CO_I", "id", "CO_N", "name");
        }

        public void delivery_query(XmlElement req, XmlElement rep)
        {
            RecordList(req, rep, "Delivery", true, "CO_I", "commodity", "PA_I", "pair", "BS", "buySell", "PR", "price",
                "NU", "qty", "PG", "payment", "ST", "state", "FR", "financial", "DS", "deliveryState", "FD", "date");
        }

        public void report_query(XmlElement req, XmlElement rep)
        {
            RecordList(req, rep, "Report", true, "CO_I", "commodity", "DE_I", "id", "BS", "buySell", "PR", "price",
                "NU", "qty", "ST", "state", "RT", "time");
        }

        public void warehouse_query(XmlElement req, XmlElement rep)
        {
            RecordList(req, rep, "Warehouse", true, "WA_I", "id", "CO_N", "commodity", "WA_NU", "number", "WA_N", "name",
                "WA_A", "address", "NU", "qty", "ST", "state", "FD", "date");
        }
    }
}
