/*
 * Shows trade records in a read-only grid with a custom horizontal scroll bar docked below it. The
 * constructor registers FillTradeInfo as the trade selection callback, so DataSets can arrive from
 * another thread; FillTradeInfo waits for a window handle and then runs FillTrade on the UI thread
 * through Invoke. FillTrade rebuilds the "合计" total row of the Trade table, binds the table, drops
 * B_S when GlobalPend.isHaveBuyWay is false, sorts, and resizes the scroll bar. Grid columns come
 * from the configured item list on Load, and header clicks re-sort while the AutoID value keeps
 * the total row last.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TradeClientApp.Zenvovel.ISSUE.Operator;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Library;



namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// PickTrader 的摘要说明。
    /// </summary>
    public class PickTrader : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Shared manager instance; its trade selection callback and its pickTradeItemInfo column
        /// configuration drive this control.
        /// </summary>
        private OperationManager operationManager = OperationManager.GetInstance();
        /// <summary>
        /// Sum of visible column widths, written by SetScrollBar and exposed through Wid.
        /// </summary>
        private int wid;
        /// <summary>
        /// Control width divided by the visible column count, written by SetScrollBar.
        /// </summary>
        private int columnWidth;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Its scroll events reach the grid through CallBack and dgTrade_Scroll.
        /// </summary>
        ScrollBarH scrollBarH;
        public TradeFill tradeFill;
        private System.Windows.Forms.DataGridView dgTrade;

        public delegate void TradeFill(DataSet ds);



        public int Wid
        {
            get { return wid ; }
            set { wid = value ; }
        }

        public int ColumnWidth
        {
            get { return columnWidth ; }
            set { columnWidth = value ; }
        }

        public PickTrader()
        {
            scrollBarH = new ScrollBarH ();
            this.scrollBarH.Dock = DockStyle.Bottom;
            this.scrollBarH.BringToFront();
            this.Controls.Add(this.scrollBarH);

            InitializeComponent();
            // Docking lays out controls from the back of the z-order, so sending the bar back
            // after the Fill-docked grid exists lets the bar take the bottom strip first and the
            // grid fill the rest.
            this.scrollBarH.SendToBack();
            // Plain assignment, so it replaces any callback registered earlier; only the most
            // recently constructed PickTrader receives trades.
            operationManager.selectTrade.pickTradeCallBack = new TradeClientApp.Zenvovel.ISSUE.Operator.Select.SelectTrade.PickTradeCallBack(FillTradeInfo);
            scrollBarH.callBack +=new ScrollBarH.CallBack (CallBack);
            // Forces a window handle now so that the Invoke in FillTradeInfo works even before the
            // control is shown.
            CreateHandle();
        }

        public void CallBack(ScrollEventArgs e)
        {
            // Passes a null sender; dgTrade_Scroll uses only the event args and acts only on
            // horizontal scrolls.
            dgTrade_Scroll(null, e);
        }

        public void FillTradeInfo(DataSet ds)
        {
            try
            {
                tradeFill = new TradeFill (FillTrade);
                // Invoke needs a window handle, so this waits for it, polling every 100 ms; once
                // the control is disposed it stops waiting and Invoke throws.
                this.HandleCreated();
                this.Invoke(tradeFill, new object[] { ds });
            }
            catch (Exception ex)
            {
                WriteLog .WriteMsg ("填充成交错误" + ex.Message);
            }
        }

        public void FillTrade (DataSet tradeDataSet)
        {
            if (tradeDataSet == null)
                return ;
            DataView oDataView2 = new DataView (tradeDataSet.Tables["Trade"]);
            // Runs on the table's DefaultView, which FillTrade re-sorts below, not on oDataView2.
            DataViewAddSum (oDataView2.Table.DefaultView);

            dgTrade.DataSource = oDataView2.Table;
            
            // Removal happens after binding, because the grid only holds a B_S column if the
            // configured items include it.
            if (!GlobalPend.isHaveBuyWay && dgTrade.Columns.Contains("B_S"))
            {
                dgTrade.Columns.Remove("B_S");
            }
            
            //排序
            oDataView2.Table.DefaultView.Sort = " TradeNo desc ";
            dgTrade.Sort(dgTrade.Columns[0], ListSortDirection.Descending);

            //刷新滚动条
            SetScrollBar(dgTrade);
        }


        public  void SetScrollBar(DataGridView dg)
        {

            int wid = 0;

            int count = 0;
            // Hidden columns count toward neither the width nor the count.
            for (int i = 0; i < dg.Columns.Count; i++)
            {
                if (dg.Columns[i].Visible == true)
                {
                    wid = wid + dg.Columns[i].Width;
                    count = count + 1;
                }
            }
            this.wid = wid;
            if (count > 0)
            {
                // The width is shared out over the control, not over the columns: a 769-pixel
                // control with 5 visible columns gives 153. With no visible columns the previous
                // columnWidth is kept.
                this.columnWidth = this.Width / count;
            }
            scrollBarH.SetPosition(this.wid, this.columnWidth, dg);
        }

        private void DataViewAddSum(DataView dataView)
        {


            // Clears any total row left by an earlier fill, so the sums below cover data rows
            // only.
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
            //修改合计行的值


            if (dataView.Count > 1)
            {
                // A total row is only added when more than one row remains; a single trade gets no
                // total.
                dataView.AllowNew = true;
                int qty = 0;
                double liqpl = 0;
                double comm = 0;
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    // AutoID stays null on data rows. In an ascending DataView sort nulls come
                    // first, so the total row's value keeps it after every data row.
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(System.Int32)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    // Qty must hold a boxed int, or the cast throws. Liqpl and Comm are parsed
                    // from their text form.
                    qty += (int)dataView[i].Row["Qty"];
                    liqpl += double.Parse(dataView[i].Row["Liqpl"].ToString());
                    comm += double.Parse(dataView[i].Row["Comm"].ToString());
                }

                DataRowView row = dataView.AddNew();
                row["Time"] = "合计";
                // Count now includes the row just added, so with three trades it is 4 and the text
                // reads "共3条".
                row["CommodityID"] = "共" + (dataView.Count - 1) + "条";
                row["Qty"] = qty;
                // The "n" format adds group separators and two decimals, for example 1234.5
                // becomes "1,234.50".
                row["Liqpl"] = liqpl.ToString("n");
                row["Comm"] = comm.ToString("n");
                row["AutoID"] = 1000000;
                dataView.Table.Columns["AutoID"].ColumnMapping = System.Data.MappingType.Hidden;
                HideColumns();
            }
        }

        private void HideColumns()
        {
            // Looks for the total marker in the second cell of the last grid row and shades that
            // row pink.
            if (dgTrade.RowCount > 1 && dgTrade.Rows[dgTrade.RowCount - 1].Cells[1].Value.ToString().Trim() == "合计")
            {
                dgTrade.Rows[dgTrade.RowCount - 1].DefaultCellStyle.BackColor = Color.LightPink;
                dgTrade.Rows[dgTrade.RowCount - 1].ReadOnly = true;

            }
            try
            {
                // Columns["AutoID"] is null when the configured items do not include it, and the
                // resulting exception is swallowed.
                dgTrade.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {

            }
        }

        public void HandleCreated()
        {
            // Blocks the calling thread, so it is meant for the non-UI thread that delivers
            // trades.
            while (!this.IsHandleCreated && !this.IsDisposed && !this.Disposing)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        private void dgTrade_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataTable dt = (DataTable)dgTrade.DataSource;
            if (dt == null)
                return;
            DataView dv = dt.DefaultView;
            try
            {
                // Sorting by AutoID first keeps the total row at the bottom whichever column is
                // clicked. If the table has no AutoID column the sort throws, and the catch sorts
                // by the clicked column alone.
                dv.Sort = " AutoID ASC, " + dgTrade.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            catch (Exception )
            {
                dv.Sort = " " + dgTrade.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
            }
            finally
            {
            
            // The toggle is global, so the next header click reverses order for any column. Any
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

        private void dgTrade_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

            HideColumns();
        }


        public void dgTrade_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {

                // Vertical scrolls are ignored; NewValue is used directly as the pixel offset.
                dgTrade.HorizontalScrollingOffset = e.NewValue;
            }
        }

        private void dgTrade_SizeChanged(object sender, EventArgs e)
        {
            // Resizing changes this.Width, so columnWidth and the bar position are recomputed.
            SetScrollBar(dgTrade);
        }

        private void MainPageE_Load(object sender, System.EventArgs e)
        {
            AddTradeColumn();
        }
        private void AddTradeColumn()
        {
            // Only configured columns appear, each bound to the table column with the same name
            // through DataPropertyName.
            dgTrade.AutoGenerateColumns = false;
            int totalWidth = 0;
            int count = 0;

            try
            {
                if (operationManager.pickTradeItemInfo.m_strItems != null && operationManager.pickTradeItemInfo.m_htItemInfo.Count > 0)
                {
                    string strItems = operationManager.pickTradeItemInfo.m_strItems;

                    foreach (string strItem in strItems.Split(';'))
                    {
                        // A key in m_strItems that is missing from m_htItemInfo yields null, and
                        // the exception it causes stops the remaining columns and is logged.
                        ColItemInfo info = (ColItemInfo)operationManager.pickTradeItemInfo.m_htItemInfo[strItem];
                        //strItem 是列名,info.name是列标题名
                        dgTrade.Columns.Add(strItem, info.name);
                        dgTrade.Columns[strItem].MinimumWidth = info.width;
                        // The configured width serves as both the minimum pixel width and the
                        // relative fill weight.
                        dgTrade.Columns[strItem].FillWeight = info.width;
                        dgTrade.Columns[strItem].DefaultCellStyle.Format = info.format;
                        dgTrade.Columns[strItem].DataPropertyName = strItem;
                        totalWidth = totalWidth + info.width;
                        count++;
                    }

                }
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg(ex.ToString());
            }

        }



        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgTrade = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)this.dgTrade).BeginInit();
            this.SuspendLayout();
            // 
            // dgTrade
            // 
            this.dgTrade.AllowUserToAddRows = false;
            this.dgTrade.AllowUserToDeleteRows = false;
            this.dgTrade.AllowUserToResizeColumns = false;
            this.dgTrade.AllowUserToResizeRows = false;
            this.dgTrade.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgTrade.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgTrade.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgTrade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTrade.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgTrade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTrade.EnableHeadersVisualStyles = false;
            this.dgTrade.Location = new System.Drawing.Point(0, 0);
            this.dgTrade.Name = "dgTrade";
            this.dgTrade.ReadOnly = true;
            this.dgTrade.RowHeadersVisible = false;
            this.dgTrade.RowTemplate.Height = 23;
            this.dgTrade.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTrade.Size = new System.Drawing.Size(769, 268);
            this.dgTrade.TabIndex = 0;
            this.dgTrade.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgTrade_ColumnHeaderMouseClick);
            this.dgTrade.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgTrade_DataBindingComplete);
            this.dgTrade.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgTrade_Scroll);
            this.dgTrade.SizeChanged += new System.EventHandler(this.dgTrade_SizeChanged);
            // 
            // Trader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgTrade);
            this.Name = "Trader";
            this.Size = new System.Drawing.Size(769, 268);
            this.Load += new System.EventHandler(this.MainPageE_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgTrade)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
