/*
 * Shows the trade-summary DataSet in a grid with a custom horizontal scroll bar. The constructor
 * registers FillTradeSumInfo as the callback on operationManager.selectTrade and forces handle
 * creation. Incoming data is then marshalled through Invoke, bound, sorted by CommodityID, and the
 * scroll bar is resized. Columns are built once at Load from tradeSumItemInfo, and with
 * AutoGenerateColumns off, data columns not listed there are not shown. Header clicks sort by the
 * clicked column and flip a direction kept in GlobalPend.m_order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 成交汇总界面
    /// </summary>
    public class TraderSum : System.Windows.Forms.UserControl
    {
        //界面包裹的宽度
        private int wid = 0;

        //每个列表的宽度
        private int columnWidth;

        //滚动条
        private ScrollBarH scrollBarH;

        /// <summary>
        /// 填充成交汇总委托
        /// </summary>
        public delegate void TradeSumFill(DataSet ds);

        /// <summary>
        /// Rebuilt on every FillTradeSumInfo call and passed to Invoke, so FillTradeSum runs on the
        /// thread that owns the grid.
        /// </summary>
        public TradeSumFill tradeSumFill;

        private System.Windows.Forms.DataGridView dgTraderSum;

        /// <summary>
        /// 界面包裹的宽度
        /// </summary>
        public int Wid
        {
            get
            {
                return wid;
            }
            // SetScrollBar overwrites this with the total width of visible columns, so a value set
            // from outside lasts only until the next SetScrollBar call.
            set
            {
                wid = value;
            }
        }

        /// <summary>
        /// 每个列表的宽度
        /// </summary>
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

        //管理者模式
        OperationManager operationManager = OperationManager.GetInstance();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The scroll bar is added before InitializeComponent adds the grid; the callback is
        /// assigned with =, so a later TraderSum replaces this one as receiver; CreateHandle at the
        /// end lets HandleCreated return at once when data arrives before the control is shown.
        /// </summary>
        public TraderSum()
        {
            scrollBarH = new ScrollBarH();
            //滚动条依附在最下面
            scrollBarH.Dock = System.Windows.Forms.DockStyle.Bottom;
            //滚动条跑到最下面
            scrollBarH.BringToFront();
            this.Controls.Add(scrollBarH);
            InitializeComponent();

            //施加回调函数
            operationManager.selectTrade.tradeSumCallBack = new TradeClientApp.Zenvovel.ISSUE.Operator.Select.SelectTrade.TradeSumCallBack(this.FillTradeSumInfo);

            //施加水平滚动条
            scrollBarH.callBack += new ScrollBarH.CallBack(CallBack);

            //创建一个句柄
            this.CreateHandle();
        }

        /// <summary>
        /// 滚动委托
        /// </summary>
        public void CallBack(ScrollEventArgs e)
        {
            // Reuses the grid's scroll handler with a null sender, so moves of the custom bar and
            // native grid scrolls both end in HorizontalScrollingOffset.
            dgTraderSum_Scroll(null, e);
        }

        /// <summary>
        /// 接收回调函数数据集并添加数据
        /// </summary>
        public void FillTradeSumInfo(DataSet ds)
        {
            // Invoke needs a handle, hence the wait first; any exception from the wait, the Invoke
            // or FillTradeSum is logged instead of reaching the caller.
            try
            {
                tradeSumFill = new TradeSumFill(FillTradeSum);
                HandleCreated();
                this.Invoke(tradeSumFill, new object[] { ds });
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("填充成交汇总错误" + ex.Message);
            }
        }

        /// <summary>
        /// 绑定数据集
        /// </summary>
        public void FillTradeSum(DataSet tradeSumDataSet)
        {
            //数据集不为空时绑定
            if (tradeSumDataSet != null)
            {
                // A null DataSet is ignored; the grid is bound to the TradeSum table itself and
                // its DefaultView then sorted, so every new data set starts ordered by CommodityID
                // descending.
                DataView dv = new DataView(tradeSumDataSet.Tables["TradeSum"]);
                dgTraderSum.DataSource = dv.Table;
                dv.Table.DefaultView.Sort = " CommodityID desc ";
                SetScrollBar(dgTraderSum);
            }
        }

        /// <summary>
        /// 设置滚动条
        /// </summary>
        public void SetScrollBar(DataGridView dg)
        {
            // Example: visible columns of width 100, 120 and 80 in a control 600 wide give wid 300
            // and columnWidth 200; with no visible column, columnWidth keeps its earlier value.
            int totalwidth = 0;
            int columncount = 0;
            for (int i = 0; i < dg.Columns.Count; i++)
            {
                if (dg.Columns[i].Visible)
                {
                    totalwidth = totalwidth + dg.Columns[i].Width;
                    columncount++;
                }
            }
            //表格中现实列的宽度
            wid = totalwidth;
            if (columncount > 0)
            {
                //每个现实列的宽度
                columnWidth = this.Width / columncount;
            }
            scrollBarH.SetPosition(wid, columnWidth, dg);
        }

        /// <summary>
        /// 等待句柄创建完成
        /// </summary>
        public void HandleCreated()
        {
            // Polls every 100 ms; the IsDisposed check ends the loop for a control that will never
            // get a handle.
            while (!this.IsHandleCreated && !this.IsDisposed)
            {
                //句柄尚未创建时等待100毫秒再检查
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 滚动条游动变化事件
        /// </summary>
        private void dgTraderSum_Scroll(object sender, ScrollEventArgs e)
        {
            // Only horizontal scrolls move the offset.
            if (e.ScrollOrientation == System.Windows.Forms.ScrollOrientation.HorizontalScroll)
            {
                dgTraderSum.HorizontalScrollingOffset = e.NewValue;
            }
        }

        /// <summary>
        /// 大小改变后重新设置滚动条
        /// </summary>
        private void dgTraderSum_SizeChanged(object sender, EventArgs e)
        {
            SetScrollBar(dgTraderSum);
        }

        /// <summary>
        /// 排序
        /// </summary>
        private void dgTraderSum_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column names equal the data column names set in AddTradeSumColumn. With m_order "
            // ASC ", clicking Price gives " AutoID ASC, Price ASC ", ordering first by AutoID; if
            // the table has no AutoID the Sort assignment throws and the catch sorts by Price
            // alone.
            DataTable mysort = (DataTable)dgTraderSum.DataSource;
            if (mysort == null)
            {
                return;
            }
            DataView mydataview = mysort.DefaultView;
            try
            {
                mydataview.Sort = " AutoID ASC, " + dgTraderSum.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            catch (Exception)
            {
                mydataview.Sort = " " + dgTraderSum.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            finally
            {
                // The direction flips after every click, whichever column is clicked: " ASC "
                // becomes " Desc " and any other value becomes " ASC ".
                if (GlobalPend.m_order == " ASC ")
                    GlobalPend.m_order = " Desc ";
                else
                    GlobalPend.m_order = " ASC ";
            }
        }

        private void TraderSum_Load(object sender, EventArgs e)
        {
            AddTradeSumColumn();
        }

        /// <summary>
        /// 根据成交汇总返回的数据集来添加成交汇总界面的内容
        /// </summary>
        private void AddTradeSumColumn()
        {
            // With generation off, only columns added below are shown, each bound by
            // DataPropertyName to the data column of the same name.
            this.dgTraderSum.AutoGenerateColumns = false;

            int totalwidth = 0;
            int columncount = 0;

            try
            {
                if (operationManager.tradeSumItemInfo.m_strItems != null && operationManager.tradeSumItemInfo.m_htItemInfo.Count > 0)
                {
                    //将成交汇总需要现实的列名称分隔开，放到一个数组中
                    String[] columnString = operationManager.tradeSumItemInfo.m_strItems.Split(';');
                    // m_strItems is a semicolon-separated list of keys; for "A;B;C" where B is not
                    // in m_htItemInfo, only A and C get columns, in list order.
                    foreach (String chanum in columnString)
                    {
                        //将该列的信息添加到ColItemInfo类对象中
                        ColItemInfo temp = (ColItemInfo)operationManager.tradeSumItemInfo.m_htItemInfo[chanum];
                        if (temp == null)
                            continue;

                        this.dgTraderSum.Columns.Add(chanum, temp.name);
                        //宽度自动适应
                        this.dgTraderSum.Columns[chanum].MinimumWidth = temp.width;
                        this.dgTraderSum.Columns[chanum].FillWeight = temp.width;
                        this.dgTraderSum.Columns[chanum].DefaultCellStyle.Format = temp.format;
                        //绑定数据源
                        this.dgTraderSum.Columns[chanum].DataPropertyName = chanum;

                        totalwidth = totalwidth + temp.width;
                        columncount++;
                    }
                }
            }
            catch (Exception ee)
            {
                WriteLog.WriteMsg(ee.ToString());
            }
        }

        /// <summary>
        /// 清楚资源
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
        /// The grid is read-only with full-row selection, hidden row headers and no user resizing;
        /// its Scroll, SizeChanged and ColumnHeaderMouseClick events feed the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgTraderSum = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgTraderSum)).BeginInit();
            this.SuspendLayout();
            // 
            // dgTraderSum
            // 
            this.dgTraderSum.AllowUserToAddRows = false;
            this.dgTraderSum.AllowUserToDeleteRows = false;
            this.dgTraderSum.AllowUserToResizeColumns = false;
            this.dgTraderSum.AllowUserToResizeRows = false;
            this.dgTraderSum.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgTraderSum.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgTraderSum.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgTraderSum.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgTraderSum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTraderSum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgTraderSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTraderSum.EnableHeadersVisualStyles = false;
            this.dgTraderSum.Location = new System.Drawing.Point(0, 0);
            this.dgTraderSum.Name = "dgTraderSum";
            this.dgTraderSum.ReadOnly = true;
            this.dgTraderSum.RowHeadersVisible = false;
            this.dgTraderSum.RowTemplate.Height = 23;
            this.dgTraderSum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTraderSum.Size = new System.Drawing.Size(1028, 553);
            this.dgTraderSum.TabIndex = 0;
            this.dgTraderSum.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgTraderSum_ColumnHeaderMouseClick);
            this.dgTraderSum.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgTraderSum_Scroll);
            this.dgTraderSum.SizeChanged += new System.EventHandler(this.dgTraderSum_SizeChanged);
            // 
            // TraderSum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgTraderSum);
            this.Name = "TraderSum";
            this.Size = new System.Drawing.Size(1028, 553);
            this.Load += new System.EventHandler(this.TraderSum_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgTraderSum)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
