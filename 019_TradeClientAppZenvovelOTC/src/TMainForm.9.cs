/*
 * Implements the main trading form's holding-detail and order grid context menus, header sorting,
 * float colouring and a frozen-fund total, plus the request that withdraws stop-loss or
 * take-profit orders on a holding. A withdraw click is confirmed, reads the grid row at
 * _HoldingDetailContextMenuRowIndex, looks the commodity up in Global.AgencyCommodityData or
 * Global.CommodityData depending on dataProcess.IsAgency, checks the commodity's permission flag,
 * fills a WithdrawLossProfitRequestVO and queues it to the thread pool. The pool thread calls
 * dataProcess.TradeLibrary and hands the ResponseVO back to the UI thread through BeginInvoke,
 * where WithdrawMessage reports it and reloads the grid of the current tab.
 * _HoldingDetailMenuEnabled and _XJGridMenuEnabled gate menu items and are reset to -1 whenever
 * their menus close, and m_order holds one sort direction shared by both sortable grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using Thread = System.Threading.Thread;
using MELNOTOR.Log;
using TradeClientApp.Zenvovel.OTC.Library;
using TradeInterface.Zenvovel.OTC.DataVO;
using System.Threading;

namespace TradeClientApp.Zenvovel.OTC
{
    public partial class TMainForm : System.Windows.Forms.Form
    {
        #region 事件定义
        /// <summary>
        /// Each custom accessor chains subscribers with Delegate.Combine and detaches them with
        /// Delegate.Remove; removing a handler that was never added leaves the chain unchanged, and
        /// removing the last one leaves it null.
        /// </summary>
        public event RefreshHQHanlder HQRefreashed
        {
            add { b = (RefreshHQHanlder)System.Delegate.Combine(b, value); }
            remove { b = (RefreshHQHanlder)System.Delegate.Remove(b, value); }
        }

        public event InitDataMainForm InitData
        {
            add { c = (InitDataMainForm)System.Delegate.Combine(c, value); }
            remove { c = (InitDataMainForm)System.Delegate.Remove(c, value); }
        }

        public event InitTradeCtrlMenuEnabled InitMenuEnabled
        {
            add { d = (InitTradeCtrlMenuEnabled)System.Delegate.Combine(d, value); }
            remove { d = (InitTradeCtrlMenuEnabled)System.Delegate.Remove(d, value); }
        }

        public event ReLoadHanlder ReLoad
        {
            add { f = (ReLoadHanlder)System.Delegate.Combine(f, value); }
            remove { f = (ReLoadHanlder)System.Delegate.Remove(f, value); }
        }
        #endregion

        #region 新增
        #region 撤销止损止盈
        /// <summary>
        /// Withdraws the stop-loss order on the holding row last recorded in
        /// _HoldingDetailContextMenuRowIndex, after the user confirms "确定撤销止损单吗？". If that index is
        /// out of range for the grid, Rows[] throws and the catch block shows the exception
        /// message.
        /// </summary>
        private void toolStripMenuItemStopLoss_Click(object sender, System.EventArgs e)
        {
            if (!SubmitConfirm("确定撤销止损单吗？"))
            {
                return;
            }
            try
            {
                DataGridViewRow dgvrHoldingDetailInfo;
                // Tab 0 reads the row from dgvHoldingDetailInfo and every other tab from
                // dgvHoldingDetailInfoF5, so one stored row index serves whichever holding grid is
                // on screen.
                if (tabTMain.SelectedIndex == 0)
                {
                    dgvrHoldingDetailInfo = this.dgvHoldingDetailInfo.Rows[_HoldingDetailContextMenuRowIndex];
                }
                else
                {
                    dgvrHoldingDetailInfo = this.dgvHoldingDetailInfoF5.Rows[_HoldingDetailContextMenuRowIndex];
                }
                // A cell value that cannot be converted throws here and ends in the catch block's
                // error dialog, before any request is built.
                long HID = Convert.ToInt64(dgvrHoldingDetailInfo.Cells["HoldingID"].Value);
                string BuySell = dgvrHoldingDetailInfo.Cells["BuySell"].Value.ToString();
                string CommodityID = dgvrHoldingDetailInfo.Cells["CommodityID"].Value.ToString();
                string CommodityName = dgvrHoldingDetailInfo.Cells["CommodityName"].Value.ToString();
                CommodityInfo commodityInfo;

                WithdrawLossProfitRequestVO withdrawLossProfitRequestVO = new WithdrawLossProfitRequestVO();
                // The agency and non-agency branches differ only in which commodity dictionary
                // they search; a null dictionary is treated the same as a missing commodity.
                if (dataProcess.IsAgency)
                {
                    if (Global.AgencyCommodityData != null && Global.AgencyCommodityData.ContainsKey(CommodityID))
                    {
                        commodityInfo = Global.AgencyCommodityData[CommodityID];
                        // When commodityInfo.W_D_S_L_P is false the user gets "没有撤销止损权限" and
                        // nothing is sent.
                        if (!commodityInfo.W_D_S_L_P)
                        {
                            MessageForm mf = new MessageForm("错误", "没有撤销止损权限", 1, StatusBarType.stbERROR);
                            mf.Owner = this;
                            mf.ShowDialog();
                            mf.Dispose();
                            return;
                        }
                        // WithdrawLossProfit only queues the request and returns at once, so the
                        // result is shown later by WithdrawMessage on the UI thread.
                        FillWithdrawLossProfitRequestVO(withdrawLossProfitRequestVO, HID, CommodityID, WithdrawLossProfitType.止损);
                        WithdrawLossProfit(withdrawLossProfitRequestVO);
                    }
                    else
                    {
                        // An unknown commodity ID shows its display name in the error and sends
                        // nothing; no return is needed because no code follows in this branch.
                        MessageForm mf = new MessageForm("错误", string.Format("无法找到商品\"{0}\"", CommodityName), 1,
                            StatusBarType.stbERROR);
                        mf.Owner = this;
                        mf.ShowDialog();
                        mf.Dispose();
                    }
                }
                else
                {
                    if (Global.CommodityData != null && Global.CommodityData.ContainsKey(CommodityID))
                    {
                        commodityInfo = Global.CommodityData[CommodityID];
                        if (!commodityInfo.W_D_S_L_P)
                        {
                            MessageForm mf = new MessageForm("错误", "没有撤销止损权限", 1, StatusBarType.stbERROR);
                            mf.Owner = this;
                            mf.ShowDialog();
                            mf.Dispose();
                            return;
                        }
                        FillWithdrawLossProfitRequestVO(withdrawLossProfitRequestVO, HID, CommodityID, WithdrawLossProfitType.止损);
                        WithdrawLossProfit(withdrawLossProfitRequestVO);
                    }
                    else
                    {
                        MessageForm mf = new MessageForm("错误", string.Format("无法找到商品\"{0}\"", CommodityName), 1,
                            StatusBarType.stbERROR);
                        mf.Owner = this;
                        mf.ShowDialog();
                        mf.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from reading the row or queuing the request is shown to the user
                // and also logged.
                MessageForm mf = new MessageForm("错误", ex.Message, 1, StatusBarType.stbERROR);
                mf.Owner = this;
                mf.ShowDialog();
                mf.Dispose();
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Same flow as the stop-loss handler, but gated by commodityInfo.W_D_S_P_P and sending
        /// WithdrawLossProfitType.止盈; here the exception is logged before its dialog is shown.
        /// </summary>
        private void toolStripMenuItemStopProfit_Click(object sender, System.EventArgs e)
        {
            if (!SubmitConfirm("确定撤销止盈单吗？"))
            {
                return;
            }
            try
            {
                DataGridViewRow dgvrHoldingDetailInfo;
                if (tabTMain.SelectedIndex == 0)
                {
                    dgvrHoldingDetailInfo = this.dgvHoldingDetailInfo.Rows[_HoldingDetailContextMenuRowIndex];
                }
                else
                {
                    dgvrHoldingDetailInfo = this.dgvHoldingDetailInfoF5.Rows[_HoldingDetailContextMenuRowIndex];
                }
                long HID = Convert.ToInt64(dgvrHoldingDetailInfo.Cells["HoldingID"].Value);
                string BuySell = dgvrHoldingDetailInfo.Cells["BuySell"].Value.ToString();
                string CommodityID = dgvrHoldingDetailInfo.Cells["CommodityID"].Value.ToString();
                string CommodityName = dgvrHoldingDetailInfo.Cells["CommodityName"].Value.ToString();
                WithdrawLossProfitRequestVO withdrawLossProfitRequestVO = new WithdrawLossProfitRequestVO();
                CommodityInfo commodityInfo;
                if (dataProcess.IsAgency)
                {
                    if (Global.AgencyCommodityData != null && Global.AgencyCommodityData.ContainsKey(CommodityID))
                    {
                        commodityInfo = Global.AgencyCommodityData[CommodityID];
                        if (!commodityInfo.W_D_S_P_P)
                        {
                            MessageForm mf = new MessageForm("错误", "没有撤销止盈权限", 1, StatusBarType.stbERROR);
                            mf.Owner = this;
                            mf.ShowDialog();
                            mf.Dispose();
                            return;
                        }
                        FillWithdrawLossProfitRequestVO(withdrawLossProfitRequestVO, HID, CommodityID,
                            WithdrawLossProfitType.止盈);
                        WithdrawLossProfit(withdrawLossProfitRequestVO);
                    }
                    else
                    {
                        MessageForm mf = new MessageForm("错误", string.Format("无法找到商品\"{0}\"", CommodityName), 1,
                            StatusBarType.stbERROR);
                        mf.Owner = this;
                        mf.ShowDialog();
                        mf.Dispose();
                    }
                }
                else
                {
                    if (Global.CommodityData != null && Global.CommodityData.ContainsKey(CommodityID))
                    {
                        commodityInfo = Global.CommodityData[CommodityID];
                        if (!commodityInfo.W_D_S_P_P)
                        {
                            MessageForm mf = new MessageForm("错误", "没有撤销止盈权限", 1, StatusBarType.stbERROR);
                            mf.Owner = this;
                            mf.ShowDialog();
                            mf.Dispose();
                            return;
                        }
                        FillWithdrawLossProfitRequestVO(withdrawLossProfitRequestVO, HID, CommodityID,
                            WithdrawLossProfitType.止盈);
                        WithdrawLossProfit(withdrawLossProfitRequestVO);
                    }
                    else
                    {
                        MessageForm mf = new MessageForm("错误", string.Format("无法找到商品\"{0}\"", CommodityName), 1,
                            StatusBarType.stbERROR);
                        mf.Owner = this;
                        mf.ShowDialog();
                        mf.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageForm mf = new MessageForm("错误", ex.Message, 1, StatusBarType.stbERROR);
                Logger.wirte(ex);
                mf.Owner = this;
                mf.ShowDialog();
                mf.Dispose();
            }
        }

        /// <summary>
        /// Queues one withdraw request on the thread pool and returns immediately. The
        /// AutoResetEvent under key "WithdrawLossProfit" in DictionarySemaphore is created on first
        /// use in the signalled state and reused by every later call, travelling with the request
        /// inside a ThreadPoolParameter. If queuing fails, the error is only logged and the user
        /// sees no dialog.
        /// </summary>
        private void WithdrawLossProfit(WithdrawLossProfitRequestVO withdrawLossProfitRequestVO)
        {
            try
            {
                Logger.wirte(MsgType.Normal, "下单线程提交，等待程序处理");
                ThreadPoolParameter tpp = new ThreadPoolParameter();
                if (DictionarySemaphore.ContainsKey("WithdrawLossProfit"))
                {
                    tpp.Semaphores = (System.Threading.AutoResetEvent)DictionarySemaphore["WithdrawLossProfit"];
                    tpp.obj = withdrawLossProfitRequestVO;
                }
                else
                {
                    DictionarySemaphore.Add("WithdrawLossProfit", new System.Threading.AutoResetEvent(true));
                    tpp.Semaphores = (System.Threading.AutoResetEvent)DictionarySemaphore["WithdrawLossProfit"];
                    tpp.obj = withdrawLossProfitRequestVO;
                }
                // The WaitCallback delegate takes an object, so overload resolution binds it to
                // WithdrawLossProfit(object), the pool-thread worker below, not to this method.
                System.Threading.WaitCallback wcb = new System.Threading.WaitCallback(WithdrawLossProfit);
                System.Threading.ThreadPool.QueueUserWorkItem(wcb, tpp);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Runs on a pool thread. While WithdrawLossProfitflag is set, an arriving request returns
        /// without calling the server and without any message to the user.
        /// </summary>
        private void WithdrawLossProfit(object _withdrawLossProfitRequestVO)
        {
            AutoResetEvent Semaphores = null;
            try
            {
                if (WithdrawLossProfitflag)
                {
                    return;
                }
                WithdrawLossProfitflag = true;


                ThreadPoolParameter tpp = (ThreadPoolParameter)_withdrawLossProfitRequestVO;
                Semaphores = tpp.Semaphores;
                // The shared event is reset while the call is in flight; the finally block sets it
                // again whether the call succeeds or throws, and clears the busy flag.
                Semaphores.Reset();
                WithdrawLossProfitRequestVO withdrawLossProfitRequestVO = (WithdrawLossProfitRequestVO)tpp.obj;
                // Blocking server call on the pool thread; the response may be null, which
                // WithdrawMessage reports as "系统异常".
                ResponseVO resultVO = dataProcess.TradeLibrary.WithdrawLossProfit(withdrawLossProfitRequestVO);
                ResponseVOWithdrawLossProfitCallback callback = new ResponseVOWithdrawLossProfitCallback(WithdrawMessage);
                HandleCreated();
                // BeginInvoke queues WithdrawMessage onto the form's UI thread without waiting, so
                // the finally block can release the event and flag before the result dialog
                // appears.
                this.BeginInvoke(callback, resultVO);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                if (Semaphores != null)
                {
                    Semaphores.Set();
                }
                WithdrawLossProfitflag = false;
            }
        }

        /// <summary>
        /// Runs on the UI thread with the server response. RetCode 0 means success: a modal "操作成功！"
        /// dialog is shown, then the holding grid of the current tab is reloaded,
        /// DelegateLoadHDI(true) for tab 0 and DelegateLoadHDIF5() for tab 3; on any other tab
        /// nothing is reloaded.
        /// </summary>
        private void WithdrawMessage(ResponseVO responseVO)
        {
            try
            {
                if (responseVO != null && responseVO.RetCode == 0)
                {
                    Logger.wirte(MsgType.Normal, "WithdrawMessage线程启动1");
                    MessageForm mf = new MessageForm("提示", "操作成功！", 1,
                       StatusBarType.stbMESSAGE);
                    mf.Owner = this;
                    mf.ShowDialog();
                    mf.Dispose();
                    Logger.wirte(MsgType.Normal, "WithdrawMessage线程2");
                    if (tabTMain.SelectedIndex == 0)
                    {
                        DelegateLoadHDI(true);
                        Logger.wirte(MsgType.Normal, "WithdrawMessage线程3");
                    }
                    else if (tabTMain.SelectedIndex == 3)
                    {
                        DelegateLoadHDIF5();
                        Logger.wirte(MsgType.Normal, "WithdrawMessage线程3");
                    }
                }
                else
                {
                    // Failures, including a null response, are shown only when IniData's
                    // FailShowDialog is true; otherwise they pass silently.
                    if (IniData.GetInstance().FailShowDialog == true)
                    {
                        MessageForm mf = new MessageForm("错误", responseVO != null ? responseVO.RetMessage : "系统异常", 1,
                            StatusBarType.stbERROR);
                        mf.Owner = this;
                        mf.ShowDialog();
                        mf.Dispose();
                        Logger.wirte(MsgType.Normal, "WithdrawMessage线程4");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            Logger.wirte(MsgType.Normal, "WithdrawMessage线程完成");
        }

        /// <summary>
        /// Copies the holding, commodity, withdraw type and the logged-in Global.UserID into the
        /// request; the enum is sent as its short value.
        /// </summary>
        private void FillWithdrawLossProfitRequestVO(WithdrawLossProfitRequestVO req, long holdingID, string commodityID, WithdrawLossProfitType withdrawLossProfitType)
        {
            try
            {
                req.CommodityID = commodityID;
                req.HoldingID = holdingID;
                req.Type = (short)withdrawLossProfitType;
                req.UserID = Global.UserID;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion

        #region 撤销报价
        /// <summary>
        /// Only closes the menu; its Closed handler then resets _HoldingDetailMenuEnabled to -1.
        /// </summary>
        private void toolStripMenuItemCancel_Click(object sender, System.EventArgs e)
        {
            this.contextMenuStripHoldingDetail.Close();
        }
        #endregion

        #region 仓单详细上右键
        /// <summary>
        /// A right click anywhere on the holding grid clears the selection, lets SetMenuDisenable
        /// adjust the menu, then enables the four holding items only when _HoldingDetailMenuEnabled
        /// is 0 or more. Because closing the menu resets it to -1, the items are enabled only if
        /// the flag was set again after the last close; for example 2 enables them and -1 leaves
        /// them disabled.
        /// </summary>
        private void dgvHoldingDetailInfo_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.dgvHoldingDetailInfo.ClearSelection();
                SetMenuDisenable("contextMenuStripHoldingDetail");
                toolStripMenuItemSP.Enabled = (_HoldingDetailMenuEnabled >= 0) ? true : false;
                toolStripMenuItemXP.Enabled = (_HoldingDetailMenuEnabled >= 0) ? true : false;
                toolStripMenuItemStopLoss.Enabled = (_HoldingDetailMenuEnabled >= 0) ? true : false;
                toolStripMenuItemStopProfit.Enabled = (_HoldingDetailMenuEnabled >= 0) ? true : false;
                // Cursor.Position is in screen coordinates, while Show(control, point) expects a
                // point relative to the grid, hence the conversion.
                Point pt = dgvHoldingDetailInfo.PointToClient(Cursor.Position);
                contextMenuStripHoldingDetail.Show(dgvHoldingDetailInfo, pt);
            }
        }

        private void contextMenuStripHoldingDetail_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Resetting to -1 keeps a later right click from enabling items for a row chosen
            // before this close.
            _HoldingDetailMenuEnabled = -1;
        }
        #endregion

        #region 详细销价上右键
        /// <summary>
        /// Same pattern for the order grid: the single withdraw-order item is enabled only when
        /// _XJGridMenuEnabled is 0 or more, and contextMenuStripXJ_Closed resets it to -1.
        /// </summary>
        private void dgvOrderInfo_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.dgvOrderInfo.ClearSelection();
                SetMenuDisenable("contextMenuStripXJ");
                toolStripMenuItemWithdrawOrder.Enabled = (_XJGridMenuEnabled >= 0) ? true : false;
                Point pt = dgvOrderInfo.PointToClient(Cursor.Position);
                contextMenuStripXJ.Show(dgvOrderInfo, pt);
            }
        }

        private void contextMenuStripXJ_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            _XJGridMenuEnabled = -1;
        }
        #endregion
        #endregion

        /// <summary>
        /// 计算冻结资金总计
        /// </summary>
        /// <returns></returns>
        private double CalculateTotalFrozenFund()
        {
            // Sums BizController.CalculateFrozenFund over every order row whose commodity is found
            // in the active dictionary, using the row's TradeQuantity and OrderPrice with the
            // commodity's CtrtSize and MarginValue. Rows with an unknown commodity add nothing;
            // for example, with one known row contributing x and one unknown row, the total is x.
            // An exception mid-loop is logged and the partial sum is returned.
            double TotalFrozenFund = 0;
            try
            {
                // The firm grid must have at least one row even though its rows are not read; if
                // either grid is empty the result is 0.
                if (this.dgvFirmInfo.RowCount <= 0)
                    return TotalFrozenFund;
                if (this.dgvOrderInfo.RowCount <= 0)
                    return TotalFrozenFund;
                if (dataProcess.IsAgency)
                {
                    foreach (DataGridViewRow dgvrOrderInfo in dgvOrderInfo.Rows)
                    {
                        string CommodityID = dgvrOrderInfo.Cells["CommodityID"].Value.ToString();
                        if (Global.AgencyCommodityData != null && Global.AgencyCommodityData.ContainsKey(CommodityID))
                        {
                            CommodityInfo commodityInfo = Global.AgencyCommodityData[CommodityID];
                            double TradeQuantity = Convert.ToDouble(dgvrOrderInfo.Cells["TradeQuantity"].Value);
                            double OrderPrice = Convert.ToDouble(dgvrOrderInfo.Cells["OrderPrice"].Value);
                            TotalFrozenFund += BizController.CalculateFrozenFund(TradeQuantity, OrderPrice, commodityInfo.CtrtSize, commodityInfo.MarginValue);
                        }
                    }
                }
                else
                {
                    foreach (DataGridViewRow dgvrOrderInfo in dgvOrderInfo.Rows)
                    {
                        string CommodityID = dgvrOrderInfo.Cells["CommodityID"].Value.ToString();
                        if (Global.CommodityData != null && Global.CommodityData.ContainsKey(CommodityID))
                        {
                            CommodityInfo commodityInfo = Global.CommodityData[CommodityID];
                            double TradeQuantity = Convert.ToDouble(dgvrOrderInfo.Cells["TradeQuantity"].Value);
                            double OrderPrice = Convert.ToDouble(dgvrOrderInfo.Cells["OrderPrice"].Value);
                            TotalFrozenFund += BizController.CalculateFrozenFund(TradeQuantity, OrderPrice, commodityInfo.CtrtSize, commodityInfo.MarginValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return TotalFrozenFund;
        }

        /// <summary>
        /// Lets SetMenuDisenable adjust the firm-info menu items each time the menu is about to
        /// open.
        /// </summary>
        private void contextMenuStripFirmInfo_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetMenuDisenable("contextMenuStripFirmInfo");
        }
        #region 20140708修改
        /// <summary>
        /// A left double-click on a data row (RowIndex -1 is the header) acts like choosing
        /// toolStripMenuItemSP. identitystatus() must return true first, and the row index is
        /// stored in the field the holding-detail menu handlers read, as the stop-loss and
        /// take-profit handlers above do.
        /// </summary>
        private void dgvHoldingDetailInfo_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
                {
                    if (!identitystatus())
                        return;
                    _HoldingDetailContextMenuRowIndex = e.RowIndex;
                    toolStripMenuItemSP_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// Left-clicking a header re-sorts the grid's DataView. The sort string puts AutoID first,
        /// for example " AutoID ASC, CommodityID ASC " for column CommodityID with m_order " ASC ";
        /// if the view has no AutoID column, setting Sort throws and the fallback sorts by the
        /// clicked column alone.
        /// </summary>
        private void dgvHoldingDetailInfo_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                System.Data.DataView dv = (DataView)dgvHoldingDetailInfo.DataSource;
                try
                {
                    try
                    {
                        dv.Sort = " AutoID ASC, " + dgvHoldingDetailInfo.Columns[e.ColumnIndex].Name.ToString() + m_order;
                    }
                    catch (Exception) //去除自动编号排序时报错的调试
                    {
                        dv.Sort = " " + dgvHoldingDetailInfo.Columns[e.ColumnIndex].Name.ToString() + this.m_order;
                    }
                }
                finally
                {
                    // Runs even if both Sort attempts throw. The glyph shows the direction just
                    // applied, then m_order flips for the next click. Only the exact text " ASC "
                    // counts as ascending; any other value shows a descending glyph and flips to "
                    // ASC ". m_order is shared with the order grid, so a click in one grid also
                    // flips the other grid's next direction.
                    if (this.m_order == " ASC ")
                    {
                        this.dgvHoldingDetailInfo.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                        this.m_order = " Desc ";
                    }
                    else
                    {
                        this.dgvHoldingDetailInfo.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        this.m_order = " ASC ";
                    }
                }
            }
        }

        /// <summary>
        /// Same sorting and direction toggling as the holding grid, applied to the order grid's
        /// DataView and sharing the same m_order.
        /// </summary>
        private void dgvOrderInfo_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                System.Data.DataView dv = (DataView)dgvOrderInfo.DataSource;
                try
                {
                    try
                    {
                        dv.Sort = " AutoID ASC, " + dgvOrderInfo.Columns[e.ColumnIndex].Name.ToString() + m_order;
                    }
                    catch (Exception) //去除自动编号排序时报错的调试
                    {
                        dv.Sort = " " + dgvOrderInfo.Columns[e.ColumnIndex].Name.ToString() + this.m_order;
                    }
                }
                finally
                {
                    if (this.m_order == " ASC ")
                    {
                        this.dgvOrderInfo.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                        this.m_order = " Desc ";
                    }
                    else
                    {
                        this.dgvOrderInfo.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        this.m_order = " ASC ";
                    }
                }
            }
        }

        private void dgvHoldingDetailInfo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Formatting runs under LockDIDataTable, so it is serialized with any other code that
            // holds this lock.
            lock (LockDIDataTable)
            {
                //持仓总浮亏颜色 若持仓上面浮盈浮亏有颜色且不为“合计：”赋值颜色
                if (e.ColumnIndex == dgvHoldingDetailInfo.Columns["FloatingPrice"].Index &&
                    dgvHoldingDetailInfo.Rows[e.RowIndex].Cells["CommodityName"].Value.ToString() != Total ||
                    e.ColumnIndex == dgvHoldingDetailInfo.Columns["HoldingFloat"].Index &&
                    dgvHoldingDetailInfo.Rows[e.RowIndex].Cells["CommodityName"].Value.ToString() != Total ||
                    e.ColumnIndex == dgvHoldingDetailInfo.Columns["TotalFloat"].Index &&
                    dgvHoldingDetailInfo.Rows[e.RowIndex].Cells["CommodityName"].Value.ToString() != Total)
                {
                    // Because && binds tighter than ||, each of FloatingPrice, HoldingFloat and
                    // TotalFloat is coloured only when that row's CommodityName differs from
                    // Total: positive values red, zero black and negative green, so -3.5 shows
                    // green. Rows whose name equals Total keep their default colour.
                    double val = Convert.ToDouble(e.Value);
                    if (val > 0)
                        e.CellStyle.ForeColor = Color.Red;
                    else if (val == 0)
                        e.CellStyle.ForeColor = Color.Black;
                    else
                        e.CellStyle.ForeColor = Color.Green;
                }
            }
        }

        /// <summary>
        /// A right click on a data row selects it; clicks on the header row (RowIndex -1) are
        /// ignored.
        /// </summary>
        private void dgvFirmInfo_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                //获取右键单击的单元格
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
                {
                    this.dgvFirmInfo.Rows[e.RowIndex].Selected = true;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void dgvFirmInfo_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Clears the selection, then opens the firm-info menu at the cursor, converted to
                // grid coordinates as Show(control, point) requires.
                this.dgvFirmInfo.ClearSelection();
                Point pt = dgvFirmInfo.PointToClient(Cursor.Position);
                contextMenuStripFirmInfo.Show(dgvFirmInfo, pt);
            }
        }


        #endregion

        #region ChangeServerEvent
        //二级代理隔夜交易，改变服务器地址事件
        public event EventHandler ChangeServerEvent
        {
            // Same combine/remove accessor pattern as the events at the top of the class.
            add { h = (EventHandler)System.Delegate.Combine(h, value); }
            remove { h = (EventHandler)System.Delegate.Remove(h, value); }
        }

        //登出事件
        public event LogOut LogOutEvent
        {
            add { i = (LogOut)System.Delegate.Combine(i, value); }
            remove { i = (LogOut)System.Delegate.Remove(i, value); }
        }
        #endregion

        #region LockTreeEvent

        /// <summary>
        /// Same accessor pattern; subscribers are chained and detached with Delegate.Combine and
        /// Delegate.Remove.
        /// </summary>
        public event LockTree LockTreeEvent
        {
            add { j = (LockTree)System.Delegate.Combine(j, value); }
            remove { j = (LockTree)System.Delegate.Remove(j, value); }
        }
        #endregion
    }

}
