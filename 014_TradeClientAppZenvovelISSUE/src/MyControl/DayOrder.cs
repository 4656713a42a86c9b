/*
 * Shows the day's open orders in a grid and lets the user withdraw them one at a time, by
 * checkbox, or in bulk. The order query object calls FillDayOrderInfo, which is registered as its
 * callback in the constructor. That method waits for the window handle and marshals FillDayOrder
 * onto the UI thread, where the rows are filtered by the code box, given a "合计" total row, bound,
 * sorted and measured for the external horizontal scroll bar. Each withdraw path collects a
 * WithDrawOrderRequestVO for every row whose Status matches entry 1 or 2 of
 * GlobalPend.OrderStatusStrArr. It then sends the list through WithDrawOrderDay or directly to
 * revoKeOrder.WithDrawOrderLoad. Grid columns are built on Load from
 * operationManager.allOrderItemInfo, and bound data only appears in columns whose DataPropertyName
 * matches a DataTable column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ToolsLibrary.util;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using System.Collections;

using ToolsLibrary;
using System.Resources;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 当前挂单
    /// </summary>
    public class DayOrder : UserControl
    {
        /// <summary>
        /// Sum of the widths of the visible grid columns, recomputed by SetScrollBar and handed to
        /// scrollBarH.SetPosition together with columnWidth.
        /// </summary>
        int wid = 0;
        /// <summary>
        /// Control width divided by the number of visible columns; it keeps its previous value when
        /// no column is visible.
        /// </summary>
        int columnWidth = 0;

        /// <summary>
        /// Horizontal bar docked below the grid; its scroll events reach the grid through CallBack.
        /// </summary>
        ScrollBarH scrollBarH;
        private DayOrderFill dayOrderFill;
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
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectFlagF2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The external scroll bar is sent to the back after InitializeComponent, so it docks to
        /// the bottom ahead of the grid and panel that are added later.
        /// </summary>
        public DayOrder()
        {
            scrollBarH = new ScrollBarH();
            scrollBarH.Dock = DockStyle.Bottom;
            scrollBarH.BringToFront();
            Controls.Add(scrollBarH);
            InitializeComponent();
            scrollBarH.SendToBack();
            InitializeText();

            // From here on, each query result delivered by selectOrder lands in FillDayOrderInfo,
            // possibly on a non-UI thread.
            operationManager.selectOrder.dayOrderCallBack = new Zenvovel.ISSUE.Operator.Select.SelectOrder.DayOrderCallBack(FillDayOrderInfo);
            scrollBarH.callBack += new ScrollBarH.CallBack(this.CallBack);
#pragma warning disable 0612
            // Forces the handle to exist now, so that Invoke in FillDayOrderInfo has a window to
            // marshal to even if the control has not been shown yet.
            this.CreateHandle();
#pragma warning restore 0612
        }
        /// <summary>
        /// Forwards the external scroll bar's event to the grid's own scroll handler with a null
        /// sender; only horizontal events move the grid.
        /// </summary>
        public void CallBack(ScrollEventArgs e)
        {
            dgDayOrder_Scroll(null, e);
        }

        public int Wid
        {
            set
            {
                wid = value;
            }
            get
            {
                return wid;
            }
        }
        public int ColumnWidth
        {
            set
            {
                columnWidth = value;
            }
            get
            {
                return columnWidth;
            }
        }
        /// <summary>
        /// Shared singleton that supplies the query, withdraw and column-configuration objects used
        /// throughout this control.
        /// </summary>
        Zenvovel.ISSUE.Operator.Manager.OperationManager operationManager = Zenvovel.ISSUE.Operator.Manager.OperationManager.GetInstance();
        #region 委托查询处理

        /// <summary>
        /// Signature used with Invoke so that FillDayOrder runs on the UI thread.
        /// </summary>
        private delegate void DayOrderFill(DataSet dt);

        /// <summary>
        /// 填充当日挂单完成
        /// </summary>
        /// <param name="dTable"></param>
        public void FillDayOrderInfo(DataSet dTable)
        {
            // HandleCreated blocks until the handle exists or the control is disposed, because
            // Invoke needs a handle. Any failure, including Invoke on a disposed control, is only
            // logged.
            try
            {
                dayOrderFill = new DayOrderFill(FillDayOrder);
                HandleCreated();
                Invoke(dayOrderFill, new object[] { dTable });
            }
            catch (Exception e)
            {
                WriteLog.WriteMsg("填充当日挂单错误" + e.Message);
            }

        }

        /// <summary>
        /// 填充当日挂单
        /// </summary>
        /// <param name="allOrderDataSet"></param>
        public void FillDayOrder(DataSet allOrderDataSet)
        {
            // A null DataSet leaves the grid unchanged. A non-null one must contain a table named
            // "Order".
            if (allOrderDataSet != null)
            {
                DataView dataView = allOrderDataSet.Tables["Order"].DefaultView;

                // Starts with an always-true clause so each optional condition can be appended
                // with " and ".
                string strFilter = " 1=1 ";
                //合同代码
                if (tbCode.Text != "")
                {
                    // Single quotes are doubled so that a code such as a'b stays one string
                    // literal in the filter expression.
                    strFilter = strFilter + " and CommodityID= '" + tbCode.Text.Replace("'", "''") + "' ";
                }

                dataView.RowFilter = strFilter;
                //7、DataGridView「当前挂单」求和

                DataViewAddQueryF3Sum(dataView.Table.DefaultView);
                // Binding the table makes the grid show it through its DefaultView, so the filter
                // set above and the sort below both apply to what the user sees.
                dgDayOrder.DataSource = dataView.Table;
                // B_S holds the buy/sell side. When it is removed, DayOrder_Load has already
                // hidden the buy and sell withdraw buttons, which read that cell.
                if (!GlobalPend.isHaveBuyWay && dgDayOrder.Columns.Contains("B_S"))
                    dgDayOrder.Columns.Remove("B_S");
                // Newest order first. CancelLastBil finds the latest order by OrderNo itself, so
                // it does not depend on this sort.
                dataView.Table.DefaultView.Sort = " OrderNo desc ";
                this.SetScrollBar(dgDayOrder);
            }
        }


        /// <summary>
        /// Example: visible columns of widths 35, 120 and 145 give wid 300; with a control 900
        /// wide, columnWidth becomes 900 / 3 = 300.
        /// </summary>
        public void SetScrollBar(DataGridView dg)
        {
            int width = 0;
            int count = 0;
            for (int i = 0; i < dg.Columns.Count; i++)
            {
                if (dg.Columns[i].Visible)
                {
                    width += dg.Columns[i].Width;
                    count++;
                }
            }
            wid = width;
            if (count > 0)
            {
                columnWidth = this.Width / count;
            }

            scrollBarH.SetPosition(wid, columnWidth, dg);
        }

        /// <summary>
        /// 参见DataGridView上查询用
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddQueryF3Sum(System.Data.DataView dataView)
        {
            // Removes any earlier "合计" row before adding a new one, so repeated fills or queries
            // never stack several total rows.
            int i;
            //从0开始
            if (dataView.Count > 1
                && dataView[dataView.Count - 1].Row["Time"].ToString() == "合计"
                )
            {
                //如果有则删除
                dataView.AllowDelete = true;
                // Fast path: the total row normally sits last in the view.
                dataView.Delete(dataView.Count - 1);
            }
            //删除不正常
            for (i = dataView.Table.Rows.Count - 1; i >= 0; i--)
            {
                if (dataView.Table.Rows[i].RowState != DataRowState.Deleted
                    && dataView.Table.Rows[i]["Time"].ToString() == "合计")
                {
                    dataView.AllowDelete = true;
                    dataView.Table.Rows[i].Delete();
                }
            }
            // A total is only added when more than one row is visible, so a view with zero or one
            // order has no "合计" row.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                int total = 0;
                int DyPrice = 0;


                // AutoID exists only to order rows. Data rows leave it null and the total row gets
                // 1000000, so sorting on "AutoID ASC" first keeps the total below every data row.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }

                for (i = 0; i < dataView.Count; i++)
                {
                    // Qty and Balance must hold integer text. A decimal or empty value makes
                    // int.Parse throw, and the exception propagates to the caller.
                    total += int.Parse(dataView[i].Row["Qty"].ToString());
                    DyPrice += int.Parse(dataView[i].Row["Balance"].ToString());

                }

                // The new row counts in dataView.Count, so Count - 1 is the number of data rows.
                // For example, 4 orders give the label "共4条".
                DataRowView drv = dataView.AddNew();
                drv["Time"] = "合计";
                drv["CommodityID"] = "共" + (dataView.Count - 1) + "条";
                drv["Qty"] = total;
                drv["Balance"] = DyPrice;
                drv["AutoID"] = 1000000;
                // Hidden column mapping marks AutoID as an internal column of the table.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            }
        }

        /// <summary>
        /// 当前挂单求和函数
        /// </summary>
        private void HjF3()
        {
            // Colours rows by Status. Withdrawable rows are white, other statuses khaki, and rows
            // with an empty Status, such as the total row, pink and read-only so they cannot be
            // checked.
            for (int i = 0; i < dgDayOrder.Rows.Count; i++)
            {
                string sta = dgDayOrder.Rows[i].Cells["Status"].Value.ToString().Trim();
                if (
                    !(sta.Equals(GlobalPend.OrderStatusStrArr[1]))
                    &&
                    !(sta.Equals(GlobalPend.OrderStatusStrArr[2]))
                    )
                {
                    if (sta == "")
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
            try
            {
                // The grid has no AutoID column when AddDayOrderColumn did not configure one. That
                // lookup throws and the exception is ignored.
                dgDayOrder.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
                ;
            }

        }
        #endregion

        #region 生成的代码

        /// <summary>
        /// Polls every 100 ms on the calling thread, with no timeout, until the handle exists or
        /// the control is disposed.
        /// </summary>
        public void HandleCreated()
        {
            while (!this.IsHandleCreated && !this.IsDisposed)
            {
                System.Threading.Thread.Sleep(100);
            }
        }
        /// <summary>
        /// Replaces the designer's default captions with resource strings. BtnSelAll_Click later
        /// compares its button text with a literal, so the resource value decides which branch the
        /// first click takes.
        /// </summary>
        private void InitializeText()
        {
            //撤单
            BtnRevoke.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_ButtonCancelF2");
            //撤全部
            BtnRevokeAll.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_RevokeAll");
            //撤买
            BtnRevokeBuy.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_RevokeBuy");
            //撤最后一笔
            BtnRevokeLast.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_RevokeLast");
            //撤相同代码
            BtnRevokeSame.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_RevokeSame");
            //撤卖
            BtnRevokeSell.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_RevokeSell");
            //全部选中
            BtnSelAll.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SelectAll");
            //查询代码
            BtnSelCode.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SelCode");
            //在挂单记录上用鼠标双击或回车即可撤单
            lbChedan.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Hint");
        }

        /// <summary>
        /// Shared by every button: the focused button shows red text and returns to black when
        /// focus leaves.
        /// </summary>
        private void BtnRevokeSell_LostFocus(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = Color.Black;
        }

        private void BtnRevokeSell_GotFocus(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = Color.Red;
        }

        /// <summary>
        /// Toggles on the button's own caption. In select mode only withdrawable rows are checked
        /// and all others are cleared; in the other mode every row is cleared.
        /// </summary>
        private void BtnSelAll_Click(object sender, EventArgs e)
        {
            BtnSelAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            if (BtnSelAll.Text.Equals("全部选中"))
            {
                for (int i = 0; i < dgDayOrder.Rows.Count; i++)
                {
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1])
                        || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                        dgDayOrder.Rows[i].Cells[0].Value = true;
                    else
                        dgDayOrder.Rows[i].Cells[0].Value = false;
                }
                BtnSelAll.Text = "全不选";
            }
            else
            {
                for (int i = 0; i < dgDayOrder.Rows.Count; i++)
                {
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1])
                        || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                        dgDayOrder.Rows[i].Cells[0].Value = false;
                    else
                    {
                        dgDayOrder.Rows[i].Cells[0].Value = false;
                    }
                }
                BtnSelAll.Text = "全部选中";
            }
        }

        private void BtnSelCode_Click(object sender, EventArgs e)
        {
            BtnSelCode.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            QueryCode();
        }

        private void QueryCode()
        {
            // Works on whatever table was last bound by FillDayOrder; nothing happens before the
            // first fill.
            DataTable dt = (DataTable)dgDayOrder.DataSource;
            if (dt == null) return;
            DataView dataView1 = dt.DefaultView;
            if (dataView1 == null)
                return;

            string strFilter = " 1=1 ";
            //合同代码
            string strconID = " and CommodityID<>'' ";
            if (tbCode.Text != "")
            {
                strconID = " and CommodityID= '" + tbCode.Text.Replace("'", "''") + "' ";
            }
            strFilter = strFilter + strconID;

            dataView1.RowFilter = strFilter;
            //7、DataGridView「当前挂单」求和

            DataViewAddQueryF3Sum(dataView1);

        }

        private void dgDayOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataTable dt = (DataTable)dgDayOrder.DataSource;
            if (dt == null) return;
            DataView dataView1 = dt.DefaultView;

            try
            {
                // "AutoID ASC" goes first so the total row stays last whatever column is clicked.
                // Example: with m_order " ASC " and a click on Qty, the sort is " AutoID ASC, Qty
                // ASC ".
                dataView1.Sort = " AutoID ASC, " + dgDayOrder.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            catch (Exception)
            {

                // Reached when the sort throws, for instance when the table has no AutoID column
                // yet; then only the clicked column is sorted.
                dataView1.Sort = " " + dgDayOrder.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            finally
            {
                // The direction lives in GlobalPend.m_order and flips after every header click, so
                // clicking any header alternates ascending and descending.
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

        private void dgDayOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

            // Runs after every rebind, including the one caused by setting DataSource in
            // FillDayOrder, so row colours always follow the current rows.
            HjF3();
        }
        #endregion

        #region 撤单处理

        /// <summary>
        /// 按时间段的撤单集中部分
        /// </summary>
        public void CancelALL()
        {
            // Stays null; WithDrawOrderDay creates its own dialogs.
            MessageForm messageForm = null;
            ArrayList parameter = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;
            //如果有先成交或成交入交易记录数据集则可以撤单（不美观）
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1])
                    || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                {

                    rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    WithDrawOrderRequestVO withDrawOrderRequestVO1 = new WithDrawOrderRequestVO();
                    withDrawOrderRequestVO1.UserID = GlobalPend.UserID;
                    withDrawOrderRequestVO1.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());

                    parameter.Add(withDrawOrderRequestVO1);
                }
                else
                {
                    errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            // bCancel true selects the "没有可撤挂单" message when no row is withdrawable.
            WithDrawOrderDay(parameter, messageForm, rightOrder, true);
        }

        /// <summary>
        /// 按时间段的撤买
        /// </summary>
        public void CancelBuy()
        {
            MessageForm messageForm = null;
            ArrayList parameter = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;
            //如果有先成交或成交入交易记录数据集则可以撤单（不美观）
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1])
                    || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))//撤回的单
                {
                    // Only rows whose B_S equals GlobalPend.BuySellStrArr[1] are collected.
                    // Withdrawable rows on the other side are skipped without being recorded.
                    if (dgDayOrder.Rows[i].Cells["B_S"].Value.Equals(GlobalPend.BuySellStrArr[1]))
                    {
                        rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO1 = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO1.UserID = GlobalPend.UserID;
                        withDrawOrderRequestVO1.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());

                        parameter.Add(withDrawOrderRequestVO1);
                    }
                }
                else
                {
                    errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            WithDrawOrderDay(parameter, messageForm, rightOrder, true);
        }

        /// <summary>
        /// 按时间段的撤卖
        /// </summary>
        public void CancelSell()
        {
            MessageForm messageForm = null;
            ArrayList parameter = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;
            //如果有先成交或成交入交易记录数据集则可以撤单（不美观）
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1])
                    || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                {
                    // Mirror of CancelBuy, matching GlobalPend.BuySellStrArr[2] instead.
                    if (dgDayOrder.Rows[i].Cells["B_S"].Value.Equals(GlobalPend.BuySellStrArr[2]))
                    {
                        rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO1 = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO1.UserID = GlobalPend.UserID;
                        withDrawOrderRequestVO1.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());

                        parameter.Add(withDrawOrderRequestVO1);
                    }
                }
                else
                {
                    errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            WithDrawOrderDay(parameter, messageForm, rightOrder, true);
        }

        /// <summary>
        /// 撤最后一笔
        /// </summary>
        public void CancelLastBil()
        {
            MessageForm messageForm = null;
            ArrayList parameter = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;


            // With no rows at all the user is told to select an order and nothing is sent.
            if (dgDayOrder.Rows.Count < 1)
            {
                messageForm = new MessageForm("删除挂单结果", "请选择您要撤的挂单后，点击撤单！", 1);
                messageForm.Owner = ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
                return;
            }
            // Picks the row with the largest numeric OrderNo regardless of sort. Example: 101,
            // 105, 103 gives the 105 row. Rows whose OrderNo does not parse are skipped, and if
            // none parses, row 0 is used.
            int i = 0;
            long lastNo = 0;
            long curNo;
            for (int j = 0; j < dgDayOrder.Rows.Count; j++)
            {
                if (long.TryParse(dgDayOrder.Rows[j].Cells["OrderNo"].Value.ToString().Trim(), out curNo) && curNo > lastNo)
                {
                    lastNo = curNo;
                    i = j;
                }
            }
            // The newest order is sent only when withdrawable. Otherwise nothing is collected and
            // WithDrawOrderDay shows the "没有可撤挂单" message.
            if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1])
                || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
            {
                rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();

                WithDrawOrderRequestVO withDrawOrderRequestVO1 = new WithDrawOrderRequestVO();
                withDrawOrderRequestVO1.UserID = GlobalPend.UserID;
                withDrawOrderRequestVO1.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());

                parameter.Add(withDrawOrderRequestVO1);
            }
            else
            {
                errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
            }
            WithDrawOrderDay(parameter, messageForm, rightOrder, true);
        }

        /// <summary>
        /// 按时间段的撤单
        /// </summary>
        /// <param name="withDrawOrderRequestVOList"></param>
        /// <param name="messageForm"></param>
        /// <param name="rightOrder"></param>
        private void WithDrawOrderDay(ArrayList withDrawOrderRequestVOList, MessageForm messageForm, string rightOrder, bool bCancel)
        {
            #region 原来设计的：支持撤单
            // Non-empty lists are sent in one WithDrawOrderLoad call. When RevorkeConfirmYN is 0
            // the user must first confirm a dialog listing rightOrder.
            if (withDrawOrderRequestVOList.Count > 0)
            {
                if (IniData.GetInstance().RevorkeConfirmYN == 0)
                {

                    messageForm = new MessageForm("撤单操作", "确定要撤消挂单号为:【" + rightOrder + "】的挂单吗？", 0);
                    messageForm.Owner = ParentForm;
                    messageForm.ShowDialog();
                    messageForm.Dispose();
                    // isOK is read after Dispose; the dialog stores the user's choice in that
                    // member.
                    if (messageForm.isOK)
                    {
                        operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                    }
                }
                else
                { operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList); }
            }
            #endregion
            else
            {
                string str = "";
                // bCancel is true for the bulk sweeps and false for Cancel, which works from
                // checkboxes, so the empty-list message matches the action.
                if (bCancel)
                {
                    str = "没有可撤挂单";
                }
                else
                {
                    str = "请至少选择一条！";
                }

                messageForm = new MessageForm("删除挂单结果", str, 1);
                messageForm.Owner = ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();

            }
#region 2013-10-15 16:42
            // Clears every checked box after each attempt, whether the request was sent, cancelled
            // in the dialog, or empty, so the next action starts with no selection.
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder["SelectFlagF2", i].Value != null)
                {
                    if ((bool)dgDayOrder["SelectFlagF2", i].Value)
                    {
                        dgDayOrder.Rows[i].Cells["SelectFlagF2"].Value = false;
                    }
                }
            }
#endregion
        }

        /// <summary>
        /// 挂单刷新
        /// </summary>
        private void DrawReferech()
        {
            // Requery only when GlobalPend.Revorke is set, and the flag is cleared at once so one
            // withdraw triggers at most one refresh here.
            if (GlobalPend.Revorke)
            {
                operationManager.selectOrder.QueryAllOrderInfoLoad();
                GlobalPend.Revorke = false;
            }
        }
        #endregion

        #region 生成的代码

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
        /// Double-click withdraws the single clicked order, with the same confirmation rule as
        /// WithDrawOrderDay, and then may request a refresh through DrawReferech.
        /// </summary>
        private void dgDayOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ArrayList parameter = new ArrayList();


            //只响应数据行双击
            if (e.RowIndex != -1)
            {
                //只有以下状态可以撤单，等于字符串比较

                if (dgDayOrder.Rows[e.RowIndex].Cells[1].Value.ToString() == "合计")
                {
                    return;
                }

                MessageForm messageForm;

                if (dgDayOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1])
                    || dgDayOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                {

                    if (IniData.GetInstance().RevorkeConfirmYN == 0)
                    {


                        messageForm = new MessageForm("撤单操作", "确定要撤销挂单号为【" + dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim() + "】的挂单吗?", 0);
                        messageForm.Owner = ParentForm;
                        messageForm.ShowDialog();
                        messageForm.Dispose();
                        if (messageForm.isOK)
                        {
                            WithDrawOrderRequestVO withDrawOrderRequestVO1 = new WithDrawOrderRequestVO();
                            withDrawOrderRequestVO1.UserID = GlobalPend.UserID;
                            withDrawOrderRequestVO1.OrderNo = Tools.StrToLong(dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                            parameter.Add(withDrawOrderRequestVO1);
                            operationManager.revoKeOrder.WithDrawOrderLoad(parameter);
                            DrawReferech();//挂单刷新
                        }
                    }
                    else
                    {
                        WithDrawOrderRequestVO withDrawOrderRequestVO1 = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO1.UserID = GlobalPend.UserID;
                        withDrawOrderRequestVO1.OrderNo = Tools.StrToLong(dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                        parameter.Add(withDrawOrderRequestVO1);
                        operationManager.revoKeOrder.WithDrawOrderLoad(parameter);
                        DrawReferech();//挂单刷新
                    }
                }
                else
                {

                    // Non-withdrawable rows produce an error dialog naming the order, and no
                    // request is sent.
                    string str = "挂单号:" + dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim() + "不属于可撤单";
                    messageForm = new MessageForm("撤单操作错误提示", str, 1);
                    messageForm.Owner = ParentForm;
                    messageForm.ShowDialog();
                    messageForm.Dispose();


                }


            }

        }
        #endregion
        /// <summary>
        /// 大小改变时滚动条同步
        /// </summary>
        public void SetScrollState()
        {
            // Reapplies the last computed wid and columnWidth without measuring the columns again;
            // SetScrollBar remeasures.
            scrollBarH.SetPosition(wid, columnWidth, dgDayOrder);
        }

        private void dgDayOrder_SizeChanged(object sender, EventArgs e)
        {
            // Recomputes the scroll bar whenever the grid is resized.
            SetScrollBar(dgDayOrder);
        }

        private void dgDayOrder_Scroll(object sender, ScrollEventArgs e)
        {
            // Vertical events are ignored; a horizontal event moves the grid's horizontal offset
            // to the bar's new value.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                dgDayOrder.HorizontalScrollingOffset = e.NewValue;
            }
        }

        private void BtnRevokeSame_Click(object sender, EventArgs e)
        {
            BtnRevokeSame.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelSame();
        }

        private void CancelSame()
        {
            MessageForm messageForm = null;
            ArrayList parameter = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;
            //如果有先成交或成交入交易记录数据集则可以撤单（不美观）
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                // Case-insensitive match against the trimmed code box. An empty box matches only
                // rows whose CommodityID is empty, and the total row never matches.
                if (dgDayOrder["CommodityID", i].Value.ToString().ToLower() == tbCode.Text.Trim().ToLower())
                {
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1])
                        || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                    {

                        rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO1 = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO1.UserID = GlobalPend.UserID;
                        withDrawOrderRequestVO1.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());

                        parameter.Add(withDrawOrderRequestVO1);
                    }
                    else
                    {
                        errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    }
                }
            }
            WithDrawOrderDay(parameter, messageForm, rightOrder, true);
        }

        private void BtnRevoke_Click(object sender, EventArgs e)
        {
            BtnRevoke.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            Cancel();
        }

        /// <summary>
        /// Sends only rows the user checked. Unchecked cells can hold null, which is skipped before
        /// the bool cast, and checked rows that are not withdrawable are left out.
        /// </summary>
        private void Cancel()
        {
            MessageForm messageForm = null;
            ArrayList parameter = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;
            //如果有先成交或成交入交易记录数据集则可以撤单（不美观）
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder["SelectFlagF2", i].Value != null)
                {
                    if ((bool)dgDayOrder["SelectFlagF2", i].Value)
                    {
                        if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1])
                            || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                        {
                            rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                            WithDrawOrderRequestVO withDrawOrderRequestVO1 = new WithDrawOrderRequestVO();
                            withDrawOrderRequestVO1.UserID = GlobalPend.UserID;
                            withDrawOrderRequestVO1.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());

                            parameter.Add(withDrawOrderRequestVO1);
                        }
                        else
                        {
                            errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        }
                    }
                }
            }
            // bCancel false selects the "请至少选择一条！" message when nothing withdrawable was checked.
            WithDrawOrderDay(parameter, messageForm, rightOrder, false);
        }

        /// <summary>
        /// Columns are created here, so data bound before Load appears only in the designer's
        /// checkbox column.
        /// </summary>
        private void DayOrder_Load(object sender, EventArgs e)
        {
            AddDayOrderColumn();
            // Without buy/sell data the buy and sell buttons are hidden and the rest shift left,
            // each placed 8 pixels after the previous one. Example: BtnRevokeLast moves to X 221,
            // so BtnRevokeSame lands at 221 + 100 + 8 = 329.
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

        private void AddDayOrderColumn()
        {

            // Turned off so that only configured columns appear and extra DataTable columns such
            // as AutoID or B_S get no column of their own.
            dgDayOrder.AutoGenerateColumns = false;

            int wid = 0;
            int count = 0;

            try
            {
                if (operationManager.allOrderItemInfo.m_strItems != null && operationManager.allOrderItemInfo.m_htItemInfoRevorke.Count > 0)
                {
                    string m_str = operationManager.allOrderItemInfo.m_strItems;
                    // m_strItems lists column keys separated by ';' in display order. Each key
                    // must have a ColItemInfo in m_htItemInfoRevorke and names the DataTable
                    // column it binds to.
                    string[] key_array = m_str.Split(';');
                    for (int i = 0; i < key_array.Length; i++)
                    {
                        ColItemInfo colInfo = (ColItemInfo)operationManager.allOrderItemInfo.m_htItemInfoRevorke[key_array[i]];
                        // SelectFlagF2 already exists from the designer, so it is only made
                        // editable; every other key gets a new read-only text column.
                        if (key_array[i] != "SelectFlagF2")
                        {
                            this.dgDayOrder.Columns.Add(key_array[i], colInfo.name);
                            this.dgDayOrder.Columns[key_array[i]].ReadOnly = true;
                        }
                        else
                        {
                            this.dgDayOrder.Columns[key_array[i]].ReadOnly = false;
                        }
                        // The configured width serves as both the minimum width and the fill
                        // weight.
                        this.dgDayOrder.Columns[key_array[i]].MinimumWidth = colInfo.width;
                        this.dgDayOrder.Columns[key_array[i]].FillWeight = colInfo.width;
                        this.dgDayOrder.Columns[key_array[i]].DefaultCellStyle.Format = colInfo.format;
                        this.dgDayOrder.Columns[key_array[i]].DataPropertyName = key_array[i];
                        wid += colInfo.width;
                        count++;
                    }
                }
            }
            catch (Exception ex)
            {
                // A key without an entry makes colInfo null. The exception ends the loop and is
                // logged, and columns added before that key remain.
                WriteLog.WriteMsg(ex.ToString());
            }
        }

        private void dgDayOrder_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the checkbox column. Its cell on the first selected row is made
            // read-only unless that row's status is withdrawable.
            if (e.ColumnIndex == 0)
            {
                if (dgDayOrder.SelectedRows[0].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1])
                    || dgDayOrder.SelectedRows[0].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                {
                    dgDayOrder.SelectedRows[0].Cells["SelectFlagF2"].ReadOnly = false;
                }
                else
                {
                    dgDayOrder.SelectedRows[0].Cells["SelectFlagF2"].ReadOnly = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the checkbox column is created here; all data columns come from AddDayOrderColumn.
        /// The grid is added before panel1, so the panel docks at the top first and the grid fills
        /// the space left above the scroll bar.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DayOrder));
            this.dgDayOrder = new System.Windows.Forms.DataGridView();
            this.SelectFlagF2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbChedan = new System.Windows.Forms.Label();
            this.BtnSelCode = new ButtonTemp();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.BtnSelAll = new ButtonTemp();
            this.BtnRevoke = new ButtonTemp();
            this.BtnRevokeSell = new ButtonTemp();
            this.BtnRevokeBuy = new ButtonTemp();
            this.BtnRevokeAll = new ButtonTemp();
            this.BtnRevokeLast = new ButtonTemp();
            this.BtnRevokeSame = new ButtonTemp();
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
            this.dgDayOrder.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDayOrder_CellClick);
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
            this.lbChedan.Text = "在挂单记录上用鼠标双击或回车即可撤单";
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
            // DayOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgDayOrder);
            this.Controls.Add(this.panel1);
            this.Name = "DayOrder";
            this.Size = new System.Drawing.Size(1013, 542);
            this.Load += new System.EventHandler(this.DayOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgDayOrder)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
