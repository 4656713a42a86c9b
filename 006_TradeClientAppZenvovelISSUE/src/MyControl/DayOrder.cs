/*
 * Shows the day's orders in a grid and lets the user withdraw them one at a time, by checkbox
 * selection, or in bulk by side, by code or all at once. Order data arrives through the callback
 * registered on operationManager.selectOrder, is moved onto the UI thread, filtered by the code
 * box, given an appended total row and bound to dgDayOrder; once binding completes, rows are
 * coloured by status. Every withdrawal path builds WithDrawOrderRequestVO items from rows whose
 * Status equals Global.OrderStatusStrArr[1] or [2], then goes through WithDrawOrderDay or the same
 * steps inline, which may confirm, send the list to operationManager.revoKeOrder and then requery.
 * Column layout comes from operationManager.allOrderItemInfo at Load, and the resulting total
 * width drives the separate ScrollBarH, whose scroll events are passed back to the grid.
 */
namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    #region 命名空间
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using TradeInterface.Zenvovel.ISSUE.DataVO;
    using TradeClientApp.Zenvovel.ISSUE.Library;
    using System.Collections;
    using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
    using ToolsLibrary.util;
    #endregion

    /// <summary>
    /// User control holding the order grid, a top panel of buttons and a code box, and a bottom
    /// ScrollBarH; the grid's DataSource is reassigned on every fill.
    /// </summary>
    public class DayOrder : UserControl
    {
        #region 变量

        #region 声明
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Instance from GetInstance; this control registers its fill callback on it and also sends
        /// withdrawals and requeries through it.
        /// </summary>
        private OperationManager operationManager = OperationManager.GetInstance();
        private DataGridView dgDayOrder;
        private ButtonTemp BtnRevokeSell;
        private ButtonTemp BtnRevokeBuy;
        private ButtonTemp BtnRevokeAll;
        private ButtonTemp BtnRevokeLast;
        private ButtonTemp BtnRevokeSame;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbChedan;
        private ButtonTemp BtnSelCode;
        private System.Windows.Forms.TextBox tbCode;
        private ButtonTemp BtnRevoke;
        private ButtonTemp BtnSelAll;
        /// <summary>
        /// Checkbox column created by InitializeComponent; AddDayOrderColumn does not add it again
        /// but still sets its width, format and DataPropertyName when it appears in the configured
        /// item list.
        /// </summary>
        private DataGridViewCheckBoxColumn SelectFlagF2;
        /// <summary>
        /// Sum of the configured column widths and their average, set by AddDayOrderColumn and
        /// passed to ScrollBarH.SetPosition; wid stays 0 until columns are configured, which stops
        /// the SizeChanged handler from touching the bar.
        /// </summary>
        private int wid;
        private int columnWidth;
        private ScrollBarH scrollBarH;
        /// <summary>
        /// Delegate type used to run FillDayOrder on the UI thread through Invoke.
        /// </summary>
        delegate void DayOrderFill(DataSet dt);
        DayOrderFill dayOrderFill;
        #endregion
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public DayOrder()
        {
            // The custom horizontal bar is added to Controls before InitializeComponent adds the
            // grid and the button panel, so it comes ahead of them in the collection.
            this.scrollBarH = new ScrollBarH();
            this.scrollBarH.Dock = DockStyle.Bottom;
            this.scrollBarH.BringToFront();
            this.Controls.Add(this.scrollBarH);
            
            this.InitializeComponent();
            this.InitializeText();

            // From here on, the manager delivers order query results to FillDayOrderInfo; the
            // assignment replaces any callback set earlier, for example by another DayOrder.
            operationManager.selectOrder.dayOrderCallBack = new TradeClientApp.Zenvovel.ISSUE.Operator.Select.SelectOrder.DayOrderCallBack(this.FillDayOrderInfo);

            this.scrollBarH.callBack += new ScrollBarH.CallBack(CallBack);
            // Forces the window handle to exist now, so Invoke in FillDayOrderInfo can run even if
            // the callback fires before the control is shown.
            this.CreateHandle();
        }

        /// <summary>
        /// Receives scroll events from ScrollBarH and applies them through the same handler the
        /// grid's own Scroll event uses, passing a null sender.
        /// </summary>
        public void CallBack(ScrollEventArgs e)
        {
            this.dgDayOrder_Scroll(null, e);
        }
        #endregion

        #region 清理释放
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Clears the callback only if it still points at this instance, so disposing an old
            // control does not unhook a newer one that replaced it.
            if (disposing && operationManager.selectOrder.dayOrderCallBack != null
                && operationManager.selectOrder.dayOrderCallBack.Target == this)
            {
                operationManager.selectOrder.dayOrderCallBack = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 初始化显示
        /// <summary>
        /// Builds the grid with only the checkbox column, the top panel with its buttons and code
        /// box, and wires all events; the data columns are added later by AddDayOrderColumn, every
        /// button shares the same focus handlers, and the captions set here are overwritten by
        /// InitializeText.
        /// </summary>
        private void InitializeComponent()
        {
            //1、声明变量
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DayOrder));
            this.dgDayOrder = new System.Windows.Forms.DataGridView();
            this.SelectFlagF2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.BtnRevokeSell = new ButtonTemp();
            this.BtnRevokeBuy = new ButtonTemp();
            this.BtnRevokeAll = new ButtonTemp();
            this.BtnRevokeLast = new ButtonTemp();
            this.BtnRevokeSame = new ButtonTemp();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbChedan = new System.Windows.Forms.Label();
            this.BtnSelCode = new ButtonTemp();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.BtnSelAll = new ButtonTemp();
            this.BtnRevoke = new ButtonTemp();
            //
            ((System.ComponentModel.ISupportInitialize)(this.dgDayOrder)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgDayOrder
            // 
            this.dgDayOrder.AllowUserToAddRows = false;
            this.dgDayOrder.AllowUserToDeleteRows = false;
            this.dgDayOrder.AllowUserToResizeRows = false;
            this.dgDayOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgDayOrder.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgDayOrder.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgDayOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgDayOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgDayOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDayOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectFlagF2});
            this.dgDayOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDayOrder.EnableHeadersVisualStyles = false;
            this.dgDayOrder.Location = new System.Drawing.Point(0, 34);
            this.dgDayOrder.Name = "dgDayOrder";
            this.dgDayOrder.ReadOnly = true;
            this.dgDayOrder.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDayOrder.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgDayOrder.RowTemplate.Height = 23;
            this.dgDayOrder.RowTemplate.ReadOnly = true;
            this.dgDayOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDayOrder.Size = new System.Drawing.Size(1013, 508);
            this.dgDayOrder.TabIndex = 10;
            this.dgDayOrder.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDayOrder_CellDoubleClick);
            this.dgDayOrder.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgDayOrder_ColumnHeaderMouseClick);
            this.dgDayOrder.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgDayOrder_DataBindingComplete);
            this.dgDayOrder.Scroll += new ScrollEventHandler(dgDayOrder_Scroll);
            this.dgDayOrder.SizeChanged += new EventHandler(dgDayOrder_SizeChanged);

            // F2全选
            this.SelectFlagF2.HeaderText = "选择";
            this.SelectFlagF2.Name = "SelectFlagF2";
            this.SelectFlagF2.ReadOnly = true;
            // 
            // BtnRevokeSell
            // 
            this.BtnRevokeSell.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeSell.BackgroundImage")));
            this.BtnRevokeSell.BackgroundImageLayout = ImageLayout.Center;

            this.BtnRevokeSell.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.BtnRevokeSell.FlatAppearance.BorderSize = 0;
            this.BtnRevokeSell.FlatStyle = FlatStyle.Flat;
            this.BtnRevokeSell.Location = new System.Drawing.Point(294, 6);
            this.BtnRevokeSell.Name = "BtnRevokeSell";
            this.BtnRevokeSell.Size = new System.Drawing.Size(68, 25);
            this.BtnRevokeSell.TabIndex = 5;
            this.BtnRevokeSell.Text = "撤卖(C)";
            this.BtnRevokeSell.UseVisualStyleBackColor = true;
            this.BtnRevokeSell.Click += new EventHandler(BtnRevokeSell_Click);
            this.BtnRevokeSell.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeSell.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeBuy
            // 
            this.BtnRevokeBuy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeBuy.BackgroundImage")));
            this.BtnRevokeBuy.BackgroundImageLayout = ImageLayout.Center;

            this.BtnRevokeBuy.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.BtnRevokeBuy.FlatAppearance.BorderSize = 0;
            this.BtnRevokeBuy.FlatStyle = FlatStyle.Flat;
            this.BtnRevokeBuy.Location = new System.Drawing.Point(221, 6);
            this.BtnRevokeBuy.Name = "BtnRevokeBuy";
            this.BtnRevokeBuy.Size = new System.Drawing.Size(68, 25);
            this.BtnRevokeBuy.TabIndex = 4;
            this.BtnRevokeBuy.Text = "撤买(X)";
            this.BtnRevokeBuy.UseVisualStyleBackColor = true;
            this.BtnRevokeBuy.Click += new EventHandler(BtnRevokeBuy_Click);
            this.BtnRevokeBuy.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeBuy.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeAll
            // 
            this.BtnRevokeAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeAll.BackgroundImage")));
            this.BtnRevokeAll.BackgroundImageLayout = ImageLayout.Center;

            this.BtnRevokeAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.BtnRevokeAll.FlatAppearance.BorderSize = 0;
            this.BtnRevokeAll.FlatStyle = FlatStyle.Flat;
            this.BtnRevokeAll.Location = new System.Drawing.Point(148, 6);
            this.BtnRevokeAll.Name = "BtnRevokeAll";
            this.BtnRevokeAll.Size = new System.Drawing.Size(68, 25);
            this.BtnRevokeAll.TabIndex = 3;
            this.BtnRevokeAll.Text = "全撤(Z/)";
            this.BtnRevokeAll.UseVisualStyleBackColor = true;
            this.BtnRevokeAll.Click += new EventHandler(BtnRevokeAll_Click);
            this.BtnRevokeAll.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeAll.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeLast
            // 
            this.BtnRevokeLast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeLast.BackgroundImage")));
            this.BtnRevokeLast.BackgroundImageLayout = ImageLayout.Center;

            this.BtnRevokeLast.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.BtnRevokeLast.FlatAppearance.BorderSize = 0;
            this.BtnRevokeLast.FlatStyle = FlatStyle.Flat;
            this.BtnRevokeLast.Location = new System.Drawing.Point(368, 6);
            this.BtnRevokeLast.Name = "BtnRevokeLast";
            this.BtnRevokeLast.Size = new System.Drawing.Size(100, 25);
            this.BtnRevokeLast.TabIndex = 6;
            this.BtnRevokeLast.Text = "撤最后一笔(V)";
            this.BtnRevokeLast.UseVisualStyleBackColor = true;
            this.BtnRevokeLast.Click += new EventHandler(BtnRevokeLast_Click);
            this.BtnRevokeLast.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeLast.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeSame
            // 
            this.BtnRevokeSame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeSame.BackgroundImage")));
            this.BtnRevokeSame.BackgroundImageLayout = ImageLayout.Center;

            this.BtnRevokeSame.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.BtnRevokeSame.FlatAppearance.BorderSize = 0;
            this.BtnRevokeSame.FlatStyle = FlatStyle.Flat;
            this.BtnRevokeSame.Location = new System.Drawing.Point(473, 6);
            this.BtnRevokeSame.Name = "BtnRevokeSame";
            this.BtnRevokeSame.Size = new System.Drawing.Size(100, 25);
            this.BtnRevokeSame.TabIndex = 7;
            this.BtnRevokeSame.Text = "撤相同代码(Y)";
            this.BtnRevokeSame.UseVisualStyleBackColor = true;
            this.BtnRevokeSame.Click += new EventHandler(BtnRevokeSame_Click);
            this.BtnRevokeSame.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeSame.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbChedan);
            this.panel1.Controls.Add(this.BtnSelCode);
            this.panel1.Controls.Add(this.tbCode);
            this.panel1.Controls.Add(this.BtnSelAll);
            this.panel1.Controls.Add(this.BtnRevoke);
            this.panel1.Controls.Add(this.BtnRevokeSell);
            this.panel1.Controls.Add(this.BtnRevokeBuy);
            this.panel1.Controls.Add(this.BtnRevokeAll);
            this.panel1.Controls.Add(this.BtnRevokeLast);
            this.panel1.Controls.Add(this.BtnRevokeSame);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1013, 34);
            this.panel1.TabIndex = 8;
            // 
            // lbChedan
            // 
            this.lbChedan.AutoSize = true;
            this.lbChedan.ForeColor = System.Drawing.Color.Red;
            this.lbChedan.Location = new System.Drawing.Point(764, 7);
            this.lbChedan.Name = "lbChedan";
            this.lbChedan.Size = new System.Drawing.Size(221, 12);
            this.lbChedan.TabIndex = 10;
            this.lbChedan.Text = "在委托记录上用鼠标双击或回车即可撤单";
            // 
            // BtnSelCode
            // 
            this.BtnSelCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSelCode.BackgroundImage")));
            this.BtnSelCode.BackgroundImageLayout = ImageLayout.Center;

            this.BtnSelCode.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.BtnSelCode.FlatAppearance.BorderSize = 0;
            this.BtnSelCode.FlatStyle = FlatStyle.Flat;
            this.BtnSelCode.Location = new System.Drawing.Point(675, 5);
            this.BtnSelCode.Name = "BtnSelCode";
            this.BtnSelCode.Size = new System.Drawing.Size(72, 25);
            this.BtnSelCode.TabIndex = 9;
            this.BtnSelCode.Text = "查询代码";
            this.BtnSelCode.UseVisualStyleBackColor = true;
            this.BtnSelCode.Click += new EventHandler(BtnSelCode_Click);
            this.BtnSelCode.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnSelCode.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(584, 6);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(73, 21);
            this.tbCode.TabIndex = 8;
            // 
            // BtnSelAll
            // 
            this.BtnSelAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSelAll.BackgroundImage")));
            this.BtnSelAll.BackgroundImageLayout = ImageLayout.Center;

            this.BtnSelAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.BtnSelAll.FlatAppearance.BorderSize = 0;
            this.BtnSelAll.FlatStyle = FlatStyle.Flat;
            this.BtnSelAll.Location = new System.Drawing.Point(4, 6);
            this.BtnSelAll.Name = "BtnSelAll";
            this.BtnSelAll.Size = new System.Drawing.Size(68, 25);
            this.BtnSelAll.TabIndex = 1;
            this.BtnSelAll.Text = "全部选中";
            this.BtnSelAll.UseVisualStyleBackColor = true;
            this.BtnSelAll.Click += new EventHandler(BtnSelAll_Click);
            this.BtnSelAll.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnSelAll.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevoke
            // 
            this.BtnRevoke.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevoke.BackgroundImage")));
            this.BtnRevoke.BackgroundImageLayout = ImageLayout.Center;

            this.BtnRevoke.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.BtnRevoke.FlatAppearance.BorderSize = 0;
            this.BtnRevoke.FlatStyle = FlatStyle.Flat;
            this.BtnRevoke.Location = new System.Drawing.Point(76, 6);
            this.BtnRevoke.Name = "BtnRevoke";
            this.BtnRevoke.Size = new System.Drawing.Size(67, 25);
            this.BtnRevoke.TabIndex = 2;
            this.BtnRevoke.Text = "撤单";
            this.BtnRevoke.UseVisualStyleBackColor = true;
            this.BtnRevoke.Click += new EventHandler(BtnRevoke_Click);
            this.BtnRevoke.GotFocus += new System.EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevoke.LostFocus += new System.EventHandler(this.BtnRevokeSell_LostFocus);
            //
            // DayOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(dgDayOrder);
            this.Controls.Add(panel1);
            this.Name = "DayOrder";
            this.Size = new System.Drawing.Size(1013, 542);
            this.Load += new EventHandler(DayOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgDayOrder)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Total configured column width; setting it does not move the scroll bar until
        /// SetScrollState runs or the grid is resized.
        /// </summary>
        public int Wid
        {
            get { return wid; }
            set { wid = value; }
        }

        /// <summary>
        /// Average column width computed at load, handed to ScrollBarH together with Wid.
        /// </summary>
        public int ColumnWidth
        {
            get { return columnWidth; }
            set { columnWidth = value; }
        }
        #endregion

        #region 显示
        /// <summary>
        /// Called through operationManager.selectOrder, possibly from another thread: waits for the
        /// handle, then runs FillDayOrder on the UI thread via Invoke and blocks until it finishes.
        /// Any exception, including one raised inside FillDayOrder, is logged and swallowed, so the
        /// grid keeps its previous contents.
        /// </summary>
        public void FillDayOrderInfo(DataSet dTable)
        {
            try
            {
                dayOrderFill = new DayOrderFill(FillDayOrder);
                HandleCreated();
                this.Invoke(dayOrderFill, new object[] { dTable });
            }
            catch (Exception err)
            {
                WriteLog.WriteMsg("填充当日委托错误" + err.Message);
            }
        }

        public void FillDayOrder(DataSet allOrderDataSet)
        {            
            if (allOrderDataSet != null)
            {
                // dv is only used to reach the table; the filter, total row and sort below all act
                // on the table's DefaultView, which is also what the grid displays once the table
                // is bound.
                DataView dv = new DataView(allOrderDataSet.Tables["Order"]);
                string sFilter = " 1=1 ";
                // Single quotes in the typed code are doubled so the value stays a valid RowFilter
                // string literal; an empty box leaves only the always-true 1=1 filter.
                if (this.tbCode.Text != "")
                {
                    sFilter += " and CommodityID= '" + this.tbCode.Text.Replace("'", "''") + "' ";
                }
                dv.Table.DefaultView.RowFilter = sFilter;
                // The total row is rebuilt after filtering, so it sums only the orders that are
                // visible.
                DataViewAddQueryF3Sum(dv.Table.DefaultView);

                dgDayOrder.DataSource = dv.Table;
                // Sort is applied after binding; OrderNo descending puts the highest order number
                // in row 0, which is the row CancelLastBil withdraws.
                dv.Table.DefaultView.Sort = " OrderNo desc ";
            }
        }
        /// <summary>
        /// 添加合计行
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddQueryF3Sum(DataView dataView)
        {
            // Removes any earlier total row first: if the last visible row has the total marker in
            // Time, only that row is deleted; otherwise each visible row carrying the marker is
            // deleted.
            if (dataView.Count > 1
                && dataView[dataView.Count - 1].Row["Time"].ToString() == "合计")
            {
                //AllowDelete=false:不允许你打开数据表之后增加，修改和删除表中的数据行。
                //AllowDelete=true:允许你删除表中的某数据行。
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

            // A total row is added only when more than one order is visible; with zero or one
            // order the grid shows no total.
            if (dataView.Count > 1)
            {
                //Object's state must be CreateOrInsert, AllowNew 必须是 true,若写在下面,则无法写入
                dataView.AllowNew = true;
                int qtySum = 0;
                int balanceSum = 0;
                // AutoID only keeps the total row at the bottom: order rows leave it empty, the
                // total row gets 1000000, and the column-header sort orders by AutoID first.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }

                // Qty and Balance are parsed as Int32 from their text, so a non-integer value such
                // as 1.5 or an empty cell throws FormatException.
                for (int i = 0; i < dataView.Count; i++)
                {
                    qtySum += Int32.Parse(dataView[i].Row["Qty"].ToString());
                    balanceSum += Int32.Parse(dataView[i].Row["Balance"].ToString());
                }

                // AddNew places the new row in the view, so Count now includes it; with three
                // orders Count is 4 and the label reads 共3条.
                DataRowView drv = dataView.AddNew();
                drv["Time"] = "合计";
                drv["CommodityID"] = "共" + (dataView.Count - 1) + "条";
                drv["Qty"] = qtySum;
                drv["Balance"] = balanceSum;
                drv["AutoID"] = 1000000;
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            }
        }
        
        /// <summary>
        /// 合计
        /// </summary>
        private void HjF3()
        {
            // Colours each bound row by Status: the two withdrawable states stay white, an empty
            // Status (as on the total row, which never sets one) turns light pink and read-only,
            // and any other status turns khaki.
            for (int i = 0; i < dgDayOrder.Rows.Count; i++)
            {
                string strStatus = dgDayOrder.Rows[i].Cells["Status"].Value.ToString().Trim();

                if (!strStatus.Equals(Global.OrderStatusStrArr[1])
                    && !strStatus.Equals(Global.OrderStatusStrArr[2]))
                {
                    if (strStatus == "")
                    {
                        dgDayOrder.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                        dgDayOrder.Rows[i].ReadOnly = true;
                    }
                    else
                    {
                        dgDayOrder.Rows[i].DefaultCellStyle.BackColor = Color.Khaki;
                    }
                }
                else
                {
                    //未成交
                    dgDayOrder.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
            try
            {
                // Columns["AutoID"] is null when no grid column has that name, so the resulting
                // exception is swallowed and nothing is hidden.
                dgDayOrder.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 句柄创建
        public void HandleCreated()
        {
            // Polls every 100 ms on the calling thread with no timeout; it returns only once the
            // handle exists, which the constructor's CreateHandle normally guarantees.
            while (!IsHandleCreated)
            {
                System.Threading.Thread.Sleep(100);
            }
        }
        #endregion

        #region 初始化语言
        private void InitializeText()
        {
            // Replaces the designer's literal captions with strings from Global.M_ResourceManager;
            // this runs after InitializeComponent, so these are the texts shown.
            this.BtnRevoke.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonCancelF2");
            this.BtnRevokeAll.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeAll");
            this.BtnRevokeBuy.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeBuy");
            this.BtnRevokeLast.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeLast");
            this.BtnRevokeSame.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeSame");
            this.BtnRevokeSell.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeSell");
            this.BtnSelAll.Text = Global.M_ResourceManager.GetString("TradeStr_SelectAll");
            this.BtnSelCode.Text = Global.M_ResourceManager.GetString("TradeStr_SelCode");
            this.lbChedan.Text = Global.M_ResourceManager.GetString("TradeStr_Hint");
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// Shared by every button: the focused button's text turns red, and it goes back to black
        /// when focus leaves.
        /// </summary>
        private void BtnRevokeSell_LostFocus(object sender, System.EventArgs e)
        {
            (sender as Button).ForeColor = Color.Black;
        }

        private void BtnRevokeSell_GotFocus(object sender, System.EventArgs e)
        {
            (sender as Button).ForeColor = Color.Red;
        }

        /// <summary>
        /// 全选或全不选
        /// </summary>
        private void BtnSelAll_Click(object sender, System.EventArgs e)
        {
            this.BtnSelAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            // The mode is chosen by comparing the button's current Text with the literal 全部选中, and
            // each branch switches Text to the other literal, so repeated clicks alternate between
            // checking and clearing.
            if (this.BtnSelAll.Text.Equals("全部选中"))
            {
                for (int i = 0; i < dgDayOrder.Rows.Count; i++)
                {
                    // Only rows in one of the two withdrawable states are checked; all others,
                    // including the total row, are unchecked.
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                        || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        dgDayOrder.Rows[i].Cells[0].Value = true;
                    }
                    else
                    {
                        //未成交
                        dgDayOrder.Rows[i].Cells[0].Value = false;
                    }
                }
                this.BtnSelAll.Text = "全不选";
            }
            else
            {
                // Both branches set false, so this pass unchecks every row.
                for (int i = 0; i < dgDayOrder.Rows.Count; i++)
                {
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                        || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        dgDayOrder.Rows[i].Cells[0].Value = false;
                    }
                    else
                    {
                        //未成交
                        dgDayOrder.Rows[i].Cells[0].Value = false;
                    }
                }
                this.BtnSelAll.Text = "全部选中";
            }
        }
        /// <summary>
        /// 按代码查询【添加条件查询】
        /// </summary>
        private void BtnSelCode_Click(object sender, System.EventArgs e)
        {
            this.BtnSelCode.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.QueryCode();
        }

        /// <summary>
        /// Re-filters the table already bound to the grid, without a new query: removes the old
        /// total row, applies the code filter and appends a fresh total.
        /// </summary>
        private void QueryCode()
        {
            DataTable dt = (DataTable)dgDayOrder.DataSource;
            System.Data.DataView tableView = dt.DefaultView;

            if (tableView != null)
            {
                // Walks backward and skips rows already in Deleted state, because reading a field
                // of a deleted row throws.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    if (dt.Rows[i].RowState != DataRowState.Deleted
                        && dt.Rows[i]["Time"].ToString() == "合计")
                    {
                        dt.Rows[i].Delete();
                    }
                }
                string sFilter = " 1=1 ";
                // Unlike FillDayOrder, an empty box here still hides rows whose CommodityID is an
                // empty string.
                string sFilterByCode = " and CommodityID<>'' ";
                if (this.tbCode.Text != "")
                {
                    sFilterByCode = " and CommodityID= '" + this.tbCode.Text.Replace("'", "''") + "' ";
                }

                sFilter += sFilterByCode;
                tableView.RowFilter = sFilter;
                DataViewAddQueryF3Sum(tableView);
            }
        }
        /// <summary>
        /// 用户单击列头按列排序
        /// </summary>
        private void dgDayOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorting by AutoID first keeps the total row (AutoID 1000000) after the order rows,
            // whose AutoID is empty, whichever column is clicked.
            DataTable dt = (DataTable)dgDayOrder.DataSource;
            System.Data.DataView tableView = dt.DefaultView;
            try
            {
                try
                {
                    // Global.m_order supplies the direction text; if this Sort string is rejected,
                    // for example because AutoID was never added since no total row was built, the
                    // fallback sorts by the clicked column alone.
                    tableView.Sort = " AutoID ASC, " + dgDayOrder.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
                }
                catch (Exception)
                {
                    tableView.Sort = " " + dgDayOrder.Columns[e.ColumnIndex].Name.ToString() + Global.m_order;
                }
            }
            finally
            {
                // Flipped in finally, so each header click alternates ASC and Desc; the value
                // lives in Global, so it is shared by every reader of m_order and not kept per
                // column.
                if (Global.m_order == " ASC ")
                    Global.m_order = " Desc ";
                else
                    Global.m_order = " ASC ";
            }
        }
        /// <summary>
        /// 用户引发了数据绑定事件，且已完成将数据源内容绑定到控件
        /// </summary>
        private void dgDayOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Row colours are reapplied after every binding, because binding recreates the grid
            // rows and their per-row styles.
            this.HjF3();
        }
        /// <summary>
        /// 全撤：可撤委托
        /// </summary>
        public void CancelALL()
        {
            MessageForm mess = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;
            // Collects, bottom row first, each row whose Status is one of the two withdrawable
            // values; rightOrder gathers their OrderNo text for the confirmation, each prefixed by
            // --, so rows showing 15 above 12 give --12--15.
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    rightOrder = rightOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                    withDrawOrderRequestVO.UserID = Global.UserID;
                    // Tools.StrToLong converts the grid text into the numeric order number sent
                    // with the request; UserID comes from Global.
                    withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                    withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                }
                else
                {
                    wrongOrder = wrongOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            // bCancel true makes an empty list report that nothing can be withdrawn instead of
            // asking for a selection.
            this.WithDrawOrderDay(withDrawOrderRequestVOList, mess, rightOrder, true);
        }
        /// <summary>
        /// 撤买：可撤委托中存在买入
        /// </summary>
        public void CancelBuy()
        {
            MessageForm mess = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    // Buy rows are those whose B_S equals Global.BuySellStrArr[1]; CancelSell uses
                    // index 2 for sell rows.
                    if (dgDayOrder.Rows[i].Cells["B_S"].Value.Equals(Global.BuySellStrArr[1]))
                    {
                        rightOrder = rightOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                }
                else
                {
                    wrongOrder = wrongOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            this.WithDrawOrderDay(withDrawOrderRequestVOList, mess, rightOrder, true);
        }
        /// <summary>
        /// 撤卖：可撤委托中存在卖出
        /// </summary>
        public void CancelSell()
        {
            MessageForm mess = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    if (dgDayOrder.Rows[i].Cells["B_S"].Value.Equals(Global.BuySellStrArr[2]))
                    {
                        rightOrder = rightOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                }
                else
                {
                    wrongOrder = wrongOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            this.WithDrawOrderDay(withDrawOrderRequestVOList, mess, rightOrder, true);
        }
        /// <summary>
        /// 撤最后一笔
        /// </summary>
        public void CancelLastBil()
        {
            MessageForm mess = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;
            //最后一笔
            if (dgDayOrder.Rows.Count < 1)
            {
                mess = new MessageForm("删除委托结果", "请选择您要撤的委托单后，点击撤单！", 1);
                mess.Owner = this.ParentForm;
                mess.ShowDialog();
                mess.Dispose();
                return;
            }
            // Row 0 is the top displayed row; after FillDayOrder's OrderNo descending sort that is
            // the highest order number, but a header-click re-sort changes which order sits there.
            int i = 0;
            if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
            {
                rightOrder = rightOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                withDrawOrderRequestVO.UserID = Global.UserID;
                withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
            }
            else
            {
                wrongOrder = wrongOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
            }
            this.WithDrawOrderDay(withDrawOrderRequestVOList, mess, rightOrder, true);
        }

        /// <summary>
        /// 撤单
        /// </summary>
        private void WithDrawOrderDay(ArrayList withDrawOrderRequestVOList, MessageForm messageForm, string rightOrder, bool bCancel)
        {
            // RevorkeConfirmYN of 0 means ask for confirmation first; any other value sends the
            // list at once.
            if (withDrawOrderRequestVOList.Count > 0)
            {
                if (IniData.GetInstance().RevorkeConfirmYN == 0)
                {

                    messageForm = new MessageForm("撤单操作", "确定要撤消委托单号为:【" + rightOrder + "】的委托吗？", 0);
                    messageForm.Owner = this.ParentForm;
                    messageForm.ShowDialog();
                    messageForm.Dispose();
                    if (messageForm.isOK)
                    {
                        // After sending, DrawReferech requeries the order list only when
                        // Global.Revorke is set.
                        this.operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                        this.DrawReferech();
                    }
                }
                else
                {
                    this.operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                    this.DrawReferech();
                }
            }
            else
            {
                // The message depends on the caller: bulk buttons pass true, the checkbox-based
                // Cancel passes false.
                string strMsg = "";
                if (bCancel)
                {
                    strMsg = "没有可撤委托";
                }
                else
                {
                    strMsg = "请至少选择一条！";
                }
                messageForm = new MessageForm("删除委托结果", strMsg, 1);
                messageForm.Owner = this.ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }

            // Whatever the outcome, including a declined confirmation or an empty list, every
            // checked checkbox is cleared afterwards.
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder["SelectFlagF2", i].Value != null && (bool)dgDayOrder["SelectFlagF2", i].Value)
                {
                    dgDayOrder.Rows[i].Cells["SelectFlagF2"].Value = false;
                }
            }
        }

        private void DrawReferech()
        {
            // Global.Revorke is reset after the requery, so later calls do not requery again until
            // the flag is set once more.
            if (Global.Revorke)
            {
                this.operationManager.selectOrder.QueryAllOrderInfoLoad();
                Global.Revorke = false;
            }
        }

        private void BtnRevokeAll_Click(object sender, System.EventArgs e)
        {
            this.BtnRevokeAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.CancelALL();
        }

        private void BtnRevokeBuy_Click(object sender, System.EventArgs e)
        {
            this.BtnRevokeBuy.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.CancelBuy();
        }

        private void BtnRevokeSell_Click(object sender, System.EventArgs e)
        {
            this.BtnRevokeSell.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.CancelSell();
        }

        private void BtnRevokeLast_Click(object sender, System.EventArgs e)
        {
            this.BtnRevokeLast.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.CancelLastBil();
        }
        /// <summary>
        /// 双击撤单
        /// </summary>
        private void dgDayOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            // RowIndex -1 is the header row. Cells[1] is the second grid column, compared with the
            // total marker so the total row is never submitted.
            if (e.RowIndex != -1)
            {
                if (dgDayOrder.Rows[e.RowIndex].Cells[1].Value.ToString() == "合计")
                {
                    return;
                }
                if (dgDayOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || dgDayOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    // Same confirmation rule as WithDrawOrderDay, but for the single
                    // double-clicked order, and checkboxes are left as they are.
                    if (IniData.GetInstance().RevorkeConfirmYN == 0)
                    {
                        MessageForm messageForm = new MessageForm("撤单操作", "确定要撤消委托单号为【" + dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim() + "】的委托单吗?", 0);
                        messageForm.Owner = this.ParentForm;
                        messageForm.ShowDialog();
                        messageForm.Dispose();
                        if (messageForm.isOK)
                        {
                            WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                            withDrawOrderRequestVO.UserID = Global.UserID;
                            withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                            withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                            this.operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                            this.DrawReferech();
                        }
                    }
                    else
                    {
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                        this.operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                        this.DrawReferech();
                    }
                }
                else
                {
                    // Rows in any other status only produce an error dialog naming the order
                    // number.
                    string errMsg = "委托单号:" + dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim() + "不属于可撤单";
                    MessageForm messageErrForm = new MessageForm("撤单操作错误提示", errMsg, 1);
                    messageErrForm.Owner = this.ParentForm;
                    messageErrForm.ShowDialog();
                    messageErrForm.Dispose();
                }
            }
        }

        /// <summary>
        /// 滚动条位置设置
        /// </summary>
        public void SetScrollState()
        {
            // Passes the total width and average column width computed in AddDayOrderColumn to the
            // bar.
            this.scrollBarH.SetPosition(this.wid, this.columnWidth);
        }

        private void dgDayOrder_SizeChanged(object sender, EventArgs e)
        {
            // wid is 0 until AddDayOrderColumn succeeds, so resizes before then leave the bar
            // untouched.
            if (scrollBarH != null && wid != 0)
            {
                this.scrollBarH.SetPosition(this.wid, this.columnWidth);
            }
        }

        private void dgDayOrder_Scroll(object sender, ScrollEventArgs e)
        {
            // Only horizontal events are applied; the grid's pixel offset is set directly to the
            // new value.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                this.dgDayOrder.HorizontalScrollingOffset = e.NewValue;
            }
        }

        private void BtnRevokeSame_Click(object sender, System.EventArgs e)
        {
            this.BtnRevokeSame.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.CancelSame();
        }
        /// <summary>
        /// 相同代码撤单
        /// </summary>
        private void CancelSame()
        {
            MessageForm mess = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                // Compares the row's CommodityID with the trimmed code box, ignoring case; an
                // empty box matches only rows whose CommodityID is empty.
                if (dgDayOrder["CommodityID", i].Value.ToString().ToLower() == this.tbCode.Text.Trim().ToLower())
                {
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                    || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        rightOrder = rightOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                    else
                    {
                        wrongOrder = wrongOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    }
                }
            }
            this.WithDrawOrderDay(withDrawOrderRequestVOList, mess, rightOrder, true);
        }

        private void BtnRevoke_Click(object sender, System.EventArgs e)
        {
            this.BtnRevoke.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.Cancel();
        }
        /// <summary>
        /// 撤指定的单子，选择撤
        /// </summary>
        private void Cancel()
        {
            MessageForm mess = null;
            ArrayList withDrawOrderRequestVOList = new ArrayList();
            string rightOrder = string.Empty;
            string wrongOrder = string.Empty;
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                // Only checked rows are considered and checked rows in a non-withdrawable state
                // are skipped; bCancel false makes an empty list ask for at least one selection.
                if (dgDayOrder["SelectFlagF2", i].Value != null && (bool)dgDayOrder["SelectFlagF2", i].Value)
                {
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1])
                        || dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        rightOrder = rightOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrawOrderRequestVOList.Add(withDrawOrderRequestVO);
                    }
                    else
                    {
                        wrongOrder = wrongOrder + "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    }
                }
            }
            this.WithDrawOrderDay(withDrawOrderRequestVOList, mess, rightOrder, false);
        }
        /// <summary>
        /// 加载时初始化当日委托显示
        /// </summary>
        private void DayOrder_Load(object sender, EventArgs e)
        {
            this.AddDayOrderColumn();
        }

        /// <summary>
        /// 初始化当日委托显示
        /// </summary>
        private void AddDayOrderColumn()
        {
            // With auto-generation off, only the configured items become columns; other table
            // columns are not shown.
            dgDayOrder.AutoGenerateColumns = false;
            int width = 0;
            int count = 0;
            try
            {
                // Needs both the ;-separated item list and a non-empty item table; otherwise the
                // grid keeps only the checkbox column and wid stays 0.
                if (operationManager.allOrderItemInfo.m_strItems != null && operationManager.allOrderItemInfo.m_htItemInfoRevorke.Count > 0)
                {
                    string[] strItemList = operationManager.allOrderItemInfo.m_strItems.Split(';');
                    for (int i = 0; i < strItemList.Length; i++)
                    {
                        // An item name that is not a key in m_htItemInfoRevorke yields null, and
                        // the next member access throws; the catch logs it, columns already added
                        // remain, and wid is not set.
                        ColItemInfo item = (ColItemInfo)operationManager.allOrderItemInfo.m_htItemInfoRevorke[strItemList[i]];
                        if (strItemList[i] != "SelectFlagF2")
                        {
                            dgDayOrder.Columns.Add(strItemList[i], item.name);
                        }
                        // Width serves as both the minimum and the fill weight, so in Fill mode
                        // columns share extra space in proportion to their configured widths.
                        dgDayOrder.Columns[strItemList[i]].MinimumWidth = item.width;
                        dgDayOrder.Columns[strItemList[i]].FillWeight = item.width;
                        dgDayOrder.Columns[strItemList[i]].DefaultCellStyle.Format = item.format;
                        dgDayOrder.Columns[strItemList[i]].DataPropertyName = strItemList[i];
                        width += item.width;
                        count++;
                    }

                    this.wid = width;
                    // Example: widths 60, 80 and 100 give wid 240 and columnWidth 80; count is at
                    // least 1 here because Split always returns at least one element.
                    this.columnWidth = this.wid / count;
                    this.SetScrollState();
                }
            }
            catch (Exception err)
            {
                WriteLog.WriteMsg(err.ToString());
            }
        }
        #endregion
    }
}
