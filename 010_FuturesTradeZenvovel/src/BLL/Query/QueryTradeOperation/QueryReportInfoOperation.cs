/*
 * Loads the report list on a thread-pool thread, filters and sorts it, appends sums for the
 * columns in sumNmaes, and hands the resulting DataTable to the ReportInfoFill callback.
 * QueryReportInfoLoad queues work only when QueryReportInfoFlag is set or the base class's
 * IsOutRefreshTime returns true, and then clears that flag. SetQueryUnOrderFlag sets the flag
 * again. ReportInfoSort and ReportInfoScreen change the stored sort or filter and rebuild straight
 * away on the caller's thread, passing a null request.
 */
using System.Collections;
using System.Threading;
using System.Data;
using FuturesTrade.Zenvovel.Library;
using MELNOTOR.Log;
using TradeInterface.Zenvovel.DataVO;

namespace FuturesTrade.Zenvovel.BLL.Query.QueryTradeOperation
{
    public class QueryReportInfoOperation : QueryOperation
    {
        public ReportInfoFillCallBack ReportInfoFill;

        /// <summary>
        /// Sort field and direction are concatenated in QueryReportInfoMemoryInfo, so "CommodityID"
        /// plus " ASC " gives "CommodityID ASC ". reportInfoSql starts as the always-true " 1=1 ",
        /// so no rows are filtered out until ReportInfoScreen replaces it.
        /// </summary>
        private string reportInfoSortFld = "CommodityID"; //默认排序
        private string reportInfoSql =  " 1=1 ";
        private string reportInfoSort = " ASC ";

        /// <summary>
        /// Cleared while QueryReport runs. A call that finds it false returns without querying.
        /// </summary>
        private bool refreshReportInfoFlag = true;
        /// <summary>
        /// 是不能需要查询交易数据
        /// </summary>
        private bool QueryReportInfoFlag = true;

        Hashtable sumNamesHashtable = new Hashtable();
        /// <summary>
        /// Keys for sumNamesHashtable. Hashtable.Add throws on a repeated key, so these names must
        /// stay distinct.
        /// </summary>
        private string[] sumNmaes = { "CommodityID", "DeclareID", "Number" };
        public QueryReportInfoOperation()
        {
            for (int i = 0; i < sumNmaes.Length; i++)
            {
                this.sumNamesHashtable.Add(sumNmaes[i],"");
            }
        }
        public void QueryReportInfoLoad()
        {
            if (this.QueryReportInfoFlag || this.IsOutRefreshTime())
            {
                this.ButtonRefreshFlag = 0;
                WaitCallback workItem = new WaitCallback(this.QueryReport);
                ThreadPool.QueueUserWorkItem(workItem);
                this.QueryReportInfoFlag = false;
            }
        }

        public void QueryReport(object _reportInfoQueryRequestVO)
        {
            if (!this.refreshReportInfoFlag)
            {
                return;
            }

            this.refreshReportInfoFlag = false;
			            
            try
            {
            TradeInterface.Zenvovel.DataVO.ReportInfoRequestVO reportInfoQueryReqVO = this.FillReportInfoQueryReqVO();
            
            QueryReportInfoMemoryInfo(reportInfoQueryReqVO);
            }
            finally
            {
            // Reached even if the query throws, so later runs are not skipped.
            this.refreshReportInfoFlag = true;
            }
        }

        /// <summary>
        /// 描述: 申报单查询请求入参
        /// </summary>
        /// <returns></returns>
        private ReportInfoRequestVO FillReportInfoQueryReqVO()
        {
            ReportInfoRequestVO reportInfoQueryReqVO = new ReportInfoRequestVO();
            reportInfoQueryReqVO.UserID = Global.UserID;
            return reportInfoQueryReqVO;
        }


        /// <summary>
        /// 描述: 查询申报单数据并放置到DataTable中
        /// </summary>
        private void QueryReportInfoMemoryInfo(TradeInterface.Zenvovel.DataVO.ReportInfoRequestVO reportInfoQueryReqVO)
        {               
            DataSet ds = serviceManage.CreateQueryReport().QueryReportInfo(reportInfoQueryReqVO);
            DataTable dt = this.GetDataTable(ds.Tables["ReportInfo"], reportInfoSql, reportInfoSortFld + reportInfoSort);
            // The same sumNmaes array and its hashtable are passed on every rebuild, so the summed
            // columns stay fixed for the life of this object.
            DataViewAddQueryDgUnTradeSum(dt.DefaultView, this.sumNmaes, this.sumNamesHashtable); //添加委托列表的合计

            if (ReportInfoFill != null)
            {
                ReportInfoFill(dt);
            }
        }

        /// <summary>
		/// 描述: 是申报单信息的排序
		/// </summary>
		public void ReportInfoSort(string sortName)
		{
			reportInfoSortFld = sortName;

			// Any value other than exactly " ASC " counts as descending, and the direction flips
			// on every call, even when sortName names a new column. With " ASC " stored,
			// ReportInfoSort("Number") yields "Number Desc ".
			if(this.reportInfoSort==" ASC ")
			{
				this.reportInfoSort =" Desc ";
			}
			else
			{
				this.reportInfoSort =" ASC ";
			}

            // Rebuilds at once with a null request rather than a filled one. The callback then
            // runs on this caller's thread rather than on the pool.
            QueryReportInfoMemoryInfo(null);
		}

        /// <summary>
        /// 描述: 条件筛选
        /// </summary>
        public void ReportInfoScreen(string sql)
        {
            this.reportInfoSql = sql;
            // The new filter string replaces the old one outright. Filters are not combined.
            QueryReportInfoMemoryInfo(null);
        }
		
		/// <summary>
		/// 描述：设置查询申报单信息窗口
		/// </summary>
		/// <param name="flag"></param>
		public void SetQueryUnOrderFlag(bool flag)
		{
			this.QueryReportInfoFlag = flag;
		}

        /// <summary>
        /// 描述: 申报单信息委托方法类
        /// </summary>
        public delegate void ReportInfoFillCallBack(DataTable reportInfoDataTable);
    }
}
