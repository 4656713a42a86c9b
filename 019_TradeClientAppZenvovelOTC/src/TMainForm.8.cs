/*
 * Code for the main trading form that keeps the holdings-detail grid, the order grid and the fund
 * grid up to date, and handles their context menus and refresh commands. Worker code queries data
 * off the UI thread and hands results back with BeginInvoke, so grids are only touched from the
 * form's thread. The holdings refresh prices each holding row from the latest quote dictionary,
 * sums the FloatingPrice column into the shared total floatingPT, and that total then drives the
 * fund figures. The order and holdings views get a summary total row appended, and their custom
 * scroll bars are sized from the summed row heights. Menu handlers either open a close-position
 * dialog for one holding or rerun the tab refresh, subject to an idle-count throttle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using Scroll;
using TPME.Log;
using ToolsLibrary.util;
using TradeClientApp.Zenvovel.OTC.Library;
using TradeInterface.Zenvovel.OTC;
using TradeInterface.Zenvovel.OTC.DataVO;

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class TMainForm : System.Windows.Forms.Form
    {     
        #region 事件，属性，控件 声明
        /// <summary>
        ///【委托】 更新资金信息
        /// </summary>
        public delegate void UpdateFirmInfoCallBack(double floatingPT);
        #endregion

        #region 成员函数
        /// <summary>
        /// 计算仓单详细信息DataGridView行高
        /// </summary>
        private void CalculateHoldingDetailHeight()
        {
            // Starts from the header height, so an empty grid leaves HoldingDetailHeight equal to
            // the header alone and the scroll bar is not repositioned.
            HoldingDetailHeight = this.dgvHoldingDetailInfo.ColumnHeadersHeight;
            // This guard also keeps the average below from dividing by zero rows.
            if (this.dgvHoldingDetailInfo.Rows.Count > 0)
            {
                for (int i = 0; i < this.dgvHoldingDetailInfo.Rows.Count; i++)
                {
                    HoldingDetailHeight += this.dgvHoldingDetailInfo.Rows[i].Height;
                }
                // Average height of one data row. For example, a 25-pixel header and three
                // 22-pixel rows give a total of 91 and a unit of (91 - 25) / 3 = 22.
                HoldingDetailHeightUnit = (HoldingDetailHeight - this.dgvHoldingDetailInfo.ColumnHeadersHeight) / this.dgvHoldingDetailInfo.Rows.Count;
                // The scroll bar gets the full content height, the per-row step and the visible
                // height. Three pixels are taken off the holdings grid's height here but not off
                // the order grid's.
                HoldingDetailScrollV.SetPosition(
                    HoldingDetailHeight, 
                    HoldingDetailHeightUnit, 
                    this.dgvHoldingDetailInfo.Height - 3, 
                    0);
            }
        }
        /// <summary>
        /// 计算委托信息DataGridView行高
        /// </summary>
        private void CalculateOrderInfoHeight()
        {
            // Same calculation as for the holdings grid. The header height is the starting value,
            // so the content height is never less than the header.
            OrderInfoHeight = this.dgvOrderInfo.ColumnHeadersHeight;
            if (this.dgvOrderInfo.Rows.Count > 0)
            {
                for (int i = 0; i < this.dgvOrderInfo.Rows.Count; i++)
                {
                    OrderInfoHeight += this.dgvOrderInfo.Rows[i].Height;
                }
                // With a 25-pixel header and four 20-pixel rows, OrderInfoHeight is 105 and
                // OrderInfoHeightUnit is (105 - 25) / 4 = 20.
                OrderInfoHeightUnit = (OrderInfoHeight - this.dgvOrderInfo.ColumnHeadersHeight) / this.dgvOrderInfo.Rows.Count;
                // The order grid's own Height is passed as the visible area, unlike the holdings
                // version, which subtracts three pixels.
                OrderInfoScrollV.SetPosition(
                    OrderInfoHeight, 
                    OrderInfoHeightUnit, 
                    this.dgvOrderInfo.Height,
                    0);
            }
        }

        /// <summary>
        /// 持仓汇总列添加 F2 专用
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddQueryF2HoldingSum(DataView dataView)
        {
            #region 持仓表汇总列添加
            //移除原合计行
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityName"].ToString() == Total)
            {
                // AllowDelete is switched on just before the delete because DataView.Delete throws
                // while deletion is disabled on the view.
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                // If the old total row is not last, for example after a re-sort, every row is
                // scanned for the Total label so the total is never counted twice in the sums
                // below.
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityName"].ToString() == Total)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }
            //添加合计行
            if (dataView.Count > 1)
            {
                // A total row is only added when at least two rows remain, so a single holding
                // shows no total. AllowNew must be true before AddNew can be called.
                dataView.AllowNew = true;
                long lastnum = 0;
                long breachnum = 0;
                double bail = 0;
                // The AutoID column is created on first use. The total row later stores a fixed
                // value in it.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                // The unboxing casts require OpenQuantity and HoldingQuantity to be stored as
                // Int64 and Bail as Double. Any other stored type, or DBNull, throws out of this
                // method to its caller.
                for (int i = 0; i < dataView.Count; i++)
                {
                    lastnum += (long)dataView[i].Row["OpenQuantity"];
                    breachnum += (long)dataView[i].Row["HoldingQuantity"];
                    bail += (double)dataView[i].Row["Bail"];
                }

                //更换合计行显示信息
                string format = TradeClientApp.Zenvovel.OTC.Library.Global.m_PMESResourceManager.GetString("PMESStr_TOTALNUM");
                // Falls back to the built-in count label when the resource lookup returns nothing.
                if (format == null || format.Length == 0)
                {
                    format = "共{0}条";
                }
                // AddNew puts the new row into the view at once, so Count already includes it.
                // Count - 1 is therefore the number of data rows: with three holdings, Count
                // becomes 4 and the label reads 共3条.
                DataRowView drv = dataView.AddNew();
                drv["CommodityName"] = Total;
                drv["BuySellText"] = string.Format(format, dataView.Count - 1);
                drv["OpenQuantity"] = lastnum;
                drv["HoldingQuantity"] = breachnum;
                drv["Bail"] = bail;
                // After the value is set, the AutoID column's mapping is changed to
                // MappingType.Hidden on the table.
                drv["AutoID"] = 100000;
                dataView.Table.Columns["AutoID"].ColumnMapping = System.Data.MappingType.Hidden;
            }
            #endregion
        }

        #region 线程启动局部方法
        /// <summary>
        /// Thread-pool entry point. It expects a ThreadPoolParameter whose obj is an
        /// OrderQueryRequestVO and whose Semaphores is the event that waiting code watches.
        /// </summary>
        private void QueryOrderInfo(object _orderQueryRequestVO)
        {
            AutoResetEvent autoevent = null;
            try
            {
                ThreadPoolParameter item = (ThreadPoolParameter)_orderQueryRequestVO;
                autoevent = item.Semaphores;
                // The event is reset before the query and set again in finally, so a waiter blocks
                // only while this query runs, whether it succeeds or fails.
                autoevent.Reset();
                OrderQueryRequestVO param = (OrderQueryRequestVO)item.obj;
                // The query runs on the worker thread with the current system status, so the UI
                // thread never waits on it.
                DataSet orderInfoDataView = dataProcess.QueryOrderInfo(param, _CurrentSystemStatus);  //查询委托信息
                this.HandleCreated();
                // BeginInvoke only queues the grid fill on the form's thread. The DataSet is
                // passed as the callback's single argument.
                this.BeginInvoke(this.callFillOrderInfoDataGrid, orderInfoDataView);  //回调委托列表绘制函数
            }
            catch (Exception ex)
            {
                TPME.Log.Logger.wirte(ex);
                try
                {
                    // On failure, null is posted so the fill callback still runs.
                    // FillOrderInfoDataGrid then skips rebinding but still re-enables the
                    // controls. This second BeginInvoke is wrapped separately so its own failure
                    // is only logged.
                    this.BeginInvoke(this.callFillOrderInfoDataGrid, new object[] { null });
                }
                catch (Exception ex2)
                {
                    TPME.Log.Logger.wirte(ex2);
                }
            }
            finally
            {
                // Setting the event here means the query has finished, not that the grid is
                // filled, because the fill was only queued.
                if (autoevent != null)
                {
                    autoevent.Set();
                }
                // Cleared on every path, including failures, so the next order refresh is not
                // blocked by this one.
                UpdateOrderInfoDataGridflag = false;
            }
        }

        #region 持仓明细线程 调用方法

        /// <summary>
        /// Runs on the UI thread and logs anything UpDataHoldingDetailInfo throws, so a failed
        /// update cannot escape the BeginInvoke callback.
        /// </summary>
        private void InvokeUpDataHoldingDetailInfoHQ()
        {
            try
            {
                UpDataHoldingDetailInfo();
            }
            catch (Exception ex)
            {
                TPME.Log.Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Marshals the holdings-and-fund recalculation onto the form's thread. The delegate is
        /// stored in the field callbackUpDataHoldingDetailInfoHQ before it is queued.
        /// </summary>
        private void UpDataHoldingDetailInfoHQ()
        {
            callbackUpDataHoldingDetailInfoHQ = InvokeUpDataHoldingDetailInfoHQ;
            HandleCreated();
            this.BeginInvoke(callbackUpDataHoldingDetailInfoHQ);
        }
        /// <summary>
        /// Recomputes the floating profit-and-loss total from current quotes and pushes it to the
        /// fund display. The selected tab decides which fund calculation runs: tab 0 uses
        /// CalculateFirmInfo and tab 5 uses CalculateFirmInfoF7.
        /// </summary>
        private void UpDataHoldingDetailInfo()
        {
            try
            {
                int tab;
                // The selected tab is copied under its lock once, so every branch below uses the
                // same value even if the user switches tabs meanwhile.
                lock (this.iSelecttablock)
                {
                    tab = this.iSelecttab;
                }
                // With no holdings the floating total is zero by definition. The fund panels are
                // refreshed with that zero and the method returns before any quote lookup.
                if (dgvHoldingDetailInfo.Rows.Count == 0)
                {
                    lock (this.floatingPriceTotalLock)
                    {
                        this.floatingPT = 0;
                    }

                    // Only the customer identity notifies updateFirmInfo in this branch. The
                    // handler may also be null, in which case nothing is raised.
                    if (dataProcess.sIdentity == TradeInterface.Zenvovel.OTC.DataVO.Identity.客户 && updateFirmInfo != null)
                    {
                        updateFirmInfo(floatingPT);
                    }

                    // Tabs other than 0 and 5 get no fund recalculation here.
                    if (tab == 0)
                    {
                        CalculateFirmInfo();
                    }
                    else if (tab == 5) 
                    {
                        CalculateFirmInfoF7();
                    }
                    return;
                }

                // Agency sessions read the agency quote snapshot, and all other sessions read the
                // regular one. Each snapshot is checked under its own lock.
                if (this.dataProcess.IsAgency)
                {
                    lock (Global.AgencyHQCommDataLock)
                    {
                        // Without any quotes the total is reset to zero. Unlike the empty-grid
                        // branch, both fund calculations run whatever the tab, and updateFirmInfo
                        // is raised whatever the identity.
                        if (Global.AgencyHQCommData == null)
                        {
                            lock (this.floatingPriceTotalLock)
                            {
                                this.floatingPT = 0;
                            }

                            CalculateFirmInfo();
                            if (updateFirmInfo != null)
                            {
                                this.updateFirmInfo(floatingPT);
                            }
                            CalculateFirmInfoF7();
                            return;
                        }
                    }
                }                
                else
                {
                    lock (Global.HQCommDataLock)
                    {
                        if (Global.HQCommData == null)
                        {
                            lock (this.floatingPriceTotalLock)
                            {
                                this.floatingPT = 0;
                            }
                            CalculateFirmInfo();
                            if (updateFirmInfo != null)
                            {
                                this.updateFirmInfo(floatingPT);
                            }
                            CalculateFirmInfoF7();
                            return;
                        }
                    }
                }

                // Stays null if the snapshot was cleared after the check above. The pricing loop
                // then leaves every ClosePrice unchanged.
                Dictionary<string, TradeInterface.Zenvovel.OTC.DataVO.CommData> CDZenvovelExchange = null;

                if (this.dataProcess.IsAgency)
                {
                    lock (Global.AgencyHQCommDataLock)
                    {
                        if (Global.AgencyHQCommData != null)
                        {
                            // Only the reference is taken under the lock. The dictionary itself is
                            // then read after the lock has been released.
                            CDZenvovelExchange = Global.gAgencyHQCommData;
                        }
                    }
                }
                else
                {
                    lock (Global.HQCommDataLock)
                    {
                        if (Global.HQCommData != null)
                        {
                            CDZenvovelExchange = Global.gHQCommData;
                        }
                    }
                }
                // LockDIDataTable guards _HDIDataTable while its ClosePrice cells are rewritten.
                lock (this.LockDIDataTable)
                {
                    foreach (DataRow dr in _HDIDataTable.Tables[0].Rows)
                    {
                        string buysell = dr["BuySell"].ToString();
                        string commodityid = dr["CommodityID"].ToString();

                        // A buy holding is priced at the quote's SellPrice and a sell holding at
                        // its BuyPrice, since closing a long means selling and closing a short
                        // means buying. Rows whose commodity has no quote keep their previous
                        // ClosePrice.
                        if (buysell == ((int)TradeInterface.Zenvovel.OTC.DataVO.BuySell.Buy).ToString("d"))
                        {
                            if (CDZenvovelExchange != null && CDZenvovelExchange.ContainsKey(commodityid))
                            {
                                double sellprice = CDZenvovelExchange[commodityid].SellPrice;
                                dr["ClosePrice"] = sellprice;
                            }
                        }
                        else if (buysell == ((int)TradeInterface.Zenvovel.OTC.DataVO.BuySell.Sell).ToString("d"))
                        {
                            if (CDZenvovelExchange != null && CDZenvovelExchange.ContainsKey(commodityid))
                            {
                                double buyprice = CDZenvovelExchange[commodityid].BuyPrice;
                                dr["ClosePrice"] = buyprice;
                            }
                        }
                    }
                }

                // The total is recomputed under floatingPriceTotalLock so that CalculateFirmInfo
                // never reads a half-updated value.
                lock (this.floatingPriceTotalLock)
                {
                    if (_HDIDataTable != null && _HDIDataTable.Tables.Count > 0)
                    {
                        try
                        {
                            floatingPT = Convert.ToDouble(_HDIDataTable.Tables[0].Compute("Sum(FloatingPrice)", ""));
                        }
                        catch (Exception except)
                        {
                            TPME.Log.Logger.wirte(TPME.Log.MsgType.Error, string.Format("Sum(FloatingPrice) Error. Current floatingPT : {0}, Error Message:{1}", floatingPT, except.Message + except.StackTrace));
                        }
                    }
                }

                // Passes the new total to any listener. As above, this only happens for the
                // customer identity and only when a handler is attached.
                if (dataProcess.sIdentity == TradeInterface.Zenvovel.OTC.DataVO.Identity.客户 && updateFirmInfo != null)
                {
                    updateFirmInfo(floatingPT);
                }

                // Fund recalculation again follows the tab captured at the start of the method.
                if (tab == 0)
                {
                    CalculateFirmInfo();
                }
                else if (tab == 5)
                {
                    CalculateFirmInfoF7();
                }
            }
            catch (Exception ex)
            {
                TPME.Log.Logger.wirte(ex);
            }
        }
        #endregion

        #region 资金信息  调用方法

        /// <summary>
        /// Takes a locked snapshot of floatingPT and queues UpDataFirmInfo with that copy, so the
        /// UI-thread update works on a fixed value even if the worker changes the total meanwhile.
        /// </summary>
        private void CalculateFirmInfo()
        {
            try
            {
                double floatingPriceTotal;
                lock (this.floatingPriceTotalLock)
                {
                    floatingPriceTotal = floatingPT;
                }
                // The delegate is stored in callbackUpDataFirmInfo before being queued through
                // BeginInvoke.
                this.callbackUpDataFirmInfo = new CallbackUpDataFirmInfo(this.UpDataFirmInfo);
                this.HandleCreated();
                this.BeginInvoke(callbackUpDataFirmInfo, floatingPriceTotal);//更新独立的资金信息
            }
            catch (Exception ex)
            {
                TPME.Log.Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Fills every row of the fund grid from a cloned fund snapshot plus the floating total
        /// passed in. It runs on the UI thread, queued by CalculateFirmInfo.
        /// </summary>
        private void UpDataFirmInfo(double floatingPriceTotal)
        {
            try
            {
                FirmInfoResponseVO FirmInfoResult = null;

                // FirmInfoflag is a re-entry guard. A call that arrives while an update is still
                // in progress returns at once, so every exit path below must clear the flag again.
                if (this.FirmInfoflag) { return; }
                FirmInfoflag = true;
                // With no grid or no rows there is nothing to fill. The flag is cleared before
                // returning so later updates are not blocked.
                if (this.dgvFirmInfo == null || this.dgvFirmInfo.Rows.Count == 0) { FirmInfoflag = false; return; }

                int iDGRows = dgvFirmInfo.RowCount;
                double balance = 0;

                if (this.dataProcess.IsAgency)
                {
                    lock (Global.AgencyFirmInfoDataLock)
                    {
                        if (Global.AgencyFirmInfoData == null) { FirmInfoflag = false; return; }

                        // The snapshot is cloned under its lock, so the calculations below are not
                        // affected if another thread replaces the global data.
                        FirmInfoResult = (TradeInterface.Zenvovel.OTC.DataVO.FirmInfoResponseVO)Global.AgencyFirmInfoData.Clone();
                    }
                }
                else
                {
                    lock (Global.FirmInfoDataLock)
                    {
                        if (Global.FirmInfoData == null) { FirmInfoflag = false; return; }
                        FirmInfoResult = (TradeInterface.Zenvovel.OTC.DataVO.FirmInfoResponseVO)Global.FirmInfoData.Clone();
                    }
                }

                // Each row of the fund grid receives the same computed values.
                for (int j = 0; j < iDGRows; j++)
                {
                    if (FirmInfoResult != null)
                    {
                        /*
                         * 当前权益(CurrentRight) = 期初库存总额(InitFund)+出入金(InOutFund)
                         *  - 手续费(Fee) - 昨结算(YesterdayBail) -转账盈亏(TransferPL)
                         */
                        balance = BizController.CalculateBalance(FirmInfoResult.InitFund, FirmInfoResult.InOutFund, FirmInfoResult.Fee, FirmInfoResult.YesterdayBail, FirmInfoResult.TransferPL);

                        // The "f2" format always shows two decimals, so a balance of 1234.5 is
                        // displayed as 1234.50.
                        this.dgvFirmInfo.Rows[j].Cells["CurrentRight"].Value = balance.ToString("f2");

                        DataGridViewCellStyle clsStyle = new DataGridViewCellStyle();
                        // The floating total is colored red when positive, black when exactly zero
                        // and green when negative.
                        if (Convert.ToDouble(floatingPriceTotal) > 0)
                        {
                            clsStyle.ForeColor = System.Drawing.Color.Red;
                        }
                        else if (Convert.ToDouble(floatingPriceTotal) == 0)
                        {
                            clsStyle.ForeColor = System.Drawing.Color.Black;
                        }
                        else
                        {
                            clsStyle.ForeColor = System.Drawing.Color.Green;
                        }
                        this.dgvFirmInfo.Rows[j].Cells["CurrentFL"].Style = clsStyle;
                        this.dgvFirmInfo.Rows[j].Cells["CurrentFL"].Value = floatingPriceTotal.ToString("f2");

                        //初始权益 = "当前权益"  + "持仓浮动盈亏"
                        double treatyEMoneyPart = BizController.CalculateInitFund(balance, floatingPriceTotal);
                        // This value feeds both the available-funds and risk calculations below.
                        this.dgvFirmInfo.Rows[j].Cells["InitFund"].Value = treatyEMoneyPart.ToString("f2");

                        // The displayed CurrentBail combines the snapshot's CurrentBail,
                        // OrderFrozenFund and OtherFrozenFund through
                        // BizController.CalculateHoldingFund.
                        double currentBail = BizController.CalculateHoldingFund(FirmInfoResult.CurrentBail, FirmInfoResult.OrderFrozenFund, FirmInfoResult.OtherFrozenFund);
                        this.dgvFirmInfo.Rows[j].Cells["CurrentBail"].Value = currentBail.ToString("f2");

                        // The OrderFrozenFund column actually displays the snapshot's
                        // OrderFrozenMargin.
                        double margin = FirmInfoResult.OrderFrozenMargin;
                        this.dgvFirmInfo.Rows[j].Cells["OrderFrozenFund"].Value = margin.ToString("f2");

                        //可用金额 = "权益" - "占用保证金" - "其他占用额" - "委托冻结保证金"
                        this.dgvFirmInfo.Rows[j].Cells["RealFund"].Value = BizController.CalculateRealFund(treatyEMoneyPart, FirmInfoResult.CurrentBail, FirmInfoResult.OrderFrozenFund, FirmInfoResult.UsingFund).ToString("f2");

                        // Customers get a risk ratio calculated locally from the equity and the
                        // combined margin, while agents see the server's FundRisk. Under "p2",
                        // 0.1234 is shown as 12.34 percent. Any other identity leaves the cell
                        // unchanged.
                        if (dataProcess.sIdentity == TradeInterface.Zenvovel.OTC.DataVO.Identity.客户)
                        {
                            this.dgvFirmInfo.Rows[j].Cells["FundRisk"].Value = BizController.CalculateFundRisk(treatyEMoneyPart, currentBail).ToString("p2");
                        }
                        else if (dataProcess.sIdentity == TradeInterface.Zenvovel.OTC.DataVO.Identity.代理人)
                        {
                            this.dgvFirmInfo.Rows[j].Cells["FundRisk"].Value = FirmInfoResult.FundRisk.ToString("p2");
                        }
                    }
                }
                FirmInfoflag = false;
            }
            catch (Exception ex)
            {
                FirmInfoflag = false;
                TPME.Log.Logger.wirte(ex);
            }
        }
        #endregion

        #region 委托信息 调用方法
        /// <summary>
        /// Rebinds the order grid to a filtered, sorted view and keeps the user's sort and selected
        /// row. A null argument leaves the current data in place but still re-enables the controls.
        /// </summary>
        private void FillOrderInfoDataGrid(DataSet OrderInfoDataView)
        {
            try
            {
                // The selected row index and sort column are captured before the DataSource
                // changes, because rebinding resets both.
                int selectrowindex = -1;
                string sortname = string.Empty;
                SortOrder SortO = SortOrder.None;
                ListSortDirection listsort = ListSortDirection.Ascending;
                if (this.dgvOrderInfo.SelectedCells.Count != 0)
                {
                    selectrowindex = this.dgvOrderInfo.SelectedCells[0].RowIndex;
                }
                if (this.dgvOrderInfo.SortedColumn != null)
                {
                    sortname = this.dgvOrderInfo.SortedColumn.Name;
                    SortO = this.dgvOrderInfo.SortOrder;
                    if (SortO == SortOrder.Ascending)
                    {
                        listsort = ListSortDirection.Ascending;
                    }
                    else
                    {
                        listsort = ListSortDirection.Descending;
                    }
                }
                // The same capture is repeated on the non-null path just before the view is
                // replaced.
                if (OrderInfoDataView != null)
                {
                    TPME.Log.Logger.wirte(TPME.Log.MsgType.Performance, "FillOrderInfoDataGrid线程启动 1");
                    if (this.dgvOrderInfo.SelectedCells.Count != 0)
                    {
                        selectrowindex = this.dgvOrderInfo.SelectedCells[0].RowIndex;
                    }
                    if (this.dgvOrderInfo.SortedColumn != null)
                    {
                        sortname = this.dgvOrderInfo.SortedColumn.Name;
                        SortO = this.dgvOrderInfo.SortOrder;
                        if (SortO == SortOrder.Ascending)
                        {
                            listsort = ListSortDirection.Ascending;
                        }
                        else
                        {
                            listsort = ListSortDirection.Descending;
                        }
                    }

                    //取得当前委托数据
                    string expression = "  OrderInfoStateVal='" + ((int)TradeInterface.Zenvovel.OTC.DataVO.OrderInfoState.Normal).ToString("d") + "' and OrderTypeVal='" + ((int)TradeInterface.Zenvovel.OTC.DataVO.TradeType.Consignment).ToString("d") + "' and SettleBasisVal='" + ((int)TradeInterface.Zenvovel.OTC.DataVO.SettleBasis.OpenOrder).ToString("d") + "'";

                    // The filter keeps only orders in the normal state, of consignment type and
                    // with the open-order settle basis, comparing each enum's numeric value as
                    // text.
                    DataTable dt;

                    //参数 过滤条件 排序列 排序方式
                    dt = DataTableSort(OrderInfoDataView.Tables["Order"], expression, "OrderNo", "Desc");

                    // The total row is added to the sorted table's default view before binding, so
                    // it appears as the last row.
                    DataViewAddQueryF2OrderSum(dt.DefaultView);//添加汇总行
                    TPME.Log.Logger.wirte(TPME.Log.MsgType.Performance, "FillOrderInfoDataGrid线程2");

                    // After binding, the custom scroll bar is attached and its heights
                    // recalculated from the new rows. Order matters: the heights depend on the
                    // rows that binding has just created.
                    this.dgvOrderInfo.DataSource = dt.DefaultView;
                    this.AddScrollV(this.OrderInfoScrollV, this.gbOrderInfo, this.dgvOrderInfo);
                    this.CalculateOrderInfoHeight();
                    dt.DefaultView.AllowDelete = true;
                    TPME.Log.Logger.wirte(TPME.Log.MsgType.Performance, "FillOrderInfoDataGrid线程3");
                }

                // 设置数据表颜色
                SetOIDataGridColText();
                TPME.Log.Logger.wirte(TPME.Log.MsgType.Performance, "FillOrderInfoDataGrid线程4");
                // Sort and selection are restored only when the grid has rows. Selection is
                // restored by index, so after new orders arrive the same index may point to a
                // different order.
                if (this.dgvOrderInfo.Rows.Count != 0)
                {
                    if (sortname != string.Empty)
                    {
                        this.dgvOrderInfo.Sort(this.dgvOrderInfo.Columns[sortname], listsort);
                    }
                    // An index beyond the new row count, or no previous selection, clears the
                    // selection instead of leaving a default cell selected.
                    if (selectrowindex > -1 && selectrowindex < this.dgvOrderInfo.Rows.Count)
                    {
                        this.dgvOrderInfo.CurrentCell = this.dgvOrderInfo.Rows[selectrowindex].Cells[0];
                    }
                    else
                    {
                        this.dgvOrderInfo.ClearSelection();
                    }
                }
            }
            catch (Exception ex)
            {
                TPME.Log.Logger.wirte(ex);
            }
            // This call sits outside the try, so the controls are re-enabled even when filling the
            // grid fails.
            EnableControls(true, "");
            TPME.Log.Logger.wirte(TPME.Log.MsgType.Performance, "FillOrderInfoDataGrid线程5");
        }
        /// <summary>
        /// Rebuilds the order view's total row. It works like the holdings version but sums other
        /// columns and writes the row-count label into SellBuy.
        /// </summary>
        private void DataViewAddQueryF2OrderSum(DataView dataView)
        {
            #region 委托表汇总列添加
            //移除原合计行
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityName"].ToString() == Total)
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityName"].ToString() == Total)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }
            //添加合计行
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;

                long lastnum = 0;
                // Here the casts require TradeQuantity to be stored as Int64 and both FrozenMargin
                // and FrozenFee as Double. Any other stored type, or DBNull, throws to the caller.
                double breachnum = 0;
                double bail = 0;

                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }

                for (int i = 0; i < dataView.Count; i++)
                {
                    lastnum += (long)dataView[i].Row["TradeQuantity"];
                    breachnum += (double)dataView[i].Row["FrozenMargin"];
                    bail += (double)dataView[i].Row["FrozenFee"];
                }

                //更换合计行显示信息
                string format = TradeClientApp.Zenvovel.OTC.Library.Global.m_PMESResourceManager.GetString("PMESStr_TOTALNUM");
                if (format == null || format.Length == 0)
                {
                    format = "共{0}条";
                }
                DataRowView drv = dataView.AddNew();
                drv["CommodityName"] = Total;
                // Count already includes the row just added, so with five orders the label reads
                // 共5条.
                drv["SellBuy"] = string.Format(format, dataView.Count - 1);
                drv["TradeQuantity"] = lastnum;
                drv["FrozenMargin"] = breachnum;
                drv["FrozenFee"] = bail;
                drv["AutoID"] = 100000;
                dataView.Table.Columns["AutoID"].ColumnMapping = System.Data.MappingType.Hidden;
            }
            #endregion
        }
        #endregion
        #endregion
        #endregion

        #region 菜单触发
        /// <summary>
        /// 持仓明细刷新，资金信息刷新
        /// </summary>
        private void toolStripMenuItemFirmInfoRefresh_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A refresh goes ahead when F2Flag is set or the idle counter has reached
                // MaxIdleOnMoudel from HTConfig, with 5 passed to StrToInt as the fallback.
                // Otherwise the user is told the refresh rate is too high.
                if (this.F2Flag || this.IdleOnMoudel >= ToolsLibrary.util.Tools.StrToInt((string)TradeClientApp.Zenvovel.OTC.Library.Global.HTConfig["MaxIdleOnMoudel"], 5))
                {
                    this.UpDataTabCtrl();
                }
                else
                {
                    MessageForm frm = new MessageForm("提示", "刷新频率过高请稍候重试！");
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                TPME.Log.Logger.wirte(ex);
            }
        }

        #region 持仓明细右键菜单 止损 止盈
        /// <summary>
        /// A right-click on a data row selects only that row, records its index for the
        /// close-position handlers and shows the holdings context menu at the cursor.
        /// </summary>
        private void dgvHoldingDetailInfo_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // RowIndex is -1 on the header row, so header clicks are ignored.
                if (e.Button == System.Windows.Forms.MouseButtons.Right && e.RowIndex >= 0)
                {
                    this.dgvHoldingDetailInfo.ClearSelection();
                    this.dgvHoldingDetailInfo.Rows[e.RowIndex].Selected = true;
                    // The menu handlers later read the row through this index, so it must point at
                    // a row of the grid they choose.
                    this._HoldingDetailContextMenuRowIndex = e.RowIndex;

                    //止盈止损
                    this._HoldingDetailMenuEnabled = e.RowIndex;
                    // A null StopLoss or StopProfit cell throws here. The exception is logged and
                    // the menu is not shown.
                    string stopLoss = this.dgvHoldingDetailInfo.Rows[e.RowIndex].Cells["StopLoss"].Value.ToString().Trim();
                    string stopProfit = this.dgvHoldingDetailInfo.Rows[e.RowIndex].Cells["StopProfit"].Value.ToString().Trim();

                    // The two stop items are only adjusted when SetMenuDisenable returns true for
                    // this menu.
                    if (SetMenuDisenable("contextMenuStripHoldingDetail"))
                    {
                        // An item is enabled only when its price text is non-empty and converts to
                        // a value other than zero. Text that does not convert throws and is
                        // logged.
                        toolStripMenuItemStopLoss.Enabled = ((stopLoss.Length > 0) && (!(Convert.ToDouble(stopLoss) == 0)));
                        toolStripMenuItemStopProfit.Enabled = ((stopProfit.Length > 0) && (!(Convert.ToDouble(stopProfit) == 0)));
                    }
                    // Cursor.Position is in screen coordinates, so it is converted to the grid's
                    // client coordinates before the menu is shown.
                    System.Drawing.Point pointHoldingDetail = this.dgvHoldingDetailInfo.PointToClient(Cursor.Position);
                    contextMenuStripHoldingDetail.Show(this.dgvHoldingDetailInfo, pointHoldingDetail);
                }
            }
            catch (Exception ex)
            {
                TPME.Log.Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Opens a modal close-position dialog of the Warehouse type, limited to the single holding
        /// the context menu was opened on.
        /// </summary>
        private void toolStripMenuItemSP_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow dr;
                // Tab 0 reads from the main holdings grid and every other tab from
                // dgvHoldingDetailInfoF5, both with the same stored row index.
                if (this.tabTMain.SelectedIndex == 0)
                {
                    dr = dgvHoldingDetailInfo.Rows[this._HoldingDetailContextMenuRowIndex];
                }
                else
                {
                    dr = dgvHoldingDetailInfoF5.Rows[this._HoldingDetailContextMenuRowIndex];
                }
                // These conversions throw if a cell is empty or null. The failure is logged and no
                // dialog opens.
                Int64 HoldingID = Convert.ToInt64(dr.Cells["HoldingID"].Value);
                string BuySell = dr.Cells["BuySell"].Value.ToString();
                int totalqty = Convert.ToInt32(dr.Cells["HoldingQuantity"].Value);
                string CommodityID = dr.Cells["CommodityID"].Value.ToString();
                string otherid = dr.Cells["OtherID"].Value.ToString();

                //create pwarehouse form
                pWarehouseForm = new PWarehouseForm(this);

                //指定平仓
                pWarehouseForm.CloseTradeType = TradeInterface.Zenvovel.OTC.DataVO.TradeType.Warehouse;
                pWarehouseForm.CurrentCommodityId = CommodityID;
                // Only the agent identity passes the holding's OtherID to the dialog.
                if (dataProcess.sIdentity == TradeInterface.Zenvovel.OTC.DataVO.Identity.代理人)
                {
                    pWarehouseForm.OtherID = otherid;
                }
                pWarehouseForm.IsCloseSpecificOrder = true;


                // A holding closes in the opposite direction: a buy holding with quantity 10 gets
                // CloseMaxSellQty 10 and the dialog direction Sell. A BuySell value matching
                // neither side sets no limit or direction.
                CloseCommodityInfo info = new CloseCommodityInfo();
                info.CommodityID = CommodityID;
                info.HoldingID = HoldingID;
                if (BuySell == ((int)TradeInterface.Zenvovel.OTC.DataVO.BuySell.Buy).ToString("d"))
                {
                    info.CloseMaxSellQty = totalqty;
                    pWarehouseForm.CurrentBuySell = ((int)TradeInterface.Zenvovel.OTC.DataVO.BuySell.Sell).ToString("d");
                }
                else if (BuySell == ((int)TradeInterface.Zenvovel.OTC.DataVO.BuySell.Sell).ToString("d"))
                {
                    info.CloseMaxBuyQty = totalqty;
                    pWarehouseForm.CurrentBuySell = ((int)TradeInterface.Zenvovel.OTC.DataVO.BuySell.Buy).ToString("d");
                }
                info.OriginBuySell = BuySell;
                // A fresh dialog is created on every click, so its list holds only this one
                // commodity.
                pWarehouseForm.CloseCommodityInfoList.Add(info.CommodityID, info);

                // ShowDialog blocks until the dialog closes. The grids are refreshed only when
                // IsCloseButtonOKOrCancel reports true.
                pWarehouseForm.ShowDialog();
                if (pWarehouseForm.IsCloseButtonOKOrCancel)
                {
                    DelegateRefresh();
                    DelegateLoadHIF6();
                    UpDataTabCtrl();
                }
            }
            catch (Exception ex)
            {
                TPME.Log.Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Same as the Warehouse close, but creates a Consignment-type close dialog that also
        /// carries MaxCloseQty and the holding's stop-loss and stop-profit prices.
        /// </summary>
        private void toolStripMenuItemXP_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow dr;
                if (this.tabTMain.SelectedIndex == 0)
                {
                    dr = dgvHoldingDetailInfo.Rows[this._HoldingDetailContextMenuRowIndex];
                }
                else
                {
                    dr = dgvHoldingDetailInfoF5.Rows[this._HoldingDetailContextMenuRowIndex];
                }

                Int64 HoldingID = Convert.ToInt64(dr.Cells["HoldingID"].Value);
                string BuySell = dr.Cells["BuySell"].Value.ToString();
                int totalqty = Convert.ToInt32(dr.Cells["HoldingQuantity"].Value);
                string CommodityID = dr.Cells["CommodityID"].Value.ToString();
                double shoploss = 0;
                double shopprofit = 0;
                // TryParse leaves 0 when a cell's text is not a number, so a missing stop price is
                // passed on as 0.
                double.TryParse(dr.Cells["StopLoss"].Value.ToString(), out shoploss);
                double.TryParse(dr.Cells["StopProfit"].Value.ToString(), out shopprofit);
                //create pwarehouse form
                pWarehouseForm = new PWarehouseForm(this);

                //指定平仓
                pWarehouseForm.CloseTradeType = TradeInterface.Zenvovel.OTC.DataVO.TradeType.Consignment;
                // The dialog's overall quantity limit is the full holding quantity.
                pWarehouseForm.MaxCloseQty = totalqty;
                pWarehouseForm.CurrentCommodityId = CommodityID;
                pWarehouseForm.IsCloseSpecificOrder = true;

                CloseCommodityInfo info = new CloseCommodityInfo();
                info.CommodityID = CommodityID;
                info.HoldingID = HoldingID;
                if (BuySell == ((int)TradeInterface.Zenvovel.OTC.DataVO.BuySell.Buy).ToString("d"))
                {
                    info.CloseMaxSellQty = totalqty;
                    pWarehouseForm.CurrentBuySell = ((int)TradeInterface.Zenvovel.OTC.DataVO.BuySell.Sell).ToString("d");
                }
                else if (BuySell == ((int)TradeInterface.Zenvovel.OTC.DataVO.BuySell.Sell).ToString("d"))
                {
                    info.CloseMaxBuyQty = totalqty;
                    pWarehouseForm.CurrentBuySell = ((int)TradeInterface.Zenvovel.OTC.DataVO.BuySell.Buy).ToString("d");
                }
                info.OriginBuySell = BuySell;
                // The stop-loss and stop-profit values travel with the close info as ZS and ZY.
                info.ZS = shoploss;
                info.ZY = shopprofit;
                pWarehouseForm.CloseCommodityInfoList.Add(info.CommodityID, info);

                pWarehouseForm.ShowDialog();
                if (pWarehouseForm.IsCloseButtonOKOrCancel)
                {
                    DelegateRefresh();
                    DelegateLoadHIF6();
                    UpDataTabCtrl();
                }
            }
            catch (Exception ex)
            {
                TPME.Log.Logger.wirte(ex);
            }
        }

        #endregion
        /// <summary>
        /// 持仓明细F5功能
        /// </summary>
        private void toolStripMenuItemRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Only tabs 0 and 3 respond. Any other tab does nothing.
                int tabIndex = this.tabTMain.SelectedIndex;
                switch (tabIndex)
                {
                    // On tab 0 the refresh is gated by F2Flag or the idle counter, the same rule
                    // the fund-refresh menu item uses.
                    case 0:
                        if (this.F2Flag || this.IdleOnMoudel >= ToolsLibrary.util.Tools.StrToInt((string)TradeClientApp.Zenvovel.OTC.Library.Global.HTConfig["MaxIdleOnMoudel"], 5))
                        {
                            this.UpDataTabCtrl();
                        }
                        else
                        {
                            MessageForm frm = new MessageForm("提示", "刷新频率过高请稍候重试！");
                            frm.ShowDialog();
                        }
                        break;
                    // On tab 3 the gate is F5Flag instead, combined with the same idle threshold.
                    case 3:
                        if (this.F5Flag || this.IdleOnMoudel >= ToolsLibrary.util.Tools.StrToInt((string)TradeClientApp.Zenvovel.OTC.Library.Global.HTConfig["MaxIdleOnMoudel"], 5))
                        {
                            this.UpDataTabCtrl();
                        }
                        else
                        {
                            MessageForm frm = new MessageForm("提示", "刷新频率过高请稍候重试！");
                            frm.ShowDialog();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                TPME.Log.Logger.wirte(ex);
            }
        }
        #endregion

    }
}
