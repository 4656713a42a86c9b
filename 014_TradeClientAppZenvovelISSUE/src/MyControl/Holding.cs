/*
 * A user control that shows holding-detail rows in a grid and adds a "合计" total row under them.
 * Data arrives through a callback that the constructor registers on the shared OperationManager.
 * FillHoldingDetailInfo waits for the window handle and then uses Invoke to run FillHoldingDetail
 * on the thread that owns the control. That method replaces any old total row with a fresh one,
 * binds the table and resizes the custom bottom scroll bar. Header clicks sort through the table's
 * DefaultView with a direction shared in GlobalPend, and a double click sends the row's commodity
 * and open quantity to orderOperator.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections;

using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public class Holding : UserControl
    {
        /// <summary>
        /// Shared manager that supplies the column layout, the current page and the order operator,
        /// and that delivers holding data through the callback set in the constructor.
        /// </summary>
        private OperationManager operationManager = OperationManager.GetInstance();
        /// <summary>
        /// Total width in pixels of the visible grid columns, as summed by SetScrollBar and handed
        /// to scrollBarH.
        /// </summary>
        private int wid;
        /// <summary>
        /// Control width divided by the number of visible columns; it keeps its old value when no
        /// column is visible.
        /// </summary>
        private int columnWidth;
        private ScrollBarH scrollBarH;

        private IContainer components = null;

        public Holding()
        {
            scrollBarH=new ScrollBarH();
            scrollBarH.Dock=DockStyle.Bottom;
		    scrollBarH.BringToFront();
		    this.Controls.Add(scrollBarH);
		    InitializeComponent();
            // The callback is assigned with =, not combined with +=, so the most recently
            // constructed Holding is the one that receives holding data.
            operationManager.selectHolding.holdingDetailCallBack = new SelectHolding.HoldingDetailCallBack(FillHoldingDetailInfo);
            scrollBarH.callBack += new ScrollBarH.CallBack(CallBack);
		    // Forces the window handle to exist now, so that HandleCreated and Invoke in
		    // FillHoldingDetailInfo can succeed before the control is ever shown.
		    CreateHandle();
        }

        /// <summary>
        /// Forwards scroll events from the custom bar to the grid; sender is passed as null because
        /// dgHolding_Scroll reads only the event arguments.
        /// </summary>
        public void CallBack(ScrollEventArgs e)
        {
            dgHolding_Scroll(null, e);
        }

        public delegate void HoldingDetail(DataSet ds);
        public HoldingDetail holdingDetail;
        public delegate void CellDoubleClickCallBack();
        /// <summary>
        /// Called from dgHolding_CellDoubleClick when the current page is neither OrderTwoWay nor
        /// OrderSell.
        /// </summary>
        public CellDoubleClickCallBack cellDoubleClickCallBack;
        public void FillHoldingDetailInfo(DataSet ds)
        {
            try
            {
                // Invoke needs a window handle, so the wait comes first. Invoke then blocks until
                // FillHoldingDetail finishes on the UI thread, and any failure is only logged.
                holdingDetail = new HoldingDetail(FillHoldingDetail);
                HandleCreated();
                Invoke(holdingDetail, new Object[] { ds });
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("填充订货详细信息错误：" + ex.Message);
            }


        }
        /// <summary>
        /// 填充订货详细信息
        /// </summary>
        /// <param name="holdingDetailDataSet"></param>
        public void FillHoldingDetail(DataSet holdingDetailDataSet)
        {
            // The incoming DataSet must contain a table named "HoldingDetail".
            DataView dataView = new DataView(holdingDetailDataSet.Tables["HoldingDetail"]);
            //填充订货详细信息中的“合计”项
            DataViewAddDetailHoldingSum(dataView.Table.DefaultView);
            // The table is bound directly, so the grid shows it through the table's DefaultView.
            // The AutoID sort set on that view keeps the total row last.
            dgHolding.DataSource = dataView.Table;
            SetScrollBar(dgHolding);
        }
        /// <summary>
        /// 修改滚动条
        /// </summary>
        /// <param name="dg"></param>
        public void SetScrollBar(DataGridView dg)
        {
            // Example: visible columns 80, 100 and 120 wide in a 744-pixel control give wid = 300
            // and columnWidth = 744 / 3 = 248.
            int tempWid = 0;
            int temp = 0;
            for (int i = 0; i < dg.Columns.Count; i++)
            {
                if (dg.Columns[i].Visible)
                {
                    tempWid += dg.Columns[i].Width;
                    temp++;
                }
            }
            wid = tempWid;
            if (temp > 0)
            {
                columnWidth = this.Width / temp;
            }

            scrollBarH.SetPosition(this.wid, columnWidth, dg);
        }
        /// <summary>
        /// 填充订货详细信息中的“合计”项
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddDetailHoldingSum(DataView dataView)
        {
            //删除合计
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityID"].ToString() == "合计")
            {
                // Fast path when the total is the last row. With only one row the check fails and
                // the scan below runs, so a lone total row is removed as well.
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
            // A total row is added only when at least two data rows remain; a single holding gets
            // no total row.
            if (dataView.Count > 1)
            {
                //统计
                dataView.AllowNew = true;
                int goodqty = 0;
                int curOpen = 0;
                double margin = 0;

                // AutoID exists only for sorting. Data rows get 1 and the total row gets 100, so
                // "AutoID ASC" always places the total row after every data row.
                if (!(dataView.Table.Columns.Contains("AutoID")))
                {
                    dataView.Table.Columns.Add(new System.Data.DataColumn("AutoID", typeof(int)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    dataView[i].Row["AutoID"] = 1;
                    // Values are parsed from their text, so GoodsQty and Cur_Open must hold
                    // integers and Margin must hold a number.
                    goodqty += Int32.Parse(dataView[i].Row["GoodsQty"].ToString());
                    curOpen += Int32.Parse(dataView[i].Row["Cur_Open"].ToString());
                    margin += double.Parse(dataView[i].Row["Margin"].ToString());
                }
                DataRowView dataRow = dataView.AddNew();
                dataRow["CommodityID"] = "合计";
                // The count subtracts one for the row just added, so three data rows give "共3条".
                dataRow["CommodityName"] = "共" + (dataView.Count - 1) + "条";
                dataRow["Cur_Open"] = curOpen;
                dataRow["GoodsQty"] = goodqty;
                // Margin is stored as text formatted with "n", for example 1234.5 becomes
                // "1,234.50" in a culture that uses commas as group separators.
                dataRow["Margin"] = margin.ToString("n");
                dataRow["AutoID"] = 100;
                // A Hidden mapping leaves AutoID out of XML written from the table; HjF5 also
                // hides the grid column of that name.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                dataView.Sort = " AutoID ASC, " +
                    "  TransactionsCode ASC, " +
                    "  CommodityID ASC ";
                HjF5(dgHolding);
            }
        }
        /// <summary>
        /// 合计行着色
        /// </summary>
        /// <param name="dg"></param>
        private void HjF5(DataGridView dg)
        {
            // The fast path colours only the total row. The scan below also resets every other row
            // to white.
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
                    string temp = dg.Rows[i].Cells[0].Value.ToString().Trim();
                    if (temp == "合计")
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
            try
            {
                // The indexer returns null when the grid has no AutoID column, and the exception
                // that follows is swallowed.
                dg.Columns["AutoID"].Visible = false;//把排序列隐藏
            }
            catch (System.Exception) { }
        }
        /// <summary>
        /// 等待窗口Handle创建
        /// </summary>
        public void HandleCreated()
        {
            // Polls every 100 ms and blocks the calling thread until the handle exists or the
            // control is disposed.
            while (!IsHandleCreated && !IsDisposed)
            {
                System.Threading.Thread.Sleep(100);
            }
        }
        /// <summary>
        /// 订货详细：列头单击排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgHolding_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            columnHeaderClickSort(dgHolding, e);
        }
        /// <summary>
        /// 点击DataGridView上面的列头执行排序功能
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="e"></param>
        private void columnHeaderClickSort(DataGridView dg, DataGridViewCellMouseEventArgs e)
        {
            // Sorts the bound table's DefaultView, the same view that holds the total-row sort.
            DataView dataView;
            DataTable dt;
            dt = (DataTable)dg.DataSource;
            if (dt == null)
                return;
            dataView = dt.DefaultView;
            try
            {
                try
                {
                    // Grid column names equal the data property names set in
                    // AddHoldingDetailColumn, so the name is valid in a Sort expression. Example:
                    // with m_order " ASC ", clicking CommodityID gives " AutoID ASC, CommodityID
                    // ASC ", which keeps the total row last.
                    dataView.Sort = " AutoID ASC, " + dg.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
                }
                catch (System.Exception)
                {
                    // Reached when the table has no AutoID column, so the plain column sort is
                    // used instead.
                    dataView.Sort = " " + dg.Columns[e.ColumnIndex].Name.ToString() + GlobalPend.m_order;
                }

            }
            finally
            {
                // The direction toggles on every click even if sorting failed. It is kept in the
                // shared GlobalPend.m_order, and any value other than exactly " ASC " becomes "
                // ASC ".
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
        /// <summary>
        /// 订货详细： 绑定列 DataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgHolding_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every rebinding or re-sort, so the colours follow wherever the total row
            // ends up.
            HjF5(dgHolding);
        }
        

        public void dgHolding_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // Only horizontal scrolling is applied; it sets the grid's pixel offset directly.
                dgHolding.HorizontalScrollingOffset = e.NewValue;
            }
        }

        private void dgHolding_SizeChanged(object sender, EventArgs e)
        {
            // Resizing the grid changes the per-column width, so the scroll bar is recomputed.
            SetScrollBar(dgHolding);
        }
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
        /// Columns are built once, when the control first loads.
        /// </summary>
        private void MainPageW_Load(object sender, EventArgs e)
        {
            AddHoldingDetailColumn();
        }
        /// <summary>
        /// 订货详细
        /// </summary>
        private void AddHoldingDetailColumn()
        {
            // With automatic column generation off, only the configured columns appear, and table
            // columns such as AutoID stay out of the grid.
            dgHolding.AutoGenerateColumns = false;
            int columnWidthSum = 0;
            int columnWidthCount = 0;
            #region   动态生成列
            try
            {
                if (operationManager.holdingDetailItemInfo.m_strItems != null && operationManager.holdingDetailItemInfo.m_htItemInfo.Count > 0)
                {
                    string strItems = operationManager.holdingDetailItemInfo.m_strItems;
                    // m_strItems lists item codes separated by ';'. Each code is both the column
                    // name and the bound DataPropertyName, and it looks up its ColItemInfo in
                    // m_htItemInfo.
                    string[] itemCodes = strItems.Split(new char[] { ';' });
                    for (int i = 0; i < itemCodes.Length; i++)
                    {
                        ColItemInfo colItemInfo = (ColItemInfo)operationManager.holdingDetailItemInfo.m_htItemInfo[itemCodes[i]];
                        //首先添加colItem
                        dgHolding.Columns.Add(itemCodes[i], colItemInfo.name);

                        dgHolding.Columns[itemCodes[i]].MinimumWidth = colItemInfo.width;
                        // The configured width serves as both the minimum width and the fill
                        // weight.
                        dgHolding.Columns[itemCodes[i]].FillWeight = colItemInfo.width;
                        dgHolding.Columns[itemCodes[i]].DefaultCellStyle.Format = colItemInfo.format;
                        dgHolding.Columns[itemCodes[i]].DataPropertyName = itemCodes[i];

                        columnWidthSum += colItemInfo.width;
                        columnWidthCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining columns from being added; the columns added so
                // far are kept.
                WriteLog.WriteMsg(ex.ToString());
            }
            #endregion
        }
        /// <summary>
        /// 订货详细：双击传值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgHolding_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header was double-clicked.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (dgHolding[0, e.RowIndex].Value.ToString().Trim() == "合计")
            {
                return;
            }
            // The code stays null unless the commodity appears in
            // GlobalPend.ht_EnableCommodityInfo.
            string code = SetValue(e);
            Hashtable hash = new Hashtable();
            
            //订货或者订货双向，转移焦点标记
            if (operationManager.CurrentPage == TreeOperator.OrderTwoWay)
            {
                hash.Add("isTwoWay", "true");
                // On the two-way order page, F2 is also sent as a keystroke.
                SendKeys.Send("{F2}");
            }
            else if (operationManager.CurrentPage == TreeOperator.OrderSell)
            {
                hash.Add("isTwoWay", "false");
            }
            else
            {
                cellDoubleClickCallBack();
                hash.Add("isTwoWay", "false");
            }

            // Without an enabled commodity, the table holds only isTwoWay. Otherwise it also
            // carries the commodity, a null price and the row's Cur_Open as the quantity.
            if (code != null)
            {
                hash.Add("selectItem", code);
                hash.Add("Price", null);
                hash.Add("Num", dgHolding["Cur_Open", e.RowIndex].Value.ToString());
            }
            operationManager.orderOperator.setOrderInfo(hash);
        }
        /// <summary>
        /// 设置值
        /// </summary>
        private String SetValue(DataGridViewCellEventArgs e)
        {
            String code = null;
            
            if (GlobalPend.ht_EnableCommodityInfo != null && GlobalPend.ht_EnableCommodityInfo.ContainsKey((dgHolding["CommodityID", e.RowIndex].Value.ToString().Trim())))
            {
                code = dgHolding["CommodityID", e.RowIndex].Value.ToString().Trim();
            }
            return code;
        }
        /// <summary>
        /// Sets up a read-only grid with full-row selection and no user editing of rows, and wires
        /// the handlers that keep the custom scroll bar in sync.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.dgHolding = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgHolding)).BeginInit();
            this.SuspendLayout();
            // 
            // dgHolding
            // 
            this.dgHolding.AllowUserToAddRows = false;
            this.dgHolding.AllowUserToDeleteRows = false;
            this.dgHolding.AllowUserToResizeColumns = false;
            this.dgHolding.AllowUserToResizeRows = false;
            this.dgHolding.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgHolding.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgHolding.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgHolding.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgHolding.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgHolding.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgHolding.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgHolding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgHolding.EnableHeadersVisualStyles = false;
            this.dgHolding.GridColor = System.Drawing.SystemColors.ScrollBar; 
            this.dgHolding.Location = new System.Drawing.Point(0, 0);
            this.dgHolding.Name = "dgHolding";
            this.dgHolding.ReadOnly = true;
            this.dgHolding.RowHeadersVisible = false;
            this.dgHolding.RowTemplate.Height = 23;
            this.dgHolding.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgHolding.Size = new System.Drawing.Size(744, 264);
            this.dgHolding.TabIndex = 0;
            this.dgHolding.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHolding_CellDoubleClick);
            this.dgHolding.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgHolding_ColumnHeaderMouseClick);
            this.dgHolding.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgHolding_DataBindingComplete);
            this.dgHolding.Scroll += new ScrollEventHandler(dgHolding_Scroll);
            this.dgHolding.SizeChanged += new System.EventHandler(dgHolding_SizeChanged);
            // 
            // Holding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgHolding);
            this.Name = "Holding";
            this.Size = new System.Drawing.Size(744, 264);
            this.Load += new System.EventHandler(this.MainPageW_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgHolding)).EndInit();
            this.ResumeLayout(false);
        }
        
        private System.Windows.Forms.DataGridView dgHolding;

        /// <summary>
        /// Disposes the designer container only when it exists; the grid is disposed with the
        /// Controls collection by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
