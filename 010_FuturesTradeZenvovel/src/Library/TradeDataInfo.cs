using System.Collections.Generic;
using TradeInterface.Zenvovel.DataVO;

namespace FuturesTrade.Zenvovel.Library
{
    /// <summary>
    /// The lists of the last query replies; sorting and filtering rebuild the tables from them.
    /// They start empty, so a rebuild before the first reply gives an empty table.
    /// </summary>
    public class TradeDataInfo
    {
        public static List<DeliveryInfo> deliveryInfoList = new List<DeliveryInfo>();
        public static List<ReportInfo> reportInfoList = new List<ReportInfo>();
        public static List<WarehouseInfo> warehouseInfoList = new List<WarehouseInfo>();
    }
}
