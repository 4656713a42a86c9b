/*
 * Shows pending orders in a grid and lets the user withdraw them one at a time, by selection, by
 * side, by code or all at once. Order data arrives through a callback that OperationManager's
 * selectOrder invokes. It is marshalled onto the UI thread, filtered by the code box, given a
 * totals row, bound to the grid and sorted by OrderNo descending; once binding completes, rows are
 * coloured by status. Every withdraw action builds a list of WithDrawOrderRequestVO objects and
 * passes it, optionally after a confirmation dialog, to revoKeOrder.WithDrawOrderLoad. The result
 * text comes back through another callback, which shows it and then may request a refresh of the
 * order data. The filter, the totals row and the sort all act on the bound table's DefaultView,
 * which the grid displays, and a separate ScrollBarH docked at the bottom drives the grid's
 * horizontal offset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using ToolsLibrary.util;
namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// User control for withdrawing orders. Rows whose Status equals entry 1 or 2 of
    /// GlobalPend.OrderStatusStrArr are the only ones any withdraw path puts into a request; all
    /// other rows are reported to the user or skipped.
    /// </summary>
    public class Revoke : UserControl
    {

        #region 域VO
        /// <summary>
        /// Shared OperationManager; the constructor hooks this control's callbacks into its
        /// selectOrder and revoKeOrder members, so those objects call back into this instance.
        /// </summary>
        private OperationManager operationManager = OperationManager.GetInstance();
        /// <summary>
        /// Signature used to marshal an incoming DataSet onto the UI thread through Invoke.
        /// </summary>
        delegate void RevokeFill(DataSet dt);
        /// <summary>
        /// Signature used to marshal a result message onto the UI thread through Invoke.
        /// </summary>
        delegate void ShowResults(string result);
        /// <summary>
        /// Points at ShowMessage; set in the constructor and invoked by ShowResult.
        /// </summary>
        private ShowResults showResult;
        /// <summary>
        /// Rebuilt on every FillRevokeInfo call to point at RevokeOrder before being invoked.
        /// </summary>
        private RevokeFill revokeFill;
        /// <summary>
        /// Horizontal scroll bar docked below the grid; its callback forwards scroll events to
        /// dgDayOrder_Scroll.
        /// </summary>
        private ScrollBarH scrollBarH;
        /// <summary>
        /// Total width of the grid's visible columns, written by SetScrollBar; zero until that has
        /// run with visible columns, which makes dgDayOrder_SizeChanged skip repositioning.
        /// </summary>
        private int wid;
        public int Wid
        {
            get { return wid; }
            set { wid = value; }
        }
        /// <summary>
        /// Control width divided by the number of visible columns, written by SetScrollBar and
        /// passed to the scroll bar as a per-column step.
        /// </summary>
        private int columnWidth;
        public int ColumnWidth
        {
            get { return columnWidth; }
            set { columnWidth = value; }
        }      
        #endregion

        #region 构造函数
        /// <summary>
        /// The scroll bar is added before InitializeComponent and sent to the back afterwards;
        /// WinForms docks back-most controls first, so it claims the bottom edge before the panel
        /// and the filling grid take their space. Creating the handle at the end lets the
        /// registered callbacks use Invoke even before the control is shown.
        /// </summary>
        public Revoke()
        {
            scrollBarH = new ScrollBarH();
            this.scrollBarH.Dock = DockStyle.Bottom;//分布在哪边
            this.scrollBarH.BringToFront();//分布在窗体最前面
            this.Controls.Add(scrollBarH);//添加进去
            InitializeComponent();
            scrollBarH.SendToBack();
            InitializeText();
            // Order query results are delivered to FillRevokeInfo, withdraw responses to
            // ShowResult, and refresh requests to DrawReferech.
            operationManager.selectOrder.revokeCallBack = new SelectOrder.RevokeCallBack(FillRevokeInfo);
            operationManager.revoKeOrder.drawOrderReferech = new Operator.RevokeOrder.DrawOrderReferech(DrawReferech);
            operationManager.revoKeOrder.showResultCallBack = new Operator.RevokeOrder.ShowResultCallBack(ShowResult);
            showResult = new ShowResults(ShowMessage);
            this.scrollBarH.callBack += new ScrollBarH.CallBack(CallBack); //委托赋以方法
            this.CreateHandle(); //创建句柄
        }
        #endregion 

		#region 撤销挂单




        #region 显示结果
        /// <summary>
        /// Registered as revoKeOrder's result callback; Invoke runs ShowMessage on the UI thread
        /// and blocks the caller until the message box is closed.
        /// </summary>
        public void ShowResult(string result)
        {
            ShowResults reslt = showResult;
            this.Invoke(reslt, result);
        }
        /// <summary>
        /// Shows the withdraw result and then calls DrawReferech, which re-queries orders only when
        /// GlobalPend.Revorke is set.
        /// </summary>
        private void ShowMessage(string result)
        {
            MessageBox.Show(result);
            DrawReferech();
        }
        #endregion
        /// <summary>
        /// Receives scroll events from ScrollBarH and applies them to the grid as if the grid had
        /// scrolled itself; the null sender is unused there.
        /// </summary>
        public void CallBack(ScrollEventArgs e)
        {
            dgDayOrder_Scroll(null, e);
        }
        #endregion

        #region 查询挂单
        /// <summary>
        /// 查询容错
        /// </summary>
        /// <param name="dTable"></param>
        public void FillRevokeInfo(DataSet dTable)
        {
            // HandleCreated blocks until the window handle exists (or the control is disposed) so
            // that Invoke has a handle to post to; any exception, including one thrown inside
            // RevokeOrder and rethrown by Invoke, is logged rather than propagated to the caller.
            try
            {
                revokeFill = new RevokeFill(RevokeOrder);
                this.HandleCreated();
                this.Invoke(revokeFill, dTable);
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("填充挂单错误" + ex.Message);
            }
        }
        /// <summary>
        /// 与服务器交互，获取挂单查询信息
        /// </summary>
        /// <param name="allOrderDataSet"></param>
        public void RevokeOrder(DataSet allOrderDataSet)
        {
            // A null DataSet leaves the grid unchanged. A non-null one must contain an "Order"
            // table.
            if (allOrderDataSet != null)
            {
                DataView dataView = allOrderDataSet.Tables["Order"].DefaultView;
                // The " 1=1 " base lets further conditions be appended with " and ..." whether or
                // not any are added.
                string rowFilter = " 1=1 ";
                if (tbCode.Text != "")
                {
                    // Single quotes in the typed code are doubled so the RowFilter expression
                    // stays valid: A'B becomes 'A''B'.
                    rowFilter = rowFilter + " and CommodityID= '" + tbCode.Text.Replace("'", "''") + "' ";
                }
                dataView.RowFilter = rowFilter;
                // The filter and the totals both use the table's DefaultView, which the grid shows
                // once the table is bound.
                DataViewAddQueryF3Sum(dataView.Table.DefaultView);
                // Binding the table rather than the view still shows the DefaultView, so the
                // filter and the totals row just set on it are what the grid displays.
                dgDayOrder.DataSource = dataView.Table;
                // Without buy/sell support the B_S column is dropped from the grid; the buy and
                // sell buttons that read B_S are hidden in DayOrder_Load in the same case.
                if (!GlobalPend.isHaveBuyWay && dgDayOrder.Columns.Contains("B_S"))
                {
                    dgDayOrder.Columns.Remove("B_S");
                }
                // Newest order first. The totals row has no OrderNo, and DataView sorts a null
                // below every value, so in descending order it stays at the bottom. CancelLastBil
                // relies on row 0 being the newest order.
                dataView.Table.DefaultView.Sort = " OrderNo desc ";
                SetScrollBar(dgDayOrder);
            }
        }
        /// <summary>
        /// 设置滚动条大小
        /// </summary>
        /// <param name="dg"></param>
        public void SetScrollBar(DataGridView dg)
        {
            // Sums only visible columns. For example, visible widths 35, 80 and 100 give wid =
            // 215, and on a 900-pixel-wide control columnWidth = 900 / 3 = 300.
            int width = 0;
            int ColCount = 0;
            for (int i = 0; i < dg.Columns.Count; i++)
            {
                if (dg.Columns[i].Visible == true)
                {
                    width = width + dg.Columns[i].Width;
                    ColCount++;
                }
            }
            this.wid = width;
            // With no visible columns, columnWidth keeps its previous value, avoiding a division
            // by zero.
            if (ColCount > 0)
            {
                this.columnWidth = this.Width / ColCount;
            }
            scrollBarH.SetPosition(width, this.columnWidth, dg);
        }
        /// <summary>
        /// 查询合计
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddQueryF3Sum(DataView dataView)
        {
            // Rebuilds the totals row for the rows currently passing the view's filter. Rows are
            // recognised as totals rows by "合计" in the Time column.
            int i;
            // Any earlier totals row is removed before a new one is added, so re-filtering never
            // stacks several totals rows. The common case, with the totals row last, is removed
            // directly, and the table is then scanned for totals rows the filter hides.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["Time"].ToString() == "合计")
            {
                // DataView.Delete throws unless AllowDelete is true.
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            // The loop walks backwards because deleting a row that was only added removes it from
            // Rows, which would shift the index of every later row. Rows already marked Deleted
            // are skipped, since reading a deleted row's current values throws.
            i = dataView.Table.Rows.Count - 1;
            while (i >= 0)
            {
                DataRow row = dataView.Table.Rows[i];
                if (row.RowState != DataRowState.Deleted && row["Time"].ToString() == "合计")
                {
                    row.Delete();
                }
                i--;
            }
            // A totals row is added only when at least two rows pass the filter; a single matching
            // order gets none.
            if (dataView.Count > 1)
            {
                // DataView.AddNew throws unless AllowNew is true.
                dataView.AllowNew = true;
                int QtySum = 0;
                int BalanceSum = 0;
                // AutoID exists only to keep the totals row last under header sorts, so it is
                // created on demand the first time totals are added.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new System.Data.DataColumn("AutoID", typeof(int)));
                }
                // Every row counted must hold integer text in Qty and Balance; otherwise int.Parse
                // throws and no totals row is added. Example: rows with Qty 5 and 3 and Balance 2
                // and 3 give Qty 8 and Balance 5.
                for (i = 0; i < dataView.Count; i++)
                {
                    QtySum = QtySum + int.Parse(dataView[i].Row["Qty"].ToString());
                    BalanceSum = BalanceSum + int.Parse(dataView[i].Row["Balance"].ToString());
                }
                // After AddNew the view count includes the new row, so Count - 1 is the number of
                // orders: two orders give "共2条".
                System.Data.DataRowView drv = dataView.AddNew();
                {
                    drv["Time"] = "合计";
                    drv["CommodityID"] = "共" + (dataView.Count - 1) + "条";
                    drv["Qty"] = QtySum;
                    drv["Balance"] = BalanceSum;
                    // The large AutoID puts this row after the others, which have no AutoID value,
                    // when dgDayOrder_ColumnHeaderMouseClick sorts by "AutoID ASC" first. The
                    // Hidden mapping marks the helper column as hidden in the table's mapping.
                    drv["AutoID"] = 1000000;
                    dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                }
            }
        }

        /// <summary>
        /// 设置合计背景色
        /// </summary>
        private void HjF3()
        {
            #region 设置所有行的颜色
            // Eligible rows (status entry 1 or 2) are white. Other rows with an empty status,
            // which include the totals row since it has no Status value, are pink and read-only.
            // Any other status is khaki.
            for (int i = 0; i < dgDayOrder.Rows.Count; i++)
            {
                string str = dgDayOrder.Rows[i].Cells["Status"].Value.ToString().Trim();
                if (!str.Equals(GlobalPend.OrderStatusStrArr[1]) && !str.Equals(GlobalPend.OrderStatusStrArr[2]))
                {
                    if (str == "")
                    {
                        dgDayOrder.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                        dgDayOrder.Rows[i].ReadOnly = true;
                    }
                    else
                    {
                        dgDayOrder.Rows[i].DefaultCellStyle.BackColor = Color.Khaki;
                    }
                }
                else
                {
                    dgDayOrder.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
            #endregion
            // Hides the AutoID helper column if the grid has one; when it does not, the lookup
            // returns null and the resulting exception is swallowed.
            try
            {
                dgDayOrder.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 实现HandleCreated()方法
        /// <summary>
        /// Polls every 100 ms until the handle exists or the control is disposed; the calling
        /// thread is blocked meanwhile.
        /// </summary>
        public void HandleCreated()
        {
            while (!this.IsHandleCreated && !this.IsDisposed)
                Thread.Sleep(100);
        }
        #endregion

        #region 初始化文本
        /// <summary>
        /// Button captions and the hint label come from the shared resource manager and replace the
        /// designer's default texts.
        /// </summary>
        private void InitializeText()
        {
            BtnRevoke.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_ButtonCancelF2");
            BtnRevokeAll.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_RevokeAll");
            BtnRevokeBuy.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_RevokeBuy");
            BtnRevokeLast.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_RevokeLast");
            BtnRevokeSame.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_RevokeSame");
            BtnRevokeSell.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_RevokeSell");
            BtnSelAll.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SelectAll");
            BtnSelCode.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SelCode");
            lbChedan.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Hint");
        }
        #endregion
        /// <summary>
        /// Shared LostFocus handler for every toolbar button, restoring black text.
        /// </summary>
        private void BtnRevokeSell_LostFocus(object sender, EventArgs e)
        {
            Button btn = (sender as Button);
            btn.ForeColor = Color.Black;
        }

        /// <summary>
        /// Shared GotFocus handler for every toolbar button, marking the focused one in red.
        /// </summary>
        private void BtnRevokeSell_GotFocus(object sender, EventArgs e)
        {
            Button btn = (sender as Button);
            btn.ForeColor = Color.Red;
        }

        /// <summary>
        /// Acts as a toggle keyed on the button's own caption. In the select branch, only eligible
        /// rows are ticked and all others are unticked; the other branch unticks every row. The
        /// caption is then switched so the next click takes the other branch.
        /// </summary>
        private void BtnSelAll_Click(object sender, EventArgs e)
        {
            BtnSelAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            if (this.BtnSelAll.Text.Equals("全部选中"))//全部选中
            {
                for (int i = 0; i < dgDayOrder.Rows.Count; i++)
                {
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1]) || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                        dgDayOrder.Rows[i].Cells[0].Value = true;
                    else
                        dgDayOrder.Rows[i].Cells[0].Value = false;
                }
                this.BtnSelAll.Text = "全不选";
            }
            else
            {
                for (int i = 0; i < dgDayOrder.Rows.Count; i++)
                {
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1]) || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                        dgDayOrder.Rows[i].Cells[0].Value = false;
                    else
                        dgDayOrder.Rows[i].Cells[0].Value = false;
                }
                this.BtnSelAll.Text = "全部选中";
            }
        }

        /// <summary>
        /// Resets the flat border to the designer's gray before re-filtering by code.
        /// </summary>
        private void BtnSelCode_Click(object sender, EventArgs e)
        {
            BtnSelCode.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            QueryCode();
        }
        /// <summary>
        /// Re-filters the already bound table without a new server query. An empty code box filters
        /// with CommodityID&lt;&gt;'', which hides rows with an empty code; the totals row passes
        /// because its CommodityID holds the count text. The totals are then recomputed for the new
        /// set of rows.
        /// </summary>
        private void QueryCode()
        {
            DataTable dt = (DataTable)dgDayOrder.DataSource;
            DataView dataView = dt != null ? dt.DefaultView : null;
            if (dataView == null) return;
            string rowFilter = " 1=1 ";
            string tempRowFilter = " and CommodityID<>'' ";
            if (tbCode.Text != "")
            {
                tempRowFilter = " and CommodityID= '" + tbCode.Text.Replace("'", "''") + "' ";
            }
            rowFilter = rowFilter + tempRowFilter;
            dataView.RowFilter = rowFilter;
            DataViewAddQueryF3Sum(dataView);
        }

        #region dataGridView F2相关方法
        #region 生成DataGridView列
        #region 列按 名称排序
        /// <summary>
        /// Sorts by AutoID first so the totals row stays last, then by the clicked column. If the
        /// table has no AutoID column the first Sort assignment throws, and the catch sorts by the
        /// clicked column alone.
        /// </summary>
        private void dgDayOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataTable dt = (DataTable)dgDayOrder.DataSource;
            if (dt == null) return;
            DataView dataView = dt.DefaultView;
            try
            {
                dataView.Sort = " AutoID ASC, " + dgDayOrder.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            catch (Exception)
            {
                dataView.Sort = " " + dgDayOrder.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            finally
            {
                // Runs after either sort attempt, so every click reverses the direction used by
                // the next click. GlobalPend.m_order is global, so the direction is shared with
                // any other code that reads it.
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

        /// <summary>
        /// 委托查询设置显示颜色
        /// </summary>
        private void dgDayOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after each rebinding, including filter changes, so the row colours follow the
            // rows currently shown.
            HjF3();
        }
        #endregion

        #region 撤销挂单按钮
        /// <summary>
        /// 撤全部挂单
        /// </summary>
        public void CancelALL()
        {
            #region 初始化变量
            // messageForm starts null and is created, if needed, inside WithDrawOrderDay.
            // errorOrder collects the ineligible order numbers, but only rightOrder is passed on.
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;
            #endregion
            // Walks from the last grid row to the first, so rightOrder lists order numbers
            // bottom-up: grid rows 1001 and 1002 (in that order) give "--1002--1001".
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                // Ineligible rows, including the totals row with its empty status, go to
                // errorOrder and are not requested.
                if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1]) || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                {
                    rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                    withDrawOrderRequestVO.UserID = GlobalPend.UserID;
                    withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                    withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                }
                else
                {
                    errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            // bCancel = true makes an empty request list report that there is nothing to withdraw,
            // rather than asking the user to select a row.
            WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }

        /// <summary>
        /// 撤买单挂单
        /// </summary>
        public void CancelBuy()
        {
            #region 初始化变量
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;
            #endregion
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1]) || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                {
                    // Only eligible rows whose B_S equals BuySellStrArr[1] are requested. This
                    // reads the B_S column, which RevokeOrder removes when GlobalPend.isHaveBuyWay
                    // is false; in that case the calling button is hidden.
                    if (dgDayOrder.Rows[i].Cells["B_S"].Value.Equals(GlobalPend.BuySellStrArr[1]))
                    {
                        rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = GlobalPend.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                }
                else
                {
                    errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }

        /// <summary>
        /// 撤卖单挂单
        /// </summary>
        public void CancelSell()
        {
            #region 初始化变量
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;
            #endregion
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1]) || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                {
                    // Same as CancelBuy but matches BuySellStrArr[2].
                    if (dgDayOrder.Rows[i].Cells["B_S"].Value.Equals(GlobalPend.BuySellStrArr[2]))
                    {
                        rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = GlobalPend.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                }
                else
                {
                    errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }

        /// <summary>
        /// 撤最后一笔挂单
        /// </summary>
        public void CancelLastBil()
        {
            // With no rows there is nothing to withdraw, so the user is told and the method
            // returns before indexing row 0.
            if (dgDayOrder.Rows.Count < 1)
            {
                MessageForm messageForm1 = new MessageForm("删除挂单结果", "请选择您要撤的挂单后，点击撤单！", 1);
                messageForm1.Owner = this.ParentForm;
                messageForm1.ShowDialog();
                messageForm1.Dispose();
                return;
            }
            #region 初始化变量
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;
            #endregion
            // Row 0 is the newest order because of the OrderNo descending sort set in RevokeOrder,
            // which is set again here in case a column-header sort changed it.
            ((DataTable)dgDayOrder.DataSource).DefaultView.Sort = " OrderNo desc ";
            // Only the first grid row is considered; if it is not eligible, the request list stays
            // empty and WithDrawOrderDay reports that there is nothing to withdraw.
            int i = 0;
            if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1]) || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
            {
                rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                withDrawOrderRequestVO.UserID = GlobalPend.UserID;
                withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
            }
            else
            {
                errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
            }
            WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }

        /// <summary>
        /// 查询以后撤单
        /// </summary>
        /// <param name="withDrawOrderRequestVOList"></param>
        /// <param name="messageForm"></param>
        private void WithDrawOrderDay(ArrayList withDrawOrderRequestVOList, MessageForm messageForm, string rightOrder, bool bCancel)
        {
            // With RevorkeConfirmYN equal to 0 the user must confirm before the request is sent;
            // any other value sends it straight away. The response arrives later through
            // ShowResult.
            if (withDrawOrderRequestVOList.Count > 0)
            {
                if (IniData.GetInstance().RevorkeConfirmYN == 0)
                {
                    messageForm = new MessageForm("撤单操作", "确定要撤消挂单号为:【" + rightOrder + "】的挂单吗？", 0);
                    messageForm.Owner = this.ParentForm;
                    messageForm.ShowDialog();
                    messageForm.Dispose();
                    if (messageForm.isOK)
                    {  //点击确定按钮才
                        operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                    }

                }
                else      //撤单无需提示确定按钮
                {
                    operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                }

            }
            else
            {
                // An empty list shows one of two messages: bCancel true (bulk actions) says there
                // is nothing to withdraw; false (the selection-based Cancel) asks for at least one
                // selection.
                string strCancel = "";
                if (bCancel)
                {
                    strCancel = "没有可撤挂单";
                }
                else
                {
                    strCancel = "请至少选择一条！";
                }
                messageForm = new MessageForm("删除挂单结果", strCancel, 1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }
            // Every withdraw path ends by unticking all selection boxes, whether a request was
            // sent, declined or not built. Null cells are skipped because the cast to bool would
            // fail on them.
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder["SelectFlagF2", i].Value != null)
                {
                    if ((bool)dgDayOrder["SelectFlagF2", i].Value == true)
                    {
                        dgDayOrder.Rows[i].Cells["SelectFlagF2"].Value = false;
                    }
                }
            }
        }

        /// <summary>
        /// 请求恢复当日委托查询
        /// </summary>
        private void DrawReferech()
        {
            // GlobalPend.Revorke gates the refresh. Clearing it afterwards stops repeated
            // callbacks from re-querying until something sets it again. The three flags mark other
            // order views as needing a refresh.
            if (GlobalPend.Revorke)
            {
                operationManager.RefreshOrderInfo();
                GlobalPend.IsOrderRefresh = true;
                GlobalPend.IsDayOrderRefresh = true;
                GlobalPend.IsDayPickOrderRefresh = true;
                GlobalPend.Revorke = false;
            }
        }

        /// <summary>
        /// Each withdraw button click resets its flat border to the designer's gray and then runs
        /// the matching withdraw routine.
        /// </summary>
        private void BtnRevokeAll_Click(object sender, EventArgs e)
        {
            BtnRevokeAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelALL();
        }

        private void BtnRevokeBuy_Click(object sender, EventArgs e)
        {
            BtnRevokeBuy.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelBuy();
        }

        private void BtnRevokeSell_Click(object sender, EventArgs e)
        {
            BtnRevokeSell.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelSell();
        }

        private void BtnRevokeLast_Click(object sender, EventArgs e)
        {
            BtnRevokeLast.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelLastBil();
        }

        /// <summary>
        /// Double-clicking a row withdraws only that order, with the same confirmation rule as
        /// WithDrawOrderDay but without touching the selection boxes.
        /// </summary>
        private void dgDayOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            // Row index -1 is the column header.
            if (e.RowIndex == -1) return;
            // Skips the totals row, identified by "合计" in cell 1.
            if (dgDayOrder.Rows[e.RowIndex].Cells[1].Value.ToString() == "合计") return;
            if (dgDayOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1]) || dgDayOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
            {
                if (IniData.GetInstance().RevorkeConfirmYN == 0)   //撤单需提示确定按钮
                {
                    MessageForm messageForm = new MessageForm("撤单操作", "确定要撤消挂单号为【" + dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim() + "】的挂单吗?", 0);
                    messageForm.Owner = this.ParentForm;
                    messageForm.ShowDialog();
                    messageForm.Dispose();
                    //此判定是否点击确定按钮去撤单
                    if (messageForm.isOK)
                    {
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = GlobalPend.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                        operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                    }
                }
                else  //撤单无需提示确定按钮
                {
                    WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                    withDrawOrderRequestVO.UserID = GlobalPend.UserID;
                    withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                    withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                }
            }
            else
            {
                // An ineligible row gets an error dialog naming its order number instead of a
                // request.
                string str = "挂单号:" + dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim() + "不属于可撤单";
                MessageForm messageForm = new MessageForm("撤单操作错误提示", str, 1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }
        }
        #endregion
        #endregion
        #endregion
        // 公共方法
        public void SetScrollState()
        {
            // Public entry for recomputing the scroll bar from the grid's current visible columns.
            SetScrollBar(dgDayOrder);
        }

        #region dgDayOrder属性相关方法：添加scrollBarH属性
        /// <summary>
        /// Keeps the external scroll bar in step with grid resizes, but only after SetScrollBar has
        /// recorded a non-zero column width.
        /// </summary>
        private void dgDayOrder_SizeChanged(object sender, EventArgs e)
        {
            if (scrollBarH != null && this.wid != 0)
            {
                scrollBarH.SetPosition(this.wid, columnWidth, this.dgDayOrder);
            }
        }
        #region dgDayOrder_Scroll滚动条滚动事件检测
        /// <summary>
        /// dgDayOrder_Scroll滚动条滚动事件检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgDayOrder_Scroll(object sender, ScrollEventArgs e)
        {
            // Only horizontal events move the grid; the offset is taken directly from the event's
            // new value.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                this.dgDayOrder.HorizontalScrollingOffset = e.NewValue;
            }
        }
        #endregion
        #endregion

        #region 撤销挂单
        /// <summary>
        /// Withdraws every eligible order whose code matches the code box.
        /// </summary>
        private void BtnRevokeSame_Click(object sender, EventArgs e)
        {
            BtnRevokeSame.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelSame();
        }
        private void CancelSame()
        {
            #region 初始化变量
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;
            #endregion
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                // Codes are compared case-insensitively against the trimmed box text. An empty box
                // matches only rows whose CommodityID text is empty, which does not include the
                // totals row.
                if (dgDayOrder["CommodityID", i].Value.ToString().ToLower() == tbCode.Text.Trim().ToLower())
                {
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1]) || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                    {
                        rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = GlobalPend.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                    else
                    {
                        errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    }
                }
            }
            WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }
        /// <summary>
        /// Withdraws the ticked rows.
        /// </summary>
        private void BtnRevoke_Click(object sender, EventArgs e)
        {
            BtnRevoke.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            Cancel();
        }
        /// <summary>
        /// 撤单
        /// </summary>
        private void Cancel()
        {
            #region 初始化变量
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;
            #endregion

            // Only rows with a ticked SelectFlagF2 cell are considered, and among them only
            // eligible ones are requested.
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder["SelectFlagF2", i].Value != null)
                {
                    if ((bool)dgDayOrder["SelectFlagF2", i].Value == true)
                    {
                        if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1]) || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                        {
                            rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                            WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                            withDrawOrderRequestVO.UserID = GlobalPend.UserID;
                            withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                            withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                        }
                        else
                        {
                            errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        }
                    }
                }
            }
            // bCancel = false so that an empty result asks the user to select at least one row.
            WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, false);
        }
        #endregion
        #region 生成DataGridView列
        /// <summary>
        /// 当日委托查询Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DayOrder_Load(object sender, EventArgs e)
        {
            // Columns must be created before data is bound, because AddDayOrderColumn turns off
            // auto-generation. Without buy/sell support, the buy and sell buttons are hidden and
            // the later controls move left, 8 pixels apart. For example, BtnRevokeLast takes
            // BtnRevokeBuy's spot at x = 221, BtnRevokeSame moves to 221 + 100 + 8 = 329, tbCode
            // to 437, and BtnSelCode to 518.
            this.AddDayOrderColumn();
            if (!GlobalPend.isHaveBuyWay)
            {
                BtnRevokeBuy.Visible = false;
                BtnRevokeSell.Visible = false;
                BtnRevokeLast.Location = new Point(BtnRevokeBuy.Location.X, BtnRevokeBuy.Location.Y);
                BtnRevokeSame.Location = new Point(BtnRevokeLast.Location.X + BtnRevokeLast.Width + 8, BtnRevokeLast.Location.Y);
                tbCode.Location = new Point(BtnRevokeSame.Location.X + BtnRevokeSame.Width + 8, BtnRevokeSame.Location.Y);
                BtnSelCode.Location = new Point(tbCode.Location.X + tbCode.Width + 8, tbCode.Location.Y);
            }
        }
        /// <summary>
        /// 添加列
        /// </summary>
        private void AddDayOrderColumn()
        {
            // With auto-generation off, the grid shows only the columns listed in m_strItems, in
            // that order, after the designer's SelectFlagF2 column.
            dgDayOrder.AutoGenerateColumns = false;
            int width = 0;
            int ColCount = 0;
            try
            {
                // Columns are built only when the item list is set and the lookup table has
                // entries; otherwise only the checkbox column remains.
                if (operationManager.allOrderItemInfo.m_strItems != null && operationManager.allOrderItemInfo.m_htItemInfoRevorke.Count > 0)
                {
                    string strCols = operationManager.allOrderItemInfo.m_strItems;
                    string[] itemNames;
                    // m_strItems is a semicolon-separated list of column names; each name must be
                    // a key in m_htItemInfoRevorke.
                    itemNames = strCols.Split(';');
                    for (int i = 0; i < itemNames.Length; i++)
                    {
                        ColItemInfo ColInfo = (ColItemInfo)operationManager.allOrderItemInfo.m_htItemInfoRevorke[itemNames[i]];
                        // SelectFlagF2 already exists from the designer, so it is not added again,
                        // but it still receives the configured width, format and data property.
                        if (itemNames[i] != "SelectFlagF2")
                        {
                            dgDayOrder.Columns.Add(itemNames[i], ColInfo.name);
                        }
                        
                        // The configured width serves as both the minimum width and the fill
                        // weight, so wider configured columns also take a larger share of the
                        // space.
                        dgDayOrder.Columns[itemNames[i]].MinimumWidth = ColInfo.width;
                        dgDayOrder.Columns[itemNames[i]].FillWeight = ColInfo.width;
                        dgDayOrder.Columns[itemNames[i]].DefaultCellStyle.Format = ColInfo.format;
                        dgDayOrder.Columns[itemNames[i]].DataPropertyName = itemNames[i];
                        width = width + ColInfo.width;
                        ColCount++;
                    }
                }
            }
            catch (Exception e)
            {
                // An exception, for example from a name missing in the lookup table, stops adding
                // further columns and is logged.
                WriteLog.WriteMsg(e.ToString());
            }
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Designer-managed controls; their layout and event wiring are set in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgDayOrder;
        private ButtonTemp BtnRevokeSell;
        private ButtonTemp BtnRevokeBuy;
        private ButtonTemp BtnRevokeAll;
        private ButtonTemp BtnRevokeLast;
        private ButtonTemp BtnRevokeSame;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbChedan;
        private ButtonTemp BtnSelCode;
        private System.Windows.Forms.TextBox tbCode;
        private ButtonTemp BtnRevoke;
        private ButtonTemp BtnSelAll;
        /// <summary>
        /// Selection checkbox column read by Cancel and cleared by WithDrawOrderDay.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectFlagF2;

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base control
        /// cleans up.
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
        /// Designer layout: a top panel holds the buttons, the code box and the hint label, and the
        /// grid fills the rest. Every button shares the focus-colour handlers, and the grid's
        /// events drive sorting, colouring, double-click withdrawal, scrolling and scroll-bar
        /// resizing.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Revoke));
            this.dgDayOrder = new System.Windows.Forms.DataGridView();
            this.SelectFlagF2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.BtnRevokeSell = new ButtonTemp();
            this.BtnRevokeBuy = new ButtonTemp();
            this.BtnRevokeAll = new ButtonTemp();
            this.BtnRevokeLast = new ButtonTemp();
            this.BtnRevokeSame = new ButtonTemp();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbChedan = new System.Windows.Forms.Label();
            this.BtnSelCode = new ButtonTemp();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.BtnSelAll = new ButtonTemp();
            this.BtnRevoke = new ButtonTemp();
            ((System.ComponentModel.ISupportInitialize)(this.dgDayOrder)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgDayOrder
            // 
            this.dgDayOrder.AllowUserToAddRows = false;
            this.dgDayOrder.AllowUserToDeleteRows = false;
            this.dgDayOrder.AllowUserToResizeColumns = false;
            this.dgDayOrder.AllowUserToResizeRows = false;
            this.dgDayOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgDayOrder.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgDayOrder.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgDayOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgDayOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgDayOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDayOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectFlagF2});
            this.dgDayOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDayOrder.EnableHeadersVisualStyles = false;
            this.dgDayOrder.Location = new System.Drawing.Point(0, 34);
            this.dgDayOrder.Name = "dgDayOrder";
            this.dgDayOrder.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDayOrder.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgDayOrder.RowTemplate.Height = 23;
            this.dgDayOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDayOrder.Size = new System.Drawing.Size(1013, 508);
            this.dgDayOrder.TabIndex = 10;
            this.dgDayOrder.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDayOrder_CellDoubleClick);
            this.dgDayOrder.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgDayOrder_ColumnHeaderMouseClick);
            this.dgDayOrder.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgDayOrder_DataBindingComplete);
            this.dgDayOrder.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgDayOrder_Scroll);
            this.dgDayOrder.SizeChanged += new System.EventHandler(this.dgDayOrder_SizeChanged);
            // 
            // SelectFlagF2
            // 
            this.SelectFlagF2.HeaderText = "选择";
            this.SelectFlagF2.Name = "SelectFlagF2";
            this.SelectFlagF2.Width = 35;
            // 
            // BtnRevokeSell
            // 
            this.BtnRevokeSell.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeSell.BackgroundImage")));
            this.BtnRevokeSell.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeSell.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnRevokeSell.FlatAppearance.BorderSize = 0;
            this.BtnRevokeSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeSell.Location = new System.Drawing.Point(294, 6);
            this.BtnRevokeSell.Name = "BtnRevokeSell";
            this.BtnRevokeSell.Size = new System.Drawing.Size(68, 25);
            this.BtnRevokeSell.TabIndex = 5;
            this.BtnRevokeSell.Text = "撤卖(C)";
            this.BtnRevokeSell.UseVisualStyleBackColor = true;
            this.BtnRevokeSell.Click += new System.EventHandler(this.BtnRevokeSell_Click);
            this.BtnRevokeSell.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeSell.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeBuy
            // 
            this.BtnRevokeBuy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeBuy.BackgroundImage")));
            this.BtnRevokeBuy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeBuy.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnRevokeBuy.FlatAppearance.BorderSize = 0;
            this.BtnRevokeBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeBuy.Location = new System.Drawing.Point(221, 6);
            this.BtnRevokeBuy.Name = "BtnRevokeBuy";
            this.BtnRevokeBuy.Size = new System.Drawing.Size(68, 25);
            this.BtnRevokeBuy.TabIndex = 4;
            this.BtnRevokeBuy.Text = "撤买(X)";
            this.BtnRevokeBuy.UseVisualStyleBackColor = true;
            this.BtnRevokeBuy.Click += new System.EventHandler(this.BtnRevokeBuy_Click);
            this.BtnRevokeBuy.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeBuy.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeAll
            // 
            this.BtnRevokeAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeAll.BackgroundImage")));
            this.BtnRevokeAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnRevokeAll.FlatAppearance.BorderSize = 0;
            this.BtnRevokeAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeAll.Location = new System.Drawing.Point(148, 6);
            this.BtnRevokeAll.Name = "BtnRevokeAll";
            this.BtnRevokeAll.Size = new System.Drawing.Size(68, 25);
            this.BtnRevokeAll.TabIndex = 3;
            this.BtnRevokeAll.Text = "全撤(Z/)";
            this.BtnRevokeAll.UseVisualStyleBackColor = true;
            this.BtnRevokeAll.Click += new System.EventHandler(this.BtnRevokeAll_Click);
            this.BtnRevokeAll.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeAll.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeLast
            // 
            this.BtnRevokeLast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeLast.BackgroundImage")));
            this.BtnRevokeLast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeLast.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnRevokeLast.FlatAppearance.BorderSize = 0;
            this.BtnRevokeLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeLast.Location = new System.Drawing.Point(368, 6);
            this.BtnRevokeLast.Name = "BtnRevokeLast";
            this.BtnRevokeLast.Size = new System.Drawing.Size(100, 25);
            this.BtnRevokeLast.TabIndex = 6;
            this.BtnRevokeLast.Text = "撤最后一笔(V)";
            this.BtnRevokeLast.UseVisualStyleBackColor = true;
            this.BtnRevokeLast.Click += new System.EventHandler(this.BtnRevokeLast_Click);
            this.BtnRevokeLast.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeLast.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeSame
            // 
            this.BtnRevokeSame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeSame.BackgroundImage")));
            this.BtnRevokeSame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeSame.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnRevokeSame.FlatAppearance.BorderSize = 0;
            this.BtnRevokeSame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeSame.Location = new System.Drawing.Point(473, 6);
            this.BtnRevokeSame.Name = "BtnRevokeSame";
            this.BtnRevokeSame.Size = new System.Drawing.Size(100, 25);
            this.BtnRevokeSame.TabIndex = 7;
            this.BtnRevokeSame.Text = "撤相同代码(Y)";
            this.BtnRevokeSame.UseVisualStyleBackColor = true;
            this.BtnRevokeSame.Click += new System.EventHandler(this.BtnRevokeSame_Click);
            this.BtnRevokeSame.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeSame.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbChedan);
            this.panel1.Controls.Add(this.BtnSelCode);
            this.panel1.Controls.Add(this.tbCode);
            this.panel1.Controls.Add(this.BtnSelAll);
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
            this.panel1.TabIndex = 8;
            // 
            // lbChedan
            // 
            this.lbChedan.AutoSize = true;
            this.lbChedan.ForeColor = System.Drawing.Color.Red;
            this.lbChedan.Location = new System.Drawing.Point(764, 7);
            this.lbChedan.Name = "lbChedan";
            this.lbChedan.Size = new System.Drawing.Size(221, 12);
            this.lbChedan.TabIndex = 10;
            this.lbChedan.Text = "在委托记录上用鼠标双击或回车即可撤单";
            // 
            // BtnSelCode
            // 
            this.BtnSelCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSelCode.BackgroundImage")));
            this.BtnSelCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSelCode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnSelCode.FlatAppearance.BorderSize = 0;
            this.BtnSelCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSelCode.Location = new System.Drawing.Point(675, 5);
            this.BtnSelCode.Name = "BtnSelCode";
            this.BtnSelCode.Size = new System.Drawing.Size(72, 25);
            this.BtnSelCode.TabIndex = 9;
            this.BtnSelCode.Text = "查询代码";
            this.BtnSelCode.UseVisualStyleBackColor = true;
            this.BtnSelCode.Click += new System.EventHandler(this.BtnSelCode_Click);
            this.BtnSelCode.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnSelCode.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(584, 6);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(73, 21);
            this.tbCode.TabIndex = 8;
            // 
            // BtnSelAll
            // 
            this.BtnSelAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSelAll.BackgroundImage")));
            this.BtnSelAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSelAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnSelAll.FlatAppearance.BorderSize = 0;
            this.BtnSelAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSelAll.Location = new System.Drawing.Point(4, 6);
            this.BtnSelAll.Name = "BtnSelAll";
            this.BtnSelAll.Size = new System.Drawing.Size(68, 25);
            this.BtnSelAll.TabIndex = 1;
            this.BtnSelAll.Text = "全部选中";
            this.BtnSelAll.UseVisualStyleBackColor = true;
            this.BtnSelAll.Click += new System.EventHandler(this.BtnSelAll_Click);
            this.BtnSelAll.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnSelAll.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevoke
            // 
            this.BtnRevoke.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevoke.BackgroundImage")));
            this.BtnRevoke.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevoke.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnRevoke.FlatAppearance.BorderSize = 0;
            this.BtnRevoke.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevoke.Location = new System.Drawing.Point(76, 6);
            this.BtnRevoke.Name = "BtnRevoke";
            this.BtnRevoke.Size = new System.Drawing.Size(67, 25);
            this.BtnRevoke.TabIndex = 2;
            this.BtnRevoke.Text = "撤单";
            this.BtnRevoke.UseVisualStyleBackColor = true;
            this.BtnRevoke.Click += new System.EventHandler(this.BtnRevoke_Click);
            this.BtnRevoke.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevoke.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // Revoke
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgDayOrder);
            this.Controls.Add(this.panel1);
            this.Name = "Revoke";
            this.Size = new System.Drawing.Size(1013, 542);
            this.Load += new System.EventHandler(this.DayOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgDayOrder)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
