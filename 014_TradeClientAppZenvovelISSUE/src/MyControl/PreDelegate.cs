/*
 * Shows stored pre-placed orders in a grid and lets the user delete them or submit them as live
 * orders. SelectPreDelegate hands each query result to FillPreDelegateInfo, which moves the work
 * to the UI thread. FillPreDelegate then binds the table, appends a 合计 summary row when there are
 * two or more rows, and applies per-column headings, formats, sorting and visibility from
 * operationManager.preOrderItemInfo. Rows are picked through the SelectFlag check box column.
 * Delete removes the picked ids through XmlPreDelegate, while Send builds one OrderRequestVO per
 * picked row and submits them on a thread-pool thread, deleting only the accepted ones; both paths
 * then ask SelectPreDelegate to query again. A separate ScrollBarH docked at the bottom drives the
 * grid's horizontal offset, and SetScrollBar recalculates its range after every fill, sort and
 * resize.
 */
#region 引用命名空间
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ToolsLibrary.util;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;
using static TradeClientApp.Zenvovel.ISSUE.Operator.Select.SelectPreDelegate;
using TradeInterface.Zenvovel.ISSUE.DataVO;
#endregion
namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 预埋挂单类
    /// </summary>
    public partial class PreDelegate : UserControl
    {
        /// <summary>
        /// Assigned to ShowMessage in the constructor; the field is public, so outside code may
        /// call or replace it.
        /// </summary>
        public delegate void MessageCallBack(string result);//消息回调委托
        public MessageCallBack messageCallBack;//消息回调

        /// <summary>
        /// The shared OperationManager instance; the column settings, the query object and
        /// dataProcess are all reached through it.
        /// </summary>
        private OperationManager operationManager = OperationManager.GetInstance();//业务管理类对象

        /// <summary>
        /// wid is the sum of the visible columns' current widths, and columnWidth is the control
        /// width divided by the visible column count; SetScrollBar sets both and passes them to
        /// scrollBarH.
        /// </summary>
        private int wid;
        private int columnWidth;

        /// <summary>
        /// 栏目总宽度
        /// </summary>
        public int Wid
        {
            get { return wid; }
            set { wid = value; }
        }

        /// <summary>
        /// 栏目宽度
        /// </summary>
        public int ColumnWidth
        {
            get { return columnWidth; }
            set { columnWidth = value; }
        }

        /// <summary>
        /// Custom horizontal bar; its callBack is wired to CallBack, which moves the grid's
        /// horizontal offset.
        /// </summary>
        private ScrollBarH scrollBarH;

        /// <summary>
        /// 预埋挂单填充委托
        /// </summary>
        /// <param name="dTable"></param>
        public delegate void PreDelegateFill(DataTable dTable);
        /// <summary>
        /// Rebuilt on every FillPreDelegateInfo call and handed to Invoke so that FillPreDelegate
        /// runs on the UI thread.
        /// </summary>
        public PreDelegate.PreDelegateFill preDelegateFill;

        /// <summary>
        /// Ids of the rows picked in the last Send, index-aligned with the request list passed to
        /// OrderPreDelegateThread.
        /// </summary>
        private string[] idColumns = null;

        /// <summary>
        /// 用户控件预埋挂单构造函数
        /// </summary>
        public PreDelegate()
        {
            // The scroll bar is sent to the back after InitializeComponent, so it is docked at the
            // bottom beneath the grid and the button panel.
            scrollBarH = new ScrollBarH();
            scrollBarH.Dock = DockStyle.Bottom;
            scrollBarH.BringToFront();
            this.Controls.Add(scrollBarH);
            InitializeComponent();
            scrollBarH.SendToBack();
            scrollBarH.callBack += new ScrollBarH.CallBack(CallBack);
            // This is an assignment, not +=, so the last PreDelegate constructed replaces any
            // earlier receiver of query results.
            operationManager.selectPreDelegate.preDelegateCallBack = new SelectPreDelegate.PreDelegateCallBack(FillPreDelegateInfo);
            messageCallBack = new MessageCallBack(ShowMessage);
            // Forces the window handle now, so Invoke in FillPreDelegateInfo can marshal even
            // before the control is first shown.
            this.CreateHandle();
        }


        /// <summary>
        /// 消息弹出框
        /// </summary>
        /// <param name="message"></param>
        private void ShowMessage(string message)
        {
            MessageBox.Show(message, "挂单信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Forwards bar events with a null sender; dgPreDelegate_Scroll acts only on horizontal
        /// ones.
        /// </summary>
        public void CallBack(ScrollEventArgs e)
        {
            dgPreDelegate_Scroll(null, e);
        }

        #region 控件填充

        /// <summary>
        /// Blocks the calling thread, checking every 100 ms, until the window handle exists or the
        /// control is disposed. If neither happens, this loop does not return.
        /// </summary>
        public void HandleCreated()
        {
            while (!this.IsHandleCreated && !this.IsDisposed)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 填充预埋挂单信息
        /// </summary>
        public void FillPreDelegateInfo(DataTable dTable)
        {
            // Can be called from any thread; Invoke blocks until FillPreDelegate has finished on
            // the UI thread, and any exception from either step is logged here and not rethrown.
            try
            {
                preDelegateFill = new PreDelegateFill(FillPreDelegate);
                HandleCreated();
                this.Invoke(preDelegateFill, new object[] { dTable });
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("填充预埋挂单错误" + ex.Message);
            }
        }

        public void FillPreDelegate(DataTable dTable)
        {
            int AllWidth = 0;
            int ShowCount = 0;
            dgPreDelegate.DataSource = dTable;
            // Must follow the DataSource assignment, because the summary routine reads the table
            // back from the grid and hides the grid column generated for AutoID.
            DataViewAddQueryF8Sum(dgPreDelegate);
            for (int i = 0; i < dgPreDelegate.Columns.Count; i++)
            {
                // Keyed by column name; a column with no entry is skipped and keeps all its
                // default settings, including visibility and ReadOnly.
                ColItemInfo ht = (ColItemInfo)operationManager.preOrderItemInfo.m_htItemInfo[dgPreDelegate.Columns[i].Name];
                if (ht == null)
                    continue;
                else
                {
                    dgPreDelegate.Columns[i].HeaderText = ht.name;
                    dgPreDelegate.Columns[i].MinimumWidth = ht.width;
                    // MinimumWidth and FillWeight both come from the configured width.
                    dgPreDelegate.Columns[i].FillWeight = ht.width;
                    dgPreDelegate.Columns[i].DefaultCellStyle.Format = ht.format;

                    // Only sortID 1 lets the grid sort the column itself; every other value makes
                    // it not sortable.
                    if (ht.sortID == 1)
                        dgPreDelegate.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                    else
                        dgPreDelegate.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                    // A configured column is shown only if its name is also listed in m_strItems.
                    if (!operationManager.preOrderItemInfo.m_strItems.Contains(dgPreDelegate.Columns[i].Name))
                        dgPreDelegate.Columns[i].Visible = false;
                    else
                    {
                        AllWidth += ht.width;
                        ShowCount++;
                    }

                    // Only column 0 stays editable; the designer adds SelectFlag before binding
                    // generates the data columns, so that is the check box column.
                    if (i == 0)
                        dgPreDelegate.Columns[i].ReadOnly = false;
                    else
                        dgPreDelegate.Columns[i].ReadOnly = true;
                }
            }

            // Excludes the summary row: 3 data rows plus 合计 make 4 grid rows and a count of 3, and
            // an empty grid gives -1, clamped to 0.
            GlobalPend.PreOrderCount = dgPreDelegate.Rows.Count - 1 <= 0 ? 0 : dgPreDelegate.Rows.Count - 1;
            SetScrollBar(dgPreDelegate);
        }

        /// <summary>
        /// Reads each visible column's current Width rather than the configured width. For example,
        /// a control width of 696 with 6 visible columns gives a columnWidth of 116; with no
        /// visible columns, columnWidth keeps its previous value.
        /// </summary>
        public void SetScrollBar(DataGridView dg)
        {
            int AllWidth = 0;
            int ShowCount = 0;
            for (int i = 0; i < dg.Columns.Count; i++)
            {
                if (dg.Columns[i].Visible)
                {
                    AllWidth += dg.Columns[i].Width;
                    ShowCount++;
                }
            }

            wid = AllWidth;
            if (ShowCount > 0)
            {
                columnWidth = this.Width / ShowCount;
            }

            scrollBarH.SetPosition(wid, columnWidth, dg);
        }


        /// <summary>
        /// Appends a 合计 row that sums Qty and counts the data rows, and tags every row in a new
        /// AutoID column, "1" for data and "2" for the summary, so header sorts can keep the
        /// summary last. The table needs TransactionsCode, CommodityCode and Qty columns.
        /// </summary>
        private void DataViewAddQueryF8Sum(DataGridView dataGridView)
        {

            if (dataGridView.DataSource == null)
                return;

            DataTable dataTable = (DataTable)dataGridView.DataSource;
            // With fewer than 2 rows, neither the summary row nor the AutoID column is added.
            if (dataTable.Rows.Count < 2)
            {
                return;
            }

            // Columns.Add throws if the table already has an AutoID column, so each table must
            // pass through here only once.
            dataTable.Columns.Add("AutoID");
            int rowscount = 0;

            foreach (DataRow dr in dataTable.Rows)
            {
                // int.Parse throws on an empty or non-integer Qty, and FillPreDelegateInfo then
                // logs the exception. For example, Qty values of 3 and 5 give a summary Qty of 8.
                rowscount += int.Parse(dr["Qty"].ToString());
                dr["AutoId"] = "1";
            }
            DataRow newrow = dataTable.NewRow();

            newrow["TransactionsCode"] = "合计";
            // Rows.Count is read before the summary row is added, so two data rows give 共2条.
            newrow["CommodityCode"] = "共" + dataTable.Rows.Count + "条";
            newrow["Qty"] = rowscount;
            newrow["AutoID"] = "2";
            dataTable.Rows.Add(newrow);
            dgPreDelegate.Columns["AutoId"].Visible = false;
        }

        #endregion

        #region 初始化
        /// <summary>
        /// 页面显示语言变换
        /// </summary>
        private void InitializeText()
        {
            // Replaces the designer's fixed button captions with strings from
            // GlobalPend.M_ResourceManager.
            BtnDelete.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_ButtonDel");
            BtnSelAll.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SelAll");
            BtnNoAll.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_MainFormF3_AllNotCheck");
            BtnSend.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Send");
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// The designer wires all four buttons to these two handlers: the text turns red while a
        /// button has focus and black after it loses focus.
        /// </summary>
        private void BtnSend_LostFocus(object sender, EventArgs e)
        {
            ((Button)sender).ForeColor = Color.Black;
        }

        private void BtnSend_GotFocus(object sender, EventArgs e)
        {
            ((Button)sender).ForeColor = Color.Red;
        }

        private void BtnSelAll_Click(object sender, EventArgs e)
        {
            BtnSelAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            for (int i = 0; i < dgPreDelegate.Rows.Count; i++)
            {
                // The summary row is skipped so it is never picked; every row needs a non-null
                // TransactionsCode value here.
                if (dgPreDelegate.Rows[i].Cells["TransactionsCode"].Value.ToString() == "合计")
                    continue;
                else
                    dgPreDelegate.Rows[i].Cells[0].Value = true;
            }
        }

        private void BtnNoAll_Click(object sender, EventArgs e)
        {
            BtnNoAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            // Clears every row, including the summary; OrderPreDelegateThread also calls this with
            // null arguments, which it never reads.
            for (int i = 0; i < dgPreDelegate.Rows.Count; i++)
            {
                dgPreDelegate.Rows[i].Cells[0].Value = false;
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            BtnDelete.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            string isSucc = "true";
            string number = string.Empty;
            MessageForm _messageForm;
            string result = string.Empty;

            #region 取删除项
            // Walks the rows bottom-up and joins the Cells[1] value of each picked row with "_".
            // For example, picked ids 7 and 9 give "9_7_", which is trimmed and split into
            // ["9","7"], so ids must not contain "_".
            for (int k = dgPreDelegate.Rows.Count - 1; k >= 0; k--)
            {
                //如果是复选框类则判断是不是选中的
                if (dgPreDelegate["SelectFlag", k].Value != null && (bool)dgPreDelegate["SelectFlag", k].Value)
                {
                    number += dgPreDelegate.Rows[k].Cells[1].Value.ToString() + "_";    //将选中的编号都取下来
                }
            }
            #endregion

            #region 检查取到的项
            // An empty string means no row was picked.
            if (!number.Equals(""))
            {
                _messageForm = new MessageForm("删除预埋挂单信息提示", "确定要删除选定的预埋挂单吗？", 0);
                _messageForm.Owner = this.ParentForm;
                _messageForm.ShowDialog();
                _messageForm.Dispose();
                // If the user declines, result stays empty and no second dialog appears.
                if (_messageForm.isOK)
                {
                    number = number.Remove(number.Length - 1);
                    string[] array = number.Split('_');
                    // Only the exact string "true" counts as success; the list is queried again
                    // whatever the outcome.
                    isSucc = XmlPreDelegate.DeleteXmlRows("id", array);
                    if (isSucc.Equals("true"))
                    {
                        result = "删除成功！";
                    }
                    else
                    {
                        result = "删除失败！";
                    }
                    operationManager.selectPreDelegate.QueryPreDelegateInfo(null);
                }
            }
            else
            {
                result = "请至少选择一条记录！";
            }

            if (!result.Equals(""))
            {
                _messageForm = new MessageForm("删除预埋挂单结果", result, 1);
                _messageForm.Owner = this.ParentForm;
                _messageForm.ShowDialog();
                _messageForm.Dispose();
            }
            #endregion


        }


        /// <summary>
        /// 设置预埋挂单颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgPreDelegate_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Every 合计 row is painted pink and made read-only, so its check box cannot be ticked
            // by hand.
            for (int i = 0; i < dgPreDelegate.Rows.Count; i++)
            {
                if (dgPreDelegate.Rows[i].Cells["TransactionsCode"].Value.ToString().Trim() == "合计")
                {
                    dgPreDelegate.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;
                    dgPreDelegate.Rows[i].ReadOnly = true;
                }
            }
        }

        private void dgPreDelegate_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataTable dt = (DataTable)dgPreDelegate.DataSource;
            if (dt == null) return;
            // AutoID ASC comes first so data rows ("1") always stay ahead of the summary ("2") in
            // either direction. When the table has no AutoID column, setting Sort throws and the
            // catch sorts by the clicked column alone.
            try
            {
                //首先按照自动ID排序，然后按照用户选择排序
                dt.DefaultView.Sort = " AutoID ASC, " + dgPreDelegate.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;

            }
            catch (Exception)
            {
                dt.DefaultView.Sort = " " + dgPreDelegate.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            finally
            {
                // The shared GlobalPend.m_order flips on every click, even when the first Sort
                // fails, so the next click sorts the other way: " ASC " becomes " Desc ", and any
                // other value becomes " ASC ".
                if (GlobalPend.m_order == " ASC ")
                    GlobalPend.m_order = " Desc ";
                else
                    GlobalPend.m_order = " ASC ";
            }
            SetScrollBar(dgPreDelegate);
        }

        private void dgPreDelegate_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // NewValue can come from the grid's own scroll or from scrollBarH through
                // CallBack.
                dgPreDelegate.HorizontalScrollingOffset = e.NewValue;
            }
        }
        #endregion

        private void dgPreDelegate_SizeChanged(object sender, EventArgs e)
        {
            SetScrollBar(dgPreDelegate);
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
            BtnSend.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);

            MessageForm _messageForm;
            ArrayList _arrayList = new ArrayList();
            string result = string.Empty;
            int iMaxPreOrderCount;

            // The cap leaves out the summary row, while a lone row has no summary and counts as it
            // is. For example, 5 data rows plus 合计 with a PreOrderMaxCount of 3 give a cap of 3:
            // only the first 3 picked rows in grid order are sent, and later picks are ignored.
            if (dgPreDelegate.Rows.Count == 1)
            {
                iMaxPreOrderCount = dgPreDelegate.Rows.Count > GlobalPend.PreOrderMaxCount ? GlobalPend.PreOrderMaxCount : dgPreDelegate.Rows.Count;
            }
            else
            {
                iMaxPreOrderCount = dgPreDelegate.Rows.Count - 1 > GlobalPend.PreOrderMaxCount ? GlobalPend.PreOrderMaxCount : dgPreDelegate.Rows.Count - 1;
            }

            #region 取挂单项
            for (int i = 0; i <= dgPreDelegate.Rows.Count - 1; i++)
            {
                //如果是复选框类则判断是不是选中的
                if (dgPreDelegate["SelectFlag", i].Value != null && (bool)dgPreDelegate["SelectFlag", i].Value
                    && _arrayList.Count < iMaxPreOrderCount)
                {
                    OrderRequestVO _request = new OrderRequestVO();

                    _request.UserID = GlobalPend.UserID;
					// Each named column must exist in the bound table; the cell text is converted
					// through the GlobalPend and Tools helpers.
					_request.CustomerID = dgPreDelegate["TransactionsCode", i].Value.ToString();
					_request.BuySell = GlobalPend.StrToShort(GlobalPend.BuySellStrArr, dgPreDelegate["B_S", i].Value.ToString());
					_request.MarketID = dgPreDelegate["MarKet", i].Value.ToString();
					_request.CommodityID = dgPreDelegate["commodityCode", i].Value.ToString();
					_request.Price = Tools.StrToDouble(dgPreDelegate["price", i].Value.ToString());
					_request.Quantity = Tools.StrToLong(dgPreDelegate["qty", i].Value.ToString());
					_request.SettleBasis = GlobalPend.StrToShort(GlobalPend.SettleBasisStrArr, dgPreDelegate["O_L", i].Value.ToString());
					_request.LPrice = Tools.StrToDouble(dgPreDelegate["LPrice", i].Value.ToString());
					_request.CloseMode = Tools.StrToShort(dgPreDelegate["CloseMode", i].Value.ToString());
					_request.TimeFlag = Tools.StrToShort(dgPreDelegate["TimeFlag", i].Value.ToString());
					_request.BillType = 0;

                    _arrayList.Add(_request);
                    // The id is appended in the same iteration as its request, so idColumns[i]
                    // later matches request i.
                    result = result + dgPreDelegate.Rows[i].Cells[1].Value.ToString() + "_";
                }
            }
            #endregion

            #region 检查取到的项
            if (!result.Equals(""))
            {
                _messageForm = new MessageForm("挂单操作", "确定提交所选预埋挂单吗？", 0);
                _messageForm.Owner = this.ParentForm;
                _messageForm.ShowDialog();
                _messageForm.Dispose();
                if (_messageForm.isOK)
                {
                    result = result.Remove(result.Length - 1);
                    idColumns = result.Split('_');
                    // Submission runs on a thread-pool thread so the UI stays responsive; the
                    // requests and ids travel together in the state array.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(OrderPreDelegateThread), new object[] { _arrayList, idColumns });

                }
            }
            else
            {
                _messageForm = new MessageForm("挂单", "请至少选择一条记录！", 1);
                _messageForm.Owner = this.ParentForm;
                _messageForm.ShowDialog();
                _messageForm.Dispose();
            }
            #endregion

        }

        #region 挂单处理函数
        /// <summary>
        /// 预埋挂单线程
        /// </summary>
        private void OrderPreDelegateThread(object _orderArr)
        {
            // Sends each request in turn through dataProcess.Order and counts RetCode 0 as
            // accepted.
            string strreason = GlobalPend.M_ResourceManager.GetString("TradeStr_reason");
            string ErrorInfo = string.Empty;
            string delidstring = string.Empty;
            List<OrderRequestVO> _successRequest = new List<OrderRequestVO>();  // 挂单成功的信息
            List<OrderRequestVO> _failRequest = new List<OrderRequestVO>();     // 挂单失败的信息
            ArrayList _arrayList = new ArrayList();
            object[] state = (object[])_orderArr;
            ArrayList _orderArr2 = (ArrayList)state[0];
            string[] idColumns = (string[])state[1];
            ResponseVO[] responses = new ResponseVO[_orderArr2.Count];
            for (int i = 0; i < _orderArr2.Count; i++)
            {
                OrderRequestVO _orderArr1 = (OrderRequestVO)_orderArr2[i];
                responses[i] = operationManager.dataProcess.Order(_orderArr1);
                if (responses[i].RetCode == 0)
                {
                    // Set whenever any order is accepted; the flag is shared through GlobalPend.
                    GlobalPend.IsOrderRefresh = true;
                    delidstring = delidstring + "预埋单号" + idColumns[i].ToString();
                    _successRequest.Add(_orderArr1);
                    _arrayList.Add(idColumns[i]);
                }
                else
                {
                    // Each failure appends text such as "  预埋单号12挂单失败 ", followed by the reason
                    // label and the response's RetMessage.
                    ErrorInfo += "  预埋单号" + idColumns[i].ToString() + "挂单失败 " + strreason + responses[i].RetMessage;
                    _failRequest.Add(_orderArr1);
                }

            }
            // Together, the two branches show the error text whenever at least one order failed;
            // if every order succeeds, nothing is shown here.
            if (_successRequest.Count > 0 && _failRequest.Count > 0)
            {
                OperationManager.GetInstance().setStatusStrip(ErrorInfo, GlobalPend.ErrorColor, true);
            }
            else if (_failRequest.Count > 0 && _successRequest.Count == 0)
            {
                OperationManager.GetInstance().setStatusStrip(ErrorInfo, GlobalPend.ErrorColor, true);
            }
            // Only accepted ids are removed from the stored list, so failed rows remain for
            // another attempt; the list is then queried again.
            if (_arrayList.Count > 0)
            {
                XmlPreDelegate.DeleteXmlRows("id", (string[])_arrayList.ToArray(typeof(string)));
                operationManager.selectPreDelegate.QueryPreDelegateInfo(null);
            }
            // Clears all check boxes after submission, whatever the outcome, on the UI thread
            // once the page has a window.
            if (this.IsHandleCreated)
                this.BeginInvoke(new EventHandler(BtnNoAll_Click), null, EventArgs.Empty);
            else
                BtnNoAll_Click(null, null);
        }

        #endregion


    }
}
