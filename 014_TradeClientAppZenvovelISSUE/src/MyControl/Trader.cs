/*
 * Shows trades in a read-only grid, with a custom horizontal scroll bar docked below it. The
 * constructor registers FillTradeInfo as the trade query's callback. Each DataSet is passed to the
 * control's thread, and the Trade table's old total row is replaced with one summing Qty, Liqpl
 * and Comm. The table is then bound, sorted descending, and the scroll bar is recomputed. On Load,
 * columns come from the configured trade item list. Header clicks toggle the sort direction
 * through GlobalPend.m_order, the same value HoldingSum flips.
 */
#region using

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
#endregion
namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 当前挂牌
    /// </summary>
    public partial class Trader : UserControl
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
        /// Shared manager providing the trade query that calls back here and the trade column
        /// layout read on Load.
        /// </summary>
        OperationManager operationManager = OperationManager.GetInstance();
        #endregion
        /// <summary>
        /// 下滑滚动条
        /// </summary>
        private ScrollBarH scrollBarH;
        #region
        /// <summary>
        /// 构造函数
        /// </summary>
        public Trader()
        {
            // Sent to the back after InitializeComponent so the Fill-docked grid sits above the
            // bottom-docked bar.
            scrollBarH = new ScrollBarH();
            scrollBarH.Dock = DockStyle.Bottom;
            scrollBarH.BringToFront();
            this.Controls.Add(scrollBarH);
            InitializeComponent();
            scrollBarH.SendToBack();
            // This is an assignment, not a subscription, so the latest Trader created receives all
            // trade data.
            operationManager.selectTrade.tradeCallBack = FillTradeInfo;
            scrollBarH.callBack += new ScrollBarH.CallBack(CallBack);
            // Creates the handle immediately, so FillTradeInfo's Invoke works before the control
            // is first shown.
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
            // Forwards custom bar events with a null sender; the handler reads only the event
            // args.
            dgTrade_Scroll(null, e);
        }


        #endregion

        #region    当前挂牌填充数据（交易成交）
        public delegate void TradeFill(DataSet ds);          //当前挂牌
        public TradeFill tradeFill;
        /// <summary>
        /// 当前挂牌
        /// </summary>
        public void FillTradeInfo(DataSet ds)
        {
            try
            {
                tradeFill = FillTrade;
                this.HandleCreated();
                // If the wait ended because of disposal, the method returns without calling
                // Invoke. Other failures, such as a parse error in the totals, are logged.
                if (this.IsDisposed) return;
                this.Invoke(tradeFill, ds);
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("填充成交错误" + ex.Message);
            }
        }
        /// <summary>
        /// 填充当前挂牌
        /// </summary>
        /// <param name="tradeDataSet"></param>
        public void FillTrade(DataSet tradeDataSet)
        {
            // A null DataSet leaves the grid unchanged.
            if (tradeDataSet != null)
            {
                #region 当前挂牌显示
                //处理DataSet
                DataView tradeDataView = new DataView(tradeDataSet.Tables["Trade"]);
                //添加 合计行
                DataViewAddSum(tradeDataView.Table.DefaultView);
                dgTrade.DataSource = tradeDataView.Table;
                // When GlobalPend.isHaveBuyWay is false, the B_S column is removed from the grid
                // only; the table keeps its data.
                if (!GlobalPend.isHaveBuyWay && dgTrade.Columns.Contains("B_S"))
                {
                    dgTrade.Columns.Remove("B_S");
                }
                // The view is first ordered by TradeNo descending, and the grid is then sorted by
                // its first column, also descending.
                tradeDataView.Table.DefaultView.Sort = " TradeNo desc ";
                dgTrade.Sort(dgTrade.Columns[0], System.ComponentModel.ListSortDirection.Descending);

                SetScrollBar(dgTrade);
                #endregion
            }
        }
        #endregion

        #region 修改该控件（滚动条）
        /// <summary>
        /// 1、设置控件滚动条
        /// </summary>
        /// <param name="dg"></param>
        public void SetScrollBar(DataGridView dg)
        {
            //计算总长
            int tempWid = 0;
            // Same calculation as in HoldingSum. For example, a width of 769 with 7 visible
            // columns gives an integer step of 109.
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
            //SetPosition() (行宽，列宽，组件名称)
            scrollBarH.SetPosition(Wid, ColumnWidth, dg);
        }
        #endregion
        #region 添加 合计行、涨跌颜色变化
        /// <summary>
        /// Replaces the total row, which is marked by 合计 in the Time column and carries the trade
        /// count in CommodityID. A table with a single trade gets no total row.
        /// </summary>
        private void DataViewAddSum(DataView dataView)
        {
            // Fast path when the total row is last; otherwise every row is checked for the marker.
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
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                int tempQty = 0;
                double tempLiqpl = 0;
                double tempComm = 0;

                // AutoID is added on first use. Only the total row receives a value, 1000000;
                // trade rows keep no value.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }

                for (int i = 0; i < dataView.Count; i++)
                {
                    // Qty is cast directly, so the column must hold int values. Liqpl and Comm are
                    // parsed from text and throw on blank or non-numeric cells, which
                    // FillTradeInfo logs.
                    tempQty += (int)dataView[i].Row["Qty"];
                    tempLiqpl += double.Parse(dataView[i].Row["Liqpl"].ToString());
                    tempComm += double.Parse(dataView[i].Row["Comm"].ToString());
                }
                DataRowView addRowView = dataView.AddNew();
                addRowView["Time"] = "合计";
                // AddNew has already been counted. For example, 4 trades give a Count of 5, so the
                // label reads 共4条.
                addRowView["CommodityID"] = "共" + (dataView.Count - 1) + "条";
                addRowView["Qty"] = tempQty;
                // Totals are stored as grouped text, e.g. -1234.5 becomes "-1,234.50" in an en-US
                // style culture.
                addRowView["Liqpl"] = tempLiqpl.ToString("n");
                addRowView["Comm"] = tempComm.ToString("n");
                addRowView["AutoID"] = 1000000;
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                // Styles the total row against the current binding; DataBindingComplete repeats
                // this after FillTrade binds the new table.
                HjF4();
            }
        }

        private void HjF4()
        {
            // Looks for the marker in the second grid column, so the layout must put Time there.
            // Only the last row is checked, and a match is made pink and read-only.
            if (dgTrade.RowCount > 1 && dgTrade.Rows[dgTrade.RowCount - 1].Cells[1].Value.ToString().Trim() == "合计")
            {
                dgTrade.Rows[dgTrade.RowCount - 1].DefaultCellStyle.BackColor = Color.LightPink;
                dgTrade.Rows[dgTrade.RowCount - 1].ReadOnly = true;
            }
            try
            {
                // There is no AutoID grid column unless the layout lists it; the exception from
                // the null lookup is ignored.
                dgTrade.Columns["AutoID"].Visible = false;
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
            // calling thread meanwhile.
            while (!this.IsHandleCreated && !this.IsDisposed)
            {
                System.Threading.Thread.Sleep(100);
            }
        }
        #endregion
        #region 当前挂牌控件事件
        private void dgTrade_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // AutoID goes first when the table has it; otherwise the catch sorts by the clicked
            // column alone. The shared direction flips after every click, e.g. " ASC " becomes "
            // Desc ".
            DataTable temptable = (DataTable)dgTrade.DataSource;
            if (temptable == null) return;
            DataView tempdataview = temptable.DefaultView;
            try
            {
                tempdataview.Sort = " AutoID ASC, " + dgTrade.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            catch (Exception)
            {
                tempdataview.Sort = " " + dgTrade.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            finally
            {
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
        private void dgTrade_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Rebinding and list resets clear row styles, so the total-row styling is reapplied
            // after each one.
            HjF4();
        }

        #region 滚动条

        /// <summary>
        /// 滚动条事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void dgTrade_Scroll(object sender, ScrollEventArgs e)
        {
            // Only horizontal events move the grid, by a pixel offset.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                dgTrade.HorizontalScrollingOffset = e.NewValue;
            }
        }
        #endregion

        /// <summary>
        /// 控件大小改变，重新设置滚动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgTrade_SizeChanged(object sender, EventArgs e)
        {
            // A resize changes the per-column step, so the bar is recomputed.
            SetScrollBar(dgTrade);
        }
        #endregion
        #region 控件事件加载
        private void MainPageE_Load(object sender, EventArgs e)
        {
            //添加 当前挂牌 列表布局
            AddTradeColumn();
        }

        /// <summary>
        /// 设置当前挂牌 列表布局
        /// </summary>
        private void AddTradeColumn()
        {
            // Only configured columns appear. Each key in the semicolon-separated m_strItems names
            // a column and its DataPropertyName. A key missing from m_htItemInfo throws, which
            // stops further columns from being added and is logged.
            dgTrade.AutoGenerateColumns = false;
            int tempWid = 0;
            int cloCount = 0;
            try
            {
                //添加当前挂牌列
                if (operationManager.tradeItemInfo.m_strItems != null && operationManager.tradeItemInfo.m_htItemInfo.Count > 0)
                {
                    string[] list = (string[])operationManager.tradeItemInfo.m_strItems.Split(';');
                    for (int i = 0; i < list.Length; i++)
                    {
                        ColItemInfo colItem = (ColItemInfo)operationManager.tradeItemInfo.m_htItemInfo[list[i]];
                        dgTrade.Columns.Add(list[i], colItem.name);
                        dgTrade.Columns[list[i]].MinimumWidth = colItem.width;
                        dgTrade.Columns[list[i]].FillWeight = colItem.width;
                        // The configured width is both the minimum width and the fill weight.
                        dgTrade.Columns[list[i]].DefaultCellStyle.Format = colItem.format;
                        dgTrade.Columns[list[i]].DataPropertyName = list[i];
                        tempWid += colItem.width;
                        cloCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg(ex.ToString());
            }
        }
        #endregion
    }
}
