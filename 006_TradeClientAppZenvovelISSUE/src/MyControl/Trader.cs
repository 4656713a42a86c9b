/*
 * Shows trade reports in a read-only grid with a total row and a custom horizontal scroll bar. The
 * constructor registers FillTradeInfo as the trade callback on the shared OperationManager's
 * selectTrade. That callback arrives off the UI thread, waits for the window handle, and marshals
 * FillTrade onto the UI thread with Invoke. FillTrade rebuilds the 合计 total row, binds the table
 * and sorts it. On Load, the grid columns are built from tradeItemInfo, and their summed and
 * average widths position ScrollBarH, whose scroll events set the grid's horizontal offset.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    //成交回报界面
    public class Trader : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DataGridView dgTrade;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up a read-only, full-row-select grid with fill-weighted columns and styled headers,
        /// and hooks the header-click, binding, scroll, resize and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.dgTrade = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgTrade)).BeginInit();
            this.SuspendLayout();
            // 
            // dgTrade
            // 
            this.dgTrade.AllowUserToAddRows = false;
            this.dgTrade.AllowUserToDeleteRows = false;
            this.dgTrade.AllowUserToResizeRows = false;
            this.dgTrade.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgTrade.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgTrade.BackgroundColor = SystemColors.ButtonHighlight;
            this.dgTrade.BorderStyle = BorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = Color.FromArgb(236, 243, 246);
            headerStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgTrade.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgTrade.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTrade.Dock = DockStyle.Fill;
            this.dgTrade.EnableHeadersVisualStyles = false;
            this.dgTrade.Location = new Point(0, 0);
            this.dgTrade.Name = "dgTrade";
            this.dgTrade.ReadOnly = true;
            this.dgTrade.RowHeadersVisible = false;
            this.dgTrade.RowTemplate.Height = 23;
            this.dgTrade.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgTrade.Size = new Size(769, 268);
            this.dgTrade.TabIndex = 0;
            this.dgTrade.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgTrade_ColumnHeaderMouseClick);
            this.dgTrade.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgTrade_DataBindingComplete);
            this.dgTrade.Scroll += new ScrollEventHandler(this.dgTrade_Scroll);
            this.dgTrade.SizeChanged += new EventHandler(this.dgTrade_SizeChanged);
            // 
            // Trader
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dgTrade);
            this.Name = "Trader";
            this.Size = new Size(769, 268);
            this.Load += new EventHandler(this.MainPageE_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgTrade)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sum of the configured column widths, set by AddTradeColumn. While it stays zero, the
        /// resize handler leaves the scroll bar alone.
        /// </summary>
        private int wid;
        public int Wid
        {
            get { return wid; }
            set { wid = value; }
        }

        /// <summary>
        /// Average column width: wid divided by the column count.
        /// </summary>
        private int columnWidth;
        public int ColumnWidth
        {
            get { return columnWidth; }
            set { columnWidth = value; }
        }

        private ScrollBarH scrollBarH;

        OperationManager operationManager = OperationManager.GetInstance();
        public Trader()
        {
            // The scroll bar is added to Controls before InitializeComponent adds the grid.
            scrollBarH = new ScrollBarH();
            scrollBarH.Dock = DockStyle.Bottom;
            scrollBarH.BringToFront();
            this.Controls.Add(scrollBarH);
            InitializeComponent();
            // Plain assignment replaces any earlier trade callback, so only the most recently
            // constructed Trader receives results.
            operationManager.selectTrade.tradeCallBack = new Zenvovel.ISSUE.Operator.Select.SelectTrade.TradeCallBack(FillTradeInfo);
            scrollBarH.callBack += new ScrollBarH.CallBack(CallBack);

            // Creating the handle here lets HandleCreated's wait and the Invoke from the query
            // thread succeed before the control is ever shown.
            this.CreateHandle();
        }

        public void CallBack(ScrollEventArgs e)
        {
            // Passes the custom scroll bar's events to the grid's scroll handler, which ignores
            // the null sender.
            dgTrade_Scroll(null, e as ScrollEventArgs);
        }

        /// <summary>
        /// Invoke blocks until FillTrade finishes on the UI thread and rethrows its exceptions
        /// here, where they are logged and not propagated.
        /// </summary>
        public void FillTradeInfo(DataSet ds)
        {
            try
            {
                tradeFill = new TradeFill(this.FillTrade);

                this.HandleCreated();

                this.Invoke(this.tradeFill, new object[] { ds });
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("填充成交错误" + ex.Message);
            }
        }

        /// <summary>
        /// Needs a table named Trade; a null data set leaves the grid as it was.
        /// </summary>
        public void FillTrade(System.Data.DataSet tradeDataSet)
        {
            if (tradeDataSet != null)
            {
                DataTable tradeTable = tradeDataSet.Tables["Trade"];
                DataView tradeDataView = new DataView(tradeTable);
                // The total row is rebuilt on the table's DefaultView before binding, so the grid
                // shows the refreshed total.
                DataViewAddSum(tradeDataView.Table.DefaultView);
                dgTrade.DataSource = tradeDataView.Table;

                tradeDataView.Table.DefaultView.Sort = " TradeNo desc ";
                dgTrade.Sort(dgTrade.Columns[0], System.ComponentModel.ListSortDirection.Descending);
            }
        }
        /// <summary>
        /// Removes any earlier 合计 row, then appends a new one summing Qty, Liqpl and Comm when two
        /// or more trade rows remain.
        /// </summary>
        private void DataViewAddSum(System.Data.DataView dataView)
        {
            // Takes the fast path when the old total is the last row; otherwise every row is
            // scanned for Time equal to 合计.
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

            if (dataView.Count > 1)//统计数据大于1时，显示合计数据
            {
                dataView.AllowNew = true;
                int _totalQty = 0;
                double _totalLiqpl = 0;
                double _totalComm = 0;
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    // Qty is unboxed straight to int, so its column must hold ints. Liqpl and Comm
                    // are parsed from their text, and any value double.Parse rejects throws.
                    _totalQty += (int)dataView[i].Row["Qty"];
                    _totalLiqpl += double.Parse(dataView[i].Row["Liqpl"].ToString());
                    _totalComm += double.Parse(dataView[i].Row["Comm"].ToString());
                }
                DataRowView drv = dataView.AddNew();
                drv["Time"] = "合计";
                // Example: trades with Qty 2, 3 and 5 give Qty 10 and 共3条, because after AddNew
                // the Count of 4 includes the new row.
                drv["CommodityID"] = "共" + (dataView.Count - 1) + "条";
                drv["Qty"] = _totalQty;
                drv["Liqpl"] = _totalLiqpl.ToString("n");
                drv["Comm"] = _totalComm.ToString("n");
                // Only the total row gets an AutoID, so the header-click sort on AutoID ASC places
                // it after the trade rows, whose AutoID is DBNull.
                drv["AutoID"] = 1000000;
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;

                FormColor();
            }

        }
        /// <summary>
        /// Colours the last grid row pink and makes it read-only when its second cell reads 合计. If
        /// the grid has no AutoID column, the lookup throws and is ignored.
        /// </summary>
        private void FormColor()
        {
            if (dgTrade.RowCount > 1 && dgTrade.Rows[dgTrade.RowCount - 1].Cells[1].Value.ToString().Trim() == "合计")//如果是合计行，则改变其颜色
            {
                dgTrade.Rows[dgTrade.RowCount - 1].DefaultCellStyle.BackColor = Color.LightPink;
                dgTrade.Rows[dgTrade.RowCount - 1].ReadOnly = true;//合计行为只读
            }
            try
            {
                dgTrade.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Polls every 100 ms until a window handle exists, since Invoke needs one.
        /// </summary>
        public void HandleCreated()
        {
            while (!this.IsHandleCreated)
                System.Threading.Thread.Sleep(100);
        }

        private void dgTrade_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Returns when nothing has been bound yet.
            DataTable tradeTable = dgTrade.DataSource as DataTable;
            if (tradeTable == null)
            {
                return;
            }
            DataView tradeDataView = tradeTable.DefaultView;
            try
            {
                // Sorting on AutoID first keeps the total row last in either direction. If the
                // table has no AutoID column, which happens when fewer than two rows were ever
                // loaded, this throws and the fallback sorts on the clicked column alone.
                tradeDataView.Sort = " AutoID ASC, " + dgTrade.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
            }
            catch (Exception)
            {
                tradeDataView.Sort = " " + dgTrade.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
            }
            finally
            {
                // Each click flips the shared order, so the first click uses whatever
                // Global.m_order starts as.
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

        private void dgTrade_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            FormColor();
        }

        //根据scrollBar的Scroll事件，换算出DataGridView对应的ScrollEvenArgs参数
        public void dgTrade_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // NewValue is applied directly as the pixel offset; vertical events are ignored.
                dgTrade.HorizontalScrollingOffset = e.NewValue;
            }
        }

        private void dgTrade_SizeChanged(object sender, EventArgs e)
        {
            // Repositions the scroll bar on resize, but only after AddTradeColumn has set wid.
            if (wid != 0)
            {
                scrollBarH.SetPosition(wid, columnWidth);
            }
        }

        private void MainPageE_Load(object sender, EventArgs e)
        {
            AddTradeColumn();
        }

        //添加成交DataGridView列
        private void AddTradeColumn()
        {
            // Only the configured columns appear, each bound through DataPropertyName to the table
            // column with the same key.
            dgTrade.AutoGenerateColumns = false;
            int width = 0, itemCount = 0; //width保存宽度和 itemCount保存列数
            try
            {
                if (operationManager.tradeItemInfo.m_strItems != null && operationManager.tradeItemInfo.m_htItemInfo.Count > 0)
                {
                    string strItems = operationManager.tradeItemInfo.m_strItems;
                    string[] colItems = strItems.Split(new Char[] { ';' });
                    for (int i = 0; i < colItems.Length; i++)
                    {
                        // A key with no entry in m_htItemInfo throws. The exception is logged, and
                        // the remaining columns and the scroll-bar setup are skipped.
                        ColItemInfo info = (ColItemInfo)operationManager.tradeItemInfo.m_htItemInfo[colItems[i]];
                        dgTrade.Columns.Add(colItems[i], info.name);
                        dgTrade.Columns[colItems[i]].MinimumWidth = info.width;
                        dgTrade.Columns[colItems[i]].FillWeight = info.width;
                        dgTrade.Columns[colItems[i]].DefaultCellStyle.Format = info.format;
                        dgTrade.Columns[colItems[i]].DataPropertyName = colItems[i];
                        width = width + info.width;
                        itemCount++;
                    }
                    this.wid = width;

                    // Example: widths 80, 100 and 120 give wid 300 and columnWidth 100. Split
                    // always returns at least one item, so itemCount is never zero here.
                    this.columnWidth = this.wid / itemCount;
                    this.scrollBarH.SetPosition(wid, columnWidth);
                }
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg(ex.ToString());
            }
        }
        /// <summary>
        /// Rebuilt on each FillTradeInfo call and used only as the Invoke target.
        /// </summary>
        public TradeFill tradeFill;
        public delegate void TradeFill(DataSet ds);
    }
}
