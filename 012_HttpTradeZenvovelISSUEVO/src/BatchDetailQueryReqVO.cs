/*
 * Request model for the pending-order detail query. The constructor sets the inherited Name to
 * ProtocolName.batch_delist_query, and each property maps a typed value onto a private string
 * field: setters call ToString on numbers and getters parse them back through Tools helpers. The
 * object only holds values the caller assigns; nothing here checks them or fills defaults.
 */
using System;
using ToolsLibrary.util;
using HttpTrade.Zenvovel.ISSUE.Lib;

namespace HttpTrade.Zenvovel.ISSUE.VO
{
    /// <summary>
    /// M_BatchDetailQueryReqVO 预埋详情查询
    /// </summary>
    public class BatchDetailQueryReqVO : ReqVO
    {
        #region 成员变量


        private string USER_ID;
        private string TRADER_ID;
        private string COMMODITY_ID;
        private string PRICE;
        private string SORT_TIME;
        private string SORT_QTY;
        private string QTY;
        private string BUY_SELL;
        private string SESSION_ID;

        #endregion
        #region 公有方法
        /// <summary>
        /// 创建请求vo。
        /// </summary>
        public BatchDetailQueryReqVO()
        {
            Name = ProtocolName.batch_delist_query;
        }
        #region 属性
        /// <summary>
        /// 交易账户编号
        /// </summary>
        public string UserID
        {
            get { return USER_ID; }
            set { USER_ID = value; }
        }

        /// <summary>
        /// 交易员编号
        /// </summary>
        public String TraderID
        {
            get { return TRADER_ID; }
            set { TRADER_ID = value; }
        }

        /// <summary>
        /// 交易品种代码
        /// </summary>
        public string CommodityID
        {
            get { return COMMODITY_ID; }
            set { COMMODITY_ID = value; }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public double Price
        {
            // Doubles are written with double.ToString, which follows the current culture, so 12.5
            // is stored as "12,5" where the comma is the decimal mark; the getter parses the same
            // field back with Tools.StrToDouble.
            get { return Tools.StrToDouble(PRICE); }
            set { PRICE = value.ToString(); }
        }

        /// <summary>
        /// 排序时间
        /// </summary>
        public int SortTime
        {
            get { return Tools.StrToInt(SORT_TIME); }
            set { SORT_TIME = value.ToString(); }
        }

        /// <summary>
        /// 排序数量
        /// </summary>
        public int SortQty
        {
            get { return Tools.StrToInt(SORT_QTY); }
            set { SORT_QTY = value.ToString(); }
        }

        /// <summary>
        /// 手数
        /// </summary>
        public long Qty
        {
            // Qty is a long while SortQty is an int, so only this field can hold values above
            // int.MaxValue.
            get { return Tools.StrToLong(QTY); }
            set { QTY = value.ToString(); }
        }

        /// <summary>
        /// 买卖标志
        /// </summary>
        public Int32 BuySell
        {
            get { return Tools.StrToInt(BUY_SELL); }
            set { BUY_SELL = value.ToString(); }
        }

        /// <summary>
        /// 流水号
        /// </summary>
        public long SessionID
        {
            get { return Tools.StrToLong(SESSION_ID); }
            set { SESSION_ID = value.ToString(); }
        }
        #endregion
        #endregion 公有方法
    }

}
