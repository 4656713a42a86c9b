/*
 * Lists pre-placed orders in a grid and lets the user delete or send the checked ones. Data comes
 * in through FillPreDelegateInfo, which the constructor registers as a callback on the shared
 * OperationManager. It is marshalled to the UI thread, gets a totals row, and has column names,
 * widths and visibility applied from preOrderItemInfo. Delete removes the checked ids from the XML
 * store. Send builds one OrderRequestVO per checked row, then a thread-pool worker submits the
 * orders, reports the result through messageCallBack, removes the ids that succeeded and clears
 * the checkboxes. Grid column 1 holds each row's id, and the TransactionsCode value "合计" marks the
 * totals row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Text;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select.SelectPreDelegate;
using System.Data;
using ToolsLibrary.util;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{


    public partial class PreDelegate : UserControl
    {

        /// <summary>
        /// Singleton shared with the rest of the client. The constructor replaces its
        /// selectPreDelegate callback, so fills go to the most recently constructed PreDelegate.
        /// </summary>
        TradeClientApp.Zenvovel.ISSUE.Operator.Manager.OperationManager operationManager = TradeClientApp.Zenvovel.ISSUE.Operator.Manager.OperationManager.GetInstance();

        public delegate void MessageCallBack(string result);
        /// <summary>
        /// Called by OrderPreDelegateThread through Invoke, so the MessageBox appears on the UI
        /// thread and not on the worker thread.
        /// </summary>
        public MessageCallBack messageCallBack;
        /// <summary>
        /// Sum of the widths of the visible configured columns, set by FillPreDelegate. It stays 0
        /// until the first fill, which stops dgPreDelegate_SizeChanged from resizing the scrollbar.
        /// </summary>
        private int wid;
        private int columnWidth;
        /// <summary>
        /// Ids of the rows being sent, in the same order as the order list handed to the worker.
        /// </summary>
        private string[] idColumns;

        public int Wid
        {
            get { return wid; }
            set { wid = value; }
        }
        public int ColumnWidth
        {
            get { return columnWidth; }
            set { columnWidth = value; }
        }
        /// <summary>
        /// 滚动条
        /// </summary>
        private ScrollBarH scrollBarH;

        
        /// <summary>
        /// Has the same signature as FillPreDelegate, so an instance of it can be passed to
        /// Control.Invoke together with the DataTable.
        /// </summary>
        public delegate void PreDelegateFill(DataTable dTable);
        /// <summary>
        /// 填充预埋委托数据委托
        /// </summary>
        public PreDelegateFill preDelegateFill;


        /// <summary>
        /// 构造
        /// </summary>
        public PreDelegate()
        {
            scrollBarH = new ScrollBarH();
            scrollBarH.Dock = DockStyle.Bottom;
            scrollBarH.BringToFront();
            this.Controls.Add(scrollBarH);
            InitializeComponent();
            // Movements of the custom scrollbar are passed on to dgPreDelegate_Scroll through
            // CallBack.
            scrollBarH.callBack += new ScrollBarH.CallBack(CallBack);
            // Plain assignment, so any handler registered earlier is replaced instead of added to.
            operationManager.selectPreDelegate.preDelegateCallBack = new TradeClientApp.Zenvovel.ISSUE.Operator.Select.SelectPreDelegate.PreDelegateCallBack(FillPreDelegateInfo);
            messageCallBack = new MessageCallBack(ShowMessage);
            // Creates the window handle at once, so Invoke calls from the query thread work even
            // before the control has been shown.
            this.CreateHandle();
        }

        void ShowMessage(string message)
        {
            MessageBox.Show(message, "委托信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 滚动条回调方法
        /// </summary>
        /// <param name="e"></param>
        public void CallBack(ScrollEventArgs e)
        {
            // The sender is null, which is harmless because dgPreDelegate_Scroll only reads e.
            dgPreDelegate_Scroll(null, e);
        }

        /// <summary>
        /// 等待控件句柄创建
        /// </summary>
        public void HandleCreated()
        {
            // Blocks the calling thread in 100 ms steps until the window handle exists, because
            // Invoke needs a handle. The constructor's CreateHandle normally makes this return at
            // once.
            while (!IsHandleCreated)
            {
                Thread.Sleep(100);
            }
        }

        public void FillPreDelegateInfo(DataTable dTable)
        {
            try
            {
                preDelegateFill = new PreDelegateFill(FillPreDelegate);
                HandleCreated();
                // Invoke runs FillPreDelegate on the UI thread and blocks until it finishes. An
                // exception thrown there comes back through Invoke and is only logged, not
                // rethrown.
                this.Invoke(preDelegateFill, dTable);
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("填充预埋委托错误"+ex.Message);
            }
        }


        /// <summary>
        /// 填充预埋委托信息
        /// </summary>
        /// <param name="dTable">预埋委托数据</param>
        public void FillPreDelegate(DataTable dTable)
        {
            int wid_colunmn = 0;
            int colunmn = 0;

            // The table is bound first because DataViewAddQueryF8Sum reads DataSource. Its new
            // AutoID column must also appear in the grid before it can be hidden.
            dgPreDelegate.DataSource = dTable;
            DataViewAddQueryF8Sum(dgPreDelegate);

            for (int i = 0; i < dgPreDelegate.Columns.Count; i++)
            {
                // Looks the column up by name. A column with no entry keeps its default settings
                // and stays visible, but its width is not counted in wid.
                ColItemInfo item = (ColItemInfo)operationManager.preOrderItemInfo.m_htItemInfo[dgPreDelegate.Columns[i].Name];
                if (item != null)
                {
                    dgPreDelegate.Columns[i].HeaderText = item.name;
                    dgPreDelegate.Columns[i].MinimumWidth = item.width;
                    dgPreDelegate.Columns[i].FillWeight = item.width;
                    dgPreDelegate.Columns[i].DefaultCellStyle.Format = item.format;

                    // Only sortID 1 makes the column sortable.
                    if (item.sortID == 1)
                    {
                        dgPreDelegate.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    else
                    {
                        //表格列的序号未存或者 值为-1
                        dgPreDelegate.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    // A configured column that is not in m_strItems is hidden, and only listed
                    // columns add to the width total.
                    if (!operationManager.preOrderItemInfo.m_strItems.Contains(dgPreDelegate.Columns[i].Name))
                    {
                        dgPreDelegate.Columns[i].Visible = false;
                    }
                    else
                    {
                        wid_colunmn += item.width;
                        colunmn += 1;
                    }
                    // Only column 0, the SelectFlag checkbox placed by the designer ahead of the
                    // bound columns, stays editable, and only when it has an item entry.
                    if (i ==0)
                    {
                        dgPreDelegate.Columns[i].ReadOnly = false;
                    }
                    else
                    {
                        dgPreDelegate.Columns[i].ReadOnly = true;
                    }
                }

            }
			this.wid = wid_colunmn;
            // Average width of the visible columns, for example 600 over 5 columns gives 120. If
            // no configured column is visible, colunmn stays 0 and the division throws, which ends
            // in FillPreDelegateInfo's catch.
            this.columnWidth = (wid / colunmn);
            scrollBarH.SetPosition(wid, columnWidth);
            // Leaves the totals row out of the count: 4 data rows plus the totals row gives 5 grid
            // rows and a PreOrderCount of 4.
            Global.PreOrderCount = dgPreDelegate.Rows.Count - 1 <= 0 ? 0 : dgPreDelegate.Rows.Count - 1;

        }

        /// <summary>
        /// 预埋委托计算数量和与填充自增字段
        /// </summary>
        /// <param name="dataGridView"></param>
        private void DataViewAddQueryF8Sum(DataGridView dataGridView)
        {
            if (dataGridView.DataSource == null)
            {
                return;
            }
            DataTable dt = (DataTable)dataGridView.DataSource;
            // With fewer than two rows no AutoID column and no totals row are added. Sorting then
            // falls back to the catch branch in dgPreDelegate_ColumnHeaderMouseClick.
            if (dt.Rows.Count < 2)
            {
                return;
            }
            //填充自增字段
            dt.Columns.Add("AutoID");
            //统计数量
            int m_InitVol1 = 0;

            foreach (DataRow row in dt.Rows)
            {
                // Qty must parse as an int, otherwise the exception ends in FillPreDelegateInfo's
                // catch. "AutoId" finds the "AutoID" column because DataTable column lookup falls
                // back to matching without case.
                m_InitVol1 += int.Parse(row["Qty"].ToString());
                row["AutoId"] = "1";
            }
            //填充合计数据
            DataRow rowSum = dt.NewRow();
            // This marker text is what select-all and DataBindingComplete use to recognise the
            // totals row.
            rowSum["TransactionsCode"] = "合计";
            // Counted before the totals row is added, so 3 data rows give "共3条".
            rowSum["CommodityCode"] = "共" + dt.Rows.Count + "条";
            rowSum["Qty"] = m_InitVol1;
            // Data rows have AutoID "1" and the totals row "2", so sorting by AutoID first keeps
            // the totals row last.
            rowSum["AutoID"] = "2";
            dt.Rows.Add(rowSum);

            //隐藏自增列
            dgPreDelegate.Columns["AutoId"].Visible = false;
            return;
        }

        /// <summary>
        /// 初始化语言
        /// </summary>
        private void InitializeText()
        {
            // Replaces the designer's fixed button texts with strings from the global resource
            // manager.
            BtnDelete.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonDel");
            BtnSelAll.Text = Global.M_ResourceManager.GetString("TradeStr_SelAll");
            BtnNoAll.Text = Global.M_ResourceManager.GetString("TradeStr_MainFormF3_AllNotCheck");
            BtnSend.Text = Global.M_ResourceManager.GetString("TradeStr_Send");
        }

        /// <summary>
        /// The designer hooks this and BtnSend_GotFocus to all four buttons, so they colour
        /// whichever button sent the event.
        /// </summary>
        private void BtnSend_LostFocus(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = Color.Black;
        }

        private void BtnSend_GotFocus(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = Color.Red;
        }

        private void BtnSelAll_Click(object sender, EventArgs e)
        {
            // Sets the border back to the designer's colour.
            BtnSelAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            for (int i = 0; i < dgPreDelegate.Rows.Count; i++)
            {
                // Checks every row except the totals row.
                if (dgPreDelegate.Rows[i].Cells["TransactionsCode"].Value.ToString() != "合计")
                {
                    dgPreDelegate.Rows[i].Cells[0].Value = true;
                }
            }
        }

        private void BtnNoAll_Click(object sender, EventArgs e)
        {
            BtnNoAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            for (int i = 0; i < dgPreDelegate.Rows.Count; i++)
            {
                // Clears every row, including the totals row.
                dgPreDelegate.Rows[i].Cells[0].Value = false;
            }
        }

        /// <summary>
        /// 删除预埋委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            BtnDelete.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            MessageForm messageBox;
            String retStr = "true";
            String isCheck = String.Empty;
            String retMes = String.Empty;
            
            // Walks bottom-up and collects the column-1 ids joined with "_". Rows with ids 7 and 3
            // give "3_7_", which becomes ["3","7"] after the trailing "_" is removed and the
            // string is split.
            for (int i = dgPreDelegate.Rows.Count - 1; i >= 0; i--)
            {
                // An unchecked cell can hold null, which is tested before the cast to bool.
                if ((dgPreDelegate["SelectFlag", i].Value != null) && (bool)(dgPreDelegate["SelectFlag", i].Value))
                {
                    isCheck = isCheck + dgPreDelegate.Rows[i].Cells[1].Value.ToString() + "_";
                }
            }
            if (!isCheck.Equals(""))
            {
                messageBox = new MessageForm("删除预埋委托信息提示", "确定要删除选定的预埋委托单吗？", 0);
                messageBox.Owner = this.ParentForm;
                messageBox.ShowDialog();
                messageBox.Dispose();
                if (messageBox.isOK)
                {
                    isCheck = isCheck.Remove(isCheck.Length - 1);
                    // DeleteXmlRows reports success by returning the string "true".
                    retStr = XmlPreDelegate.DeleteXmlRows("id", isCheck.Split('_'));
                    if (retStr.Equals("true"))
                    {
                        retMes = "删除成功！";
                    }
                    else
                    {
                        retMes = "删除失败！";
                    }
                    // Asks selectPreDelegate to query the list again whether the delete succeeded
                    // or failed.
                    operationManager.selectPreDelegate.QueryPreDelegateInfo(null);
                }
            }
            else
            {
                retMes = "请至少选择一条记录！";
            }
            // retMes is empty only when the user cancelled the confirmation, so no result box is
            // shown in that case.
            if (!retMes.Equals(""))
            {
                messageBox = new MessageForm("删除预埋委托结果", retMes, 1);
                messageBox.Owner = this.ParentForm;
                messageBox.ShowDialog();
                messageBox.Dispose();
            }


        }

        private void dgPreDelegate_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgPreDelegate.Rows.Count; i++)
            {
                // Colours the totals row pink and makes it read-only, so its checkbox cannot be
                // ticked.
                if (dgPreDelegate.Rows[i].Cells["TransactionsCode"].Value.ToString().Trim() == "合计")
                {
                    dgPreDelegate.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                    dgPreDelegate.Rows[i].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgPreDelegate_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataTable dtSource = (DataTable)dgPreDelegate.DataSource;
            try
            {
                // Sorts by AutoID ascending first so the totals row stays last, then by the
                // clicked column. Without an AutoID column the assignment throws, and the catch
                // sorts by the clicked column alone.
                dtSource.DefaultView.Sort = " AutoID ASC, " + dgPreDelegate.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
            }
            catch (Exception)
            {
                dtSource.DefaultView.Sort = " " + dgPreDelegate.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
            }
            finally
            {
                // Flips the shared Global.m_order after every click, so the next click sorts the
                // other way.
                if (Global.m_order == " ASC ")
                    Global.m_order = " Desc ";
                else Global.m_order = " ASC ";
            }
        }

        /// <summary>
        /// 水平滚动条滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgPreDelegate_Scroll(object sender, ScrollEventArgs e)
        {
            // Only horizontal movement is applied; vertical scrolling is left to the grid itself.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                dgPreDelegate.HorizontalScrollingOffset = e.NewValue;
            }
        }

        /// <summary>
        /// 表单大小改变   adjustWidth
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgPreDelegate_SizeChanged(object sender, EventArgs e)
        {
            // After a resize, keeps the scrollbar matched to the stored total and average column
            // widths.
            if (scrollBarH != null && wid != 0)
            {
                //列宽不变
                scrollBarH.SetPosition(wid, columnWidth);
            }
        }

        /// <summary>
        /// 发送预埋委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSend_Click(object sender, EventArgs e)
        {
            BtnSend.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            MessageForm messageBox;

            ArrayList orderArr = new ArrayList();

            string isCheck = String.Empty;
            int maxCount;

            // Caps the number sent at Global.PreOrderMaxCount. With more than one row, the last
            // row is the totals row and is not counted: 6 rows with a maximum of 3 gives 3.
            if (dgPreDelegate.Rows.Count == 1)
            {
                maxCount = (dgPreDelegate.Rows.Count > Global.PreOrderMaxCount) ? Global.PreOrderMaxCount : dgPreDelegate.Rows.Count;
            }
            else
            {
                maxCount = (dgPreDelegate.Rows.Count - 1 > Global.PreOrderMaxCount) ? Global.PreOrderMaxCount : dgPreDelegate.Rows.Count - 1;
            }
            for (int i = 0; i <= dgPreDelegate.Rows.Count - 1; i++)
            {
                // Checked rows beyond maxCount are skipped without notice. orderArr and isCheck
                // grow together, so order i and id i belong to the same row.
                if ((dgPreDelegate["SelectFlag", i].Value != null) && (bool)(dgPreDelegate["SelectFlag", i].Value)
                    && (orderArr.Count < maxCount))
                {
                    OrderRequestVO order = new OrderRequestVO();
                    order.UserID = TradeClientApp.Zenvovel.ISSUE.Library.Global.UserID;
                    order.CustomerID = dgPreDelegate["TransactionsCode", i].Value.ToString();
                    // The buy/sell text and the O_L text are turned into short codes through the
                    // lookup arrays in Global.
                    order.BuySell = Global.StrToShort(Global.BuySellStrArr, dgPreDelegate["B_S", i].Value.ToString());
                    order.MarketID = dgPreDelegate["MarKet", i].Value.ToString();
                    order.CommodityID = dgPreDelegate["commodityCode", i].Value.ToString();
                    order.Price = Tools.StrToDouble(dgPreDelegate["price", i].Value.ToString());
                    order.Quantity = Tools.StrToLong(dgPreDelegate["qty", i].Value.ToString());
                    order.SettleBasis = Global.StrToShort(Global.SettleBasisStrArr, dgPreDelegate["O_L", i].Value.ToString());
                    order.LPrice = Tools.StrToDouble(dgPreDelegate["LPrice", i].Value.ToString());
                    order.CloseMode = Tools.StrToShort(dgPreDelegate["CloseMode", i].Value.ToString());
                    order.TimeFlag = Tools.StrToShort(dgPreDelegate["TimeFlag", i].Value.ToString());
                    order.BillType = 0;
                    orderArr.Add(order);
                    isCheck = isCheck + dgPreDelegate.Rows[i].Cells[1].Value.ToString() + "_";
                }
            }
            if (!isCheck.Equals(""))
            {
                messageBox = new MessageForm("委托操作", "确定提交所选预埋委托吗？", 0);
                messageBox.Owner = this.ParentForm;
                messageBox.ShowDialog();
                messageBox.Dispose();
                if (messageBox.isOK)
                {
                    isCheck = isCheck.Remove(isCheck.Length - 1);
                    idColumns = isCheck.Split('_');
                    // The confirmation runs on the UI thread, but the blocking order calls run on
                    // a thread-pool thread. The orders and ids are passed together in one
                    // object[].
                    ThreadPool.QueueUserWorkItem(new WaitCallback(OrderPreDelegateThread), new object[] { orderArr, idColumns });

                }
            }
            else
            {
                messageBox = new MessageForm("委托", "请至少选择一条记录！", 1);
                messageBox.Owner = this.ParentForm;
                messageBox.ShowDialog();
                messageBox.Dispose();
            }
        }

        /// <summary>
        /// 发送预埋委托
        /// </summary>
        /// <param name="_orderArr"></param>
        private void OrderPreDelegateThread(object _orderArr)
        {
            string loseMsg = string.Empty;
            string successMsg = string.Empty;
            List<OrderRequestVO> orderSuc = new List<OrderRequestVO>();
            List<OrderRequestVO> orderFail = new List<OrderRequestVO>();
            ArrayList idArr = new ArrayList();
            // Unpacks the arguments in the same order BtnSend_Click packed them: orders first,
            // then ids.
            object[] args = (object[])_orderArr;
            ArrayList arr = (ArrayList)args[0];
            string[] idColumns = (string[])args[1];
            ResponseVO[] retVal = new ResponseVO[arr.Count];

            for (int i = 0; i < arr.Count; i++)
            {
                OrderRequestVO order = (OrderRequestVO)arr[i];
                // Sends the orders one at a time; a RetCode of 0 counts as success.
                retVal[i] = operationManager.dataProcess.Order(order);
                if (retVal[i].RetCode == 0)
                {
                    Global.IsOrderRefresh = true;
                    successMsg = successMsg + "预埋单号" + idColumns[i].ToString();
                    orderSuc.Add(order);
                    idArr.Add(idColumns[i]);
                }
                else
                {
                    loseMsg = loseMsg + "预埋单号" + idColumns[i].ToString();
                    orderFail.Add(order);
                }
            }
            // Exactly one of the three messages is shown whenever at least one order was sent.
            // Invoke holds the worker until the user closes the MessageBox.
            if ((orderSuc.Count > 0) && (orderFail.Count > 0))
            {
                this.Invoke(this.messageCallBack, successMsg + "委托成功\r\n" + loseMsg + "委托失败");
            }
            if ((orderSuc.Count > 0) && (orderFail.Count == 0))
            {
                this.Invoke(this.messageCallBack, successMsg + "委托成功");
            }
            if ((orderFail.Count > 0) && (orderSuc.Count == 0))
            {
                this.Invoke(this.messageCallBack, loseMsg + "委托失败");
            }
            if (idArr.Count > 0)//预埋刷新一下datagridview
            {
                // Only ids whose orders succeeded are removed from the XML store, so failed ones
                // stay in the list.
                XmlPreDelegate.DeleteXmlRows("id", (string[])idArr.ToArray(typeof(string)));
                operationManager.selectPreDelegate.QueryPreDelegateInfo(null);
            }
            // Clears the checkboxes on the UI thread through Invoke when the handle exists.
            if (this.IsHandleCreated)
                this.Invoke(new MethodInvoker(delegate { BtnNoAll_Click(null, null); }));
            else
                BtnNoAll_Click(null, null);
        }

    }
}
