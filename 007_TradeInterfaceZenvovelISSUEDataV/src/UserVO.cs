/*
 * Declares the logon, password change, user check and investor detail types. Requests carry
 * strings only. The two replies derive from ResponseVO and add their own fields, so
 * LogonResponseVO has its own UserID besides RetCode and RetMessage.
 */
namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 登录请求
    /// </summary>
    public class LogonRequestVO
    {
        public string UserID = string.Empty;
        public string Password = string.Empty;
        public string RegisterWord = string.Empty;
        public string VersionInfo = string.Empty;
        /// <summary>
        /// 登录类型（"pc"）
        /// </summary>
        public string LogonType = string.Empty;
    }

    /// <summary>
    /// 登录返回
    /// </summary>
    public class LogonResponseVO : ResponseVO
    {
        public string UserID = string.Empty;
        /// <summary>
        /// LastTime and LastIP are kept as strings as sent; nothing here parses them.
        /// </summary>
        public string LastTime = string.Empty;
        public string LastIP = string.Empty;
        /// <summary>
        /// 是否需要修改密码
        /// </summary>
        public int ChgPWD;
    }

    /// <summary>
    /// 修改密码请求
    /// </summary>
    public class ChgPwdRequestVO
    {
        public string UserID = string.Empty;
        public string OldPassword = string.Empty;
        public string NewPassword = string.Empty;
    }

    /// <summary>
    /// 验证用户请求
    /// </summary>
    public class CheckUserRequestVO
    {
        public string UserID = string.Empty;
        public string LogonType = string.Empty;
    }

    /// <summary>
    /// 投资者信息
    /// </summary>
    public class InvestorInfoResponseVO : ResponseVO
    {
        /// <summary>
        /// Every investor field, including the phone numbers and ID number, is a string, so leading
        /// zeros and formatting are kept as received.
        /// </summary>
        public string Account = string.Empty;
        public string Name = string.Empty;
        public string Bank = string.Empty;
        public string Phone = string.Empty;
        public string IDNum = string.Empty;
        public string AgentPhoneOne = string.Empty;
        public string AgentPhoneTwo = string.Empty;
    }
}
