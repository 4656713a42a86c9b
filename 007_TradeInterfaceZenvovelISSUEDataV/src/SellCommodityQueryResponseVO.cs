using System;
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 卖出商品查询响应VO
    /// </summary>
    public class SellCommodityQueryResponseVO : RecResponseVO
    {
        /// <summary>
        /// 记录数
        /// </summary>
        public long Count;
        /// <summary>
        /// 返回信息(若无交易数据，110003001|"无交易数据"）
        /// </summary>
        public String Repaint = String.Empty;
        /// <summary>
        /// 结果集
        /// </summary>
        public List<SellCommodityQueryCollection> SellCommodityQueryResultList = new List<SellCommodityQueryCollection>();
    }
}
