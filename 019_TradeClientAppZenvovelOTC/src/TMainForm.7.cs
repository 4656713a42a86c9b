/*
 * Configures two data grids and loads holdings, orders and funds on background threads, then shows
 * the results on the UI thread. Each DelegateLoad method can disable the controls, gets or creates
 * an AutoResetEvent stored in DictionarySemaphore under its own name, and queues a worker on the
 * ThreadPool with a ThreadPoolParameter. The workers reset that event, call dataProcess, and use
 * BeginInvoke to pass the DataSet to a fill method on the UI thread. Their finally blocks set the
 * event again and clear the busy flags. The fill methods bind the data, apply the column settings,
 * restore sorting and selection, and enable the controls again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MELNOTOR.Log;
using TradeClientApp.Zenvovel.OTC;
using TradeClientApp.Zenvovel.OTC.Library;
using TradeInterface.Zenvovel.OTC;
using TradeInterface.Zenvovel.OTC.DataVO;

namespace TradeClientApp.Zenvovel.OTC
{
    public partial class TMainForm : Form
    {
        /// <summary>
        /// Sets the header text, alignment, number format, sort mode and visibility of the order
        /// grid's columns, so it must run after the columns exist, that is, after binding. Each
        /// header comes from Global.m_PMESResourceManager under the key "PMESStr_" plus a suffix.
        /// The column indexer returns null for an unknown name, so a missing column throws at its
        /// first member access. The catch then logs it, and the columns after that point stay
        /// unconfigured.
        /// </summary>
        private void SetOIDataGridColText()
        {
            try
            {
                // The column's style is read, changed and assigned back, so alignment and format
                // are set on that column's default style.
                DataGridViewCellStyle cellStyle = dgvOrderInfo.Columns["OrderNo"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvOrderInfo.Columns["OrderNo"].DefaultCellStyle = cellStyle;
                dgvOrderInfo.Columns["OrderNo"].HeaderText =  Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "OI_ORDERNO"));
                // Programmatic sort mode stops a header click from sorting by itself. Sorting
                // happens only from code, such as the Sort call in FillHoldingDataGrid.
                dgvOrderInfo.Columns["OrderNo"].SortMode = DataGridViewColumnSortMode.Programmatic;

                cellStyle = dgvOrderInfo.Columns["CommodityName"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvOrderInfo.Columns["CommodityName"].DefaultCellStyle = cellStyle;
                dgvOrderInfo.Columns["CommodityName"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "CO_COMMODITYNAME"));
                dgvOrderInfo.Columns["CommodityName"].SortMode = DataGridViewColumnSortMode.Programmatic;

                cellStyle = dgvOrderInfo.Columns["SellBuy"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvOrderInfo.Columns["SellBuy"].DefaultCellStyle = cellStyle;
                dgvOrderInfo.Columns["SellBuy"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "OI_SELLBUY"));
                dgvOrderInfo.Columns["SellBuy"].SortMode = DataGridViewColumnSortMode.Programmatic;

                cellStyle = dgvOrderInfo.Columns["TradeQuantity"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvOrderInfo.Columns["TradeQuantity"].DefaultCellStyle = cellStyle;
                dgvOrderInfo.Columns["TradeQuantity"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "OI_TRADEQUANTITY"));
                dgvOrderInfo.Columns["TradeQuantity"].SortMode = DataGridViewColumnSortMode.Programmatic;

                cellStyle = dgvOrderInfo.Columns["OrderPrice"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // "f2" gives fixed-point with two decimals and no group separators, so 1234.5
                // shows as "1234.50".
                cellStyle.Format = "f2";
                dgvOrderInfo.Columns["OrderPrice"].DefaultCellStyle = cellStyle;
                dgvOrderInfo.Columns["OrderPrice"].HeaderText= Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "OI_ORDERPRICE"));
                dgvOrderInfo.Columns["OrderPrice"].SortMode = DataGridViewColumnSortMode.Programmatic;

                cellStyle = dgvOrderInfo.Columns["StopLoss"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                cellStyle.Format = "f2";
                dgvOrderInfo.Columns["StopLoss"].DefaultCellStyle = cellStyle;
                dgvOrderInfo.Columns["StopLoss"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "OI_STOPLOSS"));
                dgvOrderInfo.Columns["StopLoss"].SortMode = DataGridViewColumnSortMode.Programmatic;

                // StopLossShow uses the same OI_STOPLOSS header as StopLoss. It has no format
                // string, so its values appear as they are. StopLoss itself is hidden further
                // down, which leaves only this column visible under that header.
                cellStyle = dgvOrderInfo.Columns["StopLossShow"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvOrderInfo.Columns["StopLossShow"].DefaultCellStyle = cellStyle;
                dgvOrderInfo.Columns["StopLossShow"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "OI_STOPLOSS"));
                dgvOrderInfo.Columns["StopLossShow"].SortMode = DataGridViewColumnSortMode.Programmatic;

                cellStyle = dgvOrderInfo.Columns["StopProfit"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                cellStyle.Format = "f2";
                dgvOrderInfo.Columns["StopProfit"].DefaultCellStyle = cellStyle;
                dgvOrderInfo.Columns["StopProfit"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "OI_STOPPROFIT"));
                dgvOrderInfo.Columns["StopProfit"].SortMode = DataGridViewColumnSortMode.Programmatic;

                cellStyle = dgvOrderInfo.Columns["StopProfitShow"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvOrderInfo.Columns["StopProfitShow"].DefaultCellStyle = cellStyle;
                dgvOrderInfo.Columns["StopProfitShow"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "OI_STOPPROFIT"));
                dgvOrderInfo.Columns["StopProfitShow"].SortMode = DataGridViewColumnSortMode.Programmatic;

                cellStyle = dgvOrderInfo.Columns["FrozenMargin"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // "n2" adds group separators, so 1234.5 shows as "1,234.50" in a culture that uses
                // commas.
                cellStyle.Format = "n2";
                dgvOrderInfo.Columns["FrozenMargin"].DefaultCellStyle = cellStyle;
                dgvOrderInfo.Columns["FrozenMargin"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_FROZENFUND"));
                dgvOrderInfo.Columns["FrozenMargin"].SortMode = DataGridViewColumnSortMode.Programmatic;

                cellStyle = dgvOrderInfo.Columns["FrozenFee"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                cellStyle.Format = "n2";
                dgvOrderInfo.Columns["FrozenFee"].DefaultCellStyle = cellStyle;
                dgvOrderInfo.Columns["FrozenFee"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "AI_ORDERFROZEN"));
                dgvOrderInfo.Columns["FrozenFee"].SortMode = DataGridViewColumnSortMode.Programmatic;

                cellStyle = dgvOrderInfo.Columns["Time"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvOrderInfo.Columns["Time"].DefaultCellStyle = cellStyle;
                dgvOrderInfo.Columns["Time"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "OI_TIME"));
                dgvOrderInfo.Columns["Time"].SortMode = DataGridViewColumnSortMode.Programmatic;

                cellStyle = dgvOrderInfo.Columns["OrderInfoState"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvOrderInfo.Columns["OrderInfoState"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "OI_ORDERINFOSTATE"));
                dgvOrderInfo.Columns["OrderInfoState"].SortMode = DataGridViewColumnSortMode.Programmatic;

                cellStyle = dgvOrderInfo.Columns["OrderType"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvOrderInfo.Columns["OrderType"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "OI_TRADETYPE"));
                dgvOrderInfo.Columns["OrderType"].SortMode = DataGridViewColumnSortMode.Programmatic;

                // These value columns stay in the bound data but are hidden. Their headers are
                // plain literals, not resource strings, because they are never shown.
                dgvOrderInfo.Columns["CommodityID"].HeaderText = "CommodityID";
                dgvOrderInfo.Columns["CommodityID"].Visible = false;

                dgvOrderInfo.Columns["OrderInfoStateVal"].HeaderText = "State";
                dgvOrderInfo.Columns["OrderInfoStateVal"].Visible = false;

                dgvOrderInfo.Columns["OrderTypeVal"].HeaderText = "OrderInfoTypeVal";
                dgvOrderInfo.Columns["OrderTypeVal"].Visible = false;

                dgvOrderInfo.Columns["BuySellVal"].HeaderText = "BuySellVal";
                dgvOrderInfo.Columns["BuySellVal"].Visible = false;

                // StopProfit and StopLoss are formatted above but hidden here, so users see the
                // *Show columns in their place.
                dgvOrderInfo.Columns["StopProfit"].Visible = false;

                dgvOrderInfo.Columns["StopLoss"].Visible = false;

                dgvOrderInfo.Columns["SettleBasisVal"].Visible = false;

                dgvOrderInfo.Columns["SettleBasis"].Visible = false;

                dgvOrderInfo.Columns["HoldingNo"].Visible = false;

                cellStyle = dgvOrderInfo.Columns["AgentID"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvOrderInfo.Columns["AgentID"].DefaultCellStyle = cellStyle;
                // The key is passed whole here; it is the same string the Format pattern above
                // would build. AgentID is styled but hidden.
                dgvOrderInfo.Columns["AgentID"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_AGENTID");
                dgvOrderInfo.Columns["AgentID"].Visible = false;
            }
            catch (Exception E)
            {
                Logger.wirte(E);
            }
        }

        /// <summary>
        /// Configures the funds grid the same way. Every visible money column gets right alignment,
        /// "n2" format and a fixed width of 100. The resource key for each header is given directly
        /// and is not built from the column name.
        /// </summary>
        private void SetFIDataGridColText()
        {
            try
            {
                DataGridViewCellStyle cellStyle = dgvFirmInfo.Columns["FirmName"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFirmInfo.Columns["FirmName"].DefaultCellStyle = cellStyle;
                dgvFirmInfo.Columns["FirmName"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_ACCFUND"));
                dgvFirmInfo.Columns["FirmName"].Width = 100;

                cellStyle = dgvFirmInfo.Columns["InitFund"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                cellStyle.Format = "n2";
                dgvFirmInfo.Columns["InitFund"].DefaultCellStyle = cellStyle;
                dgvFirmInfo.Columns["InitFund"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_TOTALFUNDS"));
                dgvFirmInfo.Columns["InitFund"].Width = 100;

                cellStyle = dgvFirmInfo.Columns["CurrentRight"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                cellStyle.Format = "n2";
                dgvFirmInfo.Columns["CurrentRight"].DefaultCellStyle = cellStyle;
                dgvFirmInfo.Columns["CurrentRight"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_BALANCE"));
                dgvFirmInfo.Columns["CurrentRight"].Width = 100;
                // CurrentRight is formatted like the others but hidden.
                dgvFirmInfo.Columns["CurrentRight"].Visible = false;

                cellStyle = dgvFirmInfo.Columns["CurrentFL"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                cellStyle.Format = "n2";
                dgvFirmInfo.Columns["CurrentFL"].DefaultCellStyle = cellStyle;
                dgvFirmInfo.Columns["CurrentFL"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_FLOATINGLP"));
                dgvFirmInfo.Columns["CurrentFL"].Width = 100;

                cellStyle = dgvFirmInfo.Columns["RealFund"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                cellStyle.Format = "n2";
                dgvFirmInfo.Columns["RealFund"].DefaultCellStyle = cellStyle;
                dgvFirmInfo.Columns["RealFund"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_CURRENTBAIL"));
                dgvFirmInfo.Columns["RealFund"].Width = 100;

                cellStyle = dgvFirmInfo.Columns["CurrentBail"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                cellStyle.Format = "n2";
                dgvFirmInfo.Columns["CurrentBail"].DefaultCellStyle = cellStyle;
                dgvFirmInfo.Columns["CurrentBail"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_USEDMARGIN"));
                dgvFirmInfo.Columns["CurrentBail"].Width = 100;

                cellStyle = dgvFirmInfo.Columns["OrderFrozenFund"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                cellStyle.Format = "n2";
                dgvFirmInfo.Columns["OrderFrozenFund"].DefaultCellStyle = cellStyle;
                dgvFirmInfo.Columns["OrderFrozenFund"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_FROZENFUND"));
                dgvFirmInfo.Columns["OrderFrozenFund"].Width = 100;

                cellStyle = dgvFirmInfo.Columns["OrderFrozenFee"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                cellStyle.Format = "n2";
                dgvFirmInfo.Columns["OrderFrozenFee"].DefaultCellStyle = cellStyle;
                dgvFirmInfo.Columns["OrderFrozenFee"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "AI_ORDERFROZEN"));
                dgvFirmInfo.Columns["OrderFrozenFee"].Width = 100;

                // FundRisk has no format string, so its values appear unformatted.
                cellStyle = dgvFirmInfo.Columns["FundRisk"].DefaultCellStyle;
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvFirmInfo.Columns["FundRisk"].DefaultCellStyle = cellStyle;
                dgvFirmInfo.Columns["FundRisk"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_RISK"));
                dgvFirmInfo.Columns["FundRisk"].Width = 100;
            }
            catch (Exception E)
            {
                Logger.wirte(E);
            }

        }
        /// <summary>
        /// Starts a holdings query on a pool thread unless one is already running. When
        /// showEnableControls is true, the controls are disabled until FillHoldingDataGrid enables
        /// them again.
        /// </summary>
        private void DelegateLoadHDI(bool showEnableControls)
        {
            try
            {
                // UpDataHoldingDetailInfoflag is cleared only in QueryHolding's finally block. A
                // call that arrives while a query is running returns here, before the controls are
                // disabled and before anything is queued.
                if (UpDataHoldingDetailInfoflag)
                {
                    return;
                }
                UpDataHoldingDetailInfoflag = true;
                //创建有效持仓查询 条件信息VO
                HoldingDetailRequestVO HDIrVO = new HoldingDetailRequestVO();
                // The request carries only the current user id. The next statement sets
                // callFillHoldingDataGrid, which QueryHolding later invokes, so QueryHolding
                // depends on this method having run first.
                HDIrVO.UserID = Global.UserID;
                //存在新线程
                callFillHoldingDataGrid =
                    new CallbackHoldingDataGrid(FillHoldingDataGrid);
                //查询期间界面控件设置为disay状态
                if (showEnableControls == true)
                { EnableControls(false, "数据查询中"); }
                ThreadPoolParameter parameter = new ThreadPoolParameter();
                // One event per query name is created on first use, initially signaled, and reused
                // on every later call. QueryHolding resets it while it works and sets it in its
                // finally block.
                if (DictionarySemaphore.ContainsKey("DelegateLoadHDI"))
                {
                    parameter.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadHDI"];
                    parameter.obj = HDIrVO;
                }
                else
                {
                    DictionarySemaphore.Add("DelegateLoadHDI", new AutoResetEvent(true));
                    parameter.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadHDI"];
                    parameter.obj = HDIrVO;
                }
                // The worker runs on a pool thread and this method returns at once, so no result
                // is available when the call returns.
                WaitCallback userCallBack = new WaitCallback(QueryHolding);
                ThreadPool.QueueUserWorkItem(userCallBack, parameter);
            }
            catch (Exception E)
            {
                Logger.wirte(E);
            }
        }
        /// <summary>
        /// Starts an order query with the same pattern. UpdateOrderInfoDataGridflag blocks repeat
        /// calls, callFillOrderInfoDataGrid is pointed at FillOrderInfoDataGrid, and QueryOrderInfo
        /// is queued with the event stored under "DelegateLoadOI".
        /// </summary>
        private void DelegateLoadOI(bool showEnableControls)
        {
            try
            {
                // A second call while the flag is set returns before the controls are disabled or
                // any work is queued.
                if (UpdateOrderInfoDataGridflag)
                {
                    return;
                }
                UpdateOrderInfoDataGridflag = true;
                //创建委托单查询条件信息VO
                OrderQueryRequestVO orderQueryRequestVO = new OrderQueryRequestVO();
                orderQueryRequestVO.UserID = Global.UserID;
                //存在新线程
                callFillOrderInfoDataGrid =
                    new CallbackOrderInfoDataGrid(FillOrderInfoDataGrid);
                if (showEnableControls == true)
                { EnableControls(false, "数据查询中"); }
                // The event for "DelegateLoadOI" is created signaled on first use and shared by
                // all later order queries.
                ThreadPoolParameter parameter = new ThreadPoolParameter();
                if (DictionarySemaphore.ContainsKey("DelegateLoadOI"))
                {
                    parameter.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadOI"];
                    parameter.obj = orderQueryRequestVO;
                }
                else
                {
                    DictionarySemaphore.Add("DelegateLoadOI", new AutoResetEvent(true));
                    parameter.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadOI"];
                    parameter.obj = orderQueryRequestVO;
                }
                WaitCallback userCallBack = new WaitCallback(QueryOrderInfo);
                ThreadPool.QueueUserWorkItem(userCallBack, parameter);
            }
            catch (Exception E)
            {
                Logger.wirte(E);
            }
        }
        /// <summary>
        /// Starts a funds query. Unlike the other two loaders, this method has no busy check of its
        /// own; the check happens inside QueryFirmInfo on FirmInfoflag. The obj field is left null
        /// because QueryFirmInfo reads only the event.
        /// </summary>
        private void DelegateLoadFI(bool showEnableControls)
        {
            try
            {
                //客户端查询时将界面控件置为禁用状态
                if (showEnableControls == true)
                { EnableControls(false, "数据查询中"); }
                //存在新线程
                ThreadPoolParameter parameter = new ThreadPoolParameter();
                if (DictionarySemaphore.ContainsKey("DelegateLoadFI"))
                {
                    parameter.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadFI"];
                    parameter.obj = null;
                }
                else
                {
                    DictionarySemaphore.Add("DelegateLoadFI", new AutoResetEvent(true));
                    parameter.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadFI"];
                    parameter.obj = null;
                }
                // QueryFirmInfo runs on a pool thread, so this method returns before any data
                // arrives.
                WaitCallback userCallBack = new WaitCallback(QueryFirmInfo);
                ThreadPool.QueueUserWorkItem(userCallBack, parameter);
            }
            catch (Exception E)
            {
                Logger.wirte(E);
            }
        }
        /// <summary>
        /// Runs on a pool thread. It fetches the funds DataSet, passes it to
        /// callbackFirmInfoDataGrid if one is set, then queues FillFirmInfoDataGrid on the UI
        /// thread.
        /// </summary>
        private void QueryFirmInfo(object _FirmInforQueryRequestVO)
        {
            AutoResetEvent _AutoResetEvent = null;
            try
            {
                //是否发生查询
                if (FirmInfoflag)
                {
                    // A return here still runs the finally block. _AutoResetEvent is still null at
                    // this point, so the event is not set.
                    return;
                }
                FirmInfoflag = true;
                ThreadPoolParameter threadPoolParameter = (ThreadPoolParameter)_FirmInforQueryRequestVO;
                _AutoResetEvent = threadPoolParameter.Semaphores;
                // Reset marks the funds query as in progress. The finally block sets the event
                // again whether the query succeeds or throws.
                _AutoResetEvent.Reset();
                DataSet FirmInfo;
                //调用查询资金信息方法
                FirmInfo = dataProcess.GetFirmInfo();

                // This optional subscriber is called directly on the pool thread, not through
                // BeginInvoke, so it must not touch controls itself.
                if (callbackFirmInfoDataGrid != null)
                {
                    callbackFirmInfoDataGrid(FirmInfo);
                }
                // The handle value is not used. Reading it makes sure the form has a window handle
                // before BeginInvoke, which needs one to post to the UI thread.
                IntPtr handle = this.Handle;
                fillFirmInfoCallBack = new FillFirmInfoCallBack(FillFirmInfoDataGrid);
                // BeginInvoke only posts the call, so the finally block below can run before
                // FillFirmInfoDataGrid has filled the grid.
                this.BeginInvoke(fillFirmInfoCallBack,FirmInfo);
            }
            catch(Exception E)
            { 
                Logger.wirte(E);
                try
                {
                    // On failure the fill method is not queued, so the controls are enabled here
                    // on the UI thread instead. A second try guards the case where even posting
                    // fails.
                    this.BeginInvoke(new MethodInvoker(delegate { EnableControls(true, "数据查询完毕"); }));
                }
                catch (Exception ex)
                {
                    Logger.wirte(ex);
                }
            }
            finally
            {
                if (_AutoResetEvent != null)
                {
                    _AutoResetEvent.Set();
                }
                FirmInfoflag = false;
            }
        }
        /// <summary>
        /// Runs on the UI thread through BeginInvoke. It binds the "tFirmInfo" table when a DataSet
        /// is given, applies the column settings, checks that the global funds data exists, and
        /// recalculates figures unless the system is in emergency status.
        /// </summary>
        private void FillFirmInfoDataGrid(DataSet FirmInfo)
        {
            try
            {
                Logger.wirte(MsgType.Normal, "FillFirmInfoDataGrid线程启动1");
                if (FirmInfo != null)
                {
                    DataView myDataView = new DataView(FirmInfo.Tables["tFirmInfo"]);
                    // Only the view's underlying table is bound, not the view itself, so the grid
                    // gets the table's own default view.
                    dgvFirmInfo.DataSource = myDataView.Table;
                }
                Logger.wirte(MsgType.Normal, "FillFirmInfoDataGrid线程启动2");
                dgvFirmInfo.ClearSelection();
                // Column settings are applied after binding because the columns come from the
                // bound table. With a null DataSet and no earlier binding, the lookups throw, and
                // SetFIDataGridColText logs that itself.
                SetFIDataGridColText();
                bool firmInfoIsNull = true;
                Logger.wirte(MsgType.Normal, "FillFirmInfoDataGrid线程启动3");
                // Agency and non-agency users keep their funds data in different globals, each
                // read under its own lock.
                if (dataProcess.IsAgency)
                {
                    lock (Global.AgencyFirmInfoDataLock)
                    {
                        firmInfoIsNull = (Global.AgencyFirmInfoData == null);
                    }
                }
                else
                {
                    lock (Global.FirmInfoDataLock)
                    {
                        firmInfoIsNull = (Global.FirmInfoData == null);
                    }
                }
                Logger.wirte(MsgType.Normal, "FillFirmInfoDataGrid线程启动4");
                // Missing funds data enables the controls, shows a red status and a modal message
                // box, and returns before any calculation. ShowDialog blocks the UI thread until
                // the box is closed.
                if (firmInfoIsNull)
                {
                    EnableControls(true, "数据查询完毕");
                    info.ForeColor = Color.Red;
                    info.Text = "帐户信息异常";
                    MessageForm msgForm = new MessageForm("帐户信息异常", "帐户信息异常", 1);
                    msgForm.Owner = this;//设置子窗体的父窗体
                    //显示消息框
                    msgForm.ShowDialog();
                    msgForm.Dispose();
                    Logger.wirte(MsgType.Normal, "FillFirmInfoDataGrid线程启动5");
                    return;
                }
                else
                {
                    info.ForeColor = Color.Black;
                    info.Text = "信息提示";
                }
                Logger.wirte(MsgType.Normal, "FillFirmInfoDataGrid线程启动5");
                FirmInfoflag = false;
                SystemStatus _tempSysStatus;
                // The status is copied under its lock so the check below uses one consistent
                // value.
                lock (_CurrentSystemStatusObject)
                {
                    _tempSysStatus = _CurrentSystemStatus;
                }
                //判断系统状态是紧急熔断状态
                if (_tempSysStatus != SystemStatus.StatusEmergency)
                {
                    // In emergency status, CalculateFirmInfo and the updateFirmInfo notification
                    // with floatingPT are both skipped, but the controls are still enabled below.
                    CalculateFirmInfo();
                    if (updateFirmInfo != null)
                    {
                        updateFirmInfo(floatingPT);
                    }
                }
                dgvFirmInfo.ClearSelection();
                Logger.wirte(MsgType.Normal, "FillFirmInfoDataGrid线程启动6");
                EnableControls(true, "数据查询完毕");
            }
            catch(Exception E)
            { 
                Logger.wirte(E);
            }
            Logger.wirte(MsgType.Normal, "FillFirmInfoDataGrid线程启动完成");
        }
        /// <summary>
        /// Runs on a pool thread. It queries the holding details with the current system status,
        /// stores the result in _HDIDataTable under LockDIDataTable, and posts
        /// callFillHoldingDataGrid to the UI thread.
        /// </summary>
        private void QueryHolding(object _orderQueryRequestVO)
        {
            AutoResetEvent _AutoResetEvent = null;
            try
            {
                ThreadPoolParameter threadPoolParameter = (ThreadPoolParameter)_orderQueryRequestVO;
                _AutoResetEvent = threadPoolParameter.Semaphores;
                _AutoResetEvent.Reset();
                HoldingDetailRequestVO HDIrVO = (HoldingDetailRequestVO)threadPoolParameter.obj;
                lock (_CurrentSystemStatusObject)
                {
                }

                //调用有效持仓详细查询方法
                lock (LockDIDataTable)
                {
                    // The shared _HDIDataTable is replaced only while LockDIDataTable is held, so
                    // other code that takes the same lock never sees it half assigned.
                    _HDIDataTable = dataProcess.QueryHoldingDetailInfo(HDIrVO, _CurrentSystemStatus);
                    // If the result has no tables, this line throws. The exception is logged, and
                    // the grid is filled with no data, which enables the controls again.
                    Logger.wirte(MsgType.Normal, _HDIDataTable.Tables[0].Rows.Count.ToString());
                }
                IntPtr handle = this.Handle;
                // callFillHoldingDataGrid is set by DelegateLoadHDI before this worker is queued.
                // The DataSet is wrapped in an object array because BeginInvoke takes the
                // delegate's arguments as an array.
                this.BeginInvoke(callFillHoldingDataGrid, new object[]{_HDIDataTable});
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                try
                {
                    // The null must be wrapped in a one-element array. Passing null alone would be
                    // taken as the argument array itself, not as a single null DataSet.
                    this.BeginInvoke(callFillHoldingDataGrid, new object[] { null });
                }
                catch (Exception ex2)
                {
                    Logger.wirte(ex2);
                }
            }
            finally
            {
                // The event and the busy flag are released on every path, so the next
                // DelegateLoadHDI call can queue a new query.
                if (_AutoResetEvent != null)
                {
                    _AutoResetEvent.Set();
                }
                //有效持仓查询更改为否
                UpDataHoldingDetailInfoflag = false;
                // After the first holdings query ends, successful or not, refreshHoldingDetailInfo
                // moves from 0 to 1. Any other value is left as it is.
                if (refreshHoldingDetailInfo == 0)
                {
                    refreshHoldingDetailInfo = 1;
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread. It records the selected row index and the sort column before
        /// rebinding, binds the new holdings view, then applies that sort and selection again.
        /// EnableControls runs after the catch, so the controls come back even when a step throws.
        /// </summary>
        private void FillHoldingDataGrid(DataSet HoldingDetailInfo)
        {
            try
            {
                int curRowIndex = -1;
                string sortColumnName = string.Empty;
                SortOrder tmpSortOrder = SortOrder.None;
                ListSortDirection direction = ListSortDirection.Ascending;
                if (dgvHoldingDetailInfo.SelectedCells.Count != 0)
                {
                    // Only the first selected cell's row index is kept; the selection is restored
                    // by position, not by holding.
                    curRowIndex = dgvHoldingDetailInfo.SelectedCells[0].RowIndex;
                }
                if (dgvHoldingDetailInfo.SortedColumn != null)
                {
                    sortColumnName = dgvHoldingDetailInfo.SortedColumn.Name;
                    tmpSortOrder = dgvHoldingDetailInfo.SortOrder;
                    // Any sort order other than Ascending maps to Descending.
                    if (tmpSortOrder == SortOrder.Ascending)
                        direction = ListSortDirection.Ascending;
                    else
                        direction = ListSortDirection.Descending;
                }
                Logger.wirte(MsgType.Normal, "FillHoldingDataGrid线程启动 1");
                if (HoldingDetailInfo != null)
                {
                    // The table is looked up by the name "HDIDetatable". If it is missing, the
                    // next use of HDIODataTable throws and the catch logs it.
                    DataTable HDIODataTable = HoldingDetailInfo.Tables["HDIDetatable"];
                    Logger.wirte(MsgType.Normal, "FillHoldingDataGrid线程2");
                    SystemStatus _tempSysStatus;
                    lock (_CurrentSystemStatusObject)
                    {
                        _tempSysStatus = _CurrentSystemStatus;
                    }
                    // In emergency status, UpDataHoldingDetailInfo is skipped and the table is
                    // shown as returned.
                    if (_tempSysStatus != SystemStatus.StatusEmergency)
                    {
                        UpDataHoldingDetailInfo();
                    }
                    // DataViewAddQueryF2HoldingSum receives the view before it is bound to the
                    // grid.
                    DataViewAddQueryF2HoldingSum(HDIODataTable.DefaultView);
                    dgvHoldingDetailInfo.DataSource = HDIODataTable.DefaultView;
                    AddScrollV(HoldingDetailScrollV, gbHoldingDetailInfo, dgvHoldingDetailInfo);
                    CalculateHoldingDetailHeight();
                    _orderDataTable = HDIODataTable;
                    // The default sort is HoldingID descending. If the user had sorted by a
                    // column, the Sort call below replaces it; for example, a saved ascending sort
                    // on another column puts that column's order back.
                    HDIODataTable.DefaultView.Sort = "HoldingID desc ";
                    Logger.wirte(MsgType.Normal, "FillHoldingDataGrid线程3");
                }
                SetHDIDataGridColText();
                Logger.wirte(MsgType.Normal, "FillHoldingDataGrid线程4");

                Logger.wirte(MsgType.Normal, "FillHoldingDataGrid线程5");
                if (dgvHoldingDetailInfo.Rows.Count != 0)
                {
                    if (sortColumnName != string.Empty)
                    {
                        // If the saved column no longer exists, the indexer returns null and Sort
                        // throws. The exception is logged, and the rest of the restore is skipped.
                        dgvHoldingDetailInfo.Sort(dgvHoldingDetailInfo.Columns[sortColumnName], direction);
                    }
                    // A saved index that the new data no longer reaches clears the selection. For
                    // example, row 5 was selected but only 3 rows came back, so nothing ends up
                    // selected.
                    if (curRowIndex > -1 && curRowIndex < dgvHoldingDetailInfo.Rows.Count)
                    {
                        dgvHoldingDetailInfo.CurrentCell = dgvHoldingDetailInfo.Rows[curRowIndex].Cells[0];
                    }
                    else
                    {
                        dgvHoldingDetailInfo.ClearSelection();
                    }
                }
            }
            catch (Exception E)
            {
                Logger.wirte(E);
            }
            // This call sits outside the try block, so it runs after both success and a logged
            // exception, and it clears the status text with an empty string.
            EnableControls(true, "");
            Logger.wirte(MsgType.Normal, "FillHoldingDataGrid线程完成");
        }
    }
}
