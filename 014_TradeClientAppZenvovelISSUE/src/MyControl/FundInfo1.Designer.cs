namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    partial class FundInfo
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
            this.lstVFunds = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lstVFunds
            // 
            this.lstVFunds.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.lstVFunds.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstVFunds.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstVFunds.FullRowSelect = true;
            this.lstVFunds.GridLines = true;
            this.lstVFunds.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVFunds.Location = new System.Drawing.Point(0, 3);
            this.lstVFunds.Name = "lstVFunds";
            this.lstVFunds.Size = new System.Drawing.Size(866, 414);
            this.lstVFunds.TabIndex = 0;
            this.lstVFunds.TabStop = false;
            this.lstVFunds.UseCompatibleStateImageBehavior = false;
            this.lstVFunds.View = System.Windows.Forms.View.Details;
            // 
            // FundInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstVFunds);
            this.Name = "FundInforW";
            this.Size = new System.Drawing.Size(866, 420);
            this.Load += new System.EventHandler(this.FundInforW_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lstVFunds;
    }
}
