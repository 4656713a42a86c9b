namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    partial class InvestorsInfor
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lstInvestors;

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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lstInvestors = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lstInvestors
            // 
            this.lstInvestors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstInvestors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstInvestors.FullRowSelect = true;
            this.lstInvestors.GridLines = true;
            this.lstInvestors.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstInvestors.Location = new System.Drawing.Point(0, 3);
            this.lstInvestors.Name = "lstInvestors";
            this.lstInvestors.Size = new System.Drawing.Size(886, 549);
            this.lstInvestors.TabIndex = 0;
            this.lstInvestors.TabStop = false;
            this.lstInvestors.UseCompatibleStateImageBehavior = false;
            this.lstInvestors.View = System.Windows.Forms.View.Details;
            // 
            // InvestorsInfor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstInvestors);
            this.Name = "InvestorsInfor";
            this.Size = new System.Drawing.Size(889, 555);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
