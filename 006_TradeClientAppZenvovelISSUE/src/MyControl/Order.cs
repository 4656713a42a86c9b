/*
 * Shows the trading account's order list in a grid, adds a total row, colours rows by order status
 * and sends withdraw (cancel) requests for open orders. Query results arrive through FillAllOrder,
 * possibly from a worker thread, and are marshalled with Invoke onto the UI thread into
 * dsAllOrder. dsAllOrder rebuilds the total row and binds the table, and the grid's
 * DataBindingComplete then recolours the rows in HjF3. The Cancel* methods collect
 * WithDrawOrderRequestVO items from rows whose Status is OrderStatusStrArr[1] or [2] and pass them
 * to WithDrawOrder, which may ask for confirmation, sends them and triggers a requery. Columns
 * come from OperationManager.allOrderItemInfo on Load, and their widths also position the separate
 * horizontal ScrollBarH.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Library;
using System.Collections;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using System.Threading;


namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public class Order : UserControl
    {
        /// <summary>
        /// Sum of the widths of all configured columns except the hidden first one, set by
        /// AddOrderColumns; zero until then, which keeps dgAllOrder_SizeChanged from positioning
        /// the scroll bar.
        /// </summary>
        private int wid;

        public int Wid
        {
            get { return wid; }
            set { wid = value; }
        }

        /// <summary>
        /// Average visible column width, wid divided by the number of visible columns, passed with
        /// wid to ScrollBarH.SetPosition.
        /// </summary>
        private int columnWidth;

        public int ColumnWidth
        {
            get { return columnWidth; }
            set { columnWidth = value; }
        }

        private OperationManager operationManager = OperationManager.GetInstance();
        /// <summary>
        /// Separate horizontal scroll bar docked at the bottom; its callback drives the grid's
        /// HorizontalScrollingOffset through dgAllOrder_Scroll.
        /// </summary>
        private ScrollBarH scrollBarH; 

        private System.ComponentModel.IContainer components = null;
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

        public Order()
        {
            // The scroll bar is created and added to Controls before InitializeComponent adds
            // panel1 and dgAllOrder.
            scrollBarH = new ScrollBarH();
            scrollBarH.Dock = DockStyle.Bottom;
            scrollBarH.BringToFront();
            this.Controls.Add(scrollBarH);

            InitializeComponent();

            // Query results and post-withdraw refresh requests reach this control through these
            // two delegates.
            operationManager.selectOrder.allOrderCallBack = new Operator.Select.SelectOrder.AllOrderCallBack(FillAllOrder);
            operationManager.revoKeOrder.drawOrderReferech = new Operator.RevokeOrder.DrawOrderReferech(DrawReferech);

            scrollBarH.callBack += new ScrollBarH.CallBack(CallBack);

            // Forces the window handle to exist so Invoke in FillAllOrder can marshal calls even
            // before the control is shown.
            this.CreateHandle();
        }

        /// <summary>
        /// Forwards the scroll bar's event with a null sender; dgAllOrder_Scroll reads only the
        /// event args.
        /// </summary>
        public void CallBack(ScrollEventArgs e)
        {
           
                dgAllOrder_Scroll(null, e);
              
        }

        /// <summary>
        /// Entry point for query results, possibly on a non-UI thread: it waits for the handle,
        /// then runs dsAllOrder synchronously on the UI thread. Control.Invoke rethrows exceptions
        /// from dsAllOrder here, so parse errors in the totals are logged instead of reaching the
        /// caller.
        /// </summary>
        public void FillAllOrder(DataSet dTable)
        {
            try
            {
                fillAllOrder = new FillOrder(dsAllOrder);
                // Blocks the calling thread until IsHandleCreated is true, because Invoke needs a
                // handle.
                HandleCreated();
                this.Invoke(fillAllOrder, new object[] { dTable });
              
            }
            catch (Exception er)
            {
                Library.WriteLog.WriteMsg("填充委托错误" + er.Message);
            }
        }

        /// <summary>
        /// Recreated on every FillAllOrder call; it always points at dsAllOrder.
        /// </summary>
        FillOrder fillAllOrder;
        /// <summary>
        /// Runs on the UI thread. It expects a table named "Order" with Time, CommodityID, Qty,
        /// Balance and OrderNo columns. A null DataSet is ignored, and the grid keeps its previous
        /// rows.
        /// </summary>
        public void dsAllOrder(System.Data.DataSet allOrderDataSet)
        {
            if (allOrderDataSet != null)
            {
                // Only the table behind this view is used; the total row and the sort go through
                // Table.DefaultView, which is also the view the grid displays.
                System.Data.DataView dataView = new System.Data.DataView(allOrderDataSet.Tables["Order"]);
               
                //汇总
                DataViewAddQueryF3Sum(dataView.Table.DefaultView);

                // Binding the table makes the grid show its DefaultView, so the total row added
                // just before and any later RowFilter or Sort on DefaultView appear in the grid.
                dgAllOrder.DataSource = dataView.Table;

                // Newest order numbers first. The sort is applied after binding, so the grid
                // re-binds and HjF3 recolours the rows.
                dataView.Table.DefaultView.Sort = " OrderNo Desc ";
            }
        }

        /// <summary>
        /// DataView加入汇总
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddQueryF3Sum(System.Data.DataView dataView)
        {
            //先恢复上次合计(防止删除自己的时候减去合计后)
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["Time"].ToString() == "合计")
            {
                // The previous total row is removed first, so its Qty and Balance are not summed
                // into the new total.
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                //没有，再往上找找
                for (int i = 0; i < dataView.Count; i++)
                {
                    // When the total row is not last, for example after a sort moved it, all rows
                    // are scanned and any row whose Time is the total marker is deleted.
                    if (dataView[i].Row["Time"].ToString() == "合计")
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }
            //计算合计
            if (dataView.Count > 1)
            {
                // A total is added only when at least two rows remain; with zero or one row none
                // is added. After AddNew the view counts the new row too, so Count - 1 is the data
                // row count: two data rows with Qty 3 and 5 give Qty 8 and "共2条".
                dataView.AllowNew = true;
                int colTotal = 0;
                int colTotalFloat = 0;
                
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    // AutoID exists only to give the total row 1000000. Data rows leave it null,
                    // which sorts lowest, so an "AutoID ASC" first key keeps the total row at the
                    // bottom.
                    dataView.Table.Columns.Add(new System.Data.DataColumn("AutoID", Type.GetType("System.Int32")));
                }

              
                for (int i = 0; i < dataView.Count; i++)
                {
                    // Int32.Parse throws on an empty, DBNull or decimal cell text. Through
                    // dsAllOrder the exception reaches FillAllOrder's log; through QueryCode it
                    // reaches the button handler.
                    colTotal += Int32.Parse(dataView[i].Row["Qty"].ToString());
                    colTotalFloat += Int32.Parse(dataView[i].Row["Balance"].ToString());
                }
                System.Data.DataRowView newRow = dataView.AddNew();
                newRow["Time"] = "合计";
                newRow["CommodityID"] = "共" + (dataView.Count - 1) + "条";
                newRow["Qty"] = colTotal;
                newRow["Balance"] = colTotalFloat;
                newRow["AutoID"] = 1000000;
                // Hidden mapping affects only DataSet XML output; the grid column is hidden
                // separately in HjF3.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            }
        }

        /// <summary>
        /// 颜色
        /// </summary>
        private void HjF3()
        {
            //红色->白色->浅棕色
            for (int i = 0; i < dgAllOrder.Rows.Count; i++)
            {
                // A DBNull Status, as on the total row, gives "" and falls into the light-pink
                // read-only branch.
                string status = dgAllOrder.Rows[i].Cells["Status"].Value.ToString().Trim();
                // These two statuses also decide which rows ButSelAll selects and which the
                // Cancel* methods withdraw.
                if (status.Equals(Global.OrderStatusStrArr[1]) || status.Equals(Global.OrderStatusStrArr[2]))//部成和待成的全白
                {
                    dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
                else if (status == "")
                {
                    dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                    dgAllOrder.Rows[i].ReadOnly = true;
                }
                else
                {
                    dgAllOrder.Rows[i].DefaultCellStyle.BackColor = Color.Khaki;
                }
            }

            //AutoId隐藏
            try
            {
                // With AutoGenerateColumns off the grid may have no AutoID column. The name
                // indexer then returns null, and the resulting exception is swallowed.
                dgAllOrder.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Polls every 100 ms with no timeout; meant for non-UI callers waiting for CreateHandle in
        /// the constructor to take effect.
        /// </summary>
        public void HandleCreated()
        {
            while (!IsHandleCreated)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The button text serves as the toggle state. Selecting sets column 0, the column
        /// AddOrderColumns hides, to true only on open-status rows. Unselecting clears every row.
        /// </summary>
        private void ButSelAll_Click(object sender, EventArgs e)
        {
            if (ButSelAll.Text.Equals("全部选中"))
            {
                for (int i = 0; i < dgAllOrder.Rows.Count; i++)
                {
                    // Equals compares the cell object, so a DBNull Status, as on the total row,
                    // never matches.
                    if (dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) || dgAllOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        dgAllOrder.Rows[i].Cells[0].Value = true;
                    }
                    else
                    {
                        dgAllOrder.Rows[i].Cells[0].Value = false;
                    }
                }
                ButSelAll.Text = "全不选";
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
                ButSelAll.Text = "全部选中";
            }
        }

        private void BtnSelCode_Click(object sender, EventArgs e)
        {
            QueryCode();
        }

        /// <summary>
        /// Filters the bound view by the code in tbCode, or to rows with a non-empty CommodityID
        /// when tbCode is empty, then rebuilds the total for the filtered rows. For "600000" the
        /// filter becomes " 1=1  and CommodityID= '600000' ".
        /// </summary>
        private void QueryCode()
        {
            // DataSource is the DataTable bound in dsAllOrder.
            DataTable table = (DataTable)dgAllOrder.DataSource;
            System.Data.DataView dataView = table.DefaultView;
            if (dataView == null)
                return;

            // " 1=1 " lets each condition be appended with a leading "and".
            string condition = " 1=1 ";
            string strCommodityCondition = " and CommodityID<>'' ";
            if (tbCode.Text != "")
            {
                strCommodityCondition = " and CommodityID= '" + tbCode.Text + "' ";
                condition += strCommodityCondition;
            }
            else
            {
                condition += strCommodityCondition;
            }
            dataView.RowFilter = condition;
            DataViewAddQueryF3Sum(dataView);
        }

        /// <summary>
        /// 委托排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgAllOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataTable table = (DataTable)dgAllOrder.DataSource;
            if (table == null)
                return;
            System.Data.DataView dataView = table.DefaultView;
            try
            {
                try
                {
                    // AutoID first keeps the total row last whatever column is clicked. If the
                    // table has no AutoID column because no total was ever built, this throws, and
                    // the catch sorts by the clicked column alone.
                    dataView.Sort = " AutoID ASC, " + dgAllOrder.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
                }
                catch (Exception)
                {
                    dataView.Sort = " " + dgAllOrder.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
                }
            }
            finally
            {
                // Global.m_order is shared global state and flips on every header click, even when
                // a different column is clicked. If it is " ASC " now, this click sorts ascending
                // and the next sorts descending.
                if (Global.m_order == " ASC ")
                {
                    Global.m_order = " Desc ";
                }
                else
                {
                    Global.m_order = " ASC ";
                }

            }

        }
        private void dgAllOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Every rebind, including those caused by Sort or RowFilter changes, resets row
            // styles, so colouring is reapplied here.
            HjF3();
        }
        /// <summary>
        /// 全部撤单方法
        /// </summary>
        public void CancelALL()
        {
           // Stays null here; WithDrawOrder creates any dialog it needs.
           MessageForm mf = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();           
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;
            // Walks from the bottom row up, so order numbers are listed in reverse display order.
            for (int i = dgAllOrder.Rows.Count - 1; i >= 0; i--)
            {   
                
                if ((dgAllOrder.Rows[i].Cells["Status"].Value).Equals(Global.OrderStatusStrArr[1]) || (dgAllOrder.Rows[i].Cells["Status"].Value).Equals(Global.OrderStatusStrArr[2]))
                {

                    // Builds the "--"-separated order number list shown in the confirmation text.
                    rightOrder = rightOrder + "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                    withDrawOrderRequestVO.UserID = Global.UserID;
                    withDrawOrderRequestVO.OrderNo = ToolsLibrary.util.Tools.StrToLong(dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                    withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                }
                else
                {
                    wrongOrder = wrongOrder + "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }                
            }
           
            WithDrawOrder(withDrawOrderRequestVOList, mf, rightOrder);          
            

        }
        /// <summary>
        /// 撤买方法
        /// </summary>
        public void CancelBuy()
        {
            MessageForm mf = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;
            for (int i = dgAllOrder.Rows.Count - 1; i >= 0; i--)
            {

                if ((dgAllOrder.Rows[i].Cells["Status"].Value).Equals(Global.OrderStatusStrArr[1]) || (dgAllOrder.Rows[i].Cells["Status"].Value).Equals(Global.OrderStatusStrArr[2]))
                {
                    // Withdraws only open rows whose B_S cell equals BuySellStrArr[1]; CancelSell
                    // uses BuySellStrArr[2] the same way.
                    if (dgAllOrder.Rows[i].Cells["B_S"].Value.Equals(Global.BuySellStrArr[1]))
                    {
                        rightOrder = rightOrder + "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = ToolsLibrary.util.Tools.StrToLong(dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                }
                else
                {
                    wrongOrder = wrongOrder + "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
          
            WithDrawOrder(withDrawOrderRequestVOList, mf, rightOrder);

        }
        /// <summary>
        /// 撤卖方法
        /// </summary>
        public void CancelSell()
        {
             MessageForm mf = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;
            for (int i = dgAllOrder.Rows.Count - 1; i >= 0; i--)
            {
                if ((dgAllOrder.Rows[i].Cells["Status"].Value).Equals(Global.OrderStatusStrArr[1]) || (dgAllOrder.Rows[i].Cells["Status"].Value).Equals(Global.OrderStatusStrArr[2]))
                {
                    if (dgAllOrder.Rows[i].Cells["B_S"].Value.Equals(Global.BuySellStrArr[2]))
                    {
                        rightOrder = rightOrder + "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = ToolsLibrary.util.Tools.StrToLong(dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                }
                else
                {
                    wrongOrder = wrongOrder + "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
           
            WithDrawOrder(withDrawOrderRequestVOList, mf, rightOrder);

        }

        //撤最后一笔的方法
        public void CancelLastBil()
        {
            MessageForm mf = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();           
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;

            // With no rows at all the message is shown here and nothing is sent.
            if (dgAllOrder.Rows.Count < 1)
            {
                mf = new MessageForm("删除委托结果", "没有可撤的委托单！", 1);
                mf.Owner = this.ParentForm;
                mf.ShowDialog();
                mf.Dispose();
                return;
            }
            
            // Scans from the top and stops at the first open row, so the choice follows the grid's
            // current sort. With the default OrderNo descending order, rows 105 (filled), 104
            // (pending) and 103 (pending) select 104.
            for (int i = 0; i < dgAllOrder.Rows.Count; i++)
            {
                if ((dgAllOrder.Rows[i].Cells["Status"].Value).Equals(Global.OrderStatusStrArr[1]) || (dgAllOrder.Rows[i].Cells["Status"].Value).Equals(Global.OrderStatusStrArr[2]))
                {
                    rightOrder = rightOrder + "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                    withDrawOrderRequestVO.UserID = Global.UserID;
                    withDrawOrderRequestVO.OrderNo = ToolsLibrary.util.Tools.StrToLong(dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                    withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    break;
                }
                else if (i >= dgAllOrder.Rows.Count - 1)
                {
                    wrongOrder = wrongOrder + "--" + dgAllOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    break;
                }
                
            }
           
            WithDrawOrder(withDrawOrderRequestVOList, mf, rightOrder);
        }


        /// <summary>
        /// 撤单执行方法
        /// </summary>
        /// <param name="withDrawOrderRequestVOList"></param>
        /// <param name="messageForm"></param>
        /// <param name="rightOrder"></param>
        private void WithDrawOrder(ArrayList withDrawOrderRequestVOList, MessageForm messageForm, string rightOrder)
        {
            // An empty list never reaches the server and only shows the nothing-to-withdraw
            // message.
            if (withDrawOrderRequestVOList.Count > 0)
            {
                // RevorkeConfirmYN 0 asks the user to confirm with the order list first; any other
                // value sends at once.
                if (IniData.GetInstance().RevorkeConfirmYN == 0)
                {
                    messageForm = new MessageForm("撤单操作", "确定要撤消委托单号为:【" + rightOrder + "】的委托吗？", 0);
                    messageForm.Owner = this.ParentForm;
                    messageForm.ShowDialog();
                    messageForm.Dispose();
                    // isOK is read after Dispose. This works as long as isOK holds a value stored
                    // on the form object, as the code relies on.
                    if (messageForm.isOK)
                    {
                        operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                        // Requeries the order list only if Global.Revorke has been set.
                        DrawReferech();
                    }
                }
                else
                {
                    operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                    DrawReferech();
                }
            }
            else
            {
                messageForm = new MessageForm("删除委托结果", "没有可撤的委托单！", 1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }
            
        }
        /// <summary>
        /// 刷新
        /// </summary>
        private void DrawReferech()
        {
           
          
            // Clearing the flag after requerying means repeated refresh calls, from here or from
            // the drawOrderReferech callback, requery only once for each time the flag is set.
            if (Global.Revorke)
            {
                operationManager.selectOrder.QueryAllOrderInfoLoad();
                Global.Revorke = false;
            }
        }

        private void BtnRevokeAll_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles both the grid's own Scroll event and ScrollBarH's callback; only horizontal
        /// scrolls move the grid, with NewValue used as the pixel offset.
        /// </summary>
        public void dgAllOrder_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                dgAllOrder.HorizontalScrollingOffset = e.NewValue;
            }    
        }

        private void dgAllOrder_SizeChanged(object sender, EventArgs e)
        {
            // Skipped until AddOrderColumns has computed the widths.
            if (wid != 0)
                scrollBarH.SetPosition(wid, columnWidth);
          
        }

        /// <summary>
        /// Builds the columns once, when the control loads.
        /// </summary>
        private void MainPageR_Load(object sender, EventArgs e)
        {
            AddOrderColumns();
        }

        /// <summary>
        /// 动态生成所有列
        /// </summary>
        private void AddOrderColumns()
        {
            // Only configured columns appear. Each binds by DataPropertyName to the table column
            // with the same key, so the table's AutoID column gets no grid column.
            dgAllOrder.AutoGenerateColumns = false;
            int intWidth = 0;
            int columnCount = 0;
            try
            {
                if (operationManager.allOrderItemInfo.m_strItems != null && operationManager.allOrderItemInfo.m_htItemInfo.Count > 0)
                {
                    // m_strItems is a ';'-separated list of keys into m_htItemInfo. A key missing
                    // from the table gives a null ColItemInfo; the resulting exception is logged,
                    // and the columns added so far stay.
                    string[] ms = operationManager.allOrderItemInfo.m_strItems.Split(new char[1] { ';' });
                                       
                    for(int j=0;j<ms.Length;j++)
                    {
                        ColItemInfo c = (ColItemInfo)operationManager.allOrderItemInfo.m_htItemInfo[ms[j]];
                        dgAllOrder.Columns.Add(ms[j], c.name);
                        dgAllOrder.Columns[ms[j]].MinimumWidth = c.width;
                        dgAllOrder.Columns[ms[j]].FillWeight = c.width;
                        dgAllOrder.Columns[ms[j]].DefaultCellStyle.Format = c.format;
                        dgAllOrder.Columns[ms[j]].DataPropertyName = ms[j];
                        // The first configured column is hidden and left out of the width sums; it
                        // is the cell 0 that ButSelAll toggles.
                        if (j == 0)
                        {
                            dgAllOrder.Columns[j].Visible=false;
                        }
                        else
                        {
                            intWidth = intWidth + c.width;
                            columnCount = columnCount + 1;
                        }
                    }

                    wid = intWidth;
                    // Keys "A;B;C" with widths 30, 80 and 120 hide A and give wid 200, columnCount
                    // 2 and columnWidth 100. A single key leaves columnCount 0, and the
                    // DivideByZeroException is logged after wid has already been set to 0.
                    columnWidth = wid / columnCount;
                    scrollBarH.SetPosition(wid, columnWidth);                                                                     
                }
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg(ex.ToString());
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
        /// Designer layout. panel1 with all the buttons starts invisible, and only BtnRevokeAll,
        /// BtnSelCode and ButSelAll have Click handlers; the public Cancel* methods are called
        /// directly. The control's Name is "MainPageR".
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.dgAllOrder.AllowUserToResizeRows = false;
            this.dgAllOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgAllOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgAllOrder.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgAllOrder.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgAllOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAllOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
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
            this.labChedan.Text = "在委托记录上用鼠标双击或回车即可撤单";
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
            this.Name = "MainPageR";
            this.Size = new System.Drawing.Size(1013, 542);
            this.Load += new System.EventHandler(this.MainPageR_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgAllOrder)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Signature matches dsAllOrder so FillAllOrder can pass it to Control.Invoke with the
        /// DataSet as the only argument.
        /// </summary>
        private delegate void FillOrder(System.Data.DataSet dt);
    }
   
}
