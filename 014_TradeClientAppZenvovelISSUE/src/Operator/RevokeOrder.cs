/*
 * Withdraws a batch of orders off the UI thread. WithDrawOrderLoad queues the list, and
 * WithDrawOrder sends each request in turn through the shared dataProcess, collects one result
 * line per order, then calls each callback once.
 */
using System.Collections;
using System.Threading;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE.Operator
{
    /// <summary>
    /// Withdraws orders on the thread pool. The result text goes to showResultCallBack; when an
    /// order was withdrawn, GlobalPend.Revorke is set and drawOrderReferech asks the page to reload.
    /// </summary>
    public class RevokeOrder
    {
        public ShowResultCallBack showResultCallBack;
        public DrawOrderReferech drawOrderReferech;

        /// <param name="withDrawOrderRequestVOList">WithDrawOrderRequestVO items.</param>
        public void WithDrawOrderLoad(ArrayList withDrawOrderRequestVOList)
        {
            // Returns at once, and the pool thread walks the same ArrayList instance the caller
            // passed in.
            ThreadPool.QueueUserWorkItem(new WaitCallback(WithDrawOrder), withDrawOrderRequestVOList);
        }

        private void WithDrawOrder(object list)
        {
            string result = string.Empty;
            // Each element is cast to WithDrawOrderRequestVO, and the orders are sent one after
            // another, never in parallel.
            foreach (WithDrawOrderRequestVO requestVO in (ArrayList)list)
            {
                ResponseVO responseVO = OperationManager.GetInstance().dataProcess.WithDrawOrder(requestVO);
                if (responseVO != null && responseVO.RetCode == 0)
                {
                    // Revorke is only set here and never cleared, so one success among failures
                    // still marks it.
                    GlobalPend.Revorke = true;
                    result += "挂单【" + requestVO.OrderNo + "】撤单成功！\n";
                }
                else
                {
                    // A null response adds the failure line with no server reason after it.
                    result += "挂单【" + requestVO.OrderNo + "】撤单失败！" + (responseVO == null ? string.Empty : responseVO.RetMessage) + "\n";
                }
            }
            if (showResultCallBack != null)
            {
                showResultCallBack(result);
            }
            // Called after every batch, whether or not any withdrawal succeeded, and both
            // callbacks run on the pool thread.
            if (drawOrderReferech != null)
            {
                drawOrderReferech();
            }
        }

        public delegate void ShowResultCallBack(string result);
        public delegate void DrawOrderReferech();
    }
}
