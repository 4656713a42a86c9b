namespace PendingHQ
{
    partial class BatchApply
    {
        #region Members Declaration

        private string commodityID;
        private MainForm mainForm;
        private short currentBS = 2;

        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchApply));
            this.pnlContext = new System.Windows.Forms.Panel();
            this.btnCancel = new PendingHQ.ButtonTemp();
            this.btnOK = new PendingHQ.ButtonTemp();
            this.tbName = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.chbQtyDesc = new System.Windows.Forms.CheckBox();
            this.chbQtyAesc = new System.Windows.Forms.CheckBox();
            this.chbTimeDesc = new System.Windows.Forms.CheckBox();
            this.chbTimeAesc = new System.Windows.Forms.CheckBox();
            this.tbCode = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.tbPrice = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.tbQty = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.lbPendingNum = new System.Windows.Forms.Label();
            this.lbPendingTotalCount = new System.Windows.Forms.Label();
            this.lbPendingPrice = new System.Windows.Forms.Label();
            this.lbCommodityName = new System.Windows.Forms.Label();
            this.lbCommodityID = new System.Windows.Forms.Label();
            this.pnlContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContext
            // 
            this.pnlContext.Controls.Add(this.btnCancel);
            this.pnlContext.Controls.Add(this.btnOK);
            this.pnlContext.Controls.Add(this.tbName);
            this.pnlContext.Controls.Add(this.chbQtyDesc);
            this.pnlContext.Controls.Add(this.chbQtyAesc);
            this.pnlContext.Controls.Add(this.chbTimeDesc);
            this.pnlContext.Controls.Add(this.chbTimeAesc);
            this.pnlContext.Controls.Add(this.tbCode);
            this.pnlContext.Controls.Add(this.tbPrice);
            this.pnlContext.Controls.Add(this.tbQty);
            this.pnlContext.Controls.Add(this.lbPendingNum);
            this.pnlContext.Controls.Add(this.lbPendingTotalCount);
            this.pnlContext.Controls.Add(this.lbPendingPrice);
            this.pnlContext.Controls.Add(this.lbCommodityName);
            this.pnlContext.Controls.Add(this.lbCommodityID);
            this.pnlContext.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlContext.Location = new System.Drawing.Point(0, 19);
            this.pnlContext.Name = "pnlContext";
            this.pnlContext.Padding = new System.Windows.Forms.Padding(5);
            this.pnlContext.Size = new System.Drawing.Size(531, 363);
            this.pnlContext.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(278, 288);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 22);
            this.btnCancel.TabIndex = 187;
            this.btnCancel.Text = "关 闭";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AutoSize = true;
            this.btnOK.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(149, 288);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(71, 22);
            this.btnOK.TabIndex = 186;
            this.btnOK.Text = "提 交";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbName
            // 
            this.tbName.BorderColor = System.Drawing.Color.LightGray;
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbName.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.tbName.Location = new System.Drawing.Point(198, 67);
            this.tbName.Name = "tbName";
            this.tbName.ReadOnly = true;
            this.tbName.Size = new System.Drawing.Size(188, 21);
            this.tbName.TabIndex = 2;
            // 
            // chbQtyDesc
            // 
            this.chbQtyDesc.AutoSize = true;
            this.chbQtyDesc.Location = new System.Drawing.Point(299, 127);
            this.chbQtyDesc.Name = "chbQtyDesc";
            this.chbQtyDesc.Size = new System.Drawing.Size(72, 16);
            this.chbQtyDesc.TabIndex = 185;
            this.chbQtyDesc.Tag = "6";
            this.chbQtyDesc.Text = "数量倒序";
            this.chbQtyDesc.UseVisualStyleBackColor = true;
            this.chbQtyDesc.Click += new System.EventHandler(this.chbQtyDesc_Click);
            // 
            // chbQtyAesc
            // 
            this.chbQtyAesc.AutoSize = true;
            this.chbQtyAesc.Location = new System.Drawing.Point(198, 127);
            this.chbQtyAesc.Name = "chbQtyAesc";
            this.chbQtyAesc.Size = new System.Drawing.Size(72, 16);
            this.chbQtyAesc.TabIndex = 184;
            this.chbQtyAesc.Tag = "5";
            this.chbQtyAesc.Text = "数量正序";
            this.chbQtyAesc.UseVisualStyleBackColor = true;
            this.chbQtyAesc.Click += new System.EventHandler(this.chbQtyAesc_Click);
            // 
            // chbTimeDesc
            // 
            this.chbTimeDesc.AutoSize = true;
            this.chbTimeDesc.Location = new System.Drawing.Point(299, 101);
            this.chbTimeDesc.Name = "chbTimeDesc";
            this.chbTimeDesc.Size = new System.Drawing.Size(72, 16);
            this.chbTimeDesc.TabIndex = 183;
            this.chbTimeDesc.Tag = "4";
            this.chbTimeDesc.Text = "时间倒叙";
            this.chbTimeDesc.UseVisualStyleBackColor = true;
            this.chbTimeDesc.Click += new System.EventHandler(this.chbTimeDesc_Click);
            // 
            // chbTimeAesc
            // 
            this.chbTimeAesc.AutoSize = true;
            this.chbTimeAesc.Location = new System.Drawing.Point(198, 101);
            this.chbTimeAesc.Name = "chbTimeAesc";
            this.chbTimeAesc.Size = new System.Drawing.Size(72, 16);
            this.chbTimeAesc.TabIndex = 182;
            this.chbTimeAesc.Tag = "3";
            this.chbTimeAesc.Text = "时间正序";
            this.chbTimeAesc.UseVisualStyleBackColor = true;
            this.chbTimeAesc.Click += new System.EventHandler(this.chbTimeAesc_Click);
            // 
            // tbCode
            // 
            this.tbCode.BorderColor = System.Drawing.Color.LightGray;
            this.tbCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCode.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.tbCode.Location = new System.Drawing.Point(198, 36);
            this.tbCode.Name = "tbCode";
            this.tbCode.ReadOnly = true;
            this.tbCode.Size = new System.Drawing.Size(188, 21);
            this.tbCode.TabIndex = 1;
            // 
            // tbPrice
            // 
            this.tbPrice.BorderColor = System.Drawing.Color.LightGray;
            this.tbPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPrice.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.tbPrice.Location = new System.Drawing.Point(198, 158);
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.Size = new System.Drawing.Size(188, 21);
            this.tbPrice.TabIndex = 7;
            // 
            // tbQty
            // 
            this.tbQty.BorderColor = System.Drawing.Color.LightGray;
            this.tbQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbQty.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Int;
            this.tbQty.Location = new System.Drawing.Point(198, 203);
            this.tbQty.Name = "tbQty";
            this.tbQty.Size = new System.Drawing.Size(188, 21);
            this.tbQty.TabIndex = 8;
            // 
            // lbPendingNum
            // 
            this.lbPendingNum.AutoSize = true;
            this.lbPendingNum.Location = new System.Drawing.Point(103, 205);
            this.lbPendingNum.Name = "lbPendingNum";
            this.lbPendingNum.Size = new System.Drawing.Size(65, 12);
            this.lbPendingNum.TabIndex = 173;
            this.lbPendingNum.Text = "摘单数量：";
            // 
            // lbPendingTotalCount
            // 
            this.lbPendingTotalCount.AutoSize = true;
            this.lbPendingTotalCount.Location = new System.Drawing.Point(103, 101);
            this.lbPendingTotalCount.Name = "lbPendingTotalCount";
            this.lbPendingTotalCount.Size = new System.Drawing.Size(65, 12);
            this.lbPendingTotalCount.TabIndex = 158;
            this.lbPendingTotalCount.Text = "排序规则：";
            // 
            // lbPendingPrice
            // 
            this.lbPendingPrice.AutoSize = true;
            this.lbPendingPrice.Location = new System.Drawing.Point(103, 160);
            this.lbPendingPrice.Name = "lbPendingPrice";
            this.lbPendingPrice.Size = new System.Drawing.Size(65, 12);
            this.lbPendingPrice.TabIndex = 162;
            this.lbPendingPrice.Text = "摘单价格：";
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new System.Drawing.Point(103, 69);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new System.Drawing.Size(65, 12);
            this.lbCommodityName.TabIndex = 164;
            this.lbCommodityName.Text = "商品名称：";
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new System.Drawing.Point(103, 38);
            this.lbCommodityID.Name = "lbCommodityID";
            this.lbCommodityID.Size = new System.Drawing.Size(65, 12);
            this.lbCommodityID.TabIndex = 159;
            this.lbCommodityID.Text = "商品代码：";
            // 
            // BatchApply
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(531, 382);
            this.Controls.Add(this.pnlContext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchApply";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品订购";
            this.Load += new System.EventHandler(this.IssurPurchaseApply_Load);
            this.pnlContext.ResumeLayout(false);
            this.pnlContext.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel pnlContext;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbQty;
        private System.Windows.Forms.Label lbPendingNum;
        private System.Windows.Forms.Label lbPendingTotalCount;
        private System.Windows.Forms.Label lbPendingPrice;
        private System.Windows.Forms.Label lbCommodityName;
        private System.Windows.Forms.Label lbCommodityID;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbCode;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbPrice;
        private System.Windows.Forms.CheckBox chbTimeAesc;
        private System.Windows.Forms.CheckBox chbTimeDesc;
        private System.Windows.Forms.CheckBox chbQtyAesc;
        private System.Windows.Forms.CheckBox chbQtyDesc;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbName;
        private ButtonTemp btnOK;
        private ButtonTemp btnCancel;

        public event DataVO.InterFace.CommodityInfoEventHander MultiQuoteMouseEvent;
    }
}
