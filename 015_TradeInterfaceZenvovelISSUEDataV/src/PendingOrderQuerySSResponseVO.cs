using System;
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 挂单明细查询应答
    /// </summary>
    public class PendingOrderQuerySSResponseVO : RecResponseVO
    {
        /// <summary>
        /// Created empty, so a reply without pending orders leaves an empty list.
        /// </summary>
        public List<OrderSS> orrders = new List<OrderSS>();
    }

    /// <summary>
    /// 待成交订单序列
    /// </summary>
    public class OrderSS
    {
        public string Shoppid;//商品ID

        public string shoppname;//商品名

        public short BuySell;//买卖标志

        public string Orderid;//订单序列

        public double Price;//价格

        /// <summary>
        /// Both counts are int, narrower than the long quantities used by other requests.
        /// </summary>
        public int Num;//挂单数量

        public int Renum;//剩余数量

        public String Name;//交易员名

        public String Nameid;//交易员ID

        /// <summary>
        /// DateTime, whereas OrderResponseVO keeps its time as a string.
        /// </summary>
        public DateTime Time;//时间
    }
}
