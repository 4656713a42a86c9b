/*
 * Request classes for logon, password change, withdrawal and the general user request, plus the
 * reply results for logon, orders and firm funds. Each request sets its Name from ProtocolName in
 * its constructor; UserReqVO instead takes the name from its caller. All classes keep their values
 * as private string fields. Numeric properties convert on each access: setters store the number's
 * text, and getters parse it back with Tools.StrToLong, StrToInt or StrToDouble. The reply results
 * expose getters only.
 */
using ToolsLibrary.util;
using HttpTrade.Zenvovel.ISSUE.Lib;

namespace HttpTrade.Zenvovel.ISSUE.VO
{
    /// <summary>
    /// 登录请求报文
    /// </summary>
    public class LogonReqVO : ReqVO
    {
        private string USER_ID;
        private string PASSWORD;
        private string REGISTER_WORD;
        private string VERSIONINFO;
        private string LOGON_TYPE;

        public LogonReqVO()
        {
            // Setting Name here means a new LogonReqVO already carries the logon protocol name, so
            // callers fill only the user fields.
            Name = ProtocolName.logon;
        }

        public string UserID { get { return USER_ID; } set { USER_ID = value; } }
        public string Password { get { return PASSWORD; } set { PASSWORD = value; } }
        public string RegisterWord { get { return REGISTER_WORD; } set { REGISTER_WORD = value; } }
        public string VersionInfo { get { return VERSIONINFO; } set { VERSIONINFO = value; } }
        public string LogonType { get { return LOGON_TYPE; } set { LOGON_TYPE = value; } }
    }

    /// <summary>
    /// 登录返回结果
    /// </summary>
    public class LogonRepResult : RepResult
    {
        private string SESSION_ID;
        private string LAST_TIME;
        private string LAST_IP;
        private string CHG_PWD;

        /// <summary>
        /// The session arrives as text and is parsed on each read. It is the value that
        /// UserReqVO.SessionID and WithdrawReqVO.SessionID take back as a long.
        /// </summary>
        public long SessionID { get { return Tools.StrToLong(SESSION_ID); } }
        public string LastTime { get { return LAST_TIME; } }
        public string LastIP { get { return LAST_IP; } }
        /// <summary>
        /// CHG_PWD is read as an int through Tools.StrToInt; the text itself is never exposed.
        /// </summary>
        public int ChgPWD { get { return Tools.StrToInt(CHG_PWD); } }
    }

    /// <summary>
    /// 修改密码请求报文
    /// </summary>
    public class ChangePwdReqVO : ReqVO
    {
        private string USER_ID;
        private string OLD_PASSWORD;
        private string NEW_PASSWORD;

        public ChangePwdReqVO()
        {
            // The constructor fixes the protocol name, so a password-change request cannot be sent
            // under another name.
            Name = ProtocolName.change_password;
        }

        public string UserID { get { return USER_ID; } set { USER_ID = value; } }
        public string OldPassword { get { return OLD_PASSWORD; } set { OLD_PASSWORD = value; } }
        public string NewPassword { get { return NEW_PASSWORD; } set { NEW_PASSWORD = value; } }
    }

    /// <summary>
    /// 用户请求报文: the trader and the session of his logon, and for queries the market and the
    /// commodity asked for (check_user, logoff and the ISSUE queries).
    /// </summary>
    public class UserReqVO : ReqVO
    {
        private string USER_ID;
        private string SESSION_ID;
        private string LOGON_TYPE;
        private string MARKET_ID;
        private string COMMODITY_ID;

        /// <summary>
        /// The caller supplies the protocol name because the same set of fields serves several
        /// requests; nothing checks that the name is one of them.
        /// </summary>
        public UserReqVO(string name)
        {
            Name = name;
        }

        public string UserID { get { return USER_ID; } set { USER_ID = value; } }
        /// <summary>
        /// The session is stored as text. For example, setting 1024 stores "1024", and reading
        /// parses it back to 1024.
        /// </summary>
        public long SessionID { get { return Tools.StrToLong(SESSION_ID); } set { SESSION_ID = value.ToString(); } }
        public string LogonType { get { return LOGON_TYPE; } set { LOGON_TYPE = value; } }
        public string MarketID { get { return MARKET_ID; } set { MARKET_ID = value; } }
        public string CommodityID { get { return COMMODITY_ID; } set { COMMODITY_ID = value; } }
    }

    /// <summary>
    /// 撤单请求报文
    /// </summary>
    public class WithdrawReqVO : ReqVO
    {
        private string USER_ID;
        private string SESSION_ID;
        private string ORDER_NO;

        public WithdrawReqVO()
        {
            // Withdrawal requests always go out under ProtocolName.issue_withdraw.
            Name = ProtocolName.issue_withdraw;
        }

        public string UserID { get { return USER_ID; } set { USER_ID = value; } }
        public long SessionID { get { return Tools.StrToLong(SESSION_ID); } set { SESSION_ID = value.ToString(); } }
        /// <summary>
        /// The order number makes the same round trip as the session: OrderNo = 77 stores "77", and
        /// reading gives 77.
        /// </summary>
        public long OrderNo { get { return Tools.StrToLong(ORDER_NO); } set { ORDER_NO = value.ToString(); } }
    }

    /// <summary>
    /// 委托返回结果
    /// </summary>
    public class OrderRepResult : RepResult
    {
        /// <summary>
        /// ON is the raw text of the reply's order number; OrderNo parses it each time it is read.
        /// </summary>
        private string ON;

        public long OrderNo { get { return Tools.StrToLong(ON); } }
    }

    /// <summary>
    /// 交易商资金返回结果
    /// </summary>
    public class FirmFundsRepResult : RepResult
    {
        private string FI;
        private string UF;

        public string FirmID { get { return FI; } }
        /// <summary>
        /// UF is parsed to a double on every read, so RealFunds reflects whatever text the reply
        /// held.
        /// </summary>
        public double RealFunds { get { return Tools.StrToDouble(UF); } }
    }
}
