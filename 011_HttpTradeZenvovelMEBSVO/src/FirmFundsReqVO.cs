using System;
using ToolsLibrary.util;
using HttpTrade.Zenvovel.MEBS.Lib;

namespace HttpTrade.Zenvovel.MEBS.VO
{
    /// <summary>
    /// 会员资金查询请求类
    /// </summary>
	public class FirmFundsReqVO:ReqVO
	{
        /// <summary>
        /// 用户ID
        /// </summary>
        string USER_ID;
        /// <summary>
        /// 会话ID
        /// </summary>
        string SESSION_ID;

        /// <summary>
        /// 初始化
        /// </summary>
        public FirmFundsReqVO()
        {
            // The constructor tags every request with the firm funds protocol name, so the base
            // request knows which query it is.
            Name = ProtocolName.firm_funds;
        }

        #region
        /// <summary>
        /// 用户ID
        /// </summary>
        public String UserID
        {
            get { return USER_ID; }
            set { USER_ID = value; }
        }
        /// <summary>
        /// 会话ID
        /// </summary>
        public Int64 SessionID
        {
            // The session is held as text and converted on each read; the parse is left to
            // Tools.StrToLong.
            get { return Tools.StrToLong(SESSION_ID); }
            set { SESSION_ID = value.ToString(); }
        } 
        #endregion
    }
}
