/*
 * Request model for the actual-price query: the constructor tags the request with
 * ProtocolName.query_actualprice through the inherited Name, and the caller then sets UserID and
 * SessionID.
 */
using System;
using ToolsLibrary.util;
using HttpTrade.Zenvovel.ISSUE.Lib;

namespace HttpTrade.Zenvovel.ISSUE.VO
{
    /// <summary>
    /// M_ActualPriceQueryReqVO 实际资金查询请求VO。
    /// </summary>
    public class ActualPriceQueryReqVO : ReqVO
    {
        #region 成员变量

        /// <summary>
        /// 交易账户（用户注册时填写的姓名，不能包含特殊字符，
        /// 数据库中以此为索引）
        /// </summary>
        private String USER_ID;

        /// <summary>
        /// 流水号（登陆成功后此值才有效）
        /// </summary>
        private string SESSION_ID;
        #endregion
        /// <summary>
        /// 创建请求vo。
        /// </summary>
        public ActualPriceQueryReqVO()
        {
            Name = ProtocolName.query_actualprice;
        }
        #region 公有方法
        public String UserID
        {
            get { return USER_ID; }
            set { USER_ID = value; }
        }

        /// <summary>
        /// The session number is stored as text: the setter writes long.ToString() and the getter
        /// parses it back, so 123 is kept as "123" and read as 123.
        /// </summary>
        public long SessionID
        {
            get
            {
                return Tools.StrToLong(SESSION_ID);
            }
            set { SESSION_ID = value.ToString(); }
        }


        #endregion

    }
}
