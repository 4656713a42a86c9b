/*
 * Holds plain data classes for the market, commodity and quote queries. Each request carries the
 * caller's UserID plus filters. Each response derives from RecResponseVO, so it carries RetCode
 * and RetMessage next to its list of result rows. No class has behaviour, and strings and lists
 * start empty, so a freshly built object holds no nulls.
 */
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 商品查询请求（CommodityID 为空查询全部）
    /// </summary>
    public class CommodityQueryRequestVO
    {
        public string UserID = string.Empty;
        public string MarketID = string.Empty;
        /// <summary>
        /// Defaults to an empty string, so leaving it unset already gives the query-all case.
        /// </summary>
        public string CommodityID = string.Empty;
    }

    public class CommodityQueryResponseVO : RecResponseVO
    {
        /// <summary>
        /// Starts as an empty list, so a reply with no rows gives an empty list rather than null.
        /// </summary>
        public List<CommodityInfo> CommodityInfoList = new List<CommodityInfo>();
    }

    /// <summary>
    /// 商品信息
    /// </summary>
    public class CommodityInfo
    {
        public string MarketID = string.Empty;
        public string CommodityID = string.Empty;
        public string CommodityName = string.Empty;
        /// <summary>
        /// 最小交易量
        /// </summary>
        public long MinQty;
        /// <summary>
        /// 最小变动价位
        /// </summary>
        public double Spread;
        public double SpreadUp;
        public double SpreadDown;
        public double CtrtSize;
        /// <summary>
        /// 保证金算法（1 百分比，2 绝对值）
        /// </summary>
        public short MarginType;
        public double BMargin;
        public double SMargin;
        public double BMargin_g;
        public double SMargin_g;
        /// <summary>
        /// 手续费算法（1 百分比，2 绝对值）
        /// </summary>
        public short CommType;
        public double BOpenComm;
    }

    /// <summary>
    /// 商品行情查询请求
    /// </summary>
    public class CommDataQueryRequestVO
    {
        public string UserID = string.Empty;
        public string MarketID = string.Empty;
        public string CommodityID = string.Empty;
    }

    public class CommDataQueryResponseVO : RecResponseVO
    {
        public List<CommData> CommDataList = new List<CommData>();
    }

    /// <summary>
    /// 商品行情：五档买卖价量、最新价、昨结算价
    /// </summary>
    public class CommData
    {
        public string CommodityName = string.Empty;
        public double PrevClear;
        public double Last;
        /// <summary>
        /// Book levels pair by digit, so BPrice1 goes with BValue1 and so on up to level 5; the S
        /// fields mirror this for the sell side.
        /// </summary>
        public double BPrice1, BPrice2, BPrice3, BPrice4, BPrice5;
        public long BValue1, BValue2, BValue3, BValue4, BValue5;
        public double SPrice1, SPrice2, SPrice3, SPrice4, SPrice5;
        public long SValue1, SValue2, SValue3, SValue4, SValue5;
    }

    /// <summary>
    /// 市场查询请求
    /// </summary>
    public class MarketQueryRequestVO
    {
        public string UserID = string.Empty;
    }

    public class MarketQueryResponseVO : RecResponseVO
    {
        /// <summary>
        /// Named MarkeInfoList as spelled; each entry carries only a MarketID.
        /// </summary>
        public List<MarkeInfo> MarkeInfoList = new List<MarkeInfo>();
    }

    /// <summary>
    /// 市场信息
    /// </summary>
    public class MarkeInfo
    {
        public string MarketID = string.Empty;
    }
}
