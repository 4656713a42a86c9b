/*
 * Request and reply objects for the warehouse-receipt query: the request carries the trader's ID,
 * and the reply adds the list of receipts to the common result code and message.
 */
using System.Collections.Generic;
namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 仓单信息查询请求参数VO
    /// </summary>
    public class WarehouseInfoRequestVO
    {
        public string UserID = string.Empty;
    }

    /// <summary>
    /// 仓单信息查询返回结果VO; the list starts empty.
    /// </summary>
    public class WarehouseInfoResponseVO : RecResponseVO
    {
        public List<WarehouseInfo> WarehouseInfoList = new List<WarehouseInfo>();
    }

    /// <summary>
    /// 一张仓单
    /// </summary>
    public class WarehouseInfo
    {
        public string WarehouseID = string.Empty;
        public string CommName = string.Empty;
        public string WarehouseNumber = string.Empty;
        public string WarehouseName = string.Empty;
        public string WarehouseAdress = string.Empty;
        /// <summary>
        /// Number is the receipt's only numeric field; every other field is a string that starts
        /// empty, not null.
        /// </summary>
        public double Number = 0.0;
        public string state = string.Empty;
        public string FoundDate = string.Empty;
    }
}
