/*
 * Builds the query screens' filter combo boxes (commodity, settle basis, buy/sell), each with a
 * "show all" entry keyed "-2" at index 0, and relabels or hides trade grid columns to match the
 * chosen settle basis. The F4 query button runs only when F4Flag is set or the idle counter has
 * reached a configured threshold. The F3 order-record query runs in three steps: DelegateLoadOIF3
 * disables the controls and queues QueryOrderInfoF3 on the thread pool; the worker fetches a
 * DataSet and posts it to FillOrderInfoDataGridF3 on the UI thread, which filters, sorts, binds
 * and re-enables the controls. The trade grid also colours profit/loss cells by sign and sorts on
 * header clicks, flipping the shared m_order direction each time.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using TradeInterface.Zenvovel.OTC.DataVO;
using ToolsLibrary.util;
using TradeClientApp.Zenvovel.OTC.Library;
using TradeControlLib.Zenvovel.OTC;
using MELNOTOR.Log;
using Scroll;
namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class TMainForm : Form
    {
        #region 查询 相关方法
        /// <summary>
        /// 绑定商品代码
        /// </summary>
        private void BindCommodityF4()
        {
            // Any exception is only logged, so the combo is left in whatever state it reached when
            // the failure happened.
            try
            {
                // Clearing first keeps repeated calls from duplicating entries. On the early
                // returns below the combo stays empty, with no "show all" item and no selection.
                cbCommodityF4.Items.Clear();
                // Only the dictionary for the current mode is checked: agency sessions read
                // AgencyCommodityData, all others read CommodityData.
                if (dataProcess.IsAgency)
                {
                    if (Global.AgencyCommodityData == null)
                    {
                        return;
                    }
                }
                else if (Global.CommodityData == null)
                {
                    return;
                }
                //商品
                if (dataProcess.IsAgency)
                {
                    // Each entry is keyed by CommodityID and shows CommodityName. Entries appear
                    // in the dictionary's enumeration order.
                    foreach (KeyValuePair<string, CommodityInfo> kvp in Global.AgencyCommodityData)
                    {
                        string keyText = kvp.Value.CommodityName;
                        string keyValue = kvp.Value.CommodityID;
                        CBListItem item = new CBListItem(keyValue, keyText);
                        cbCommodityF4.Items.Add(item);
                    }
                }
                else
                {
                    foreach (KeyValuePair<string, CommodityInfo> kvp in Global.CommodityData)
                    {
                        string keyText = kvp.Value.CommodityName;
                        string keyValue = kvp.Value.CommodityID;
                        CBListItem item = new CBListItem(keyValue, keyText);
                        cbCommodityF4.Items.Add(item);
                    }
                }

                //显示所有
                string AllKeyText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "DL_SHOWALL"));

                // The "show all" entry is inserted after the loop so it lands at index 0 ahead of
                // every commodity. Its key "-2" marks it as the no-filter choice.
                CBListItem AllItem = new CBListItem("-2", AllKeyText);
                cbCommodityF4.Items.Insert(0, AllItem);
                // Index 0 is the "show all" entry, so after a rebind the grid starts unfiltered by
                // commodity.
                cbCommodityF4.SelectedIndex = 0;

            }
            catch (Exception OE)
            {
                Logger.wirte(OE);
            }
        }
        /// <summary>
        /// 绑定结算方式 
        /// </summary>
        private void BindSettleBasisF4()
        {
            try
            {
                // Cleared before refilling so repeated binds do not stack entries.
                cbSettleBasisF4.Items.Clear();
                //结算方式
                foreach (int returnType in Enum.GetValues(typeof(SettleBasis)))
                {
                    // The text comes from resources under the "SETTLEBASIS" group for each enum
                    // value. The foreach unboxes each value straight to int, which works only
                    // while SettleBasis has int as its underlying type.
                    string keyText = Global.GetEnumtoResourcesString("SETTLEBASIS", returnType);
                    // The key is the value's decimal string; a member with value 1 gets key "1".
                    // SetDataGridColumnBySettleBasis compares against this same form.
                    string keyValue = String.Format("{0}", returnType);
                    CBListItem item = new CBListItem(keyValue, keyText);
                    cbSettleBasisF4.Items.Add(item);
                }

                //显示所有
                string AllKeyText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "DL_SHOWALL"));

                // Same "-2" show-all sentinel at index 0 as the commodity combo. It matches
                // neither settle-basis branch in SetDataGridColumnBySettleBasis, so it falls to
                // the general layout.
                CBListItem AllItem = new CBListItem("-2", AllKeyText);
                cbSettleBasisF4.Items.Insert(0, AllItem);
                cbSettleBasisF4.SelectedIndex = 0;
            }
            catch(Exception OE)
            {
                Logger.wirte(OE);
            }
        }
        /// <summary>
        /// 绑定买卖方向
        /// </summary>
        private void BindBuySellF4()
        {
            try
            {
                // Rebuilt the same way as the settle-basis combo, from the BuySell enum and the
                // "BUYSELL" resource group.
                cbBuySellF4.Items.Clear();
                //买卖方向
                foreach (int returnType in Enum.GetValues(typeof(BuySell)))
                {
                    string keyText = Global.GetEnumtoResourcesString("BUYSELL", returnType);
                    // The decimal key string, e.g. "0" or "1", is what later filters compare
                    // against.
                    string keyValue = String.Format("{0}", returnType);
                    CBListItem item = new CBListItem(keyValue, keyText);
                    cbBuySellF4.Items.Add(item);
                }

                //显示所有
                string AllKeyText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "DL_SHOWALL"));

                CBListItem AllItem = new CBListItem("-2", AllKeyText);
                // The show-all entry goes first and is selected, so the buy/sell filter starts
                // inactive.
                cbBuySellF4.Items.Insert(0, AllItem);
                cbBuySellF4.SelectedIndex = 0;
            }
            catch (Exception OE)
            {
                Logger.wirte(OE);
            }
        }

        /// <summary>
        /// 根据交收方式设置列
        /// </summary>
        private void SetDataGridColumnBySettleBasis()
        {
            try
            {
                // If nothing is selected, SelectedItem is null and the cast's Key access throws.
                // The catch only logs it, and the columns keep their previous layout.
                string SellBasisVal = ((CBListItem)cbSettleBasisF4.SelectedItem).Key;

                // The key is compared with the enum value formatted as a decimal string ("d").
                // This matches the String.Format("{0}") form used when the combo was built.
                if (SellBasisVal ==  ((int)SettleBasis.OpenOrder).ToString("d"))
                {
                    // Open orders hide the order time, hold price, transfer P/L and open price
                    // columns, and relabel ClosePrice with the open-price text, because that
                    // column carries the opening price here.
                    dvgTradeInfo.Columns["OrderTime"].Visible = false;
                    dvgTradeInfo.Columns["TradeTime"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "TI_OPENTIME"));
                    dvgTradeInfo.Columns["OrderNo"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "TI_ORDERNO"));
                    dvgTradeInfo.Columns["HoldPrice"].Visible = false;
                    dvgTradeInfo.Columns["ClosePrice"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "TI_OPENPRICE"));
                    dvgTradeInfo.Columns["TransferPL"].Visible = false;
                    dvgTradeInfo.Columns["OpenpRice"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "TI_OPENPRICE"));
                    dvgTradeInfo.Columns["OpenpRice"].Visible = false;
                }
                else if (SellBasisVal == ((int)SettleBasis.CloseOrder).ToString("d"))
                {
                    // Close orders show all four hidden columns: OrderTime becomes the open time
                    // and TradeTime the close time, so both ends of the trade are visible.
                    dvgTradeInfo.Columns["OrderTime"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "TI_OPENTIME"));
                    dvgTradeInfo.Columns["OrderTime"].Visible = true;
                    dvgTradeInfo.Columns["TradeTime"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "TI_CLOSETIME"));
                    dvgTradeInfo.Columns["OrderNo"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "TI_ORDERNO"));
                    dvgTradeInfo.Columns["HoldPrice"].Visible = true;
                    dvgTradeInfo.Columns["ClosePrice"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "TI_CLOSEPRICE"));
                    dvgTradeInfo.Columns["TransferPL"].Visible = true;
                    dvgTradeInfo.Columns["OpenpRice"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "TI_OPENPRICE"));
                    dvgTradeInfo.Columns["OpenpRice"].Visible = true;
                }
                else 
                {
                    // The general layout, also used for "show all" (key "-2"), labels TradeTime
                    // and ClosePrice as trade time and deal price, and keeps transfer P/L visible.
                    dvgTradeInfo.Columns["OrderTime"].Visible = false;
                    dvgTradeInfo.Columns["TradeTime"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "TI_TRADETIME"));
                    dvgTradeInfo.Columns["OrderNo"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "TI_ORDERNO"));
                    dvgTradeInfo.Columns["HoldPrice"].Visible = false;
                    dvgTradeInfo.Columns["ClosePrice"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "TI_TRADEDEALPRICE"));
                    dvgTradeInfo.Columns["TransferPL"].Visible = true;
                    dvgTradeInfo.Columns["OpenpRice"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "TI_OPENPRICE"));
                    dvgTradeInfo.Columns["OpenpRice"].Visible = false;
                }
            }
            catch (Exception OE)
            {
                // A failure part-way leaves the earlier column changes in place, because the catch
                // only logs.
                Logger.wirte(OE);
            }
        }
        /// <summary>
        /// 查询；设计默认值
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">相关参数</param>
        private void btSelectF4_Click(object sender, EventArgs e)
        {
            try
            {
                // The query runs when F4Flag is set or IdleOnMoudel is at least the
                // "MaxIdleOnMoudel" config value, read through Tools.StrToInt with 5 passed in.
                // Example: threshold 5, IdleOnMoudel 3 and F4Flag false shows the warning instead.
                if (F4Flag || this.IdleOnMoudel >= Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5))
                {
                    // The button is disabled before the refresh, so further clicks are ignored
                    // until something enables it again.
                    this.btSelectF4.Enabled = false;
                    UpDataTabCtrl();
                }
                else
                {
                    // A modal warning that the refresh rate is too high; nothing is queried in
                    // this branch.
                    MessageForm msgform = new MessageForm("提示", "刷新频率过高请稍候重试！", 1, TradeInterface.Zenvovel.OTC.DataVO.StatusBarType.Warning);
                    msgform.ShowDialog();
                }
            }
            catch (System.Exception oe)
            {
                Logger.wirte(oe);
            }
        }
        /// <summary>
        /// 重置F4按钮事件
        /// </summary> 
        /// <param name="sender">触发对象</param>
        /// <param name="e">相关参数</param>
        private void butReset_Click(object sender, EventArgs e)
        {
            // Index 0 is the "show all" entry added by each Bind method, so all three F4 filters
            // are cleared. Setting index 0 on an empty combo throws, and this handler has no
            // catch.
            this.cbCommodityF4.SelectedIndex = 0;
            this.cbBuySellF4.SelectedIndex = 0;
            this.cbSettleBasisF4.SelectedIndex = 0;
        }
        #endregion
        #region F3 操作记录查询 查询 相关方法

        /// <summary>
        /// Starts an F3 order-record query on a pool thread. FillOrderInfoDataGridF3 later finishes
        /// the work on the UI thread.
        /// </summary>
        private void DelegateLoadOIF3()
        {
            try
            {
                // The request carries only the current user ID. The on-screen filters are applied
                // afterwards to the returned data, not sent with the request.
                OrderQueryRequestVO inputA = new OrderQueryRequestVO();
                inputA.UserID = Global.UserID;
                // The callback is stored in a field before the work is queued, because the worker
                // reads it to post results back.
                this.callFillOrderInfoF3DataGrid = new CallbackOrderInfoF3DataGrid(this.FillOrderInfoDataGridF3);

                //查询中屏蔽相关控件
                this.EnableControls(false, "数据查询中");
                // The controls stay disabled until FillOrderInfoDataGridF3 runs. The worker posts
                // that callback on failure too, with null data.
                var h = new ThreadPoolParameter();   //传递参数
                // One AutoResetEvent per key lives in DictionarySemaphore. It is created signaled
                // on first use and reused on later calls, and both branches hand the worker the
                // same kind of parameter.
                if (DictionarySemaphore.ContainsKey("DelegateLoadOIF3"))
                {
                    h.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadOIF3"];
                    h.obj = inputA;
                }
                else
                {
                    DictionarySemaphore.Add("DelegateLoadOIF3", new AutoResetEvent(true));
                    h.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadOIF3"];
                    h.obj = inputA;
                }
                WaitCallback w = new WaitCallback(this.QueryOrderInfoF3);
                // The ThreadPoolParameter travels as the pool callback's state object.
                ThreadPool.QueueUserWorkItem(w, h);
            }
            catch (System.Exception oe)
            {
                Logger.wirte(oe);
            }
        }
        /// <summary>
        /// 查询
        /// </summary> 
        private void QueryOrderInfoF3(object _orderQueryRequestVO)
        {
            // Declared outside the try so the finally block can signal the event even when the
            // worker fails.
            AutoResetEvent inAutoResetEvents = null;//异线程句柄不能为空
            try
            {
                // If a previous run has set the flag, this call returns without querying or
                // posting a callback.
                if (this.FillOrderInfoDataGridF3flag)
                    return;
                this.FillOrderInfoDataGridF3flag = true;

                //解析传过来的参数  判断使用的是那个 异步线程句柄  不能为空
                ThreadPoolParameter tp = (ThreadPoolParameter)_orderQueryRequestVO;
                inAutoResetEvents = tp.Semaphores;
                // The event is reset while the query runs, and the finally block sets it again.
                inAutoResetEvents.Reset();
                OrderQueryRequestVO orderQueryRequestVOA = (OrderQueryRequestVO)tp.obj;
                //查询当前操作记录
                DataSet OrderInfoDataSet = this.dataProcess.QueryOrderInfo(orderQueryRequestVOA, _CurrentSystemStatus);
                //主窗体委托

                this.HandleCreated();
                // BeginInvoke marshals the result to the UI thread without blocking the worker.
                // The DataSet sits in an object array so it binds to the callback's single DataSet
                // parameter.
                this.BeginInvoke(this.callFillOrderInfoF3DataGrid, new object[]{
            OrderInfoDataSet});
            }
            catch (System.Exception oe)
            {
                Logger.wirte(oe);
                try
                {
                    // Posting null lets FillOrderInfoDataGridF3 skip binding but still re-enable
                    // the controls. It has its own try because BeginInvoke itself can throw, for
                    // example when the window handle does not exist.
                    this.BeginInvoke(this.callFillOrderInfoF3DataGrid, new object[] { null });
                }
                catch (Exception ex)
                {
                    Logger.wirte(ex);
                }
            }
            finally
            {
                // Signals the event and clears the busy flag, whether the query succeeded or
                // failed.
                if (inAutoResetEvents != null)
                    inAutoResetEvents.Set();
                this.FillOrderInfoDataGridF3flag = false;
            }
        }
        /// <summary>
        /// Runs on the UI thread through the callback posted by QueryOrderInfoF3. It turns the F3
        /// filter combos into a DataView row filter, binds the sorted result and re-enables the
        /// controls.
        /// </summary>
        private void FillOrderInfoDataGridF3(DataSet OrderInfoDataView)
        {
            try
            {
                //筛选操作记录 
                Logger.wirte(MsgType.Normal, "FillOrderInfoDataGridF3线程启动1");
                // " 1=1 " is an always-true base, so each active filter can be appended with " and
                // ..." without checking whether it is the first. Example: commodity "AG" plus
                // buy/sell key "1" yields " 1=1  and CommodityID = 'AG' and BuySellVal ='1' ".
                string select = " 1=1 ";
                //商品
                if (this.cbCommodity.SelectedIndex > 0)
                {
                    // Index 0 is skipped because it holds the "show all" entry, so only a real
                    // choice adds a condition.
                    CBListItem Commodity = (CBListItem)this.cbCommodity.Items[this.cbCommodity.SelectedIndex];
                    // The commodity key goes into the filter as a quoted string, unchanged.
                    select += " and CommodityID = '" + Commodity.Key + "'"; ;
                }
                //订单类型
                if (this.cbOrderInfoType.SelectedIndex > 0)
                {
                    CBListItem OrderTypeVal = (CBListItem)this.cbOrderInfoType.Items[this.cbOrderInfoType.SelectedIndex];
                    // Convert.ToInt32 normalises the key to an integer before quoting it. A
                    // non-numeric key throws FormatException, the catch logs it, and the grid is
                    // not rebound.
                    select += " and OrderTypeVal = '" + Convert.ToInt32(OrderTypeVal.Key) + "'";
                }
                //操作状态
                if (this.cbStatic.SelectedIndex > 0)
                {
                    CBListItem OrderInfoStateVal = (CBListItem)this.cbStatic.Items[this.cbStatic.SelectedIndex];
                    select += " and OrderInfoStateVal ='" + Convert.ToInt32(OrderInfoStateVal.Key) + "' ";
                }
                //买卖方向
                if (this.cbBuySell.SelectedIndex > 0)
                {
                    CBListItem BuySellVal = (CBListItem)this.cbBuySell.Items[this.cbBuySell.SelectedIndex];
                    select += " and BuySellVal ='" + Convert.ToInt32(BuySellVal.Key) + "' ";
                }
                //结算方式		
                if (this.cbSettleBasis.SelectedIndex > 0)
                {
                    CBListItem SettleBasisVal = (CBListItem)this.cbSettleBasis.Items[this.cbSettleBasis.SelectedIndex];
                    select += " and SettleBasisVal = '" + Convert.ToInt32(SettleBasisVal.Key) + "'";
                }
                // A null DataSet, as posted after a worker failure, skips rebinding and leaves the
                // previous grid contents.
                if (OrderInfoDataView != null)
                {
                    // The "Order" table is filtered with the built expression and sorted by
                    // OrderNo, descending.
                    DataTable dt = DataTableSort(OrderInfoDataView.Tables["Order"], select, "OrderNo", "Desc");

                    // The sum step runs on the view before it is bound to the grid.
                    DataViewAddQueryF3Sum(dt.DefaultView);
                    this.dgvOrderInfoF3.DataSource = dt.DefaultView;
                    // The scrollbar and grid height are recalculated after binding, since the row
                    // count has changed.
                    AddScrollV(OrderInfoF3ScrollV, this.gbOrderInfoF3, this.dgvOrderInfoF3);
                    CalculateOrderInfoF3Height();
                }
                Logger.wirte(MsgType.Normal, "FillOrderInfoDataGridF3线程2");
                //加载标题
                this.gbOrderInfoF3.Text = Global.m_PMESResourceManager.GetString("PMESStr_GB_TI");

                //设置列显示
                SetOIF3DataGridColText();
                // The column setup runs after binding because SetOIF3DataGridColText addresses
                // columns that data binding generates.
                Logger.wirte(MsgType.Normal, "FillOrderInfoDataGridF3线程3");
            }
            catch (System.Exception be)
            {
                Logger.wirte(be);
            }
            //激活相关按钮
            this.EnableControls(true, "");
            // This sits outside the try, so the controls and the select button come back even when
            // filtering or binding threw.
            Selectbt.Enabled = true;
            //结束查询
            Logger.wirte(MELNOTOR.Log.MsgType.Normal, "FillOrderInfoDataGridF3线程完成");
        }
        #endregion
        #region datagridview相关操作
        /// <summary>
        /// dataGridView1 CellFormatting事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">相关参数</param>
        private void dvgTradeInfo_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // Only the TransferPL column is recoloured: positive is red, negative green, and zero
            // or DBNull black. Example: 12.5 is red, -3 green, 0 black. A null value converts to 0
            // and is shown black.
            if (e.ColumnIndex == dvgTradeInfo.Columns["TransferPL"].Index)
            {
                if (!(e.Value is DBNull) && Convert.ToDecimal(e.Value) > 0)
                {
                    e.CellStyle.ForeColor = Color.Red;
                }
                else if (!(e.Value is DBNull) && Convert.ToDecimal(e.Value) < 0)
                {
                    e.CellStyle.ForeColor = Color.Green;
                }
                else
                {
                    e.CellStyle.ForeColor = Color.Black;
                }
            }
        }//事件

        /// <summary>
        /// 数据表列名点击排序事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">相关参数</param>
        private void dvgTradeInfo_ColumnHeaderMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // The grid's data source must be a DataView, as the F3 fill binds; any other source
            // makes this cast throw, and there is no catch.
            DataView dv = (DataView)dvgTradeInfo.DataSource;
            try
            {
                try
                {
                    // AutoID is the first sort key, so the clicked column only orders rows that
                    // share an AutoID. m_order appends " ASC " or " Desc ".
                    dv.Sort = " AutoID ASC, " + dvgTradeInfo.Columns[e.ColumnIndex].Name.ToString() + m_order;


                }
                catch (Exception)
                {
                    // If the view has no AutoID column, setting Sort throws and the fallback sorts
                    // on the clicked column alone.
                    dv.Sort = " " + dvgTradeInfo.Columns[e.ColumnIndex].Name.ToString() + m_order;
                }

            }
            finally
            {
                // The glyph shows the direction just applied, then m_order flips. Example: with "
                // ASC " the data sorts ascending, the glyph points up and m_order becomes " Desc
                // ". m_order is one field for all columns, so clicking a different column
                // continues the alternation.
                if (m_order == " ASC ")
                {
                    dvgTradeInfo.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                    m_order = " Desc ";
                }
                else
                {
                    dvgTradeInfo.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                    m_order = " ASC ";
                }
            }

        }//事件
        #endregion
        #region F3操作记录DataGrid初始化相关方法
        /// <summary>
        /// 初始化操作订单列表DataGridView平仓列表列定义
        /// </summary>
        private void SetOIF3DataGridColText()
        {
            // Each shown column gets an alignment, a localised header and Programmatic sort mode.
            // With Programmatic, header clicks do not sort automatically, so any sorting has to be
            // done in code.
            try
            {
                DataGridViewCellStyle dgvCellStyle;
                // The default style is read, changed and assigned back to the same column.
                dgvCellStyle = this.dgvOrderInfoF3.Columns["OrderNo"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgvOrderInfoF3.Columns["OrderNo"].DefaultCellStyle = dgvCellStyle;
                this.dgvOrderInfoF3.Columns["OrderNo"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "OI_ORDERNO"));
                this.dgvOrderInfoF3.Columns["OrderNo"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvCellStyle = this.dgvOrderInfoF3.Columns["CommodityName"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgvOrderInfoF3.Columns["CommodityName"].DefaultCellStyle = dgvCellStyle;
                this.dgvOrderInfoF3.Columns["CommodityName"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "CO_COMMODITYNAME"));
                this.dgvOrderInfoF3.Columns["CommodityName"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvCellStyle = this.dgvOrderInfoF3.Columns["SellBuy"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgvOrderInfoF3.Columns["SellBuy"].DefaultCellStyle = dgvCellStyle;
                this.dgvOrderInfoF3.Columns["SellBuy"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "OI_SELLBUY"));
                this.dgvOrderInfoF3.Columns["SellBuy"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvCellStyle = this.dgvOrderInfoF3.Columns["TradeQuantity"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvOrderInfoF3.Columns["TradeQuantity"].DefaultCellStyle = dgvCellStyle;
                this.dgvOrderInfoF3.Columns["TradeQuantity"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "OI_TRADEQUANTITY"));
                this.dgvOrderInfoF3.Columns["TradeQuantity"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvCellStyle = this.dgvOrderInfoF3.Columns["OrderPrice"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // "f2" gives two fixed decimals without grouping, so 1234.5 shows as "1234.50".
                dgvCellStyle.Format = "f2";
                this.dgvOrderInfoF3.Columns["OrderPrice"].DefaultCellStyle = dgvCellStyle;
                this.dgvOrderInfoF3.Columns["OrderPrice"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "OI_ORDERPRICE"));
                this.dgvOrderInfoF3.Columns["OrderPrice"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvCellStyle = this.dgvOrderInfoF3.Columns["StopLoss"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCellStyle.Format = "f2";
                this.dgvOrderInfoF3.Columns["StopLoss"].DefaultCellStyle = dgvCellStyle;
                this.dgvOrderInfoF3.Columns["StopLoss"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "OI_STOPLOSS"));
                this.dgvOrderInfoF3.Columns["StopLoss"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvCellStyle = this.dgvOrderInfoF3.Columns["StopLossShow"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvOrderInfoF3.Columns["StopLossShow"].DefaultCellStyle = dgvCellStyle;
                this.dgvOrderInfoF3.Columns["StopLossShow"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "OI_STOPLOSS"));
                this.dgvOrderInfoF3.Columns["StopLossShow"].SortMode = DataGridViewColumnSortMode.Programmatic;
                // The StopLossShow column is shown only for Client identity. The raw StopLoss
                // column is hidden further down.
                this.dgvOrderInfoF3.Columns["StopLossShow"].Visible = (this.dataProcess.sIdentity == Identity.Client ? true : false);
                dgvCellStyle = this.dgvOrderInfoF3.Columns["StopProfit"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCellStyle.Format = "f2";
                this.dgvOrderInfoF3.Columns["StopProfit"].DefaultCellStyle = dgvCellStyle;
                this.dgvOrderInfoF3.Columns["StopProfit"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "OI_STOPPROFIT"));
                this.dgvOrderInfoF3.Columns["StopProfit"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvCellStyle = this.dgvOrderInfoF3.Columns["StopProfitShow"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvOrderInfoF3.Columns["StopProfitShow"].DefaultCellStyle = dgvCellStyle;
                this.dgvOrderInfoF3.Columns["StopProfitShow"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "OI_STOPPROFIT"));
                this.dgvOrderInfoF3.Columns["StopProfitShow"].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.dgvOrderInfoF3.Columns["StopProfitShow"].Visible = (this.dataProcess.sIdentity == Identity.Client ? true : false);
                dgvCellStyle = this.dgvOrderInfoF3.Columns["FrozenMargin"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // "n2" adds group separators, so 1234.5 shows as "1,234.50" under a culture that
                // uses commas.
                dgvCellStyle.Format = "n2";
                this.dgvOrderInfoF3.Columns["FrozenMargin"].DefaultCellStyle = dgvCellStyle;
                this.dgvOrderInfoF3.Columns["FrozenMargin"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "FI_FROZENFUND"));
                this.dgvOrderInfoF3.Columns["FrozenMargin"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvCellStyle = this.dgvOrderInfoF3.Columns["FrozenFee"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCellStyle.Format = "n2";
                this.dgvOrderInfoF3.Columns["FrozenFee"].DefaultCellStyle = dgvCellStyle;
                this.dgvOrderInfoF3.Columns["FrozenFee"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "AI_ORDERFROZEN"));
                this.dgvOrderInfoF3.Columns["FrozenFee"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvCellStyle = this.dgvOrderInfoF3.Columns["OrderInfoState"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgvOrderInfoF3.Columns["OrderInfoState"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "OI_ORDERINFOSTATE"));
                this.dgvOrderInfoF3.Columns["OrderInfoState"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvCellStyle = this.dgvOrderInfoF3.Columns["OrderType"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgvOrderInfoF3.Columns["OrderType"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "OI_TRADETYPE"));
                this.dgvOrderInfoF3.Columns["OrderType"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvCellStyle = this.dgvOrderInfoF3.Columns["SettleBasis"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgvOrderInfoF3.Columns["SettleBasis"].DefaultCellStyle = dgvCellStyle;
                this.dgvOrderInfoF3.Columns["SettleBasis"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "TI_SETTLEBASIS"));
                this.dgvOrderInfoF3.Columns["SettleBasis"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvCellStyle = this.dgvOrderInfoF3.Columns["HoldingNo"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgvOrderInfoF3.Columns["HoldingNo"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "OI_CLOSEHOLDINGNO"));
                this.dgvOrderInfoF3.Columns["HoldingNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgvOrderInfoF3.Columns["HoldingNo"].SortMode = DataGridViewColumnSortMode.Programmatic;
                this.dgvOrderInfoF3.Columns["HoldingNo"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvCellStyle = this.dgvOrderInfoF3.Columns["Time"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgvOrderInfoF3.Columns["Time"].DefaultCellStyle = dgvCellStyle;
                this.dgvOrderInfoF3.Columns["Time"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "OI_TIME"));
                this.dgvOrderInfoF3.Columns["Time"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvCellStyle = this.dgvOrderInfoF3.Columns["AgentID"].DefaultCellStyle;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvOrderInfoF3.Columns["AgentID"].DefaultCellStyle = dgvCellStyle;
                this.dgvOrderInfoF3.Columns["AgentID"].HeaderText = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "HDI_AGENTID"));
                // AgentID is set up with the other columns but hidden.
                this.dgvOrderInfoF3.Columns["AgentID"].Visible = false;
                this.dgvOrderInfoF3.Columns["AgentID"].SortMode = DataGridViewColumnSortMode.Programmatic;
                // The raw key columns below stay hidden because they exist for filtering.
                // FillOrderInfoDataGridF3 builds its row filter on CommodityID, OrderTypeVal,
                // OrderInfoStateVal, BuySellVal and SettleBasisVal.
                this.dgvOrderInfoF3.Columns["CommodityID"].HeaderText = "CommodityID";
                this.dgvOrderInfoF3.Columns["CommodityID"].Visible = false;
                this.dgvOrderInfoF3.Columns["OrderInfoStateVal"].HeaderText = "State";
                this.dgvOrderInfoF3.Columns["OrderInfoStateVal"].Visible = false;
                this.dgvOrderInfoF3.Columns["OrderTypeVal"].HeaderText = "OrderInfoTypeVal";
                this.dgvOrderInfoF3.Columns["OrderTypeVal"].Visible = false;
                this.dgvOrderInfoF3.Columns["BuySellVal"].HeaderText = "BuySellVal";
                this.dgvOrderInfoF3.Columns["BuySellVal"].Visible = false;
                this.dgvOrderInfoF3.Columns["StopLoss"].Visible = false;
                this.dgvOrderInfoF3.Columns["StopProfit"].Visible = false;
                this.dgvOrderInfoF3.Columns["SettleBasisVal"].HeaderText = "SettleBasisVal";
                this.dgvOrderInfoF3.Columns["SettleBasisVal"].Visible = false;
            }
            catch (System.Exception se)
            {
                // A missing column name throws here and skips the rest of the setup, while the
                // columns already styled keep their changes.
                Logger.wirte(se);
            }
        }
        #endregion
    }
}
