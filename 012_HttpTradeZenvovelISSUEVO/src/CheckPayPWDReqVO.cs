/*
 * Request model for confirming a pay password: the constructor sets the inherited Name to
 * ProtocolName.check_pay_password, and the caller sets the user, session and password.
 */
using ToolsLibrary.util;
using HttpTrade.Zenvovel.ISSUE.Lib;

namespace HttpTrade.Zenvovel.ISSUE.VO
{
    /// <summary>
    /// M_CheckPayPWDReqVO 确认支付密码请求VO。
    /// </summary>
    public class CheckPayPWDReqVO : ReqVO
    {
        #region 成员变量

        /// <summary>
        /// 交易账户（用户注册时填写的姓名，不能包含特殊字符，
        /// 数据库中以此为索引）
        /// </summary>
        private string USER_ID;

        /// <summary>
        /// 流水号（登陆成功后此值才有效）
        /// </summary>
        private string SESSION_ID;

        /// <summary>
        ///  支付密码（交易系统中的通行密码）
        /// </summary>
        private string PASSWORD;
        #endregion
        /// <summary>
        /// 创建请求vo。
        /// </summary>
        public CheckPayPWDReqVO()
        {
            Name = ProtocolName.check_pay_password;
        }
        public string UserID
        {
            get { return USER_ID; }
            set { USER_ID = value; }
        }

        /// <summary>
        /// Session is a long to callers but stored as text via ToString, and parsed back with
        /// Tools.StrToLong.
        /// </summary>
        public long SessionID
        {
            get { return Tools.StrToLong(SESSION_ID); }
            set { SESSION_ID = value.ToString(); }
        }

        /// <summary>
        /// The password is held as given, with no transformation in this class.
        /// </summary>
        public string Password
        {
            get { return PASSWORD; }
            set { PASSWORD = value; }
        }

    }
}
