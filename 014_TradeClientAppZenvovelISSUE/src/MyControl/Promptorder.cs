/*
 * Shows the user's own pending order, read from the static OrderInfo, and lists matching pending
 * orders returned by a query so one can be taken directly. The constructor fills the header
 * labels, registers FillAllOrders and transmit as callbacks on the shared OperationManager's
 * selectOrder, builds grid columns from stop1's item settings, then sends the query. The reply
 * reaches FillAllOrders, which hands it to dsAllOrder on the UI thread to bind the grid. Clicking
 * column 7 opens an orderZ dialog for that row. The button and FormClosing communicate the outcome
 * through OrderInfo.biaoshi and OrderInfo.identification.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using System.Threading;
#endregion

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public class Promptorder : Form
    {
        /// <summary>
        /// Singleton shared with the rest of the client; the callbacks below are assigned with =,
        /// so each new dialog replaces whatever handler a previous one registered.
        /// </summary>
        private OperationManager operationManager = OperationManager.GetInstance();
        public Promptorder()
        {
            InitializeComponent();
            kbind();
            //加载中心委托返回代理事件
            operationManager.selectOrder.allOrderCallBackSS = new Operator.Select.SelectOrder.AllOrderCallBackSS(FillAllOrders);
            operationManager.selectOrder.Refurbish = new Operator.Select.SelectOrder.refurbish(transmit);
            AddOrderColumns();
            transmit();
        }
        /// <summary>
        /// Signature matches dsAllOrder so that method can be passed to Invoke with the DataSet as
        /// its only argument.
        /// </summary>
        delegate void FillOrder(DataSet dt);
        private FillOrder fillAllOrder;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lb_6 = new System.Windows.Forms.Label();
            this.nb_number = new System.Windows.Forms.Label();
            this.lb_5 = new System.Windows.Forms.Label();
            this.nb_pric = new System.Windows.Forms.Label();
            this.lb_4 = new System.Windows.Forms.Label();
            this.nb_spid = new System.Windows.Forms.Label();
            this.lb_3 = new System.Windows.Forms.Label();
            this.lb_2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgAllOrder = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAllOrder)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lb_6);
            this.panel1.Controls.Add(this.nb_number);
            this.panel1.Controls.Add(this.lb_5);
            this.panel1.Controls.Add(this.nb_pric);
            this.panel1.Controls.Add(this.lb_4);
            this.panel1.Controls.Add(this.nb_spid);
            this.panel1.Controls.Add(this.lb_3);
            this.panel1.Controls.Add(this.lb_2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(902, 91);
            this.panel1.TabIndex = 1;
            // 
            // lb_6
            // 
            this.lb_6.AutoSize = true;
            this.lb_6.ForeColor = System.Drawing.Color.Red;
            this.lb_6.Location = new System.Drawing.Point(15, 63);
            this.lb_6.Name = "lb_6";
            this.lb_6.Size = new System.Drawing.Size(239, 12);
            this.lb_6.TabIndex = 8;
            this.lb_6.Text = "以下挂单价格符合你的预期,你可直接摘单：";
            // 
            // nb_number
            // 
            this.nb_number.AutoSize = true;
            this.nb_number.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nb_number.ForeColor = System.Drawing.Color.Maroon;
            this.nb_number.Location = new System.Drawing.Point(638, 17);
            this.nb_number.Name = "nb_number";
            this.nb_number.Size = new System.Drawing.Size(24, 16);
            this.nb_number.TabIndex = 7;
            this.nb_number.Text = "id";
            // 
            // lb_5
            // 
            this.lb_5.AutoSize = true;
            this.lb_5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_5.Location = new System.Drawing.Point(576, 17);
            this.lb_5.Name = "lb_5";
            this.lb_5.Size = new System.Drawing.Size(56, 16);
            this.lb_5.TabIndex = 6;
            this.lb_5.Text = "数量：";
            // 
            // nb_pric
            // 
            this.nb_pric.AutoSize = true;
            this.nb_pric.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nb_pric.ForeColor = System.Drawing.Color.Maroon;
            this.nb_pric.Location = new System.Drawing.Point(443, 17);
            this.nb_pric.Name = "nb_pric";
            this.nb_pric.Size = new System.Drawing.Size(24, 16);
            this.nb_pric.TabIndex = 5;
            this.nb_pric.Text = "id";
            // 
            // lb_4
            // 
            this.lb_4.AutoSize = true;
            this.lb_4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_4.Location = new System.Drawing.Point(381, 17);
            this.lb_4.Name = "lb_4";
            this.lb_4.Size = new System.Drawing.Size(56, 16);
            this.lb_4.TabIndex = 4;
            this.lb_4.Text = "价格：";
            // 
            // nb_spid
            // 
            this.nb_spid.AutoSize = true;
            this.nb_spid.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nb_spid.ForeColor = System.Drawing.Color.Maroon;
            this.nb_spid.Location = new System.Drawing.Point(272, 17);
            this.nb_spid.Name = "nb_spid";
            this.nb_spid.Size = new System.Drawing.Size(24, 16);
            this.nb_spid.TabIndex = 3;
            this.nb_spid.Text = "id";
            // 
            // lb_3
            // 
            this.lb_3.AutoSize = true;
            this.lb_3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_3.Location = new System.Drawing.Point(190, 17);
            this.lb_3.Name = "lb_3";
            this.lb_3.Size = new System.Drawing.Size(88, 16);
            this.lb_3.TabIndex = 2;
            this.lb_3.Text = "商品代码：";
            // 
            // lb_2
            // 
            this.lb_2.AutoSize = true;
            this.lb_2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_2.Location = new System.Drawing.Point(16, 17);
            this.lb_2.Name = "lb_2";
            this.lb_2.Size = new System.Drawing.Size(88, 16);
            this.lb_2.TabIndex = 1;
            this.lb_2.Text = "我的买挂单";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgAllOrder);
            this.panel2.Location = new System.Drawing.Point(0, 91);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(902, 328);
            this.panel2.TabIndex = 2;
            // 
            // dgAllOrder
            // 
            this.dgAllOrder.AllowUserToAddRows = false;
            this.dgAllOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgAllOrder.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgAllOrder.BackgroundColor = System.Drawing.Color.White;
            this.dgAllOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAllOrder.Location = new System.Drawing.Point(15, 0);
            this.dgAllOrder.Name = "dgAllOrder";
            this.dgAllOrder.RowTemplate.Height = 23;
            this.dgAllOrder.Size = new System.Drawing.Size(875, 322);
            this.dgAllOrder.TabIndex = 0;
            this.dgAllOrder.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgAllOrder_CellFormatting);
            this.dgAllOrder.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgAllOrder_CellMouseClick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button1);
            this.panel3.Location = new System.Drawing.Point(0, 425);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(902, 42);
            this.panel3.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.FlatAppearance.BorderSize = 10;
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(801, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(89, 34);
            this.button1.TabIndex = 0;
            this.button1.Text = "去挂单";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Promptorder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(902, 472);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Promptorder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "我的摘单";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Promptorder_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAllOrder)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private Panel panel1;
        private Label lb_6;
        private Label nb_number;
        private Label lb_5;
        private Label nb_pric;
        private Label lb_4;
        private Label nb_spid;
        private Label lb_3;
        private Label lb_2;
        private Panel panel2;
        private DataGridView dgAllOrder;
        private Panel panel3;
        private Button button1;

        private void kbind()
        {
            // Bully equal to 1 selects the buy caption in red; any other value falls to the sell
            // caption in blue.
            if (OrderInfo.Bully == 1)
            {
                lb_2.Text = "我的买挂单";
                lb_2.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lb_2.Text = "我的卖挂单";
                lb_2.ForeColor = System.Drawing.Color.Blue;
            }
            nb_spid.Text = OrderInfo.id;
            nb_pric.Text = OrderInfo.priceson.ToString();
            nb_number.Text = OrderInfo.numson.ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MessageForm messageForm = new MessageForm("挂单信息", "您确定要放弃摘单继续挂单吗？", 0, 0);
            messageForm.ShowDialog();
            messageForm.Dispose();
            // Only a confirmed dialog sets biaoshi to 2 and closes this form; cancelling leaves it
            // open. Because 2 is not 1, Promptorder_FormClosing then keeps
            // OrderInfo.identification unchanged.
            if (messageForm.isOK)
            {
                OrderInfo.biaoshi = 2;
                this.Close();

            }
            
        }


        #region 加载中行
        /// <summary>
        /// 加载列
        /// </summary>
        private void AddOrderColumns()
        {

            // Automatic generation is off, so only the configured columns below appear and extra
            // fields in the bound table are not shown.
            dgAllOrder.AutoGenerateColumns = false;//是否自动生成Column
            dgAllOrder.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//表头是否居中显示
            dgAllOrder.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//表体是否居中显示
            dgAllOrder.RowHeadersVisible = false; //行标题是否可见

            try
            {
                // m_strItems is a semicolon-separated list of keys, each looked up in m_htItemInfo
                // for caption, width and format; for example "a;b" yields two columns named a and
                // b, bound to fields a and b. A key missing from the table leaves ch null, the
                // access throws, and the catch logs it while keeping columns already added.
                if (operationManager.stop1.m_strItems != null && operationManager.stop1.m_htItemInfo.Count > 0)
                {
                    string[] itemValue = operationManager.stop1.m_strItems.Split(';');

                    for (int i = 0; i < itemValue.Length; i++)
                    {
                        ColItemInfo ch = (ColItemInfo)operationManager.stop1.m_htItemInfo[itemValue[i]];
                        dgAllOrder.Columns.Add(itemValue[i], ch.name);
                        dgAllOrder.Columns[itemValue[i]].MinimumWidth = ch.width;
                        // Width serves as both the minimum width and the fill weight.
                        dgAllOrder.Columns[itemValue[i]].FillWeight = ch.width;
                        dgAllOrder.Columns[itemValue[i]].DefaultCellStyle.Format = ch.format;
                        dgAllOrder.Columns[itemValue[i]].DataPropertyName = itemValue[i];
                    }
                }
            }
            catch (Exception err)
            {
                WriteLog.WriteMsg(err.ToString());
            }

        }
        /// <summary>
        /// 填充数据行
        /// </summary>
        /// <param name="dTable"></param>
        public void FillAllOrders(DataSet dTable)
        {
            try
            {
                fillAllOrder = new FillOrder(dsAllOrder);//准备执行函数

                // The result can arrive on another thread. Invoke needs a window handle, so this
                // waits until the handle exists and then runs the fill on the UI thread; once the
                // dialog is disposed, Invoke throws and the result is dropped.
                HandleCreated();

                this.Invoke(fillAllOrder, new Object[] { dTable });

            }
            catch (System.Exception ex)
            {
                WriteLog.WriteMsg("填充挂单错误" + ex.Message);
            }
        }
        /// <summary>
        /// 数据源
        /// </summary>
        /// <param name="allOrderDataSet"></param>
        public void dsAllOrder(DataSet allOrderDataSet)
        {
            if (allOrderDataSet != null)
            {
                // A null DataSet is ignored and the grid keeps its previous rows. The grid is
                // bound to the view's underlying table "orderSS".
                DataView dvAllOrder = new DataView(allOrderDataSet.Tables["orderSS"]);

                dgAllOrder.DataSource = dvAllOrder.Table;
            }
        }

        public void HandleCreated()
        {
            // Polls every 100 ms on the calling thread, returning once the window handle exists or
            // the form has been disposed, so a reply arriving before the dialog is shown waits
            // here.
            while (!this.IsHandleCreated && !this.IsDisposed)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Also registered as the Refurbish callback, so the query layer can rerun the same
        /// request; results come back through FillAllOrders.
        /// </summary>
        public void transmit()
        {
            // The request is built from the logged-in user and the price, side and item code held
            // in OrderInfo.
            PendingOrderQuerySSRequestVO refrushQuery = new PendingOrderQuerySSRequestVO();

            refrushQuery.USER_ID = GlobalPend.UserID;
            refrushQuery.BS = OrderInfo.Bully;
            refrushQuery.TRADER_ID = OrderInfo.CustomerID;
            refrushQuery.PRICE = OrderInfo.priceson;
            refrushQuery.COI = OrderInfo.id;
            operationManager.selectOrder.QueryAllOrderInfoLoadSS(refrushQuery);
        }
        #endregion

        private void dgAllOrder_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        { 
           
            // Runs on every formatting event and needs at least eight columns; it colours the
            // whole of column 7 red as the clickable column.
            dgAllOrder.Columns[7].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
        }

        private void dgAllOrder_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            int tcol = e.ColumnIndex;
            int RowIdx = e.RowIndex;
            

            // Only clicks in column 7 on a data row count; the header row has index -1. Cells 0 to
            // 6 are passed to orderZ in column order.
            if (tcol == 7)
            {
                if (RowIdx > -1)
                {
                    List<string> list = new List<string>();
                       
                    string Cid = dgAllOrder.Rows[RowIdx].Cells[0].Value.ToString();
                    string BS = dgAllOrder.Rows[RowIdx].Cells[1].Value.ToString();
                    string Code = dgAllOrder.Rows[RowIdx].Cells[2].Value.ToString();
                    string Price = dgAllOrder.Rows[RowIdx].Cells[3].Value.ToString();
                    string VernierI = dgAllOrder.Rows[RowIdx].Cells[4].Value.ToString();
                    string Amount = dgAllOrder.Rows[RowIdx].Cells[5].Value.ToString();
                    string OCTime = dgAllOrder.Rows[RowIdx].Cells[6].Value.ToString();
                    list.Add(Cid);
                    list.Add(BS);
                    list.Add(Code);
                    list.Add(Price);
                    list.Add(VernierI);
                    list.Add(Amount);
                    list.Add(OCTime);
                    orderZ order = new orderZ(list);
                    order.ShowDialog();
                   

                }


            }


        }
      

        private void Promptorder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close with biaoshi still 1 clears identification, while the button path sets
            // biaoshi to 2 first and so leaves it as it was.
            if (OrderInfo.biaoshi == 1)
            {
                OrderInfo.identification = false;
            }
        }

    }
}
