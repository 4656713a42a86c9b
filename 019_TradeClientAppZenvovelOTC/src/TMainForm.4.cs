/*
 * Builds and refreshes the holding grids of the main trading form: the F6 summary grid
 * (dgvHoldingInfoF6), the F5 detail grid (dgvHoldingDetailInfoF5), and a total row that can be
 * appended to any DataView. Floating profit and loss for F6 is summed from a locked copy of the
 * shared holding detail table and written on the UI thread. Close prices come from the quote
 * dictionaries in Global. Right-click and double-click handlers record the chosen row in
 * _ChiCangNum and _ChiCangNum2, and the close action opens a PWarehouseForm. F5 data is queried on
 * a thread-pool thread and handed back through BeginInvoke, while boolean flags stop overlapping
 * refreshes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Resources;
using System.Media;
using System.Threading;
using System.Collections.Generic;
using ToolsLibrary.util;
using MELNOTOR.Log;
using TradeInterface.Zenvovel.OTC;
using TradeInterface.Zenvovel.OTC.DataVO;
using TradeClientApp.Zenvovel.OTC.Library;
using Scroll;
using OwnDrawControl;
using ToolsLibrary;
using TradeControlLib;
using PluginInterface;

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// 下单界面
    /// </summary>
    public partial class TMainForm : System.Windows.Forms.Form
    {
        #region PrivateMember

        #region F6月成交资金及汇总
        /// <summary>
        /// 添加
        /// </summary>
        private void DataViewAddQueryF6Sum(DataView dataView)
        {
            // An old total row is removed before a new one is added, so the sum never counts it.
            // The fast path only checks the last row, and only when there is more than one row.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityName"].ToString() == Total)
            {
                // DataView.Delete throws while AllowDelete is false, so it is switched on first.
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else//针对第二次或者多次请求查询时，检查  Total 是否存在，如过存在，则删除
            {
                // The total row is not at the end, for example after a re-sort, so every row is
                // scanned and any row whose CommodityName equals the Total marker is deleted.
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityName"].ToString() == Total)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }
            // A total is only added when more than one row is left. A single-row view gets no
            // total row.
            if (dataView.Count > 1)
            {
                // AddNew below needs AllowNew to be true.
                dataView.AllowNew = true;
                long lSumQty = 0;
                double lSumBail = 0;
                // The AutoID column is created on the first call only. The total row gets 100000
                // in it, so an ascending AutoID sort, as used by the F6 header-click handler,
                // places it after rows with smaller or null AutoID.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));                  
                }
                for(int i=0;i<dataView.Count;i++)
                {
                    // These casts unbox, so Qty must hold a boxed long and Bail a boxed double. A
                    // DBNull or another numeric type throws InvalidCastException, which this
                    // method does not catch.
                    lSumQty += (long)dataView[i].Row["Qty"];
                    lSumBail += (double)dataView[i].Row["Bail"];
                }
                // Gets the localized "{0} records" format, with the built-in Chinese text as
                // fallback when the resource is missing or empty.
                string sRecord = Global.m_PMESResourceManager.GetString("PMESStr_TOTALNUM");
                if ((sRecord == null) || sRecord.Length == 0)//获得成交信息记录表格的记录个数的本地化字符
                    sRecord = "共{0}条";
                DataRowView drv = dataView.AddNew();
                drv["CommodityName"] = Total;
                // AddNew's pending row is counted in dataView.Count, hence the minus one. With
                // three data rows, Count is four after AddNew and the label shows 3. The
                // BuySellText column is reused for this label.
                drv["BuySellText"] = string.Format(sRecord, dataView.Count - 1);
                drv["Qty"] = lSumQty;
                drv["Bail"] = lSumBail;
                drv["AutoID"] = 100000;
                dataView.Table.Columns["AutoID"].ColumnMapping = System.Data.MappingType.Hidden;
            }
        }
        #endregion

        #endregion

        #region 方法

        #region F6持仓汇总

        /// <summary>
        /// Parameterless delegate used to queue InvokeFillHoldingInfoFloatingPrice onto the form's
        /// UI thread.
        /// </summary>
        private delegate void InvokeFillHoldingInfoFloatingPriceEvent();

        /// <summary>
        /// Runs on the UI thread because it writes grid cells. It recolours and refills the
        /// FloatingLP and ClosePrice cells of every F6 row from the detail snapshot and the quote
        /// data.
        /// </summary>
        private void InvokeFillHoldingInfoFloatingPrice()
        {
            try
            {
                // Reentry guard: a call that arrives while a fill is running returns at once. The
                // finally block clears the flag on every exit path.
                if (FillHoldingInfoFloatingPriceflag) return;
                FillHoldingInfoFloatingPriceflag = true;
                DataTable dataTableHoldingInfo = null;
                // Only the copy is made under LockDIDataTable. The loop then reads a private
                // snapshot without holding the lock.
                lock (LockDIDataTable)
                {
                    dataTableHoldingInfo = _HDIDataTable.Tables["HDIDetatable"].Copy();
                }
                // An empty snapshot leaves the grid untouched. With no detail rows there is
                // nothing to sum.
                if (dataTableHoldingInfo == null)
                {
                    FillHoldingInfoFloatingPriceflag = false;
                    return;
                }
                if (dataTableHoldingInfo.Rows.Count == 0)
                {
                    FillHoldingInfoFloatingPriceflag = false;
                    return;
                }
                Dictionary<string, TradeInterface.Zenvovel.OTC.DataVO.CommData> _gHQCommData;
                // Walks the grid rows, not the DataTable, so a total row in the grid is visited
                // too.
                for (int i = 0; i < this.dgvHoldingInfoF6.RowCount; i++)
                {
                    string commodityId = this.dgvHoldingInfoF6.Rows[i].Cells["CommodityID"].Value.ToString();
                    string buySell = this.dgvHoldingInfoF6.Rows[i].Cells["BuySell"].Value.ToString();
                    double FloatingPrice = 0;
                    // Filter matching the detail rows with the same commodity and direction as
                    // this summary row.
                    string filter = " CommodityID='" + commodityId + "' and " + " BuySell='" + buySell + "' ";
                    if (dataTableHoldingInfo.Select(filter).Length > 0)
                    {
                        // Compute would return DBNull for a filter with no matches, so Select is
                        // checked first. FloatingPrice stays 0 when nothing matches or parsing
                        // fails. Example: detail values 12.5 and -4 give 8.5.
                        double.TryParse(dataTableHoldingInfo.Compute("Sum(FloatingPrice)", filter).ToString(), out FloatingPrice);
                    }
                    DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
                    // Sign picks the colour: positive is red, zero is black, negative is green.
                    // 8.5 from the example above shows red.
                    if (Convert.ToDouble(FloatingPrice) > 0)
                    {
                        dataGridViewCellStyle.ForeColor = Color.Red;
                    }
                    else if (Convert.ToDouble(FloatingPrice) == 0)
                    {
                        dataGridViewCellStyle.ForeColor = Color.Black;
                    }
                    else
                    {
                        dataGridViewCellStyle.ForeColor = Color.Green;
                    }
                    // A new style object is assigned per cell, so each row's colour stays
                    // independent.
                    this.dgvHoldingInfoF6.Rows[i].Cells["FloatingLP"].Style = dataGridViewCellStyle;
                    // The total row gets the colour but keeps its own value. Writing the
                    // per-commodity sum there would overwrite the total.
                    if (dgvHoldingInfoF6.Rows[i].Cells["CommodityName"].Value.ToString() != Total)//汇总行单独处理
                        this.dgvHoldingInfoF6.Rows[i].Cells["FloatingLP"].Value = FloatingPrice;
                    _gHQCommData = null;
                    // The quote dictionary is chosen by dataProcess.IsAgency and read under that
                    // dictionary's lock. It stays null when the checked global is null, and then
                    // ClosePrice is left unchanged.
                    if (dataProcess.IsAgency)
                    {
                        lock (Global.AgencyHQCommDataLock)
                        {
                            if (Global.AgencyHQCommData != null)
                            {
                                _gHQCommData = Global.gAgencyHQCommData;
                            }
                        }
                    }
                    else
                    {
                        lock (Global.HQCommDataLock)
                        {
                            if (Global.HQCommData != null)
                            {
                                _gHQCommData = Global.gHQCommData;
                            }
                        }
                    }

                    // Outside continuous matching, ClosePrice is filled from quotes. A Buy holding
                    // shows the quote's SellPrice and a Sell holding shows its BuyPrice, which
                    // matches the opposite-side mapping used by the close action. During
                    // continuous matching ClosePrice is set to 0.
                    if (_CurrentSystemStatus != TradeInterface.Zenvovel.OTC.DataVO.SystemStatus.OTC_MS_CONTINUOUS_MATCHING)
                    {
                        // BuySell cells hold the enum's integer value as text, so the comparison
                        // is against the decimal string of the enum value.
                        if (buySell == ((int)TradeInterface.Zenvovel.OTC.DataVO.BuySell.Buy).ToString("d"))
                        {
                            if ((_gHQCommData != null) && _gHQCommData.ContainsKey(commodityId))
                            {
                                dgvHoldingInfoF6.Rows[i].Cells["ClosePrice"].Value = _gHQCommData[commodityId].SellPrice.ToString();
                            }
                        }
                        else if (buySell == ((int)TradeInterface.Zenvovel.OTC.DataVO.BuySell.Sell).ToString("d"))
                        {
                            if ((_gHQCommData != null) && _gHQCommData.ContainsKey(commodityId))
                                dgvHoldingInfoF6.Rows[i].Cells["ClosePrice"].Value = _gHQCommData[commodityId].BuyPrice.ToString();
                        }
                    }
                    else
                    {
                        dgvHoldingInfoF6.Rows[i].Cells["ClosePrice"].Value = 0;
                    }

                }
                FillHoldingInfoFloatingPriceflag = false;
            }
            catch (Exception ex)
            {
                // Errors are logged only. The grid keeps whatever rows were already updated.
                Logger.wirte(ex);
            }
            finally
            {
                FillHoldingInfoFloatingPriceflag = false;
            }
        }

        /// <summary>
        /// Entry point that may be called from any thread. The fill is queued to the UI thread
        /// without waiting, and calls already queued are dropped by the reentry flag.
        /// </summary>
        private void FillHoldingInfoFloatingPrice()
        {
            InvokeFillHoldingInfoFloatingPriceEvent invokeFillHoldingInfoFloatingPriceEvent = new InvokeFillHoldingInfoFloatingPriceEvent(InvokeFillHoldingInfoFloatingPrice);
            this.HandleCreated();
            this.BeginInvoke(invokeFillHoldingInfoFloatingPriceEvent, new object[0]);
        }

        /// <summary>
        /// //持仓汇总鼠标点击事件
        /// </summary>
        private void dgvHoldingInfoF6_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Right-click on the grid area clears the selection. The close item is enabled
                // only while _ChiCangNum holds a row index; the cell handler sets it and the
                // menu's Closed handler resets it to -1.
                if (e.Button == MouseButtons.Right)
                {
                    dgvHoldingInfoF6.ClearSelection();//调用取消选择的方法        

                    SetMenuDisenable("contextMenuStripF6");
                    if (_ChiCangNum >= 0)
                        this.toolStripMenuItemF6SP.Enabled = true; 
                    else
                        this.toolStripMenuItemF6SP.Enabled = false; 
 
                    // Converts the screen mouse position into grid coordinates so the menu opens
                    // at the cursor.
                    Point ClickPoint = dgvHoldingInfoF6.PointToClient(Control.MousePosition);
                    contextMenuStripF6.Show(dgvHoldingInfoF6, ClickPoint);   
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 刷新持仓汇总
        /// </summary>
        private void toolStripMenuItemF6Refresh_Click(object sender, EventArgs e)
        {
            // Refresh is allowed when F6Flag is set or IdleOnMoudel has reached the configured
            // MaxIdleOnMoudel, with 5 passed to Tools.StrToInt as the fallback.
            if (F6Flag || IdleOnMoudel >= Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5))
            {
                UpDataTabCtrl();
            }
            else
            {
                // Otherwise a modal warning says the refresh rate is too high and asks the user to
                // retry later.
                TradeClientApp.Zenvovel.OTC.Library.MessageForm m = new TradeClientApp.Zenvovel.OTC.Library.MessageForm("提示", "刷新频率过高请稍候重试！", 1, TradeInterface.Zenvovel.OTC.DataVO.StatusBarType.SBT_WARNING);
                m.ShowDialog();
            }
        }
        /// <summary>
        /// 右键平仓
        /// </summary>
        private void toolStripMenuItemF6SP_Click(object sender, EventArgs e)
        {
            try
            {                
                // Reads _ChiCangNum2 rather than _ChiCangNum. Both row handlers set it, and menu
                // close does not reset it. The summary row's Qty is the most that may be closed.
                DataGridViewRow dtRow = dgvHoldingInfoF6.Rows[_ChiCangNum2];
                string mstrBuySell = dtRow.Cells["BuySell"].Value.ToString();
                int mCanCloseQty = Convert.ToInt32(dtRow.Cells["Qty"].Value);//可平
                string mstrCommodityID = dtRow.Cells["CommodityID"].Value.ToString();
                // The close dialog is set up for a close from the total holding, not for one
                // specific order, with trade type OTC_TT_STORAGE.
                PWarehouseForm pWareForm = new PWarehouseForm(this);
                pWareForm.CloseTradeType = TradeInterface.Zenvovel.OTC.DataVO.TradeType.OTC_TT_STORAGE;
                pWareForm.CurrentCommodityId = mstrCommodityID;
                pWareForm.IsCloseSpecificOrder = false;
                pWareForm.IsCloseFromTotalHolding = true;
                CloseCommodityInfo mCloseCommodityInfo = new CloseCommodityInfo();
                mCloseCommodityInfo.CommodityID = mstrCommodityID;
                // Closing uses the opposite direction. A Buy holding is closed by selling, limited
                // by CloseMaxSellQty. A Sell holding is closed by buying, limited by
                // CloseMaxBuyQty. Any other BuySell text leaves both limits and CurrentBuySell
                // unset.
                if (mstrBuySell == ((int)TradeInterface.Zenvovel.OTC.DataVO.BuySell.Buy).ToString("d"))
                {
                    mCloseCommodityInfo.CloseMaxSellQty = mCanCloseQty;
                    pWareForm.CurrentBuySell = ((int)TradeInterface.Zenvovel.OTC.DataVO.BuySell.Sell).ToString("d");
                }
                else if (mstrBuySell == ((int)TradeInterface.Zenvovel.OTC.DataVO.BuySell.Sell).ToString("d"))
                {
                    mCloseCommodityInfo.CloseMaxBuyQty = mCanCloseQty;
                    pWareForm.CurrentBuySell = ((int)TradeInterface.Zenvovel.OTC.DataVO.BuySell.Buy).ToString("d");
                }
                mCloseCommodityInfo.OriginBuySell = mstrBuySell;
                // Keyed by commodity ID, so the dialog gets a single entry for this row.
                pWareForm.CloseCommodityInfoList.Add(mCloseCommodityInfo.CommodityID, mCloseCommodityInfo);
                pWareForm.ShowDialog();

                // Data is reloaded only when the dialog reports IsCloseButtonOKOrCancel.
                if (pWareForm.IsCloseButtonOKOrCancel)
                {
                    DelegateRefresh();
                    UpDataTabCtrl();
                }
                
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        //持仓汇总确定行之前 
        private void dgvHoldingInfoF6_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Header and other non-row areas give RowIndex -1 and are ignored.
                    if (e.RowIndex >= 0)
                    {
                        dgvHoldingInfoF6.ClearSelection();//调用取消选择的方法 
                        // The clicked row is selected alone, so the close action and the highlight
                        // refer to the same row.
                        dgvHoldingInfoF6.Rows[e.RowIndex].Selected = true;
                        toolStripMenuItemF6SP.Enabled = true;
                        // _ChiCangNum drives the enabled state of the menu item and is reset on
                        // menu close. _ChiCangNum2 keeps the row for the close action.
                        _ChiCangNum = e.RowIndex;
                        _ChiCangNum2 = e.RowIndex;
                        Point ClickPoint = dgvHoldingInfoF6.PointToClient(Control.MousePosition);
                        SetMenuDisenable("contextMenuStripF6");
                        contextMenuStripF6.Show(dgvHoldingInfoF6, ClickPoint);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        public void reDraw()
        {
            // Queues a repaint of the whole form. No data is reloaded.
            this.Invalidate();
        }


        //持仓汇总菜单关闭 
        private void contextMenuStripF6_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Resetting to -1 disables the close item on the next right-click on empty grid space.
            _ChiCangNum = -1;
        }
        //持仓汇总双击平仓 
        private void dgvHoldingInfoF6_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if ((e.RowIndex >= 0) && (e.Button == MouseButtons.Left))
                {
                    // No close dialog opens when identitystatus() returns false.
                    if (!identitystatus())
                        return;

                    _ChiCangNum2 = e.RowIndex;
                    // Double-click sets the row and then reuses the menu's close handler, so both
                    // paths behave the same.
                    toolStripMenuItemF6SP_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 持仓汇总列单击事件
        /// </summary>
        private void dgvHoldingInfoF6_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataView dgv = (DataView)this.dgvHoldingInfoF6.DataSource;
            try
            {
                // AutoID always sorts ascending first, so a total row with AutoID 100000 stays at
                // the bottom; only the clicked column follows m_order. Example: clicking Qty with
                // m_order " ASC " gives " AutoID ASC, Qty ASC ".
                dgv.Sort = " AutoID ASC, " + this.dgvHoldingInfoF6.Columns[e.ColumnIndex].Name.ToString() + m_order;//通过dataView的sort排序实现
            }
            catch (Exception)//可能第一列是日期类型，转化不了，这时对字符串类型排序
            {
                // If the combined sort throws, for instance when the view has no AutoID column,
                // the view is sorted by the clicked column alone.
                dgv.Sort = " " + this.dgvHoldingInfoF6.Columns[e.ColumnIndex].Name.ToString() + m_order; //由标题栏取到所在列对应到TabelStyle中列的称
            }
            finally
            {
                // m_order is shared by all columns and flips after every click. The glyph shows
                // the order just applied, and the next click uses the other order.
                if (m_order == " ASC ") //把后续的排序改为降序 
                {
                    this.dgvHoldingInfoF6.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;//设置进入默认箭头为↑
                    m_order = " Desc ";
                }
                else//把后续的排序改为升序 
                {
                    this.dgvHoldingInfoF6.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;//设置进入默认箭头为↓
                    m_order = " ASC ";
                }
            }
        }

        #endregion

        #region 持仓明细f5
        /// <summary>
        /// Sets alignment, localized header, number format and programmatic sort mode for each F5
        /// column. Visibility depends on dataProcess.sIdentity. "f2" shows two decimals without
        /// grouping, and "n2" adds group separators.
        /// </summary>
        private void SetHDIF5DataGridColText()
        {
            try
            {
                // The column's DefaultCellStyle is read, changed and assigned back. The same
                // pattern repeats for every column below.
                DataGridViewCellStyle style = dgvHoldingDetailInfoF5.Columns["HoldingID"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvHoldingDetailInfoF5.Columns["HoldingID"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["HoldingID"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_HOLDINGIDID");
                dgvHoldingDetailInfoF5.Columns["HoldingID"].SortMode = DataGridViewColumnSortMode.Programmatic;

                style = dgvHoldingDetailInfoF5.Columns["CommodityName"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvHoldingDetailInfoF5.Columns["CommodityName"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["CommodityName"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "CO_COMMODITYNAME");
                dgvHoldingDetailInfoF5.Columns["CommodityName"].SortMode = DataGridViewColumnSortMode.Programmatic;

                style = dgvHoldingDetailInfoF5.Columns["BuySellText"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvHoldingDetailInfoF5.Columns["BuySellText"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["BuySellText"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_" + "OI_SELLBUY");
                dgvHoldingDetailInfoF5.Columns["BuySellText"].SortMode = DataGridViewColumnSortMode.Programmatic;

                style = dgvHoldingDetailInfoF5.Columns["OpenQuantity"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingDetailInfoF5.Columns["OpenQuantity"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["OpenQuantity"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_OPENQUANTITY");
                dgvHoldingDetailInfoF5.Columns["OpenQuantity"].SortMode = DataGridViewColumnSortMode.Programmatic;

                style = dgvHoldingDetailInfoF5.Columns["HoldingQuantity"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingDetailInfoF5.Columns["HoldingQuantity"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["HoldingQuantity"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_HOLDINGQUANTITY");
                dgvHoldingDetailInfoF5.Columns["HoldingQuantity"].SortMode = DataGridViewColumnSortMode.Programmatic;

                style = dgvHoldingDetailInfoF5.Columns["OpenPrice"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                style.Format = "f2";
                dgvHoldingDetailInfoF5.Columns["OpenPrice"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["OpenPrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_OPENPRICE");
                dgvHoldingDetailInfoF5.Columns["OpenPrice"].SortMode = DataGridViewColumnSortMode.Programmatic;

                style = dgvHoldingDetailInfoF5.Columns["HoldPrice"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                style.Format = "f2";
                dgvHoldingDetailInfoF5.Columns["HoldPrice"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["HoldPrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_HOLDPRICE");
                dgvHoldingDetailInfoF5.Columns["HoldPrice"].SortMode = DataGridViewColumnSortMode.Programmatic;

                style = dgvHoldingDetailInfoF5.Columns["ClosePrice"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                style.Format = "f2";
                dgvHoldingDetailInfoF5.Columns["ClosePrice"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["ClosePrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_CLOSEPRICE");
                dgvHoldingDetailInfoF5.Columns["ClosePrice"].SortMode = DataGridViewColumnSortMode.Programmatic;

                //如果是客户
                style = dgvHoldingDetailInfoF5.Columns["StopLossShow"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingDetailInfoF5.Columns["StopLossShow"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["StopLossShow"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_STOPLOSS");
                dgvHoldingDetailInfoF5.Columns["StopLossShow"].SortMode = DataGridViewColumnSortMode.Programmatic;
                // The display columns StopLossShow and StopProfitShow are visible only for the
                // Customer identity. The numeric StopLoss and StopProfit columns are hidden for
                // every identity at the end of this method.
                dgvHoldingDetailInfoF5.Columns["StopLossShow"].Visible = (TradeInterface.Zenvovel.OTC.DataVO.Identity.Customer == dataProcess.sIdentity);

                //如果不是客户
                style = dgvHoldingDetailInfoF5.Columns["StopLoss"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                style.Format = "f2";
                dgvHoldingDetailInfoF5.Columns["StopLoss"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["StopLoss"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_STOPLOSS");
                dgvHoldingDetailInfoF5.Columns["StopLoss"].SortMode = DataGridViewColumnSortMode.Programmatic;

                //如果不是客户
                style = dgvHoldingDetailInfoF5.Columns["StopProfit"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                style.Format = "f2";
                dgvHoldingDetailInfoF5.Columns["StopProfit"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["StopProfit"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_STOPPROFIT");
                dgvHoldingDetailInfoF5.Columns["StopProfit"].SortMode = DataGridViewColumnSortMode.Programmatic;

                //如果是客户
                style = dgvHoldingDetailInfoF5.Columns["StopProfitShow"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingDetailInfoF5.Columns["StopProfitShow"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["StopProfitShow"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_STOPPROFIT");
                dgvHoldingDetailInfoF5.Columns["StopProfitShow"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvHoldingDetailInfoF5.Columns["StopProfitShow"].Visible = (TradeInterface.Zenvovel.OTC.DataVO.Identity.Customer == dataProcess.sIdentity);

                style = dgvHoldingDetailInfoF5.Columns["HoldingFloat"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                style.Format = "n2";
                dgvHoldingDetailInfoF5.Columns["HoldingFloat"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["HoldingFloat"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_HOLDINGFLOAT");
                dgvHoldingDetailInfoF5.Columns["HoldingFloat"].SortMode = DataGridViewColumnSortMode.Programmatic;

                style = dgvHoldingDetailInfoF5.Columns["FloatingPrice"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                style.Format = "n2";
                dgvHoldingDetailInfoF5.Columns["FloatingPrice"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["FloatingPrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_FLOATINGPRICE");
                dgvHoldingDetailInfoF5.Columns["FloatingPrice"].SortMode = DataGridViewColumnSortMode.Programmatic;

                style = dgvHoldingDetailInfoF5.Columns["TotalFloat"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                style.Format = "n2";
                dgvHoldingDetailInfoF5.Columns["TotalFloat"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["TotalFloat"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_TOTALFLOAT");
                dgvHoldingDetailInfoF5.Columns["TotalFloat"].SortMode = DataGridViewColumnSortMode.Programmatic;

                style = dgvHoldingDetailInfoF5.Columns["CommPrice"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                style.Format = "f2";
                dgvHoldingDetailInfoF5.Columns["CommPrice"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["CommPrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_COMMPRICE");
                dgvHoldingDetailInfoF5.Columns["CommPrice"].SortMode = DataGridViewColumnSortMode.Programmatic;
                // CommPrice is always hidden, whatever the identity.
                dgvHoldingDetailInfoF5.Columns["CommPrice"].Visible = false; //交易会员下的单可以不扣手续费

                style = dgvHoldingDetailInfoF5.Columns["OrderTime"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingDetailInfoF5.Columns["OrderTime"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["OrderTime"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_ORDERTIME");
                dgvHoldingDetailInfoF5.Columns["OrderTime"].SortMode = DataGridViewColumnSortMode.Programmatic;

                style = dgvHoldingDetailInfoF5.Columns["Bail"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                style.Format = "n2";
                dgvHoldingDetailInfoF5.Columns["Bail"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["Bail"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_MAR");
                dgvHoldingDetailInfoF5.Columns["Bail"].SortMode = DataGridViewColumnSortMode.Programmatic;


                //如果不是客户
                style = dgvHoldingDetailInfoF5.Columns["OtherID"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingDetailInfoF5.Columns["OtherID"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["OtherID"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_OTHERID");
                dgvHoldingDetailInfoF5.Columns["OtherID"].SortMode = DataGridViewColumnSortMode.Programmatic;
                // OtherID is visible only for the Member identity. AgentID below is always hidden.
                dgvHoldingDetailInfoF5.Columns["OtherID"].Visible = (TradeInterface.Zenvovel.OTC.DataVO.Identity.Member == dataProcess.sIdentity);
                style = dgvHoldingDetailInfoF5.Columns["AgentID"].DefaultCellStyle;
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvHoldingDetailInfoF5.Columns["AgentID"].DefaultCellStyle = style;
                dgvHoldingDetailInfoF5.Columns["AgentID"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HDI_AGENTID");
                dgvHoldingDetailInfoF5.Columns["AgentID"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvHoldingDetailInfoF5.Columns["AgentID"].Visible = false;


                // The raw CommodityID and BuySell columns stay bound but hidden, with empty
                // headers.
                dgvHoldingDetailInfoF5.Columns["CommodityID"].HeaderText = "";
                dgvHoldingDetailInfoF5.Columns["CommodityID"].Visible = false;
                dgvHoldingDetailInfoF5.Columns["BuySell"].HeaderText = "";
                dgvHoldingDetailInfoF5.Columns["BuySell"].Visible = false;
                dgvHoldingDetailInfoF5.Columns["StopProfit"].Visible = false;
                dgvHoldingDetailInfoF5.Columns["StopLoss"].Visible = false;
                dgvHoldingDetailInfoF5.Columns["UnitQty"].Visible = false;
            }
            catch (Exception ex)
            {
                // A missing column name throws and is only logged, so every column after it keeps
                // its designer settings.
                Logger.wirte(ex);
            }
        }

        #region 请求

        #region 代理持仓明细f5

        /// <summary>
        /// 调取持仓流水
        /// </summary>
        private void DelegateLoadHDIF5()
        {
            try
            {
                // The request carries only the logged-in UserID.
                HoldingDetailRequestVO hRequestVO = new HoldingDetailRequestVO();
                hRequestVO.UserID = Global.UserID;
                // The callback is kept in a field because QueryHoldingF5 later passes it to
                // BeginInvoke from the pool thread.
                callbackHoldingF5DataGrid = new CallbackHoldingF5DataGrid(FillHoldingDataGridF5);
                // Controls are disabled with a "querying data" message before the background query
                // starts.
                EnableControls(false,"数据查询中");

                TradeClientApp.Zenvovel.OTC.Library.ThreadPoolParameter param = new TradeClientApp.Zenvovel.OTC.Library.ThreadPoolParameter();
                // There is one AutoResetEvent per request name. It is created signalled on first
                // use and reused on later calls.
                if (DictionarySemaphore.ContainsKey("DelegateLoadHDIF5"))
                {
                    param.Semaphores = (AutoResetEvent)(DictionarySemaphore["DelegateLoadHDIF5"]);
                    param.obj = hRequestVO;
                }
                else
                {
                    DictionarySemaphore.Add("DelegateLoadHDIF5", new AutoResetEvent(true));
                    param.Semaphores = (AutoResetEvent)(DictionarySemaphore["DelegateLoadHDIF5"]);
                    param.obj = hRequestVO;
                }
                WaitCallback hRequestCB = new WaitCallback(QueryHoldingF5);
                // QueryHoldingF5 runs on a thread-pool thread, with the event and the request
                // wrapped in one ThreadPoolParameter.
                ThreadPool.QueueUserWorkItem(hRequestCB, param);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 数据提交线程函数
        /// </summary>
        private void QueryHoldingF5(object _holdingrQueryRequestVO)
        {
            // Declared outside the try block so the finally block can signal it.
            AutoResetEvent scheduleNext= null;
            try
            {
                // Only one F5 query runs at a time. A second call returns at once, and no result
                // callback is queued for it.
                if (UpDataHoldingDetailInfoF5flag) return;
                UpDataHoldingDetailInfoF5flag = true;

                TradeClientApp.Zenvovel.OTC.Library.ThreadPoolParameter par = (TradeClientApp.Zenvovel.OTC.Library.ThreadPoolParameter)_holdingrQueryRequestVO;
                scheduleNext = par.Semaphores;
                // The event is non-signalled while the query runs and is set again in the finally
                // block.
                scheduleNext.Reset();
                HoldingDetailRequestVO _HDRequestVO = (HoldingDetailRequestVO)(par.obj);

                TradeInterface.Zenvovel.OTC.DataVO.SystemStatus systemStatus;
                // Takes a snapshot of the system status under its own lock and passes it to the
                // query.
                lock (_CurrentSystemStatusObject)
                {
                    systemStatus = _CurrentSystemStatus;
                }
                lock (LockDIDataTableF5)
                {
                    // The shared F5 table is replaced under LockDIDataTableF5.
                    _HDIDataTableF5 = dataProcess.QueryHoldingDetailInfo(_HDRequestVO, systemStatus);
                }
                this.HandleCreated();
                // The UI callback FillHoldingDataGridF5 gets the queried table.
                this.BeginInvoke(callbackHoldingF5DataGrid, _HDIDataTableF5);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                try
                {
                    // On failure the callback still runs, with null instead of a table. A second
                    // failure is logged.
                    this.BeginInvoke(callbackHoldingF5DataGrid, new object[] { null });
                }
                catch (Exception ex2)
                {
                    Logger.wirte(ex2);
                }
            }
            finally
            {
                if (scheduleNext != null) scheduleNext.Set();
                UpDataHoldingDetailInfoF5flag = false;
            }
        }

        /// <summary>
        /// UI-thread wrapper for UpDataHoldingDetailInfoF5. It shares UpDataHoldingDetailInfoF5flag
        /// with QueryHoldingF5, so a refresh is skipped while a query is running, and the reverse.
        /// </summary>
        private void InvokeUpDataHoldingDetailInfoF5HQ()
        {
            try
            {
                if (UpDataHoldingDetailInfoF5flag) return;
                UpDataHoldingDetailInfoF5flag = true;
                UpDataHoldingDetailInfoF5();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                UpDataHoldingDetailInfoF5flag = false;
            }
        }

        /// <summary>
        /// 刷新持仓明细
        /// </summary>
        private void UpDataHoldingDetailInfoF5HQ()
        {
            // Queues InvokeUpDataHoldingDetailInfoF5HQ onto the UI thread through a delegate kept
            // in a field, without waiting for it.
            callbackUpDataHoldingDetailInfoF5HQ = new CallbackUpDataHoldingDetailInfoF5HQ(InvokeUpDataHoldingDetailInfoF5HQ);
            this.HandleCreated();
            this.BeginInvoke(callbackUpDataHoldingDetailInfoF5HQ, new object[0]);
        }
        #endregion
        #endregion

        #endregion
    }

    #endregion
}
