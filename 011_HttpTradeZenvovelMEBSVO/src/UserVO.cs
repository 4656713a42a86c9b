/*
 * Defines the request and reply messages of logon, password change and the session-bearing user
 * calls, plus the result block that every reply shares. Requests set their protocol Name in the
 * constructor and keep values in upper-case fields that become the message's elements; replies
 * expose read-only properties, parsing numbers with Tools when read. RepResult carries RetCode and
 * MESSAGE, and LogonRepResult extends it with the session and last-logon details.
 */
using ToolsLibrary.util;
using HttpTrade.Zenvovel.MEBS.Lib;

namespace HttpTrade.Zenvovel.MEBS.VO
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

        public LogonReqVO()
        {
            // Setting Name here means a new instance is already addressed to the logon protocol;
            // UserReqVO instead takes its name from the caller.
            Name = ProtocolName.logon;
        }

        public string UserID { get { return USER_ID; } set { USER_ID = value; } }
        public string Password { get { return PASSWORD; } set { PASSWORD = value; } }
        public string RegisterWord { get { return REGISTER_WORD; } set { REGISTER_WORD = value; } }
        public string VersionInfo { get { return VERSIONINFO; } set { VERSIONINFO = value; } }
    }

    /// <summary>
    /// 登录返回报文
    /// </summary>
    public class LogonRepVO : RepVO
    {
        private LogonRepResult RESULT;

        public LogonRepResult Result { get { return RESULT; } }
    }

    public class LogonRepResult : RepResult
    {
        private string SESSION_ID;
        private string LAST_TIME;
        private string LAST_IP;
        private string CHG_PWD;

        /// <summary>
        /// Parsed on each read; TradeLibrary.Logon stores this value and sends it back in later
        /// UserReqVO requests.
        /// </summary>
        public long SessionID { get { return Tools.StrToLong(SESSION_ID); } }
        public string LastTime { get { return LAST_TIME; } }
        public string LastIP { get { return LAST_IP; } }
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
            Name = ProtocolName.change_password;
        }

        public string UserID { get { return USER_ID; } set { USER_ID = value; } }
        public string OldPassword { get { return OLD_PASSWORD; } set { OLD_PASSWORD = value; } }
        public string NewPassword { get { return NEW_PASSWORD; } set { NEW_PASSWORD = value; } }
    }

    /// <summary>
    /// 用户请求报文 (check_user, logoff): the trader and the session of his logon.
    /// </summary>
    public class UserReqVO : ReqVO
    {
        private string USER_ID;
        private string SESSION_ID;

        public UserReqVO(string name)
        {
            Name = name;
        }

        public string UserID { get { return USER_ID; } set { USER_ID = value; } }
        /// <summary>
        /// Kept as text so it is sent like the other fields: setting 12345 stores "12345", and
        /// reading parses it back to a long.
        /// </summary>
        public long SessionID { get { return Tools.StrToLong(SESSION_ID); } set { SESSION_ID = value.ToString(); } }
    }

    /// <summary>
    /// 返回报文 that carries only the return code and message.
    /// </summary>
    public class ResultRepVO : RepVO
    {
        private RepResult RESULT;

        public RepResult Result { get { return RESULT; } }
    }

    public class RepResult
    {
        private string RETCODE;
        private string MESSAGE;

        /// <summary>
        /// Read as a long; TradeLibrary copies it unchanged into each response's RetCode.
        /// </summary>
        public long RetCode { get { return Tools.StrToLong(RETCODE); } }
        public string RetMessage { get { return MESSAGE; } }
    }
}
