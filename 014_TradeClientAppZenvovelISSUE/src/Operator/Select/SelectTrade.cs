/*
 * Runs the trade queries off the UI thread. Each Load method builds a request for
 * GlobalPend.UserID and queues a worker, and the worker asks the shared dataProcess for a DataSet
 * and passes it to the matching callback field if one is set. Today's trades and taken-order
 * trades share one dataProcess call and differ only in the mode number passed to it.
 */
using System.Data;
using System.Threading;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeInterface.Zenvovel.ISSUE.Request;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Select
{
    /// <summary>
    /// Queries of today's trades, taken-order trades and trade totals. Each runs on the thread
    /// pool and hands its table to the page's callback, which must marshal to the UI thread.
    /// </summary>
    public class SelectTrade
    {
        public TradeCallBack tradeCallBack;
        public PickTradeCallBack pickTradeCallBack;
        public TradeSumCallBack tradeSumCallBack;

        /// <summary>
        /// A new request per call, so queued queries never share one object.
        /// </summary>
        private TradeQueryRequestVO NewRequest()
        {
            TradeQueryRequestVO requestVO = new TradeQueryRequestVO();
            requestVO.UserID = GlobalPend.UserID;
            return requestVO;
        }

        public void QueryTradeInfoLoad()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryTradeInfo), NewRequest());
        }

        private void QueryTradeInfo(object requestVO)
        {
            // Mode 1 here and mode 2 in QueryPickTradeInfo, with the same request type serving
            // both.
            DataSet ds = OperationManager.GetInstance().dataProcess.QueryTradeInfo((TradeQueryRequestVO)requestVO, 1);
            // The callback field is read when the worker runs, so a callback set after the Load
            // call still receives the table; when none is set, the result is dropped.
            if (tradeCallBack != null)
            {
                tradeCallBack(ds);
            }
        }

        public void QueryPickTradeInfoLoad()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryPickTradeInfo), NewRequest());
        }

        private void QueryPickTradeInfo(object requestVO)
        {
            DataSet ds = OperationManager.GetInstance().dataProcess.QueryTradeInfo((TradeQueryRequestVO)requestVO, 2);
            if (pickTradeCallBack != null)
            {
                pickTradeCallBack(ds);
            }
        }

        public void QueryTradeSumInfoLoad()
        {
            TradeSumQueryRequestVO requestVO = new TradeSumQueryRequestVO();
            requestVO.UserID = GlobalPend.UserID;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryTradeSumInfo), requestVO);
        }

        private void QueryTradeSumInfo(object requestVO)
        {
            DataSet ds = OperationManager.GetInstance().dataProcess.QueryTradeSumInfo((TradeSumQueryRequestVO)requestVO);
            if (tradeSumCallBack != null)
            {
                tradeSumCallBack(ds);
            }
        }

        public delegate void TradeCallBack(DataSet ds);
        public delegate void PickTradeCallBack(DataSet ds);
        public delegate void TradeSumCallBack(DataSet ds);
    }
}
