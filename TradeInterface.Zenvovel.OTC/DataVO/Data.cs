/*
 * Plain data objects for the OTC trade messages: each class keeps its values in private upper-case
 * fields and exposes them through properties that only read or write those fields. Under
 * XmlMessage's rules the fields, not the properties, are the message content: each upper-case
 * field is written as an element of the same name, and reading a reply sets the fields directly by
 * that name. The classes hold no logic and share no state; string fields start as string.Empty and
 * every other field as its type's zero.
 */
using System;
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.OTC.DataVO
{
    /// <summary>
    /// 商品：代码、名称、合约单位、保证金率、最小变动价位，以及撤止损/撤止盈/撤单的许可
    /// </summary>
    public class CommodityInfo
    {
        /// <summary>
        /// COMMODITYID and COMMODITYNAME start as string.Empty rather than null, so XmlMessage
        /// writes them even when never set, as an element with empty text; a null value would give
        /// no element at all.
        /// </summary>
        private string COMMODITYID = string.Empty;
        private string COMMODITYNAME = string.Empty;
        /// <summary>
        /// The double fields go through XmlMessage in the invariant culture, so 0.5 is written as
        /// "0.5" and read back from text in that form; an element with empty text for one of them
        /// makes the read throw.
        /// </summary>
        private double CTRTSIZE;
        private double MARGINVALUE;
        private double MINSPREADPRICE;
        private double FEERATE;
        /// <summary>
        /// These three names pass the upper-case test because their letters are all upper case and
        /// underscores have no case; the trailing underscore is part of the element name. Booleans
        /// are written as True or False and read back through Convert.ChangeType.
        /// </summary>
        private bool W_D_S_L_P_;
        private bool W_D_S_P_P_;
        private bool W_D_T_P_;
        /// <summary>
        /// XmlMessage reads fields only, so the properties take no part in the message: renaming a
        /// property leaves the XML as it is, while renaming a field changes its element name.
        /// </summary>
        public string CommodityID { get { return COMMODITYID; } set { COMMODITYID = value; } }
        public string CommodityName { get { return COMMODITYNAME; } set { COMMODITYNAME = value; } }
        public double CtrtSize { get { return CTRTSIZE; } set { CTRTSIZE = value; } }
        public double MarginValue { get { return MARGINVALUE; } set { MARGINVALUE = value; } }
        public double MinSpreadPrice { get { return MINSPREADPRICE; } set { MINSPREADPRICE = value; } }
        public double FeeRate { get { return FEERATE; } set { FEERATE = value; } }
        public bool W_D_S_L_P { get { return W_D_S_L_P_; } set { W_D_S_L_P_ = value; } }
        public bool W_D_S_P_P { get { return W_D_S_P_P_; } set { W_D_S_P_P_ = value; } }
        public bool W_D_T_P { get { return W_D_T_P_; } set { W_D_T_P_ = value; } }
    }

    /// <summary>
    /// 一个商品的行情
    /// </summary>
    public class CommData
    {
        private string COMMODITYID = string.Empty;
        private string COMMODITYNAME = string.Empty;
        private double BUYPRICE;
        private double SELLPRICE;
        private double HIGH;
        private double LOW;
        /// <summary>
        /// XmlMessage treats DateTime as a single value, written with Convert.ToString and parsed
        /// back with Convert.ChangeType, both in the invariant culture. Being a value type it is
        /// never null, so it is always written, as DateTime.MinValue when never set.
        /// </summary>
        private DateTime UPDATETIME;
        public string CommodityID { get { return COMMODITYID; } set { COMMODITYID = value; } }
        public string CommodityName { get { return COMMODITYNAME; } set { COMMODITYNAME = value; } }
        public double BuyPrice { get { return BUYPRICE; } set { BUYPRICE = value; } }
        public double SellPrice { get { return SELLPRICE; } set { SELLPRICE = value; } }
        public double High { get { return HIGH; } set { HIGH = value; } }
        public double Low { get { return LOW; } set { LOW = value; } }
        public DateTime UpdateTime { get { return UPDATETIME; } set { UPDATETIME = value; } }
    }

    /// <summary>
    /// 一笔持仓；BuySell 为 BuySell 的值
    /// </summary>
    public class HoldingDetailInfo
    {
        /// <summary>
        /// HOLDINGID, OPENQUANTITY and HOLDINGQUANTITY are long, so their element text must be a
        /// whole number within 64 bits; text such as "10.0" fails, since Convert.ChangeType parses
        /// integers strictly.
        /// </summary>
        private long HOLDINGID;
        private string COMMODITYID = string.Empty;
        /// <summary>
        /// BUYSELL is a plain int, not an enum, so it travels as a number and whatever integer the
        /// message carries is kept as it is.
        /// </summary>
        private int BUYSELL;
        private long OPENQUANTITY;
        private long HOLDINGQUANTITY;
        private double OPENPRICE;
        private double HOLDPRICE;
        private double STOPLOSS;
        private double STOPPROFIT;
        private double COMMPRICE;
        private double BAIL;
        /// <summary>
        /// ORDERTIME is text rather than a DateTime, so it is passed through in whatever format the
        /// message carries and no date parsing can fail on it.
        /// </summary>
        private string ORDERTIME = string.Empty;
        private string OTHERID = string.Empty;
        private string AGENTID = string.Empty;
        public long HoldingID { get { return HOLDINGID; } set { HOLDINGID = value; } }
        public string CommodityID { get { return COMMODITYID; } set { COMMODITYID = value; } }
        public int BuySell { get { return BUYSELL; } set { BUYSELL = value; } }
        public long OpenQuantity { get { return OPENQUANTITY; } set { OPENQUANTITY = value; } }
        public long HoldingQuantity { get { return HOLDINGQUANTITY; } set { HOLDINGQUANTITY = value; } }
        public double OpenPrice { get { return OPENPRICE; } set { OPENPRICE = value; } }
        public double HoldPrice { get { return HOLDPRICE; } set { HOLDPRICE = value; } }
        public double StopLoss { get { return STOPLOSS; } set { STOPLOSS = value; } }
        public double StopProfit { get { return STOPPROFIT; } set { STOPPROFIT = value; } }
        public double CommPrice { get { return COMMPRICE; } set { COMMPRICE = value; } }
        public double Bail { get { return BAIL; } set { BAIL = value; } }
        public string OrderTime { get { return ORDERTIME; } set { ORDERTIME = value; } }
        public string OtherID { get { return OTHERID; } set { OTHERID = value; } }
        public string AgentID { get { return AGENTID; } set { AGENTID = value; } }
    }

    /// <summary>
    /// 一个商品一方向的持仓汇总；TradeType 1 为买持仓，2 为卖持仓
    /// </summary>
    public class HoldingInfo
    {
        /// <summary>
        /// When a reply lacks one of these elements, XmlMessage's reader leaves that field at its
        /// start value: a missing QTY reads as 0 and a missing COMMODITYID as string.Empty.
        /// </summary>
        private string COMMODITYID = string.Empty;
        private int TRADETYPE;
        private long QTY;
        private double OPENAVERAGEPRICE;
        private double HOLDINGAVERAGEPRICE;
        private double BAIL;
        private double COMMPRICE;
        public string CommodityID { get { return COMMODITYID; } set { COMMODITYID = value; } }
        public int TradeType { get { return TRADETYPE; } set { TRADETYPE = value; } }
        public long Qty { get { return QTY; } set { QTY = value; } }
        public double OpenAveragePrice { get { return OPENAVERAGEPRICE; } set { OPENAVERAGEPRICE = value; } }
        public double HoldingAveragePrice { get { return HOLDINGAVERAGEPRICE; } set { HOLDINGAVERAGEPRICE = value; } }
        public double Bail { get { return BAIL; } set { BAIL = value; } }
        public double CommPrice { get { return COMMPRICE; } set { COMMPRICE = value; } }
    }

    /// <summary>
    /// 一笔委托
    /// </summary>
    public class OrderInfo
    {
        private long ORDERNO;
        private string COMMODITYID = string.Empty;
        private int BUYSELL;
        private long TRADEQUANTITY;
        private double ORDERPRICE;
        private double STOPLOSS;
        private double STOPPROFIT;
        private double FROZENMARGIN;
        private double FROZENFEE;
        private string TIME = string.Empty;
        /// <summary>
        /// ORDERINFOSTATE, ORDERTYPE and SETTLEBASIS are ints and carry their codes as plain
        /// numbers; this class checks none of them.
        /// </summary>
        private int ORDERINFOSTATE;
        private int ORDERTYPE;
        private int SETTLEBASIS;
        /// <summary>
        /// HOLDINGNO is a long like ORDERNO, so a reply giving it as empty text makes the read
        /// throw rather than leave it 0.
        /// </summary>
        private long HOLDINGNO;
        private string AGENTID = string.Empty;
        public long OrderNo { get { return ORDERNO; } set { ORDERNO = value; } }
        public string CommodityID { get { return COMMODITYID; } set { COMMODITYID = value; } }
        public int BuySell { get { return BUYSELL; } set { BUYSELL = value; } }
        public long TradeQuantity { get { return TRADEQUANTITY; } set { TRADEQUANTITY = value; } }
        public double OrderPrice { get { return ORDERPRICE; } set { ORDERPRICE = value; } }
        public double StopLoss { get { return STOPLOSS; } set { STOPLOSS = value; } }
        public double StopProfit { get { return STOPPROFIT; } set { STOPPROFIT = value; } }
        public double FrozenMargin { get { return FROZENMARGIN; } set { FROZENMARGIN = value; } }
        public double FrozenFee { get { return FROZENFEE; } set { FROZENFEE = value; } }
        public string Time { get { return TIME; } set { TIME = value; } }
        public int OrderInfoState { get { return ORDERINFOSTATE; } set { ORDERINFOSTATE = value; } }
        public int OrderType { get { return ORDERTYPE; } set { ORDERTYPE = value; } }
        public int SettleBasis { get { return SETTLEBASIS; } set { SETTLEBASIS = value; } }
        public long HoldingNo { get { return HOLDINGNO; } set { HOLDINGNO = value; } }
        public string AgentID { get { return AGENTID; } set { AGENTID = value; } }
    }

    /// <summary>
    /// 一笔成交
    /// </summary>
    public class TradeInfo
    {
        private long TRADENO;
        private long ORDERNO;
        private string COMMODITYID = string.Empty;
        private int BUYSELL;
        private int SETTLEBASIS;
        private long TRADEQUANTITY;
        private double OPENPRICE;
        private double HOLDPRICE;
        private double CLOSEPRICE;
        private double TRANSFERPL;
        private double FEE;
        /// <summary>
        /// ORDERTIME and TRADETIME are strings, like ORDERTIME in HoldingDetailInfo, and keep the
        /// message's text unchanged.
        /// </summary>
        private string ORDERTIME = string.Empty;
        private string TRADETIME = string.Empty;
        public long TradeNo { get { return TRADENO; } set { TRADENO = value; } }
        public long OrderNo { get { return ORDERNO; } set { ORDERNO = value; } }
        public string CommodityID { get { return COMMODITYID; } set { COMMODITYID = value; } }
        public int BuySell { get { return BUYSELL; } set { BUYSELL = value; } }
        public int SettleBasis { get { return SETTLEBASIS; } set { SETTLEBASIS = value; } }
        public long TradeQuantity { get { return TRADEQUANTITY; } set { TRADEQUANTITY = value; } }
        public double OpenPrice { get { return OPENPRICE; } set { OPENPRICE = value; } }
        public double HoldPrice { get { return HOLDPRICE; } set { HOLDPRICE = value; } }
        public double ClosePrice { get { return CLOSEPRICE; } set { CLOSEPRICE = value; } }
        public double TransferPL { get { return TRANSFERPL; } set { TRANSFERPL = value; } }
        public double Fee { get { return FEE; } set { FEE = value; } }
        public string OrderTime { get { return ORDERTIME; } set { ORDERTIME = value; } }
        public string TradeTime { get { return TRADETIME; } set { TRADETIME = value; } }
    }

    /// <summary>
    /// 一个商品的客户下单情况（买卖数量、持仓额、均价）
    /// </summary>
    public class CustomerOrderInfo
    {
        private string COMMODITYID = string.Empty;
        /// <summary>
        /// These quantities are double, unlike the long quantities of the other classes, so text
        /// with a decimal point such as "2.5" converts without error.
        /// </summary>
        private double BUYQUANTITY;
        private double SELLQUANTITY;
        private double BUYHOLDINGAMOUNT;
        private double SELLHOLDINGAMOUNT;
        private double BUYAVERAGEPRICE;
        private double SELLAVERAGEPRICE;
        public string CommodityID { get { return COMMODITYID; } set { COMMODITYID = value; } }
        public double BuyQuantity { get { return BUYQUANTITY; } set { BUYQUANTITY = value; } }
        public double SellQuantity { get { return SELLQUANTITY; } set { SELLQUANTITY = value; } }
        public double BuyHoldingAmount { get { return BUYHOLDINGAMOUNT; } set { BUYHOLDINGAMOUNT = value; } }
        public double SellHoldingAmount { get { return SELLHOLDINGAMOUNT; } set { SELLHOLDINGAMOUNT = value; } }
        public double BuyAveragePrice { get { return BUYAVERAGEPRICE; } set { BUYAVERAGEPRICE = value; } }
        public double SellAveragePrice { get { return SELLAVERAGEPRICE; } set { SELLAVERAGEPRICE = value; } }
    }

    /// <summary>
    /// 会员在一个商品上的净头寸与浮动盈亏
    /// </summary>
    public class FirmHoldSumInfo
    {
        /// <summary>
        /// The field names are written to the message exactly as declared, CUSTOMERJINGTOUCUN
        /// included; a field renamed here no longer matches the element in a reply and keeps its
        /// start value after reading.
        /// </summary>
        private string COMMODITYID = string.Empty;
        private double MAXHOLDING;
        private double CUSTOMERJINGTOUCUN;
        private double DUICHONGJINGTOUCUN;
        private double MEMBERJINGTOUCUN;
        private double CUSTOMERTRADEFLOATING;
        private double DUICHONGFLOATING;
        private double HOLDINGNETFLOATING;
        public string CommodityID { get { return COMMODITYID; } set { COMMODITYID = value; } }
        public double MaxHolding { get { return MAXHOLDING; } set { MAXHOLDING = value; } }
        public double CustomerJingTouCun { get { return CUSTOMERJINGTOUCUN; } set { CUSTOMERJINGTOUCUN = value; } }
        public double DuiChongJingTouCun { get { return DUICHONGJINGTOUCUN; } set { DUICHONGJINGTOUCUN = value; } }
        public double MemberJingTouCun { get { return MEMBERJINGTOUCUN; } set { MEMBERJINGTOUCUN = value; } }
        public double CustomerTradeFloating { get { return CUSTOMERTRADEFLOATING; } set { CUSTOMERTRADEFLOATING = value; } }
        public double DuiChongFloating { get { return DUICHONGFLOATING; } set { DUICHONGFLOATING = value; } }
        public double HoldingNetFloating { get { return HOLDINGNETFLOATING; } set { HOLDINGNETFLOATING = value; } }
    }

    /// <summary>
    /// 成交回报
    /// </summary>
    public class TradeMessage
    {
        /// <summary>
        /// The property OrderNO differs in case from OrderNo in the other classes, but only the
        /// field ORDERNO names the element, so the XML is the same.
        /// </summary>
        private long ORDERNO;
        private string COMMODITYID = string.Empty;
        private string MARKETID = string.Empty;
        private int BUYSELL;
        private int SETTLEBASIS;
        private int TRADETYPE;
        /// <summary>
        /// TRADEQUATITY is also the element name, spelt as the field is; an element spelt any other
        /// way is not found by name, and the field stays 0.
        /// </summary>
        private double TRADEQUATITY;
        public long OrderNO { get { return ORDERNO; } set { ORDERNO = value; } }
        public string CommodityID { get { return COMMODITYID; } set { COMMODITYID = value; } }
        public string MarketID { get { return MARKETID; } set { MARKETID = value; } }
        public int BuySell { get { return BUYSELL; } set { BUYSELL = value; } }
        public int SettleBasis { get { return SETTLEBASIS; } set { SETTLEBASIS = value; } }
        public int TradeType { get { return TRADETYPE; } set { TRADETYPE = value; } }
        public double TradeQuatity { get { return TRADEQUATITY; } set { TRADEQUATITY = value; } }
    }
}
