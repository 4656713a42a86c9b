using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace TradeServer
{
    /// <summary>
    /// MEBS trade protocols (HttpTrade.Zenvovel.MEBS): logon and the trader's session, funds, numbers;
    /// and the pages of the Issue plug-in and of SiteBoard.
    /// </summary>
    public partial class Protocols
    {
        /// <summary>The logged-on trader of the request's USER_ID, or null after a failed RESULT is added.</summary>
        public Dictionary<string, string> LoggedOn(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader = State.Find("Trader", "id", Get(req, "USER_ID"));
            if (trader == null || !State.Logons.ContainsValue(trader["id"]))
            {
                Result(rep, -201, "用户未登录或登录已超时！");
                return null;
            }
            return trader;
        }

        public void logon(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader = State.Find("Trader", "id", Get(req, "USER_ID"));
            if (trader == null)
            {
                Result(rep, -1, "交易员代码不存在！");
                return;
            }
            if (State.Value(trader, "password") != Get(req, "PASSWORD"))
            {
                Result(rep, -2, "密码错误！");
                return;
            }
            State.Logons[(++State.LastSessionID).ToString()] = trader["id"];
            XmlElement result = Result(rep, 0, "登录成功！");
            Add(result, "SESSION_ID", State.LastSessionID);
            Add(result, "LAST_TIME", State.Value(trader, "lastTime"));
            Add(result, "LAST_IP", State.Value(trader, "lastIP"));
            Add(result, "CHG_PWD", State.Value(trader, "chgPwd"));
            trader["lastTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            trader["lastIP"] = ClientIP;
        }

        public void check_user(XmlElement req, XmlElement rep)
        {
            if (LoggedOn(req, rep) != null)
            {
                Result(rep, 0, "");
            }
        }

        /// <summary>
        /// Ends one of the trader's logons: the session that the request names, or, where it names
        /// none of them (a plug-in that rebuilt its library after logging on sends 0), another one.
        /// The trader's other logons stay.
        /// </summary>
        public void logoff(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader = LoggedOn(req, rep);
            if (trader != null)
            {
                string session = Get(req, "SESSION_ID");
                string traderID;
                if (!State.Logons.TryGetValue(session, out traderID) || traderID != trader["id"])
                {
                    session = State.Logons.First(logon => logon.Value == trader["id"]).Key;
                }
                State.Logons.Remove(session);
                Result(rep, 0, "");
            }
        }

        /// <summary>
        /// Each plug-in asks for the change on its own system; the stand-in is one system for all, so
        /// the change asked again (from the password it replaced to the same new one) is granted again.
        /// </summary>
        public void change_password(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader = State.Find("Trader", "id", Get(req, "USER_ID"));
            string changedFrom;
            bool again = trader != null && trader.TryGetValue("changedFrom", out changedFrom)
                && changedFrom == Get(req, "OLD_PASSWORD") && trader["password"] == Get(req, "NEW_PASSWORD");
            if (trader == null || State.Value(trader, "password") != Get(req, "OLD_PASSWORD") && !again)
            {
                Result(rep, -3, "原密码错误！");
                return;
            }
            trader["changedFrom"] = Get(req, "OLD_PASSWORD");
            trader["password"] = Get(req, "NEW_PASSWORD");
            trader["chgPwd"] = "0";
            Result(rep, 0, "");
        }

        public void firm_funds(XmlElement req, XmlElement rep)
        {
            Dictionary<string, string> trader = LoggedOn(req, rep);
            if (trader != null)
            {
                Dictionary<string, string> firm = State.Find("Firm", "id", trader["firm"]);
                XmlElement result = Result(rep, 0, "");
                Add(result, "FI", trader["firm"]);
                Add(result, "BF", State.Value(firm, "balance"));
                Add(result, "UF", State.Value(firm, "available"));
            }
        }

        /// <summary>The latest order number: the count of orders placed so far.</summary>
        public void getnum(XmlElement req, XmlElement rep)
        {
            Add(Add(rep, "RESULT", null), "NUM", State.Table("Order").Count);
        }

        private static string Html(string title, string body)
        {
            return "<html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body><h3>" + title + "</h3>" + body + "</body></html>";
        }

        private string CommodityTable()
        {
            StringBuilder rows = new StringBuilder("<table border=\"1\"><tr><th>代码</th><th>名称</th><th>价格</th></tr>");
            foreach (Dictionary<string, string> c in State.Table("Commodity"))
            {
                rows.Append("<tr><td>" + c["id"] + "</td><td>" + State.Value(c, "name") + "</td><td>" + State.Value(c, "price") + "</td></tr>");
            }
            return rows.Append("</table>").ToString();
        }

        [Page("/tradeweb/delay/delayInfo.jsp")]
        public string IssuePreLoginPage()
        {
            return Html("发行申购", CommodityTable());
        }

        [Page("/tradeweb/delay/delayTrade.jsp")]
        public string IssueLoginedPage()
        {
            return Html("发行申购 - 交易", CommodityTable());
        }

        [Page("/siteboard/board.html")]
        public string SiteBoardPage()
        {
            StringBuilder notices = new StringBuilder();
            foreach (Dictionary<string, string> n in State.Table("Notice"))
            {
                notices.Append("<p>" + State.Value(n, "title") + "</p>");
            }
            return Html("网站公告", notices.ToString());
        }

        /// <summary>"[N]": N is the newest notice's ID.</summary>
        [Page("/siteboard/latestid")]
        public string SiteBoardLatestId()
        {
            long latest = 0;
            foreach (Dictionary<string, string> n in State.Table("Notice"))
            {
                latest = Math.Max(latest, long.Parse(n["id"]));
            }
            return "[" + latest + "]";
        }
    }
}
