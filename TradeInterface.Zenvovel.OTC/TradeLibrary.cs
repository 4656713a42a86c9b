/*
 * Posts each call over HTTP, as UTF-8 XML, to one configured address and turns the XML reply into
 * the call's response type. Every public method goes through the generic Send with its own
 * protocol name, so all calls share one timeout and one connection style. The only state kept
 * between calls is the URL and the session number. GetSysTime attaches the session that the last
 * successful Logon gave, and it sends 0 before any Logon has succeeded.
 */
using System.IO;
using System.Net;
using System.Text;
using ToolsLibrary.XmlUtil;
using TradeInterface.Zenvovel.OTC.DataVO;
using TradeInterface.Zenvovel.OTC.Interface;

namespace TradeInterface.Zenvovel.OTC
{
    /// <summary>
    /// The OTC trade library over HTTP: each call posts a &lt;REQ name="protocol"&gt; message (see
    /// ToolsLibrary.XmlUtil.XmlMessage) to the trading server and reads its &lt;REP&gt; reply.
    /// </summary>
    public class TradeLibrary : ITradeLibrary
    {
        private string url;
        /// <summary>
        /// Written only by Logon and read only by GetSysTime; a failed logon leaves the previous
        /// value in place.
        /// </summary>
        private long sessionID;

        /// <param name="url">The trading server's address, e.g. http://127.0.0.1:16800/</param>
        public TradeLibrary(string url)
        {
            this.url = url;
        }

        /// <summary>The trading server's address; a change of server line points it elsewhere.</summary>
        public string Url
        {
            get { return url; }
            // Send reads url on each call, so a new address takes effect with the next request;
            // the stored session is kept as it is.
            set { url = value; }
        }

        private T Send<T>(string protocol, object req) where T : new()
        {
            // The XML is encoded as UTF-8 to match the charset declared in ContentType below.
            byte[] body = Encoding.UTF8.GetBytes(XmlMessage.ToXml("REQ", protocol, req));
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            // After 10000 ms, GetRequestStream or GetResponse throws WebException, as a
            // non-success HTTP status also does at GetResponse; Send catches neither, so the
            // caller gets the exception, not a reply.
            request.Timeout = 10000;
            // The server answers each request on a connection of its own (Connection: close).
            request.KeepAlive = false;
            // The using block closes the request stream, which completes the body, before
            // GetResponse asks for the reply.
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                // The whole body is read first and then parsed into a new T, which is why T must
                // have a parameterless constructor.
                return XmlMessage.FromXml<T>(reader.ReadToEnd());
            }
        }

        /// <summary>
        /// Builds the request for the two queries that take only a user ID; its MarketID stays
        /// empty.
        /// </summary>
        private UserRequestVO User(string userID)
        {
            UserRequestVO req = new UserRequestVO();
            req.UserID = userID;
            return req;
        }

        /// <summary>Logs on; a successful logon's session is sent with each clock call (GetSysTime).</summary>
        public LogonResponseVO Logon(LogonRequestVO req)
        {
            LogonResponseVO rep = Send<LogonResponseVO>("otc_logon", req);
            if (rep.RetCode == 0)
            {
                // On text that is not a number, such as "abc" or an empty ID, long.TryParse sets
                // sessionID to 0, so a success reply without a numeric session clears the stored
                // one.
                long.TryParse(rep.SessionID, out sessionID);
            }
            return rep;
        }

        public SysTimeQueryResponseVO GetSysTime(SysTimeQueryRequestVO req)
        {
            // Overwrites any session the caller set, so the number from the last successful Logon
            // is the one that goes out.
            req.SessionID = sessionID;
            return Send<SysTimeQueryResponseVO>("otc_sys_time", req);
        }

        public FirmFundsInfoResponseVO GetFirmFundsInfo(string userID) { return Send<FirmFundsInfoResponseVO>("otc_firm_funds", User(userID)); }
        public FirmInfoResponseVO GetFirmInfo(string userID) { return Send<FirmInfoResponseVO>("otc_firm_info", User(userID)); }
        public CommodityQueryResponseVO GetCommodity(UserRequestVO req) { return Send<CommodityQueryResponseVO>("otc_commodity", req); }
        public CommDataQueryResponseVO GetCommData(UserRequestVO req) { return Send<CommDataQueryResponseVO>("otc_quote", req); }
        public EspecialMemberResponseVO GetEspecialMember(UserRequestVO req) { return Send<EspecialMemberResponseVO>("otc_especial_member", req); }
        public HoldingDetailResponseVO HoldPtByPrice(HoldingDetailRequestVO req) { return Send<HoldingDetailResponseVO>("otc_holding_detail", req); }
        public HoldingQueryResponseVO GetHolding(HoldingQueryRequestVO req) { return Send<HoldingQueryResponseVO>("otc_holding", req); }
        public OrderQueryResponseVO GetOrder(OrderQueryRequestVO req) { return Send<OrderQueryResponseVO>("otc_order_query", req); }
        public TradeQueryResponseVO GetTrade(TradeQueryRequestVO req) { return Send<TradeQueryResponseVO>("otc_trade_query", req); }
        public CustomerOrderQueryResponseVO GetCustomerOrder(CustomerOrderQueryRequestVO req) { return Send<CustomerOrderQueryResponseVO>("otc_customer_order", req); }
        public FirmHoldSumResponseVO GetFirmHoldSum(UserRequestVO req) { return Send<FirmHoldSumResponseVO>("otc_firm_hold_sum", req); }
        public OrderResponseVO Order(OrderRequestVO req) { return Send<OrderResponseVO>("otc_order", req); }
        public ResponseVO WithDrawOrder(WithDrawOrderRequestVO req) { return Send<ResponseVO>("otc_withdraw_order", req); }
        public ResponseVO WithdrawLossProfit(WithdrawLossProfitRequestVO req) { return Send<ResponseVO>("otc_withdraw_loss_profit", req); }
    }
}
