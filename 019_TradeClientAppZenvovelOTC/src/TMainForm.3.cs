/*
 * Loads and displays two account grids, the firm info grid behind the refresh menu's tab 5 and the
 * holding grid, and colours cells of a customer order grid. Each load follows the same path: a
 * Delegate method queues a thread-pool worker with a named AutoResetEvent, the worker queries
 * dataProcess and posts the DataSet back with BeginInvoke, and a Fill method rebinds the grid on
 * the UI thread. After binding, FillFirmInfoDataGridF7 posts UpDataFirmInfoF7, which recomputes
 * the right-hand value column from the shared floating totals and a cloned copy of Global firm
 * data. FirmInfoF7flag is shared by the worker and that recalculation so that only one of them
 * runs at a time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using TradeClientApp.Zenvovel.OTC.Library;
using MELNOTOR.Log;
using TradeInterface.Zenvovel.OTC.DataVO;

namespace TradeClientApp.Zenvovel.OTC
{
    public partial class TMainForm : Form
    {
        /// <summary>
        /// Colours the net-position and floating columns of the order grid through GetColumnColor
        /// and also gives MemberJingTouCun a yellow background. Columns are matched by
        /// DataPropertyName, so renaming a bound property stops its colouring. Any exception is
        /// logged rather than thrown, because a throwing formatting handler would fire again on
        /// every repaint.
        /// </summary>
        private void dgvCustomerOrderF10_2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)sender;
                object _Value = e.Value;
                // Locks on the grid so formatting does not interleave with other code that locks
                // the same grid object.
                lock (dgvCustomerOrderF10_2)
                {
                    // With zero rows there is nothing to colour, so the column lookups are
                    // skipped.
                    if (dgv != null && dgv.RowCount > 0)
                    {
                        if (dgv.Columns[e.ColumnIndex].DataPropertyName.Equals("CustomerJingTouCun") ||
                            dgv.Columns[e.ColumnIndex].DataPropertyName.Equals("DuiChongJingTouCun"))
                        {
                            e.CellStyle.ForeColor = GetColumnColor(e.Value);
                        }
                        else if (dgv.Columns[e.ColumnIndex].DataPropertyName.Equals("CustomerTradeFloating") ||
                            dgv.Columns[e.ColumnIndex].DataPropertyName.Equals("DuiChongFloating"))
                        {
                            e.CellStyle.ForeColor = GetColumnColor(e.Value);
                        }
                        else if (dgv.Columns[e.ColumnIndex].DataPropertyName.Equals("HoldingNetFloating"))
                        {
                            e.CellStyle.ForeColor = GetColumnColor(e.Value);
                        }
                        else if (dgv.Columns[e.ColumnIndex].DataPropertyName.Equals("MemberJingTouCun"))
                        {
                            e.CellStyle.ForeColor = GetColumnColor(e.Value);
                            e.CellStyle.BackColor = Color.Yellow;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        #region 查询库存数据F7delegate

        /// <summary>
        /// The firm info grid has two label/value column pairs, L and R, that share the same two
        /// resource headers. Each column gets a fixed width of 140 and is made NotSortable, so the
        /// user cannot reorder the fixed rows that UpDataFirmInfoF7 addresses by index.
        /// </summary>
        private void SetFIF7DataGridColText()
        {
            try
            {
                // Resource keys are built as "PMESStr_" plus the suffix, the same form that
                // SetHIF6DataGridColText writes out literally.
                dgvqFirmInfo.Columns["ProjectL"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_PROJECT"));
                dgvqFirmInfo.Columns["ProjectL"].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvqFirmInfo.Columns["ProjectL"].Width = 140;
                dgvqFirmInfo.Columns["ProjectValL"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_PROJECTVAL"));
                dgvqFirmInfo.Columns["ProjectValL"].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvqFirmInfo.Columns["ProjectValL"].Width = 140;
                dgvqFirmInfo.Columns["ProjectR"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_PROJECT"));
                dgvqFirmInfo.Columns["ProjectR"].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvqFirmInfo.Columns["ProjectR"].Width = 140;
                dgvqFirmInfo.Columns["ProjectValR"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_PROJECTVAL"));
                dgvqFirmInfo.Columns["ProjectValR"].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvqFirmInfo.Columns["ProjectValR"].Width = 140;
            }
            catch (Exception e)
            {
                MELNOTOR.Log.Logger.wirte(e);
            }
        }
        /// <summary>
        /// Starts an asynchronous firm-info load and returns at once. The grid is refilled later by
        /// FillFirmInfoDataGridF7 on the UI thread.
        /// </summary>
        private void DelegateLoadFIF7()
        {
            try
            {
                // The callback is created before the worker is queued, because QueryFirmInfoF7
                // posts through this field.
                callFillFirmInfoF7DataGrid = new CallbackFirmInfoF7DataGrid(FillFirmInfoDataGridF7);
                // Controls are disabled only for non-Member users, and FillFirmInfoDataGridF7
                // re-enables them under the same condition.
                if (!Member)
                {
                    EnableControls(false, "数据查询中");
                }
                ThreadPoolParameter _ThreadPoolParameter = new ThreadPoolParameter();
                // One AutoResetEvent per load name is created on first use and reused afterwards.
                // It starts signalled (true), so it reads as idle until a worker resets it.
                if (DictionarySemaphore.ContainsKey("DelegateLoadFIF7"))
                {
                    _ThreadPoolParameter.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadFIF7"];
                    // The firm-info query needs no request object, so obj stays null.
                    _ThreadPoolParameter.obj = null;
                }
                else
                {
                    DictionarySemaphore.Add("DelegateLoadFIF7", new AutoResetEvent(true));
                    _ThreadPoolParameter.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadFIF7"];
                    _ThreadPoolParameter.obj = null;
                }
                WaitCallback _QueryFirmInfoF7 = new WaitCallback(QueryFirmInfoF7);
                ThreadPool.QueueUserWorkItem(_QueryFirmInfoF7, _ThreadPoolParameter);
            }
            catch (Exception ex)
            {
                MELNOTOR.Log.Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Runs on a pool thread and fetches account info through dataProcess.GetAccountInfo. If
        /// FirmInfoF7flag is already set, by another query or by UpDataFirmInfoF7, it returns
        /// without posting anything.
        /// </summary>
        private void QueryFirmInfoF7(Object _FirmInforQueryRequestVO)
        {
            AutoResetEvent _Semaphores = null;
            try
            {
                if (FirmInfoF7flag)
                {
                    return;
                }
                FirmInfoF7flag = true;
                ThreadPoolParameter _ThreadPoolParameter = (ThreadPoolParameter)_FirmInforQueryRequestVO;
                _Semaphores = _ThreadPoolParameter.Semaphores;
                // The event stays unsignalled for the whole query and is set again in finally,
                // whether the query succeeds, fails or returns early after this point.
                _Semaphores.Reset();
                DataSet FirmInfoData = dataProcess.GetAccountInfo();
                this.HandleCreated();
                // BeginInvoke queues the fill on the form's UI thread and does not wait for it, so
                // the finally block below may run before or after the grid is refilled.
                this.BeginInvoke(callFillFirmInfoF7DataGrid, new object[] { FirmInfoData });
            }
            catch (Exception e)
            {
                MELNOTOR.Log.Logger.wirte(e);
                try
                {
                    // Posting null still runs FillFirmInfoDataGridF7, which skips the rebinding
                    // but re-enables the controls that DelegateLoadFIF7 disabled.
                    this.BeginInvoke(callFillFirmInfoF7DataGrid, new object[] { null });
                }
                catch (Exception ex)
                {
                    MELNOTOR.Log.Logger.wirte(ex);
                }
            }
            finally
            {
                if (_Semaphores != null)
                {
                    _Semaphores.Set();
                }
                // Clearing the flag here, not in the fill, ends the query's claim even when the
                // posted fill has not run yet.
                FirmInfoF7flag = false;
            }
        }
        /// <summary>
        /// Rebinds the firm info grid on the UI thread and keeps the user's view across the
        /// refresh. The selected row index and the sort column and direction are captured first,
        /// the new table is bound, and then both are restored. A null DataSet skips the binding,
        /// but headers, recalculation and control re-enabling still happen.
        /// </summary>
        private void FillFirmInfoDataGridF7(DataSet FirmInfo)
        {
            try
            {
                int rIndex = -1;
                string SortColumn = string.Empty;
                SortOrder so = SortOrder.None;
                ListSortDirection lsd = ListSortDirection.Ascending;

                if (dgvqFirmInfo.SelectedCells.Count != 0)
                {
                    rIndex = dgvqFirmInfo.SelectedCells[0].RowIndex;
                }
                if (dgvqFirmInfo.SortedColumn != null)
                {
                    SortColumn = dgvqFirmInfo.SortedColumn.Name;
                    so = dgvqFirmInfo.SortOrder;
                    // Every sort order other than Ascending, including None, maps to Descending.
                    // This is only used when a sorted column exists.
                    if (so == SortOrder.Ascending)
                    {
                        lsd = ListSortDirection.Ascending;
                    }
                    else
                    {
                        lsd = ListSortDirection.Descending;
                    }
                }
                MELNOTOR.Log.Logger.wirte(MsgType.Normal, "FillFirmInfoDataGridF7线程1");
                if (FirmInfo != null)
                {
                    DataView tmpdw = new DataView(FirmInfo.Tables["tFirmInfo"]);

                    // Binding replaces the rows, which loses the selection and sort captured
                    // above.
                    dgvqFirmInfo.DataSource = tmpdw.Table;
                    AddScrollV(FirmInfoScrollV, gbqFirmInfo, dgvqFirmInfo);
                    CalculateFirmInfoHeight();
                    MELNOTOR.Log.Logger.wirte(MsgType.Normal, "FillFirmInfoDataGridF7线程2");
                }
                // Runs after binding, even when FirmInfo is null, so the headers apply to whatever
                // columns the grid now holds.
                SetFIF7DataGridColText();

                MELNOTOR.Log.Logger.wirte(MsgType.Normal, "FillFirmInfoDataGridF7线程3");

                SystemStatus _CurrentSystemStatus;

                // The status is copied under its lock so that the comparison below uses one
                // consistent value.
                lock (_CurrentSystemStatusObject)
                {
                    _CurrentSystemStatus = this._CurrentSystemStatus;
                }

                // While the system status is Quoting, the right-hand values are not recalculated
                // here.
                if (_CurrentSystemStatus != SystemStatus.Quoting)
                {
                    CalculateFirmInfoF7();
                }

                MELNOTOR.Log.Logger.wirte(MsgType.Normal, "FillFirmInfoDataGridF7线程4");

                if (dgvqFirmInfo.Rows.Count != 0)
                {
                    //自动排序
                    if (SortColumn != string.Empty)
                    {
                        dgvqFirmInfo.Sort(dgvqFirmInfo.Columns[SortColumn], lsd);
                    }

                    //自动定位
                    if (rIndex > -1 && rIndex < dgvqFirmInfo.Rows.Count)
                    {
                        dgvqFirmInfo.CurrentCell = dgvqFirmInfo.Rows[rIndex].Cells[0];
                    }
                    else
                    {
                        dgvqFirmInfo.ClearSelection();
                    }
                }
            }
            catch (Exception ex)
            {
                MELNOTOR.Log.Logger.wirte(ex);
            }
            // Outside the try block, so controls are re-enabled even when the fill throws.
            if (!Member)
            {
                EnableControls(true, "数据查询完毕");
            }
            MELNOTOR.Log.Logger.wirte(MsgType.Normal, "FillFirmInfoDataGridF7线程完成");
        }

        /// <summary>
        /// Sums the header height and every row height into FirmInfoHeight and passes the average
        /// row height to the custom scroll bar. For example, a 25 px header and three 22 px rows
        /// give 91 and a unit of (91 − 25) / 3 = 22. With no rows the scroll bar is left unchanged,
        /// which also avoids dividing by zero.
        /// </summary>
        private void CalculateFirmInfoHeight()
        {
            FirmInfoHeight = dgvqFirmInfo.ColumnHeadersHeight;
            if (dgvqFirmInfo.Rows.Count > 0)
            {
                for (int i = 0; i < dgvqFirmInfo.Rows.Count; i++)
                {
                    FirmInfoHeight += dgvqFirmInfo.Rows[i].Height;
                }
                FirmInfoHeightUnit = (FirmInfoHeight - dgvqFirmInfo.ColumnHeadersHeight) / dgvqFirmInfo.Rows.Count;
                FirmInfoScrollV.SetPosition(FirmInfoHeight, FirmInfoHeightUnit, dgvqFirmInfo.Height, 0);
            }
        }
        /// <summary>
        /// Reads the shared floatingPT total under its lock and posts UpDataFirmInfoF7 with that
        /// snapshot. Because this uses BeginInvoke, the update runs after the current UI handler
        /// returns, not inline.
        /// </summary>
        private void CalculateFirmInfoF7()
        {
            try
            {
                double floatingPriceTotal = 0.0;
                lock (floatingPriceTotalLock)
                {
                    floatingPriceTotal = floatingPT;
                }

                callbackUpDataFirmInfoF7 = new CallbackUpDataFirmInfoF7(UpDataFirmInfoF7);
                this.HandleCreated();
                this.BeginInvoke(callbackUpDataFirmInfoF7, new object[] { floatingPriceTotal });
            }
            catch (Exception ex)
            {
                MELNOTOR.Log.Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 更新客户资金信息
        /// </summary>
        /// <param name="floatingPriceTotal"></param>
        public void UpDataFirmInfoF7(double floatingPriceTotal)
        {
            try
            {
                FirmInfoResponseVO _FirmInforesult = null;
                if (FirmInfoF7flag)
                {
                    return;
                }
                FirmInfoF7flag = true;
                if (dgvqFirmInfo.Rows.Count == 0)
                {
                    FirmInfoF7flag = false;
                    return;
                }
                int rowscount = dgvqFirmInfo.RowCount;
                double busyPrice = 0.0;
                // Agency sessions read AgencyFirmInfoData and all others read FirmInfoData, each
                // under its own lock. Cloning lets the calculation run outside the lock.
                if (dataProcess.IsAgency)
                {
                    lock (Global.AgencyFirmInfoDataLock)
                    {

                        if (Global.AgencyFirmInfoData == null)
                        {
                            return;
                        }

                        _FirmInforesult = (FirmInfoResponseVO)Global.AgencyFirmInfoData.Clone();
                    }
                }
                else
                {
                    lock (Global.FirmInfoDataLock)
                    {
                        if (Global.FirmInfoData == null)
                        {
                            return;
                        }

                        _FirmInforesult = (FirmInfoResponseVO)Global.FirmInfoData.Clone();
                    }
                }
                if (_FirmInforesult != null)
                {
                    DataGridViewCellStyle _DataGridViewCellStyle = new DataGridViewCellStyle();
                    // Member branch: the balance is computed from five fields of the clone, then
                    // initfunds combines that balance with the floating total. Real fund, holding
                    // fund and fund risk are all derived from initfunds.
                    if (this.dataProcess.sIdentity == Identity.Member)
                    {
                        busyPrice = BizController.CalculateBalance(_FirmInforesult.InitFund,
                                                                       _FirmInforesult.InOutFund,
                                                                       _FirmInforesult.Fee,
                                                                       _FirmInforesult.YesterdayBail,
                                                                       _FirmInforesult.TransferPL);
                        double initfunds = 0.0;
                        initfunds = BizController.CalculateInitFund(busyPrice, floatingPriceTotal);
                        dgvqFirmInfo.Rows[1].Cells["ProjectValR"].Value = initfunds.ToString("n2");

                        // Positive floating totals are shown red, zero black and negative green.
                        // The same scheme is used for each coloured cell below.
                        if (Convert.ToDouble(floatingPriceTotal) > 0)
                        {
                            _DataGridViewCellStyle.ForeColor = Color.Red;
                        }
                        else if (Convert.ToDouble(floatingPriceTotal) == 0.0)
                        {
                            _DataGridViewCellStyle.ForeColor = Color.Black;
                        }
                        else
                        {
                            _DataGridViewCellStyle.ForeColor = Color.Green;
                        }
                        dgvqFirmInfo.Rows[2].Cells["ProjectValR"].Style = _DataGridViewCellStyle;
                        dgvqFirmInfo.Rows[2].Cells["ProjectValR"].Value = floatingPriceTotal.ToString("n2");

                        dgvqFirmInfo.Rows[3].Cells["ProjectValR"].Value = BizController.CalculateRealFund(initfunds,
                                                                                                                  _FirmInforesult.CurrentBail,
                                                                                                                  _FirmInforesult.OrderFrozenFund,
                                                                                                                  _FirmInforesult.UsingFund).ToString("n2");
                        double holdingFund = BizController.CalculateHoldingFund(_FirmInforesult.CurrentBail,
                                                                                _FirmInforesult.OrderFrozenFund,
                                                                                _FirmInforesult.OtherFrozenFund);
                        dgvqFirmInfo.Rows[4].Cells["ProjectValR"].Value = holdingFund.ToString("n2");
                        double fundRisk = BizController.CalculateFundRisk(initfunds, holdingFund);
                        // A negative risk is shown as "0.00%". Otherwise "p2" multiplies by 100,
                        // so 0.25 is shown as "25.00%".
                        String strFundRisk = fundRisk < 0 ? "0.00%" : fundRisk.ToString("p2");
                        dgvqFirmInfo.Rows[6].Cells["ProjectValL"].Value = strFundRisk;
                    }
                    else if (this.dataProcess.sIdentity == Identity.Customer)
                    {
                        double custCumJingTouCun = -customerFloatingPT;
                        double holdingFloatPL = floatingPriceTotal;
                        double floatPL = custCumJingTouCun + holdingFloatPL;

                        double currBail             = Convert.ToDouble(dgvqFirmInfo.Rows[1].Cells["ProjectValL"].Value);
                        double liquidPL             = Convert.ToDouble(dgvqFirmInfo.Rows[2].Cells["ProjectValL"].Value);
                        double commision            = Convert.ToDouble(dgvqFirmInfo.Rows[3].Cells["ProjectValL"].Value);
                        double extraFee             = Convert.ToDouble(dgvqFirmInfo.Rows[4].Cells["ProjectValL"].Value);
                        double memberMarginBail     = Convert.ToDouble(dgvqFirmInfo.Rows[5].Cells["ProjectValL"].Value);
                        double memberMarginFloatPL  = Convert.ToDouble(dgvqFirmInfo.Rows[5].Cells["ProjectValR"].Value);
                        double fundRisk             = Convert.ToDouble(dgvqFirmInfo.Rows[6].Cells["ProjectValL"].Value);
                        double memberMinRiskFund    = _MemberMinRiskFund;

                        // The risk divisor is the larger of the current bail and
                        // _MemberMinRiskFund. For example, bail 3000 with a minimum of 5000 uses
                        // 5000, so temp1 = 4000 gives fundRiskNew = 0.8, shown as "80.00%". If
                        // both values are 0, double division gives infinity or NaN rather than
                        // throwing.
                        double memberMarginFunds = currBail >= memberMinRiskFund ?
                                                   currBail :
                                                   memberMinRiskFund;

                        double temp1 = currBail + liquidPL + commision + extraFee + memberMarginBail + floatPL;
                        double fundRiskNew = temp1 / memberMarginFunds;


                        // temp2, written to row 1's right cell, is temp1 minus the member-margin
                        // floating value and the value read from row 6's left cell.
                        double temp2 = temp1 - memberMarginFloatPL - fundRisk;

                        // A fresh style object is used for each cell, so that changing one cell's
                        // colour does not change the others.
                        _DataGridViewCellStyle = new DataGridViewCellStyle();
                        if (Convert.ToDouble(floatPL) > 0)
                        {
                            _DataGridViewCellStyle.ForeColor = Color.Red;
                        }
                        else if (Convert.ToDouble(floatPL) < 0)
                        {
                            _DataGridViewCellStyle.ForeColor = Color.Green;
                        }
                        else
                        {
                            _DataGridViewCellStyle.ForeColor = Color.Black;
                        }
                        dgvqFirmInfo.Rows[2].Cells["ProjectValR"].Style = _DataGridViewCellStyle;
                        dgvqFirmInfo.Rows[2].Cells["ProjectValR"].Value = floatPL.ToString("n2");

                        _DataGridViewCellStyle = new DataGridViewCellStyle();
                        if (Convert.ToDouble(custCumJingTouCun) > 0)
                        {
                            _DataGridViewCellStyle.ForeColor = Color.Red;
                        }
                        else if (Convert.ToDouble(custCumJingTouCun) < 0)
                        {
                            _DataGridViewCellStyle.ForeColor = Color.Green;
                        }
                        else
                        {
                            _DataGridViewCellStyle.ForeColor = Color.Black;
                        }
                        dgvqFirmInfo.Rows[3].Cells["ProjectValR"].Style = _DataGridViewCellStyle;
                        dgvqFirmInfo.Rows[3].Cells["ProjectValR"].Value = custCumJingTouCun.ToString("n2");

                        _DataGridViewCellStyle = new DataGridViewCellStyle();
                        if (Convert.ToDouble(holdingFloatPL) > 0)
                        {
                            _DataGridViewCellStyle.ForeColor = Color.Red;
                        }
                        else if (Convert.ToDouble(holdingFloatPL) < 0)
                        {
                            _DataGridViewCellStyle.ForeColor = Color.Green;
                        }
                        else
                        {
                            _DataGridViewCellStyle.ForeColor = Color.Black;
                        }
                        dgvqFirmInfo.Rows[4].Cells["ProjectValR"].Style = _DataGridViewCellStyle;
                        dgvqFirmInfo.Rows[4].Cells["ProjectValR"].Value = holdingFloatPL.ToString("n2");

                        dgvqFirmInfo.Rows[6].Cells["ProjectValR"].Value = fundRiskNew < 0 ? "0.00%" : fundRiskNew.ToString("p2");
                        dgvqFirmInfo.Rows[1].Cells["ProjectValR"].Value = temp2.ToString("n2");
                    }
                }
            }
            catch (Exception e)
            {
                MELNOTOR.Log.Logger.wirte(e);
            }
            // Cleared after the catch block, so an exception during the update still releases the
            // flag.
            FirmInfoF7flag = false;
        }

        #endregion

        /// <summary>
        /// A right click clears the grid selection and opens contextMenuStripF7 at the cursor,
        /// converted to grid client coordinates. SetMenuDisenable is called with the menu's name
        /// before the menu is shown.
        /// </summary>
        private void dgvqFirmInfo_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    dgvqFirmInfo.ClearSelection();
                    Point p = dgvqFirmInfo.PointToClient(Cursor.Position);
                    SetMenuDisenable("contextMenuStripF7");
                    contextMenuStripF7.Show(dgvqFirmInfo, p);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemF7Refresh_Click(object sender, EventArgs e)
        {
            if (tabTMain.SelectedIndex == 5)
            {
                // MaxIdleOnMoudel is read from Global.HTConfig and converted by the tools helper,
                // with 5 as the second argument.
                if (F7Flag || IdleOnMoudel >= ToolsLibrary.util.Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5))
                {
                    UpDataTabCtrl();
                }
                else
                {
                    MessageForm mf = new MessageForm("提示", "刷新频率过高请稍候重试！", 1, StatusBarType.Tip);
                    mf.ShowDialog();
                }
            }
            else if (tabTMain.SelectedIndex == 0)
            {
                if (F10Flag || IdleOnMoudel >= ToolsLibrary.util.Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5))
                {
                    UpDataTabCtrl();
                }
                else
                {
                    MessageForm mf = new MessageForm("提示", "刷新频率过高请稍候重试！", 1, StatusBarType.Tip);
                    mf.ShowDialog();
                }
            }
        }

        #region 查询库存信息F6delegate

        /// <summary>
        /// Sets localized headers, alignment and formats for the holding grid. Every visible column
        /// uses Programmatic sort mode, so clicking a header does not sort the grid by itself. The
        /// "f2" format gives fixed two-decimal prices, and "n2" also adds group separators to the
        /// floating and bail amounts. CommPrice, CommodityID and BuySell stay bound but hidden, so
        /// rows keep their keys without showing them.
        /// </summary>
        private void SetHIF6DataGridColText()
        {
            try
            {
                //商品名称
                dgvHoldingInfoF6.Columns["CommodityName"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "CO_COMMODITYNAME"));
                dgvHoldingInfoF6.Columns["CommodityName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvHoldingInfoF6.Columns["CommodityName"].SortMode = DataGridViewColumnSortMode.Programmatic;
                //买卖
                dgvHoldingInfoF6.Columns["BuySellText"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HI_BUYSELL");
                dgvHoldingInfoF6.Columns["BuySellText"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvHoldingInfoF6.Columns["BuySellText"].SortMode = DataGridViewColumnSortMode.Programmatic;

                //数量
                dgvHoldingInfoF6.Columns["Qty"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HI_QUANTITY");
                dgvHoldingInfoF6.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingInfoF6.Columns["Qty"].SortMode = DataGridViewColumnSortMode.Programmatic;
                //开仓均价
                dgvHoldingInfoF6.Columns["OpenAveragePrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HI_OPENPRICEAVERAGE");
                dgvHoldingInfoF6.Columns["OpenAveragePrice"].DefaultCellStyle.Format = "f2";
                dgvHoldingInfoF6.Columns["OpenAveragePrice"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingInfoF6.Columns["OpenAveragePrice"].SortMode = DataGridViewColumnSortMode.Programmatic;
                //持仓均价
                dgvHoldingInfoF6.Columns["HoldingAveragePrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HI_HOLDINGAVERAGE");
                dgvHoldingInfoF6.Columns["HoldingAveragePrice"].DefaultCellStyle.Format = "f2";
                dgvHoldingInfoF6.Columns["HoldingAveragePrice"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingInfoF6.Columns["HoldingAveragePrice"].SortMode = DataGridViewColumnSortMode.Programmatic;
                //结算价
                dgvHoldingInfoF6.Columns["ClosePrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HI_CLOSEPRICE");
                dgvHoldingInfoF6.Columns["ClosePrice"].DefaultCellStyle.Format = "f2";
                dgvHoldingInfoF6.Columns["ClosePrice"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingInfoF6.Columns["ClosePrice"].SortMode = DataGridViewColumnSortMode.Programmatic;
                //浮动盈亏
                dgvHoldingInfoF6.Columns["FloatingLP"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HI_FLOATINGLP");
                dgvHoldingInfoF6.Columns["FloatingLP"].DefaultCellStyle.Format = "n2";
                dgvHoldingInfoF6.Columns["FloatingLP"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingInfoF6.Columns["FloatingLP"].SortMode = DataGridViewColumnSortMode.Programmatic;

                dgvHoldingInfoF6.Columns["CommPrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HI_COMMPRICE");
                dgvHoldingInfoF6.Columns["CommPrice"].DefaultCellStyle.Format = "f2";
                dgvHoldingInfoF6.Columns["CommPrice"].Visible = false;
                dgvHoldingInfoF6.Columns["CommPrice"].SortMode = DataGridViewColumnSortMode.Programmatic;

                dgvHoldingInfoF6.Columns["Bail"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HI_MAR");
                dgvHoldingInfoF6.Columns["Bail"].DefaultCellStyle.Format = "n2";
                dgvHoldingInfoF6.Columns["Bail"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingInfoF6.Columns["Bail"].SortMode = DataGridViewColumnSortMode.Programmatic;

                dgvHoldingInfoF6.Columns["CommodityID"].HeaderText = "CommodityID";
                dgvHoldingInfoF6.Columns["CommodityID"].Visible = false;

                dgvHoldingInfoF6.Columns["BuySell"].HeaderText = "BuySell";
                dgvHoldingInfoF6.Columns["BuySell"].Visible = false;
            }
            catch (Exception e)
            {
                MELNOTOR.Log.Logger.wirte(e);
            }
        }
        /// <summary>
        /// Queues the holding query for Global.UserID, using the same per-name event scheme as
        /// DelegateLoadFIF7. Unlike the firm-info load, this always disables the controls;
        /// FillHoldingInfoDataGridF6 re-enables them unconditionally.
        /// </summary>
        private void DelegateLoadHIF6()
        {
            try
            {
                HoldingQueryRequestVO _HIF6 = new HoldingQueryRequestVO();
                _HIF6.UserID = Global.UserID;

                callbackHoldingInfoF6DataGrid = new CallbackHoldingInfoF6DataGrid(FillHoldingInfoDataGridF6);
                EnableControls(false, "数据查询中");
                ThreadPoolParameter _ThreadPoolParameter = new ThreadPoolParameter();
                if (DictionarySemaphore.ContainsKey("DelegateLoadHIF6"))
                {
                    _ThreadPoolParameter.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadHIF6"];
                    _ThreadPoolParameter.obj = _HIF6;
                }
                else
                {
                    DictionarySemaphore.Add("DelegateLoadHIF6", new AutoResetEvent(true));
                    _ThreadPoolParameter.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadHIF6"];
                    _ThreadPoolParameter.obj = _HIF6;
                }
                WaitCallback _QueryHoldingInfoF6 = new WaitCallback(QueryHoldingInfoF6);
                ThreadPool.QueueUserWorkItem(_QueryHoldingInfoF6, _ThreadPoolParameter);
            }
            catch (Exception e)
            {
                MELNOTOR.Log.Logger.wirte(e);
            }
        }

        /// <summary>
        /// Worker for the holding query, which passes the current system status to
        /// dataProcess.QueryHoldingInfo. FillHoldingInfoFloatingPriceflag keeps a second query from
        /// starting while one is running. The event and flag are released in finally, and a failure
        /// posts null so that the fill still re-enables the controls.
        /// </summary>
        private void QueryHoldingInfoF6(Object _holdingQueryRequestVO)
        {
            AutoResetEvent _Semaphores = null;
            try
            {
                if (FillHoldingInfoFloatingPriceflag)
                {
                    return;
                }
                FillHoldingInfoFloatingPriceflag = true;
                ThreadPoolParameter _ThreadPoolParameter = (ThreadPoolParameter)_holdingQueryRequestVO;
                _Semaphores = _ThreadPoolParameter.Semaphores;
                _Semaphores.Reset();
                HoldingQueryRequestVO _HIF6 = (HoldingQueryRequestVO)_ThreadPoolParameter.obj;
                DataSet HoldingDetailInfo = dataProcess.QueryHoldingInfo(_HIF6, this._CurrentSystemStatus);
                this.HandleCreated();
                this.BeginInvoke(callbackHoldingInfoF6DataGrid, new object[] { HoldingDetailInfo });
            }
            catch (Exception e)
            {
                MELNOTOR.Log.Logger.wirte(e);
                try
                {
                    this.BeginInvoke(callbackHoldingInfoF6DataGrid, new object[] { null });
                }
                catch (Exception ex)
                {
                    MELNOTOR.Log.Logger.wirte(ex);
                }
            }
            finally
            {
                if (_Semaphores != null)
                {
                    _Semaphores.Set();
                }
                FillHoldingInfoFloatingPriceflag = false;
            }

        }

        /// <summary>
        /// Rebinds the holding grid only when the DataSet contains a "Holding" table. The rows are
        /// passed through DataTableSort with the filter " 1=1 " and a descending CommodityName
        /// sort, and DataViewAddQueryF6Sum is applied to the table's default view before that view
        /// is bound.
        /// </summary>
        private void FillHoldingInfoDataGridF6(DataSet HoldingDetailInfo)
        {
            try
            {
                int rIndex = -1;
                string SortColumn = string.Empty;
                SortOrder so = SortOrder.None;

                if (dgvHoldingInfoF6.SelectedCells.Count != 0)
                {
                    rIndex = dgvHoldingInfoF6.SelectedCells[0].RowIndex;
                }
                if (dgvHoldingInfoF6.SortedColumn != null)
                {
                    SortColumn = dgvHoldingInfoF6.SortedColumn.Name;
                    so = dgvHoldingInfoF6.SortOrder;
                }
                MELNOTOR.Log.Logger.wirte(MsgType.Normal, "FillHoldingInfoDataGridF6线程启动1");
                if (HoldingDetailInfo != null && HoldingDetailInfo.Tables.Contains("Holding"))
                {
                    String strWildcardChar = @" 1=1 ";
                    DataTable dt = DataTableSort(HoldingDetailInfo.Tables["Holding"], strWildcardChar, "CommodityName", "Desc");
                    DataViewAddQueryF6Sum(dt.DefaultView);
                    dgvHoldingInfoF6.DataSource = dt.DefaultView;
                    AddScrollV(HoldingInfoF6ScrollV, gbHoldingInfoF6, dgvHoldingInfoF6);
                    CalculateHoldingInfoF6Height();
                    MELNOTOR.Log.Logger.wirte(MsgType.Normal, "FillHoldingInfoDataGridF6线程2");
                }

                // Runs after binding, even when no table was returned, so the headers apply to
                // whatever columns the grid now holds.
                SetHIF6DataGridColText();

                MELNOTOR.Log.Logger.wirte(MsgType.Normal, "FillHoldingInfoDataGridF6线程3");

                //更新分组框标题
                gbHoldingInfoF6.Text = Global.m_PMESResourceManager.GetString("PMESStr_HI_QB_TEXT");

                // Cleared before the call below, because this posted method can run before the
                // worker's finally block has reset the flag.
                FillHoldingInfoFloatingPriceflag = false;
                FillHoldingInfoFloatingPrice();

                MELNOTOR.Log.Logger.wirte(MsgType.Normal, "FillHoldingInfoDataGridF6线程4");
            }
            catch (Exception ex)
            {
                MELNOTOR.Log.Logger.wirte(ex);
            }
            // Outside the try block, so a failed fill still re-enables the controls.
            EnableControls(true, "");
            MELNOTOR.Log.Logger.wirte(MsgType.Normal, "FillHoldingInfoDataGridF6线程完成");
        }

        /// <summary>
        /// Works like CalculateFirmInfoHeight for the holding grid. The total height and the
        /// average row height are passed to HoldingInfoF6ScrollV, and nothing is updated when there
        /// are no rows.
        /// </summary>
        private void CalculateHoldingInfoF6Height()
        {
            HoldingInfoF6Height = dgvHoldingInfoF6.ColumnHeadersHeight;
            if (dgvHoldingInfoF6.Rows.Count > 0)
            {
                for (int i = 0; i < dgvHoldingInfoF6.Rows.Count; i++)
                {
                    HoldingInfoF6Height += dgvHoldingInfoF6.Rows[i].Height;
                }
                HoldingInfoF6HeightUnit = (HoldingInfoF6Height - dgvHoldingInfoF6.ColumnHeadersHeight) / dgvHoldingInfoF6.Rows.Count;
                HoldingInfoF6ScrollV.SetPosition(HoldingInfoF6Height, HoldingInfoF6HeightUnit, dgvHoldingInfoF6.Height, 0);
            }
        }

        #endregion
    }
}
