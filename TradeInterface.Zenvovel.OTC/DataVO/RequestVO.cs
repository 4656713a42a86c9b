/*
 * Request objects for the trade library's calls, one class per kind of request. Each class keeps
 * private upper-case fields behind same-named properties. Strings start empty rather than null and
 * numbers start at zero, so an unset field reads as "" or 0. The library turns one of these
 * objects into the body of its protocol message. It builds UserRequestVO itself for the two firm
 * queries from a bare user ID, and it fills in the session of SysTimeQueryRequestVO before
 * sending. Side, settle basis and trade type are held as short codes, not as the enums.
 */
using System;
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.OTC.DataVO
{
    /// <summary>
    /// 登录请求
    /// </summary>
    public class LogonRequestVO
    {
        /// <summary>
        /// Starting at string.Empty means reading a property of a fresh request never gives null,
        /// unless a setter has stored null.
        /// </summary>
        private string USERID = string.Empty;
        private string PASSWORD = string.Empty;
        private string REGISTERWORD = string.Empty;
        public string UserID { get { return USERID; } set { USERID = value; } }
        public string Password { get { return PASSWORD; } set { PASSWORD = value; } }
        public string RegisterWord { get { return REGISTERWORD; } set { REGISTERWORD = value; } }
    }

    /// <summary>
    /// 服务器时间查询请求（也取成交回报和公告）
    /// </summary>
    public class SysTimeQueryRequestVO
    {
        private string USERID = string.Empty;
        private string AGENCYNO = string.Empty;
        private string AGENCYPHONEPASSWORD = string.Empty;
        private long LASTID;
        /// <summary>
        /// A long here, while the logon reply gives the session as text; TradeLibrary.GetSysTime
        /// overwrites this with the number parsed at Logon, so whatever a caller sets is replaced.
        /// </summary>
        private long SESSIONID;
        public string UserID { get { return USERID; } set { USERID = value; } }
        /// <summary>The logon's session; the trade library fills it in.</summary>
        public long SessionID { get { return SESSIONID; } set { SESSIONID = value; } }
        public string AgencyNo { get { return AGENCYNO; } set { AGENCYNO = value; } }
        public string AgencyPhonePassword { get { return AGENCYPHONEPASSWORD; } set { AGENCYPHONEPASSWORD = value; } }
        public long LastID { get { return LASTID; } set { LASTID = value; } }
    }

    /// <summary>
    /// 持仓明细查询请求
    /// </summary>
    public class HoldingDetailRequestVO
    {
        /// <summary>
        /// This class and the next four each hold only a user ID. Each library method takes its own
        /// one of them, so they cannot be swapped at a call.
        /// </summary>
        private string USERID = string.Empty;
        public string UserID { get { return USERID; } set { USERID = value; } }
    }

    /// <summary>
    /// 持仓汇总查询请求
    /// </summary>
    public class HoldingQueryRequestVO
    {
        private string USERID = string.Empty;
        public string UserID { get { return USERID; } set { USERID = value; } }
    }

    /// <summary>
    /// 委托查询请求
    /// </summary>
    public class OrderQueryRequestVO
    {
        private string USERID = string.Empty;
        public string UserID { get { return USERID; } set { USERID = value; } }
    }

    /// <summary>
    /// 成交查询请求
    /// </summary>
    public class TradeQueryRequestVO
    {
        private string USERID = string.Empty;
        public string UserID { get { return USERID; } set { USERID = value; } }
    }

    /// <summary>
    /// 客户下单情况查询请求
    /// </summary>
    public class CustomerOrderQueryRequestVO
    {
        private string USERID = string.Empty;
        public string UserID { get { return USERID; } set { USERID = value; } }
    }

    /// <summary>
    /// 只带用户和市场的查询请求（资金、商品、行情、交易对手）
    /// </summary>
    public class UserRequestVO
    {
        private string USERID = string.Empty;
        /// <summary>
        /// Empty unless set; TradeLibrary builds this type with only UserID for GetFirmFundsInfo
        /// and GetFirmInfo, so their MarketID stays empty.
        /// </summary>
        private string MARKETID = string.Empty;
        public string UserID { get { return USERID; } set { USERID = value; } }
        public string MarketID { get { return MARKETID; } set { MARKETID = value; } }
    }

    /// <summary>
    /// 撤单请求
    /// </summary>
    public class WithDrawOrderRequestVO
    {
        private string USERID = string.Empty;
        /// <summary>
        /// A long, the same type as OrderResponseVO.OrderNo.
        /// </summary>
        private long ORDERNO;
        public string UserID { get { return USERID; } set { USERID = value; } }
        public long OrderNo { get { return ORDERNO; } set { ORDERNO = value; } }
    }

    /// <summary>
    /// 撤销止损止盈请求；Type 为 WithdrawLossProfitType
    /// </summary>
    public class WithdrawLossProfitRequestVO
    {
        private string USERID = string.Empty;
        private string COMMODITYID = string.Empty;
        private long HOLDINGID;
        /// <summary>
        /// A short that takes a WithdrawLossProfitType value: by that enum's implicit numbering, 0
        /// is 止损 and 1 is 止盈.
        /// </summary>
        private short TYPE;
        public string UserID { get { return USERID; } set { USERID = value; } }
        public string CommodityID { get { return COMMODITYID; } set { COMMODITYID = value; } }
        public long HoldingID { get { return HOLDINGID; } set { HOLDINGID = value; } }
        public short Type { get { return TYPE; } set { TYPE = value; } }
    }

    /// <summary>
    /// 下单请求：开仓（SettleBasis 1；TradeType MATCH 市价、NO_MATCH 指定价）或平仓（SettleBasis 2；
    /// TradeType 为平仓方式，指定平仓带 HoldingID，Consignment 带限价和止损止盈）；BuySell 为下单方向
    /// </summary>
    public class OrderRequestVO
    {
        private string USERID = string.Empty;
        private string COMMODITYID = string.Empty;
        /// <summary>
        /// These three are short codes that take the BuySell, SettleBasis and TradeType enums by
        /// cast; for example, (short)BuySell.Sell gives 2. Left unset they stay 0, which none of
        /// those three enums defines.
        /// </summary>
        private short BUYSELL;
        private short SETTLEBASIS;
        private short TRADETYPE;
        private long QUANTITY;
        private double PRICE;
        private double STOPLOSS;
        private double STOPPROFIT;
        /// <summary>
        /// Stays 0 unless set, for an order that names no holding.
        /// </summary>
        private long HOLDINGID;
        private string OTHERID = string.Empty;
        public string UserID { get { return USERID; } set { USERID = value; } }
        public string CommodityID { get { return COMMODITYID; } set { COMMODITYID = value; } }
        public short BuySell { get { return BUYSELL; } set { BUYSELL = value; } }
        public short SettleBasis { get { return SETTLEBASIS; } set { SETTLEBASIS = value; } }
        public short TradeType { get { return TRADETYPE; } set { TRADETYPE = value; } }
        public long Quantity { get { return QUANTITY; } set { QUANTITY = value; } }
        public double Price { get { return PRICE; } set { PRICE = value; } }
        public double StopLoss { get { return STOPLOSS; } set { STOPLOSS = value; } }
        public double StopProfit { get { return STOPPROFIT; } set { STOPPROFIT = value; } }
        public long HoldingID { get { return HOLDINGID; } set { HOLDINGID = value; } }
        public string OtherID { get { return OTHERID; } set { OTHERID = value; } }
    }
}
