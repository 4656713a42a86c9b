/*
 * A user control that shows actual price rows in a read-only grid, with a separate horizontal
 * scroll bar docked along its bottom. Its constructor puts FillActualPriceInfo into the shared
 * SelectActualPrice callback slot, so query results arrive on a worker thread and are passed to
 * the UI thread before FillActualPrice binds the "ActualPrice" table and sorts it. Grid columns
 * are built on Load from the semicolon-separated keys in operationManager.actualPriceItemInfo.
 * Resizing the grid, or loading new data, recomputes the widths passed to the scroll bar. Scroll
 * bar events move the grid's horizontal offset.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading;

using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public class ActualPrice : UserControl
    {
        #region 变量
        /// <summary>
        /// Sum of the widths of the visible columns, set by SetScrollBar and passed to the scroll
        /// bar.
        /// </summary>
        private int wid;
        /// <summary>
        /// 表格宽度
        /// </summary>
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

        /// <summary>
        /// Control width divided by the number of visible columns, set by SetScrollBar.
        /// </summary>
        private int columnWidth;
        /// <summary>
        /// 每列宽度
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
        /// <summary>
        /// Its callBack event is routed through CallBack into dgActualPrice_Scroll, so dragging it
        /// shifts the grid sideways.
        /// </summary>
        ScrollBarH scrollBarH;
        #endregion
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgActualPrice;
        public delegate void CellDoubleClickCallBack();
        public CellDoubleClickCallBack cellDoubleClickCallBack;
        /// <summary>
        /// Shared singleton; the constructor writes this control's fill method into its
        /// selectActualPrice member.
        /// </summary>
        private OperationManager operationManager = OperationManager.GetInstance();
        public ActualPrice()
        {

            scrollBarH = new ScrollBarH();
            scrollBarH.Dock = System.Windows.Forms.DockStyle.Bottom;
            scrollBarH.BringToFront();    //让滚动条在最前显示
            this.Controls.Add(scrollBarH);

            InitializeComponent();
            // This is an assignment, not +=, so the last ActualPrice constructed is the only one
            // that receives query results.
            operationManager.selectActualPrice.actualPriceCallBack =new TradeClientApp.Zenvovel.ISSUE.Operator.Select.SelectActualPrice.ActualPriceCallBack(FillActualPriceInfo);
            scrollBarH.callBack += new ScrollBarH.CallBack(CallBack);
            // Creates the window handle now so Invoke can work even before the control is shown;
            // HandleCreated waits for this.
            this.CreateHandle();
        }
        public void CallBack(ScrollEventArgs e)
        {
            // The sender is null; only horizontal events change the grid.
            this.dgActualPrice_Scroll(null, e);
        }
        public delegate void ActualPriceInfo(DataSet ds);
        public ActualPriceInfo actualPrice = null;
        /// <summary>
        /// Runs on the thread that delivers the query result. It waits for the handle, then Invoke
        /// runs FillActualPrice on the UI thread and blocks until it ends. Exceptions from either
        /// step, including ones Invoke rethrows from FillActualPrice, are logged here and go no
        /// further.
        /// </summary>
        public void FillActualPriceInfo(DataSet ds)
        {
            try
            {
                actualPrice = new ActualPriceInfo(FillActualPrice);
                this.HandleCreated();
                this.Invoke(actualPrice, new object[] { ds });
             }
            catch (Exception ex)
            {
                TradeClientApp.Zenvovel.ISSUE.Library.WriteLog.WriteMsg( "填充实际购价信息错误：" + ex.Message);
             }
        }
        public void FillActualPrice(DataSet actualPriceDataSet)
        {
           
            DataView view = new DataView(actualPriceDataSet.Tables["ActualPrice"]);
            // The grid is bound to the table itself, which it shows through DefaultView. The
            // grid's Sort on the first column then sets the sort on that same view, so rows end up
            // descending by the first column.
            dgActualPrice.DataSource = view.Table;
            view.Table.DefaultView.Sort = " FundsIn desc ";
            dgActualPrice.Sort(dgActualPrice.Columns[0], ListSortDirection.Descending);

            // Widths are recomputed because the DisplayedCells autosizing can change them for new
            // data.
            SetScrollBar(dgActualPrice);
        }
        /// <summary>
        /// 设置表格滚动条
        /// </summary>
        /// <param name="dg"></param>
        public void SetScrollBar(DataGridView dg)
        {
            // Example: visible columns of 100, 120 and 80 give wid 300, and a control 920 wide
            // gives columnWidth 920 / 3 = 306 with integer division. With no visible columns,
            // columnWidth keeps its old value.
            int m_wid = 0;
            int index = 0;
            for (int i = 0; i < dg.Columns.Count; i++)
            {
                if (dg.Columns[i].Visible == true)
                {
                    m_wid = m_wid + dg.Columns[i].Width;
                    index = index + 1;
                }
            }
            this.wid = m_wid;
            if (index > 0)
            {
                columnWidth = this.Width / index;
            }
            scrollBarH.SetPosition(this.wid, columnWidth, dg);
        }
        /// <summary>
        /// 填充表格1
        /// </summary>
        private void HjF5(DataGridView dg)
        {
            // If the last row's first cell reads "合计", only that row is turned pink and read-only
            // and the other rows keep their colours. Otherwise every row is checked, with "合计"
            // rows pink and the rest white. A one-row grid always takes the loop.
            dg.ForeColor = System.Drawing.Color.Blue;
            //最后一行红色
            if (dg.RowCount > 1 && dg.Rows[dg.RowCount - 1].Cells[0].Value.ToString().Trim() == "合计")
            {
                dg.Rows[dg.RowCount - 1].DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;
                dg.Rows[dg.RowCount - 1].ReadOnly = true;
            }
            else
            {
                for (int i = 0; i < dg.RowCount; i++)
                {
                    if (dg.Rows[i].Cells[0].Value.ToString().Trim() == "合计")
                    {
                        dg.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;
                        dg.Rows[i].ReadOnly = true;
                    }
                    else
                    {
                        dg.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    }
                }
            }
            try
            {
                // The indexer throws when there is no AutoID column; that is ignored.
                dg.Columns["AutoID"].Visible = false;
            }
            catch (Exception) { }

        }

        public void HandleCreated()
        {
            // Polls every 100 ms on the calling thread until the handle exists or the control is
            // being disposed. In the disposed case, the Invoke that follows fails and the caller
            // logs it.
            while (!this.IsHandleCreated && !this.IsDisposed && !this.Disposing)  //执行的时候有时handle还没有创建就invoke，等待直到\已经创建
            {
                System.Threading.Thread.Sleep(100);
            }
        }
        /// <summary>
        /// 点击列头事件:排序(dgActualPrice)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgActualPrice_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            columnHeaderClickSort(dgActualPrice, e);
        }
        /// <summary>
        /// 列头排序
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="e"></param>
        private void columnHeaderClickSort(DataGridView dg, DataGridViewCellMouseEventArgs e)
        {
            // Returns when nothing has been bound yet.
            DataTable dt = (DataTable)dg.DataSource;
            if (dt == null)
            {
                return;
            }
            DataView dv = dt.DefaultView;
            try
            {
                // AutoID comes first, so the clicked column only orders rows that share an AutoID.
                // If the table has no AutoID column, setting Sort throws and the fallback sorts by
                // the clicked column alone.
                dv.Sort = " AutoID ASC, " + dg.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            catch (Exception)
            {
                dv.Sort = " " + dg.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            finally
            {
                // The order lives in GlobalPend and flips on every click, whichever grid is
                // clicked. " ASC " becomes " Desc ", and any other value becomes " ASC ".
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
        private void dgActualPrice_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            HjF5(dgActualPrice);
        }

        /// <summary>
        /// 表格滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void dgActualPrice_Scroll(object sender, ScrollEventArgs e)
        {
            // For horizontal events, NewValue is used directly as the grid's horizontal scroll
            // offset in pixels.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                dgActualPrice.HorizontalScrollingOffset = e.NewValue;
            }
        }
        private void dgActualPrice_SizeChanged(object sender, EventArgs e)
        {
            SetScrollBar(dgActualPrice);
        }
        private void MainPageW_Load(object sender, EventArgs e)
        {
            AddActualPriceColumn();
        }
        /// <summary>
        /// 添加实际购价表格的列
        /// </summary>
        private void AddActualPriceColumn()
        {
            // Only the configured columns appear; any other columns in the bound table stay
            // hidden.
            dgActualPrice.AutoGenerateColumns = false;
            int m_wid = 0;
            int index = 0;
            
            try
            {
                if (operationManager.actualPriceItemInfo.m_strItems != null
                    && operationManager.actualPriceItemInfo.m_htItemInfo.Count > 0)
                {
                    // Each key is both the column name and its DataPropertyName. Its width serves
                    // as both minimum width and fill weight. A key missing from m_htItemInfo, such
                    // as an empty entry from a trailing ';', leaves m_item null. The access then
                    // throws and the catch logs it, so no columns after that key are added.
                    string[] m_tmp = operationManager.actualPriceItemInfo.m_strItems.Split(';');

                    for (int i = 0; i < m_tmp.Length; i++)
                    {
                        ColItemInfo m_item =
                            (ColItemInfo)operationManager.actualPriceItemInfo.m_htItemInfo[m_tmp[i]];
                        dgActualPrice.Columns.Add(m_tmp[i], m_item.name);
                        dgActualPrice.Columns[m_tmp[i]].MinimumWidth = m_item.width;
                        dgActualPrice.Columns[m_tmp[i]].FillWeight = m_item.width;
                        dgActualPrice.Columns[m_tmp[i]].DefaultCellStyle.Format = m_item.format;
                        dgActualPrice.Columns[m_tmp[i]].DataPropertyName = m_tmp[i];
                        m_wid = m_wid + m_item.width;
                        index = index + 1;
                    }
                }
            }
            catch (Exception e)
            {
                WriteLog.WriteMsg(e.ToString());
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgActualPrice = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgActualPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // dgActualPrice
            // 
            this.dgActualPrice.AllowUserToAddRows = false;
            this.dgActualPrice.AllowUserToDeleteRows = false;
            this.dgActualPrice.AllowUserToResizeColumns = false;
            this.dgActualPrice.AllowUserToResizeRows = false;
            this.dgActualPrice.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgActualPrice.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgActualPrice.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgActualPrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgActualPrice.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgActualPrice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgActualPrice.DefaultCellStyle = cellStyle;
            this.dgActualPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgActualPrice.EnableHeadersVisualStyles = false;
            this.dgActualPrice.GridColor = System.Drawing.SystemColors.ScrollBar;
            this.dgActualPrice.Location = new System.Drawing.Point(0, 0);
            this.dgActualPrice.Name = "dgActualPrice";
            this.dgActualPrice.ReadOnly = true;
            this.dgActualPrice.RowHeadersVisible = false;
            this.dgActualPrice.RowTemplate.Height = 23;
            this.dgActualPrice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgActualPrice.Size = new System.Drawing.Size(900, 264);
            this.dgActualPrice.TabIndex = 0;
            this.dgActualPrice.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgActualPrice_ColumnHeaderMouseClick);
            this.dgActualPrice.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgActualPrice_Scroll);
            this.dgActualPrice.SizeChanged += new System.EventHandler(this.dgActualPrice_SizeChanged);
            // 
            // ActualPrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgActualPrice);
            this.Name = "ActualPrice";
            this.Size = new System.Drawing.Size(920, 264);
            this.Load += new System.EventHandler(this.MainPageW_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgActualPrice)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
