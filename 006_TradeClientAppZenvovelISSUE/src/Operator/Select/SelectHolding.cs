/*
 * Runs two holding queries for the current user on thread-pool threads: holdings and holding
 * details. Each Load method builds a request with GlobalPend.UserID and queues the matching
 * worker. The worker calls the shared OperationManager's dataProcess and passes the resulting
 * DataSet to its own callback, on the pool thread.
 */
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Library;
using System.Threading;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Select
{
    //持仓查询
    public class SelectHolding
    {
        public HoldingCallBack holdingCallBack;
        public HoldingDetailCallBack holdingDetailCallBack;

        /// 启动加载持仓信息的方法
        public void QueryHoldingInfoLoad()
        {
            HoldingQueryRequestVO holdingQueryRequestVO = new HoldingQueryRequestVO();
            // The user ID is read when the request is queued, not when the worker runs.
            holdingQueryRequestVO.UserID = GlobalPend.UserID;
            WaitCallback callBack = new WaitCallback(QueryHoldingInfo);
            ThreadPool.QueueUserWorkItem(callBack, holdingQueryRequestVO);
        }

        private void QueryHoldingInfo(object _holdingQueryRequestVO)
        {
            // The work item's state is always the HoldingQueryRequestVO queued by
            // QueryHoldingInfoLoad.
            HoldingQueryRequestVO holdingQueryRequestVO = (HoldingQueryRequestVO)_holdingQueryRequestVO;
            System.Data.DataSet ds = OperationManager.GetInstance().dataProcess.QueryHoldingInfo(holdingQueryRequestVO);
            // With no subscriber, the result is dropped; a UI subscriber must marshal to its own
            // thread.
            if (holdingCallBack != null)
            {
                holdingCallBack(ds);
            }
        }

        /// 启动加载持仓详细信息的方法
        public void QueryHoldingDetailInfoLoad()
        {
            HoldingDetailRequestVO holdingDetailRequestVO = new HoldingDetailRequestVO();
            holdingDetailRequestVO.UserID = GlobalPend.UserID;
            WaitCallback callBack = new WaitCallback(QueryHoldingDetailInfo);
            ThreadPool.QueueUserWorkItem(callBack, holdingDetailRequestVO);
        }

        private void QueryHoldingDetailInfo(object _holdingDetailRequestVO)
        {
            // The cast matches the HoldingDetailRequestVO queued by QueryHoldingDetailInfoLoad.
            HoldingDetailRequestVO holdingDetailRequestVO = (HoldingDetailRequestVO)_holdingDetailRequestVO;
            System.Data.DataSet ds = OperationManager.GetInstance().dataProcess.QueryHoldingDetailInfo(holdingDetailRequestVO);
            if (holdingDetailCallBack != null)
            {
                holdingDetailCallBack(ds);
            }
        }

        public delegate void HoldingCallBack(System.Data.DataSet ds);
        public delegate void HoldingDetailCallBack(System.Data.DataSet ds);
    }
}
