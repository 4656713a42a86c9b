/*
 * Request model for the recommended-order query: the constructor sets the inherited Name to
 * ProtocolName.recommend_order_query, and the caller sets user, trader, commodity, price,
 * direction and session. Numbers are stored as text via ToString and parsed back with Tools
 * helpers on read.
 */
using HttpTrade.Zenvovel.ISSUE.Lib;
using ToolsLibrary.util;

namespace HttpTrade.Zenvovel.ISSUE.VO
{
	public class PendingOrderQuerySSReqVO: ReqVO
	{
        #region 成员变量
        private string USER_ID;
        private string TRADER_ID;
        private string COI;
        private string PRICE;
        private string BS;
        private string SESSION_ID;
        #endregion
        /// <summary>
		/// 创建请求vo。
		/// </summary>
        public PendingOrderQuerySSReqVO()
		{
            Name = ProtocolName.recommend_order_query;
		}

        public string UserID
        {
            get { return USER_ID; }
            set { USER_ID = value; }
        }

        public string TraderID
        {
            get { return TRADER_ID; }
            set { TRADER_ID = value; }
        }

        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        public double Price
        {
            get { return Tools.StrToDouble(PRICE); }
            set { PRICE = value.ToString(); }
        }

        /// <summary>
        /// BuySell is an int here, stored in BS; setting 0 stores "0" and reading parses it with
        /// Tools.StrToInt.
        /// </summary>
        public int BuySell
        {
            get { return Tools.StrToInt(BS); }
            set { BS = value.ToString(); }
        }

        public long SessionID
        {
            get { return Tools.StrToLong(SESSION_ID); }
            set { SESSION_ID = value.ToString(); }
        }


	}

}
