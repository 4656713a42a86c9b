/*
 * Request model for the multi-customer permission query: the constructor sets the inherited Name
 * to ProtocolName.firmdelist_right, and the caller supplies user, trader and session.
 */
using ToolsLibrary.util;
using HttpTrade.Zenvovel.ISSUE.Lib;

namespace HttpTrade.Zenvovel.ISSUE.VO
{
    /// <summary>
    /// M_FirmRightReqVO 多客户权限请求VO。
    /// </summary>
    public class FirmRightReqVO : ReqVO
    {
        #region 成员变量
        /// <summary>
        /// 交易账户（用户注册时填写的姓名，不能包含特殊字符，
        /// 数据库中以此为索引）
        /// </summary>
        private string USER_ID;

        /// <summary>
        /// 交易员编号
        /// </summary>
        private string TRADER_ID;

        /// <summary>
        ///  流水号（登陆成功后此值才有效）
        /// </summary>
        private string SESSION_ID;

        #endregion
        /// <summary>
        /// 创建请求vo。
        /// </summary>
        public FirmRightReqVO()
        {
            Name = ProtocolName.firmdelist_right;
        }
        public string UserID
        {
            get { return USER_ID; }
            set { USER_ID = value; }
        }

        /// <summary>
        /// Trader id is kept as text, unlike SessionID, which is converted to and from long.
        /// </summary>
        public string TraderID
        {
            get { return TRADER_ID; }
            set { TRADER_ID = value; }
        }

        /// <summary>
        /// Setting 42 stores "42"; reading parses SESSION_ID back with Tools.StrToLong.
        /// </summary>
        public long SessionID
        {
            get { return Tools.StrToLong(SESSION_ID); }
            set { SESSION_ID = value.ToString(); }
        }
    }

}
