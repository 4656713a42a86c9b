namespace PendingHQ
{
    partial class PendingApply
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PendingApply));
            this.pnlContext = new System.Windows.Forms.Panel();
            this.lbMinQtyValue = new System.Windows.Forms.Label();
            this.lbMinQty = new System.Windows.Forms.Label();
            this.btnPending = new PendingHQ.ButtonTemp();
            this.tbPendingValue = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.lbPendingTimeValue = new System.Windows.Forms.Label();
            this.lbPendingUserIDValue = new System.Windows.Forms.Label();
            this.lbPendingLastCountValue = new System.Windows.Forms.Label();
            this.lbPendingTotalCountValue = new System.Windows.Forms.Label();
            this.lbPendingNoValue = new System.Windows.Forms.Label();
            this.lbPendingPriceValue = new System.Windows.Forms.Label();
            this.lbCommodityNameValue = new System.Windows.Forms.Label();
            this.lbCommodityIDValue = new System.Windows.Forms.Label();
            this.btnCancel = new PendingHQ.ButtonTemp();
            this.btnOK = new PendingHQ.ButtonTemp();
            this.lbPendingNum = new System.Windows.Forms.Label();
            this.lbPendingTime = new System.Windows.Forms.Label();
            this.lbPendingUserID = new System.Windows.Forms.Label();
            this.lbPendingLastCount = new System.Windows.Forms.Label();
            this.lbPendingTotalCount = new System.Windows.Forms.Label();
            this.lbPendingNO = new System.Windows.Forms.Label();
            this.lbPendingPrice = new System.Windows.Forms.Label();
            this.lbCommodityName = new System.Windows.Forms.Label();
            this.lbCommodityID = new System.Windows.Forms.Label();
            this.pnlContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContext
            // 
            this.pnlContext.Controls.Add(this.lbMinQtyValue);
            this.pnlContext.Controls.Add(this.lbMinQty);
            this.pnlContext.Controls.Add(this.btnPending);
            this.pnlContext.Controls.Add(this.tbPendingValue);
            this.pnlContext.Controls.Add(this.lbPendingTimeValue);
            this.pnlContext.Controls.Add(this.lbPendingUserIDValue);
            this.pnlContext.Controls.Add(this.lbPendingLastCountValue);
            this.pnlContext.Controls.Add(this.lbPendingTotalCountValue);
            this.pnlContext.Controls.Add(this.lbPendingNoValue);
            this.pnlContext.Controls.Add(this.lbPendingPriceValue);
            this.pnlContext.Controls.Add(this.lbCommodityNameValue);
            this.pnlContext.Controls.Add(this.lbCommodityIDValue);
            this.pnlContext.Controls.Add(this.btnCancel);
            this.pnlContext.Controls.Add(this.btnOK);
            this.pnlContext.Controls.Add(this.lbPendingNum);
            this.pnlContext.Controls.Add(this.lbPendingTime);
            this.pnlContext.Controls.Add(this.lbPendingUserID);
            this.pnlContext.Controls.Add(this.lbPendingLastCount);
            this.pnlContext.Controls.Add(this.lbPendingTotalCount);
            this.pnlContext.Controls.Add(this.lbPendingNO);
            this.pnlContext.Controls.Add(this.lbPendingPrice);
            this.pnlContext.Controls.Add(this.lbCommodityName);
            this.pnlContext.Controls.Add(this.lbCommodityID);
            this.pnlContext.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlContext.Location = new System.Drawing.Point(0, 27);
            this.pnlContext.Name = "pnlContext";
            this.pnlContext.Padding = new System.Windows.Forms.Padding(5);
            this.pnlContext.Size = new System.Drawing.Size(531, 466);
            this.pnlContext.TabIndex = 10;
            // 
            // lbMinQtyValue
            // 
            this.lbMinQtyValue.AutoSize = true;
            this.lbMinQtyValue.Location = new System.Drawing.Point(277, 228);
            this.lbMinQtyValue.Name = "lbMinQtyValue";
            this.lbMinQtyValue.Size = new System.Drawing.Size(17, 12);
            this.lbMinQtyValue.TabIndex = 179;
            this.lbMinQtyValue.Text = "--";
            // 
            // lbMinQty
            // 
            this.lbMinQty.AutoSize = true;
            this.lbMinQty.Location = new System.Drawing.Point(176, 228);
            this.lbMinQty.Name = "lbMinQty";
            this.lbMinQty.Size = new System.Drawing.Size(77, 12);
            this.lbMinQty.TabIndex = 179;
            this.lbMinQty.Text = "最小变动量：";
            // 
            // btnPending
            // 
            this.btnPending.AutoSize = true;
            this.btnPending.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPending.BackgroundImage")));
            this.btnPending.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPending.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnPending.FlatAppearance.BorderSize = 0;
            this.btnPending.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnPending.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnPending.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPending.ForeColor = System.Drawing.Color.White;
            this.btnPending.Location = new System.Drawing.Point(354, 298);
            this.btnPending.Name = "btnPending";
            this.btnPending.Size = new System.Drawing.Size(63, 22);
            this.btnPending.TabIndex = 176;
            this.btnPending.Text = "全部摘单";
            this.btnPending.UseVisualStyleBackColor = true;
            this.btnPending.Click += new System.EventHandler(this.btnSubscribeAll_Click);
            // 
            // tbPendingValue
            // 
            this.tbPendingValue.BorderColor = System.Drawing.Color.LightGray;
            this.tbPendingValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPendingValue.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Integer;
            this.tbPendingValue.Location = new System.Drawing.Point(241, 301);
            this.tbPendingValue.Name = "tbPendingValue";
            this.tbPendingValue.Size = new System.Drawing.Size(98, 21);
            this.tbPendingValue.TabIndex = 174;
            // 
            // lbPendingTimeValue
            // 
            this.lbPendingTimeValue.AutoSize = true;
            this.lbPendingTimeValue.Location = new System.Drawing.Point(262, 265);
            this.lbPendingTimeValue.Name = "lbPendingTimeValue";
            this.lbPendingTimeValue.Size = new System.Drawing.Size(17, 12);
            this.lbPendingTimeValue.TabIndex = 166;
            this.lbPendingTimeValue.Text = "--";
            // 
            // lbPendingUserIDValue
            // 
            this.lbPendingUserIDValue.AutoSize = true;
            this.lbPendingUserIDValue.Location = new System.Drawing.Point(262, 203);
            this.lbPendingUserIDValue.Name = "lbPendingUserIDValue";
            this.lbPendingUserIDValue.Size = new System.Drawing.Size(11, 12);
            this.lbPendingUserIDValue.TabIndex = 168;
            this.lbPendingUserIDValue.Text = "0";
            // 
            // lbPendingLastCountValue
            // 
            this.lbPendingLastCountValue.AutoSize = true;
            this.lbPendingLastCountValue.Location = new System.Drawing.Point(262, 173);
            this.lbPendingLastCountValue.Name = "lbPendingLastCountValue";
            this.lbPendingLastCountValue.Size = new System.Drawing.Size(11, 12);
            this.lbPendingLastCountValue.TabIndex = 157;
            this.lbPendingLastCountValue.Text = "0";
            // 
            // lbPendingTotalCountValue
            // 
            this.lbPendingTotalCountValue.AutoSize = true;
            this.lbPendingTotalCountValue.Location = new System.Drawing.Point(262, 141);
            this.lbPendingTotalCountValue.Name = "lbPendingTotalCountValue";
            this.lbPendingTotalCountValue.Size = new System.Drawing.Size(11, 12);
            this.lbPendingTotalCountValue.TabIndex = 153;
            this.lbPendingTotalCountValue.Text = "0";
            // 
            // lbPendingNoValue
            // 
            this.lbPendingNoValue.AutoSize = true;
            this.lbPendingNoValue.Location = new System.Drawing.Point(262, 28);
            this.lbPendingNoValue.Name = "lbPendingNoValue";
            this.lbPendingNoValue.Size = new System.Drawing.Size(11, 12);
            this.lbPendingNoValue.TabIndex = 155;
            this.lbPendingNoValue.Text = "0";
            // 
            // lbPendingPriceValue
            // 
            this.lbPendingPriceValue.AutoSize = true;
            this.lbPendingPriceValue.Location = new System.Drawing.Point(262, 113);
            this.lbPendingPriceValue.Name = "lbPendingPriceValue";
            this.lbPendingPriceValue.Size = new System.Drawing.Size(29, 12);
            this.lbPendingPriceValue.TabIndex = 163;
            this.lbPendingPriceValue.Text = "0.00";
            // 
            // lbCommodityNameValue
            // 
            this.lbCommodityNameValue.AutoSize = true;
            this.lbCommodityNameValue.Location = new System.Drawing.Point(262, 85);
            this.lbCommodityNameValue.Name = "lbCommodityNameValue";
            this.lbCommodityNameValue.Size = new System.Drawing.Size(17, 12);
            this.lbCommodityNameValue.TabIndex = 160;
            this.lbCommodityNameValue.Text = "--";
            // 
            // lbCommodityIDValue
            // 
            this.lbCommodityIDValue.AutoSize = true;
            this.lbCommodityIDValue.Location = new System.Drawing.Point(262, 57);
            this.lbCommodityIDValue.Name = "lbCommodityIDValue";
            this.lbCommodityIDValue.Size = new System.Drawing.Size(17, 12);
            this.lbCommodityIDValue.TabIndex = 161;
            this.lbCommodityIDValue.Text = "--";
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
            this.btnCancel.Location = new System.Drawing.Point(262, 398);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 22);
            this.btnCancel.TabIndex = 177;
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
            this.btnOK.Location = new System.Drawing.Point(176, 398);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(56, 22);
            this.btnOK.TabIndex = 178;
            this.btnOK.Text = "提 交";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lbPendingNum
            // 
            this.lbPendingNum.AutoSize = true;
            this.lbPendingNum.Location = new System.Drawing.Point(164, 300);
            this.lbPendingNum.Name = "lbPendingNum";
            this.lbPendingNum.Size = new System.Drawing.Size(65, 12);
            this.lbPendingNum.TabIndex = 173;
            this.lbPendingNum.Text = "摘单数量：";
            // 
            // lbPendingTime
            // 
            this.lbPendingTime.AutoSize = true;
            this.lbPendingTime.Location = new System.Drawing.Point(164, 265);
            this.lbPendingTime.Name = "lbPendingTime";
            this.lbPendingTime.Size = new System.Drawing.Size(65, 12);
            this.lbPendingTime.TabIndex = 167;
            this.lbPendingTime.Text = "挂单时间：";
            // 
            // lbPendingUserID
            // 
            this.lbPendingUserID.AutoSize = true;
            this.lbPendingUserID.Location = new System.Drawing.Point(176, 203);
            this.lbPendingUserID.Name = "lbPendingUserID";
            this.lbPendingUserID.Size = new System.Drawing.Size(77, 12);
            this.lbPendingUserID.TabIndex = 169;
            this.lbPendingUserID.Text = "挂单方代码：";
            // 
            // lbPendingLastCount
            // 
            this.lbPendingLastCount.AutoSize = true;
            this.lbPendingLastCount.Location = new System.Drawing.Point(176, 173);
            this.lbPendingLastCount.Name = "lbPendingLastCount";
            this.lbPendingLastCount.Size = new System.Drawing.Size(77, 12);
            this.lbPendingLastCount.TabIndex = 156;
            this.lbPendingLastCount.Text = "剩余挂单量：";
            // 
            // lbPendingTotalCount
            // 
            this.lbPendingTotalCount.AutoSize = true;
            this.lbPendingTotalCount.Location = new System.Drawing.Point(176, 141);
            this.lbPendingTotalCount.Name = "lbPendingTotalCount";
            this.lbPendingTotalCount.Size = new System.Drawing.Size(65, 12);
            this.lbPendingTotalCount.TabIndex = 158;
            this.lbPendingTotalCount.Text = "总挂单量：";
            // 
            // lbPendingNO
            // 
            this.lbPendingNO.AutoSize = true;
            this.lbPendingNO.Location = new System.Drawing.Point(188, 28);
            this.lbPendingNO.Name = "lbPendingNO";
            this.lbPendingNO.Size = new System.Drawing.Size(53, 12);
            this.lbPendingNO.TabIndex = 154;
            this.lbPendingNO.Text = "挂单号：";
            // 
            // lbPendingPrice
            // 
            this.lbPendingPrice.AutoSize = true;
            this.lbPendingPrice.Location = new System.Drawing.Point(188, 113);
            this.lbPendingPrice.Name = "lbPendingPrice";
            this.lbPendingPrice.Size = new System.Drawing.Size(65, 12);
            this.lbPendingPrice.TabIndex = 162;
            this.lbPendingPrice.Text = "挂单价格：";
            // 
            // lbCommodityName
            // 
            this.lbCommodityName.AutoSize = true;
            this.lbCommodityName.Location = new System.Drawing.Point(188, 85);
            this.lbCommodityName.Name = "lbCommodityName";
            this.lbCommodityName.Size = new System.Drawing.Size(65, 12);
            this.lbCommodityName.TabIndex = 164;
            this.lbCommodityName.Text = "商品名称：";
            // 
            // lbCommodityID
            // 
            this.lbCommodityID.AutoSize = true;
            this.lbCommodityID.Location = new System.Drawing.Point(188, 57);
            this.lbCommodityID.Name = "lbCommodityID";
            this.lbCommodityID.Size = new System.Drawing.Size(65, 12);
            this.lbCommodityID.TabIndex = 159;
            this.lbCommodityID.Text = "商品代码：";
            // 
            // PendingApply
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(531, 493);
            this.Controls.Add(this.pnlContext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PendingApply";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品订购";
            this.Load += new System.EventHandler(this.IssurPurchaseApply_Load);
            this.pnlContext.ResumeLayout(false);
            this.pnlContext.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlContext;
        private ButtonTemp btnCancel;
        private ButtonTemp btnOK;
        private ButtonTemp btnPending;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbPendingValue;
        private System.Windows.Forms.Label lbPendingNum;
        private System.Windows.Forms.Label lbPendingTime;
        private System.Windows.Forms.Label lbPendingTimeValue;
        private System.Windows.Forms.Label lbPendingUserIDValue;
        private System.Windows.Forms.Label lbPendingUserID;
        private System.Windows.Forms.Label lbPendingLastCount;
        private System.Windows.Forms.Label lbPendingLastCountValue;
        private System.Windows.Forms.Label lbPendingTotalCount;
        private System.Windows.Forms.Label lbPendingTotalCountValue;
        private System.Windows.Forms.Label lbPendingNO;
        private System.Windows.Forms.Label lbPendingNoValue;
        private System.Windows.Forms.Label lbPendingPrice;
        private System.Windows.Forms.Label lbPendingPriceValue;
        private System.Windows.Forms.Label lbCommodityName;
        private System.Windows.Forms.Label lbCommodityID;
        private System.Windows.Forms.Label lbCommodityNameValue;
        private System.Windows.Forms.Label lbCommodityIDValue;
        private System.Windows.Forms.Label lbMinQtyValue;
        private System.Windows.Forms.Label lbMinQty;
    }
}
