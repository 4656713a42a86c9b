/*
 * A Windows Forms control that lists pending orders in a grid and sends cancel requests for them.
 * The constructor registers FillAllOrder as the order query's callback. Each result is moved onto
 * the control's thread with Invoke and reaches dsAllOrder, which rebuilds a totals row, binds the
 * table, sorts it newest first and resizes the separate horizontal scroll bar. The cancel methods
 * and the double-click handler collect rows whose Status equals entry 1 or 2 of
 * GlobalPend.OrderStatusStrArr and pass them to the shared OperationManager, after an optional
 * confirmation dialog. Grid columns are built on Load from the column configuration held by the
 * manager.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ToolsLibrary.util;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 挂单控件
    /// </summary>
    public class Order : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Shared singleton: the control registers its fill callback on it and sends both cancel
        /// requests and order queries through it.
        /// </summary>
        OperationManager operationManager = OperationManager.GetInstance();

        /// <summary>
        /// The custom horizontal scroll bar is created and docked at the bottom before the designer
        /// controls are added.
        /// </summary>
        public Order()
        {
            scrollBarH = new ScrollBarH();
            scrollBarH.Dock = DockStyle.Bottom;
            scrollBarH.BringToFront();
            this.Controls.Add(scrollBarH);
            InitializeComponent();

            // Plain assignment replaces any callback registered earlier, so only the most recently
            // constructed Order receives query results.
            operationManager.selectOrder.allOrderCallBack = new TradeClientApp.Zenvovel.ISSUE.Operator.Select.SelectOrder.AllOrderCallBack(this.FillAllOrder);

            // Scroll bar movements are forwarded through CallBack into the grid's scroll handler.
            this.scrollBarH.callBack += new ScrollBarH.CallBack(this.CallBack);
            
            // Forces the window handle to exist now, so FillAllOrder's wait ends at once and its
            // Invoke can run even before the control is first shown.
            CreateHandle();
        }

        /// <summary>
        /// Forwards a scroll-bar event to dgAllOrder_Scroll with a null sender; only horizontal
        /// events change the grid offset.
        /// </summary>
        public void CallBack(System.Windows.Forms.ScrollEventArgs e)
        {
            dgAllOrder_Scroll(null, e);
        }
        
        #region 属性定义
        /// <summary>
        /// Sum in pixels of the widths of the grid's visible columns, recomputed by SetScrollBar.
        /// </summary>
        private int wid;
        /// <summary>
        /// Control width divided by the number of visible columns; keeps its previous value when no
        /// column is visible.
        /// </summary>
        private int columnWidth;
        private ScrollBarH scrollBarH;
        /// <summary>
        /// datagrid宽度
        /// </summary>
        public int Wid
        {
            get { return wid; }
            set { this.wid = value; }
        }
        /// <summary>
        /// datagrid列平均宽度
        /// </summary>
        public int ColumnWidth
        {
            get { return columnWidth; }
            set { this.columnWidth = value; }
        }
        #endregion

        #region 挂单数据插入

        /// <summary>
        /// Delegate type that lets dsAllOrder be passed to Control.Invoke with the data set as its
        /// only argument.
        /// </summary>
        private delegate void FillOrder(DataSet dt);
        FillOrder fillAllOrder;

        /// <summary>
        /// 填充挂单数据
        /// </summary>
        public void FillAllOrder(DataSet dTable)
        {
            try
            {
                // Invoke runs dsAllOrder synchronously on the control's thread, so this method
                // returns only after the grid has been rebound. An exception thrown inside
                // dsAllOrder, or by Invoke once the control is disposed, is caught below; only its
                // message is logged and the grid keeps its old data.
                fillAllOrder = new FillOrder(dsAllOrder);
                HandleCreated();
                this.Invoke(fillAllOrder, new object[] { dTable });
                
            }
            catch (Exception exc)
            {
                WriteLog.WriteMsg("填充挂单错误" + exc.Message);
            }
        }

        /// <summary>
        /// Rebinds the grid to the table named "Order". A null data set leaves the grid as it is.
        /// </summary>
        public void dsAllOrder(DataSet allOrderDataSet)
        {
            if (allOrderDataSet != null)
            {
                // Only the table reached through this new view is used; the totals row and the
                // sort go to the table's DefaultView, which is what the grid shows once the table
                // is bound.
                DataView dataView = new DataView(allOrderDataSet.Tables["Order"]);
                DataViewAddQueryF3Sum(dataView.Table.DefaultView);
                // Binding raises DataBindingComplete, whose handler recolors the rows through
                // HjF3.
                dgAllOrder.DataSource = dataView.Table;

                // The buy/sell column is taken out of the grid when GlobalPend.isHaveBuyWay is
                // false.
                if (!GlobalPend.isHaveBuyWay && dgAllOrder.Columns.Contains("B_S"))
                {
                    dgAllOrder.Columns.Remove("B_S");
                }
                // Newest orders first. Elsewhere the double-click handler and the cancel-last
                // method rely on this top-to-bottom order.
                dataView.Table.DefaultView.Sort = " OrderNo Desc ";

                SetScrollBar(dgAllOrder);
            }
        }

        /// <summary>
        /// 设置滚动条 和宽度
        /// </summary>
        /// <param name="dg"></param>
        public void SetScrollBar(DataGridView dg)
        {
            // Sums widths and counts only visible columns. Example: visible widths 80, 100 and 120
            // give wid 300; with a control 900 pixels wide, columnWidth becomes 900 / 3 = 300. The
            // two values and the grid then go to the scroll bar.
            int width = 0;
            int col = 0;
            for (int i = 0; i < dg.Columns.Count; i++)
            { 
                if (dg.Columns[i].Visible)
                {
                    width += dg.Columns[i].Width;                    
                    col++;
                }
            }
            this.wid = width;
            if (col > 0)
            {
                columnWidth = this.Width / col;
            }
            this.scrollBarH.SetPosition(wid, columnWidth, dg);
        }

        #endregion
        /// <summary>
        /// Keeps at most one totals row, whose Time holds the totals marker, and rebuilds it from
        /// the rows the view currently shows.
        /// </summary>
        private void DataViewAddQueryF3Sum(DataView dataView)
        {

            // Quick path: the totals row is normally the last row of the view. Then every row of
            // the table is scanned, because after a sort or filter one can sit anywhere or be hidden.
            if (dataView.Count>1&&dataView[dataView.Count - 1].Row["Time"].ToString() == "合计")
            {
                // DataView.Delete throws unless AllowDelete is set, so it is switched on before
                // each removal.
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            // Walks backwards because deleting a newly added row removes it from Rows at once, and
            // a forward walk would then skip the row that moves into its index. Rows already
            // marked Deleted are skipped because their current values cannot be read.
            for (int i = dataView.Table.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = dataView.Table.Rows[i];
                if (row.RowState != DataRowState.Deleted && row["Time"].ToString() == "合计")
                {
                    dataView.AllowDelete = true;
                    row.Delete();
                }
            }
            // Totals are only added when more than one row is visible. Example: two orders with
            // Qty 10 and 5 give a totals row with Qty 15; AddNew already counts the new row, so
            // Count is 3 and the label shows 3 − 1 = 2 entries.
            if (dataView.Count > 1)
            {
                // AddNew throws unless AllowNew is set.
                dataView.AllowNew = true;
                int Qty = 0;
                int Balance = 0;
                // The AutoID column is created on the first call. Data rows leave it empty and
                // only the totals row gets 1000000, so a sort that starts with "AutoID ASC" keeps
                // the totals row after the data rows.
                if (!(dataView.Table.Columns.Contains("AutoID")))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    // Qty and Balance are summed as int; a value whose text is not an integer
                    // throws FormatException out of this method.
                    Qty = Qty + int.Parse(dataView[i].Row["Qty"].ToString());
                    Balance = Balance + int.Parse(dataView[i].Row["Balance"].ToString());

                }

                DataRowView drv;
                drv = dataView.AddNew();
                drv["Time"] = "合计";
                drv["CommodityID"] = "共" + (dataView.Count - 1) + "条";
                drv["Qty"] = Qty;
                drv["Balance"] = Balance;
                // The large AutoID is what places this row last under the header-click sort.
                drv["AutoID"] = 1000000;
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            }
        }

        /// <summary>
        /// 合计F3改变底色
        /// </summary>
        private void HjF3()
        {
            // Rows with a cancellable status are white. A row with an empty Status, such as the
            // totals row, which never gets one, is pink and made read-only. Every other status is
            // khaki.
            for (int i = 0; i < dgAllOrder.Rows.Count; i++)
            {
                string s = dgAllOrder.Rows[i].Cells["Status"].Value.ToString().Trim();
                if (!s.Equals(GlobalPend.OrderStatusStrArr[1]) && !s.Equals(GlobalPend.OrderStatusStrArr[2]))
                {
                    if (s == "")
                    {
                        dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                        dgAllOrder.Rows[i].ReadOnly = true;
                    }
                    else
                    {
                        dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.Khaki;
                    }
                }
                else
                {
                    dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }

            }
            // Columns["AutoID"] is null unless the column configuration names it, because columns
            // are not generated automatically. The empty catch absorbs the resulting exception.
            try
            {
                dgAllOrder.Columns["AutoID"].Visible = false;               
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Blocks the calling thread, polling every 100 ms, until the handle exists or the control
        /// is disposed. Because the constructor calls CreateHandle, this normally returns at once.
        /// </summary>
        public void HandleCreated()
        {
            while (!this.IsHandleCreated && !this.IsDisposed)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        #region 全选  不选 
        // 全选 不选
        private void ButSelAll_Click(object sender, EventArgs e)
        {
            // The button text holds the toggle state. "Select all" ticks the first cell only on
            // cancellable rows; the other branch clears the first cell on every row.
            if (ButSelAll.Text.Equals("全部选中"))
            {
                    for (int i = 0; i < dgAllOrder.Rows.Count; i++)
                    {
                        if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1]) || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                            dgAllOrder.Rows[i].Cells[0].Value = true;
                        else
                            dgAllOrder.Rows[i].Cells[0].Value = false;
                    }
                    ButSelAll.Text = "全不选";
            }
            else
            {
                for (int i = 0; i < dgAllOrder.Rows.Count; i++)
                {
                    if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1]) || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                        dgAllOrder.Rows[i].Cells[0].Value = false;
                    else
                    {
                        dgAllOrder.Rows[i].Cells[0].Value = false;
                    }
                }
                ButSelAll.Text = "全部选中";
            }
        }

        #endregion

        /// <summary>
        /// 查询代码
        /// </summary>
        private void BtnSelCode_Click(object sender, EventArgs e)
        {
            QueryCode();
        }
        
        /// <summary>
        /// 查询代码
        /// </summary>
        private void QueryCode()
        {
            // Filters the bound table's DefaultView by commodity code and then rebuilds the totals
            // for what stays visible.
            DataTable dt = (DataTable)dgAllOrder.DataSource;
            if (dt == null) return;
            DataView dview = dt.DefaultView;
            if (dview == null)
            {
                return;
            }
            // "1=1" gives a base condition, so each part can be appended with a leading "and".
            string rowF = " 1=1 ";
            // With an empty code box, only rows with an empty CommodityID are hidden. The totals
            // row keeps its count text and stays visible.
            string fstr = " and CommodityID<>'' ";
            if (tbCode.Text != "")
            {
                // Single quotes are doubled to escape them inside the RowFilter literal. Example:
                // typing A'B produces CommodityID= 'A''B'.
                fstr = " and CommodityID= '" + tbCode.Text.Replace("'", "''") + "' ";
                
            }
            rowF = rowF + fstr;

            dview.RowFilter = rowF;
            // Recomputes the totals for the filtered rows. A totals row left hidden by the filter
            // is removed by the full scan, which walks the table's rows rather than the view.
            DataViewAddQueryF3Sum(dview);
        }

        #region dgAllOrder_ColumnHeaderMouseClick

        /// <summary>
        /// Sorts the bound view by the clicked column, switching between ascending and descending
        /// on each click.
        /// </summary>
        private void dgAllOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // 重新设置滚动条
            SetScrollBar(dgAllOrder);

            DataTable dt = (DataTable)dgAllOrder.DataSource;
            if (dt == null)
            {
                return;
            }
            DataView dview = dt.DefaultView;
            try
            {
                // Putting AutoID first keeps the totals row last whichever way the clicked column
                // is sorted. Column names match the table's columns because AddOrderColumns names
                // each grid column after its data property.
                dview.Sort = " AutoID ASC, " + dgAllOrder.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            catch (Exception)
            {
                // Reached when setting the sort throws, for example before the first totals row
                // has added the AutoID column; the clicked column is then sorted alone.
                dview.Sort = " " + dgAllOrder.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            finally
            {

                // The direction lives in GlobalPend, so it carries over between clicks on
                // different columns. Example: the first click sorts ascending, and the next one,
                // on any column, sorts descending.
                if (GlobalPend.m_order == " ASC ")
                {
                    GlobalPend.m_order = " Desc ";
                }
                else
                {
                    GlobalPend.m_order = " ASC ";
                }
            }
        }

        #endregion


        #region dgAllOrder_DataBindingComplete
        //挂单F3 改变底色
        private void dgAllOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            HjF3();
        }
        #endregion

        #region 撤消单据 全撤  撤买 撤卖  撤一单id
        /// <summary>
        /// 撤全部
        /// </summary>
        public void CancelALL()
        {
            // Walks every grid row and queues a cancel request for each row with a cancellable
            // status. Order numbers are joined as "--no1--no2" for the confirmation text.
            MessageForm messageForm = null;
            ArrayList withDrawOrderList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;

            for (int i = dgAllOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1]) || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                {
                    rightOrder += "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    WithDrawOrderRequestVO wVO = new WithDrawOrderRequestVO();
                    wVO.UserID = GlobalPend.UserID;
                    wVO.OrderNo = Tools.StrToLong(dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                    withDrawOrderList.Add(wVO);
                }
                else
                {
                    wrongOrder += "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            WithDrawOrder(withDrawOrderList, messageForm, rightOrder);
        }

        /// <summary>
        /// 撤消买单
        /// </summary>
        public void CancelBuy()
        {
            // Same as CancelALL, but a cancellable row is queued only when its B_S cell equals
            // GlobalPend.BuySellStrArr[1].
            MessageForm messageForm = null;
            ArrayList withDrawOrderList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;

            for (int i = dgAllOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1]) || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                {
                    if (dgAllOrder.Rows[i].Cells["B_S"].Value.Equals(GlobalPend.BuySellStrArr[1]))
                    {
                        rightOrder += "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO wVO = new WithDrawOrderRequestVO();
                        wVO.UserID = GlobalPend.UserID;
                        wVO.OrderNo = Tools.StrToLong(dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderList.Add(wVO);
                    }
                }
                else
                {
                    wrongOrder += "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            WithDrawOrder(withDrawOrderList, messageForm, rightOrder);
        }

        /// <summary>
        /// 撤消卖单
        /// </summary>
        public void CancelSell()
        {
            // Same as CancelBuy, but matches GlobalPend.BuySellStrArr[2] in the B_S cell.
            MessageForm messageForm = null;
            ArrayList withDrawOrderList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;

            for (int i = dgAllOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1]) || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                {
                    if (dgAllOrder.Rows[i].Cells["B_S"].Value.Equals(GlobalPend.BuySellStrArr[2]))
                    {
                        rightOrder += "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO wVO = new WithDrawOrderRequestVO();
                        wVO.UserID = GlobalPend.UserID;
                        wVO.OrderNo = Tools.StrToLong(dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderList.Add(wVO);
                    }
                }
                else
                {
                    wrongOrder += "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            WithDrawOrder(withDrawOrderList, messageForm, rightOrder);
        }

        /// <summary>
        /// 撤消最后一单
        /// </summary>
        public void CancelLastBil()
        {
            // Queues at most one request: the first cancellable row from the top.
            MessageForm messageForm = null;
            ArrayList withDrawOrderList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;
            // With no rows, the "nothing to cancel" dialog is shown and no request is built.
            if (dgAllOrder.Rows.Count < 1)
            {
                messageForm = new MessageForm("删除挂单结果", "没有可撤的挂单！", 1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }
            else
            {
                // Scans from the top and sends only the first cancellable row. The fill's OrderNo
                // Desc sort, which a header click may have changed, is set again first, so that
                // is the newest order.
                ((DataTable)dgAllOrder.DataSource).DefaultView.Sort = " OrderNo Desc ";
                for (int i = 0; i < dgAllOrder.Rows.Count; i++)
                {
                    if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1]) || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                    {
                        rightOrder += "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO wVO = new WithDrawOrderRequestVO();
                        wVO.UserID = GlobalPend.UserID;
                        wVO.OrderNo = Tools.StrToLong(dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderList.Add(wVO);
                        break;
                    }
                    else
                    {
                        // When no row up to the last one is cancellable, the loop ends with an
                        // empty list, and WithDrawOrder then shows the "nothing to cancel" dialog.
                        if (i == dgAllOrder.Rows.Count - 1)
                        {
                            wrongOrder += "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                            break;
                        }
                    }
                }
                WithDrawOrder(withDrawOrderList, messageForm, rightOrder);
            }
        }
        #endregion

        /// <summary>
        /// 撤单处理程序
        /// </summary>
        /// <param name="withDrawOrderRequestVOList"></param>
        /// <param name="messageForm"></param>
        /// <param name="rightOrder"></param>
        private void WithDrawOrder(ArrayList withDrawOrderRequestVOList, MessageForm messageForm, string rightOrder)
        {
            // Sends the queued requests in one WithDrawOrderLoad call; an empty list only shows
            // the "nothing to cancel" dialog. The messageForm argument is replaced by each new
            // dialog created here.
            if (withDrawOrderRequestVOList.Count > 0)
            {

                // A RevorkeConfirmYN of 0 asks for confirmation and sends only when the dialog
                // reports OK; any other value sends at once. The grid is not requeried here.
                if (IniData.GetInstance().RevorkeConfirmYN == 0)
                {
                    //是否确认撤单
                    messageForm = new MessageForm("撤单操作", "确定要撤销挂单号为:【" + rightOrder + "】的挂单吗？", 0);
                    messageForm.Owner = this.ParentForm;
                    messageForm.ShowDialog();
                    messageForm.Dispose();
                    // isOK is read after Dispose; it still holds the answer given in the closed
                    // dialog.
                    if (messageForm.isOK)
                    {
                        operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                    }
                }
                else
                {
                    operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                }
            }
            else
            {
                messageForm = new MessageForm("删除挂单结果", "没有可撤的挂单！", 1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }
        }

        /// <summary>
        /// 撤单回执成功 刷新挂单记录
        /// </summary>
        private void DrawReferech()
        {
            // Reruns the full order query only when GlobalPend.Revorke is set, then clears the
            // flag. The results come back through the registered callback into FillAllOrder.
            if (GlobalPend.Revorke)
            {
                operationManager.selectOrder.QueryAllOrderInfoLoad();
                GlobalPend.Revorke = false;
            }
        }

        #region private void BtnRevokeAll_Click
        private void BtnRevokeAll_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region dgAllOrder_Scroll
        /// <summary>
        /// Both the grid's own Scroll event and the custom scroll bar arrive here. Only horizontal
        /// movement is applied, as a pixel offset equal to NewValue.
        /// </summary>
        public void dgAllOrder_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                dgAllOrder.HorizontalScrollingOffset = e.NewValue;
            }
        }

        /// <summary>
        /// columnWidth depends on the control's width, and the grid is anchored on all four sides,
        /// so a resize recomputes the scroll bar.
        /// </summary>
        private void dgAllOrder_SizeChanged(object sender, EventArgs e)
        {
            SetScrollBar(dgAllOrder);
        }
        #endregion

        #region MainPageR_Load 住界面下下加载事件
        /// <summary>
        /// 住界面下下加载事件
        /// </summary>
        private void MainPageR_Load(object sender, EventArgs e)
        {
            // Columns must exist before the first binding, because automatic column generation is
            // switched off.
            AddOrderColumns();
        }
        #endregion

        #region AddOrderColumns 动态添加一个datagridview的列
        /// <summary>
        /// 动态添加一个datagridview的列
        /// </summary>
        private void AddOrderColumns()
        {
            // With automatic generation off, only the configured columns appear, and table columns
            // such as AutoID stay out of the grid.
            dgAllOrder.AutoGenerateColumns = false;
            int wid = 0; int col = 0;
            try
            {
                if (operationManager.allOrderItemInfo.m_strItems != null)
                {
                    if (operationManager.allOrderItemInfo.m_htItemInfo.Count > 0)
                    {
                        // m_strItems is a ';'-separated list of keys, each looked up in
                        // m_htItemInfo. Example: "Time;CommodityID;Qty" adds three columns, named
                        // and bound after those keys. A key missing from the table, including an
                        // empty key left by a trailing ';', yields a null item; the exception is
                        // logged, and the columns added so far remain.
                        string[] items = operationManager.allOrderItemInfo.m_strItems.Split(new Char[] { ';' });
                        for (int i = 0; i < items.Length; i++)
                        {
                            ColItemInfo itemInfo = (ColItemInfo)operationManager.allOrderItemInfo.m_htItemInfo[items[i]];
                            dgAllOrder.Columns.Add(items[i], itemInfo.name);
                            dgAllOrder.Columns[items[i]].MinimumWidth = itemInfo.width;
                            dgAllOrder.Columns[items[i]].FillWeight = itemInfo.width;
                            dgAllOrder.Columns[items[i]].DefaultCellStyle.Format = itemInfo.format;
                            dgAllOrder.Columns[items[i]].DataPropertyName = items[i];
                            // The first configured column is always hidden; the select-all toggle
                            // writes its check value into this column's cells.
                            if (i == 0)
                            {
                                dgAllOrder.Columns[i].Visible = false;
                            }
                            else
                            {
                                wid += itemInfo.width;
                                col++;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                WriteLog.WriteMsg(e.ToString());
            }

        }
        #endregion

        /// <summary>
        /// 鼠标双击撤单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgAllOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            // Cancels the single double-clicked order; a click on the header row, index −1, is
            // ignored.
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            if (e.RowIndex != -1)
            {
                // The totals check reads column index 1, so it relies on Time being the second
                // configured column.
                if (dgAllOrder.Rows[e.RowIndex].Cells[1].Value.ToString() == "合计")
                {
                    return;
                }
                if (dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1]) || dgAllOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                {
                    MessageForm messageForm;
                    // Mirrors WithDrawOrder's confirmation rule, but also calls DrawReferech after
                    // sending.
                    if (IniData.GetInstance().RevorkeConfirmYN == 0)
                    {

                        messageForm = new MessageForm("撤单操作", "确定要撤消挂单号为【" + dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim() + "】的挂单吗?", 0);
                        messageForm.Owner = this.ParentForm;
                        messageForm.ShowDialog();
                        messageForm.Dispose();
                        if (messageForm.isOK)
                        {

                            WithDrawOrderRequestVO wVO = new WithDrawOrderRequestVO();
                            wVO.UserID = GlobalPend.UserID;
                            wVO.OrderNo = Tools.StrToLong(dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                            withDrawOrderRequestVOList.Add(wVO);
                            operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                            DrawReferech();
                            
                        }
                    }
                    else
                    {


                        WithDrawOrderRequestVO wVO = new WithDrawOrderRequestVO();
                        wVO.UserID = GlobalPend.UserID;
                        wVO.OrderNo = Tools.StrToLong(dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(wVO);
                        operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                        DrawReferech();
                        
                    }
                }
                else
                {
                    // A row whose status is not cancellable only gets an error dialog naming its
                    // order number.
                    string str = "挂单号:" + dgAllOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim() + "不属于可撤单";
                    MessageForm messageForm = new MessageForm("撤单操作错误提示", str, 1);
                    messageForm.Owner = this.ParentForm;
                    messageForm.ShowDialog();
                    messageForm.Dispose();
                }
            }
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Grid of pending orders. Its columns come from AddOrderColumns and its data source from
        /// dsAllOrder.
        /// </summary>
        private System.Windows.Forms.DataGridView dgAllOrder;
        private System.Windows.Forms.Button BtnRevokeSell;
        private System.Windows.Forms.Button BtnRevokeBuy;
        private System.Windows.Forms.Button BtnRevokeAll;
        private System.Windows.Forms.Button BtnRevokeLast;
        private System.Windows.Forms.Button BtnRevokeSame;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labChedan;
        private System.Windows.Forms.Button BtnSelCode;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Button ButSelAll;
        private System.Windows.Forms.Button BtnRevoke;

        /// <summary>
        /// Disposes the designer component container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a read-only, full-row-select grid anchored on all sides, and a top panel of
        /// buttons and a code box. The panel is created hidden. The grid's events are wired to the
        /// handlers above, and only the select-all, code-query and cancel-all buttons get Click
        /// handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgAllOrder = new System.Windows.Forms.DataGridView();
            this.BtnRevokeSell = new System.Windows.Forms.Button();
            this.BtnRevokeBuy = new System.Windows.Forms.Button();
            this.BtnRevokeAll = new System.Windows.Forms.Button();
            this.BtnRevokeLast = new System.Windows.Forms.Button();
            this.BtnRevokeSame = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labChedan = new System.Windows.Forms.Label();
            this.BtnSelCode = new System.Windows.Forms.Button();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.ButSelAll = new System.Windows.Forms.Button();
            this.BtnRevoke = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgAllOrder)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgAllOrder
            // 
            this.dgAllOrder.AllowUserToAddRows = false;
            this.dgAllOrder.AllowUserToDeleteRows = false;
            this.dgAllOrder.AllowUserToResizeColumns = false;
            this.dgAllOrder.AllowUserToResizeRows = false;
            this.dgAllOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgAllOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgAllOrder.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgAllOrder.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgAllOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAllOrder.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgAllOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAllOrder.EnableHeadersVisualStyles = false;
            this.dgAllOrder.Location = new System.Drawing.Point(0, 3);
            this.dgAllOrder.Name = "dgAllOrder";
            this.dgAllOrder.ReadOnly = true;
            this.dgAllOrder.RowHeadersVisible = false;
            this.dgAllOrder.RowTemplate.Height = 23;
            this.dgAllOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAllOrder.Size = new System.Drawing.Size(1010, 536);
            this.dgAllOrder.TabIndex = 1;
            this.dgAllOrder.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAllOrder_CellDoubleClick);
            this.dgAllOrder.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgAllOrder_ColumnHeaderMouseClick);
            this.dgAllOrder.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgAllOrder_DataBindingComplete);
            this.dgAllOrder.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgAllOrder_Scroll);
            this.dgAllOrder.SizeChanged += new System.EventHandler(this.dgAllOrder_SizeChanged);
            // 
            // BtnRevokeSell
            // 
            this.BtnRevokeSell.Location = new System.Drawing.Point(286, 7);
            this.BtnRevokeSell.Name = "BtnRevokeSell";
            this.BtnRevokeSell.Size = new System.Drawing.Size(68, 20);
            this.BtnRevokeSell.TabIndex = 5;
            this.BtnRevokeSell.Text = "撤卖(C)";
            this.BtnRevokeSell.UseVisualStyleBackColor = true;
            // 
            // BtnRevokeBuy
            // 
            this.BtnRevokeBuy.Location = new System.Drawing.Point(212, 7);
            this.BtnRevokeBuy.Name = "BtnRevokeBuy";
            this.BtnRevokeBuy.Size = new System.Drawing.Size(68, 20);
            this.BtnRevokeBuy.TabIndex = 6;
            this.BtnRevokeBuy.Text = "撤买(X)";
            this.BtnRevokeBuy.UseVisualStyleBackColor = true;
            // 
            // BtnRevokeAll
            // 
            this.BtnRevokeAll.Location = new System.Drawing.Point(138, 7);
            this.BtnRevokeAll.Name = "BtnRevokeAll";
            this.BtnRevokeAll.Size = new System.Drawing.Size(68, 20);
            this.BtnRevokeAll.TabIndex = 7;
            this.BtnRevokeAll.Text = "全撤(Z/)";
            this.BtnRevokeAll.UseVisualStyleBackColor = true;
            this.BtnRevokeAll.Click += new System.EventHandler(this.BtnRevokeAll_Click);
            // 
            // BtnRevokeLast
            // 
            this.BtnRevokeLast.Location = new System.Drawing.Point(360, 7);
            this.BtnRevokeLast.Name = "BtnRevokeLast";
            this.BtnRevokeLast.Size = new System.Drawing.Size(100, 20);
            this.BtnRevokeLast.TabIndex = 4;
            this.BtnRevokeLast.Text = "撤最后一笔(V)";
            this.BtnRevokeLast.UseVisualStyleBackColor = true;
            // 
            // BtnRevokeSame
            // 
            this.BtnRevokeSame.Location = new System.Drawing.Point(466, 7);
            this.BtnRevokeSame.Name = "BtnRevokeSame";
            this.BtnRevokeSame.Size = new System.Drawing.Size(100, 20);
            this.BtnRevokeSame.TabIndex = 1;
            this.BtnRevokeSame.Text = "撤相同代码(Y)";
            this.BtnRevokeSame.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labChedan);
            this.panel1.Controls.Add(this.BtnSelCode);
            this.panel1.Controls.Add(this.tbCode);
            this.panel1.Controls.Add(this.ButSelAll);
            this.panel1.Controls.Add(this.BtnRevoke);
            this.panel1.Controls.Add(this.BtnRevokeSell);
            this.panel1.Controls.Add(this.BtnRevokeBuy);
            this.panel1.Controls.Add(this.BtnRevokeAll);
            this.panel1.Controls.Add(this.BtnRevokeLast);
            this.panel1.Controls.Add(this.BtnRevokeSame);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1013, 34);
            this.panel1.TabIndex = 0;
            this.panel1.Visible = false;
            // 
            // labChedan
            // 
            this.labChedan.AutoSize = true;
            this.labChedan.ForeColor = System.Drawing.Color.Red;
            this.labChedan.Location = new System.Drawing.Point(764, 7);
            this.labChedan.Name = "labChedan";
            this.labChedan.Size = new System.Drawing.Size(221, 12);
            this.labChedan.TabIndex = 12;
            this.labChedan.Text = "在挂单记录上用鼠标双击或回车即可撤单";
            // 
            // BtnSelCode
            // 
            this.BtnSelCode.Location = new System.Drawing.Point(675, 6);
            this.BtnSelCode.Name = "BtnSelCode";
            this.BtnSelCode.Size = new System.Drawing.Size(72, 20);
            this.BtnSelCode.TabIndex = 11;
            this.BtnSelCode.Text = "查询代码";
            this.BtnSelCode.UseVisualStyleBackColor = true;
            this.BtnSelCode.Click += new System.EventHandler(this.BtnSelCode_Click);
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(584, 7);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(73, 21);
            this.tbCode.TabIndex = 10;
            // 
            // ButSelAll
            // 
            this.ButSelAll.Location = new System.Drawing.Point(3, 7);
            this.ButSelAll.Name = "ButSelAll";
            this.ButSelAll.Size = new System.Drawing.Size(72, 20);
            this.ButSelAll.TabIndex = 8;
            this.ButSelAll.Text = "全部选中";
            this.ButSelAll.UseVisualStyleBackColor = true;
            this.ButSelAll.Click += new System.EventHandler(this.ButSelAll_Click);
            // 
            // BtnRevoke
            // 
            this.BtnRevoke.Enabled = false;
            this.BtnRevoke.Location = new System.Drawing.Point(78, 7);
            this.BtnRevoke.Name = "BtnRevoke";
            this.BtnRevoke.Size = new System.Drawing.Size(57, 20);
            this.BtnRevoke.TabIndex = 9;
            this.BtnRevoke.Text = "撤单";
            this.BtnRevoke.UseVisualStyleBackColor = true;
            // 
            // Order
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgAllOrder);
            this.Name = "Order";
            this.Size = new System.Drawing.Size(1013, 542);
            this.Load += new System.EventHandler(this.MainPageR_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgAllOrder)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
