/*
 * Holds process-wide trading state in one instance. It keeps the query helpers (select*), the
 * order and revoke operators, the per-grid column configuration objects, and the current page and
 * tab. GetInstance creates the instance lazily under a lock, and the constructor builds the query
 * helpers. RefreshOrderInfo picks a query by CurrentPage and falls back to
 * TabMainSelectIndexChanged, which picks one by CurrentSelectIndex. QueryMarketInfo fills
 * GlobalPend.MarketHT with markets keyed by MarketID.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Manager
{
    public partial class OperationManager
    {
        /// <summary>
        /// Read by HoldingSum's double-click handler and by RefreshOrderInfo; it starts as None.
        /// </summary>
        public Zenvovel.ISSUE.MyControl.TreeOperator CurrentPage = TradeClientApp.Zenvovel.ISSUE.MyControl.TreeOperator.None;
        public Zenvovel.ISSUE.Operator.Select.SelectFundsInfo selectFundsInfo = null;
        public Zenvovel.ISSUE.Operator.Select.SelectHolding selectHolding = null;
        public Zenvovel.ISSUE.Operator.Select.SelectInvestorInfo selectInvestorInfo = null;
        public Zenvovel.ISSUE.Operator.Select.SelectOrder selectOrder = null;
        public Zenvovel.ISSUE.Operator.Select.SelectPreDelegate selectPreDelegate = null;
        public Zenvovel.ISSUE.Operator.Select.SelectTrade selectTrade = null;
        public RevokeOrder revoKeOrder = null;
        /// <summary>
        /// Chooses the query in TabMainSelectIndexChanged; it starts as None, which runs nothing.
        /// </summary>
        public RefreshQueryInfo CurrentSelectIndex = RefreshQueryInfo.None;
        public OrderOperate orderOperator = null;

        /// <summary>
        /// These configuration objects are created by field initialisers before the constructor
        /// body runs; HoldingSum reads holdingItemInfo to build its columns.
        /// </summary>
        public Zenvovel.ISSUE.Library.AllOrderItemInfo allOrderItemInfo = new TradeClientApp.Zenvovel.ISSUE.Library.AllOrderItemInfo();
        public Zenvovel.ISSUE.Library.HoldingItemInfo holdingItemInfo = new TradeClientApp.Zenvovel.ISSUE.Library.HoldingItemInfo();
        public Zenvovel.ISSUE.Library.HoldingDetailItemInfo holdingDetailItemInfo = new TradeClientApp.Zenvovel.ISSUE.Library.HoldingDetailItemInfo();
        public Zenvovel.ISSUE.Library.TradeItemInfo tradeItemInfo = new TradeClientApp.Zenvovel.ISSUE.Library.TradeItemInfo();
        public Zenvovel.ISSUE.Library.TradeSumItemInfo tradeSumItemInfo = new TradeClientApp.Zenvovel.ISSUE.Library.TradeSumItemInfo(); 
        public Zenvovel.ISSUE.Library.FundsItemInfo fundsItemInfo = new TradeClientApp.Zenvovel.ISSUE.Library.FundsItemInfo();
        public Zenvovel.ISSUE.Library.InvestorItemInfo investorItemInfo = new TradeClientApp.Zenvovel.ISSUE.Library.InvestorItemInfo();
        public Zenvovel.ISSUE.Library.PreOrderItemInfo preOrderItemInfo = new TradeClientApp.Zenvovel.ISSUE.Library.PreOrderItemInfo();
        public Zenvovel.ISSUE.Library.DataProcess dataProcess = new TradeClientApp.Zenvovel.ISSUE.Library.DataProcess();

        public OperationManager()
        {
            this.selectFundsInfo = new Zenvovel.ISSUE.Operator.Select.SelectFundsInfo();
            this.selectHolding = new Zenvovel.ISSUE.Operator.Select.SelectHolding();
            this.selectOrder = new Zenvovel.ISSUE.Operator.Select.SelectOrder();
            this.selectPreDelegate = new Zenvovel.ISSUE.Operator.Select.SelectPreDelegate();
            this.selectTrade = new Zenvovel.ISSUE.Operator.Select.SelectTrade();
            this.selectInvestorInfo = new Zenvovel.ISSUE.Operator.Select.SelectInvestorInfo();            
            revoKeOrder = new RevokeOrder();
            this.orderOperator = new OrderOperate();
        }
        /// <summary>
        /// volatile, so a thread reading outside the lock sees the instance only once it is fully
        /// assigned.
        /// </summary>
        private static volatile Operator.Manager.OperationManager operationManager = null;
        public static Operator.Manager.OperationManager GetInstance()
        {
            if (operationManager == null)
            {
                lock (typeof(Operator.Manager.OperationManager))
                {
                    if (operationManager == null)
                    {
                        // If the constructor throws, the exception is swallowed and GetInstance
                        // returns null; a later call tries again.
                        try
                        {
                            operationManager = new OperationManager();
                        }
                        catch (Exception) {}
                    }
                }
            }
            return operationManager;
        }

        /// <summary>
        /// 释放单例实例
        /// </summary>
        public void DispostOperationManager()
        {
            // Clears only the static reference, so the next GetInstance builds a new instance.
            // Objects that already hold the old instance, such as HoldingSum's field, keep using
            // it.
            if (operationManager != null) 
            {
                operationManager = null;
            }

            GC.SuppressFinalize(this);
        }

        #region TabManager
        // 收到子菜单刷新命令，刷新查询信息
        public void TabMainSelectIndexChanged()
        {
            // Only HoldingSum, TradeSum, AllOrder and FundInfo start a query; any other value does
            // nothing.
            switch (this.CurrentSelectIndex)
            {
                case RefreshQueryInfo.HoldingSum:
                    this.selectHolding.QueryHoldingInfoLoad();
                    break;
                case RefreshQueryInfo.TradeSum:
                    this.selectTrade.QueryTradeSumInfoLoad();
                    break;
                case RefreshQueryInfo.AllOrder:
                    this.selectOrder.QueryAllOrderInfoLoad();
                    break;
                case RefreshQueryInfo.FundInfo:
                    this.selectFundsInfo.QueryFundsInfoLoad();
                    break;
                default:
                    break;
            }
        }
        public void RefreshOrderInfo()
        {
            // Pages without a case of their own fall back to the tab-based refresh.
            switch (this.CurrentPage)
            {
                case Zenvovel.ISSUE.MyControl.TreeOperator.DayOrder:
                    this.selectOrder.QueryAllOrderInfoLoad();
                    break;
                case Zenvovel.ISSUE.MyControl.TreeOperator.OrderRevoke:
                    this.selectOrder.QueryOrderInfoLoad();
                    break;
                case Zenvovel.ISSUE.MyControl.TreeOperator.DayTrade:
                    this.selectTrade.QueryTradeInfoLoad();
                    break;
                case Zenvovel.ISSUE.MyControl.TreeOperator.Holding:
                    this.selectHolding.QueryHoldingDetailInfoLoad();
                    break;
                default:
                    TabMainSelectIndexChanged();
                    break;
            }             
        }

        public void QueryMarketInfo()
        {
            Hashtable ht = new Hashtable();

            TradeInterface.Zenvovel.ISSUE.DataVO.MarketQueryRequestVO marketQueryRequestVO
                = new TradeInterface.Zenvovel.ISSUE.DataVO.MarketQueryRequestVO();
            // The request carries only the logged-in UserID from GlobalPend.
            marketQueryRequestVO.UserID = Zenvovel.ISSUE.Library.GlobalPend.UserID;
            TradeInterface.Zenvovel.ISSUE.DataVO.MarketQueryResponseVO marketQueryResponseVO
                = Zenvovel.ISSUE.Library.GlobalPend.TradeLibrary.MarketQuery(marketQueryRequestVO);

            // The market list is read only when RetCode is zero; otherwise MarketHT is replaced by
            // an empty table.
            if (marketQueryResponseVO.RetCode == 0)
            {
                List<TradeInterface.Zenvovel.ISSUE.DataVO.MarkeInfo> lsMarket = marketQueryResponseVO.MarkeInfoList;
                for (int i = 0; i < lsMarket.Count; i++)
                {
                    // Hashtable.Add throws on a duplicate MarketID. The exception leaves the
                    // method before the assignment below, so MarketHT keeps its previous contents.
                    ht.Add(lsMarket[i].MarketID, lsMarket[i]);
                }
            }

            // Replaces the whole table instead of merging, so markets missing from this response
            // disappear.
            Zenvovel.ISSUE.Library.GlobalPend.MarketHT = ht;
        }
        #endregion
    }
}
