using System;
using System.Collections.Generic;
using FuturesTrade.Zenvovel.BLL.Query;
using FuturesTrade.Zenvovel.BLL.Query.QueryTradeOperation;

namespace FuturesTrade.Zenvovel.BLL.Manager
{
    /// <summary>
    /// 操作管理: the one instance holding the query operations that the panels share.
    /// </summary>
    public class OperationManager
    {
        private static OperationManager instance;

        public QueryDeliveryInfoOperation queryDeliveryInfoOperation = new QueryDeliveryInfoOperation();
        public QueryReportInfoOperation queryReportInfoOperation = new QueryReportInfoOperation();
        public QueryWarehouseInfoOperation queryWarehouseInfoOperation = new QueryWarehouseInfoOperation();

        public delegate void SetComboCommodityCallBack(List<string> commodityIDList);

        /// <summary>
        /// Hands the commodity list to the panels' commodity filters; its first entry means all.
        /// </summary>
        public SetComboCommodityCallBack SetComboCommodityEvent;

        private DateTime refreshButtonTime = DateTime.MinValue;

        /// <summary>
        /// Seconds since a refresh button was last clicked; setting it restarts the count.
        /// </summary>
        public int IdleRefreshButton
        {
            get { return (int)Math.Min(int.MaxValue, (DateTime.Now - refreshButtonTime).TotalSeconds); }
            set { refreshButtonTime = DateTime.Now.AddSeconds(-value); }
        }

        public static OperationManager GetInstance()
        {
            if (instance == null)
            {
                instance = new OperationManager();
            }
            return instance;
        }
    }
}
