/*
 * Shows holding details in a read-only grid built from the configured column list, keeps a
 * computed total row at the bottom, and drives a custom horizontal scroll bar. The constructor
 * registers FillHoldingDetailInfo as the holding-detail callback and forces a handle, so each
 * delivered DataSet can go through Invoke to FillHoldingDetail, which rebuilds the total and
 * rebinds; DataBindingComplete then recolours that row. Load builds the columns and their widths
 * for the scroll bar, whose offsets come back through CallBack into dgHolding_Scroll.
 * Double-clicking a data row passes its contract code and quantity to the order operator.
 */
#region
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;
#endregion

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 会员订货详细信息页面
    /// </summary>
    public partial class Holding : UserControl
    {
        #region 变量

        /// <summary>
        /// Sum of the configured column widths in pixels, set by AddHoldingDetailColumn; it stays 0
        /// until the columns are built, which makes dgHolding_SizeChanged skip the scroll bar.
        /// </summary>
        private int wid;
        /// <summary>
        /// Average column width, the total width divided by the column count; passed to the scroll
        /// bar to size one click step.
        /// </summary>
        private int columnWidth;
        /// <summary>
        /// Custom bar docked at the bottom; it moves the grid by setting the grid's horizontal
        /// offset rather than through the grid's own scroll bar.
        /// </summary>
        private ScrollBarH scrollBarH;
        /// <summary>
        /// Called on a double-click only when the current page is neither the two-way nor the sell
        /// order page, so it must be assigned before such a click.
        /// </summary>
        public CellDoubleClickCallBack cellDoubleClickCallBack;
        /// <summary>
        /// Rebuilt on every fill and passed to Invoke so FillHoldingDetail runs on the control's
        /// thread.
        /// </summary>
        public HoldingDetail holdingDetail;

        #endregion

        /// <summary>
        /// Instance returned by OperationManager.GetInstance(); it supplies the column
        /// configuration, the current page, the holding query and the order operator.
        /// </summary>
        private OperationManager operationManager = OperationManager.GetInstance();

        #region 属性

        /// <summary>
        /// 宽度
        /// </summary>
        public int Wid
        {
            get { return wid; }
            set { wid = value; }
        }
        /// <summary>
        /// 列宽度
        /// </summary>
        public int ColumnWidth
        {
            get { return columnWidth; }
            set { columnWidth = value; }
        }
        #endregion

        /// <summary>
        /// The scroll bar is added before InitializeComponent adds the grid. The handle is created
        /// at the end so FillHoldingDetailInfo can Invoke before the control is shown, and the
        /// callback assignment replaces any handler set earlier on selectHolding.
        /// </summary>
        public Holding()
        {
            scrollBarH = new ScrollBarH();
            scrollBarH.Dock = DockStyle.Bottom;
            scrollBarH.BringToFront();
            Controls.Add(scrollBarH);
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //订货详细信息回调
            operationManager.selectHolding.holdingDetailCallBack = new SelectHolding.HoldingDetailCallBack(
                FillHoldingDetailInfo);

            scrollBarH.callBack += new ScrollBarH.CallBack(CallBack);
            //自动生成句柄
            CreateHandle();
        }
        /// <summary>
        /// Forwards with a null sender; dgHolding_Scroll reads only the orientation and NewValue.
        /// </summary>
        public void CallBack(ScrollEventArgs e)
        {
            dgHolding_Scroll(null, e);
        }
        /// <summary>
        /// 填充订货详细信息
        /// </summary>
        /// <param name="ds"></param>
        public void FillHoldingDetailInfo(DataSet ds)
        {
            try
            {
                // HandleCreated blocks until the handle exists, since Invoke needs one; Invoke
                // then runs FillHoldingDetail on the control's thread and waits, so exceptions it
                // throws, such as from a zero column count, reach the catch below and are only
                // logged.
                holdingDetail = new HoldingDetail(FillHoldingDetail);
                HandleCreated();
                Invoke(holdingDetail, new object[] {ds});
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("填充订货详细信息错误：" + ex.Message);
            }
        }

        /// <summary>
        /// 填充订货详细信息表格
        /// </summary>
        /// <param name="holdingDetailDataSet"></param>
        public void FillHoldingDetail(DataSet holdingDetailDataSet)
        {
            // The view is created, but the totals are computed on the table's DefaultView, the
            // view a grid bound to the table shows, so the sort set there applies to the grid.
            DataView tradeDataView = new DataView(holdingDetailDataSet.Tables["HoldingDetail"]);
            DataViewAddDetailHoldingSum(tradeDataView.Table.DefaultView);
            dgHolding.DataSource = tradeDataView.Table;
            // Uses the grid's column count; with no columns this divides by zero and the caller
            // logs the exception.
            columnWidth = wid / dgHolding.Columns.Count;
        }
        /// <summary>
        /// 添加订货合计方法
        /// </summary>
        /// <param name="dataView">订货数据表视图</param>
        private void DataViewAddDetailHoldingSum(DataView dataView)
        {
            //移除合计行，重新计算
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityID"].ToString() == "合计")
            {
                // When the total row is last, as the AutoID sort leaves it, only that row is
                // removed.
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                // Otherwise every row is checked for a total row, for views not yet sorted with it
                // last.
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityID"].ToString() == "合计")
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            // A total is added only for two or more data rows; a single row or an empty table gets
            // none.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;

                int totalOpenCount = 0;
                int totalInitOpen = 0;
                double sumMargin = 0;

                // AutoID is a sort key added to the bound table on first use: data rows get 1 and
                // the total row 100, so sorting on AutoID first keeps the total last.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof (int)));
                }

                #region 计算各项合计
                //计算各项合计
                for (int i = 0; i < dataView.Count; i++)
                {
                    dataView[i].Row["AutoID"] = 1;
                    // Values are parsed from their text, so an empty or non-numeric cell throws
                    // out of this method. Example: GoodsQty 10 and 5, Cur_Open 4 and 3, Margin
                    // 1200.5 and 300 give 15, 7 and 1500.5.
                    totalOpenCount += Int32.Parse(dataView[i].Row["GoodsQty"].ToString());
                    totalInitOpen += Int32.Parse(dataView[i].Row["Cur_Open"].ToString());
                    sumMargin += Double.Parse(dataView[i].Row["Margin"].ToString());
                }
                DataRowView drv = dataView.AddNew();
                drv["CommodityID"] = "合计";
                // AddNew has already put the total row into the view, so Count - 1 is the number
                // of data rows, 2 in the example.
                drv["CommodityName"] = "共" + (dataView.Count - 1) + "条";
                drv["Cur_Open"] = totalInitOpen;
                drv["GoodsQty"] = totalOpenCount;
                // Margin is stored as text in the "n" format, two decimals with group separators,
                // e.g. 1,500.50 under a culture that groups with commas.
                drv["Margin"] = sumMargin.ToString("n");
                drv["AutoID"] = 100;
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;

                // AutoID first puts the total row last; data rows then follow TransactionsCode and
                // CommodityID.
                dataView.Sort = " AutoID ASC,  TransactionsCode ASC,  CommodityID ASC ";
                #endregion
                //设置合计行背景
                HjF5(dgHolding);
            }
        }

        /// <summary>
        /// 设置合计行
        /// </summary>
        /// <param name="dg"></param>
        private void HjF5(DataGridView dg)
        {
            // Sets the whole grid's text blue, then paints the total row pink and makes it
            // read-only. The total is found by the first column's text, so this relies on the
            // first column showing CommodityID; the last-row path leaves other rows' colours as
            // they are, while the scan resets them to white.
            dg.ForeColor = Color.Blue;
            if (dg.RowCount > 1 && dg.Rows[dg.RowCount - 1].Cells[0].Value.ToString().Trim() == "合计")
            {
                dg.Rows[dg.RowCount - 1].DefaultCellStyle.BackColor = Color.LightPink;
                dg.Rows[dg.RowCount - 1].ReadOnly = true;
            }
            else
            {
                for (int i = 0; i < dg.RowCount; i++)
                {
                    string value = dg.Rows[i].Cells[0].Value.ToString().Trim();
                    if (value == "合计")
                    {
                        dg.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                        dg.Rows[i].ReadOnly = true;
                    }
                    else
                    {
                        dg.Rows[i].DefaultCellStyle.BackColor = Color.White;
                    }
                }
            }
            // Columns["AutoID"] is null when the grid has no such column, and the resulting
            // exception is ignored.
            try // 防止显示无排序列而异常
            {
                dg.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 等待句柄创建
        /// </summary>
        public void HandleCreated()
        {
            // Polls every 100 ms, blocking the calling thread, until the control has a window
            // handle.
            while (!IsHandleCreated)
            {
                System.Threading.Thread.Sleep(100);
            }
        }
        /// <summary>
        /// 单击表头进行排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgHolding_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            columnHeaderClickSort(dgHolding, e);
        }
        /// <summary>
        /// 单击表头进行排序
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="e"></param>
        private void columnHeaderClickSort(DataGridView dg, DataGridViewCellMouseEventArgs e)
        {
            // Before the first fill the source is null and the click is ignored.
            DataTable dt = (DataTable) dg.DataSource;
            if (dt == null)
            {
                return;
            }
            DataView dv = dt.DefaultView;
            try
            {
                try
                {
                    // AutoID stays the first key so the total row remains at the bottom whatever
                    // column is clicked; the column Name equals its DataPropertyName, so it names
                    // a table column. If the table has no AutoID, setting Sort throws and the
                    // retry sorts by the clicked column alone.
                    dv.Sort = " AutoID ASC, " + dg.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
                }
                catch (Exception)
                {
                    dv.Sort = " " + dg.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
                }
            }
            finally
            {
                // The finally flips Global.m_order after every click, even a failed one, so clicks
                // alternate ascending and descending; the flag lives in Global, so other code that
                // changes it also changes the next direction here.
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

        private void dgHolding_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Binding recreates the grid rows, so the total row colouring is reapplied after each
            // bind.
            HjF5(dgHolding);
        }

        /// <summary>
        /// 滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void dgHolding_Scroll(object sender, ScrollEventArgs e)
        {
            // Only horizontal events are handled; NewValue is taken as a pixel offset, which is
            // what the custom scroll bar sends.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                dgHolding.HorizontalScrollingOffset = e.NewValue;
            }
        }

        private void dgHolding_SizeChanged(object sender, EventArgs e)
        {
             // wid is 0 until the columns are built, so resizing before that does not lay out the
             // bar.
             if (wid != 0)
            {               
                scrollBarH.SetPosition(wid,columnWidth);
            }
        }
        /// <summary>
        /// 加载订货详细信息用户控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainPageW_Load(object sender, EventArgs e)
        {
            AddHoldingDetailColumn();
        }
        /// <summary>
        /// 生成DataGridView所需要的列
        /// </summary>
        private void AddHoldingDetailColumn()
        {
            //关闭自动生成列，避免重复列情况  
            dgHolding.AutoGenerateColumns = false;
            // This local shadows the field and sums the widths; it is copied to the field after
            // the loop.
            int wid = 0;
            int columnCount = 0;
            try
            {
                if ((operationManager.holdingDetailItemInfo.m_strItems != null) &&
                    (operationManager.holdingDetailItemInfo.m_htItemInfo.Count > 0))
                {
                    string strItems = operationManager.holdingDetailItemInfo.m_strItems;
                    // m_strItems lists column keys separated by ';' in display order, and
                    // m_htItemInfo maps each key to its ColItemInfo. A key missing from the table,
                    // including an empty one from a trailing ';', gives a null info and an
                    // exception that is logged, leaving the columns added so far and the wid field
                    // unchanged.
                    string[] strTemp = strItems.Split(';');
                    for (int i = 0; i < strTemp.Length; i++)
                    {
                        ColItemInfo info = (ColItemInfo) operationManager.holdingDetailItemInfo.m_htItemInfo[strTemp[i]];
                        dgHolding.Columns.Add(strTemp[i], info.name);
                        dgHolding.Columns[strTemp[i]].MinimumWidth = info.width;
                        // The width serves both as minimum and as fill weight, so with Fill sizing
                        // the columns share extra space in proportion to their configured widths.
                        dgHolding.Columns[strTemp[i]].FillWeight = info.width;
                        dgHolding.Columns[strTemp[i]].DefaultCellStyle.Format = info.format;

                        // Binding by the key ties the column to the table column of the same name,
                        // which the sort and double-click code also rely on.
                        dgHolding.Columns[strTemp[i]].DataPropertyName = strTemp[i];
                        wid += info.width;
                        columnCount++;
                    }
                    this.wid = wid;
                    // Example: widths 80, 100 and 120 give wid 300 and columnWidth 100.
                    columnWidth = this.wid / columnCount;
                    scrollBarH.SetPosition(wid,columnWidth);
                }
            }
            catch (Exception e)
            {
                WriteLog.WriteMsg(e.ToString());
            }
        }
        /// <summary>
        /// 订货详情双击事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgHolding_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1, and the total row is recognised by the first
            // column's text; neither starts an order.
            if (e.RowIndex < 0 || dgHolding[0, e.RowIndex].Value.ToString().Trim() == "合计")
            {
                return;
            }

            // Null when CommodityID is not in Global.ht_EnableCommodityInfo; the order info is
            // then sent with only isTwoWay.
            string selectItem = SetValue(e); //查询合约代码

            //初始化
            Hashtable ht = new Hashtable();
            // The current page picks isTwoWay: true only for the two-way order page, which also
            // gets an F2 keystroke through SendKeys; the sell page gets false; any other page
            // calls cellDoubleClickCallBack first and also gets false.
            if (operationManager.CurrentPage == TreeOperator.OrderTwoWay) //如果是买卖订货
            {
                ht.Add("isTwoWay", "true");
                SendKeys.Send("{F2}"); //发送F2快捷键
            }
            else if (operationManager.CurrentPage == TreeOperator.OrderSell)
            {
                ht.Add("isTwoWay", "false");
            }
            else
            {
                cellDoubleClickCallBack();
                ht.Add("isTwoWay", "false");
            }

            //赋值
            if (selectItem != null)
            {
                ht.Add("selectItem", selectItem); //合约代码
                ht.Add("Price", null); //价格
                // The quantity comes from the Cur_Open cell as text, so the grid needs a column
                // keyed Cur_Open; Price is added as a null entry.
                ht.Add("Num", dgHolding["Cur_Open", e.RowIndex].Value.ToString()); //交易数量
            }
            // Called for every non-total data row, even when no contract code was found.
            operationManager.orderOperator.setOrderInfo(ht);
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="e">点击事件</param>
        /// <returns></returns>
        private string SetValue(DataGridViewCellEventArgs e)
        {
            // Returns the trimmed CommodityID of the clicked row only if the enabled-commodity
            // table exists and contains it; otherwise null.
            string result = null;
            //判断合约信息 
            if ((Global.ht_EnableCommodityInfo != null) &&
                (Global.ht_EnableCommodityInfo.ContainsKey(dgHolding["CommodityID", e.RowIndex].Value.ToString().Trim())))
            {
                result = dgHolding["CommodityID", e.RowIndex].Value.ToString().Trim();
            }
            return result;
        }

        /// <summary>
        /// 订货详情双击事件--调用下单功能 
        /// </summary>
        public delegate void CellDoubleClickCallBack();

        /// <summary>
        /// 订货详细信息用户控件回调代理
        /// </summary>
        /// <param name="ds"></param>
        public delegate void HoldingDetail(DataSet ds);
    }
}
