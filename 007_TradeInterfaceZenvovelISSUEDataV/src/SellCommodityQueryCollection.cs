using System;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// One row per commodity, holding both the sell side (LowPrice, HighPrice, Qty) and the buy
    /// side (BuyLowPrice, BuyHighPrice, BuyQty). The names BuyHighPriceCount and SellLowPriceCount
    /// suggest order counts at the best prices, but the code does not confirm this.
    /// </summary>
    public class SellCommodityQueryCollection
    {
        /// <summary>
        /// 商品最小交易量
        /// </summary>
        public long MinQty;
        /// <summary>
        /// 商品品种
        /// </summary>
        public String CommodityID;
        /// <summary>
        /// 商品名字
        /// </summary>
        public String CommodityName;
        /// <summary>
        /// 卖出最低报盘价
        /// </summary>
        public double LowPrice;
        /// <summary>
        /// 卖出最高报盘价
        /// </summary>
        public double HighPrice;
        /// <summary>
        /// 卖出报盘量
        /// </summary>
        public long Qty;
        /// <summary>
        /// 买入最低报盘价
        /// </summary>
        public double BuyLowPrice;
        /// <summary>
        /// 买入最高报盘价
        /// </summary>
        public double BuyHighPrice;
        /// <summary>
        /// 买入报盘量
        /// </summary>
        public long BuyQty;
        /// <summary>
        /// 买入笔数
        /// </summary>
        public long BuyHighPriceCount;
        /// <summary>
        /// 卖出笔数
        /// </summary>
        public long SellLowPriceCount;
    }
}
