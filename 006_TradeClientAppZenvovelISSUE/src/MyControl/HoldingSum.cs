/*
 * Shows a grid of holdings with a total row appended at the end, for the holding summary view.
 * Holding data comes in through FillHoldingInfo, which the constructor registers on the shared
 * selectHolding. FillHoldingInfo waits for the window handle and then uses Invoke to run
 * FillHolding on the UI thread. FillHolding removes any old total row, builds a new one, binds the
 * table and colours the rows. The Load handler builds the columns from holdingItemInfo, and their
 * summed widths size the horizontal scroll bar. Header clicks re-sort the rows with the total row
 * kept last, and double clicks pass the row's commodity to the order entry.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using ToolsLibrary.Zenvovel;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
	/// <summary>
	/// 订货汇总控件。
	/// </summary>
	public class HoldingSum : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.DataGridView dgTraderGather;
		private System.ComponentModel.IContainer components;
		ScrollBarH scrollBarH;
        /// <summary>
        /// Sum of the configured column widths, set by AddHoldingSumColumns. It stays zero until
        /// then, and dgTraderGather_SizeChanged uses that zero to skip repositioning the scroll
        /// bar.
        /// </summary>
        private int wid;
        /// <summary>
        /// Control width divided by the column count, as an integer, computed once when the columns
        /// are built.
        /// </summary>
        private int columnWidth;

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
        /// Target for Control.Invoke, so that FillHolding runs on the UI thread.
        /// </summary>
        public delegate void HoldingFill(DataSet ds);
        public delegate void CellDoubleClickCallBack();
        /// <summary>
        /// Called on a double click when the current page is neither OrderTwoWay nor OrderSell. If
        /// it is still null there, the handler's catch ends the click before setOrderInfo runs.
        /// </summary>
        public CellDoubleClickCallBack cellDoubleClickCallBack = null;
        public HoldingFill holdingFill;

        /// <summary>
        /// The same process-wide instance that GetInstance hands to every caller.
        /// </summary>
        private Operator.Manager.OperationManager operationManager = Operator.Manager.OperationManager.GetInstance();
        public HoldingSum()
        {
            this.scrollBarH = new ScrollBarH();
            scrollBarH.Dock = DockStyle.Bottom;
            scrollBarH.BringToFront();
            this.Controls.Add(this.scrollBarH);

            InitializeComponent();

            // Plain assignment, not +=, so the most recently constructed HoldingSum replaces any
            // earlier one as the receiver of holding data.
            this.operationManager.selectHolding.holdingCallBack = new Operator.Select.SelectHolding.HoldingCallBack(FillHoldingInfo);
            scrollBarH.callBack += new ScrollBarH.CallBack(this.CallBack);
            // Forces the window handle to exist, so HandleCreated returns at once and Invoke works
            // even before the control is first shown.
            this.CreateHandle();
        }

        public void CallBack(ScrollEventArgs e)
        {
            // Forwards the custom bar's scroll with a null sender; the handler reads only the
            // event args.
            this.dgTraderGather_Scroll(null, e);
        }

        /// <summary>
        /// May be called from a non-UI thread. It blocks until the handle exists, then runs
        /// FillHolding synchronously through Invoke. Exceptions from either step, including parse
        /// errors in the totals, are logged and not rethrown.
        /// </summary>
        public void FillHoldingInfo(DataSet ds)
        {
            try
            {
                this.holdingFill = new TradeClientApp.Zenvovel.ISSUE.MyControl.HoldingSum.HoldingFill(FillHolding);
                this.HandleCreated();
                this.Invoke(holdingFill, new Object[] { ds });
            }
            catch (Exception ex)
            {
                Library.WriteLog.WriteMsg("填充订货汇总错误" + ex.Message);
            }
        }
		/// <summary>
		/// 填充订货汇总信息
		/// </summary>
		/// <param name="holdingDataSet">包含订货信息的数据集</param>
		public void FillHolding(DataSet holdingDataSet)
		{
            DataView dataView;
            // Only this view's Table is used afterwards. The totals work on the table's
            // DefaultView, which is also the view the grid shows once the table is bound.
            dataView = new DataView(holdingDataSet.Tables["Holding"]);

            //添加合计行
            this.DataViewAddHoldingSum(dataView.Table.DefaultView);

            // Binding the DataTable displays its DefaultView, so the sort set in
            // DataViewAddHoldingSum decides the row order on screen.
            this.dgTraderGather.DataSource = dataView.Table;

            // Colours are applied after binding because they are set per grid row, not per data
            // row.
            this.HjF5HoldingCollect(this.dgTraderGather);
		}

        /// <summary>
        /// Removes any existing total row: quickly when it is last, otherwise by scanning. If more
        /// than one data row remains, it sums four columns and appends a new total row. With a
        /// single holding, no total row is added.
        /// </summary>
        private void DataViewAddHoldingSum(DataView dataView)
        {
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

            // Example: GoodsQty 10 and 5 and Margin 100.5 and 200 give a total row with GoodsQty
            // 15 and Margin "300.50", using the culture's "n" format.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                int goodsQty = 0;
                double margin = 0;
                double newPriceLP = 0;
                double marketValue = 0;

                // AutoID orders the rows: each data row gets 1 and the total row gets 100. Sorting
                // by AutoID first therefore keeps the total row last whatever the secondary sort.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new System.Data.DataColumn("AutoID", typeof(int)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    dataView[i].Row["AutoID"] = 1;
                    // int.Parse and double.Parse throw on an empty or DBNull cell, whose ToString
                    // is "". The exception reaches FillHoldingInfo's catch, so that fill is
                    // abandoned.
                    goodsQty += int.Parse(dataView[i].Row["GoodsQty"].ToString());
                    margin += double.Parse(dataView[i].Row["Margin"].ToString());
                    newPriceLP += double.Parse(dataView[i].Row["NewPriceLP"].ToString());
                    marketValue += double.Parse(dataView[i].Row["MarketValue"].ToString());
                }
                DataRowView drv = dataView.AddNew();
                drv["CommodityID"] = "合计";
                // After AddNew, Count already includes the new row, so Count - 1 is the number of
                // data rows; two holdings give "共2条".
                drv["CommodityName"] = "共" + (dataView.Count - 1) + "条";
                drv["GoodsQty"] = goodsQty;
                drv["Margin"] = margin.ToString("n");
                drv["NewPriceLP"] = newPriceLP.ToString("n");
                drv["MarketValue"] = marketValue.ToString("n");
                drv["AutoID"] = 100;
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                // Needs TransactionsCode and CommodityID columns in the table; the leading AutoID
                // key is what keeps the total row last.
                dataView.Sort = " AutoID ASC,  TransactionsCode ASC,  CommodityID ASC "; 

                // Styles the rows the grid currently holds; FillHolding binds the new table only
                // after this method returns.
                this.HjF5(this.dgTraderGather);
            }
        }

        /// <summary>
        /// Sets the fore colour of every row to red for zero or above and blue for below zero. The
        /// total row is judged by its summed NewPriceLP and gets a pink background. Other rows are
        /// judged by LPRatio, converted from a percent string by PercentToDouble. Cell 0 of every
        /// row must be non-null.
        /// </summary>
        private void HjF5HoldingCollect(DataGridView dg)
        {
            if (dg.RowCount > 0)
            {
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    String lastDayValue = dg.Rows[i].Cells[0].Value.ToString().Trim();
                    if (lastDayValue == "合计")
                    {
                        // Reads back the total that DataViewAddHoldingSum stored as an "n"
                        // formatted string.
                        double newPriceLP = Convert.ToDouble(dg.Rows[i].Cells["NewPriceLP"].Value.ToString());
                        dg.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;
                        if (newPriceLP >= 0)
                        {
                            dg.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            dg.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                        }
                    }
                    else
                    {
                        double lpRatio = Library.Global.PercentToDouble(dg.Rows[i].Cells["LPRatio"].Value.ToString());
                        if (lpRatio >= 0)
                        {
                            dg.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            dg.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Gives the total row a pink background and makes it read-only. The scan branch also
        /// resets every other row to white; the fast path for a last total row leaves the other
        /// rows as they are.
        /// </summary>
        private void HjF5(DataGridView dg)
        {
            if (dg.RowCount > 1 && dg.Rows[dg.RowCount - 1].Cells[0].Value.ToString().Trim() == "合计")
            {
                dg.Rows[dg.RowCount - 1].DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;
                dg.Rows[dg.RowCount - 1].ReadOnly = true;
            }
            else
            {
                for (int i = 0; i < dg.RowCount; i++)
                {
                    String lastDayValue = dg.Rows[i].Cells[0].Value.ToString().Trim();
                    if (lastDayValue == "合计")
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
                // Columns["AutoID"] is null when the table has no AutoID column, for example with
                // at most one row. The catch absorbs the resulting exception.
                dg.Columns["AutoID"].Visible = false;
            }
            catch(Exception)
            { }
        }
		/// <summary>
		/// 清除正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgTraderGather = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgTraderGather)).BeginInit();
            this.SuspendLayout();
            // 
            // dgTraderGather
            // 
            this.dgTraderGather.AllowUserToAddRows = false;
            this.dgTraderGather.AllowUserToDeleteRows = false;
            this.dgTraderGather.AllowUserToResizeRows = false;
            this.dgTraderGather.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgTraderGather.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgTraderGather.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgTraderGather.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTraderGather.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgTraderGather.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTraderGather.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgTraderGather.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTraderGather.EnableHeadersVisualStyles = false;
            this.dgTraderGather.Location = new System.Drawing.Point(0, 0);
            this.dgTraderGather.Name = "dgTraderGather";
            this.dgTraderGather.ReadOnly = true;
            this.dgTraderGather.RowHeadersVisible = false;
            this.dgTraderGather.RowTemplate.Height = 23;
            this.dgTraderGather.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTraderGather.Size = new System.Drawing.Size(725, 241);
            this.dgTraderGather.TabIndex = 0;
            this.dgTraderGather.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTraderGather_CellDoubleClick);
            this.dgTraderGather.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgTraderGather_ColumnHeaderMouseClick);
            this.dgTraderGather.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgTraderGather_Scroll);
            this.dgTraderGather.SizeChanged += new System.EventHandler(this.dgTraderGather_SizeChanged);
            // 
            // HoldingSum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.dgTraderGather);
            this.Name = "HoldingSum";
            this.Size = new System.Drawing.Size(725, 241);
            this.Load += new System.EventHandler(this.MainPageA_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HoldingSum_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dgTraderGather)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Polls every 100 ms until the window handle exists, blocking the calling thread. After
        /// the constructor's CreateHandle it normally returns immediately.
        /// </summary>
        public void HandleCreated()
        {
            while (!this.IsHandleCreated)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 订货汇总列头单击事件,升降序操作
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void dgTraderGather_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            columnHeaderClickSort(this.dgTraderGather, e);
            // Sorting rebuilds the grid rows, so the backgrounds and read-only flag (HjF5) and
            // then the fore colours (HjF5HoldingCollect) are applied again.
            this.HjF5(this.dgTraderGather);
            this.HjF5HoldingCollect(this.dgTraderGather);
        }

        /// <summary>
        /// Sorts the bound table's DefaultView by the clicked column, with AutoID first to keep the
        /// total row last. The direction comes from the shared Library.Global.m_order, and the
        /// finally block toggles it even when sorting fails. Example: with m_order " ASC ", a click
        /// on CommodityName sorts " AutoID ASC, CommodityName ASC " and leaves m_order as " Desc ".
        /// </summary>
        private void columnHeaderClickSort(DataGridView dg, DataGridViewCellMouseEventArgs e)
        {
            DataTable dt = (DataTable)dg.DataSource;
            if (dt == null)
            {
                return;
            }
            DataView dataView = dt.DefaultView;

            try
            {
                try
                {
                    dataView.Sort = " AutoID ASC, " + dg.Columns[e.ColumnIndex].Name.ToString() + Library.Global.m_order;//解决升降序后,重新排序效果为DESC
                }
                catch(Exception) //解决当DataGridView的DataSource为ArrayList时后排序出现错误问题
                {
                    // Fallback without AutoID. This case is reached when the table has no AutoID
                    // column, because a total row was never added.
                    dataView.Sort = " " + dg.Columns[e.ColumnIndex].Name.ToString() + Library.Global.m_order;
                }
            }
            finally
            {
                if (Library.Global.m_order == " ASC ")
                {
                    Library.Global.m_order = " Desc ";
                }
                else
                {
                    Library.Global.m_order = " ASC ";
                }
            }
        }


        /// <summary>
        /// Serves both the grid's own Scroll event and the custom bar's callback; only horizontal
        /// scrolls move the grid's offset.
        /// </summary>
        public void dgTraderGather_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                dgTraderGather.HorizontalScrollingOffset = e.NewValue;
            }
        }

        private void dgTraderGather_SizeChanged(object sender, EventArgs e)
        {
            // Repositions the scroll bar only after AddHoldingSumColumns has set wid.
            if (this.wid != 0)
            {
                scrollBarH.SetPosition(this.wid, this.columnWidth);
            }

        }

        private void MainPageA_Load(object sender, System.EventArgs e)
        {
            AddHoldingSumColumns();
        }
        /// <summary>
        /// Builds only the configured columns, because AutoGenerateColumns is off. m_strItems is
        /// split on ';', and each key is looked up in m_htItemInfo for header, width and format;
        /// DataPropertyName binds each column to the same-named table column. Example: widths 80,
        /// 60 and 100 give wid 240, and a Width of 725 gives columnWidth 725 / 3 = 241. A key
        /// missing from the table makes colItem null, so the resulting exception is logged and the
        /// remaining columns are not added.
        /// </summary>
        private void AddHoldingSumColumns()
        {
            this.dgTraderGather.AutoGenerateColumns = false;
            int wid = 0, num = 0;
            try
            {
                if (this.operationManager.holdingItemInfo.m_strItems != null && this.operationManager.holdingItemInfo.m_htItemInfo.Count > 0)
                {
                    string strItems = this.operationManager.holdingItemInfo.m_strItems;

                    string[] item = strItems.Split(';');
                    for (int i = 0; i < item.Length; i++)
                    {
                        Library.ColItemInfo colItem = (Library.ColItemInfo)(this.operationManager.holdingItemInfo.m_htItemInfo[item[i]]);
                        this.dgTraderGather.Columns.Add(item[i], colItem.name);
                        this.dgTraderGather.Columns[item[i]].MinimumWidth = colItem.width;
                        this.dgTraderGather.Columns[item[i]].FillWeight = colItem.width;
                        this.dgTraderGather.Columns[item[i]].DefaultCellStyle.Format = colItem.format;
                        this.dgTraderGather.Columns[item[i]].DataPropertyName = item[i];
                        wid += colItem.width;
                        num++;
                    }
                    this.wid = wid;
                    this.columnWidth = this.Width / num;
                    this.scrollBarH.SetPosition(this.wid, this.columnWidth);
                }
            }
            catch (Exception e)
            {
                Library.WriteLog.WriteMsg(e.ToString());
            }
        }

        /// <summary>
        /// Returns the trimmed CommodityID only when it is a key of ht_EnableCommodityInfo,
        /// otherwise null.
        /// </summary>
        private string SetValue(DataGridViewCellEventArgs e)
        {
            string buyCode = null;
            if (Library.Global.ht_EnableCommodityInfo != null && Library.Global.ht_EnableCommodityInfo.ContainsKey(this.dgTraderGather["CommodityID", e.RowIndex].Value.ToString().Trim()))
            {
                buyCode = this.dgTraderGather["CommodityID", e.RowIndex].Value.ToString().Trim();
            }
            return buyCode;
        }

        private void dgTraderGather_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The total row is ignored. A header double click has RowIndex -1, so indexing
                // throws and the catch ends the click.
                if (this.dgTraderGather[0, e.RowIndex].Value.ToString().Trim() == "合计")
                {
                    return;
                }

                string commodityID = SetValue(e);

                Hashtable ht = new Hashtable();
                if (this.operationManager.CurrentPage == MyControl.TreeOperator.OrderTwoWay)
                {
                    ht.Add("isTwoWay", "true");
                    // On the two-way page, F2 is also sent to the focused window as a keystroke.
                    SendKeys.Send("{F2}");//触发双向申报
                }
                else if (this.operationManager.CurrentPage == MyControl.TreeOperator.OrderSell)
                {
                    ht.Add("isTwoWay", "false");
                }
                else
                {
                    this.cellDoubleClickCallBack();
                    ht.Add("isTwoWay", "false");
                }
                
                // When the commodity is not enabled, setOrderInfo still receives a table that
                // holds only isTwoWay.
                if (commodityID != null)
                {
                    this.operationManager.orderOperator.QueryGNCommodityInfo(Library.Global.MarketID, commodityID);
                    ht.Add("selectItem", commodityID);
                    ht.Add("Price", null);
                    // Needs a grid column named BuyVHolding; its value becomes the order quantity.
                    ht.Add("Num", this.dgTraderGather["BuyVHolding", e.RowIndex].Value.ToString());
                }

                this.operationManager.orderOperator.setOrderInfo(ht);
            }
            catch (Exception)
            { }
        }

        private void HoldingSum_Paint(object sender, PaintEventArgs e)
        {
            // Colours are reapplied on every repaint, so changes from sorting or rebinding get
            // their colours back.
            this.HjF5HoldingCollect(this.dgTraderGather);
        }

	}
}
