using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace TradeServer
{
    /// <summary>
    /// OTC trade protocols (TradeInterface.Zenvovel.OTC.TradeLibrary, the OTC window 019). Users,
    /// commodities, positions, orders, trades, customers' orders and notices come from
    /// seed.otc.xml beside the seed file. Quotes move with the clock around each commodity's
    /// price (sell = bid below, buy = ask above, by the half spread); the day's high and low
    /// follow them. The funds are worked out from the positions and the pending orders. Replies
    /// carry RETCODE/RETMESSAGE and the reply VO's upper-case fields; lists hold one REC a row.
    /// </summary>
    public partial class Protocols
    {
        private bool otcSeeded;
        private static readonly CultureInfo OtcInv = CultureInfo.InvariantCulture;

        private State Otc()
        {
            if (!otcSeeded)
            {
                otcSeeded = true;
                string[] args = Environment.GetCommandLineArgs();
                string dir = args.Length > 2 ? Path.GetDirectoryName(Path.GetFullPath(args[2]))
                    : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "TradeServer");
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(dir, "seed.otc.xml"));
                foreach (XmlElement node in doc.DocumentElement.SelectNodes("*"))
                {
                    Dictionary<string, string> record = new Dictionary<string, string>();
                    foreach (XmlAttribute attribute in node.Attributes)
                    {
                        record[attribute.Name] = attribute.Value;
                    }
                    State.Table(node.Name).Add(record);
                }
            }
            return State;
        }

        private static double OtcDbl(Dictionary<string, string> r, string key)
        {
            double v;
            return double.TryParse(State.Value(r, key), NumberStyles.Float, OtcInv, out v) ? v : 0;
        }

        private static void OtcResult(XmlElement rep, long code, string message)
        {
            Add(rep, "RETCODE", code);
            Add(rep, "RETMESSAGE", message);
        }

        /// <summary>Adds a REC with the name/value pairs to the list element.</summary>
        private static void OtcRec(XmlElement list, params object[] pairs)
        {
            XmlElement rec = Add(list, "REC", null);
            for (int i = 0; i < pairs.Length; i += 2)
            {
                Add(rec, (string)pairs[i], pairs[i + 1]);
            }
        }

        /// <summary>The request's user, or null after a -1 reply.</summary>
        private Dictionary<string, string> OtcUser(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> user = Otc().Find("OtcUser", "id", Get(req, "USERID"));
            if (user == null)
            {
                OtcResult(rep, -1, "用户不存在！");
            }
            return user;
        }

        private List<Dictionary<string, string>> OtcOf(string table, string userID)
        {
            return Otc().Table(table).FindAll(r => State.Value(r, "user") == userID);
        }

        /// <summary>Bid (sell) and ask (buy) now: the price moves up to 3 steps with the clock.</summary>
        private static void OtcQuote(Dictionary<string, string> c, out double sell, out double buy)
        {
            double step = OtcDbl(c, "minSpread");
            double mid = OtcDbl(c, "price") + Math.Round(Math.Sin(DateTime.Now.TimeOfDay.TotalSeconds / 7 + c["id"].Length) * 3) * step;
            sell = mid - OtcDbl(c, "spread");
            buy = mid + OtcDbl(c, "spread");
            double high = c.ContainsKey("high") ? OtcDbl(c, "high") : buy;
            double low = c.ContainsKey("low") ? OtcDbl(c, "low") : sell;
            c["high"] = Math.Max(high, buy).ToString(OtcInv);
            c["low"] = Math.Min(low, sell).ToString(OtcInv);
        }

        private static double OtcBail(Dictionary<string, string> h, Dictionary<string, string> c)
        {
            return OtcDbl(h, "qty") * OtcDbl(h, "holdPrice") * OtcDbl(c, "ctrtSize") * OtcDbl(c, "margin");
        }

        /// <summary>The balance; out the margin of the positions and the margin and fee the pending opening orders freeze.</summary>
        private double OtcFunds(Dictionary<string, string> user, out double bail, out double frozen, out double frozenFee)
        {
            bail = frozen = frozenFee = 0;
            foreach (Dictionary<string, string> h in OtcOf("OtcHolding", user["id"]))
            {
                bail += OtcBail(h, Otc().Find("OtcCommodity", "id", h["commodity"]));
            }
            foreach (Dictionary<string, string> o in OtcOf("OtcOrder", user["id"]))
            {
                if (State.Value(o, "state") == "1" && State.Value(o, "settleBasis") == "1")
                {
                    Dictionary<string, string> c = Otc().Find("OtcCommodity", "id", o["commodity"]);
                    double amount = OtcDbl(o, "qty") * OtcDbl(o, "price") * OtcDbl(c, "ctrtSize");
                    frozen += amount * OtcDbl(c, "margin");
                    frozenFee += amount * OtcDbl(c, "feeRate");
                }
            }
            return OtcDbl(user, "initFund") + OtcDbl(user, "inOutFund") - OtcDbl(user, "fee") + OtcDbl(user, "transferPL");
        }

        private string OtcNextID(string table)
        {
            long id = 0;
            foreach (Dictionary<string, string> r in Otc().Table(table))
            {
                id = Math.Max(id, (long)OtcDbl(r, "id"));
            }
            return (id + 1).ToString();
        }

        private static string OtcNow()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Fills the order at the price: an opening order makes a position; a closing order
        /// reduces its position (holding) or, without one, the oldest positions of the other side,
        /// and books the P/L. Each position touched gives a trade, reported by the next clock call.
        /// </summary>
        private void OtcFill(Dictionary<string, string> user, Dictionary<string, string> o, double price)
        {
            Dictionary<string, string> c = Otc().Find("OtcCommodity", "id", o["commodity"]);
            double size = OtcDbl(c, "ctrtSize");
            List<Dictionary<string, string>> closing = new List<Dictionary<string, string>>();
            if (o["settleBasis"] == "1")
            {
                Dictionary<string, string> h = new Dictionary<string, string>();
                h["id"] = OtcNextID("OtcHolding");
                h["user"] = user["id"]; h["commodity"] = o["commodity"]; h["buySell"] = o["buySell"]; h["openQty"] = o["qty"]; h["qty"] = "0";
                h["openPrice"] = h["holdPrice"] = price.ToString(OtcInv); h["stopLoss"] = o["stopLoss"]; h["stopProfit"] = o["stopProfit"];
                h["fee"] = "0"; h["time"] = OtcNow(); h["other"] = State.Value(o, "other");
                Otc().Table("OtcHolding").Add(h);
                closing.Add(h);
            }
            else
            {
                foreach (Dictionary<string, string> h in OtcOf("OtcHolding", user["id"]))
                {
                    if (h["commodity"] == o["commodity"] && h["buySell"] != o["buySell"] && (State.Value(o, "holding") == string.Empty || h["id"] == o["holding"]))
                    {
                        closing.Add(h);
                    }
                }
            }
            double left = OtcDbl(o, "qty");
            foreach (Dictionary<string, string> h in closing)
            {
                double qty = o["settleBasis"] == "1" ? left : Math.Min(left, OtcDbl(h, "qty"));
                double fee = Math.Round(qty * price * size * OtcDbl(c, "feeRate"), 2);
                double pl = o["settleBasis"] == "1" ? 0 : Math.Round((price - OtcDbl(h, "holdPrice")) * qty * size * (h["buySell"] == "1" ? 1 : -1), 2);
                left -= qty;
                h["qty"] = (OtcDbl(h, "qty") + (o["settleBasis"] == "1" ? qty : -qty)).ToString(OtcInv);
                h["fee"] = (OtcDbl(h, "fee") + fee).ToString(OtcInv);
                user["fee"] = (OtcDbl(user, "fee") + fee).ToString(OtcInv);
                user["transferPL"] = (OtcDbl(user, "transferPL") + pl).ToString(OtcInv);
                Dictionary<string, string> t = new Dictionary<string, string>();
                t["id"] = OtcNextID("OtcTrade"); t["order"] = o["id"]; t["user"] = user["id"]; t["commodity"] = o["commodity"]; t["buySell"] = o["buySell"];
                t["settleBasis"] = o["settleBasis"]; t["qty"] = qty.ToString(OtcInv); t["openPrice"] = h["openPrice"]; t["holdPrice"] = h["holdPrice"];
                t["price"] = price.ToString(OtcInv); t["transferPL"] = pl.ToString(OtcInv); t["fee"] = fee.ToString(OtcInv); t["orderTime"] = o["time"];
                t["time"] = OtcNow(); t["type"] = State.Value(o, "kind"); t["notified"] = "0";
                Otc().Table("OtcTrade").Add(t);
                if (OtcDbl(h, "qty") <= 0)
                {
                    Otc().Table("OtcHolding").Remove(h);
                }
                if (left <= 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// An order. Opening (SETTLEBASIS 1): at market (TRADETYPE 1) it fills at once at the ask
        /// (buy) or bid (sell) when the usable funds cover its margin and fee; at a fixed price
        /// (2) it waits as an order of type 5 (委托) until the quote reaches the price (see otc_sys_time). Closing (2): the
        /// quantity may not pass what the positions of the other side hold (of HOLDINGID when
        /// given); TRADETYPE 5 (Consignment) sets the position's stop-loss/take-profit and, with
        /// a PRICE, waits as a limit close; the other kinds close at market at once.
        /// </summary>
        public void otc_order(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> user = OtcUser(req, rep);
            if (user == null)
            {
                return;
            }
            Dictionary<string, string> c = Otc().Find("OtcCommodity", "id", Get(req, "COMMODITYID"));
            double qty, price;
            double.TryParse(Get(req, "QUANTITY"), NumberStyles.Float, OtcInv, out qty);
            double.TryParse(Get(req, "PRICE"), NumberStyles.Float, OtcInv, out price);
            string buySell = Get(req, "BUYSELL"), type = Get(req, "TRADETYPE"), settleBasis = Get(req, "SETTLEBASIS"), holding = Get(req, "HOLDINGID");
            if (c == null || qty <= 0 || (buySell != "1" && buySell != "2"))
            {
                OtcResult(rep, -2, c == null ? "商品不存在！" : "委托数量或买卖方向不正确！");
                return;
            }
            double sell, buy;
            OtcQuote(c, out sell, out buy);
            Dictionary<string, string> o = new Dictionary<string, string>();
            o["id"] = OtcNextID("OtcOrder"); o["user"] = user["id"]; o["commodity"] = c["id"]; o["buySell"] = buySell; o["qty"] = qty.ToString(OtcInv);
            o["stopLoss"] = Get(req, "STOPLOSS"); o["stopProfit"] = Get(req, "STOPPROFIT");
            o["type"] = type; o["settleBasis"] = settleBasis; o["time"] = OtcNow(); o["other"] = Get(req, "OTHERID"); o["state"] = "1";
            bool market = settleBasis == "1" ? type == "1" : type != "5" || price <= 0;
            o["price"] = (market ? (buySell == "1" ? buy : sell) : price).ToString(OtcInv);
            o["kind"] = type;
            o["type"] = market ? type : "5";
            if (settleBasis == "1")
            {
                double bail, frozen, frozenFee;
                double amount = qty * OtcDbl(o, "price") * OtcDbl(c, "ctrtSize");
                if (OtcFunds(user, out bail, out frozen, out frozenFee) - bail - frozen - frozenFee < amount * (OtcDbl(c, "margin") + OtcDbl(c, "feeRate")) || OtcDbl(o, "price") <= 0)
                {
                    OtcResult(rep, -4, "可用资金不足或价格不正确！");
                    return;
                }
            }
            else
            {
                List<Dictionary<string, string>> positions = OtcOf("OtcHolding", user["id"]).FindAll(h => h["commodity"] == c["id"] && h["buySell"] != buySell
                    && (holding == string.Empty || holding == "0" || h["id"] == holding));
                if (qty > positions.Sum(h => OtcDbl(h, "qty")))
                {
                    OtcResult(rep, -5, "可平数量不足！");
                    return;
                }
                foreach (Dictionary<string, string> h in type == "5" ? positions : new List<Dictionary<string, string>>())
                {
                    h["stopLoss"] = o["stopLoss"] == string.Empty ? "0" : o["stopLoss"];
                    h["stopProfit"] = o["stopProfit"] == string.Empty ? "0" : o["stopProfit"];
                }
                if (holding != string.Empty && holding != "0")
                {
                    o["holding"] = holding;
                }
            }
            if (type == "5" && settleBasis == "2" && market)
            {
                OtcResult(rep, 0, "止损止盈设置成功！");
                return;
            }
            Otc().Table("OtcOrder").Add(o);
            if (market)
            {
                o["state"] = "3";
                OtcFill(user, o, OtcDbl(o, "price"));
            }
            OtcResult(rep, 0, "委托成功！");
            Add(rep, "ORDERNO", o["id"]);
        }

        public void otc_logon(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> user = OtcUser(req, rep);
            if (user == null)
            {
                return;
            }
            if (State.Value(user, "password") != Get(req, "PASSWORD"))
            {
                OtcResult(rep, -2, "密码错误！");
                return;
            }
            State.Sessions["otc:" + user["id"]] = ++State.LastSessionID;
            OtcResult(rep, 0, "登录成功！");
            Add(rep, "IDENTITY", State.Value(user, "identity"));
            Add(rep, "SESSIONID", State.LastSessionID);
        }

        /// <summary>
        /// The clock call: refused with -201 (a forced logoff) when a later logon of the user
        /// replaced the session it carries; it fills the user's pending orders whose price the
        /// quote has reached and reports each trade not yet reported (NEWTRADE 1 and one REC a
        /// trade).
        /// </summary>
        public void otc_sys_time(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> user = OtcUser(req, rep);
            if (user == null)
            {
                return;
            }
            long session;
            if (!State.Sessions.TryGetValue("otc:" + user["id"], out session) || session.ToString() != Get(req, "SESSIONID"))
            {
                OtcResult(rep, -201, "您的账号在另一地点登录！");
                return;
            }
            foreach (Dictionary<string, string> o in OtcOf("OtcOrder", user["id"]))
            {
                double sell, buy;
                OtcQuote(Otc().Find("OtcCommodity", "id", o["commodity"]), out sell, out buy);
                if (State.Value(o, "state") == "1" && (o["buySell"] == "1" ? buy <= OtcDbl(o, "price") : sell >= OtcDbl(o, "price")))
                {
                    o["state"] = "3";
                    OtcFill(user, o, OtcDbl(o, "price"));
                }
            }
            long lastID = 0;
            foreach (Dictionary<string, string> notice in Otc().Table("OtcNotice"))
            {
                lastID = Math.Max(lastID, (long)OtcDbl(notice, "id"));
            }
            OtcResult(rep, 0, string.Empty);
            Add(rep, "CURRENTDATE", DateTime.Now.ToString("yyyy-MM-dd"));
            Add(rep, "CURRENTTIME", DateTime.Now.ToString("HH:mm:ss"));
            Add(rep, "TRADEDAY", DateTime.Now.ToString("yyyyMMdd"));
            Add(rep, "SYSTEMSTATUS", 0);
            Add(rep, "LASTID", lastID);
            XmlElement list = Add(rep, "TRADEMESSAGELIST", null);
            foreach (Dictionary<string, string> t in OtcOf("OtcTrade", user["id"]))
            {
                if (State.Value(t, "notified") == "0")
                {
                    t["notified"] = "1";
                    OtcRec(list, "ORDERNO", t["order"], "COMMODITYID", t["commodity"], "MARKETID", string.Empty, "BUYSELL", t["buySell"], "SETTLEBASIS", t["settleBasis"],
                        "TRADETYPE", t["type"], "TRADEQUATITY", t["qty"]);
                }
            }
            Add(rep, "NEWTRADE", list.HasChildNodes ? 1 : 0);
        }

        public void otc_firm_funds(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> user = OtcUser(req, rep);
            if (user != null)
            {
                OtcResult(rep, 0, string.Empty);
                Add(rep, "MINRISKFUND", State.Value(user, "minRiskFund"));
                Add(rep, "STATUS", State.Value(user, "status"));
                Add(rep, "MEMBERTYPE", State.Value(user, "memberType"));
            }
        }

        public void otc_firm_info(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> user = OtcUser(req, rep);
            if (user == null)
            {
                return;
            }
            double bail, frozen, frozenFee;
            double balance = OtcFunds(user, out bail, out frozen, out frozenFee);
            OtcResult(rep, 0, string.Empty);
            Add(rep, "FIRMID", user["id"]);
            Add(rep, "FIRMNAME", State.Value(user, "name"));
            Add(rep, "INITFUND", State.Value(user, "initFund"));
            Add(rep, "INOUTFUND", State.Value(user, "inOutFund"));
            Add(rep, "FEE", State.Value(user, "fee"));
            Add(rep, "YESTERDAYBAIL", 0);
            Add(rep, "TRANSFERPL", State.Value(user, "transferPL"));
            Add(rep, "CURRENTBAIL", Math.Round(bail, 2));
            Add(rep, "ORDERFROZENFUND", Math.Round(frozen, 2));
            Add(rep, "ORDERFROZENMARGIN", Math.Round(frozen, 2));
            Add(rep, "ORDERFROZENFEE", Math.Round(frozenFee, 2));
            Add(rep, "OTHERFROZENFUND", 0);
            Add(rep, "USINGFUND", 0);
            Add(rep, "FUNDRISK", bail + frozen == 0 ? 0 : Math.Round(balance / (bail + frozen), 4));
        }

        public void otc_commodity(XmlElement req, XmlElement rep)
        {
            OtcResult(rep, 0, string.Empty);
            XmlElement list = Add(rep, "COMMODITYINFOLIST", null);
            foreach (Dictionary<string, string> c in Otc().Table("OtcCommodity"))
            {
                OtcRec(list, "COMMODITYID", c["id"], "COMMODITYNAME", c["name"], "CTRTSIZE", c["ctrtSize"], "MARGINVALUE", c["margin"],
                    "MINSPREADPRICE", c["minSpread"], "FEERATE", c["feeRate"], "W_D_S_L_P_", "True", "W_D_S_P_P_", "True", "W_D_T_P_", "True");
            }
        }

        public void otc_quote(XmlElement req, XmlElement rep)
        {
            OtcResult(rep, 0, string.Empty);
            XmlElement list = Add(rep, "COMMDATALIST", null);
            foreach (Dictionary<string, string> c in Otc().Table("OtcCommodity"))
            {
                double sell, buy;
                OtcQuote(c, out sell, out buy);
                OtcRec(list, "COMMODITYID", c["id"], "COMMODITYNAME", c["name"], "BUYPRICE", buy, "SELLPRICE", sell,
                    "HIGH", c["high"], "LOW", c["low"], "UPDATETIME", DateTime.Now.ToString(OtcInv));
            }
        }

        public void otc_especial_member(XmlElement req, XmlElement rep)
        {
            OtcResult(rep, 0, string.Empty);
            XmlElement list = Add(rep, "MEMBERLIST", null);
            foreach (Dictionary<string, string> user in Otc().Table("OtcUser"))
            {
                if (State.Value(user, "identity") == "PRIVATE")
                {
                    Add(list, "REC", user["id"]);
                }
            }
        }

        public void otc_holding_detail(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> user = OtcUser(req, rep);
            if (user == null)
            {
                return;
            }
            OtcResult(rep, 0, string.Empty);
            XmlElement list = Add(rep, "HOLDINGDETAILINFOLIST", null);
            foreach (Dictionary<string, string> h in OtcOf("OtcHolding", user["id"]))
            {
                Dictionary<string, string> c = Otc().Find("OtcCommodity", "id", h["commodity"]);
                OtcRec(list, "HOLDINGID", h["id"], "COMMODITYID", h["commodity"], "BUYSELL", h["buySell"], "OPENQUANTITY", h["openQty"], "HOLDINGQUANTITY", h["qty"],
                    "OPENPRICE", h["openPrice"], "HOLDPRICE", h["holdPrice"], "STOPLOSS", h["stopLoss"], "STOPPROFIT", h["stopProfit"], "COMMPRICE", h["fee"],
                    "BAIL", Math.Round(OtcBail(h, c), 2), "ORDERTIME", h["time"], "OTHERID", State.Value(h, "other"), "AGENTID", string.Empty);
            }
        }

        public void otc_holding(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> user = OtcUser(req, rep);
            if (user == null)
            {
                return;
            }
            OtcResult(rep, 0, string.Empty);
            XmlElement list = Add(rep, "HOLDINGINFOLIST", null);
            Dictionary<string, double[]> sums = new Dictionary<string, double[]>();
            foreach (Dictionary<string, string> h in OtcOf("OtcHolding", user["id"]))
            {
                string key = h["commodity"] + "|" + h["buySell"];
                if (!sums.ContainsKey(key))
                {
                    sums[key] = new double[5];
                }
                double qty = OtcDbl(h, "qty");
                sums[key][0] += qty;
                sums[key][1] += qty * OtcDbl(h, "openPrice");
                sums[key][2] += qty * OtcDbl(h, "holdPrice");
                sums[key][3] += OtcBail(h, Otc().Find("OtcCommodity", "id", h["commodity"]));
                sums[key][4] += OtcDbl(h, "fee");
            }
            foreach (KeyValuePair<string, double[]> s in sums)
            {
                string[] key = s.Key.Split('|');
                OtcRec(list, "COMMODITYID", key[0], "TRADETYPE", key[1], "QTY", (long)s.Value[0], "OPENAVERAGEPRICE", Math.Round(s.Value[1] / s.Value[0], 2),
                    "HOLDINGAVERAGEPRICE", Math.Round(s.Value[2] / s.Value[0], 2), "BAIL", Math.Round(s.Value[3], 2), "COMMPRICE", s.Value[4]);
            }
        }

        public void otc_order_query(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> user = OtcUser(req, rep);
            if (user == null)
            {
                return;
            }
            OtcResult(rep, 0, string.Empty);
            XmlElement list = Add(rep, "ORDERINFOLIST", null);
            foreach (Dictionary<string, string> o in OtcOf("OtcOrder", user["id"]))
            {
                Dictionary<string, string> c = Otc().Find("OtcCommodity", "id", o["commodity"]);
                double amount = OtcDbl(o, "qty") * OtcDbl(o, "price") * OtcDbl(c, "ctrtSize");
                OtcRec(list, "ORDERNO", o["id"], "COMMODITYID", o["commodity"], "BUYSELL", o["buySell"], "TRADEQUANTITY", o["qty"], "ORDERPRICE", o["price"],
                    "STOPLOSS", o["stopLoss"], "STOPPROFIT", o["stopProfit"], "FROZENMARGIN", Math.Round(amount * OtcDbl(c, "margin"), 2), "FROZENFEE", Math.Round(amount * OtcDbl(c, "feeRate"), 2),
                    "TIME", o["time"], "ORDERINFOSTATE", o["state"], "ORDERTYPE", o["type"], "SETTLEBASIS", o["settleBasis"], "HOLDINGNO", State.Value(o, "holding") == string.Empty ? "0" : o["holding"], "AGENTID", string.Empty);
            }
        }

        public void otc_trade_query(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> user = OtcUser(req, rep);
            if (user == null)
            {
                return;
            }
            OtcResult(rep, 0, string.Empty);
            XmlElement list = Add(rep, "TRADEINFOLIST", null);
            foreach (Dictionary<string, string> t in OtcOf("OtcTrade", user["id"]))
            {
                OtcRec(list, "TRADENO", t["id"], "ORDERNO", t["order"], "COMMODITYID", t["commodity"], "BUYSELL", t["buySell"], "SETTLEBASIS", t["settleBasis"], "TRADEQUANTITY", t["qty"],
                    "OPENPRICE", t["openPrice"], "HOLDPRICE", t["holdPrice"], "CLOSEPRICE", t["price"], "TRANSFERPL", t["transferPL"], "FEE", t["fee"], "ORDERTIME", t["orderTime"], "TRADETIME", t["time"]);
            }
        }

        public void otc_customer_order(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> user = OtcUser(req, rep);
            if (user == null)
            {
                return;
            }
            OtcResult(rep, 0, string.Empty);
            XmlElement list = Add(rep, "CUSTOMERORDERINFOLIST", null);
            foreach (Dictionary<string, string> o in OtcOf("OtcCustomerOrder", user["id"]))
            {
                Dictionary<string, string> c = Otc().Find("OtcCommodity", "id", o["commodity"]);
                double size = OtcDbl(c, "ctrtSize");
                OtcRec(list, "COMMODITYID", o["commodity"], "BUYQUANTITY", o["buyQty"], "SELLQUANTITY", o["sellQty"], "BUYAVERAGEPRICE", o["buyAvg"], "SELLAVERAGEPRICE", o["sellAvg"],
                    "BUYHOLDINGAMOUNT", OtcDbl(o, "buyQty") * OtcDbl(o, "buyAvg") * size, "SELLHOLDINGAMOUNT", OtcDbl(o, "sellQty") * OtcDbl(o, "sellAvg") * size);
            }
        }

        /// <summary>By commodity: the customers' net position, the member's own (hedge) net position and their sum.</summary>
        public void otc_firm_hold_sum(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> user = OtcUser(req, rep);
            if (user == null)
            {
                return;
            }
            OtcResult(rep, 0, string.Empty);
            XmlElement list = Add(rep, "FIRMHOLDSUMINFOLIST", null);
            foreach (Dictionary<string, string> c in Otc().Table("OtcCommodity"))
            {
                double customer = 0, own = 0;
                foreach (Dictionary<string, string> o in OtcOf("OtcCustomerOrder", user["id"]))
                {
                    customer += o["commodity"] == c["id"] ? OtcDbl(o, "buyQty") - OtcDbl(o, "sellQty") : 0;
                }
                foreach (Dictionary<string, string> h in OtcOf("OtcHolding", user["id"]))
                {
                    own += h["commodity"] == c["id"] ? (h["buySell"] == "1" ? 1 : -1) * OtcDbl(h, "qty") : 0;
                }
                OtcRec(list, "COMMODITYID", c["id"], "MAXHOLDING", 1000, "CUSTOMERJINGTOUCUN", customer, "DUICHONGJINGTOUCUN", own, "MEMBERJINGTOUCUN", own - customer,
                    "CUSTOMERTRADEFLOATING", 0, "DUICHONGFLOATING", 0, "HOLDINGNETFLOATING", 0);
            }
        }

        public void otc_withdraw_order(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> user = OtcUser(req, rep);
            if (user == null)
            {
                return;
            }
            Dictionary<string, string> order = Otc().Find("OtcOrder", "id", Get(req, "ORDERNO"));
            if (order == null || State.Value(order, "user") != user["id"] || State.Value(order, "state") != "1")
            {
                OtcResult(rep, -3, "委托单不存在或不可撤销！");
                return;
            }
            order["state"] = "2";
            OtcResult(rep, 0, "撤单成功！");
        }

        /// <summary>Type 0 cancels the position's stop-loss, 1 its take-profit.</summary>
        public void otc_withdraw_loss_profit(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> user = OtcUser(req, rep);
            if (user == null)
            {
                return;
            }
            Dictionary<string, string> holding = Otc().Find("OtcHolding", "id", Get(req, "HOLDINGID"));
            if (holding == null || State.Value(holding, "user") != user["id"])
            {
                OtcResult(rep, -3, "持仓不存在！");
                return;
            }
            holding[Get(req, "TYPE") == "0" ? "stopLoss" : "stopProfit"] = "0";
            OtcResult(rep, 0, "撤销成功！");
        }
    }
}
