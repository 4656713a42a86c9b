namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 登录请求参数VO
    /// </summary>
    public class LogonRequestVO
    {
        public string UserID = string.Empty;
        public string Password = string.Empty;
        public string RegisterWord = string.Empty;
        public string VersionInfo = string.Empty;
    }

    /// <summary>
    /// 登录返回结果VO: the trader's last logon time and IP, and whether the password must be changed.
    /// </summary>
    public class LogonResponseVO : ResponseVO
    {
        public string LastTime = string.Empty;
        public string LastIP = string.Empty;
        public int ChgPWD = 0;
    }

    /// <summary>
    /// 修改密码请求参数VO
    /// </summary>
    public class ChgPwdRequestVO
    {
        public string UserID = string.Empty;
        public string OldPassword = string.Empty;
        public string NewPassword = string.Empty;
    }
}
