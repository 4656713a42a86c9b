using System.Collections;
using System.Data;
using FuturesTrade.Zenvovel.BLL.Manager;
using FuturesTrade.Zenvovel.DBService;
using FuturesTrade.Zenvovel.Library;
using ToolsLibrary.util;

namespace FuturesTrade.Zenvovel.BLL.Query
{
    /// <summary>
    /// 查询操作基类: the refresh rule, the data services, and filtering, sorting and the totals
    /// row of a query table.
    /// </summary>
    public class QueryOperation
    {
        protected ServiceManage serviceManage = new ServiceManage();

        /// <summary>
        /// 1 while the panel's refresh button asks for a query; the load sets it back to 0.
        /// </summary>
        public int ButtonRefreshFlag = 0;

        /// <summary>
        /// True when the refresh button asks and at least MaxIdleRefreshButton seconds (Trade
        /// section, default 3) have passed since the last refresh click.
        /// </summary>
        protected bool IsOutRefreshTime()
        {
            return ButtonRefreshFlag == 1 && OperationManager.GetInstance().IdleRefreshButton
                >= Tools.StrToInt((string)Global.HTConfig["MaxIdleRefreshButton"], 3);
        }

        /// <summary>
        /// The rows of dataTable that pass filter (a DataView row filter), in the order of sort.
        /// </summary>
        protected DataTable GetDataTable(DataTable dataTable, string filter, string sort)
        {
            return new DataView(dataTable, filter, sort, DataViewRowState.CurrentRows).ToTable();
        }

        /// <summary>
        /// Adds the totals row when the view has two rows or more: sumNames[0] gets "合计",
        /// sumNames[1] the row count "共N条", and each further column its sum, kept in
        /// sumNamesHashtable.
        /// </summary>
        protected void DataViewAddQueryDgUnTradeSum(DataView dataView, string[] sumNames, Hashtable sumNamesHashtable)
        {
            if (dataView.Count > 1)
            {
                for (int i = 2; i < sumNames.Length; i++)
                {
                    double sum = 0;
                    foreach (DataRowView rowView in dataView)
                    {
                        sum += Tools.StrToDouble(rowView[sumNames[i]].ToString());
                    }
                    sumNamesHashtable[sumNames[i]] = sum;
                }
                int count = dataView.Count;
                DataRowView sumRow = dataView.AddNew();
                sumRow[sumNames[0]] = "合计";
                sumRow[sumNames[1]] = "共" + count + "条";
                for (int i = 2; i < sumNames.Length; i++)
                {
                    sumRow[sumNames[i]] = sumNamesHashtable[sumNames[i]];
                }
                sumRow.EndEdit();
            }
        }
    }
}
