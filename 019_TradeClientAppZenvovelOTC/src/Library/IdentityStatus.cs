/*
 * Maps a link state to whether the trade menus may be used, with the reason put in message. Normal
 * (CONNECTED, ENABLED) and TEST allow them, while UNENABLE gives an expired-identity text worded
 * by isAgency.
 */
namespace TradeClientApp.Zenvovel.OTC.Library
{
    /// <summary>
    /// Whether the trade menus may be used in the current link state, and why not.
    /// </summary>
    public class IdentityStatus
    {
        private bool isAgency;

        public IdentityStatus(bool isAgency)
        {
            this.isAgency = isAgency;
        }

        public bool IdentityStatusToEnableMenu(ConnectStatus connectStatus, out string message)
        {
            message = string.Empty;
            switch (connectStatus)
            {
                case ConnectStatus.Normal:
                case ConnectStatus.TEST:
                    return true;
                case ConnectStatus.UNENABLE:
                    message = isAgency ? "当前客户身份已过期，请注销该客户后重新登录！" : "您的身份已过期，请重新登录！";
                    return false;
                // Disconnect, QZDisconnect (DISCONNECT) and TimeOut all fall here and get the
                // disconnect text.
                default:
                    message = "与服务器的连接已断开！";
                    return false;
            }
        }
    }
}
