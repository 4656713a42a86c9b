/*
 * Queries orders for the current user on thread-pool threads. QueryAllOrderInfoLoad fetches
 * today's orders and hands the same DataSet to both allOrderCallBack and dayOrderCallBack.
 * QueryOrderInfoLoad fetches orders through a separate dataProcess call and hands the result to
 * revokeCallBack. Each callback runs on the pool thread and is skipped when null.
 */
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Library;
using System.Threading;
using System.Data;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Select
{
    public partial class SelectOrder
    {

        public AllOrderCallBack allOrderCallBack;

        public DayOrderCallBack dayOrderCallBack;

        public RevokeCallBack revokeCallBack;

        //查询所有当日委托单
        public void QueryAllOrderInfoLoad()
        {
            OrderQueryRequestVO orderQueryRequestVO = new OrderQueryRequestVO();
            // The request is built with GlobalPend.UserID as it stands when queued.
            orderQueryRequestVO.UserID = GlobalPend.UserID;
            WaitCallback callBack = new WaitCallback(QueryAllOrderInfo);
            ThreadPool.QueueUserWorkItem(callBack, orderQueryRequestVO);
        }

        public void QueryOrderInfoLoad()
        {
            OrderQueryRequestVO orderQueryRequestVO = new OrderQueryRequestVO();
            orderQueryRequestVO.UserID = GlobalPend.UserID;
            WaitCallback callBack = new WaitCallback(QueryOrderInfo);
            ThreadPool.QueueUserWorkItem(callBack, orderQueryRequestVO);
        }

        //查询所有当日委托单
        public void QueryAllOrderInfo(object _orderQueryRequestVO)
        {
            // Public, so it can also be called directly with an OrderQueryRequestVO; any other
            // argument fails the cast.
            OrderQueryRequestVO orderQueryRequestVO = (OrderQueryRequestVO)_orderQueryRequestVO;
            DataSet ds = OperationManager.GetInstance().dataProcess.QueryTodayOrderInfo(orderQueryRequestVO);
            if (allOrderCallBack != null)
            {
                // Both subscribers receive the same DataSet instance, so a change one makes is
                // visible to the other.
                allOrderCallBack(ds);
            }
            if (dayOrderCallBack != null)
            {
                dayOrderCallBack(ds);
            }
        }

        public void QueryOrderInfo(object _orderQueryRequestVO)
        {
            OrderQueryRequestVO orderQueryRequestVO = (OrderQueryRequestVO)_orderQueryRequestVO;
            // Uses QueryOrderInfo rather than QueryTodayOrderInfo; its result feeds only
            // revokeCallBack.
            DataSet ds = OperationManager.GetInstance().dataProcess.QueryOrderInfo(orderQueryRequestVO);
            if (revokeCallBack != null)
            {
                revokeCallBack(ds);
            }
        }

        public delegate void AllOrderCallBack(System.Data.DataSet ds);
        public delegate void DayOrderCallBack(System.Data.DataSet ds);
        public delegate void RevokeCallBack(System.Data.DataSet ds);
    }
}
