/*
 * Request model for placing a pending order. The constructor sets the inherited Name to
 * ProtocolName.order, and the caller then fills the account, commodity, direction, price, quantity
 * and order-type fields. Every value is kept as a string in a private field: setters turn numbers
 * into text with ToString and getters parse them back with Tools helpers on each read, so a
 * property reads back only what was last stored as text.
 */
using System;
using HttpTrade.Zenvovel.ISSUE.Lib;
using ToolsLibrary.util;

namespace HttpTrade.Zenvovel.ISSUE.VO
{
    /// <summary>
    /// M_BatchOrderReqVO  预埋委托请求VO。
    /// </summary>
    public class BatchOrderReqVO : ReqVO
    {
        #region 成员变量
        
        private string USER_ID;
        private string CUSTOMER_ID;
        private string BUY_SELL;
        private string COMMODITY_ID;
        private string PRICE;
        private string QTY;
        private string SETTLE_BASIS;
        private string CLOSEMODE;
        private string TIMEFLAG;
        private string L_PRICE;
        private string SESSION_ID;
        private string BILLTYPE;
        private string PN;
        private string OPT;
        #endregion

        #region 构造方法
        /// <summary>
        /// 创建委托请求VO。
        /// </summary>
        public BatchOrderReqVO()
        {
            Name = ProtocolName.order;
        }
        #endregion
        #region 公有属性


        /// <summary>
        /// 交易账户编号
        /// </summary>
        public string UserID
        {
            get { return USER_ID; }
            set { USER_ID = value; }
        }

        /// <summary>
        /// 客户号
        /// </summary>
        public string CustomerID
        {
            get { return CUSTOMER_ID; }
            set { CUSTOMER_ID = value; }
        }

        /// <summary>
        /// 买卖标志（0为买入，1为卖出）
        /// </summary>
        public Int16 BuySell
        {
            // Per the field summary, 0 is buy and 1 is sell; setting 1 stores "1" in BUY_SELL and
            // reading returns Tools.StrToShort of that text.
            get { return Tools.StrToShort(BUY_SELL); }
            set { BUY_SELL = value.ToString(); }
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
            get { return Tools.StrToDouble(PRICE); }
            set { PRICE = value.ToString(); }
        }
        ///数量
        public long Quantity
        {
            get { return Tools.StrToLong(QTY); }
            set { QTY = value.ToString(); }
        }

        /// <summary>
        /// Settlement basis as a short code, stored and parsed like the other Int16 fields.
        /// </summary>
        public short SettleBasis
        {
            get { return Tools.StrToShort(SETTLE_BASIS); }
            set { SETTLE_BASIS = value.ToString(); }
        }
        /// <summary>
        /// 成交方式
        /// </summary>
        public Int16 CloseMode
        {
            get { return Tools.StrToShort(CLOSEMODE); }
            set { CLOSEMODE = value.ToString(); }
        }
        /// <summary>
        /// 有效期类型
        /// </summary>
        public Int16 TimeFlag
        {
            get { return Tools.StrToShort(TIMEFLAG); }
            set { TIMEFLAG = value.ToString(); }
        }
        /// <summary>
        /// 止损委托价格/买订委托价格/预埋限价
        /// </summary>
        public double LPrice
        {
            // LPrice is separate from Price and, per its summary, carries the stop-loss, buy-order
            // or pre-set limit price depending on BillType.
            get { return Tools.StrToDouble(L_PRICE); }
            set { L_PRICE = value.ToString(); }
        }
        /// <summary>
        /// 用户的鉴权通行标识
        /// </summary>
        public long SessionID
        {
            get { return Tools.StrToLong(SESSION_ID); }
            set { SESSION_ID = value.ToString(); }
        }

        /// <summary>
        /// 委托方式（预埋单的委托方式 1普通委托
        /// ;2预埋限价 5止损委托 6停盈委托 19买订委托 20卖订委托）
        /// 委托方式19,20时:如果该笔预埋委托单未有效，则将该委托删除（类型于客户自撤）
        /// </summary>
        public Int16 BillType
        {
            // Only the codes in the summary are described; the property itself accepts any short
            // and stores it unchecked, e.g. 19 becomes "19".
            get { return Tools.StrToShort(BILLTYPE); }
            set { BILLTYPE = value.ToString(); }
        }
        /// <summary>
        /// 预埋委托号
        /// </summary>
        public string PendingNo
        {
            // PendingNo is kept as plain text with no conversion, unlike the numeric fields.
            get { return PN; }
            set { PN = value; }
        }


        /// <summary>
        /// 操作端识别标识
        /// </summary>
        public Int16 OrderOperaterType
        {
            // Identifies the operating client side; stored as text and parsed with
            // Tools.StrToShort.
            get { return Tools.StrToShort(OPT); }
            set { OPT = value.ToString(); }
        }


        #endregion
    }
}
