/*
 * Reply objects for the trade library's calls. Every one derives from ResponseVO, so each carries
 * a return code and a message beside its own fields. TradeLibrary creates each reply through its
 * generic Send, whose new() constraint needs the public parameterless constructor these classes
 * have. It then fills the reply from the server's XML. A new list reply starts with an empty list
 * rather than null. A caller checks RetCode first; Logon, for one, reads SessionID only when
 * RetCode is 0.
 */
using System;
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.OTC.DataVO
{
    /// <summary>
    /// 每个应答的返回码（0 为成功）和返回信息
    /// </summary>
    public class ResponseVO
    {
        /// <summary>
        /// Defaults to 0, the success code, so a reply whose code was never filled reads as a
        /// success.
        /// </summary>
        private long RETCODE;
        private string RETMESSAGE = string.Empty;
        public long RetCode { get { return RETCODE; } set { RETCODE = value; } }
        public string RetMessage { get { return RETMESSAGE; } set { RETMESSAGE = value; } }
    }

    /// <summary>
    /// 登录应答
    /// </summary>
    public class LogonResponseVO : ResponseVO
    {
        /// <summary>
        /// Kept as text, not as the Identity enum; Enum.Parse of Identity accepts each alias, so
        /// "Client", "Holder" and "Customer" all give 0.
        /// </summary>
        private string IDENTITY = string.Empty;
        /// <summary>
        /// Text here but a long in SysTimeQueryRequestVO; TradeLibrary.Logon converts it with
        /// long.TryParse, so a non-numeric ID leaves the stored session at 0.
        /// </summary>
        private string SESSIONID = string.Empty;
        public string Identity { get { return IDENTITY; } set { IDENTITY = value; } }
        public string SessionID { get { return SESSIONID; } set { SESSIONID = value; } }
    }

    /// <summary>
    /// 服务器时间应答：日期、时间、交易日、系统状态、最新公告号和新成交
    /// </summary>
    public class SysTimeQueryResponseVO : ResponseVO
    {
        private string CURRENTDATE = string.Empty;
        private string CURRENTTIME = string.Empty;
        private string TRADEDAY = string.Empty;
        private short SYSTEMSTATUS;
        private long LASTID;
        private int NEWTRADE;
        /// <summary>
        /// A new reply starts with this empty list; the public setter can still replace it, null
        /// included, so a reader cannot rely on it being non-null after filling.
        /// </summary>
        private List<TradeMessage> TRADEMESSAGELIST = new List<TradeMessage>();
        public string CurrentDate { get { return CURRENTDATE; } set { CURRENTDATE = value; } }
        public string CurrentTime { get { return CURRENTTIME; } set { CURRENTTIME = value; } }
        public string TradeDay { get { return TRADEDAY; } set { TRADEDAY = value; } }
        public short SystemStatus { get { return SYSTEMSTATUS; } set { SYSTEMSTATUS = value; } }
        public long LastID { get { return LASTID; } set { LASTID = value; } }
        public int NewTrade { get { return NEWTRADE; } set { NEWTRADE = value; } }
        public List<TradeMessage> TradeMessageList { get { return TRADEMESSAGELIST; } set { TRADEMESSAGELIST = value; } }
    }

    /// <summary>
    /// 会员资金信息
    /// </summary>
    public class FirmFundsInfoResponseVO : ResponseVO
    {
        private double MINRISKFUND;
        /// <summary>
        /// Status and member type are strings, not the MemberStatus and MemberType enums;
        /// Enum.Parse of MemberStatus would turn "D" into 1, by the enum's implicit numbering.
        /// </summary>
        private string STATUS = string.Empty;
        private string MEMBERTYPE = string.Empty;
        public double MinRiskFund { get { return MINRISKFUND; } set { MINRISKFUND = value; } }
        public string Status { get { return STATUS; } set { STATUS = value; } }
        public string MemberType { get { return MEMBERTYPE; } set { MEMBERTYPE = value; } }
    }

    /// <summary>
    /// 商品列表
    /// </summary>
    public class CommodityQueryResponseVO : ResponseVO
    {
        private List<CommodityInfo> COMMODITYINFOLIST = new List<CommodityInfo>();
        public List<CommodityInfo> CommodityInfoList { get { return COMMODITYINFOLIST; } set { COMMODITYINFOLIST = value; } }
    }

    /// <summary>
    /// 行情列表
    /// </summary>
    public class CommDataQueryResponseVO : ResponseVO
    {
        private List<CommData> COMMDATALIST = new List<CommData>();
        public List<CommData> CommDataList { get { return COMMDATALIST; } set { COMMDATALIST = value; } }
    }

    /// <summary>
    /// 持仓明细列表
    /// </summary>
    public class HoldingDetailResponseVO : ResponseVO
    {
        private List<HoldingDetailInfo> HOLDINGDETAILINFOLIST = new List<HoldingDetailInfo>();
        public List<HoldingDetailInfo> HoldingDetailInfoList { get { return HOLDINGDETAILINFOLIST; } set { HOLDINGDETAILINFOLIST = value; } }
    }

    /// <summary>
    /// 持仓汇总列表
    /// </summary>
    public class HoldingQueryResponseVO : ResponseVO
    {
        private List<HoldingInfo> HOLDINGINFOLIST = new List<HoldingInfo>();
        public List<HoldingInfo> HoldingInfoList { get { return HOLDINGINFOLIST; } set { HOLDINGINFOLIST = value; } }
    }

    /// <summary>
    /// 委托列表
    /// </summary>
    public class OrderQueryResponseVO : ResponseVO
    {
        private List<OrderInfo> ORDERINFOLIST = new List<OrderInfo>();
        public List<OrderInfo> OrderInfoList { get { return ORDERINFOLIST; } set { ORDERINFOLIST = value; } }
    }

    /// <summary>
    /// 成交列表
    /// </summary>
    public class TradeQueryResponseVO : ResponseVO
    {
        private List<TradeInfo> TRADEINFOLIST = new List<TradeInfo>();
        public List<TradeInfo> TradeInfoList { get { return TRADEINFOLIST; } set { TRADEINFOLIST = value; } }
    }

    /// <summary>
    /// 客户下单情况列表
    /// </summary>
    public class CustomerOrderQueryResponseVO : ResponseVO
    {
        private List<CustomerOrderInfo> CUSTOMERORDERINFOLIST = new List<CustomerOrderInfo>();
        public List<CustomerOrderInfo> CustomerOrderInfoList { get { return CUSTOMERORDERINFOLIST; } set { CUSTOMERORDERINFOLIST = value; } }
    }

    /// <summary>
    /// 会员持仓汇总（会员资金）列表
    /// </summary>
    public class FirmHoldSumResponseVO : ResponseVO
    {
        private List<FirmHoldSumInfo> FIRMHOLDSUMINFOLIST = new List<FirmHoldSumInfo>();
        public List<FirmHoldSumInfo> FirmHoldSumInfoList { get { return FIRMHOLDSUMINFOLIST; } set { FIRMHOLDSUMINFOLIST = value; } }
    }

    /// <summary>
    /// 交易对手（特别会员）列表
    /// </summary>
    public class EspecialMemberResponseVO : ResponseVO
    {
        /// <summary>
        /// Plain strings, not records.
        /// </summary>
        private List<string> MEMBERLIST = new List<string>();
        public List<string> MemberList { get { return MEMBERLIST; } set { MEMBERLIST = value; } }
    }

    /// <summary>
    /// 资金信息：期初、出入金、手续费、上日保证金、平仓盈亏、占用保证金、冻结和风险率
    /// </summary>
    public partial class FirmInfoResponseVO : ResponseVO
    {
        /// <summary>
        /// Its Clone, in the other part of this partial class, is MemberwiseClone, a shallow copy;
        /// every field here is a string or a double, so the copy shares nothing mutable with the
        /// original.
        /// </summary>
        private string FIRMID = string.Empty;
        private string FIRMNAME = string.Empty;
        /// <summary>
        /// The amounts are doubles and nothing here rounds them, so sums can show binary fractions:
        /// 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        private double INITFUND;
        private double INOUTFUND;
        private double FEE;
        private double YESTERDAYBAIL;
        private double TRANSFERPL;
        private double CURRENTBAIL;
        private double ORDERFROZENFUND;
        private double ORDERFROZENMARGIN;
        private double ORDERFROZENFEE;
        private double OTHERFROZENFUND;
        private double USINGFUND;
        private double FUNDRISK;
        public string FirmID { get { return FIRMID; } set { FIRMID = value; } }
        public string FirmName { get { return FIRMNAME; } set { FIRMNAME = value; } }
        public double InitFund { get { return INITFUND; } set { INITFUND = value; } }
        public double InOutFund { get { return INOUTFUND; } set { INOUTFUND = value; } }
        public double Fee { get { return FEE; } set { FEE = value; } }
        public double YesterdayBail { get { return YESTERDAYBAIL; } set { YESTERDAYBAIL = value; } }
        public double TransferPL { get { return TRANSFERPL; } set { TRANSFERPL = value; } }
        public double CurrentBail { get { return CURRENTBAIL; } set { CURRENTBAIL = value; } }
        public double OrderFrozenFund { get { return ORDERFROZENFUND; } set { ORDERFROZENFUND = value; } }
        public double OrderFrozenMargin { get { return ORDERFROZENMARGIN; } set { ORDERFROZENMARGIN = value; } }
        public double OrderFrozenFee { get { return ORDERFROZENFEE; } set { ORDERFROZENFEE = value; } }
        public double OtherFrozenFund { get { return OTHERFROZENFUND; } set { OTHERFROZENFUND = value; } }
        public double UsingFund { get { return USINGFUND; } set { USINGFUND = value; } }
        public double FundRisk { get { return FUNDRISK; } set { FUNDRISK = value; } }
    }

    /// <summary>
    /// 下单应答：委托号
    /// </summary>
    public class OrderResponseVO : ResponseVO
    {
        /// <summary>
        /// A long, the same type as WithDrawOrderRequestVO.OrderNo.
        /// </summary>
        private long ORDERNO;
        public long OrderNo { get { return ORDERNO; } set { ORDERNO = value; } }
    }
}
