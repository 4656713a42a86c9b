/*
 * Fetches investor information on a thread-pool thread through the dataProcess of
 * OperationManager.GetInstance() and passes the result to invsetorCallBack when one is set, so the
 * callback runs off the UI thread and must marshal any control updates itself.
 */
#region
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using System.Threading;
using TradeInterface.Zenvovel.ISSUE.DataVO;
#endregion

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Select
{
    public class SelectInvestorInfo
    {
        public delegate void InvestorCallBack(InvestorInfoResponseVO investorInfoResponseVO);
        public InvestorCallBack invsetorCallBack = null;

        public void InvestorInfoLoad()
        {
            WaitCallback stockinfoQuery = new WaitCallback(QueryInvestorInfo);
            ThreadPool.QueueUserWorkItem(stockinfoQuery);
        }

        private void QueryInvestorInfo(object userid)
        {
            InvestorInfoResponseVO investorInfoResponseVO=OperationManager.GetInstance().dataProcess.GetInvestorInfo();

            if (invsetorCallBack != null)
            {
                invsetorCallBack(investorInfoResponseVO);
            }
        }
    }
}
