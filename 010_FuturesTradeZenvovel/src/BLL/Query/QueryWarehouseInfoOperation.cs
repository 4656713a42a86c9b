/*
 * Loads warehouse receipts the same way the report query loads reports. QueryWarehouseInfoLoad
 * queues QueryWarehouse on the thread pool when QueryWarehouseInfoFlag is set or IsOutRefreshTime
 * returns true, and then clears the flag. QueryWarehouse builds a request holding Global.UserID.
 * QueryWarehouseInfoMemoryInfo fetches the WarehouseInfo table, applies the stored filter and
 * sort, appends sums for the columns in sumNmaes, and passes the table to WarehouseInfoFill.
 * WarehouseInfoSort and ReportInfoScreen update the sort or filter and rebuild with a null request
 * on the caller's thread.
 */
using System.Collections;
using System.Threading;
using System.Data;
using FuturesTrade.Zenvovel.Library;
using MELNOTOR.Log;
using TradeInterface.Zenvovel.DataVO;


namespace FuturesTrade.Zenvovel.BLL.Query
{
    public class QueryWarehouseInfoOperation : QueryOperation
    {

        /// <summary>
        /// Field initializers run before this body even though they are declared below it, so
        /// sumNmaes and sumNamesHashtable are already set here. Each name is added once with an
        /// empty value, and a repeated name would make Hashtable.Add throw.
        /// </summary>
        public QueryWarehouseInfoOperation()
        {
            for (int i = 0; i < sumNmaes.Length; i++)
            {
                this.sumNamesHashtable.Add(sumNmaes[i] , "");
            }
        }

        public WarehouseInfoFillCallBack WarehouseInfoFill;

        private string warehouseInfoSortFld = "WarehouseID"; //默认排序
        private string warehouseInfoSql =  " 1=1 ";
        private string warehouseInfoSort = " ASC ";

        /// <summary>
        /// False while QueryWarehouse is running. A call arriving then returns without querying.
        /// </summary>
        private bool refreshWarehouseInfoFlag = true;

        /// <summary>
        /// 是不能需要查询交易数据
        /// </summary>
        private bool QueryWarehouseInfoFlag = true;
        Hashtable sumNamesHashtable = new Hashtable();
        private string[] sumNmaes = { "WarehouseID", "CommName"};
        public void QueryWarehouseInfoLoad()
        {
            if (this.QueryWarehouseInfoFlag || this.IsOutRefreshTime())
            {
                this.ButtonRefreshFlag = 0;
                WaitCallback workItem = new WaitCallback(this.QueryWarehouse);
                ThreadPool.QueueUserWorkItem(workItem);
                // Cleared after queuing, so later loads re-query only once IsOutRefreshTime
                // returns true or SetQueryUnOrderFlag(true) has been called.
                this.QueryWarehouseInfoFlag = false;
            }
        }

        public void QueryWarehouse(object _warehouseInfoQueryRequestVO)
        {
            if (!this.refreshWarehouseInfoFlag)
            {
                return;
            }

            this.refreshWarehouseInfoFlag = false;
			
            try
            {
			// 拼接查询入参
            TradeInterface.Zenvovel.DataVO.WarehouseInfoRequestVO warehouseInfoQueryReqVO = this.FillWarehouseInfoQueryReqVO();

            QueryWarehouseInfoMemoryInfo(warehouseInfoQueryReqVO);
            }
            finally
            {
            // Reached even if the query throws, so later runs are not skipped.
            this.refreshWarehouseInfoFlag = true;
            }
        }

        /// <summary>
        /// 描述: 填充仓单查询请求入参
        /// </summary>
        /// <returns></returns>
        private WarehouseInfoRequestVO FillWarehouseInfoQueryReqVO()
        {
            WarehouseInfoRequestVO warehouseInfoQueryReqVO = new WarehouseInfoRequestVO();
            warehouseInfoQueryReqVO.UserID = Global.UserID;
            return warehouseInfoQueryReqVO;
        }


        /// <summary>
        /// 描述: 查询仓单数据并放置到DataTable中
        /// </summary>
        private void QueryWarehouseInfoMemoryInfo(TradeInterface.Zenvovel.DataVO.WarehouseInfoRequestVO warehouseInfoQueryReqVO)
        {               
            // QueryWarehouse.QueryWarehouseInfo treats a null request as "skip the trade call and
            // rebuild rows from the stored warehouse list". The sort and screen paths pass null.
            DataSet ds = serviceManage.CreateQueryWarehouse().QueryWarehouseInfo(warehouseInfoQueryReqVO);
            // Filter and sort strings are joined, for example "WarehouseID" plus " ASC " gives
            // "WarehouseID ASC ".
            DataTable dt = this.GetDataTable(ds.Tables["WarehouseInfo"], warehouseInfoSql, warehouseInfoSortFld + warehouseInfoSort);
            DataViewAddQueryDgUnTradeSum(dt.DefaultView, sumNmaes, this.sumNamesHashtable); //添加委托列表的合计

            if (WarehouseInfoFill != null)
            {
                // When reached through QueryWarehouseInfoLoad, this callback runs on a thread-pool
                // thread.
                WarehouseInfoFill(dt);
            }
        }

        /// <summary>
        /// 描述: 是仓单信息的排序
        /// </summary>
        public void WarehouseInfoSort(string sortName)
        {
            warehouseInfoSortFld = sortName;

            // Any value other than exactly " ASC " counts as descending, so the direction flips on
            // every call, even when a different column is chosen.
            if (this.warehouseInfoSort == " ASC ")
            {
                this.warehouseInfoSort = " Desc ";
            }
            else
            {
                this.warehouseInfoSort = " ASC ";
            }

            // The callback fires on this caller's thread, not on the pool.
            QueryWarehouseInfoMemoryInfo(null);
        }

        /// <summary>
        /// 描述: 条件筛选
        /// </summary>
        public void ReportInfoScreen(string sql)
        {
            // Despite its name, this method sets the warehouse filter. The default " 1=1 " matches
            // every row until it is replaced here.
            this.warehouseInfoSql = sql;
            QueryWarehouseInfoMemoryInfo(null);
        }

        /// <summary>
        /// 描述：设置查询仓单信息窗口
        /// </summary>
        /// <param name="flag"></param>
        public void SetQueryUnOrderFlag(bool flag)
        {
            this.QueryWarehouseInfoFlag = flag;
        }

        /// <summary>
        /// 描述: 仓单信息委托方法类
        /// </summary>
        public delegate void WarehouseInfoFillCallBack(DataTable warehouseInfoDataTable);
    }
}
