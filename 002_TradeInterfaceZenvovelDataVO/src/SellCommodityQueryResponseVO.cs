/*
 * Response carrying a counter, a Repeat string and a list of SellCommodityInfo rows. The list
 * starts empty, not null, so callers can add to it or iterate it without a null check.
 */
using System.Collections.Generic;
namespace TradeInterface.Zenvovel.DataVO
{
    public class SellCommodityQueryResponseVO : ResponseVO
    {
        public long Counter = 0L;
        /// <summary>
        /// Unlike the other strings in this file, Repeat defaults to null.
        /// </summary>
        public string Repeat = null;
        public List<SellCommodityInfo> CommodityList = new List<SellCommodityInfo>();
        public SellCommodityQueryResponseVO()
        {
        }
    }

    /// <summary>
    /// One commodity row with separate sell-side and buy-side prices, quantities and counts; all
    /// numbers default to zero.
    /// </summary>
    public class SellCommodityInfo
    {
        public string CommodityID = string.Empty;
        public string CommodityName = string.Empty;
        public double LowPrice = 0.0;
        public double HighPrice = 0.0;
        public long Quantity = 0L;
        public long SellLowPriceCount = 0L;

        public double BuyLowPrice = 0.0;
        public double BuyHighPrice = 0.0;
        public long BuyQuantity = 0L;
        public long BuyHighPriceCount = 0L;
        public long MinQuantity = 0L;
    }
}
