using TradeInterface.Zenvovel.DataVO;

namespace TradeInterface.Zenvovel
{
    /// <summary>
    /// The trade-library calls of the forward-trading client's query panels (010) and its window;
    /// the MEBS TradeLibrary implements them.
    /// </summary>
    public interface ITradeLibrary
    {
        CommodityQueryResponseVO CommodityQuery(CommodityQueryRequestVO req);
        DeliveryInfoResponseVO DeliveryInfo(DeliveryInfoRequestVO req);
        ReportInfoResponseVO ReportInfo(ReportInfoRequestVO req);
        WarehouseInfoResponseVO WarehouseInfo(WarehouseInfoRequestVO req);
    }
}
