/*
 * Runs the form's background queries and fills their grids. The F4 and F10 queries are queued to
 * the thread pool with a per-name AutoResetEvent, fetched off the UI thread, then posted back with
 * BeginInvoke to fill methods that filter, sort, label and size the grids. The F10 result is also
 * kept as a shared DataSet under LockDIDataTableF10, which quote updates later recompute floating
 * P/L into. The F5 fill first writes current quotes into the held positions' ClosePrice. The
 * holdings header method labels, formats and hides columns of the main grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MELNOTOR.Log;
using TradeClientApp.Zenvovel.OTC.Library;
using TradeInterface.Zenvovel.OTC.DataVO;

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// The members of TMainForm that the other pieces use and no piece holds: the events' backing
    /// fields, the load progress callback, the F4 trade query, the F5 holdings fill and update,
    /// the F10 customer-order query and update, and the main holdings grid's column texts.
    /// </summary>
    public partial class TMainForm
    {
        private RefreshHQHanlder b;
        private InitDataMainForm c;
        private InitTradeCtrlMenuEnabled d;
        private ReLoadHanlder f;
        private EventHandler h;
        private LogOut i;
        private LockTree j;
        /// <summary>Raised when a re-login fails or the user chooses to leave after a disconnect.</summary>
        public IdentityEvent m_IdentityEvent;
        /// <summary>Raised on lock (false) and unlock (true).</summary>
        public LockSetEvent mLockSetEvent;
        /// <summary>Reports Initdata's progress: a message and the step to add.</summary>
        public InvokeThreadHandler InvokeThread;

        #region F4 成交查询
        /// <summary>
        /// Sets the three F4 filter labels from the resource strings and then fills their combo
        /// boxes; an exception is logged, and the steps after it are skipped.
        /// </summary>
        private void InitComboxLableF4()
        {
            try
            {
                lbCommodityF4.Text = Global.m_PMESResourceManager.GetString("PMESStr_LC_LABLECOMMODITY");
                lbBuySellF4.Text = Global.m_PMESResourceManager.GetString("PMESStr_OI_SELLBUY");
                lbSettleBasisF4F4.Text = Global.m_PMESResourceManager.GetString("PMESStr_TI_SETTLEBASIS");
                BindCommodityF4();
                BindBuySellF4();
                BindSettleBasisF4();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Starts the F4 trade query for the signed-in user without blocking the UI. The controls
        /// are disabled with a status text, and the work runs on a thread-pool thread that later
        /// hands its DataSet to FillTradeInfoDataGridF4, which turns them back on.
        /// </summary>
        private void DelegateLoadOIF4()
        {
            try
            {
                TradeQueryRequestVO req = new TradeQueryRequestVO();
                req.UserID = Global.UserID;
                // Kept in a field because the worker thread reads it when it calls BeginInvoke.
                callFillTradeInfoF4DataGrid = new CallbackTradeInfoF4DataGrid(FillTradeInfoDataGridF4);
                EnableControls(false, "数据查询中");
                ThreadPoolParameter parameter = new ThreadPoolParameter();
                // The event is created once per query name and reused by later calls; it starts
                // signalled.
                if (!DictionarySemaphore.ContainsKey("DelegateLoadOIF4"))
                {
                    DictionarySemaphore.Add("DelegateLoadOIF4", new AutoResetEvent(true));
                }
                parameter.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadOIF4"];
                parameter.obj = req;
                ThreadPool.QueueUserWorkItem(new WaitCallback(QueryTradeInfoF4), parameter);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Worker for the F4 query on a thread-pool thread. finally sets the query's event and
        /// clears FillTradeInfoDataGridF4flag, whether the query returned or threw.
        /// </summary>
        private void QueryTradeInfoF4(object state)
        {
            AutoResetEvent semaphore = null;
            try
            {
                if (FillTradeInfoDataGridF4flag)
                {
                    return;
                }
                FillTradeInfoDataGridF4flag = true;
                ThreadPoolParameter parameter = (ThreadPoolParameter)state;
                semaphore = parameter.Semaphores;
                // Reset marks the query as running; the Set in finally signals that it is done.
                semaphore.Reset();
                DataSet trades = dataProcess.QueryTradeInfo((TradeQueryRequestVO)parameter.obj);
                HandleCreated();
                // BeginInvoke posts the fill to the UI thread, where the grid may be touched; this
                // thread goes on to its finally without waiting for the fill.
                this.BeginInvoke(callFillTradeInfoF4DataGrid, new object[] { trades });
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                if (semaphore != null)
                {
                    semaphore.Set();
                }
                FillTradeInfoDataGridF4flag = false;
            }
        }

        /// <summary>Shows the trades that match the F4 filters (commodity, side, settle basis), newest first.</summary>
        private void FillTradeInfoDataGridF4(DataSet trades)
        {
            try
            {
                // The filter starts as an always-true expression, so each chosen filter can be
                // appended with " and ...". Index 0 of each combo box means no filter. For
                // example, only a side with key 1 chosen gives " 1=1  and BuySellVal = '1'".
                string select = " 1=1 ";
                if (cbCommodityF4.SelectedIndex > 0)
                {
                    select += " and CommodityID = '" + ((CBListItem)cbCommodityF4.SelectedItem).Key + "'";
                }
                if (cbBuySellF4.SelectedIndex > 0)
                {
                    select += " and BuySellVal = '" + ((CBListItem)cbBuySellF4.SelectedItem).Key + "'";
                }
                if (cbSettleBasisF4.SelectedIndex > 0)
                {
                    select += " and SettleBasisVal = '" + ((CBListItem)cbSettleBasisF4.SelectedItem).Key + "'";
                }
                if (trades != null)
                {
                    // The filter, the sort column TradeNo and the direction Desc go to
                    // DataTableSort, and the grid shows the returned table's view.
                    DataTable dt = DataTableSort(trades.Tables["Trade"], select, "TradeNo", "Desc");
                    dvgTradeInfo.DataSource = dt.DefaultView;
                    AddScrollV(TradeInfoScrollV, gbTradeInfo, dvgTradeInfo);
                    // The total height is the header plus every row's height. The per-row unit is
                    // that total minus the header, divided by the row count, and the count check
                    // keeps the divisor above zero. For example, a 25-pixel header and four
                    // 22-pixel rows give 113 and a unit of 22.
                    TradeInfoHeight = dvgTradeInfo.ColumnHeadersHeight;
                    foreach (DataGridViewRow row in dvgTradeInfo.Rows)
                    {
                        TradeInfoHeight += row.Height;
                    }
                    if (dvgTradeInfo.Rows.Count > 0)
                    {
                        TradeInfoHeightUnit = (TradeInfoHeight - dvgTradeInfo.ColumnHeadersHeight) / dvgTradeInfo.Rows.Count;
                        TradeInfoScrollV.SetPosition(TradeInfoHeight, TradeInfoHeightUnit, dvgTradeInfo.Height - 3, 0);
                    }
                }
                // These steps run even when trades is null. The header loop pairs columns[k] with
                // keys[k], so both arrays must keep the same length and order.
                gbTradeInfo.Text = Global.m_PMESResourceManager.GetString("PMESStr_F4_TAB_TEXT");
                string[] columns = { "TradeNo", "OrderNo", "CommodityName", "BuySell", "SettleBasis", "TradeQuantity", "OpenpRice", "HoldPrice", "ClosePrice", "TransferPL", "Fee", "OrderTime", "TradeTime" };
                string[] keys = { "TI_TRADENO", "TI_ORDERNO", "CO_COMMODITYNAME", "OI_SELLBUY", "TI_SETTLEBASIS", "OI_TRADEQUANTITY", "TI_OPENPRICE", "HDI_HOLDPRICE", "TI_TRADEDEALPRICE", "TI_TRANSFERPL", "TI_FEE", "TI_OPENTIME", "TI_TRADETIME" };
                for (int k = 0; k < columns.Length; k++)
                {
                    dvgTradeInfo.Columns[columns[k]].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + keys[k]);
                }
                // These three code columns serve only the filter above, so they are hidden.
                dvgTradeInfo.Columns["CommodityID"].Visible = false;
                dvgTradeInfo.Columns["BuySellVal"].Visible = false;
                dvgTradeInfo.Columns["SettleBasisVal"].Visible = false;
                SetDataGridColumnBySettleBasis();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            // Outside the try, so the controls and the query button are enabled again even when
            // filling failed.
            EnableControls(true, "");
            btSelectF4.Enabled = true;
        }
        #endregion

        #region F5 持仓明细
        /// <summary>
        /// Fills the F5 positions grid on the UI thread. Current quotes are written into the shared
        /// F5 table first. The grid then binds to the HDIDetatable view, sorted by HoldingID
        /// descending, and the scroll heights are computed the same way as in the F4 fill.
        /// </summary>
        private void FillHoldingDataGridF5(DataSet holdingDetailInfo)
        {
            try
            {
                if (holdingDetailInfo != null)
                {
                    UpDataHoldingDetailInfoF5();
                    dgvHoldingDetailInfoF5.DataSource = holdingDetailInfo.Tables["HDIDetatable"].DefaultView;
                    // Sort is set on the view after binding. The grid follows its view, so the
                    // rows still show the highest HoldingID first.
                    holdingDetailInfo.Tables["HDIDetatable"].DefaultView.Sort = "HoldingID desc ";
                    AddScrollV(HoldingDetailInfoF5ScrollV, gbHoldingDetailInfoF5, dgvHoldingDetailInfoF5);
                    HoldingDetailInfoF5Height = dgvHoldingDetailInfoF5.ColumnHeadersHeight;
                    foreach (DataGridViewRow row in dgvHoldingDetailInfoF5.Rows)
                    {
                        HoldingDetailInfoF5Height += row.Height;
                    }
                    if (dgvHoldingDetailInfoF5.Rows.Count > 0)
                    {
                        HoldingDetailInfoF5HeightUnit = (HoldingDetailInfoF5Height - dgvHoldingDetailInfoF5.ColumnHeadersHeight) / dgvHoldingDetailInfoF5.Rows.Count;
                        HoldingDetailInfoF5ScrollV.SetPosition(HoldingDetailInfoF5Height, HoldingDetailInfoF5HeightUnit, dgvHoldingDetailInfoF5.Height - 3, 0);
                    }
                }
                gbHoldingDetailInfoF5.Text = Global.m_PMESResourceManager.GetString("PMESStr_F5_TAB_TEXT");
                SetHDIF5DataGridColText();
                // Clears the selection so that no row shows as selected after a refill.
                dgvHoldingDetailInfoF5.ClearSelection();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            // Runs after the catch, so the controls are enabled again even if filling failed.
            EnableControls(true, "");
        }

        /// <summary>Puts the current quote (bid for a buy, ask for a sell) into the F5 positions' ClosePrice.</summary>
        private void UpDataHoldingDetailInfoF5()
        {
            // Only the reference to the agency or the plain quote dictionary is taken under its
            // lock; the entries are read after that lock is released.
            Dictionary<string, CommData> quotes;
            if (dataProcess.IsAgency)
            {
                lock (Global.AgencyHQCommDataLock) { quotes = Global.gAgencyHQCommData; }
            }
            else
            {
                lock (Global.HQCommDataLock) { quotes = Global.gHQCommData; }
            }
            // Nothing is written until both the quotes and the F5 table exist.
            if (quotes == null || _HDIDataTableF5 == null)
            {
                return;
            }
            // LockDIDataTableF5 keeps other holders of this lock away from the F5 table while its
            // rows change.
            lock (LockDIDataTableF5)
            {
                foreach (DataRow dr in _HDIDataTableF5.Tables["HDIDetatable"].Rows)
                {
                    string commodityID = dr["CommodityID"].ToString();
                    // Deleted rows and commodities without a quote are left alone, so those
                    // positions keep their previous ClosePrice.
                    if (dr.RowState != DataRowState.Deleted && quotes.ContainsKey(commodityID))
                    {
                        // A row whose BuySell text equals the Buy value gets the quote's
                        // SellPrice; every other row gets its BuyPrice.
                        dr["ClosePrice"] = dr["BuySell"].ToString() == ((int)BuySell.Buy).ToString("d") ? quotes[commodityID].SellPrice : quotes[commodityID].BuyPrice;
                    }
                }
            }
        }
        #endregion

        #region F10 客户下单情况
        /// <summary>
        /// Worker for the F10 query on a thread-pool thread. It fetches the customer orders, stores
        /// them as the shared F10 table, and posts the same DataSet to the UI thread through
        /// callbackCustomerOrderF10DataGrid. finally sets the event and clears
        /// UpdateCustomerOrderF10flag whether or not the query threw.
        /// </summary>
        private void QueryCustomerOrderF10(object state)
        {
            AutoResetEvent semaphore = null;
            try
            {
                ThreadPoolParameter parameter = (ThreadPoolParameter)state;
                semaphore = parameter.Semaphores;
                semaphore.Reset();
                DataSet customerOrder = dataProcess.QueryCustomerOrderInfo((CustomerOrderQueryRequestVO)parameter.obj);
                // The swap takes the same lock as UpdateCustomerOrderF10, so that method never
                // walks a table while it is being replaced.
                lock (LockDIDataTableF10)
                {
                    _HDIDataTableF10 = customerOrder;
                }
                HandleCreated();
                this.BeginInvoke(callbackCustomerOrderF10DataGrid, new object[] { customerOrder });
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                if (semaphore != null)
                {
                    semaphore.Set();
                }
                UpdateCustomerOrderF10flag = false;
            }
        }

        /// <summary>
        /// Binds the F10 grid to the tCustomerOrder table and then recomputes that table's floats.
        /// The table is the same object as the shared F10 table, so the new values show in the
        /// bound grid.
        /// </summary>
        private void FillCustomerOrderDataGridF10(DataSet customerOrder)
        {
            try
            {
                if (customerOrder != null)
                {
                    dgvCustomerOrderF10.DataSource = customerOrder.Tables["tCustomerOrder"];
                    UpdateCustomerOrderF10();
                }
                SetCOF10DataGridColText();
                dgvCustomerOrderF10.ClearSelection();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Entry point for F10 quote updates from any thread. It posts UpdateCustomerOrderF10 to
        /// the UI thread, where the table bound to the grid may be changed.
        /// </summary>
        private void UpdateCustomerOrderF10HQ()
        {
            callbackUpdateCustomerOrderF10HQ = new CallbackUpdateCustomerOrderF10HQ(UpdateCustomerOrderF10);
            HandleCreated();
            this.BeginInvoke(callbackUpdateCustomerOrderF10HQ);
        }

        /// <summary>
        /// The customers' floating P/L by commodity from the current quotes: buys at the bid, sells
        /// at the ask, times the contract size; kept for the member funds view (F10 second grid).
        /// </summary>
        private void UpdateCustomerOrderF10()
        {
            try
            {
                Dictionary<string, CommData> quotes;
                // Unlike the F5 update, this always reads the plain quote dictionary and never the
                // agency one.
                lock (Global.HQCommDataLock) { quotes = Global.gHQCommData; }
                if (quotes == null || _HDIDataTableF10 == null || Global.CommodityData == null)
                {
                    return;
                }
                lock (LockDIDataTableF10)
                {
                    foreach (DataRow dr in _HDIDataTableF10.Tables["tCustomerOrder"].Rows)
                    {
                        string commodityID = dr["CommodityID"].ToString();
                        // Rows whose commodity has no quote or no commodity record are skipped and
                        // keep their last floats.
                        if (!quotes.ContainsKey(commodityID) || !Global.CommodityData.ContainsKey(commodityID))
                        {
                            continue;
                        }
                        double size = Global.CommodityData[commodityID].CtrtSize;
                        // Example: SellPrice 102, BuyPrice 101, a buy average of 100 with 2 lots,
                        // a sell average of 104 with 1 lot, and a contract size of 10. Then
                        // BuyFloat = (102-100)*2*10 = 40, SellFloat = (104-101)*1*10 = 30, and
                        // Float = 70. The casts need the cells to hold double values.
                        double buyFloat = (quotes[commodityID].SellPrice - (double)dr["BuyAveragePrice"]) * (double)dr["BuyQuantity"] * size;
                        double sellFloat = ((double)dr["SellAveragePrice"] - quotes[commodityID].BuyPrice) * (double)dr["SellQuantity"] * size;
                        dr["BuyFloat"] = buyFloat;
                        dr["SellFloat"] = sellFloat;
                        dr["Float"] = buyFloat + sellFloat;
                        // The same total is stored per commodity under a lock on the table itself;
                        // a commodity with several rows keeps the last row's total.
                        lock (_CustomerOrderHashtable)
                        {
                            _CustomerOrderHashtable[commodityID] = buyFloat + sellFloat;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion

        /// <summary>The main (F2) holdings grid's headers; code columns hidden.</summary>
        private void SetHDIDataGridColText()
        {
            try
            {
                // columns[k] gets the resource text PMESStr_ plus keys[k], so both arrays must
                // keep the same length and order. Programmatic sort mode stops the grid from
                // sorting by itself on a header click.
                string[] columns = { "HoldingID", "CommodityName", "BuySellText", "OpenQuantity", "HoldingQuantity", "OpenPrice", "HoldPrice", "ClosePrice", "StopLossShow", "StopProfitShow", "HoldingFloat", "FloatingPrice", "TotalFloat", "Bail", "OrderTime", "OtherID" };
                string[] keys = { "HDI_HOLDINGIDID", "CO_COMMODITYNAME", "OI_SELLBUY", "HDI_OPENQUANTITY", "HDI_HOLDINGQUANTITY", "HDI_OPENPRICE", "HDI_HOLDPRICE", "HDI_CLOSEPRICE", "HDI_STOPLOSS", "HDI_STOPPROFIT", "HDI_HOLDINGFLOAT", "HDI_FLOATINGPRICE", "HDI_TOTALFLOAT", "HDI_MAR", "HDI_ORDERTIME", "HDI_OTHERID" };
                for (int k = 0; k < columns.Length; k++)
                {
                    dgvHoldingDetailInfo.Columns[columns[k]].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + keys[k]);
                    dgvHoldingDetailInfo.Columns[columns[k]].SortMode = DataGridViewColumnSortMode.Programmatic;
                }
                // f2 shows prices with two decimals and no group separators. The money columns use
                // n2, which adds separators: 12345.6 shows as 12,345.60 under an en-US culture.
                foreach (string column in new string[] { "OpenPrice", "HoldPrice", "ClosePrice" })
                {
                    dgvHoldingDetailInfo.Columns[column].DefaultCellStyle.Format = "f2";
                }
                foreach (string column in new string[] { "HoldingFloat", "FloatingPrice", "TotalFloat", "Bail" })
                {
                    dgvHoldingDetailInfo.Columns[column].DefaultCellStyle.Format = "n2";
                }
                // OtherID shows only for the Member identity.
                dgvHoldingDetailInfo.Columns["OtherID"].Visible = Identity.Member == dataProcess.sIdentity;
                foreach (string column in new string[] { "CommodityID", "BuySell", "StopLoss", "StopProfit", "CommPrice", "AgentID", "UnitQty", "AutoID" })
                {
                    // Only these hidden columns are checked with Contains. If a labelled column
                    // above is absent, it throws, the catch logs it, and the later steps are not
                    // done.
                    if (dgvHoldingDetailInfo.Columns.Contains(column))
                    {
                        dgvHoldingDetailInfo.Columns[column].Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
    }
}
