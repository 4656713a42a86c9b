/*
 * Shows a holdings summary in a read-only grid, with a custom horizontal scroll bar docked below
 * it. The constructor registers FillHoldingInfo with the operation manager's holding query. Each
 * arriving DataSet is passed to the control's thread, and its old total row is replaced with a
 * fresh one. The table is then bound and coloured, and the scroll bar is recomputed. On Load,
 * columns come from the configured holding item list rather than from the table. Header clicks
 * re-sort the table's DefaultView with AutoID as the first key, so the total row stays last.
 * Double-clicking a holding row passes its commodity and quantity to the order operator.
 */
#region using

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeInterface.Zenvovel.ISSUE.DataVO;
#endregion

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 订货汇总组件，作为页面的构成部分
    /// </summary>
    public partial class HoldingSum : UserControl
    {
        /// <summary>
        /// 可见列总宽度
        /// </summary>
        int wid = 0;
        /// <summary>
        /// 列的宽度
        /// </summary>
        int columnWidth = 0;
        #region 属性
        /// <summary>
        /// 可见列总宽度
        /// </summary>
        public int Wid
        {
            get { return wid; }
            set { wid = value; }
        }
        /// <summary>
        /// 列的宽度
        /// </summary>
        public int ColumnWidth
        {
            get { return columnWidth; }
            set { columnWidth = value; }
        }
        #endregion

        #region    UI操作管理器
        /// <summary>
        /// Shared manager instance. It supplies the holding query that calls back into this
        /// control, the column layout read on Load, and the order operator used on double-click.
        /// </summary>
        OperationManager operationManager = OperationManager.GetInstance();
        #endregion     
        #region 自定义滚动条
        public delegate void CellDoubleClickCallBack();
        /// <summary>
        /// Invoked on double-click when the current page is neither two-way nor sell. If it is
        /// unassigned then, the call throws and the handler's empty catch swallows it.
        /// </summary>
        public CellDoubleClickCallBack cellDoubleClickCallBack;
        /// <summary>
        /// 水平滚动条
        /// </summary>
        private ScrollBarH scrollBarH;
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public HoldingSum()
        {
            // The scroll bar is sent to the back after InitializeComponent so the grid, docked
            // Fill and added afterwards, fills only the space left above the bar.
            scrollBarH = new ScrollBarH();
            scrollBarH.Dock = DockStyle.Bottom;
            scrollBarH.BringToFront();
            this.Controls.Add(scrollBarH);
            InitializeComponent();
            scrollBarH.SendToBack();
            // This is a plain assignment, not a subscription, so the most recently constructed
            // HoldingSum replaces any earlier one as the receiver of holding data.
            operationManager.selectHolding.holdingCallBack = FillHoldingInfo;
            scrollBarH.callBack += new ScrollBarH.CallBack(CallBack);
            // Creates the window handle now, so FillHoldingInfo can Invoke onto this control's
            // thread before the control is first shown; HandleCreated depends on this.
            this.CreateHandle();
        }
        #endregion

        #region 回调
        /// <summary>
        /// 水平滚动条回调
        /// </summary>
        /// <param name="e"></param>
        public void CallBack(ScrollEventArgs e)
        {
            // Events from the custom bar are forwarded with a null sender; the handler reads only
            // ScrollOrientation and NewValue.
            dgTraderGather_Scroll(null, e);
        }
        #endregion

        #endregion

        #region    订货汇总界面填充数据（交易持仓）
        public delegate void HoldingFill(DataSet ds);          //订货汇总委托
        public HoldingFill holdingFill;
        /// <summary>
        /// 订货汇总
        /// </summary>
        public void FillHoldingInfo(DataSet ds)
        {
            try
            {
                // Waits for the handle, then runs FillHolding synchronously on the control's
                // thread through Invoke. Any failure is only logged, including an Invoke after
                // disposal or a parse error while summing the total row.
                holdingFill = FillHolding;
                this.HandleCreated();
                this.Invoke(holdingFill, ds);
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("填充订货汇总错误" + ex.Message);
            }
        }
        /// <summary>
        /// 填充订货汇总
        /// </summary>
        /// <param name="holdingDataSet"></param>
        public void FillHolding(DataSet holdingDataSet)
        {
            #region 订货汇总显示
            //处理DataSet
            DataView state_DataView = new DataView(holdingDataSet.Tables["Holding"]);
            //添加 合计行
            DataViewAddHoldingSum(state_DataView.Table.DefaultView);
            // Binding the table makes the grid use its DefaultView, which is the same view that
            // received the total row and the AutoID sort.
            dgTraderGather.DataSource = state_DataView.Table;
            //合计行颜色设置
            HjF5HoldingCollect(this.dgTraderGather);

            // Runs after binding so the visible column widths reflect the new data.
            SetScrollBar(this.dgTraderGather);
            #endregion
        }
        #endregion

        #region 修改该控件（滚动条）
        /// <summary>
        /// 1、设置控件滚动条
        /// </summary>
        /// <param name="dg"></param>
        public void SetScrollBar(DataGridView dg)
        {
            // Sums the visible column widths as the scroll extent and splits the control width
            // evenly among visible columns as one step. For example, a width of 725 with 5 visible
            // columns gives a step of 145. With no visible column, columnWidth keeps its previous
            // value.
            int tempWid = 0;
            int colCount = 0;
            for (int i = 0; i < dg.Columns.Count; i++)
            {
                if (dg.Columns[i].Visible == true)
                {
                    tempWid += dg.Columns[i].Width;
                    colCount++;
                }
            }

            wid = tempWid;
            if (colCount > 0)
            {
                columnWidth = this.Width / colCount;
            }
            //SetPosition() 参数（行宽度，一列宽度，data组件）
            scrollBarH.SetPosition(Wid, ColumnWidth, dg);
        }
        #endregion

        #region 添加 合计行
        /// <summary>
        /// Replaces the total row. It first removes any existing row whose CommodityID is the total
        /// marker. If more than one holding remains, it appends a new row summing GoodsQty, Margin,
        /// NewPriceLP and MarketValue. A single holding gets no total row.
        /// </summary>
        private void DataViewAddHoldingSum(DataView dataView)
        {
            // Fast path: the total row is normally last because of the AutoID sort; otherwise
            // every row is scanned for the marker.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityID"].ToString() == "合计")
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityID"].ToString() == "合计")
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                int tempGoodsQty = 0;
                double tempMargin = 0;
                double tempNewPriceLP = 0;
                double tempMarketValue = 0;

                // AutoID exists only to order rows; the column is added on first use and reused on
                // later fills.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }

                for (int i = 0; i < dataView.Count; i++)
                {
                    // Each holding gets AutoID 1 and the total row gets 100, so sorting by AutoID
                    // ascending keeps the total below every holding.
                    dataView[i].Row["AutoID"] = 1;
                    // Cells go through ToString before parsing, so both text and numeric columns
                    // work. A blank or non-numeric cell throws, and FillHoldingInfo logs it.
                    tempGoodsQty += int.Parse(dataView[i].Row["GoodsQty"].ToString());
                    tempMargin += double.Parse(dataView[i].Row["Margin"].ToString());
                    tempNewPriceLP += double.Parse(dataView[i].Row["NewPriceLP"].ToString());
                    tempMarketValue += double.Parse(dataView[i].Row["MarketValue"].ToString());
                }
                DataRowView addRowView = dataView.AddNew();
                addRowView["CommodityID"] = "合计";
                // After AddNew the view counts the new row as well. For example, three holdings
                // give a Count of 4, so the label reads 共3条.
                addRowView["CommodityName"] = "共" + (dataView.Count - 1) + "条";
                addRowView["GoodsQty"] = tempGoodsQty;
                addRowView["Margin"] = tempMargin.ToString("n");
                addRowView["NewPriceLP"] = tempNewPriceLP.ToString("n");
                addRowView["MarketValue"] = tempMarketValue.ToString("n");
                addRowView["AutoID"] = 100;
                // Hidden mapping only affects how the table is written as XML; the grid column is
                // hidden separately in HjF5.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                // Sorting the view moves the new total row to the bottom; TransactionsCode and
                // then CommodityID order the holdings among themselves.
                dataView.Sort = " AutoID ASC,  TransactionsCode ASC,  CommodityID ASC ";
                // Styles rows of whatever the grid is bound to at this moment, before FillHolding
                // assigns the new table; HjF5HoldingCollect runs again after binding.
                HjF5(this.dgTraderGather);
            }
        }

        /// <summary>
        /// 页面加载后根据数值设置订货汇总浮动盈亏颜色节点
        /// </summary>
        private void HjF5HoldingCollect(DataGridView dg)
        {
            // Colours rows by sign. The total row gets a pink background, with red text when the
            // summed NewPriceLP is zero or above and blue otherwise. Every other row is red or
            // blue by its LPRatio, which is parsed from percent text by
            // GlobalPend.PercentToDouble.
            if (dg.RowCount > 0)
            {
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    // The marker is read from the first grid column, so it only matches when the
                    // configured layout puts CommodityID first.
                    string tempCommString = dg.Rows[i].Cells[0].Value.ToString().Trim();
                    if (tempCommString == "合计")
                    {
                        double tempNewPriceLP = Convert.ToDouble(dg.Rows[i].Cells["NewPriceLP"].Value.ToString());
                        dg.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                        if (tempNewPriceLP >= 0)
                        {
                            dg.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                        }
                        else
                        {
                            dg.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                        }
                    }
                    else
                    {
                        double TempLPRatio = GlobalPend.PercentToDouble(dg.Rows[i].Cells["LPRatio"].Value.ToString());
                        if (TempLPRatio >= 0)
                        {
                            dg.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                        }
                        else
                        {
                            dg.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Marks total rows pink and read-only. On the fast path only the last row is touched.
        /// Otherwise all rows are scanned, and non-total rows are reset to white, which clears pink
        /// left over from an earlier row order.
        /// </summary>
        private void HjF5(DataGridView dg)
        {
            if (dg.RowCount > 1 && dg.Rows[dg.RowCount - 1].Cells[0].Value.ToString().Trim() == "合计")
            {
                dg.Rows[dg.RowCount - 1].DefaultCellStyle.BackColor = Color.LightPink;
                dg.Rows[dg.RowCount - 1].ReadOnly = true;
            }
            else
            {
                for (int i = 0; i < dg.RowCount; i++)
                {
                    string tempCommString = dg.Rows[i].Cells[0].Value.ToString().Trim();
                    if (tempCommString == "合计")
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
            // The column lookup returns null unless the configured layout lists AutoID; the
            // resulting exception is ignored.
            try
            {
                dg.Columns["AutoID"].Visible = false;
            }
            catch (Exception) { }
        }
        #endregion

        #region HandleCreated

        /// <summary>
        /// 等待HandleCreated完成
        /// </summary>
        public void HandleCreated()
        {
            // Polls every 100 ms until the handle exists or the control is disposed, blocking the
            // calling thread meanwhile. Because the constructor calls CreateHandle, this normally
            // returns at once.
            while (!this.IsHandleCreated && !this.IsDisposed)
            {
                System.Threading.Thread.Sleep(100);
            }
        }
        #endregion

        #region 汇总控件事件
        /// <summary>
        /// Re-sorting rebuilds the row order, so both styling passes are applied again afterwards.
        /// </summary>
        private void dgTraderGather_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            columnHeaderClickSort(dgTraderGather, e);
            HjF5(dgTraderGather);
            HjF5HoldingCollect(dgTraderGather);
        }
        /// <summary>
        /// 数据表头排序
        /// </summary>
        ///<param name="dg">DataGridView</param> 
        ///<param name="e">DataGridViewCellMouseEventArgs</param>
        private void columnHeaderClickSort(DataGridView dg, DataGridViewCellMouseEventArgs e)
        {
            // Sorts the bound table's DefaultView by the clicked column, behind AutoID, then flips
            // GlobalPend.m_order. Trader flips the same value, so successive clicks alternate
            // direction across both grids. For example, " ASC " sorts ascending and stores " Desc
            // " for the next click.
            DataTable temptable = (DataTable)dg.DataSource;
            if (temptable == null) return;
            DataView tempdataview = temptable.DefaultView;
            try
            {
                // The column name is the configured key, which equals its DataPropertyName. When
                // the table has no AutoID column (one or no holdings), setting Sort throws, and
                // the catch sorts by the clicked column alone.
                tempdataview.Sort = " AutoID ASC, " + dg.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            catch (Exception)
            {
                tempdataview.Sort = " " + dg.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            finally
            {
                // Runs whether or not either sort succeeded; any value other than " ASC " switches
                // back to " ASC ".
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
        #region 滚动条

        /// <summary>
        /// 滚动条事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void dgTraderGather_Scroll(object sender, ScrollEventArgs e)
        {
            // The offset is in pixels and comes straight from NewValue; vertical events are
            // ignored.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                dgTraderGather.HorizontalScrollingOffset = e.NewValue;
            }

        }
        /// <summary>
        /// 控件大小改变，重新设置滚动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgTraderGather_SizeChanged(object sender, EventArgs e)
        {
            // A resize changes the per-column step, so the bar is recomputed on every size change.
            SetScrollBar(dgTraderGather);
        }
        #endregion
        #endregion        
        #region 控件事件加载

        private void MainPageA_Load(object sender, EventArgs e)
        {
            //添加订货汇总 列表布局
            AddHoldingSumColumns();
        }
        /// <summary>
        /// 添加订货汇总 列表布局
        /// </summary>
        private void AddHoldingSumColumns()
        {
            // Only configured columns are shown; the table's other columns, AutoID included, get
            // no grid column.
            dgTraderGather.AutoGenerateColumns = false;
            int tempWid = 0;
            int colCount = 0;
            try
            {
                //添加订货汇总列
                if (operationManager.holdingItemInfo.m_strItems != null && operationManager.holdingItemInfo.m_htItemInfo.Count > 0)
                {
                    // m_strItems is a semicolon-separated list of keys into m_htItemInfo. Each key
                    // becomes the column name and DataPropertyName, so it must match a Holding
                    // table column to show data. A key missing from the hashtable yields null; the
                    // exception stops further columns from being added and is logged.
                    string[] list = (string[])operationManager.holdingItemInfo.m_strItems.Split(';');
                    for (int i = 0; i < list.Length; i++)
                    {
                        ColItemInfo colItem = (ColItemInfo)operationManager.holdingItemInfo.m_htItemInfo[list[i]];
                        dgTraderGather.Columns.Add(list[i], colItem.name);
                        dgTraderGather.Columns[list[i]].MinimumWidth = colItem.width;
                        // The configured width serves as both the minimum width and the relative
                        // fill weight.
                        dgTraderGather.Columns[list[i]].FillWeight = colItem.width;
                        dgTraderGather.Columns[list[i]].DefaultCellStyle.Format = colItem.format;
                        dgTraderGather.Columns[list[i]].DataPropertyName = list[i];
                        tempWid += colItem.width;
                        colCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg(ex.ToString());
            }
        }
        #endregion
        #region 订货汇总 合约计算
        /// <summary>
        /// Returns the trimmed CommodityID of the clicked row only when
        /// GlobalPend.ht_EnableCommodityInfo contains it. Otherwise it returns null, and the order
        /// data then carries no item or quantity.
        /// </summary>
        private string SetValue(DataGridViewCellEventArgs e)
        {
            string selectItem = null;

            #region 判断该商品代码是否有启用有效期

            if (GlobalPend.ht_EnableCommodityInfo != null &&
                GlobalPend.ht_EnableCommodityInfo.ContainsKey(this.dgTraderGather["CommodityID", e.RowIndex].Value.ToString().Trim()))
            {
                selectItem = this.dgTraderGather["CommodityID", e.RowIndex].Value.ToString().Trim();
            }
            #endregion

            return selectItem;
        }
        #endregion
        #region 订货汇总 双击执行平仓操作
        /// <summary>
        /// 订货汇总 双击执行平仓操作
        /// </summary>
        private void dgTraderGather_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The total row is skipped. A header double-click has RowIndex -1, so this lookup
                // throws and the empty catch swallows it.
                if (this.dgTraderGather[0, e.RowIndex].Value.ToString().Trim() == "合计")
                {
                    return;
                }
                string selectItem = SetValue(e);
                Hashtable data = new Hashtable();

                // On the two-way page an F2 keystroke is sent through SendKeys to whatever
                // currently has focus.
                if (operationManager.CurrentPage == TreeOperator.OrderTwoWay)//双向挂牌
                {
                    data.Add("isTwoWay", "true");
                    SendKeys.Send("{F2}");
                }
                else if (operationManager.CurrentPage == TreeOperator.OrderSell)
                {
                    data.Add("isTwoWay", "false");
                }
                else
                {
                    // Runs only for pages other than two-way and sell, and before the order data
                    // is handed over.
                    cellDoubleClickCallBack();
                    data.Add("isTwoWay", "false");
                }
                if (selectItem != null)
                {
                    CommData holdingCommData
                        = operationManager.orderOperator.QueryGNCommodityInfo(GlobalPend.MarketID,
                                                               selectItem);
                    data.Add("selectItem", selectItem);
                    data.Add("Price", null);
                    // The quantity is the row's BuyVHolding cell as text; Price stays null.
                    data.Add("Num", dgTraderGather["BuyVHolding", e.RowIndex].Value.ToString());
                }

                // Called even when selectItem is null, in which case the operator receives only
                // isTwoWay.
                operationManager.orderOperator.setOrderInfo(data);
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Each repaint reapplies the sign colours and total-row background, so they survive
        /// rebinding and sorting.
        /// </summary>
        private void HoldingSum_Paint(object sender, PaintEventArgs e)
        {
            HjF5HoldingCollect(this.dgTraderGather);
        }


    }
}
