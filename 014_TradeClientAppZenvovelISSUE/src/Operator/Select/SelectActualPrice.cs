/*
 * Runs the actual price query off the UI thread. QueryActualPriceInfoLoad builds a request from
 * GlobalPend.UserID and queues QueryActualPriceInfo on the thread pool. That method fetches a
 * DataSet and hands it to actualPriceCallBack on the pool thread, so a receiver must marshal to
 * the UI itself. With no callback set, the result is dropped.
 */
using System.Data;
using System.Windows.Forms;
using System.Threading;

using TradeInterface.Zenvovel.ISSUE.DataVO;
using ToolsLibrary;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Select
{
    public class SelectActualPrice
    {
          
        public delegate void ActualPriceCallBack(DataSet ds);
        /// <summary>
        /// A single slot; ActualPrice's constructor fills it.
        /// </summary>
        public ActualPriceCallBack actualPriceCallBack=null;
        public void QueryActualPriceInfoLoad()
        {
            ActualPriceQueryRequestVO actualPriceQueryRequestVO = new ActualPriceQueryRequestVO();
            actualPriceQueryRequestVO.UserID = GlobalPend.UserID;

            ThreadPool.QueueUserWorkItem(   new WaitCallback(QueryActualPriceInfo), actualPriceQueryRequestVO);
        }
        private void QueryActualPriceInfo(object _actualPriceQueryRequestVO)
        {

           
            ActualPriceQueryRequestVO actualPriceQueryRequestVO = (ActualPriceQueryRequestVO)_actualPriceQueryRequestVO;

            // Runs synchronously on the pool thread.
            DataSet ds =OperationManager.GetInstance().dataProcess.QueryActualPriceInfo(actualPriceQueryRequestVO);

            if (actualPriceCallBack != null)
            {
                actualPriceCallBack(ds);
            }
        }
    }
}
