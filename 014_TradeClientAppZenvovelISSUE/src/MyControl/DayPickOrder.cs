/*
 * Shows the current day's pending orders in a grid and sends withdrawal requests for them. Order
 * data reaches FillDayOrderInfo through the callback registered on operationManager.selectOrder.
 * FillDayOrderInfo waits for the window handle, then invokes FillDayOrder on the control's thread,
 * which filters by the code typed in tbCode, rebuilds a total row with DataViewAddQueryF3Sum,
 * binds the table and resizes the custom horizontal scrollbar. Binding raises DataBindingComplete,
 * where HjF3 colours rows by status. The cancel methods pick cancellable rows, wrap their order
 * numbers in WithDrawOrderRequestVO objects and pass the list to WithDrawOrderDay, which confirms,
 * submits through operationManager.revoKeOrder and clears any ticked SelectFlagF2 box.
 */
using System; 
using System.Collections;
using System.ComponentModel; 
using System.Data; 
using System.Drawing; 
using System.Text; 
using System.Windows.Forms; 
using System.Resources; 
using System.Threading;
using TradeClientApp.Zenvovel.ISSUE.MyControl;
using ToolsLibrary.util;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeClientApp.Zenvovel.ISSUE.Library;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
	/// <summary>
	/// DayPickOrder 的摘要说明。
	/// </summary>
	public class DayPickOrder : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Sum of the widths of the visible grid columns, recomputed by SetScrollBar and passed to
        /// the scrollbar as the content width.
        /// </summary>
        private int wid = 0;//表格总长度
        /// <summary>
        /// Control width divided by the number of visible columns, also set by SetScrollBar; it
        /// keeps its old value when no column is visible.
        /// </summary>
        private int columnWidth = 0;//没列平均宽度值
        /// <summary>
        /// Custom horizontal scrollbar docked at the bottom; its CallBack forwards scroll events to
        /// dgDayOrder_Scroll, which moves the grid's horizontal offset.
        /// </summary>
        private ScrollBarH scrollBarH;
        /// <summary>
        /// Shared singleton that supplies the order query (selectOrder), the withdrawal sender
        /// (revoKeOrder) and the column layout (pickOrderItemInfo).
        /// </summary>
        OperationManager operationManager = OperationManager.GetInstance();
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
        /// 代表一个广泛的属性提供容器组件设计器的支持。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public int Wid
        {
            get
            {
                return wid;
            }
            set
            {
                wid = value;
            }
        }

        public int ColumnWidth
        {
            get
            {
                return columnWidth;
            }
            set
            {
                columnWidth = value;
            }
        }

		public DayPickOrder()
		{
            // The scrollbar is added before InitializeComponent, so it sits in Controls ahead of
            // the grid and panel that the designer code adds afterwards.
            scrollBarH = new ScrollBarH();
            scrollBarH.Dock = System.Windows.Forms.DockStyle.Bottom;
            scrollBarH.BringToFront();
            this.Controls.Add(scrollBarH);
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
            // Runs after InitializeComponent so that the resource strings replace the designer's
            // button and label texts.
            InitializeText();
            // Plain assignment, so this instance becomes the single receiver of day-order results
            // and replaces any earlier receiver.
            operationManager.selectOrder.dayPickOrderCallBack = new SelectOrder.DayPickOrderCallBack(FillDayOrderInfo);
            scrollBarH.callBack += new ScrollBarH.CallBack(CallBack);
            // Forcing the handle here lets the wait loop in HandleCreated end when
            // FillDayOrderInfo runs before the control is first shown.
            this.CreateHandle();//解决窗体关闭不能重新打开问题
        }

        /// <summary>
        /// Entry point for the custom scrollbar; it reuses the grid's own scroll handler with a
        /// null sender.
        /// </summary>
        public void CallBack(ScrollEventArgs e)
        {
            dgDayOrder_Scroll(null, e);
        }

        private delegate void DayOrderFill(DataSet dt);
        /// <summary>
        /// Receives order data through the selectOrder callback. It blocks until this control has a
        /// handle, then uses Invoke, so the caller waits until FillDayOrder has finished on the
        /// control's thread. Any exception, including one thrown inside FillDayOrder and passed
        /// back through Invoke, is logged with its message and not rethrown.
        /// </summary>
        public void FillDayOrderInfo(DataSet dTable)
        {
            try
            {
                dayOrderFill = new DayOrderFill(FillDayOrder);
                HandleCreated();
                this.Invoke(dayOrderFill, new object[] { dTable });
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("填充当日挂单错误" + ex.Message);
            }
        }
        private DayOrderFill dayOrderFill;
        /// <summary>
        /// Does nothing for a null DataSet; otherwise it requires a table named Order. The filter
        /// and the total row both work on the table's DefaultView, which is the same view object
        /// here, so the total covers only the rows that pass the code filter.
        /// </summary>
        public void FillDayOrder(DataSet allOrderDataSet)
        {
            if (allOrderDataSet != null)
            {
                DataView myDataView = allOrderDataSet.Tables["Order"].DefaultView;
                string condition = " 1=1 ";

                if (tbCode.Text != "")
                {
                    // Single quotes are doubled so the code stays one literal inside the RowFilter
                    // expression: a code A'B gives " 1=1  and CommodityID= 'A''B' ".
                    condition += " and CommodityID= '" + tbCode.Text.Replace("'", "''") + "' ";
                }
                myDataView.RowFilter = condition;

                // Must run after RowFilter is set so the old total row is removed and a new one is
                // built from the filtered rows only.
                DataViewAddQueryF3Sum(myDataView.Table.DefaultView);
                // Binding triggers DataBindingComplete, and through it HjF3 colours the rows.
                dgDayOrder.DataSource = myDataView.Table;
                // The buy/sell column is dropped from the grid when GlobalPend.isHaveBuyWay is
                // false; the data table keeps the column.
                if (!GlobalPend.isHaveBuyWay && dgDayOrder.Columns.Contains("B_S"))
                {
                    dgDayOrder.Columns.Remove("B_S");
                }

                if (myDataView.Table != null)
                    myDataView.Table.DefaultView.Sort = " OrderNo desc ";
                SetScrollBar(dgDayOrder);
            }
        }
        /// <summary>
        /// Adds up the widths of the visible columns and splits the control width evenly among
        /// them. Example: visible columns 80, 100 and 120 wide in a 1013-pixel control give wid 300
        /// and columnWidth 1013 / 3 = 337 (integer division). Both values go to the scrollbar.
        /// </summary>
        public void SetScrollBar(DataGridView dg)
        {
            int colWid = 0;
            int colCount = 0;
            for (int i = 0; i < dg.Columns.Count; i++)
            {
                if (dg.Columns[i].Visible)
                {
                    colWid += dg.Columns[i].Width;
                    colCount++;
                }
            }
            wid = colWid;
            if (colCount > 0)
            {
                columnWidth = this.Width / colCount;
            }
            scrollBarH.SetPosition(wid, columnWidth, dg);
        }

        /// <summary>
        /// Keeps at most one total row at the end of the view. An existing row whose Time is the
        /// total marker is deleted first, using a quick check of the last row and otherwise a scan.
        /// A new total is added only when two or more rows remain, so a single order gets no total
        /// row.
        /// </summary>
        private void DataViewAddQueryF3Sum(DataView dataView)
        {
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["Time"].ToString() == "合计")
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

            // Example: three orders with Qty 10, 20 and 5 give a total row with Qty 35. AddNew has
            // already added that row when Count is read, so Count - 1 = 3 is the number of orders
            // shown in the CommodityID cell.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;


                int tempSum = 0;
                int tmpCount = 0;

                // AutoID exists only to order the total row during header sorts. In rows that got
                // the column from this step it stays null, and null sorts before 1000000 under
                // "AutoID ASC", so the total row stays last.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new System.Data.DataColumn("AutoID", typeof(System.Int32)));
                }

                for (int i = 0; i < dataView.Count; i++)
                {
                    // Every visible row's Qty must parse as an int; an empty or decimal value
                    // makes int.Parse throw.
                    tempSum += int.Parse(dataView[i].Row["Qty"].ToString());
                }
                System.Data.DataRowView myDataRowView = dataView.AddNew();
                myDataRowView["Time"] = "合计";
                myDataRowView["CommodityID"] = "共" + (dataView.Count - 1).ToString() + "条";
                myDataRowView["Qty"] = tempSum;
                myDataRowView["AutoID"] = 1000000;
                // Marks AutoID as hidden in the table's column mapping; HjF3 also hides the grid
                // column.
                dataView.Table.Columns["AutoID"].ColumnMapping = System.Data.MappingType.Hidden;
            }
        }


        /**
     * 名字:  HjF3
     * 功能:  设置查询合计时第一行和最后一行不可修改, 
     * 返回值: void
     * 参数:  
     */
        private void HjF3()
        {
            // Colours rows by status. Rows with status index 1 or 2 of
            // GlobalPend.OrderStatusStrArr are white. The total row has a DBNull status, which
            // becomes "", so it turns pink and read-only. Every other status turns khaki.
            for (int i = 0; i < dgDayOrder.Rows.Count; i++)
            {
                string ss = dgDayOrder.Rows[i].Cells["Status"].Value.ToString().Trim();
                if (!ss.Equals(GlobalPend.OrderStatusStrArr[1]) && !ss.Equals(GlobalPend.OrderStatusStrArr[2]))
                {
                    if (ss == "")//合计行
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
                // The lookup fails when no AutoID column was ever added, for example when fewer
                // than two orders were loaded, so the exception is ignored.
                dgDayOrder.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 等待窗口句柄创建完毕
        /// </summary>
        public void HandleCreated()
        {
            // Blocks the calling thread in 100 ms steps until the handle exists or the control is
            // disposed. If no handle is ever created otherwise, this never returns.
            while (!IsHandleCreated && !IsDisposed)
            {
                System.Threading.Thread.Sleep(100);
            }
        }


        /// <summary>
        /// Each text comes from GlobalPend.M_ResourceManager by key, so the shown labels depend on
        /// the loaded resources and not on the designer values.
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


        /// <summary>
        /// Shared by all buttons in the panel: text turns red while a button has focus and black
        /// when it loses focus.
        /// </summary>
        private void BtnRevokeSell_LostFocus(object sender, EventArgs e)
        {
            ((Button)sender).ForeColor = Color.Black;
        }

        private void BtnRevokeSell_GotFocus(object sender, EventArgs e)
        {
            ((Button)sender).ForeColor = Color.Red;
        }


        /// <summary>
        /// Toggles on the button text. When the text equals the literal select-all label, only
        /// cancellable rows (status index 1 or 2) get their first-column box ticked and the text
        /// changes to the clear label. In the other state every box is cleared, whatever its
        /// status. Because InitializeText sets the starting text from resources, the first click
        /// selects only if that resource matches the literal.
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
            // Every click handler resets the border to the same light grey before running its
            // action.
            BtnSelCode.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            QueryCode();
        }

        /**
        * 名字:  QueryCode()
        * 功能:  按条件查询
        * 返回值: void
        * 参数:  
        */
        private void QueryCode()
        {
            DataTable gdt = (DataTable)dgDayOrder.DataSource;
            if (gdt == null) return;
            DataView gdv = gdt.DefaultView;
            if (gdv == null) return;
            string conditionStr = " 1=1 ";
            string andStr = " and CommodityID<>'' ";
            if (tbCode.Text != "")
            {
                andStr = " and CommodityID= '" + tbCode.Text.Replace("'", "''") + "' ";
            }
            conditionStr += andStr;
            gdv.RowFilter = conditionStr;
            // Rebuilds the total row for the rows left by the new filter.
            DataViewAddQueryF3Sum(gdv);
        }

        /**
       * 名字:  dgDayOrder_ColumnHeaderMouseClick
       * 功能:  点击标题排序
       * 返回值: 
       * 参数:  
       */
        private void dgDayOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataTable dt = (DataTable)dgDayOrder.DataSource;
            if (dt == null) return;
            DataView dataView = dt.DefaultView;
            try
            {
                // Sorts on AutoID first to keep the total row last, then on the clicked column in
                // the shared GlobalPend.m_order direction. Example: with " ASC " a click on Price
                // gives " AutoID ASC, Price ASC ".
                dataView.Sort = " AutoID ASC, " + dgDayOrder.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            catch (Exception)
            {
                // Without an AutoID column the combined sort throws, so only the clicked column is
                // used.
                dataView.Sort = " " + dgDayOrder.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            finally
            {
                // The direction flips after every click, whichever branch ran. The flag is global,
                // so clicks on other grids that use it also change the next direction here. Any
                // value other than " ASC " becomes " ASC ".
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
            // Re-colours rows after each bind, because a new DataSource creates new grid rows
            // without the earlier styles.
            HjF3();        
        }


        /**
        * 名字:  CancelALL()
        * 功能:  全撤操作
        * 返回值: void
        * 参数: 
        */
        public void CancelALL()
        {
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string errOrder = string.Empty;

            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                // The status cell is compared with Equals on its boxed value, so a DBNull or
                // differently typed value never matches.
                if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1])
                    || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                {
                    rightOrder = rightOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                    withDrawOrderRequestVO.UserID = GlobalPend.UserID;
                    // OrderNo text goes through Tools.StrToLong into the request; UserID is the
                    // logged-in user from GlobalPend.
                    withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                    withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                }
                else
                {
                    errOrder = errOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            // bCancel is true, so an empty list shows the nothing-to-cancel message rather than
            // the select-at-least-one message.
            WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }
            /**
        * 名字:  CancelBuy()
        * 功能:  撤买操作
        * 返回值: void
        * 参数: 
        */
        public void CancelBuy()
        {
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string errOrder = string.Empty;

            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1])
                    || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                {
                    if (dgDayOrder.Rows[i].Cells["B_S"].Value.Equals(GlobalPend.BuySellStrArr[1]))
                    {
                        rightOrder = rightOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = GlobalPend.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                }
                else
                {
                    errOrder = errOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();

                }
            }
            WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }
        /**
        * 名字:  CancelSell()
        * 功能:  撤卖
        * 返回值: void
        * 参数: 
        */
        public void CancelSell()
        {
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string errOrder = string.Empty;

            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1])
                    || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                {
                    if (dgDayOrder.Rows[i].Cells["B_S"].Value.Equals(GlobalPend.BuySellStrArr[2]))
                    {
                        rightOrder = rightOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = GlobalPend.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                }
                else
                {
                    errOrder = errOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();

                }
            }
            WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }

        /**
        * 名字:  CancelLastBil()
        * 功能:  撤最后一笔
        * 返回值: void
        * 参数: 
        */
        public void CancelLastBil()
        {
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string errOrder = string.Empty;
            if (dgDayOrder.Rows.Count < 1)
            {
                messageForm = new MessageForm("删除挂单结果", "请选择您要撤的挂单后，点击撤单！", 1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }
            else
            {
                // Row 0 is the newest order once the fill's OrderNo descending sort, which a
                // column-header sort may have changed, is set again.
                ((DataTable)dgDayOrder.DataSource).DefaultView.Sort = " OrderNo desc ";
                // Row 0 after the OrderNo descending sort holds the highest order number.
                int i = 0;
                if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1])
                    || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                {
                    rightOrder = rightOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                    withDrawOrderRequestVO.UserID = GlobalPend.UserID;
                    withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                    withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                }
                else
                {
                    errOrder = errOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();

                }
                WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
            }
        }

        /// <summary>
        /// Shared end step of every cancel action. A non-empty list is sent through
        /// operationManager.revoKeOrder.WithDrawOrderLoad. When IniData's RevorkeConfirmYN is 0, a
        /// dialog listing the order numbers must be confirmed first; any other value sends at once.
        /// An empty list only shows a message chosen by bCancel.
        /// </summary>
        private void WithDrawOrderDay(ArrayList withDrawOrderRequestVOList, MessageForm messageForm, string rightOrder,bool bCancel)
        {
            if (withDrawOrderRequestVOList.Count > 0)
            {
                if (IniData.GetInstance().RevorkeConfirmYN == 0)
                {
                    messageForm = new MessageForm("撤单操作", "确定要撤消挂单号为:【" + rightOrder + "】的挂单吗？", 0);
                    messageForm.Owner = this.ParentForm;
                    messageForm.ShowDialog();
                    messageForm.Dispose();
                    // The list is sent only when the dialog's isOK result is set.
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
                string message = "";
                if (bCancel)
                {
                    message = "没有可撤挂单";
                }
                else
                {
                    message = "请至少选择一条！";
                }
                messageForm = new MessageForm("删除挂单结果",message, 1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }
            // Runs on every path, sent or not. It unticks every SelectFlagF2 box that holds true
            // and skips cells whose value is null.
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
        /// Queries the pick orders again through selectOrder when GlobalPend.Revorke is set, then
        /// clears the flag so each setting causes one query.
        /// </summary>
        private void DrawReferech()
        {
            if (GlobalPend.Revorke == true)
            {
                operationManager.selectOrder.QueryPickOrderInfoLoad();
                GlobalPend.Revorke = false;
            }
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then lets the base class
            // release the handle and child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DayPickOrder));
            this.dgDayOrder = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbChedan = new System.Windows.Forms.Label();
            this.BtnSelCode = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.BtnSelAll = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
            this.BtnRevoke = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
            this.BtnRevokeSell = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
            this.BtnRevokeBuy = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
            this.BtnRevokeAll = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
            this.BtnRevokeLast = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
            this.BtnRevokeSame = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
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
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgDayOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgDayOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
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
            this.BtnSelCode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnSelCode.FlatAppearance.BorderSize = 0;
            this.BtnSelCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSelCode.Location = new System.Drawing.Point(125, 6);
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
            this.tbCode.Location = new System.Drawing.Point(34, 7);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(73, 21);
            this.tbCode.TabIndex = 8;
            // 
            // BtnSelAll
            // 
            this.BtnSelAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSelAll.BackgroundImage")));
            this.BtnSelAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSelAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnSelAll.FlatAppearance.BorderSize = 0;
            this.BtnSelAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSelAll.Location = new System.Drawing.Point(4, 6);
            this.BtnSelAll.Name = "BtnSelAll";
            this.BtnSelAll.Size = new System.Drawing.Size(68, 25);
            this.BtnSelAll.TabIndex = 1;
            this.BtnSelAll.Text = "全部选中";
            this.BtnSelAll.UseVisualStyleBackColor = true;
            this.BtnSelAll.Visible = false;
            this.BtnSelAll.Click += new System.EventHandler(this.BtnSelAll_Click);
            this.BtnSelAll.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnSelAll.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevoke
            // 
            this.BtnRevoke.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevoke.BackgroundImage")));
            this.BtnRevoke.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevoke.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnRevoke.FlatAppearance.BorderSize = 0;
            this.BtnRevoke.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevoke.Location = new System.Drawing.Point(76, 6);
            this.BtnRevoke.Name = "BtnRevoke";
            this.BtnRevoke.Size = new System.Drawing.Size(67, 25);
            this.BtnRevoke.TabIndex = 2;
            this.BtnRevoke.Text = "撤单";
            this.BtnRevoke.UseVisualStyleBackColor = true;
            this.BtnRevoke.Visible = false;
            this.BtnRevoke.Click += new System.EventHandler(this.BtnRevoke_Click);
            this.BtnRevoke.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevoke.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeSell
            // 
            this.BtnRevokeSell.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeSell.BackgroundImage")));
            this.BtnRevokeSell.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeSell.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnRevokeSell.FlatAppearance.BorderSize = 0;
            this.BtnRevokeSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeSell.Location = new System.Drawing.Point(294, 6);
            this.BtnRevokeSell.Name = "BtnRevokeSell";
            this.BtnRevokeSell.Size = new System.Drawing.Size(68, 25);
            this.BtnRevokeSell.TabIndex = 5;
            this.BtnRevokeSell.Text = "撤卖(C)";
            this.BtnRevokeSell.UseVisualStyleBackColor = true;
            this.BtnRevokeSell.Visible = false;
            this.BtnRevokeSell.Click += new System.EventHandler(this.BtnRevokeSell_Click);
            this.BtnRevokeSell.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeSell.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeBuy
            // 
            this.BtnRevokeBuy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeBuy.BackgroundImage")));
            this.BtnRevokeBuy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeBuy.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnRevokeBuy.FlatAppearance.BorderSize = 0;
            this.BtnRevokeBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeBuy.Location = new System.Drawing.Point(221, 6);
            this.BtnRevokeBuy.Name = "BtnRevokeBuy";
            this.BtnRevokeBuy.Size = new System.Drawing.Size(68, 25);
            this.BtnRevokeBuy.TabIndex = 4;
            this.BtnRevokeBuy.Text = "撤买(X)";
            this.BtnRevokeBuy.UseVisualStyleBackColor = true;
            this.BtnRevokeBuy.Visible = false;
            this.BtnRevokeBuy.Click += new System.EventHandler(this.BtnRevokeBuy_Click);
            this.BtnRevokeBuy.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeBuy.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeAll
            // 
            this.BtnRevokeAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeAll.BackgroundImage")));
            this.BtnRevokeAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnRevokeAll.FlatAppearance.BorderSize = 0;
            this.BtnRevokeAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeAll.Location = new System.Drawing.Point(148, 6);
            this.BtnRevokeAll.Name = "BtnRevokeAll";
            this.BtnRevokeAll.Size = new System.Drawing.Size(68, 25);
            this.BtnRevokeAll.TabIndex = 3;
            this.BtnRevokeAll.Text = "全撤(Z/)";
            this.BtnRevokeAll.UseVisualStyleBackColor = true;
            this.BtnRevokeAll.Visible = false;
            this.BtnRevokeAll.Click += new System.EventHandler(this.BtnRevokeAll_Click);
            this.BtnRevokeAll.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeAll.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeLast
            // 
            this.BtnRevokeLast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeLast.BackgroundImage")));
            this.BtnRevokeLast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeLast.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnRevokeLast.FlatAppearance.BorderSize = 0;
            this.BtnRevokeLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeLast.Location = new System.Drawing.Point(368, 6);
            this.BtnRevokeLast.Name = "BtnRevokeLast";
            this.BtnRevokeLast.Size = new System.Drawing.Size(100, 25);
            this.BtnRevokeLast.TabIndex = 6;
            this.BtnRevokeLast.Text = "撤最后一笔(V)";
            this.BtnRevokeLast.UseVisualStyleBackColor = true;
            this.BtnRevokeLast.Visible = false;
            this.BtnRevokeLast.Click += new System.EventHandler(this.BtnRevokeLast_Click);
            this.BtnRevokeLast.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeLast.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeSame
            // 
            this.BtnRevokeSame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeSame.BackgroundImage")));
            this.BtnRevokeSame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeSame.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnRevokeSame.FlatAppearance.BorderSize = 0;
            this.BtnRevokeSame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeSame.Location = new System.Drawing.Point(473, 6);
            this.BtnRevokeSame.Name = "BtnRevokeSame";
            this.BtnRevokeSame.Size = new System.Drawing.Size(100, 25);
            this.BtnRevokeSame.TabIndex = 7;
            this.BtnRevokeSame.Text = "撤相同代码(Y)";
            this.BtnRevokeSame.UseVisualStyleBackColor = true;
            this.BtnRevokeSame.Visible = false;
            this.BtnRevokeSame.Click += new System.EventHandler(this.BtnRevokeSame_Click);
            this.BtnRevokeSame.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeSame.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // DayPickOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgDayOrder);
            this.Controls.Add(this.panel1);
            this.Name = "DayPickOrder";
            this.Size = new System.Drawing.Size(1013, 542);
            this.Load += new System.EventHandler(this.DayOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgDayOrder)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// Each revoke button click handler resets the border colour and then calls the matching
        /// public cancel method, which can also be called from outside the control.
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

        private void dgDayOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Passes the last stored widths to the scrollbar again without measuring the columns.
        /// </summary>
        public void SetScrollState()
        {
            scrollBarH.SetPosition(wid, columnWidth, dgDayOrder);
        }

        /// <summary>
        /// Every resize measures the columns again, because columnWidth depends on this.Width.
        /// </summary>
        private void dgDayOrder_SizeChanged(object sender, EventArgs e)
        {
            SetScrollBar(dgDayOrder);
        }

        private void dgDayOrder_Scroll(object sender, ScrollEventArgs e)
        {
            // Vertical events are ignored. For horizontal ones the grid's offset is set to the
            // event's new value, so a value from the custom scrollbar moves the grid content
            // directly.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)//横向滚动
            {
                dgDayOrder.HorizontalScrollingOffset = e.NewValue;
            }
        }

        private void BtnRevokeSame_Click(object sender, EventArgs e)
        {
            BtnRevokeSame.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelSame();
        }

        /**
        * 名字:  CancelSame()
        * 功能:  撤相同代码
        * 返回值: void
        * 参数: 
        */
        private void CancelSame()
        {
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string errOrder = string.Empty;

            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder["CommodityID", i].Value.ToString().ToLower() == tbCode.Text.Trim().ToLower())
                {
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1])
                        || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                    {
                        rightOrder = rightOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = GlobalPend.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                    else
                    {
                        errOrder = errOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    }
                }
            }
            WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, true);
        }

        private void BtnRevoke_Click(object sender, EventArgs e)
        {
            BtnRevoke.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            Cancel();
        }
        /**
        * 名字:  Cancel()
        * 功能:  按选择撤单
        * 返回值: void
        * 参数: 
        */
        private void Cancel()
        {
            MessageForm messageForm = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string errOrder = string.Empty;

            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder["SelectFlagF2", i].Value != null)
                {
                    // The cast needs a bool in the cell; a null value is skipped one line above.
                    if ((bool)dgDayOrder["SelectFlagF2", i].Value == true)
                    {
                        if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[1])
                            || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(GlobalPend.OrderStatusStrArr[2]))
                        {
                            rightOrder = rightOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                            WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                            withDrawOrderRequestVO.UserID = GlobalPend.UserID;
                            withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                            withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                        }
                        else
                        {
                            errOrder = errOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        }
                    }
                }
            }
            WithDrawOrderDay(withDrawOrderRequestVOList, messageForm, rightOrder, false);
        }

        private void DayOrder_Load(object sender, EventArgs e)
        {
            // Columns are built once, on Load, from the layout held by
            // operationManager.pickOrderItemInfo.
            AddDayOrderColumn();
        }


        /// <summary>
        /// Builds the grid columns from m_strItems, a semicolon-separated list of keys, each looked
        /// up in m_htItemInfoPick for its header, width and format. AutoGenerateColumns is off, so
        /// only these columns show, each bound to the data field of the same name. Nothing is built
        /// unless m_strItems is set and the hashtable has entries.
        /// </summary>
        private void AddDayOrderColumn()
        {
            dgDayOrder.AutoGenerateColumns = false;

            int wid = 0;//表格总长度
            int colCount = 0;//列个数
            try
            {
                if (operationManager.pickOrderItemInfo.m_strItems != null && operationManager.pickOrderItemInfo.m_htItemInfoPick.Count > 0)
                {
                    string[] colInfo = operationManager.pickOrderItemInfo.m_strItems.Split(';');
                    for (int i = 0; i < colInfo.Length; i++)
                    {
                        ColItemInfo itemInfo = (ColItemInfo)operationManager.pickOrderItemInfo.m_htItemInfoPick[colInfo[i]];
                        // SelectFlagF2 is not added here; the loop only makes it editable, so it
                        // must already be in the grid's Columns. Every other column is added
                        // read-only.
                        if (colInfo[i] != "SelectFlagF2")
                        {
                            dgDayOrder.Columns.Add(colInfo[i], itemInfo.name);
                            dgDayOrder.Columns[colInfo[i]].ReadOnly = true;
                        }
                        else
                        {
                            dgDayOrder.Columns[colInfo[i]].ReadOnly = false;
                        }
                        dgDayOrder.Columns[colInfo[i]].MinimumWidth = itemInfo.width;
                        // The configured width serves as both the minimum width and the fill
                        // weight. Example: width 80 gives MinimumWidth 80 and FillWeight 80.
                        dgDayOrder.Columns[colInfo[i]].FillWeight = (float)itemInfo.width;
                        dgDayOrder.Columns[colInfo[i]].DefaultCellStyle.Format = itemInfo.format;
                        dgDayOrder.Columns[colInfo[i]].DataPropertyName = colInfo[i];

                        wid += itemInfo.width;
                        colCount++;

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a key missing from the hashtable, is logged and stops the
                // remaining columns from being added. Columns added before it stay.
                WriteLog.WriteMsg(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on clicks in the first column. It locks or unlocks the SelectFlagF2 cell of the
        /// first selected row, so only rows with status index 1 or 2 can be ticked. The grid uses
        /// full-row selection, so the clicked row is normally the selected one.
        /// </summary>
        private void dgDayOrder_CellClick(object sender, DataGridViewCellEventArgs e)
        {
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

    }
}
