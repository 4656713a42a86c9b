/*
 * Lists the day's orders in a grid and lets the user withdraw them in several ways: all orders,
 * buys only, sells only, the top row, orders matching the typed code, checked rows, or a
 * double-clicked row. Order data arrives through a callback registered on the shared
 * OperationManager and is marshalled onto the UI thread with Invoke. It is then filtered by the
 * code box, given a "合计" summary row and bound to the grid, and DataBindingComplete recolours rows
 * by status. Each bulk cancel collects WithDrawOrderRequestVO objects for rows whose status
 * matches entry 1 or 2 of Global.OrderStatusStrArr and hands them to WithDrawOrderDay, which may
 * ask for confirmation before calling revoKeOrder.WithDrawOrderLoad. Results return through
 * ShowResult, which shows a message and may trigger an order refresh. Columns are built on Load
 * from configuration, and their summed width drives the custom horizontal scroll bar.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ToolsLibrary.util;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 撤单
    /// </summary>
    public class Revoke : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgDayOrder;
        private ButtonTemp BtnRevokeSell;
        private ButtonTemp BtnRevokeBuy;
        private ButtonTemp BtnRevokeAll;
        private ButtonTemp BtnRevokeLast;
        private ButtonTemp BtnRevokeSame;
        /// <summary>
        /// The designer's only grid column, so it sits at index 0; BtnSelAll_Click writes it as
        /// Cells[0], while Cancel and WithDrawOrderDay read it by name.
        /// </summary>
        private DataGridViewCheckBoxColumn SelectFlagF2;
        private System.Windows.Forms.Panel panel1;
        private Label lbChedan;
        private ButtonTemp BtnSelCode;
        private TextBox tbCode;
        private ButtonTemp BtnRevoke;
        private ButtonTemp BtnSelAll;


        #region 释放资源
        /// <summary>
        /// Disposes the designer container when it is set, then lets the base class release the
        /// control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Revoke));
            this.dgDayOrder = new System.Windows.Forms.DataGridView();
            this.SelectFlagF2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.BtnRevokeSell = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
            this.BtnRevokeBuy = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
            this.BtnRevokeAll = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
            this.BtnRevokeLast = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
            this.BtnRevokeSame = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbChedan = new System.Windows.Forms.Label();
            this.BtnSelCode = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.BtnSelAll = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
            this.BtnRevoke = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
            ((System.ComponentModel.ISupportInitialize)(this.dgDayOrder)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgDayOrder
            // 
            this.dgDayOrder.AllowUserToAddRows = false;
            this.dgDayOrder.AllowUserToDeleteRows = false;
            this.dgDayOrder.AllowUserToResizeRows = false;
            this.dgDayOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgDayOrder.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgDayOrder.BackgroundColor = SystemColors.ButtonHighlight;
            this.dgDayOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(236, 243, 246);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            this.dgDayOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgDayOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDayOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectFlagF2});
            this.dgDayOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDayOrder.EnableHeadersVisualStyles = false;
            this.dgDayOrder.Location = new System.Drawing.Point(0, 34);
            this.dgDayOrder.Name = "dgDayOrder";
            this.dgDayOrder.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDayOrder.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgDayOrder.RowTemplate.Height = 23;
            this.dgDayOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDayOrder.Size = new System.Drawing.Size(1013, 508);
            this.dgDayOrder.TabIndex = 10;
            this.dgDayOrder.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDayOrder_CellDoubleClick);
            this.dgDayOrder.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgDayOrder_ColumnHeaderMouseClick);
            this.dgDayOrder.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgDayOrder_DataBindingComplete);
            this.dgDayOrder.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgDayOrder_Scroll);
            this.dgDayOrder.SizeChanged += new System.EventHandler(this.dgDayOrder_SizeChanged);
            // 
            // SelectFlagF2
            // 
            this.SelectFlagF2.HeaderText = "选择";
            this.SelectFlagF2.Name = "SelectFlagF2";
            this.SelectFlagF2.Width = 35;
            // 
            // BtnRevokeSell
            // 
            this.BtnRevokeSell.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeSell.BackgroundImage")));
            this.BtnRevokeSell.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeSell.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnRevokeSell.FlatAppearance.BorderSize = 0;
            this.BtnRevokeSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeSell.Location = new System.Drawing.Point(294, 6);
            this.BtnRevokeSell.Name = "BtnRevokeSell";
            this.BtnRevokeSell.Size = new System.Drawing.Size(68, 25);
            this.BtnRevokeSell.TabIndex = 5;
            this.BtnRevokeSell.Text = "撤卖(C)";
            this.BtnRevokeSell.UseVisualStyleBackColor = true;
            this.BtnRevokeSell.Click += new System.EventHandler(this.BtnRevokeSell_Click);
            this.BtnRevokeSell.GotFocus += new EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeSell.LostFocus += new EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeBuy
            // 
            this.BtnRevokeBuy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeBuy.BackgroundImage")));
            this.BtnRevokeBuy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeBuy.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnRevokeBuy.FlatAppearance.BorderSize = 0;
            this.BtnRevokeBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeBuy.Location = new System.Drawing.Point(221, 6);
            this.BtnRevokeBuy.Name = "BtnRevokeBuy";
            this.BtnRevokeBuy.Size = new System.Drawing.Size(68, 25);
            this.BtnRevokeBuy.TabIndex = 4;
            this.BtnRevokeBuy.Text = "撤买(X)";
            this.BtnRevokeBuy.UseVisualStyleBackColor = true;
            this.BtnRevokeBuy.Click += new System.EventHandler(this.BtnRevokeBuy_Click);
            this.BtnRevokeBuy.GotFocus += new EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeBuy.LostFocus += new EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeAll
            // 
            this.BtnRevokeAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeAll.BackgroundImage")));
            this.BtnRevokeAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnRevokeAll.FlatAppearance.BorderSize = 0;
            this.BtnRevokeAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeAll.Location = new System.Drawing.Point(148, 6);
            this.BtnRevokeAll.Name = "BtnRevokeAll";
            this.BtnRevokeAll.Size = new System.Drawing.Size(68, 25);
            this.BtnRevokeAll.TabIndex = 3;
            this.BtnRevokeAll.Text = "全撤(Z/)";
            this.BtnRevokeAll.UseVisualStyleBackColor = true;
            this.BtnRevokeAll.Click += new System.EventHandler(this.BtnRevokeAll_Click);
            this.BtnRevokeAll.GotFocus += new EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeAll.LostFocus += new EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeLast
            // 
            this.BtnRevokeLast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeLast.BackgroundImage")));
            this.BtnRevokeLast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeLast.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnRevokeLast.FlatAppearance.BorderSize = 0;
            this.BtnRevokeLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeLast.Location = new System.Drawing.Point(368, 6);
            this.BtnRevokeLast.Name = "BtnRevokeLast";
            this.BtnRevokeLast.Size = new System.Drawing.Size(100, 25);
            this.BtnRevokeLast.TabIndex = 6;
            this.BtnRevokeLast.Text = "撤最后一笔(V)";
            this.BtnRevokeLast.UseVisualStyleBackColor = true;
            this.BtnRevokeLast.Click += new System.EventHandler(this.BtnRevokeLast_Click);
            this.BtnRevokeLast.GotFocus += new EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeLast.LostFocus += new EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevokeSame
            // 
            this.BtnRevokeSame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeSame.BackgroundImage")));
            this.BtnRevokeSame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeSame.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnRevokeSame.FlatAppearance.BorderSize = 0;
            this.BtnRevokeSame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeSame.Location = new System.Drawing.Point(473, 6);
            this.BtnRevokeSame.Name = "BtnRevokeSame";
            this.BtnRevokeSame.Size = new System.Drawing.Size(100, 25);
            this.BtnRevokeSame.TabIndex = 7;
            this.BtnRevokeSame.Text = "撤相同代码(Y)";
            this.BtnRevokeSame.UseVisualStyleBackColor = true;
            this.BtnRevokeSame.Click += new System.EventHandler(this.BtnRevokeSame_Click);
            this.BtnRevokeSame.GotFocus += new EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevokeSame.LostFocus += new EventHandler(this.BtnRevokeSell_LostFocus);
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
            this.lbChedan.ForeColor = Color.Red;
            this.lbChedan.Location = new System.Drawing.Point(764, 7);
            this.lbChedan.Name = "lbChedan";
            this.lbChedan.Size = new System.Drawing.Size(221, 12);
            this.lbChedan.TabIndex = 10;
            this.lbChedan.Text = "在委托记录上用鼠标双击或回车即可撤单";
            // 
            // BtnSelCode
            // 
            this.BtnSelCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSelCode.BackgroundImage")));
            this.BtnSelCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSelCode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnSelCode.FlatAppearance.BorderSize = 0;
            this.BtnSelCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSelCode.Location = new System.Drawing.Point(675, 5);
            this.BtnSelCode.Name = "BtnSelCode";
            this.BtnSelCode.Size = new System.Drawing.Size(72, 25);
            this.BtnSelCode.TabIndex = 9;
            this.BtnSelCode.Text = "查询代码";
            this.BtnSelCode.UseVisualStyleBackColor = true;
            this.BtnSelCode.Click += new System.EventHandler(this.BtnSelCode_Click);
            this.BtnSelCode.GotFocus += new EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnSelCode.LostFocus += new EventHandler(this.BtnRevokeSell_LostFocus);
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
            this.BtnSelAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSelAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnSelAll.FlatAppearance.BorderSize = 0;
            this.BtnSelAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSelAll.Location = new System.Drawing.Point(4, 6);
            this.BtnSelAll.Name = "BtnSelAll";
            this.BtnSelAll.Size = new System.Drawing.Size(68, 25);
            this.BtnSelAll.TabIndex = 1;
            this.BtnSelAll.Text = "全部选中";
            this.BtnSelAll.UseVisualStyleBackColor = true;
            this.BtnSelAll.Click += new System.EventHandler(this.BtnSelAll_Click);
            this.BtnSelAll.GotFocus += new EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnSelAll.LostFocus += new EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // BtnRevoke
            // 
            this.BtnRevoke.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevoke.BackgroundImage")));
            this.BtnRevoke.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevoke.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnRevoke.FlatAppearance.BorderSize = 0;
            this.BtnRevoke.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevoke.Location = new System.Drawing.Point(76, 6);
            this.BtnRevoke.Name = "BtnRevoke";
            this.BtnRevoke.Size = new System.Drawing.Size(67, 25);
            this.BtnRevoke.TabIndex = 2;
            this.BtnRevoke.Text = "撤单";
            this.BtnRevoke.UseVisualStyleBackColor = true;
            this.BtnRevoke.Click += new System.EventHandler(this.BtnRevoke_Click);
            this.BtnRevoke.GotFocus += new EventHandler(this.BtnRevokeSell_GotFocus);
            this.BtnRevoke.LostFocus += new EventHandler(this.BtnRevokeSell_LostFocus);
            // 
            // Revoke
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgDayOrder);
            this.Controls.Add(this.panel1);
            this.Name = "Revoke";
            this.Size = new System.Drawing.Size(1013, 542);
            this.Load += new System.EventHandler(this.DayOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgDayOrder)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #region 全局变量/属性
        /// <summary>
        /// Singleton shared with the rest of the client; the constructor stores this control's
        /// callbacks on its selectOrder and revoKeOrder members.
        /// </summary>
        private OperationManager operationManager = OperationManager.GetInstance();

        /// <summary>
        /// Wraps ShowMessage so ShowResult can run it on the UI thread through Invoke.
        /// </summary>
        private ShowResults showResult;

        /// <summary>
        /// Rebuilt on every FillRevokeInfo call to wrap RevokeOrder for Invoke.
        /// </summary>
        private RevokeFill revokeFill;

        /// <summary>
        /// 宽度
        /// </summary>
        private int wid;

        /// <summary>
        /// Sum of the configured column widths, set by AddDayOrderColumn; zero until columns are
        /// built, which keeps dgDayOrder_SizeChanged from positioning the scroll bar.
        /// </summary>
        public int Wid
        {
            get { return wid; }
            set { wid = value; }
        }

        /// <summary>
        /// 列的平均宽度
        /// </summary>
        private int columnWidth;

        /// <summary>
        /// Integer average of the configured widths, e.g. widths 80, 100 and 60 give 240 / 3 = 80.
        /// </summary>
        public int ColumnWidth
        {
            get { return columnWidth; }
            set { columnWidth = value; }
        }

        /// <summary>
        /// Custom bottom-docked horizontal scroll bar; its events are forwarded to
        /// dgDayOrder_Scroll through CallBack.
        /// </summary>
        private ScrollBarH scrollBarH;
        #endregion

        /// <summary>
        /// The scroll bar is created and added before InitializeComponent builds the grid and the
        /// top panel.
        /// </summary>
        public Revoke()
        {
            scrollBarH = new ScrollBarH();
            scrollBarH.Dock = DockStyle.Bottom;//自动停靠到底部
            scrollBarH.BringToFront();
            this.Controls.Add(scrollBarH);
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // Replaces the designer's button and label texts with resource strings, so it must run
            // after InitializeComponent.
            InitializeText();
            
            // Plain assignment replaces any earlier callback, so only the most recently
            // constructed Revoke receives order data and results.
            operationManager.selectOrder.revokeCallBack = new SelectOrder.RevokeCallBack(this.FillRevokeInfo);
            operationManager.revoKeOrder.showResultCallBack = new TradeClientApp.Zenvovel.ISSUE.Operator.RevokeOrder.ShowResultCallBack(this.ShowResult);
            showResult = new ShowResults(ShowMessage);
            scrollBarH.callBack += new ScrollBarH.CallBack(this.CallBack);
            // Invoke needs a window handle, so it is created here; background callbacks can then
            // marshal onto this control before it is ever shown.
            CreateHandle();
            
        }
        #region 属性
        public void ShowResult(string result)
        {
            // Invoke is synchronous: the calling thread waits until ShowMessage, including its
            // modal message box, has finished.
            Invoke(showResult, new object[] { result });
        }

        private void ShowMessage(string result)
        {
            // Modal; the refresh below only starts after the user closes the box.
            MessageBox.Show(result);
            //刷新相关的数据

            DrawReferech();
        }

        /// <summary>
        /// Forwards the custom scroll bar's events with a null sender; dgDayOrder_Scroll only reads
        /// the event arguments.
        /// </summary>
        public void CallBack(ScrollEventArgs e)
        {
            dgDayOrder_Scroll(null, e);
        }

        /// <summary>
        /// 填充委托信息
        /// </summary>
        /// <param name="dTable"></param>
        public void FillRevokeInfo(DataSet dTable)
        {
            // Any failure, including one raised inside RevokeOrder on the UI thread, is logged and
            // not rethrown, so the grid keeps its previous data.
            try
            {
                revokeFill = new RevokeFill(RevokeOrder);
                // Blocks the caller until the handle exists, because Invoke would fail without
                // one.
                this.HandleCreated();
                this.Invoke(revokeFill, new object[] { dTable });
            }
            catch (Exception err)
            {
                WriteLog.WriteMsg("填充委托错误" + err.Message);
            }
        }

        /// <summary>
        /// 委托
        /// </summary>
        /// <param name="allOrderDataSet"></param>
        public void RevokeOrder(DataSet allOrderDataSet)
        {
            // A null data set is ignored and the grid keeps its current rows; otherwise the set
            // must contain an "Order" table.
            if (allOrderDataSet != null)
            {
                // Filter, summary and sort below all act on the table's DefaultView, which is the
                // view a grid bound to the DataTable shows.
                DataView dataView = new DataView(allOrderDataSet.Tables["Order"]);
                // "1=1" lets extra clauses always start with "and"; with an empty code box every
                // row stays visible.
                string condition = " 1=1 ";
                if (tbCode.Text != "")
                {
                    // Single quotes are doubled to escape them in the filter expression, e.g. A'B
                    // becomes 'A''B'. AND binds tighter than OR, so the filter keeps matching
                    // codes plus the "合计" row.
                    condition += " and CommodityID= '" + tbCode.Text.Replace("'", "''") + "' or Time = '合计' ";
                }
                dataView.Table.DefaultView.RowFilter = condition;
                // The summary is rebuilt against the filtered view, so its totals cover only the
                // rows that remain visible.
                DataViewAddQueryF3Sum(dataView.Table.DefaultView);
                dgDayOrder.DataSource = dataView.Table;
                // Newest order numbers first; CancelLastBil relies on row 0 being the top row
                // after this sort.
                dataView.Table.DefaultView.Sort = " OrderNo desc ";
            }
        }

        /// <summary>
        /// Removes any existing "合计" row, then, when more than one row is visible, appends a new
        /// one holding the sums of Qty and Balance. Example: visible Qty values 10, 20 and 5 give a
        /// total of 35. Because AddNew has already added the row to the view, Count - 1 is the data
        /// row count, so CommodityID reads "共3条". Qty and Balance go through int.Parse, so an
        /// empty, decimal or out-of-range value throws a FormatException or OverflowException.
        /// </summary>
        private void DataViewAddQueryF3Sum(DataView dataView)
        {
            //删除
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["Time"].ToString() == "合计")
            {
                // A DataView refuses Delete unless AllowDelete is set.
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int dataViewindex = 0; dataViewindex < dataView.Count; dataViewindex++)
                {
                    if (dataView[dataViewindex].Row["Time"].ToString() == "合计")
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(dataViewindex);
                    }
                }
            }
            // With only one visible row no summary row is added.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                int totalQty = 0;
                int totalBalance = 0;

                // Data rows leave AutoID null and the summary row gets 1000000, so the
                // header-click sort "AutoID ASC" keeps the summary row after the data rows
                // whatever column is chosen.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }

                for (int dataViewindex = 0; dataViewindex < dataView.Count; dataViewindex++)
                {
                    totalQty += int.Parse(dataView[dataViewindex].Row["Qty"].ToString());
                    totalBalance += int.Parse(dataView[dataViewindex].Row["Balance"].ToString());
                }
                DataRowView DRV = dataView.AddNew();
                DRV["Time"] = "合计";
                DRV["CommodityID"] = "共" + (dataView.Count - 1) + "条";
                DRV["Qty"] = totalQty;
                DRV["Balance"] = totalBalance;
                DRV["AutoID"] = 1000000;
                // Hidden mapping keeps the helper column out of the table's XML output.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            }
        }

        /// <summary>
        /// 对委托状态的委托变色
        /// </summary>
        private void HjF3()
        {
            // Cancellable statuses (entries 1 and 2 of Global.OrderStatusStrArr) are white, any
            // other status is khaki, and an empty status is pink and read-only. A null status cell
            // also gives an empty string, which covers the "合计" row.
            for (int i = 0; i < dgDayOrder.Rows.Count; i++)
            {
                string Status = dgDayOrder.Rows[i].Cells["Status"].Value.ToString().Trim();
                if (Status.Equals(Global.OrderStatusStrArr[1]) || Status.Equals(Global.OrderStatusStrArr[2]))//白色
                {
                    dgDayOrder.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
                else if (Status == "")
                {
                    dgDayOrder.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                    dgDayOrder.Rows[i].ReadOnly = true;
                }
                else
                {
                    dgDayOrder.Rows[i].DefaultCellStyle.BackColor = Color.Khaki;//黄色
                }
            }
            try
            {
                // Columns["AutoID"] returns null when no such grid column was configured; the
                // resulting exception is ignored.
                dgDayOrder.Columns["AutoID"].Visible = false;
            }
            catch (Exception)
            {

            }
        }
        #endregion
        #region 方法
        #region HandleCreated
        /// <summary>
        /// Polls every 100 ms with no timeout, so the calling thread waits indefinitely if the
        /// handle is never created.
        /// </summary>
        public void HandleCreated()
        {
            while (!this.IsHandleCreated)
            {
                System.Threading.Thread.Sleep(100);
            }
        }
        #endregion

        /// <summary>
        /// Signatures match RevokeOrder and ShowMessage so they can be passed to Invoke with an
        /// object[] argument list.
        /// </summary>
        private delegate void RevokeFill(DataSet dt);

        private delegate void ShowResults(string result);

        #region 初始化文本
        /// <summary>
        /// BtnSelAll_Click compares its button text to a literal, so the resource value here
        /// decides which branch its first click takes.
        /// </summary>
        private void InitializeText()
        {
            BtnRevoke.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonCancelF2");
            BtnRevokeAll.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeAll");
            BtnRevokeBuy.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeBuy");
            BtnRevokeLast.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeLast");
            BtnRevokeSame.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeSame");
            BtnRevokeSell.Text = Global.M_ResourceManager.GetString("TradeStr_RevokeSell");
            BtnSelAll.Text = Global.M_ResourceManager.GetString("TradeStr_SelectAll");
            BtnSelCode.Text = Global.M_ResourceManager.GetString("TradeStr_SelCode");
            lbChedan.Text = Global.M_ResourceManager.GetString("TradeStr_Hint");
        }

        #endregion

        #region 设置获得焦点文本颜色
        /// <summary>
        /// Shared by every toolbar button: text turns red on focus and back to black when focus
        /// leaves.
        /// </summary>
        private void BtnRevokeSell_LostFocus(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = Color.Black;
        }

        private void BtnRevokeSell_GotFocus(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = Color.Red;
        }
        #endregion

        #region F2-4 全部选中,全不选
        /// <summary>
        /// Works as a toggle keyed on the button text. The select pass checks only cancellable rows
        /// and unchecks the rest; the other pass clears every check. Each pass then swaps the
        /// button text.
        /// </summary>
        private void BtnSelAll_Click(object sender, EventArgs e)
        {
            BtnSelAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            if (BtnSelAll.Text.Equals("全部选中"))
            {
                for (int i = 0; i < dgDayOrder.Rows.Count; i++)
                {
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) ||
                        dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        dgDayOrder.Rows[i].Cells[0].Value = true;
                    }
                    else
                    {
                        dgDayOrder.Rows[i].Cells[0].Value = false;
                    }
                }
                BtnSelAll.Text = "全不选";
            }
            else
            {
                for (int i = 0; i < dgDayOrder.Rows.Count; i++)
                {
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) ||
                        dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        dgDayOrder.Rows[i].Cells[0].Value = false;
                    }
                    else
                    {
                        dgDayOrder.Rows[i].Cells[0].Value = false;
                    }
                }
                BtnSelAll.Text = "全部选中";
            }
        }
        #endregion

        #region F2-14 按代码查询
        private void BtnSelCode_Click(object sender, EventArgs e)
        {
            BtnSelCode.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            QueryCode();
        }

        /// <summary>
        /// Re-filters the currently bound table in place, without rebinding or re-sorting as
        /// RevokeOrder does.
        /// </summary>
        private void QueryCode()
        {
            DataTable dtMain = (DataTable)dgDayOrder.DataSource;
            DataView dvMain = dtMain.DefaultView;

            if (dvMain == null)
            {
                return;
            }
            string condition = " 1=1 ";

            // With no code entered, only rows that have a commodity code are shown; the "合计" row
            // passes because its CommodityID holds the count text.
            string AddCondition = " and CommodityID<>'' ";

            if (tbCode.Text != "")
            {
                AddCondition = " and CommodityID= '" + tbCode.Text.Replace("'", "''") + "' or Time = '合计' ";
            }
            condition += AddCondition;
            dvMain.RowFilter = condition;
            // Totals are recalculated so the summary matches the new filter.
            DataViewAddQueryF3Sum(dvMain);
        }

        #endregion

        #region dgDayOrder_ColumnHeaderMouseClick
        /// <summary>
        /// Sorts the bound view by the clicked column's Name, so that name must equal a table
        /// column name; AddDayOrderColumn sets Name and DataPropertyName from the same key.
        /// </summary>
        private void dgDayOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataTable dtMain = (DataTable)dgDayOrder.DataSource;
            DataView dvMain = dtMain.DefaultView;
            try
            {
                // AutoID ASC comes first so the summary row stays last; if the table has no AutoID
                // column, setting Sort throws and the catch retries without it.
                dvMain.Sort = " AutoID ASC, " + (dgDayOrder.Columns[e.ColumnIndex].Name.ToString()) + Global.m_order;
            }
            catch (Exception)
            {
                dvMain.Sort = " " + (dgDayOrder.Columns[e.ColumnIndex].Name.ToString()) + Global.m_order;
            }
            finally
            {
                // Global.m_order is shared static state, so consecutive header clicks alternate
                // ascending and descending across every column. The flip runs even when both sort
                // attempts throw.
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

        #endregion

        #region dgDayOrder_DataBindingComplete
        /// <summary>
        /// Runs after every binding completes, so row colours follow each data update.
        /// </summary>
        private void dgDayOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            HjF3();
        }
        #endregion

        #region 按钮操作
        #region 撤消全部委托
        /// <summary>
        /// Walks the grid from the bottom up and collects every row with a cancellable status; the
        /// "合计" row never qualifies. Example: rows with OrderNo 105, 104, 103 (top to bottom) give
        /// rightOrder "--103--104--105".
        /// </summary>
        public void CancelALL()
        {
            MessageForm dForm = null;
            ArrayList withDrewOrderIDArrayList = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;

            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) ||
                    dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();

                    WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                    withDrawOrderRequestVO.UserID = Global.UserID;
                    withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                    withDrewOrderIDArrayList.Add(withDrawOrderRequestVO);
                }
                else
                {
                    errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            // true selects the "没有可撤委托" message when nothing qualifies.
            WithDrawOrderDay(withDrewOrderIDArrayList, dForm, rightOrder, true);
        }
        #endregion

        #region 撤买
        /// <summary>
        /// Same as CancelALL, except a row must also have B_S equal to Global.BuySellStrArr[1].
        /// </summary>
        public void CancelBuy()
        {
            MessageForm dForm = null;
            ArrayList withDrewOrderIDArrayList = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;


            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) ||
                    dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    if (dgDayOrder.Rows[i].Cells["B_S"].Value.Equals(Global.BuySellStrArr[1]))
                    {
                        rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();

                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrewOrderIDArrayList.Add(withDrawOrderRequestVO);
                    }
                }
                else
                {
                    errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            WithDrawOrderDay(withDrewOrderIDArrayList, dForm, rightOrder, true);
        }
        #endregion

        #region 撤卖
        /// <summary>
        /// Same as CancelBuy, but B_S must equal Global.BuySellStrArr[2].
        /// </summary>
        public void CancelSell()
        {
            MessageForm dForm = null;
            ArrayList withDrewOrderIDArrayList = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;

            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) ||
                    dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    if (dgDayOrder.Rows[i].Cells["B_S"].Value.Equals(Global.BuySellStrArr[2]))
                    {
                        rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();

                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrewOrderIDArrayList.Add(withDrawOrderRequestVO);
                    }
                }
                else
                {
                    errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                }
            }
            WithDrawOrderDay(withDrewOrderIDArrayList, dForm, rightOrder, true);
        }
        #endregion

        #region 撤删除最后一笔
        /// <summary>
        /// Targets only row 0, the top row in the grid's current order. That is the highest OrderNo
        /// after RevokeOrder's sort, but a header click can change it.
        /// </summary>
        public void CancelLastBil()
        {
            MessageForm dForm = null;
            ArrayList withDrewOrderIDArrayList = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;

            // An empty grid shows a prompt and returns before row 0 is read.
            if (dgDayOrder.Rows.Count < 1)
            {
                dForm = new MessageForm("删除委托结果", "请选择您要撤的委托单后，点击撤单！", 1);
                dForm.Owner = ParentForm;
                dForm.ShowDialog();
                dForm.Dispose();
                return;
            }

            int i = 0;
            if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) ||
                dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
            {
                rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();

                WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                withDrawOrderRequestVO.UserID = Global.UserID;
                withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                withDrewOrderIDArrayList.Add(withDrawOrderRequestVO);
            }
            else
            {
                errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
            }
            // If row 0 is not cancellable the list is empty, and WithDrawOrderDay reports that
            // nothing can be withdrawn.
            WithDrawOrderDay(withDrewOrderIDArrayList, dForm, rightOrder, true);
        }
        #endregion

        #region 统一撤单操作
        /// <summary>
        /// Common sink for the bulk cancel paths. When RevorkeConfirmYN is 0, a confirmation dialog
        /// lists rightOrder and the request is sent only if the user accepts; any other value sends
        /// at once. An empty list shows a message chosen by bCancel: true for the automatic sweeps,
        /// false for checkbox selection.
        /// </summary>
        private void WithDrawOrderDay(ArrayList withDrawOrderRequestVOList, MessageForm messageForm, string rightOrder, bool bCancel)
        {
            if (withDrawOrderRequestVOList.Count > 0)
            {
                if(IniData.GetInstance().RevorkeConfirmYN == 0)
                {
                    messageForm = new MessageForm("撤单操作", "确定要撤消委托单号为:【" + rightOrder + "】的委托吗？", 0);
                    messageForm.Owner = ParentForm;
                    messageForm.ShowDialog();
                    messageForm.Dispose();
                    // isOK is read after Dispose; it is a field of the form object, which stays
                    // reachable here.
                    if (messageForm.isOK)
                    {
                        operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                    }
                }
                else
                {
                    operationManager.revoKeOrder.WithDrawOrderLoad(withDrawOrderRequestVOList);
                }
            }
            else
            {
                string tempErrorString = "";
                if (bCancel)
                {
                    tempErrorString = "没有可撤委托";
                }
                else
                {
                    tempErrorString = "请至少选择一条！";
                }
                messageForm = new MessageForm("删除委托结果", tempErrorString, 1);
                messageForm.Owner = ParentForm;
                messageForm.ShowDialog();
                messageForm.Dispose();
            }
            // Every checkbox is cleared afterwards, whether the request was sent, declined or
            // never built.
            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder["SelectFlagF2", i].Value != null && (bool)dgDayOrder["SelectFlagF2", i].Value)
                {
                    dgDayOrder.Rows[i].Cells["SelectFlagF2"].Value = false;//撤单完所有委托移除
                }
            }
        }
        #endregion

        //刷新相关的数据
        void DrawReferech()
        {
            // Acts only when Global.Revorke has been set elsewhere. It clears the flag so a single
            // set causes one refresh, and raises the IsOrderRefresh and IsDayOrderRefresh flags
            // for other views.
            if (TradeClientApp.Zenvovel.ISSUE.Library.Global.Revorke)
            {
                operationManager.RefreshOrderInfo();
                TradeClientApp.Zenvovel.ISSUE.Library.Global.IsOrderRefresh = true;
                TradeClientApp.Zenvovel.ISSUE.Library.Global.IsDayOrderRefresh = true;
                TradeClientApp.Zenvovel.ISSUE.Library.Global.Revorke = false;
            }
        }

        #region F2-3 撤消全部委托
        void BtnRevokeAll_Click(object sender, EventArgs e)
        {
            BtnRevokeAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelALL();
        }
        #endregion

        #region F2-7 撤买
        private void BtnRevokeBuy_Click(object sender, EventArgs e)
        {
            BtnRevokeBuy.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelBuy();
        }
        #endregion

        #region F2-8 撤卖
        private void BtnRevokeSell_Click(object sender, EventArgs e)
        {
            BtnRevokeSell.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelSell();
        }
        #endregion

        #region F2-9 撤删除最后一笔
        private void BtnRevokeLast_Click(object sender, EventArgs e)
        {
            BtnRevokeLast.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelLastBil();
        }
        #endregion

        #region F2-15 双击撤单
        /// <summary>
        /// Cancels one row directly instead of going through WithDrawOrderDay, so checkboxes are
        /// left as they are.
        /// </summary>
        void dgDayOrder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ArrayList withDrewOrderIDArrayList = new ArrayList();
            // Row index -1 is the column header row, which is ignored.
            if (e.RowIndex != -1)
            {
                // Column index 1 must hold Time for the summary row to be recognised here.
                if (dgDayOrder.Rows[e.RowIndex].Cells[1].Value.ToString() == "合计")
                {
                    return;
                }
                if (dgDayOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) ||
                    dgDayOrder.Rows[e.RowIndex].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                {
                    if(IniData.GetInstance().RevorkeConfirmYN == 0)
                    {
                        MessageForm messageForm = new MessageForm("撤单操作", "确定要撤消委托单号为【" + dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim() + "】的委托单吗?", 0);
                        messageForm.Owner = ParentForm;
                        messageForm.ShowDialog();
                        messageForm.Dispose();
                        if (messageForm.isOK)
                        {
                            WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                            withDrawOrderRequestVO.UserID = Global.UserID;
                            withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                            withDrewOrderIDArrayList.Add(withDrawOrderRequestVO);
                            operationManager.revoKeOrder.WithDrawOrderLoad(withDrewOrderIDArrayList);
                        }
                    }
                    else
                    {
                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim());
                        withDrewOrderIDArrayList.Add(withDrawOrderRequestVO);
                        operationManager.revoKeOrder.WithDrawOrderLoad(withDrewOrderIDArrayList);
                    }
                }
                else
                {
                    // Rows whose status is not cancellable get an error dialog naming the order
                    // number instead of a request.
                    string errorMessage = "委托单号:" + dgDayOrder.Rows[e.RowIndex].Cells["OrderNo"].Value.ToString().Trim() + "不属于可撤单";
                    MessageForm BackForm = new MessageForm("撤单操作错误提示", errorMessage, 1);
                    BackForm.Owner = ParentForm;
                    BackForm.ShowDialog();
                    BackForm.Dispose();
                }
            }
        }
        #endregion
        #endregion	
        #endregion


        /// <summary>
        /// Passes the total configured width and the average column width to the custom scroll bar.
        /// </summary>
        public void SetScrollState()
        {
            scrollBarH.SetPosition(wid, columnWidth);
        }

        /// <summary>
        /// 控件大小发生改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgDayOrder_SizeChanged(object sender, EventArgs e)
        {
            // wid stays 0 until AddDayOrderColumn has run, so the scroll bar is only positioned
            // once column widths are known.
            if (scrollBarH != null && wid != 0)//estimate scrollBar.wid
            {
                scrollBarH.SetPosition(wid, columnWidth);
            }
        }

        /// <summary>
        /// 滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgDayOrder_Scroll(object sender, ScrollEventArgs e)
        {
            // Handles both the grid's own scrolling and events forwarded from the custom bar;
            // vertical scrolling is left to the grid.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                dgDayOrder.HorizontalScrollingOffset = e.NewValue;
            }
        }

        #region F2-2 撤消相同代码
        private void BtnRevokeSame_Click(object sender, EventArgs e)
        {
            BtnRevokeSame.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            CancelSame();
        }

        /// <summary>
        /// Matches CommodityID to the trimmed code box ignoring case, so "ab1" matches "AB1". The
        /// "合计" row never matches because its CommodityID holds the count text. An empty code box
        /// matches only rows with an empty CommodityID.
        /// </summary>
        private void CancelSame()
        {
            MessageForm dForm = null;
            ArrayList withDrewOrderIDArrayList = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;

            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if ((dgDayOrder["CommodityID", i].Value.ToString()).ToLower() == tbCode.Text.Trim().ToLower())
                {
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) ||
                        dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        rightOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();

                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrewOrderIDArrayList.Add(withDrawOrderRequestVO);
                    }
                    else
                    {
                        errorOrder += "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    }
                }
            }
            WithDrawOrderDay(withDrewOrderIDArrayList, dForm, rightOrder, true);
        }
        #endregion

        #region F2-1 撤单按钮
        private void BtnRevoke_Click(object sender, EventArgs e)
        {
            BtnRevoke.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            Cancel();
        }

        /// <summary>
        /// Only checked rows are considered. Checked rows with other statuses are skipped, and
        /// false makes an empty result ask the user to select at least one row.
        /// </summary>
        private void Cancel()
        {
            MessageForm dForm = null;
            ArrayList withDrewOrderIDArrayList = new ArrayList();
            string rightOrder = string.Empty;
            string errorOrder = string.Empty;

            for (int i = dgDayOrder.Rows.Count - 1; i >= 0; i--)
            {
                if (dgDayOrder["SelectFlagF2", i].Value != null && (bool)dgDayOrder["SelectFlagF2", i].Value)
                {
                    if (dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[1]) ||
                        dgDayOrder.Rows[i].Cells["Status"].Value.Equals(Global.OrderStatusStrArr[2]))
                    {
                        rightOrder +=  "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();

                        WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                        withDrawOrderRequestVO.UserID = Global.UserID;
                        withDrawOrderRequestVO.OrderNo = Tools.StrToLong(dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim());
                        withDrewOrderIDArrayList.Add(withDrawOrderRequestVO);
                    }
                    else
                    {
                        errorOrder +=  "--" + dgDayOrder.Rows[i].Cells["OrderNo"].Value.ToString().Trim();
                    }
                }
            }
            WithDrawOrderDay(withDrewOrderIDArrayList, dForm, rightOrder, false);
        }
        #endregion

        /// <summary>
        /// Columns are built once, when the control first loads.
        /// </summary>
        private void DayOrder_Load(object sender, EventArgs e)
        {
            AddDayOrderColumn();
        }

        /// <summary>
        /// Builds grid columns from the semicolon-separated keys in allOrderItemInfo.m_strItems,
        /// looking up each key in m_htItemInfoRevorke for its header, width and format. Example:
        /// keys "Time;OrderNo;Qty" with widths 80, 100 and 60 give wid 240 and columnWidth 80. A
        /// key with no entry, such as the empty key from a trailing semicolon, makes itmInfo null;
        /// the resulting exception is logged, earlier columns remain, and the scroll bar is not
        /// positioned.
        /// </summary>
        private void AddDayOrderColumn()
        {
            // Only configured columns appear; table columns without a matching key are not shown.
            dgDayOrder.AutoGenerateColumns = false;
            int widS = 0;
            int colss = 0;
            try
            {
                // If no configuration is present, the grid keeps only the SelectFlagF2 column and
                // wid stays 0.
                if (operationManager.allOrderItemInfo.m_strItems != null && operationManager.allOrderItemInfo.m_htItemInfoRevorke.Count > 0)
                {
                    string[] strItems = operationManager.allOrderItemInfo.m_strItems.Split(new Char[] { ';' });
                    for (int x = 0; x < strItems.Length; x++)
                    {
                        ColItemInfo itmInfo = (ColItemInfo)operationManager.allOrderItemInfo.m_htItemInfoRevorke[strItems[x]];
                        // SelectFlagF2 already exists from the designer, so only its width, format
                        // and binding are set below.
                        if(strItems[x] != "SelectFlagF2")
                        {
                            dgDayOrder.Columns.Add(strItems[x], itmInfo.name);
                        }
                        dgDayOrder.Columns[strItems[x]].MinimumWidth = itmInfo.width;
                        // The configured width serves as both the minimum width and the relative
                        // fill weight.
                        dgDayOrder.Columns[strItems[x]].FillWeight = itmInfo.width;
                        dgDayOrder.Columns[strItems[x]].DefaultCellStyle.Format = itmInfo.format;
                        // Binding by key means each key must equal a column name in the "Order"
                        // table for data to appear.
                        dgDayOrder.Columns[strItems[x]].DataPropertyName = strItems[x];
                        widS = widS + itmInfo.width;
                        colss++;
                    }

                    wid = widS;
                    // colss is at least 1 here because Split always returns at least one element.
                    columnWidth = wid / colss;
                    SetScrollState();
                }
            }
            catch (Exception Exceptions)
            {
                WriteLog.WriteMsg(Exceptions.ToString());
            }
        }
    }
}
