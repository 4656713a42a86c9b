namespace PendingHQ
{
    partial class AddOwnCommodity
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
            this.picRefresh = new System.Windows.Forms.PictureBox();
            this.lbInfo = new System.Windows.Forms.Label();
            this.pbTip = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTip)).BeginInit();
            this.SuspendLayout();
            // 
            // picRefresh
            // 
            this.picRefresh.Location = new System.Drawing.Point(137, 53);
            this.picRefresh.Name = "picRefresh";
            this.picRefresh.Size = new System.Drawing.Size(100, 22);
            this.picRefresh.TabIndex = 5;
            this.picRefresh.TabStop = false;
            this.picRefresh.Click += new System.EventHandler(this.picRefresh_Click);
            this.picRefresh.MouseEnter += new System.EventHandler(this.picRefresh_MouseEnter);
            this.picRefresh.MouseLeave += new System.EventHandler(this.picRefresh_MouseLeave);
            // 
            // lbInfo
            // 
            this.lbInfo.AutoSize = true;
            this.lbInfo.Location = new System.Drawing.Point(135, 23);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(89, 12);
            this.lbInfo.TabIndex = 4;
            this.lbInfo.Text = "还没有自选商品";
            // 
            // pbTip
            // 
            this.pbTip.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbTip.Location = new System.Drawing.Point(0, 0);
            this.pbTip.Name = "pbTip";
            this.pbTip.Size = new System.Drawing.Size(100, 103);
            this.pbTip.TabIndex = 3;
            this.pbTip.TabStop = false;
            // 
            // AddOwnCommodity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picRefresh);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.pbTip);
            this.Name = "AddOwnCommodity";
            this.Size = new System.Drawing.Size(296, 103);
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.PictureBox picRefresh;
        public System.Windows.Forms.Label lbInfo;
        public System.Windows.Forms.PictureBox pbTip;
    }
}
