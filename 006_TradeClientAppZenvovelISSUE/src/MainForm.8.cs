/*
 * Loads and filters the same-day trade detail, trade summary and order lists, and submits order
 * cancellations. Each query builds a request VO carrying Global.UserID, disables the controls, and
 * runs the dataProcess call on a thread-pool thread. The result comes back through Invoke to a
 * fill method that wraps the named table in a DataView, applies a RowFilter built from the filter
 * controls, binds it, styles columns from the item-info tables and enables the controls again.
 * Filter-control events later rebuild the RowFilter on the bound view without querying again. In
 * the detail and order views, a totals row tagged 合计 in Time is removed and, when more than one
 * row remains, added again with a hidden AutoID of 1000000.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ToolsLibrary.util;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Library.InterFace;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 当日成交的数据查询。
        /// </summary>
        private void QueryTradeInfoLoad()
        {
            // Setting isFTradeSum makes the next switch between detail and summary query the newly
            // chosen view from the server instead of only refiltering it.
            // radioTradeDetail_CheckedChanged clears the flag after that switch.
            isFTradeSum = true;
            // Only the checked view's grid is shown and queried. The buy/sell label and combo
            // appear only with the detail view, because the summary filter uses the commodity
            // alone.
            if (this.radioTradeDetail.Checked)
            {
                dgTrade.Visible = true;
                dgTradeSum.Visible = false;
                labelB_S.Visible = true;
                comboB_S.Visible = true;
                TradeQueryThread();
            }
            else if (this.radioTradeSum.Checked)
            {

                dgTrade.Visible = false;
                dgTradeSum.Visible = true;
                labelB_S.Visible = false;
                comboB_S.Visible = false;
                TradeSumQueryThread();
            }
        }
        #region --成交明细--线程的启用
        /// <summary>
        /// 查询当日成交信息。
        /// </summary>
        private void TradeQueryThread()
        {
            TradeQueryRequestVO _tradeQueryRequestVO;
            _tradeQueryRequestVO = new TradeQueryRequestVO();
            _tradeQueryRequestVO.UserID = Global.UserID;
            // The fill callback is created before the work item is queued, because QueryTradeInfo
            // hands dgTradeFill to Invoke from the pool thread.
            this.dgTradeFill = new DateSetCallback(this.DgTradeFill);
            // DgTradeFill enables the controls again after a result, and EnableControlsOnUiThread
            // does so after an exception in the worker.
            this.EnableControls(false, "数据查询中");
            WaitCallback callBack = new WaitCallback(this.QueryTradeInfo);
            // The request VO becomes the state object that the thread pool passes to
            // QueryTradeInfo.
            ThreadPool.QueueUserWorkItem(callBack, _tradeQueryRequestVO);
        }
        private void TradeSumQueryThread()
        {
            TradeSumQueryRequestVO _tradeSumQueryRequestVO;
            _tradeSumQueryRequestVO = new TradeSumQueryRequestVO();
            _tradeSumQueryRequestVO.UserID = Global.UserID;
            // As in TradeQueryThread, the callback must exist before QueryTradeSumInfo runs on the
            // pool thread and invokes it.
            this.dgTradeSumFill = new DateSetCallback(this.DgTradeSumFill);
            
            this.EnableControls(false, "数据查询中");
            WaitCallback callBack = new WaitCallback(this.QueryTradeSumInfo);
            ThreadPool.QueueUserWorkItem(callBack, _tradeSumQueryRequestVO);
        }

        private void QueryTradeInfo(object _tradeQueryRequestVO)
        {
            try
            {
                
                // These flags block concurrent detail queries. Each one is cleared before the
                // request and set again after a successful Invoke, or in the catch after a
                // failure, where the controls are also enabled again.
                if (refreshTradeFlag == false)
                {
                    return;
                }
                refreshTradeFlag = false;
                TradeInterface.Zenvovel.ISSUE.DataVO.TradeQueryRequestVO tradeQueryRequestVO = (TradeInterface.Zenvovel.ISSUE.DataVO.TradeQueryRequestVO)_tradeQueryRequestVO;
                // This is a blocking server call on the pool thread. A null DataSet is handed on,
                // and DgTradeFill treats it as nothing to show.
                DataSet tradeDataSet = this.dataProcess.QueryTradeInfo(tradeQueryRequestVO);
                // Called before Invoke, which needs the form to have a window handle.
                this.HandleCreated();
                object[] render = new object[1];
                render[0] = tradeDataSet;
                // Invoke runs DgTradeFill on the UI thread and blocks this worker until it
                // returns, so refreshTradeFlag is set only after the grid has been filled.
                base.Invoke(this.dgTradeFill, render);
                refreshTradeFlag = true;
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("QueryTradeInfo异常：" + ex.Message);
                refreshTradeFlag = true;
                // This catch runs on the pool thread, so the enabling is marshalled to the UI
                // thread instead of touching controls directly here.
                EnableControlsOnUiThread();
            }
        }
        private void QueryTradeSumInfo(object _TradeQuerySumRequestVO)
        {
            try
            {
                // This works the same way as refreshTradeFlag in QueryTradeInfo. After an
                // exception the flag is set again and the controls are enabled.
                if (refreshTradeSumFlag == false)
                {
                    return;
                }
                refreshTradeSumFlag = false;
                TradeSumQueryRequestVO tradeSumQueryRequestVO = (TradeSumQueryRequestVO)_TradeQuerySumRequestVO;
                DataSet tradeSumDataSet = this.dataProcess.QuerySumTradeInfo(tradeSumQueryRequestVO);
                this.HandleCreated();
                // The DataSet is passed as the single params argument. Invoke wraps it in an
                // object array, which QueryTradeInfo builds by hand.
                base.Invoke(this.dgTradeSumFill, tradeSumDataSet);
                refreshTradeSumFlag = true;
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("QueryTradeSumInfo异常："+ ex.Message);
                refreshTradeSumFlag = true;
                EnableControlsOnUiThread();
            }
        }
        /// <summary>
        /// Posts EnableControls(true, ...) to the UI thread with BeginInvoke and returns without
        /// waiting for it to run. If posting throws, for example when the form has no window
        /// handle, the exception is only logged.
        /// </summary>
        private void EnableControlsOnUiThread()
        {
            try
            {
                base.BeginInvoke(new MethodInvoker(delegate { this.EnableControls(true, "数据查询完毕"); }));
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("EnableControls异常：" + ex.Message);
            }
        }
        #endregion
        #region --成交明细--线程的回调方法
        /// <summary>
        /// 成交明细。
        /// </summary>
        /// <param name="tradeDataSet"></param>
        private void DgTradeFill(DataSet tradeDataSet)
        {
            // A null DataSet leaves the grid as it was, and only the controls are enabled again
            // below.
            if (tradeDataSet != null)
            {
                DataView dataview = new DataView(tradeDataSet.Tables["Trade"]);
                // The filter starts with the always-true 1=1, so each optional clause can be
                // appended with a leading and. Index 0 in the commodity and code combos means no
                // restriction.
                string filterStr = " 1=1 ";
                //**品种--筛选**
                if (this.comboCommodityF3.SelectedIndex != 0)
                {
                    filterStr = filterStr + " and CommodityID = '" + comboCommodityF3.Text + "' ";
                }
                //**交易代码--筛选**
                if (comboTrancF3.SelectedIndex != 0)
                {
                    filterStr = filterStr + " and TransactionsCode= '" + comboTrancF3.Text + "' ";
                }
                //**交易模式--筛选**
                if (comboB_S.SelectedIndex == 1)
                {
                    filterStr = filterStr + " and B_S='" + Global.BuySellStrArr[1] + "' ";
                }
                else if (comboB_S.SelectedIndex == 2)
                {
                    filterStr = filterStr + " and B_S='" + Global.BuySellStrArr[2] + "' ";
                }
                //**结算方式--筛选**
                if (radioOF3.Checked)
                {
                    filterStr = filterStr + " and O_L='" + Global.SettleBasisStrArr[1] + "' ";
                }
                else if (radioLF3.Checked)
                {
                    filterStr = filterStr + " and O_L='" + Global.SettleBasisStrArr[2] + "' ";
                }
                dataview.RowFilter = filterStr;
                // This runs on the freshly filtered view, so the totals row sums only the rows
                // that pass the filter.
                DataViewAddSum(dataview);
                dgTrade.DataSource = dataview;
                // The view's sort is set after binding, and then the grid itself is sorted on its
                // first column.
                dataview.Sort = " TradeNo desc ";
                dgTrade.Sort(dgTrade.Columns[0], ListSortDirection.Descending);//最新成交的显示在最前边。
                // Column settings come from tradeItemInfo, keyed by column name. Columns without
                // an entry keep their defaults. A configured column is hidden unless m_strItems
                // contains its name followed by a semicolon.
                for (int i = 0; i < dgTrade.Columns.Count; i++)
                {
                    ColItemInfo colItem = (ColItemInfo)tradeItemInfo.m_htItemInfo[dgTrade.Columns[i].Name];
                    if (colItem != null)
                    {
                        dgTrade.Columns[i].HeaderText = colItem.name;
                        dgTrade.Columns[i].MinimumWidth = colItem.width;
                        dgTrade.Columns[i].FillWeight = colItem.width;
                        dgTrade.Columns[i].DefaultCellStyle.Format = colItem.format;
                        // A sortID of 1 enables header-click sorting, and any other value disables
                        // it.
                        if (colItem.sortID == 1)
                        {
                            dgTrade.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        else
                        {
                            dgTrade.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        if (!tradeItemInfo.m_strItems.Contains(dgTrade.Columns[i].Name + ";"))
                        {
                            dgTrade.Columns[i].Visible = false;
                        }
                    }
                }
            }
            // Runs whether or not a DataSet arrived, so the controls disabled by TradeQueryThread
            // are enabled again.
            this.EnableControls(true, "数据查询完毕");
        }
        #endregion
        #region --成交小结--线程的回调方法
        /// <summary>
        /// 成交小结。
        /// </summary>
        /// <param name="tradeSumDataSet"></param>
        private void DgTradeSumFill(DataSet tradeSumDataSet)
        {
            if (tradeSumDataSet != null)
            {
                // The summary view filters on commodity only, gets no totals row, and is ordered
                // by CommodityID descending.
                DataView dataView = new DataView(tradeSumDataSet.Tables["TradeSum"]);
                //**品种--筛选**
                string filterStr = " 1=1 ";
                if (this.comboCommodityF3.SelectedIndex != 0)
                {
                    filterStr = filterStr + " and CommodityID = '" + comboCommodityF3.Text + "' ";
                }
                dataView.RowFilter = filterStr;
                dataView.Sort = " CommodityID desc ";
                dgTradeSum.DataSource = dataView;
                for (int i = 0; i < dgTradeSum.Columns.Count; i++)
                {
                    // Same column setup as the detail grid, taken from tradeSumItemInfo and using
                    // the same semicolon-terminated visibility test.
                    ColItemInfo colItem = (ColItemInfo)tradeSumItemInfo.m_htItemInfo[dgTradeSum.Columns[i].Name];
                    if (colItem != null)
                    {
                        dgTradeSum.Columns[i].HeaderText = colItem.name;
                        dgTradeSum.Columns[i].MinimumWidth = colItem.width;
                        dgTradeSum.Columns[i].FillWeight = colItem.width;
                        dgTradeSum.Columns[i].DefaultCellStyle.Format = colItem.format;
                        if (colItem.sortID == 1)
                        {
                            dgTradeSum.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        else
                        {
                            dgTradeSum.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        if (!tradeSumItemInfo.m_strItems.Contains(dgTradeSum.Columns[i].Name + ";"))
                        {
                            dgTradeSum.Columns[i].Visible = false;
                        }
                    }
                }
            }
            this.EnableControls(true, "数据查询完毕");
        }
        #endregion
        /// <summary>
        /// 成交明细-筛选：
        /// + 当一个品种的条件选择，要相应的看那些成交能够列出来。
        /// </summary>
        private void QueryF3()
        {
            // Works on the view already bound to dgTrade and never queries the server. If the grid
            // has not been bound yet, nothing happens.
            DataView dataview = (DataView)dgTrade.DataSource;
            if (dataview != null)
            {
                string filterStr = " 1=1 ";
                //***品种***
                if (this.comboCommodityF3.SelectedIndex != 0)
                {
                    filterStr = filterStr + " and CommodityID = '" + comboCommodityF3.Text + "' ";
                }
                // When the transaction-code or buy/sell filter is "all", these clauses drop rows
                // whose value is empty, which is the case for the totals row. If a specific code
                // is chosen, s1 is reassigned to that code and appended instead.
                string s1 = " and TransactionsCode<>'' ";
                string s2 = "and B_S<>''";
                //***交易代码***
                if (comboTrancF3.SelectedIndex != 0)
                {
                    s1 = " and TransactionsCode= '" + comboTrancF3.Text + "' ";
                    filterStr = filterStr + s1;
                }
                else
                {
                    filterStr = filterStr + s1;
                }
                //***交易模式***
                if (comboB_S.SelectedIndex == 1)
                {
                    filterStr = filterStr + " and B_S='" + Global.BuySellStrArr[1] + "' ";
                }
                else if (comboB_S.SelectedIndex == 2)
                {
                    filterStr = filterStr + " and B_S='" + Global.BuySellStrArr[2] + "' ";
                }
                else
                {
                    filterStr = filterStr + s2;
                }
                //***结算方式***
                if (radioOF3.Checked)
                {
                    filterStr = filterStr + " and O_L='" + Global.SettleBasisStrArr[1] + "' ";
                }
                else if (radioLF3.Checked)
                {
                    filterStr = filterStr + " and O_L='" + Global.SettleBasisStrArr[2] + "' ";
                }
                // Setting RowFilter replaces the previous filter, so each call rebuilds every
                // clause from the current state of the controls.
                dataview.RowFilter = filterStr;
                // The totals row from the previous filter is removed, and a new one is computed
                // for the rows now visible.
                DataViewAddSum(dataview);

            }

        }
        /// <summary>
        /// 成交小结-筛选
        /// </summary>
        private void QuerySumF3()
        {
            // Returns when the summary grid has not been bound by DgTradeSumFill yet.
            DataView dataview = (DataView)dgTradeSum.DataSource;
            if (dataview == null)
            {
                return;
            }
            string filterStr = " 1=1 ";
            //***品种***
            if (this.comboCommodityF3.SelectedIndex != 0)
            {
                filterStr = filterStr + " and CommodityID = '" + comboCommodityF3.Text + "' ";
            }
            // Only the commodity clause applies to the summary view.
            dataview.RowFilter = filterStr;
        }
        #region --再清单查询中启用的事件
        /// <summary>
        /// 当在成交明细中查询时启用。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboCommodityF3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A RadioButton raises CheckedChanged both when it is cleared and when it is set.
            // Returning for the cleared one keeps a radio change from refiltering twice.
            if (sender != null)
            {
                if (sender is RadioButton)
                {
                    RadioButton radioButton = (RadioButton)sender;
                    if (!radioButton.Checked)
                    {
                        return;
                    }
                }
            }
            // No refilter happens while LoadFlag or QueryTradeInfoFlag is true.
            if (this.radioTradeDetail.Checked)
            {
                if (LoadFlag || QueryTradeInfoFlag)
                {
                    return;
                }
                this.QueryF3();
            }
            else if (this.radioTradeSum.Checked)
            {
                if (LoadFlag || QueryTradeInfoFlag)
                {
                    return;
                }
                this.QuerySumF3();
            }
        }
        #endregion
        /// <summary>
        /// Removes an earlier 合计 row first. The quick path checks only the last row, and otherwise
        /// every row is scanned. If more than one row then remains, it appends a totals row with
        /// the sums of Qty, Liqpl and Comm over the visible rows. With one row or none, no totals
        /// row is added.
        /// </summary>
        private void DataViewAddSum(DataView dataView)
        {
            // The Count > 1 test also keeps the last-row index valid before it is read.
            if ((dataView.Count > 1) && (dataView[dataView.Count - 1].Row["Time"].ToString() == "合计"))
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["Time"].ToString() == "合计")
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                int qty = 0;//tradeCount
                double pl=0; //profitLoss
                double fee=0; //manageFee
                // AutoID is added to the underlying table only once. Data rows keep it null, and
                // only the totals row gets a value.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    // The unboxing cast needs Qty to be stored as int. Liqpl and Comm go through
                    // their string form and double.Parse in the current culture.
                    qty += (int)dataView[i].Row["Qty"];
                    pl += double.Parse(dataView[i].Row["Liqpl"].ToString());
                    fee += double.Parse(dataView[i].Row["Comm"].ToString());
                }

                // AddNew adds a row that the view already counts, so Count now includes the totals
                // row.
                DataRowView dataRowView = dataView.AddNew();
                dataRowView["Time"] = "合计";
                // Example: three visible rows with Qty 2, 5 and 1 give a Count of 4 after AddNew,
                // so the label reads 共3条 and Qty becomes 8.
                dataRowView["TransactionsCode"] = "共" + (dataView.Count - 1) + "条";
                dataRowView["Qty"] = qty;
                // Liqpl and Comm are stored as n-format strings with group separators and two
                // decimals. For example, 1234.5 becomes 1,234.50 under an en-US culture.
                dataRowView["Liqpl"] = pl.ToString("n");
                dataRowView["Comm"] = fee.ToString("n"); //手续费
                dataRowView["AutoID"] = 1000000;
                // Hidden mapping marks AutoID as an internal column, which the table leaves out
                // when written as XML.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                // Styles the new totals row at once, without waiting for a binding event.
                HjF4();
            }
        }
        /// <summary>
        /// Runs HjF4 after each binding pass, so the totals-row style and the hidden AutoID column
        /// are applied again whenever dgTrade rebinds.
        /// </summary>
        private void dgTrade_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            HjF4();
        }

        private void HjF4()
        {
            // The totals row is recognized by 合计 in the second cell of the last grid row, and only
            // when the grid has more than one row.
            if ((this.dgTrade.RowCount > 1) && this.dgTrade.Rows[this.dgTrade.RowCount - 1].Cells[1].Value.ToString().Trim().Equals("合计"))
            {
                this.dgTrade.Rows[this.dgTrade.RowCount - 1].DefaultCellStyle.BackColor = Color.LightPink;
                this.dgTrade.Rows[this.dgTrade.RowCount - 1].ReadOnly = true;
            }
            // Columns["AutoID"] returns null when the column does not exist, and the empty catch
            // swallows the resulting exception.
            try
            {
                this.dgTrade.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
            }
        }
        private void dgTrade_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Falls back to the table's DefaultView when the grid is bound straight to a
            // DataTable.
            DataView dv = dgTrade.DataSource as DataView;
            if (dv == null)
            {
                DataTable dt = (DataTable)dgTrade.DataSource;
                dv = dt.DefaultView;
            }
            try
            {
                // AutoID is the first sort key. Data rows have a null AutoID, which DataView sorts
                // ahead of values in ascending order, so the totals row with 1000000 stays last
                // whichever way the clicked column goes.
                dv.Sort = "AutoID ASC, " + dgTrade.Columns[e.ColumnIndex].Name.ToString() + m_order;
            }
            catch (Exception)
            {
                // If the AutoID sort throws, for example because the table has no AutoID column,
                // only the clicked column is sorted.
                dv.Sort = " " + dgTrade.Columns[e.ColumnIndex].Name.ToString() + m_order;
            }
            finally
            {
                // m_order alternates on every header click, whatever column is clicked. " ASC "
                // becomes " Desc ", and any other value becomes " ASC ". The sort above uses the
                // value from before the flip.
                if (m_order == " ASC ")
                {
                    m_order = " Desc ";
                }
                else
                {
                    m_order = " ASC ";
                }
            }
        }
        /// <summary>
        /// 成交明细-成交小结单选设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioTradeDetail_CheckedChanged(object sender, EventArgs e)
        {
            // isFTradeSum chooses between querying the chosen view from the server, on the first
            // switch after QueryTradeInfoLoad, and refiltering its bound view in place. The flag
            // is cleared after a query, so later switches only refilter.
            if (LoadFlag || QueryTradeInfoFlag)
            {
                return;
            }
            else
            {
                if (radioTradeDetail.Checked)//成交明细
                {
                    if(isFTradeSum)
                    {
                        TradeQueryThread();
                         isFTradeSum = false;
                    }
                    else
                    {
                        QueryF3();
                    }
                    dgTrade.Visible = true;
                    dgTradeSum.Visible = false;
                    labelB_S.Visible = true;
                    comboB_S.Visible = true;
                }
                else if (radioTradeSum.Checked)//成交小结。
                {
                    if (isFTradeSum)
                    {
                        TradeSumQueryThread();
                         isFTradeSum = false;
                    }
                    else
                    {
                        QuerySumF3();
                    }
                    dgTrade.Visible = false;
                    dgTradeSum.Visible = true;
                    labelB_S.Visible = false;
                    comboB_S.Visible = false;
                }
            }
        }
    #region --委托管理数据查询
        private void QueryOrderInfoLoad()
        {
            // The buy/sell combo is rebuilt so that indexes 0 to 2 mean all, buy and sell, which
            // the index checks in DgAllOrderFill and QueryF2 rely on.
            comboB_SF3.Items.Clear();
            comboB_SF3.Items.Add("全部");
            comboB_SF3.Items.Add("买入");
            comboB_SF3.Items.Add("卖出");
            comboB_SF3.SelectedIndex = 0;
            radioAllF2.Checked = true;//选择全部的RadioButton按钮


            // The order query starts the same way as TradeQueryThread: callback first, then
            // disabled controls, then the queued work item.
            OrderQueryRequestVO _orderQueryRequestVO = new OrderQueryRequestVO();
            _orderQueryRequestVO.UserID = Global.UserID;
            this.dgAllOrderFill = new DateSetCallback(this.DgAllOrderFill);
            this.EnableControls(false, "数据查询中");
            WaitCallback callBack = new WaitCallback(this.QueryAllOrderInfo);
            ThreadPool.QueueUserWorkItem(callBack, _orderQueryRequestVO);
        }

        /// <summary>
        /// 当日委托的线程启用。
        /// </summary>
        /// <param name="_orderQueryRequestVO">用来查询当日委托的用的VO</param>
        private void QueryAllOrderInfo(object _orderQueryRequestVO)
        {         
            // This has no reentry flag. An exception from QueryTodayOrderInfo or Invoke is
            // logged, and the controls are enabled again.
            try
            {
                // Unlike the trade queries, this has no reentry flag, so a second call can run
                // while one is still in progress.
                OrderQueryRequestVO orderQueryRequestVO = (OrderQueryRequestVO)_orderQueryRequestVO;
                DataSet allOrderDataSet = new DataSet();

                //查询全部的委托单

                allOrderDataSet = this.dataProcess.QueryTodayOrderInfo(orderQueryRequestVO);
                this.HandleCreated();
                object[] render = new object[1];
                render[0] = allOrderDataSet;
                // Invoke blocks the worker until DgAllOrderFill has bound the grid on the UI
                // thread.
                base.Invoke(this.dgAllOrderFill, render);
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("QueryAllOrderInfo异常：" + ex.Message);
                EnableControlsOnUiThread();
            }
        }
        private void DgAllOrderFill(DataSet allOrderDataSet)
        {
            if (allOrderDataSet != null)
            {
                DataView dataview = new DataView(allOrderDataSet.Tables["Order"]);
                string filterStr = " 1=1 ";
                //**品种--筛选**
                if (this.comboCommodityF2.SelectedIndex != 0)
                {
                    filterStr = filterStr + " and CommodityID = '" + comboCommodityF2.Text + "' ";
                }
                //**交易代码--筛选*
                if (comboTrancF2.SelectedIndex != 0)
                {
                    filterStr = filterStr + " and TransactionsCode= '" + comboTrancF2.Text + "' ";
                }

                //**委托状态--筛选**
                if (!this.radioAllF2.Checked)
                {
                    filterStr = filterStr + " and ( Status='" + Global.OrderStatusStrArr[1] + "' or Status='" + Global.OrderStatusStrArr[2] + "' ) ";
                }
                //**买卖--筛选**
                if (comboB_SF3.SelectedIndex == 1)
                {
                    filterStr = filterStr + " and B_S='" + Global.BuySellStrArr[1] + "' ";
                }
                else if (comboB_SF3.SelectedIndex == 2)
                {
                    filterStr = filterStr + " and B_S='" + Global.BuySellStrArr[2] + "' ";
                }
                dataview.RowFilter = filterStr;
                // The order totals row sums Qty and Balance instead of the trade columns.
                DataViewAddQueryF3Sum(dataview);
                dgAllOrder.DataSource = dataview;
                dataview.Sort = " OrderNo desc ";
                //设置表格列属性
                for (int i = 0; i < dgAllOrder.Columns.Count; i++)
                {
                    ColItemInfo colItem = (ColItemInfo)allOrderItemInfo.m_htItemInfo[dgAllOrder.Columns[i].Name];
                    if (colItem != null)
                    {
                        dgAllOrder.Columns[i].HeaderText = colItem.name;
                        dgAllOrder.Columns[i].MinimumWidth = colItem.width;
                        dgAllOrder.Columns[i].FillWeight = colItem.width;
                        dgAllOrder.Columns[i].DefaultCellStyle.Format = colItem.format;
                        if (colItem.sortID == 1)
                        {
                            dgAllOrder.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        else
                        {
                            dgAllOrder.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        // Unlike the trade grid, visibility here tests m_strItems for the bare
                        // column name, with no trailing semicolon.
                        if (!allOrderItemInfo.m_strItems.Contains(dgAllOrder.Columns[i].Name))
                        {
                            dgAllOrder.Columns[i].Visible = false;
                        }
                        // Column 0 stays editable because it holds the per-row selection value
                        // that buttonAllF2 sets, and every other configured column is read-only.
                        if (i == 0)
                        {
                            dgAllOrder.Columns[i].ReadOnly = false;
                        }
                        else
                        {
                            dgAllOrder.Columns[i].ReadOnly = true;
                        }
                    }
                }

            }
            this.EnableControls(true, "数据查询完毕");
        }
        /// <summary>
        /// 对当日委托进行筛选：
        /// </summary>
        private void QueryF2()
        {
            // Refilters the view already bound to dgAllOrder, and returns if the order grid has
            // not been bound yet.
            DataView dataview = (DataView)dgAllOrder.DataSource;
            if (dataview == null)
            {
                return;
            }
            string filterStr = " 1=1 ";
            string s1 = " and TransactionsCode<>'' ";
            string s2 = " and B_S<>''";
            if (this.comboCommodityF2.SelectedIndex != 0)
            {
                filterStr = filterStr + " and CommodityID = '" + comboCommodityF2.Text + "' ";
            }
            if (comboTrancF2.SelectedIndex != 0)
            {
                // A chosen transaction code is stored in s1 and added to filterStr, as
                // DgAllOrderFill does.
                s1 = " and TransactionsCode= '" + comboTrancF2.Text + "' ";
                filterStr = filterStr + s1;
            }
            else
            {
                filterStr = filterStr + s1;
            }
            //全部
            if (!this.radioAllF2.Checked)
            {
                filterStr = filterStr + " and ( Status='" + Global.OrderStatusStrArr[1] + "' or Status='" + Global.OrderStatusStrArr[2] + "' ) ";
            }
            if (comboB_SF3.SelectedIndex == 1)
            {
                filterStr = filterStr + " and B_S='" + Global.BuySellStrArr[1] + "' ";
            }
            else if (comboB_SF3.SelectedIndex == 2)
            {
                filterStr = filterStr + " and B_S='" + Global.BuySellStrArr[2] + "' ";
            }
            else
            {
                filterStr = filterStr + s2;
            }
            dataview.RowFilter = filterStr;
            // Removes the old order totals row and adds one for the rows that now pass the filter.
            DataViewAddQueryF3Sum(dataview);
        }
        #endregion

        #region --事件
        /// <summary>
        /// 委托管理查询中启用的一个事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboCommodityF2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As in comboCommodityF3_SelectedIndexChanged, an event from a radio button that is
            // being cleared is ignored, so each change refilters once.
            if (sender != null)
            {
                if (sender is RadioButton)
                {
                    RadioButton radioButton = (RadioButton)sender;
                    if (!radioButton.Checked)
                    {
                        return;
                    }
                }
            }
            // No refilter happens while LoadFlag or QueryOrderInfoFlag is true.
            if (LoadFlag || this.QueryOrderInfoFlag)
            {
                return;
            }
            this.QueryF2();
        }

        /// <summary>
        /// The button text serves as its state. When it reads 全选, rows with a cancellable status
        /// are ticked, all others are cleared, and the text changes to 全不选. Otherwise every row is
        /// cleared and the text goes back to 全选.
        /// </summary>
        private void buttonAllF2_Click(object sender, EventArgs e)
        {
            if (buttonAllF2.Text.Equals("全选"))
            {
                for (int i = 0; i < dgAllOrder.Rows.Count; i++)
                {
                    if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        dgAllOrder.Rows[i].Cells[0].Value = true;
                    }
                    else
                    {
                        dgAllOrder.Rows[i].Cells[0].Value = false;
                    }
                }
                buttonAllF2.Text = "全不选";
            }
            else
            {   
                for (int i = 0; i < dgAllOrder.Rows.Count; i++)
                {
                    if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        dgAllOrder.Rows[i].Cells[0].Value = false;
                    }
                    else
                    {
                        dgAllOrder.Rows[i].Cells[0].Value = false;
                    }
                }
                buttonAllF2.Text = "全选";
            }
        }

        /// <summary>
        /// Collects the ticked rows and splits them into cancellable ones, which get a withdrawal
        /// request, and others, whose numbers are reported. After confirmation, one WithDrawOrder
        /// work item is queued per request.
        /// </summary>
        private void buttonCancelF2_Click(object sender, EventArgs e)
        {
            #region --撤单操作--

            MessageForm messageForm;
            //撤单请求
            ArrayList arrayList = new ArrayList();
            string s1 = string.Empty;
            string s2 = string.Empty;
            // Rows are walked from last to first, so order numbers appear in the messages in
            // reverse grid order. Each number is prefixed with --, so two orders give, for
            // example, --1002--1001.
            for (int i = dgAllOrder.Rows.Count - 1; i >= 0; i--)
            {
                // A null cell value, meaning the box was never ticked, counts as not selected.
                if (dgAllOrder["SelectFlagF2", i].Value != null && (bool)dgAllOrder["SelectFlagF2", i].Value == true)
                {
                    if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        s1 = s1 + "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO _withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        _withDrawOrderRequestVO.UserID = Global.UserID;
                        _withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        arrayList.Add(_withDrawOrderRequestVO);
                    }
                    else
                    {
                        s2 = s2 + "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        continue;
                    }
                }
            }
            // The error for non-cancellable orders comes first. Cancellable orders in the same
            // selection are still offered for confirmation afterwards.
            if (!s2.Equals(""))
            {
                string s = "委托单号:【" + s2 + "】不属于可撤单";
                messageForm = new MessageForm("撤单操作错误提示", s, 1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }
            if (arrayList.Count > 0)
            {
                messageForm = new MessageForm("撤单操作", "确定要撤消委托单号为:【" + s1 + "】的委托吗？", 0);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
                // Only after confirmation are the controls disabled and the requests queued. Each
                // order gets its own pool work item, so the withdrawals run independently of one
                // another.
                if (messageForm.isOK)
                {

                    EnableControls(false, "撤单数据提交中");
                    for (int i = 0; i < arrayList.Count; i++)
                    {
                        WithDrawOrderRequestVO withDrawOrderRequestVO = (WithDrawOrderRequestVO)arrayList[i];
                        WaitCallback callBack = new WaitCallback(this.WithDrawOrder);
                        ThreadPool.QueueUserWorkItem(callBack, withDrawOrderRequestVO);
                    }
                    return;
                }
            }
            else
            {
                // This prompt appears whenever nothing cancellable was selected, including right
                // after the error above when only non-cancellable rows were ticked.
                messageForm = new MessageForm("删除委托结果", "请选择您要撤的委托单后，点击撤单！", 1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }

            #endregion --
        }
        /// <summary>
        /// 委托管理的撤单-双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgAllOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks have RowIndex -1 and are ignored. The totals row is recognized
            // by 合计 in its second cell and also ignored.
            if (e.RowIndex != -1)
            {
                if (dgAllOrder.Rows[e.RowIndex].Cells[1].Value.ToString() == "合计")
                    return;
                #region --撤单操作--
                // Only the two cancellable statuses lead to a confirmation. Any other status gets
                // an error naming the order number.
                if (dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) || dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    MessageForm messageForm = new MessageForm("撤单操作", "确定要撤消委托单号为【" + dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim() + "】的委托单吗?", 0);
                    messageForm.Owner = this;
                    messageForm.ShowDialog();
                    messageForm.Dispose();
                    if (messageForm.isOK)
                    {
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        // The order number is read as text, trimmed and converted with
                        // Tools.StrToLong for the request.
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                        this.EnableControls(false, "撤单数据提交中");
                        WaitCallback callBack = new WaitCallback(this.WithDrawOrder);
                        ThreadPool.QueueUserWorkItem(callBack, withDrawOrderRequestVO);
                    }
                }
                else
                {
                    string s = "委托单号:" + dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim()+"不属于可撤单";                    
                    MessageForm messageForm = new MessageForm("撤单操作错误提示",s, 1); 
                    messageForm.Owner = this;
                    messageForm.ShowDialog();
                    messageForm.Dispose();
                }
                #endregion --撤单操作
            }
        }

        /// <summary>
        /// 当鼠标显示表格上每一个单元格状态，是可撤单，还是不可撤单操作：
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgAllOrder_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells (RowIndex -1) are skipped. The totals row has an empty Status, so it
            // gets the non-cancellable text with an empty status in front.
            if (e.RowIndex > -1 )
            {
                if (dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) || dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    FillInfoText("双击可撤单！", Global.RightColor, displayInfo);
                    return;
                }
                else
                {
                    FillInfoText(dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value + "状态，不可撤单！", Global.RightColor, displayInfo);
                    return;
                }
            }
        }
        /// <summary>
        /// 当鼠标离开某委托行，显示的标题信息消失。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgAllOrder_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                // An empty text clears the hint shown by dgAllOrder_CellMouseEnter.
                FillInfoText("", Global.RightColor, displayInfo);
            }
        }
        #endregion --

        private void dgAllOrder_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
           
        }

        /// <summary>
        /// Restores the status colors and hides AutoID after each binding pass of the order grid.
        /// </summary>
        private void dgAllOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            HjF3();
        }
        /// <summary>
        /// Follows the same remove-then-append steps as DataViewAddSum, but sums Qty and Balance as
        /// integers parsed from their string form.
        /// </summary>
        private void DataViewAddQueryF3Sum(DataView dataView)
        {
            if ((dataView.Count > 1) && (dataView[dataView.Count - 1].Row["Time"].ToString() == "合计"))
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["Time"].ToString() == "合计")
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                int myQty = 0;
                int myBalance = 0;
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    myQty += int.Parse(dataView[i].Row["Qty"].ToString());
                    myBalance += int.Parse(dataView[i].Row["Balance"].ToString());
                }
                DataRowView dataRowView = dataView.AddNew();
                dataRowView["Time"] = "合计";
                // Count already includes the new row, hence the minus one. Two visible orders give
                // 共2条.
                dataRowView["TransactionsCode"] = "共" + (dataView.Count - 1) + "条";
                dataRowView["Qty"] = myQty;
                dataRowView["Balance"] = myBalance;
                dataRowView["AutoID"] = 1000000;
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                HjF3();
            }
        }
        /// <summary>
        /// Colors each order row by Status. The two cancellable statuses get white, an empty Status
        /// (as on the totals row) gets light pink and is made read-only, and any other status gets
        /// khaki. It then hides AutoID, ignoring the error when that column is absent.
        /// </summary>
        private void HjF3()
        {
            for (int i = 0; i < dgAllOrder.Rows.Count; i++)
            {
                string MyOrderStatus = dgAllOrder.Rows[i].Cells["Status"].Value.ToString().Trim();
                if (MyOrderStatus.Equals(Global.OrderStatusStrArr[1]) || MyOrderStatus.Equals(Global.OrderStatusStrArr[2]))
                {
                    dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
                else if (MyOrderStatus == "")
                {
                    dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                    dgAllOrder.Rows[i].ReadOnly = true;
                }
                else
                {
                    dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.Khaki;
                }

            }

            try
            {
                this.dgAllOrder.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
            }
        }
    }
}
