namespace HttpTrade.Zenvovel.MEBS.Lib
{
    /// <summary>
    /// Names of the forward-trading query protocols (commodities, delivery, neutral-warehouse
    /// declarations, warehouse receipts).
    /// </summary>
    public static partial class ProtocolName
    {
        public const string commodity_query = "commodity_query";
        public const string delivery_query = "delivery_query";
        public const string report_query = "report_query";
        public const string warehouse_query = "warehouse_query";
    }
}
