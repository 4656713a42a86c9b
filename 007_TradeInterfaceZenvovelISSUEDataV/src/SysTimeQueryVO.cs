/*
 * Declares the system time query and its reply. The reply carries the server date, time, trade day
 * and session as strings, plus lists of broadcasts and trade messages. It derives from ResponseVO
 * directly, not RecResponseVO, and both lists start empty.
 */
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 系统时间查询请求
    /// </summary>
    public class SysTimeQueryRequestVO
    {
        public string UserID = string.Empty;
    }

    /// <summary>
    /// 系统时间查询返回：服务器日期时间、交易日、交易节，以及新广播和新成交
    /// </summary>
    public class SysTimeQueryResponseVO : ResponseVO
    {
        public string CurrentDate = string.Empty;
        public string CurrentTime = string.Empty;
        public string TradeDay = string.Empty;
        public string TradeSite = string.Empty;
        /// <summary>
        /// 1：有新成交
        /// </summary>
        public int NewTrade;
        public List<Broadcast> BroadcastList = new List<Broadcast>();
        public List<TradeMessage> TradeMessageList = new List<TradeMessage>();
    }

    /// <summary>
    /// 系统广播
    /// </summary>
    public class Broadcast
    {
        public long ID;
        public string Title = string.Empty;
        public string Content = string.Empty;
        public string CreateTime = string.Empty;
    }

    /// <summary>
    /// 成交回报
    /// </summary>
    public class TradeMessage
    {
        /// <summary>
        /// "1" 挂单成交，"2" 摘单成交
        /// </summary>
        public string OrderType = string.Empty;
        public long OrderNO;
        public string CommodityID = string.Empty;
        /// <summary>
        /// Spelled TradeQuatity. OrderType in this class is a string, while the order and trade
        /// rows use short codes.
        /// </summary>
        public long TradeQuatity;
    }
}
