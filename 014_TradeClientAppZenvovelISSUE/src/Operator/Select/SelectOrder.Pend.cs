using System.Data;
using System.Threading;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeInterface.Zenvovel.ISSUE.Request;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Select
{
    /// <summary>
    /// 014's order queries beyond 006's copy: today's taken orders, the pending orders that match a
    /// prompt's order, and the state of one order.
    /// </summary>
    public partial class SelectOrder
    {
        public DayPickOrderCallBack dayPickOrderCallBack;
        public AllOrderCallBackSS allOrderCallBackSS;
        /// <summary>Asks the prompt dialog to query again (set by Promptorder).</summary>
        public refurbish Refurbish;

        public void QueryPickOrderInfoLoad()
        {
            OrderQueryRequestVO orderQueryRequestVO = new OrderQueryRequestVO();
            orderQueryRequestVO.UserID = GlobalPend.UserID;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryPickOrderInfo), orderQueryRequestVO);
        }

        private void QueryPickOrderInfo(object orderQueryRequestVO)
        {
            DataSet ds = OperationManager.GetInstance().dataProcess.QueryPickOrderInfo((OrderQueryRequestVO)orderQueryRequestVO);
            if (dayPickOrderCallBack != null)
            {
                dayPickOrderCallBack(ds);
            }
        }

        public void QueryAllOrderInfoLoadSS(PendingOrderQuerySSRequestVO requestVO)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryAllOrderInfoSS), requestVO);
        }

        private void QueryAllOrderInfoSS(object requestVO)
        {
            DataSet ds = OperationManager.GetInstance().dataProcess.QueryPendingOrderSS((PendingOrderQuerySSRequestVO)requestVO);
            if (allOrderCallBackSS != null)
            {
                allOrderCallBackSS(ds);
            }
        }

        /// <summary>1 when the order is filled, 2 when it was withdrawn, 0 otherwise.</summary>
        public int QueryIsHaveOrderNo(OrderQueryRequestVO orderQueryRequestVO, string orderNo)
        {
            return OperationManager.GetInstance().dataProcess.QueryOrderState(orderQueryRequestVO, orderNo);
        }

        public delegate void DayPickOrderCallBack(DataSet ds);
        public delegate void AllOrderCallBackSS(DataSet ds);
        public delegate void refurbish();
    }
}
