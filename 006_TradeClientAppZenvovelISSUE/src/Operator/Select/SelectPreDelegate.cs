/*
 * Loads the user's pre-placed orders from a per-user XML file on a thread-pool thread and passes a
 * DataTable to preDelegateCallBack. When more than one market is configured, rows are filtered by
 * the selected market and sorted by ID. Otherwise the first table is passed as read. The static
 * XmlPreDelegate keeps the most recently loaded file for other code.
 */
using System.Data;
using System.Threading;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Library;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Select
{
    //查询预埋单
    public class SelectPreDelegate
    {
        public PreDelegateCallBack preDelegateCallBack;
        /// <summary>
        /// Static, so each load replaces the instance every caller sees.
        /// </summary>
        public static XmlDataSet XmlPreDelegate;
        /// 启动加载预埋单信息的方法
        public void QueryPreDelegateInfoLoad()
        {
            WaitCallback callBack = new WaitCallback(QueryPreDelegateInfo);
            ThreadPool.QueueUserWorkItem(callBack, null);
        }

        /// 加载预埋单信息
        public void QueryPreDelegateInfo(object XsdPath)
        {
            // The file path joins the config folder, the user ID and the pre-order file name.
            XmlPreDelegate = new XmlDataSet(GlobalPend.ConfigPath + GlobalPend.UserID + GlobalPend.PreDelegateXml);
            DataSet ds = XmlPreDelegate.GetDataSetByXml();
            DataTable dt = null;

            if (GlobalPend.MarketHT.Count > 1)
            {
                string wherestr = string.Empty;

                // With no market selected, the filter stays empty and all rows come back sorted by
                // ID ascending.
                if (GlobalPend.queryMarketID != null && GlobalPend.queryMarketID.Length > 0)
                {
                    wherestr += " MarKet= '" + GlobalPend.queryMarketID + "'";
                }

                dt = XmlPreDelegate.GetDataViewByXml(wherestr, " ID asc").ToTable();
            }
            else
            {
                // With one market or none configured, no filter or sort is applied; dt stays null
                // if the file produced no data set.
                if (ds != null)
                {
                    dt = ds.Tables[0];
                }
            }

            // The callback may receive null, and it runs on the pool thread.
            if (preDelegateCallBack != null)
            {
                preDelegateCallBack(dt);
            }
        }
        public delegate void PreDelegateCallBack(System.Data.DataTable ds);
    }
}
