using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace TradeServer
{
    /// <summary>
    /// ISSUE trade protocols (HttpTrade.Zenvovel.ISSUE, the Pending_Trade plug-in's windows). Logon,
    /// check_user, logoff, change_password and firm_funds are the common ones of Protocols.Mebs.cs.
    /// Orders (table Order, numbered 1, 2, ...) are listed (type 1) or take a listed order (type 2,
    /// PN); a buy freezes its cost (price x qty x size, plus fee %) from the firm's available funds,
    /// a sell freezes holding; a buy and a sell of one commodity at one price fill each other at the
    /// resting order's price, moving funds and holdings (table Trade, one record a side). The
    /// commodities' trade figures, markets, firms' pay passwords and investor data, the broadcasts and
    /// the orders listed at the start come from seed.issue.xml (beside the seed file, else in stubs/TradeServer/).
    /// </summary>
    public partial class Protocols
    {
        private bool issueSeeded;
        /// <summary>Changes with every order change; the pending-order page's snapshot time.</summary>
        private long issueVersion = 1;

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private State Issue()
        {
            if (!issueSeeded)
            {
                issueSeeded = true;
                // Beside the seed file the server was started with, else in its default place.
                string[] args = Environment.GetCommandLineArgs();
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "TradeServer", "seed.issue.xml");
                if (args.Length > 2 && File.Exists(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(args[2])), "seed.issue.xml")))
                {
                    file = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(args[2])), "seed.issue.xml");
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                foreach (XmlElement node in doc.DocumentElement.SelectNodes("*"))
                {
                    Dictionary<string, string> record = new Dictionary<string, string>();
                    foreach (XmlAttribute attribute in node.Attributes)
                    {
                        record[attribute.Name] = attribute.Value;
                    }
                    State.Table(node.Name).Add(record);
                }
                foreach (Dictionary<string, string> firm in State.Table("Firm"))
                {
                    firm["initBalance"] = State.Value(firm, "balance");
                }
            }
            return State;
        }

        private static double Dbl(Dictionary<string, string> r, string key)
        {
            double v;
            return double.TryParse(State.Value(r, key), NumberStyles.Float, Inv, out v) ? v : 0;
        }

        private static long Lng(Dictionary<string, string> r, string key)
        {
            return (long)Dbl(r, key);
        }

        private static string Str(double v)
        {
            return Math.Round(v, 2).ToString(Inv);
        }

        private static double Num(XmlElement req, string name)
        {
            double v;
            return double.TryParse(Get(req, name), NumberStyles.Float, Inv, out v) ? v : 0;
        }

        /// <summary>
        /// A record set element: as the VOs' RESULTLIST (an object whose list field REC holds one REC
        /// a row), the rows go into its REC child.
        /// </summary>
        private static XmlElement IssueRecs(XmlElement parent, string name)
        {
            return Add(Add(parent, name, null), "REC", null);
        }

        /// <summary>Adds a REC with the name/value pairs to the list.</summary>
        private static void IssueRec(XmlElement list, params object[] pairs)
        {
            XmlElement rec = Add(list, "REC", null);
            for (int i = 0; i < pairs.Length; i += 2)
            {
                Add(rec, (string)pairs[i], pairs[i + 1]);
            }
        }

        /// <summary>The ISSUE commodity (its trade figures joined with its Commodity record), or null.</summary>
        private Dictionary<string, string> IssueCommodity(string id)
        {
            Dictionary<string, string> c = Issue().Find("IssueCommodity", "id", id);
            if (c != null && !c.ContainsKey("name"))
            {
                Dictionary<string, string> commodity = State.Find("Commodity", "id", id);
                c["name"] = State.Value(commodity, "name");
                c["price"] = State.Value(commodity, "price");
            }
            return c;
        }

        private List<Dictionary<string, string>> IssueCommodities()
        {
            return Issue().Table("IssueCommodity").Select(c => IssueCommodity(c["id"])).ToList();
        }

        /// <summary>The last fill's price, or the commodity's price before any fill.</summary>
        private static double Last(Dictionary<string, string> c)
        {
            return c.ContainsKey("last") ? Dbl(c, "last") : Dbl(c, "price");
        }

        /// <summary>What a buy of qty at price costs: its value and the fee.</summary>
        private static double Cost(Dictionary<string, string> c, double price, long qty)
        {
            return Math.Round(price * qty * Dbl(c, "ctrtSize") * (1 + Dbl(c, "fee") / 100), 2);
        }

        private Dictionary<string, string> Holding(string firm, string commodity)
        {
            foreach (Dictionary<string, string> h in State.Table("Holding"))
            {
                if (State.Value(h, "firm") == firm && State.Value(h, "commodity") == commodity)
                {
                    return h;
                }
            }
            return null;
        }

        private static bool Active(Dictionary<string, string> o)
        {
            return o["status"] == "1" || o["status"] == "2";
        }

        /// <summary>The active listed orders of a commodity's side (1 buy, 2 sell), best price first.</summary>
        private List<Dictionary<string, string>> Listed(string commodity, string bs)
        {
            IEnumerable<Dictionary<string, string>> orders = State.Table("Order").Where(o => o["commodity"] == commodity
                && o["bs"] == bs && o["type"] == "1" && Active(o));
            return (bs == "1" ? orders.OrderByDescending(o => Dbl(o, "price")) : orders.OrderBy(o => Dbl(o, "price")))
                .ThenBy(o => Lng(o, "no")).ToList();
        }

        public void order(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader = LoggedOn(req, rep);
            if (trader == null)
            {
                return;
            }
            Dictionary<string, string> firm = State.Find("Firm", "id", trader["firm"]);
            Dictionary<string, string> c = IssueCommodity(Get(req, "COMMODITY_ID"));
            string bs = Get(req, "BUY_SELL");
            double price = Num(req, "PRICE");
            long qty = (long)Num(req, "QTY");
            long pendingNo = (long)Num(req, "PN");
            if (c == null || (bs != "1" && bs != "2"))
            {
                Result(rep, -1, "商品或买卖方向不正确！");
                return;
            }
            if (qty <= 0 || qty % Math.Max(1, Lng(c, "minQty")) != 0)
            {
                Result(rep, -2, "委托数量必须是最小交易量" + Lng(c, "minQty") + "的整数倍！");
                return;
            }
            if (pendingNo != 0)
            {
                Dictionary<string, string> pending = State.Find("Order", "no", pendingNo.ToString());
                if (pending == null || !Active(pending) || pending["type"] != "1" || pending["bs"] == bs || pending["commodity"] != c["id"])
                {
                    Result(rep, -4, "挂单不存在或已成交！");
                    return;
                }
                if (qty > Lng(pending, "balance"))
                {
                    Result(rep, -5, "摘单数量不能超过挂单剩余数量！");
                    return;
                }
                price = Dbl(pending, "price");
            }
            if (bs == "1")
            {
                double cost = Cost(c, price, qty);
                if (cost > Dbl(firm, "available"))
                {
                    Result(rep, -3, "可用资金不足！");
                    return;
                }
                firm["available"] = Str(Dbl(firm, "available") - cost);
            }
            else
            {
                Dictionary<string, string> h = Holding(firm["id"], c["id"]);
                if (h == null || qty > Lng(h, "qty") - Lng(h, "frozen"))
                {
                    Result(rep, -6, "可卖数量不足！");
                    return;
                }
                h["frozen"] = (Lng(h, "frozen") + qty).ToString();
            }
            string no = (State.Table("Order").Count + 1).ToString();
            string customer = Get(req, "CUSTOMER_ID");
            Dictionary<string, string> order = new Dictionary<string, string>
            {
                { "no", no }, { "trader", trader["id"] }, { "firm", firm["id"] },
                { "customer", customer.Length > 0 ? customer : firm["id"] + "00" }, { "commodity", c["id"] }, { "bs", bs },
                { "price", Str(price) }, { "qty", qty.ToString() }, { "balance", qty.ToString() }, { "status", "1" },
                { "type", pendingNo != 0 ? "2" : "1" }, { "pendingNo", pendingNo.ToString() },
                { "time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
            };
            State.Table("Order").Add(order);
            issueVersion++;
            foreach (Dictionary<string, string> resting in State.Table("Order").ToList())
            {
                bool meets = pendingNo != 0 ? resting["no"] == pendingNo.ToString()
                    : resting["type"] == "1" && resting["commodity"] == c["id"] && resting["bs"] != bs && Dbl(resting, "price") == price;
                if (Lng(order, "balance") > 0 && resting != order && meets && Active(resting))
                {
                    long q = Math.Min(Lng(order, "balance"), Lng(resting, "balance"));
                    Fill(c, bs == "1" ? order : resting, bs == "1" ? resting : order, q, Dbl(resting, "price"));
                }
            }
            Add(Result(rep, 0, "委托成功，委托号：" + no), "ON", no);
        }

        /// <summary>Fills qty of a buy and a sell at price: the buyer pays value and fee (frozen at his
        /// order), the seller gets value less fee and gives up the holding, which the buyer gets.</summary>
        private void Fill(Dictionary<string, string> c, Dictionary<string, string> buy, Dictionary<string, string> sell, long qty, double price)
        {
            double value = price * qty * Dbl(c, "ctrtSize");
            double fee = Math.Round(value * Dbl(c, "fee") / 100, 2);
            Dictionary<string, string> buyer = State.Find("Firm", "id", buy["firm"]);
            Dictionary<string, string> seller = State.Find("Firm", "id", sell["firm"]);
            buyer["balance"] = Str(Dbl(buyer, "balance") - value - fee);
            buyer["available"] = Str(Dbl(buyer, "available") + Cost(c, Dbl(buy, "price"), qty) - value - fee);
            seller["balance"] = Str(Dbl(seller, "balance") + value - fee);
            seller["available"] = Str(Dbl(seller, "available") + value - fee);
            Dictionary<string, string> sold = Holding(seller["id"], c["id"]);
            double liqpl = (price - Dbl(sold, "price")) * qty;
            sold["qty"] = (Lng(sold, "qty") - qty).ToString();
            sold["frozen"] = (Lng(sold, "frozen") - qty).ToString();
            Dictionary<string, string> bought = Holding(buyer["id"], c["id"]);
            if (bought == null)
            {
                bought = new Dictionary<string, string> { { "firm", buyer["id"] }, { "commodity", c["id"] }, { "qty", "0" }, { "price", "0" } };
                State.Table("Holding").Add(bought);
            }
            bought["price"] = Str((Dbl(bought, "price") * Lng(bought, "qty") + price * qty) / (Lng(bought, "qty") + qty));
            bought["qty"] = (Lng(bought, "qty") + qty).ToString();
            c["last"] = Str(price);
            foreach (Dictionary<string, string> o in new[] { buy, sell })
            {
                o["balance"] = (Lng(o, "balance") - qty).ToString();
                o["status"] = Lng(o, "balance") == 0 ? "3" : "2";
                Dictionary<string, string> other = o == buy ? sell : buy;
                State.Table("Trade").Add(new Dictionary<string, string>
                {
                    { "no", (State.Table("Trade").Count + 1).ToString() }, { "orderNo", o["no"] }, { "trader", o["trader"] },
                    { "firm", o["firm"] }, { "customer", o["customer"] }, { "commodity", c["id"] }, { "bs", o["bs"] },
                    { "price", Str(price) }, { "qty", qty.ToString() }, { "comm", Str(fee) }, { "liqpl", o == sell ? Str(liqpl) : "0" },
                    { "type", o["type"] }, { "opponent", other["trader"] }, { "time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
                });
                State.Table("TradeNotice").Add(new Dictionary<string, string>
                {
                    { "trader", o["trader"] }, { "orderNo", o["no"] }, { "commodity", c["id"] }, { "qty", qty.ToString() }, { "type", o["type"] }
                });
            }
        }

        public void issue_withdraw(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader = LoggedOn(req, rep);
            if (trader == null)
            {
                return;
            }
            Dictionary<string, string> o = State.Find("Order", "no", Get(req, "ORDER_NO"));
            if (o == null || o["firm"] != trader["firm"] || !Active(o))
            {
                Result(rep, -1, "该委托不存在或已不能撤单！");
                return;
            }
            Dictionary<string, string> c = IssueCommodity(o["commodity"]);
            if (o["bs"] == "1")
            {
                Dictionary<string, string> firm = State.Find("Firm", "id", o["firm"]);
                firm["available"] = Str(Dbl(firm, "available") + Cost(c, Dbl(o, "price"), Lng(o, "balance")));
            }
            else
            {
                Dictionary<string, string> h = Holding(o["firm"], o["commodity"]);
                h["frozen"] = (Lng(h, "frozen") - Lng(o, "balance")).ToString();
            }
            o["status"] = "4";
            issueVersion++;
            Result(rep, 0, "撤单成功！");
        }

        /// <summary>The server's clock; the broadcasts and fills the trader has not had yet.</summary>
        public void issue_sys_time(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader = LoggedOn(req, rep);
            if (trader == null)
            {
                return;
            }
            List<Dictionary<string, string>> notices = Issue().Table("TradeNotice").Where(n => n["trader"] == trader["id"]).ToList();
            XmlElement result = Result(rep, 0, "");
            Add(result, "CD", DateTime.Now.ToString("yyyy-MM-dd"));
            Add(result, "CT", DateTime.Now.ToString("HH:mm:ss"));
            Add(result, "TD", DateTime.Now.ToString("yyyy-MM-dd"));
            Add(result, "TS", "交易节");
            Add(result, "NT", notices.Count > 0 ? 1 : 0);
            XmlElement broadcasts = IssueRecs(rep, "BROADCASTLIST");
            long seen = Lng(trader, "issueBroadcast");
            foreach (Dictionary<string, string> b in State.Table("Broadcast").Where(b => Lng(b, "id") > seen))
            {
                IssueRec(broadcasts, "BI", b["id"], "TI", State.Value(b, "title"), "CO", State.Value(b, "content"), "CT", State.Value(b, "time"));
                trader["issueBroadcast"] = b["id"];
            }
            XmlElement fills = IssueRecs(rep, "TRADEMSGLIST");
            foreach (Dictionary<string, string> n in notices)
            {
                IssueRec(fills, "OTY", n["type"], "ON", n["orderNo"], "COI", n["commodity"], "TQ", n["qty"]);
                State.Table("TradeNotice").Remove(n);
            }
        }

        /// <summary>RESULT and an empty RESULTLIST for the logged-on trader, or null.</summary>
        private XmlElement IssueList(XmlElement req, XmlElement rep, out Dictionary<string, string> trader)
        {
            trader = LoggedOn(req, rep);
            if (trader == null)
            {
                return null;
            }
            Issue();
            Result(rep, 0, "");
            return IssueRecs(rep, "RESULTLIST");
        }

        public void issue_market_query(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader;
            XmlElement list = IssueList(req, rep, out trader);
            if (list == null)
            {
                return;
            }
            foreach (Dictionary<string, string> m in State.Table("IssueMarket"))
            {
                IssueRec(list, "MI", m["id"]);
            }
        }

        public void issue_commodity_query(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader;
            XmlElement list = IssueList(req, rep, out trader);
            string id = Get(req, "COMMODITY_ID");
            if (list == null)
            {
                return;
            }
            foreach (Dictionary<string, string> c in IssueCommodities())
            {
                if (id.Length == 0 || id == c["id"])
                {
                    IssueRec(list, "MI", State.Value(c, "market"), "COI", c["id"], "CON", c["name"], "MQ", c["minQty"],
                        "SP", c["spread"], "SPU", c["spreadUp"], "SPD", c["spreadDown"], "CS", c["ctrtSize"], "MT", 1,
                        "BM", 100, "SM", 100, "BMG", 0, "SMG", 0, "CMT", 1, "BOC", c["fee"]);
                }
            }
        }

        /// <summary>Five levels of the listed orders' quantities by price, the last and the settle price.</summary>
        public void issue_commdata_query(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader;
            XmlElement list = IssueList(req, rep, out trader);
            Dictionary<string, string> c = IssueCommodity(Get(req, "COMMODITY_ID"));
            if (list == null || c == null)
            {
                return;
            }
            List<object> pairs = new List<object> { "CON", c["name"], "PC", c["price"], "LA", Str(Last(c)) };
            foreach (string bs in new[] { "1", "2" })
            {
                var levels = Listed(c["id"], bs).GroupBy(o => Dbl(o, "price")).Take(5).ToList();
                for (int i = 0; i < levels.Count; i++)
                {
                    string side = bs == "1" ? "B" : "S";
                    pairs.AddRange(new object[] { side + "P" + (i + 1), Str(levels[i].Key), side + "V" + (i + 1), levels[i].Sum(o => Lng(o, "balance")) });
                }
            }
            IssueRec(list, pairs.ToArray());
        }

        public void issue_order_query(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader;
            XmlElement list = IssueList(req, rep, out trader);
            if (list == null)
            {
                return;
            }
            foreach (Dictionary<string, string> o in State.Table("Order").Where(o => o["firm"] == trader["firm"]))
            {
                IssueRec(list, "ON", o["no"], "TI", o["time"], "CI", o["customer"], "MI", State.Value(IssueCommodity(o["commodity"]), "market"),
                    "COI", o["commodity"], "CON", IssueCommodity(o["commodity"])["name"], "BS", o["bs"], "SB", o["bs"], "PR", o["price"],
                    "QT", o["qty"], "BA", o["balance"], "ST", o["status"], "OTY", o["type"]);
            }
        }

        public void issue_trade_query(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader;
            XmlElement list = IssueList(req, rep, out trader);
            if (list == null)
            {
                return;
            }
            foreach (Dictionary<string, string> t in Issue().Table("Trade").Where(t => t["firm"] == trader["firm"]))
            {
                IssueRec(list, "TN", t["no"], "ON", t["orderNo"], "TI", t["time"], "CI", t["customer"], "MI", State.Value(IssueCommodity(t["commodity"]), "market"), "COI", t["commodity"],
                    "CON", IssueCommodity(t["commodity"])["name"], "BS", t["bs"], "SB", t["bs"], "PR", t["price"], "QT", t["qty"],
                    "CM", t["comm"], "LP", t["liqpl"], "OTY", t["type"], "OPT", t["opponent"]);
            }
        }

        public void issue_trade_sum_query(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader;
            XmlElement list = IssueList(req, rep, out trader);
            if (list == null)
            {
                return;
            }
            foreach (var g in Issue().Table("Trade").Where(t => t["firm"] == trader["firm"]).GroupBy(t => t["commodity"]))
            {
                var buys = g.Where(t => t["bs"] == "1").ToList();
                var sells = g.Where(t => t["bs"] == "2").ToList();
                long bq = buys.Sum(t => Lng(t, "qty")), sq = sells.Sum(t => Lng(t, "qty"));
                IssueRec(list, "COI", g.Key, "CON", IssueCommodity(g.Key)["name"],
                    "BQ", bq, "BA", Str(bq == 0 ? 0 : buys.Sum(t => Dbl(t, "price") * Lng(t, "qty")) / bq), "BC", Str(buys.Sum(t => Dbl(t, "comm"))),
                    "SQ", sq, "SA", Str(sq == 0 ? 0 : sells.Sum(t => Dbl(t, "price") * Lng(t, "qty")) / sq), "SC", Str(sells.Sum(t => Dbl(t, "comm"))));
            }
        }

        /// <summary>The firm's holdings of ISSUE commodities (of the request's commodity, when it names one).</summary>
        private List<Dictionary<string, string>> IssueHoldings(string firm, string commodity)
        {
            return State.Table("Holding").Where(h => h["firm"] == firm && IssueCommodity(h["commodity"]) != null
                && (commodity.Length == 0 || h["commodity"] == commodity) && Lng(h, "qty") > 0).ToList();
        }

        public void issue_holding_query(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader;
            XmlElement list = IssueList(req, rep, out trader);
            if (list == null)
            {
                return;
            }
            foreach (Dictionary<string, string> h in IssueHoldings(trader["firm"], Get(req, "COMMODITY_ID")))
            {
                Dictionary<string, string> c = IssueCommodity(h["commodity"]);
                long qty = Lng(h, "qty");
                IssueRec(list, "CI", h["firm"] + "00", "COI", c["id"], "CON", c["name"], "BH", qty,
                    "BVH", qty - Lng(h, "frozen"), "SVH", 0, "BP", h["price"], "MA", 0, "GQ", qty,
                    "MV", Str(qty * Last(c)), "FL", Str((Last(c) - Dbl(h, "price")) * qty));
            }
        }

        public void issue_holding_detail_query(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader;
            XmlElement list = IssueList(req, rep, out trader);
            if (list == null)
            {
                return;
            }
            foreach (Dictionary<string, string> h in IssueHoldings(trader["firm"], ""))
            {
                Dictionary<string, string> c = IssueCommodity(h["commodity"]);
                IssueRec(list, "COI", c["id"], "CON", c["name"], "PR", h["price"], "QT", h["qty"], "MA", 0);
            }
        }

        /// <summary>The firm's funds: available is what buys may use; the buys' frozen cost and the
        /// holdings' value at the last price are shown beside it.</summary>
        public void issue_firm_info(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader = LoggedOn(req, rep);
            if (trader == null)
            {
                return;
            }
            Dictionary<string, string> firm = Issue().Find("Firm", "id", trader["firm"]);
            double value = IssueHoldings(firm["id"], "").Sum(h => Lng(h, "qty") * Last(IssueCommodity(h["commodity"])));
            double frozen = State.Table("Order").Where(o => o["firm"] == firm["id"] && o["bs"] == "1" && Active(o))
                .Sum(o => Cost(IssueCommodity(o["commodity"]), Dbl(o, "price"), Lng(o, "balance")));
            double comm = Issue().Table("Trade").Where(t => t["firm"] == firm["id"]).Sum(t => Dbl(t, "comm"));
            XmlElement result = Result(rep, 0, "");
            foreach (object[] pair in new[] {
                new object[] { "FI", firm["id"] }, new object[] { "FN", State.Value(firm, "name") }, new object[] { "FT", 0 }, new object[] { "ST", 0 },
                new object[] { "IF", firm["initBalance"] }, new object[] { "CF", firm["balance"] }, new object[] { "RF", firm["available"] },
                new object[] { "UF", firm["available"] }, new object[] { "DF", firm["available"] }, new object[] { "OFF", Str(frozen) },
                new object[] { "OTF", Str(Dbl(firm, "balance") - Dbl(firm, "available") - frozen) }, new object[] { "MV", Str(value) },
                new object[] { "CV", Str(value) }, new object[] { "CR", Str(Dbl(firm, "balance") + value) }, new object[] { "FE", Str(comm) },
                new object[] { "CM", Str(comm) } })
            {
                Add(result, (string)pair[0], pair[1]);
            }
            XmlElement codes = IssueRecs(result, "CDS");
            foreach (Dictionary<string, string> c in IssueCommodities())
            {
                IssueRec(codes, "CD", c["id"]);
            }
        }

        public void issue_investor_info(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader = LoggedOn(req, rep);
            if (trader == null)
            {
                return;
            }
            Dictionary<string, string> f = Issue().Find("IssueFirm", "id", trader["firm"]);
            XmlElement result = Result(rep, 0, "");
            foreach (string[] pair in new[] { new[] { "AC", "account" }, new[] { "NA", "name" }, new[] { "BK", "bank" }, new[] { "PH", "phone" },
                new[] { "IDN", "idNum" }, new[] { "AP1", "agentPhoneOne" }, new[] { "AP2", "agentPhoneTwo" } })
            {
                Add(result, pair[0], State.Value(f, pair[1]));
            }
        }

        /// <summary>The client sends its firm ID and the MD5 (upper-case hex) of firm ID and pay password.</summary>
        public void check_pay_password(XmlElement req, XmlElement rep)
        {
            string firm = Get(req, "USER_ID");
            byte[] hash = System.Security.Cryptography.MD5.Create().ComputeHash(
                Encoding.UTF8.GetBytes(firm + State.Value(Issue().Find("IssueFirm", "id", firm), "payPassword")));
            bool right = BitConverter.ToString(hash).Replace("-", "") == Get(req, "PASSWORD");
            Result(rep, right ? 0 : -1, right ? "" : "资金密码错误！");
        }

        /// <summary>One row: funds in/out (none here), held and listed quantities, the holdings' mean
        /// price and what the firm paid for its buys.</summary>
        public void query_actualprice(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader;
            XmlElement list = IssueList(req, rep, out trader);
            if (list == null)
            {
                return;
            }
            List<Dictionary<string, string>> holdings = IssueHoldings(trader["firm"], "");
            long held = holdings.Sum(h => Lng(h, "qty"));
            IssueRec(list, "F_IN", 0, "F_OUT", 0, "T_H", held,
                "T_B", State.Table("Order").Where(o => o["firm"] == trader["firm"] && Active(o)).Sum(o => Lng(o, "balance")),
                "AP", Str(held == 0 ? 0 : holdings.Sum(h => Lng(h, "qty") * Dbl(h, "price")) / held),
                "HK", Str(Issue().Table("Trade").Where(t => t["firm"] == trader["firm"] && t["bs"] == "1").Sum(t => Dbl(t, "price") * Lng(t, "qty"))));
        }

        /// <summary>Each commodity's listed sells and buys: lowest and highest price, quantity, and
        /// the number of orders at the best price.</summary>
        public void issue_sell_commodity_query(XmlElement req, XmlElement rep)
        {
            Result(rep, 0, "");
            XmlElement list = IssueRecs(rep, "RESULTLIST");
            foreach (Dictionary<string, string> c in IssueCommodities())
            {
                List<Dictionary<string, string>> sells = Listed(c["id"], "2"), buys = Listed(c["id"], "1");
                IssueRec(list, "MQ", c["minQty"], "COI", c["id"], "CON", c["name"],
                    "LP", sells.Count == 0 ? "0" : sells[0]["price"], "HP", sells.Count == 0 ? "0" : sells[sells.Count - 1]["price"],
                    "QT", sells.Sum(o => Lng(o, "balance")), "BLP", buys.Count == 0 ? "0" : buys[buys.Count - 1]["price"],
                    "BHP", buys.Count == 0 ? "0" : buys[0]["price"], "BQ", buys.Sum(o => Lng(o, "balance")),
                    "BHC", buys.Count(o => o["price"] == buys[0]["price"]), "SLC", sells.Count(o => o["price"] == sells[0]["price"]));
            }
        }

        /// <summary>A JSON array of orders: ON, OQ, SQ numbers, the rest text.</summary>
        private string IssueJson(IEnumerable<Dictionary<string, string>> orders, bool numbers)
        {
            string q = numbers ? "" : "\"";
            return "[" + string.Join(",", orders.Select(o =>
            {
                Dictionary<string, string> c = IssueCommodity(o["commodity"]);
                string name = State.Value(State.Find("Trader", "id", o["trader"]), "name");
                return "{\"ON\":" + q + o["no"] + q + ",\"COI\":\"" + c["id"] + "\",\"CON\":\"" + c["name"] + "\",\"OP\":\"" + o["price"]
                    + "\",\"OQ\":" + q + o["qty"] + q + ",\"SQ\":" + q + o["balance"] + q + ",\"BI\":\"" + o["trader"] + "\",\"BN\":\"" + name
                    + "\",\"OT\":\"" + o["time"] + "\"}";
            }).ToArray()) + "]";
        }

        /// <summary>
        /// One page (rows SN to EN) of a commodity's listed orders of side BS (1 buys, 2 sells);
        /// IC 0 when nothing changed since the snapshot ST the client holds.
        /// </summary>
        public void issue_pending_order_query(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> c = IssueCommodity(Get(req, "COI"));
            if (c == null)
            {
                Result(rep, -1, "商品不存在！");
                return;
            }
            string bs = Get(req, "BS");
            List<Dictionary<string, string>> orders = Listed(c["id"], bs);
            long start = (long)Num(req, "SN"), end = (long)Num(req, "EN");
            XmlElement result = Result(rep, 0, "");
            foreach (object[] pair in new[] {
                new object[] { "COI", c["id"] }, new object[] { "CON", c["name"] }, new object[] { "TTLREC", orders.Count },
                new object[] { "ST", issueVersion }, new object[] { "IC", Get(req, "ST") == issueVersion.ToString() ? 0 : (bs == "1" ? 2 : 1) },
                new object[] { "BS", bs }, new object[] { "SN", Get(req, "SN") }, new object[] { "EN", Get(req, "EN") },
                new object[] { "DA", IssueJson(orders.Skip((int)Math.Max(0, start - 1)).Take((int)Math.Max(0, end - start + 1)), true) } })
            {
                Add(result, (string)pair[0], pair[1]);
            }
        }

        /// <summary>The counter-orders a buy (BS 1) or sell (2) at PRICE could take: listed orders of
        /// the other side at that price or better.</summary>
        public void recommend_order_query(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader;
            XmlElement list = IssueList(req, rep, out trader);
            if (list == null)
            {
                return;
            }
            string bs = Get(req, "BS");
            double price = Num(req, "PRICE");
            List<Dictionary<string, string>> orders = Listed(Get(req, "COI"), bs == "1" ? "2" : "1")
                .Where(o => bs == "1" ? Dbl(o, "price") <= price : Dbl(o, "price") >= price).ToList();
            Add((XmlElement)rep.SelectSingleNode("RESULT"), "TTLREC", orders.Count);
            foreach (Dictionary<string, string> o in orders)
            {
                IssueRec(list, "COI", o["commodity"], "CON", IssueCommodity(o["commodity"])["name"], "BS", o["bs"], "ON", o["no"],
                    "OP", o["price"], "OQ", o["qty"], "SQ", o["balance"], "BI", o["trader"],
                    "BN", State.Value(State.Find("Trader", "id", o["trader"]), "name"), "OT", o["time"]);
            }
        }

        /// <summary>A commodity's listed orders of side BUY_SELL (1 buys, 2 sells) at PRICE with at
        /// least QTY left, by time (SORT_TIME 1 oldest first, 2 newest) or quantity (SORT_QTY 1 least
        /// first, 2 most).</summary>
        public void batch_delist_query(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> c = IssueCommodity(Get(req, "COMMODITY_ID"));
            if (c == null)
            {
                Result(rep, -1, "商品不存在！");
                return;
            }
            string bs = Get(req, "BUY_SELL");
            IEnumerable<Dictionary<string, string>> orders = Listed(c["id"], bs)
                .Where(o => Dbl(o, "price") == Num(req, "PRICE") && Lng(o, "balance") >= (long)Num(req, "QTY"));
            orders = Get(req, "SORT_TIME") == "2" ? orders.OrderByDescending(o => Lng(o, "no")) : orders.OrderBy(o => Lng(o, "no"));
            if (Get(req, "SORT_QTY") == "1" || Get(req, "SORT_QTY") == "2")
            {
                orders = Get(req, "SORT_QTY") == "1" ? orders.OrderBy(o => Lng(o, "balance")) : orders.OrderByDescending(o => Lng(o, "balance"));
            }
            XmlElement result = Result(rep, 0, "");
            Add(result, "COI", c["id"]);
            Add(result, "CON", c["name"]);
            Add(result, "BS", bs);
            Add(result, "DA", IssueJson(orders, false));
        }
    }
}
