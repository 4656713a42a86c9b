/*
 * Reply-side shapes for the system time poll and the query protocols handled by TradeLibrary. Each
 * class holds the reply's element values as private upper-case string fields and exposes read-only
 * properties that convert them with the Tools helpers into long, int, short or double.
 * TradeLibrary never reads the fields directly. RecList unwraps each record set, CopyList turns
 * rows into client types, and Copy matches property names to the client type's public field names.
 * Renaming a property therefore leaves the matching field at its default without any error.
 */
using System.Collections.Generic;
using ToolsLibrary.util;
using HttpTrade.Zenvovel.ISSUE.Lib;

namespace HttpTrade.Zenvovel.ISSUE.VO
{
    /// <summary>
    /// 系统时间返回报文: RESULT with the server's clock, and the new broadcasts and fills.
    /// </summary>
    public class SysTimeRepVO : ResultRepVO<SysTimeRepResult>
    {
        /// <summary>
        /// Both lists are optional in the reply; the properties give null when an element is
        /// absent, and GetSysTime turns that into an empty list.
        /// </summary>
        private RecList<M_Broadcast> BROADCASTLIST;
        private RecList<M_TradeMessage> TRADEMSGLIST;

        public List<M_Broadcast> BroadcastList { get { return BROADCASTLIST == null ? null : BROADCASTLIST.List; } }
        public List<M_TradeMessage> TradeMessageList { get { return TRADEMSGLIST == null ? null : TRADEMSGLIST.List; } }
    }

    /// <summary>
    /// RESULT of the time poll: date, time, trade day and site stay as text, and only NT is
    /// converted to a number.
    /// </summary>
    public class SysTimeRepResult : RepResult
    {
        private string CD;
        private string CT;
        private string TD;
        private string TS;
        private string NT;

        public string CurrentDate { get { return CD; } }
        public string CurrentTime { get { return CT; } }
        public string TradeDay { get { return TD; } }
        public string TradeSite { get { return TS; } }
        /// <summary>
        /// Converted by Tools.StrToInt, so what a missing or non-numeric NT gives depends on that
        /// helper.
        /// </summary>
        public int NewTrade { get { return Tools.StrToInt(NT); } }
    }

    /// <summary>
    /// Row of BROADCASTLIST, copied by name into a Broadcast; only Broadcast fields named ID,
    /// Title, Content or CreateTime receive values.
    /// </summary>
    public class M_Broadcast
    {
        private string BI;
        private string TI;
        private string CO;
        private string CT;

        /// <summary>
        /// Converted to long, so it copies into a numeric field of the client type; the other three
        /// stay text.
        /// </summary>
        public long ID { get { return Tools.StrToLong(BI); } }
        public string Title { get { return TI; } }
        public string Content { get { return CO; } }
        public string CreateTime { get { return CT; } }
    }

    /// <summary>
    /// Row of TRADEMSGLIST, copied into a TradeMessage by property name; the order number and the
    /// quantity are converted to long, and the order type stays text.
    /// </summary>
    public class M_TradeMessage
    {
        private string OTY;
        private string ON;
        private string COI;
        private string TQ;

        public string OrderType { get { return OTY; } }
        public long OrderNO { get { return Tools.StrToLong(ON); } }
        public string CommodityID { get { return COI; } }
        /// <summary>
        /// Spelled TradeQuatity; a TradeMessage field needs the same spelling for Copy to fill it.
        /// </summary>
        public long TradeQuatity { get { return Tools.StrToLong(TQ); } }
    }

    /// <summary>
    /// Single-field row of the market query; MarketQuery copies it into a MarkeInfo.
    /// </summary>
    public class M_MarketInfo
    {
        private string MI;

        public string MarketID { get { return MI; } }
    }

    /// <summary>
    /// 商品信息
    /// </summary>
    public class M_CommodityInfo
    {
        /// <summary>
        /// Each field name is the element name inside a REC row, so renaming a field stops that
        /// value from being read.
        /// </summary>
        private string MI;
        private string COI;
        private string CON;
        private string MQ;
        private string SP;
        private string SPU;
        private string SPD;
        private string CS;
        private string MT;
        private string BM;
        private string SM;
        private string BMG;
        private string SMG;
        private string CMT;
        private string BOC;

        public string MarketID { get { return MI; } }
        public string CommodityID { get { return COI; } }
        public string CommodityName { get { return CON; } }
        /// <summary>
        /// Copy converts each value to the client field's type through Convert.ChangeType. A short
        /// MarginType copies into an int field, but a double into an int field is rounded to the
        /// nearest even integer, for example 2.5 becomes 2.
        /// </summary>
        public long MinQty { get { return Tools.StrToLong(MQ); } }
        public double Spread { get { return Tools.StrToDouble(SP); } }
        public double SpreadUp { get { return Tools.StrToDouble(SPU); } }
        public double SpreadDown { get { return Tools.StrToDouble(SPD); } }
        public double CtrtSize { get { return Tools.StrToDouble(CS); } }
        public short MarginType { get { return Tools.StrToShort(MT); } }
        public double BMargin { get { return Tools.StrToDouble(BM); } }
        public double SMargin { get { return Tools.StrToDouble(SM); } }
        public double BMargin_g { get { return Tools.StrToDouble(BMG); } }
        public double SMargin_g { get { return Tools.StrToDouble(SMG); } }
        public short CommType { get { return Tools.StrToShort(CMT); } }
        public double BOpenComm { get { return Tools.StrToDouble(BOC); } }
    }

    /// <summary>
    /// 商品行情: five buy and sell levels (price P, quantity V), last and previous settle price.
    /// </summary>
    public class M_CommData
    {
        private string CON;
        private string PC;
        private string LA;
        /// <summary>
        /// Ten buy-side fields share one line: BP1 to BP5 are prices and BV1 to BV5 the matching
        /// quantities, level 1 first. The SP and SV line below is the sell side in the same order.
        /// </summary>
        private string BP1, BP2, BP3, BP4, BP5, BV1, BV2, BV3, BV4, BV5;
        private string SP1, SP2, SP3, SP4, SP5, SV1, SV2, SV3, SV4, SV5;

        public string CommodityName { get { return CON; } }
        public double PrevClear { get { return Tools.StrToDouble(PC); } }
        public double Last { get { return Tools.StrToDouble(LA); } }
        public double BPrice1 { get { return Tools.StrToDouble(BP1); } }
        public double BPrice2 { get { return Tools.StrToDouble(BP2); } }
        public double BPrice3 { get { return Tools.StrToDouble(BP3); } }
        public double BPrice4 { get { return Tools.StrToDouble(BP4); } }
        public double BPrice5 { get { return Tools.StrToDouble(BP5); } }
        /// <summary>
        /// Quantities despite the name, converted to long; each pairs with the BPrice of the same
        /// number.
        /// </summary>
        public long BValue1 { get { return Tools.StrToLong(BV1); } }
        public long BValue2 { get { return Tools.StrToLong(BV2); } }
        public long BValue3 { get { return Tools.StrToLong(BV3); } }
        public long BValue4 { get { return Tools.StrToLong(BV4); } }
        public long BValue5 { get { return Tools.StrToLong(BV5); } }
        public double SPrice1 { get { return Tools.StrToDouble(SP1); } }
        public double SPrice2 { get { return Tools.StrToDouble(SP2); } }
        public double SPrice3 { get { return Tools.StrToDouble(SP3); } }
        public double SPrice4 { get { return Tools.StrToDouble(SP4); } }
        public double SPrice5 { get { return Tools.StrToDouble(SP5); } }
        public long SValue1 { get { return Tools.StrToLong(SV1); } }
        public long SValue2 { get { return Tools.StrToLong(SV2); } }
        public long SValue3 { get { return Tools.StrToLong(SV3); } }
        public long SValue4 { get { return Tools.StrToLong(SV4); } }
        public long SValue5 { get { return Tools.StrToLong(SV5); } }
    }

    /// <summary>
    /// 持仓汇总
    /// </summary>
    public class M_HoldingInfo
    {
        /// <summary>
        /// Holding summary row copied into a HoldingInfo: quantities convert to long and money
        /// amounts to double.
        /// </summary>
        private string CI;
        private string COI;
        private string CON;
        private string BH;
        private string BVH;
        private string SVH;
        private string BP;
        private string MA;
        private string GQ;
        private string MV;
        private string FL;

        public string CustomerID { get { return CI; } }
        public string CommodityID { get { return COI; } }
        public string CommodityName { get { return CON; } }
        public long BuyHolding { get { return Tools.StrToLong(BH); } }
        public long BuyVHolding { get { return Tools.StrToLong(BVH); } }
        public long SellVHolding { get { return Tools.StrToLong(SVH); } }
        public double BuyPrice { get { return Tools.StrToDouble(BP); } }
        public double Margin { get { return Tools.StrToDouble(MA); } }
        public long GoodsQty { get { return Tools.StrToLong(GQ); } }
        public double MarketValue { get { return Tools.StrToDouble(MV); } }
        public double FloatingLP { get { return Tools.StrToDouble(FL); } }
    }

    /// <summary>
    /// 持仓明细
    /// </summary>
    public class M_HoldingDetailInfo
    {
        /// <summary>
        /// Holding detail row copied into a HoldingDetailInfo; the time stays text and is not
        /// converted.
        /// </summary>
        private string TI;
        private string COI;
        private string CON;
        private string PR;
        private string QT;
        private string MA;

        public string Time { get { return TI; } }
        public string CommodityID { get { return COI; } }
        public string CommodityName { get { return CON; } }
        public double Price { get { return Tools.StrToDouble(PR); } }
        public long Quantity { get { return Tools.StrToLong(QT); } }
        public double Margin { get { return Tools.StrToDouble(MA); } }
    }

    /// <summary>
    /// 委托
    /// </summary>
    public class M_OrderInfo
    {
        /// <summary>
        /// Order row copied into an OrderQueryInfo. Side, settle basis, status and type are
        /// converted to short, and any client field for them must accept that value.
        /// </summary>
        private string ON;
        private string TI;
        private string CI;
        private string MI;
        private string COI;
        private string CON;
        private string BS;
        private string SB;
        private string PR;
        private string QT;
        private string BA;
        private string ST;
        private string OTY;

        /// <summary>
        /// The order number is converted to long, as it is in M_TradeInfo and M_TradeMessage.
        /// </summary>
        public long OrderNo { get { return Tools.StrToLong(ON); } }
        public string Time { get { return TI; } }
        public string CustomerID { get { return CI; } }
        public string MarketID { get { return MI; } }
        public string CommodityID { get { return COI; } }
        public string CommodityName { get { return CON; } }
        public short BuySell { get { return Tools.StrToShort(BS); } }
        public short SettleBasis { get { return Tools.StrToShort(SB); } }
        public double Price { get { return Tools.StrToDouble(PR); } }
        public long Quantity { get { return Tools.StrToLong(QT); } }
        public long Balance { get { return Tools.StrToLong(BA); } }
        public short Status { get { return Tools.StrToShort(ST); } }
        public short OrderType { get { return Tools.StrToShort(OTY); } }
    }

    /// <summary>
    /// 成交
    /// </summary>
    public class M_TradeInfo
    {
        /// <summary>
        /// Trade row copied into a TradeInfo; the trade and order numbers are converted to long.
        /// </summary>
        private string TN;
        private string ON;
        private string TI;
        private string CI;
        private string MI;
        private string COI;
        private string CON;
        private string BS;
        private string SB;
        private string PR;
        private string QT;
        private string CM;
        private string LP;
        private string OTY;
        private string OPT;

        public long TradeNo { get { return Tools.StrToLong(TN); } }
        public long OrderNo { get { return Tools.StrToLong(ON); } }
        public string Time { get { return TI; } }
        public string CustomerID { get { return CI; } }
        public string MarketID { get { return MI; } }
        public string CommodityID { get { return COI; } }
        public string CommodityName { get { return CON; } }
        public short BuySell { get { return Tools.StrToShort(BS); } }
        public short SettleBasis { get { return Tools.StrToShort(SB); } }
        public double Price { get { return Tools.StrToDouble(PR); } }
        public long Quantity { get { return Tools.StrToLong(QT); } }
        public double Comm { get { return Tools.StrToDouble(CM); } }
        public double Liqpl { get { return Tools.StrToDouble(LP); } }
        public short OrderType { get { return Tools.StrToShort(OTY); } }
        /// <summary>
        /// The opponent trader number stays text, unlike the other identifying numbers of the row.
        /// </summary>
        public string OpponentTraderNO { get { return OPT; } }
    }

    /// <summary>
    /// 成交汇总
    /// </summary>
    public class M_TradeSumInfo
    {
        /// <summary>
        /// Per-commodity totals copied into a TradeSumInfo: quantity, average price and commission
        /// for each side.
        /// </summary>
        private string COI;
        private string CON;
        private string BQ;
        private string BA;
        private string BC;
        private string SQ;
        private string SA;
        private string SC;

        public string CommodityID { get { return COI; } }
        public string CommodityName { get { return CON; } }
        public long BuyQty { get { return Tools.StrToLong(BQ); } }
        public double BuyAvg { get { return Tools.StrToDouble(BA); } }
        public double BuyComm { get { return Tools.StrToDouble(BC); } }
        public long SellQty { get { return Tools.StrToLong(SQ); } }
        public double SellAvg { get { return Tools.StrToDouble(SA); } }
        public double SellComm { get { return Tools.StrToDouble(SC); } }
    }

    /// <summary>
    /// 卖出商品（每商品的买卖报盘）
    /// </summary>
    public class M_SellCommodity
    {
        /// <summary>
        /// Per-commodity row for SellCommodityQuery, copied into a SellCommodityQueryCollection;
        /// the two price counts convert to long like the quantities.
        /// </summary>
        private string MQ;
        private string COI;
        private string CON;
        private string LP;
        private string HP;
        private string QT;
        private string BLP;
        private string BHP;
        private string BQ;
        private string BHC;
        private string SLC;

        /// <summary>
        /// Minimum quantity, converted to long like the other quantities of this row.
        /// </summary>
        public long MinQty { get { return Tools.StrToLong(MQ); } }
        public string CommodityID { get { return COI; } }
        public string CommodityName { get { return CON; } }
        public double LowPrice { get { return Tools.StrToDouble(LP); } }
        public double HighPrice { get { return Tools.StrToDouble(HP); } }
        public long Qty { get { return Tools.StrToLong(QT); } }
        /// <summary>
        /// The buy-side price range is kept apart from LowPrice and HighPrice, each converted to
        /// double.
        /// </summary>
        public double BuyLowPrice { get { return Tools.StrToDouble(BLP); } }
        public double BuyHighPrice { get { return Tools.StrToDouble(BHP); } }
        public long BuyQty { get { return Tools.StrToLong(BQ); } }
        public long BuyHighPriceCount { get { return Tools.StrToLong(BHC); } }
        public long SellLowPriceCount { get { return Tools.StrToLong(SLC); } }
    }
}
