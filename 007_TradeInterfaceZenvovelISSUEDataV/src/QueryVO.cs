/*
 * Splits the query types across three namespaces. Requests carry only a UserID. Replies derive
 * from RecResponseVO and each hold one list of rows. The row classes sit in the third namespace.
 * Every list and string starts empty, so a reply with no rows has an empty list rather than null.
 * The classes hold data only and calculate nothing.
 */
using System.Collections.Generic;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeInterface.Zenvovel.ISSUE.Model;

namespace TradeInterface.Zenvovel.ISSUE.Request
{
    /// <summary>
    /// 当日成交查询请求
    /// </summary>
    public class TradeQueryRequestVO
    {
        /// <summary>
        /// Today's trade query needs only the user; it has no date or commodity filter field.
        /// </summary>
        public string UserID = string.Empty;
    }

    /// <summary>
    /// 成交汇总查询请求
    /// </summary>
    public class TradeSumQueryRequestVO
    {
        public string UserID = string.Empty;
    }
}

namespace TradeInterface.Zenvovel.ISSUE.Response
{
    /// <summary>
    /// 当日委托（挂单与摘单）
    /// </summary>
    public class OrderQueryResponseVO : RecResponseVO
    {
        /// <summary>
        /// One list holds both order kinds; OrderType on each row separates placed orders from
        /// taken ones.
        /// </summary>
        public List<OrderQueryInfo> OrderInfoList = new List<OrderQueryInfo>();
    }

    /// <summary>
    /// 当日成交
    /// </summary>
    public class TradeQueryResponseVO : RecResponseVO
    {
        public List<TradeInfo> TradeInfoList = new List<TradeInfo>();
    }

    /// <summary>
    /// 成交汇总（每商品一行）
    /// </summary>
    public class TradeSumQueryResponseVO : RecResponseVO
    {
        public List<TradeSumInfo> TradeSumInfoList = new List<TradeSumInfo>();
    }

    /// <summary>
    /// 持仓明细
    /// </summary>
    public class HoldingDetailResponseVO : RecResponseVO
    {
        /// <summary>
        /// Starts empty, like the other reply lists here.
        /// </summary>
        public List<HoldingDetailInfo> HoldingDetailInfoList = new List<HoldingDetailInfo>();
    }
}

namespace TradeInterface.Zenvovel.ISSUE.Model
{
    /// <summary>
    /// 一笔委托
    /// </summary>
    public class OrderQueryInfo
    {
        public long OrderNo;
        /// <summary>
        /// Times are kept as strings exactly as received; nothing here parses or sorts them.
        /// </summary>
        public string Time = string.Empty;
        public string CustomerID = string.Empty;
        public string MarketID = string.Empty;
        public string CommodityID = string.Empty;
        public string CommodityName = string.Empty;
        /// <summary>
        /// 1 买，2 卖
        /// </summary>
        public short BuySell;
        public short SettleBasis;
        public double Price;
        /// <summary>
        /// The traded part is Quantity minus Balance; for example, an order of 100 with a Balance
        /// of 30 has had 70 traded.
        /// </summary>
        public long Quantity;
        /// <summary>
        /// 未成交余量
        /// </summary>
        public long Balance;
        /// <summary>
        /// 1 未成交，2 部分成交，3 全部成交，4 已撤单
        /// </summary>
        public short Status;
        /// <summary>
        /// 1 挂单，2 摘单
        /// </summary>
        public short OrderType;
    }

    /// <summary>
    /// 一笔成交
    /// </summary>
    public class TradeInfo
    {
        public long TradeNo;
        public long OrderNo;
        public string Time = string.Empty;
        public string CustomerID = string.Empty;
        public string MarketID = string.Empty;
        public string CommodityID = string.Empty;
        public string CommodityName = string.Empty;
        public short BuySell;
        public short SettleBasis;
        public double Price;
        public long Quantity;
        /// <summary>
        /// 手续费
        /// </summary>
        public double Comm;
        /// <summary>
        /// 转让盈亏
        /// </summary>
        public double Liqpl;
        /// <summary>
        /// 1 挂单成交，2 摘单成交
        /// </summary>
        public short OrderType;
        /// <summary>
        /// 对手交易员
        /// </summary>
        public string OpponentTraderNO = string.Empty;
    }

    /// <summary>
    /// 成交汇总
    /// </summary>
    public class TradeSumInfo
    {
        public string CommodityID = string.Empty;
        public string CommodityName = string.Empty;
        /// <summary>
        /// Each row keeps buy and sell totals side by side; no net quantity is stored.
        /// </summary>
        public long BuyQty;
        public double BuyAvg;
        public double BuyComm;
        public long SellQty;
        public double SellAvg;
        public double SellComm;
    }

    /// <summary>
    /// 持仓明细（每笔买入成交的剩余持仓）
    /// </summary>
    public class HoldingDetailInfo
    {
        public string Time = string.Empty;
        public string CommodityID = string.Empty;
        public string CommodityName = string.Empty;
        public double Price;
        public long Quantity;
        public double Margin;
    }
}
