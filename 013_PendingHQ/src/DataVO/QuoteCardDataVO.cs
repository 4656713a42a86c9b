namespace PendingHQ.DataVO
{
    /// <summary>A commodity of the sell-commodity query: its listed sell and buy prices, quantities and minimum quantity.</summary>
    public class QuoteCardDataVO
    {
        public string CommodityID;
        public string CommodityName;
        public double SellLowPrice;
        public double SellHighPrice;
        public long SellCount;
        public double BuyLowPrice;
        public double BuyHighPrice;
        public long BuyCount;
        public long BuyHighPriceCount;
        public long SellLowPriceCount;
        public long MinQty;
    }
}
