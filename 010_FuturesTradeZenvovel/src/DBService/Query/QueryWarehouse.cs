/*
 * Turns the warehouse receipt list into a DataSet with one table, "WarehouseInfo", holding one row
 * per receipt. A non-null request is sent through Global.TradeLibrary, and the returned list is
 * stored in TradeDataInfo.warehouseInfoList. A null request skips that call and reuses whatever
 * list is already stored there. When the response carries a nonzero RetCode, the error is logged
 * and the table comes back with columns but no rows.
 */
using System.Data;
using TradeInterface.Zenvovel.DataVO;
using FuturesTrade.Zenvovel.Library;
using MELNOTOR.Log;

namespace FuturesTrade.Zenvovel.DBService.Query
{
    public class QueryWarehouse
    {

        /// <summary>
        /// 描述: 仓单查询
        /// </summary>
        /// <returns></returns>
        public DataSet QueryWarehouseInfo(object queryWarehouseInfoRequestVO)
        {
            // The explicit cast lets null through but throws InvalidCastException for a value of
            // any other type.
            TradeInterface.Zenvovel.DataVO.WarehouseInfoRequestVO warehouseInfoQueryReqVO = (TradeInterface.Zenvovel.DataVO.WarehouseInfoRequestVO)queryWarehouseInfoRequestVO;
            TradeInterface.Zenvovel.DataVO.WarehouseInfoResponseVO warehouseInfoQueryResponseVO = null;
            if(warehouseInfoQueryReqVO!=null)
            {
                warehouseInfoQueryResponseVO = Global.TradeLibrary.WarehouseInfo(warehouseInfoQueryReqVO);
                // The shared list is replaced before RetCode is checked, so a failed response
                // still overwrites it.
                TradeDataInfo.warehouseInfoList = warehouseInfoQueryResponseVO.WarehouseInfoList;
            }
            
            DataSet warehouseInfoDataSet = new DataSet("warehouseInfoDataSet");
            DataTable dataTable = new DataTable("WarehouseInfo");
            DataColumn commID = new DataColumn("WarehouseID");
            DataColumn commName = new DataColumn("CommName");            
            DataColumn commWarehouseNumber = new DataColumn("WarehouseNumber"); 
            DataColumn commWarehouseName = new DataColumn("WarehouseName");            
            // Typed as double so that sorting on Number is numeric: 9 sorts before 10, whereas as
            // text "10" would come first.
            DataColumn number = new DataColumn("Number", typeof(double));
            DataColumn commWarehouseAdress = new DataColumn("WarehouseAdress");
            DataColumn commFoundDate = new DataColumn("FoundDate");
            DataColumn commStatus = new DataColumn("State");
           

            // Columns are added in this order, not in declaration order: Number and State follow
            // WarehouseAdress, and FoundDate comes last.
            dataTable.Columns.Add(commID);
            dataTable.Columns.Add(commName);
            dataTable.Columns.Add(commWarehouseNumber);
            dataTable.Columns.Add(commWarehouseName);
            dataTable.Columns.Add(commWarehouseAdress);
            dataTable.Columns.Add(number);
            dataTable.Columns.Add(commStatus);
            dataTable.Columns.Add(commFoundDate);
            warehouseInfoDataSet.Tables.Add(dataTable);

            if (warehouseInfoQueryResponseVO != null && warehouseInfoQueryResponseVO.RetCode != 0)
            {
                Logger.wirte(MsgType.Error, "仓单信息查询错误：" + warehouseInfoQueryResponseVO.RetMessage);
                return warehouseInfoDataSet;
            }
            DataRow newRow;
            // Reads the shared list rather than the response, so with a null request the rows
            // reflect whatever list the last fetch stored.
            for (int i = 0; i < TradeDataInfo.warehouseInfoList.Count; i++)
            {
                TradeInterface.Zenvovel.DataVO.WarehouseInfo warehouseInfo = TradeDataInfo.warehouseInfoList[i];
                newRow = dataTable.NewRow();
                newRow["WarehouseID"] = warehouseInfo.WarehouseID;
                newRow["CommName"] = warehouseInfo.CommName;
                newRow["WarehouseNumber"] = warehouseInfo.WarehouseNumber;
                newRow["WarehouseName"] = warehouseInfo.WarehouseName;                
                newRow["Number"] = warehouseInfo.Number;
                newRow["WarehouseAdress"] = warehouseInfo.WarehouseAdress;
                newRow["State"] = warehouseInfo.state;
                newRow["FoundDate"] = warehouseInfo.FoundDate;
                dataTable.Rows.Add(newRow);
            }
            return warehouseInfoDataSet;
        }


    }

}
