namespace TradeClientApp.Zenvovel.OTC.Library
{
    /// <summary>
    /// What the close dialog offers for one commodity: the quantities that can be closed on each
    /// side and, for a specific position, its holding, side and stop values.
    /// </summary>
    public class CloseCommodityInfo
    {
        public string CommodityID = string.Empty;
        public long CloseMaxBuyQty;
        public long CloseMaxSellQty;
        public long HoldingID;
        public string OriginBuySell = string.Empty;
        public double ZS;
        public double ZY;
    }
}
