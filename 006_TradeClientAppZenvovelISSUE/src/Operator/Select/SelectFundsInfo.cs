/*
 * Fetches the firm's funds information off the UI thread. QueryFundsInfoLoad queues QueryFundsInfo
 * on the thread pool, which asks the shared OperationManager's dataProcess for the data. The
 * response then goes to firmInfoCallBack, if one is set, still on that pool thread.
 */
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeClientApp.Zenvovel.ISSUE.Library;
using System.Threading;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Select
{
    //可用资金
    public class SelectFundsInfo
    {
        /// <summary>
        /// When no callback is set, the fetched response is discarded.
        /// </summary>
        public FirmInfoCallBack firmInfoCallBack;

        /// 启动加载资金的方法
        public void QueryFundsInfoLoad()
        {
            WaitCallback callBack = new WaitCallback(QueryFundsInfo);
            ThreadPool.QueueUserWorkItem(callBack, null);
        }
        /// 加载资金动态明细的数据信息
        private void QueryFundsInfo(object _commodityID)
        {
            FirmInfoResponseVO firmInfoResponseVO = OperationManager.GetInstance().dataProcess.QueryFundsInfo();
            if (firmInfoCallBack != null)
            {
                firmInfoCallBack(firmInfoResponseVO);
            }
        }
        public delegate void FirmInfoCallBack(FirmInfoResponseVO firmInfoResponseVO);
    }
}
