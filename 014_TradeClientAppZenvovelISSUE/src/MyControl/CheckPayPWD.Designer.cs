namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    partial class CheckPayPWD
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckPayPWD));
            this.txtPayPWD = new System.Windows.Forms.TextBox();
            this.BtnCancel = new ButtonTemp();
            this.BtnSure = new ButtonTemp();
            this.SuspendLayout();
            // 
            // txtPayPWD
            // 
            this.txtPayPWD.ForeColor = System.Drawing.Color.DarkGray;
            this.txtPayPWD.Location = new System.Drawing.Point(51, 33);
            this.txtPayPWD.Name = "txtPayPWD";
            this.txtPayPWD.Size = new System.Drawing.Size(168, 21);
            this.txtPayPWD.TabIndex = 3;
            this.txtPayPWD.Text = "请输入交易密码";
            this.txtPayPWD.Enter += new System.EventHandler(this.txtPayPWD_Enter);
            this.txtPayPWD.Leave += new System.EventHandler(this.txtPayPWD_Leave);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnCancel.BackgroundImage")));
            this.BtnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnCancel.FlatAppearance.BorderSize = 0;
            this.BtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancel.ForeColor = System.Drawing.Color.Black;
            this.BtnCancel.Location = new System.Drawing.Point(150, 74);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(69, 28);
            this.BtnCancel.TabIndex = 10;
            this.BtnCancel.Text = "取消";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnSure
            // 
            this.BtnSure.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSure.BackgroundImage")));
            this.BtnSure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSure.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnSure.FlatAppearance.BorderSize = 0;
            this.BtnSure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSure.ForeColor = System.Drawing.Color.Black;
            this.BtnSure.Location = new System.Drawing.Point(51, 74);
            this.BtnSure.Name = "BtnSure";
            this.BtnSure.Size = new System.Drawing.Size(69, 28);
            this.BtnSure.TabIndex = 9;
            this.BtnSure.Text = "确定";
            this.BtnSure.UseVisualStyleBackColor = true;
            this.BtnSure.Click += new System.EventHandler(this.BtnSure_Click);
            // 
            // CheckPayPWD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            this.ClientSize = new System.Drawing.Size(284, 127);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnSure);
            this.Controls.Add(this.txtPayPWD);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckPayPWD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "交易密码验证";
            this.Load += new System.EventHandler(this.CustomAdd_Load);
            this.Shown += new System.EventHandler(this.CheckPayPWD_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtPayPWD;
        private ButtonTemp BtnCancel;
        private ButtonTemp BtnSure;
    }
}
