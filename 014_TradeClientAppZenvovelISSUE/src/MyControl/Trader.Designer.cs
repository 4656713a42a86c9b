namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    partial class Trader
    {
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgTrade = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgTrade)).BeginInit();
            this.SuspendLayout();
            // 
            // dgTrade
            // 
            this.dgTrade.AllowUserToAddRows = false;
            this.dgTrade.AllowUserToDeleteRows = false;
            this.dgTrade.AllowUserToResizeColumns = false;
            this.dgTrade.AllowUserToResizeRows = false;
            this.dgTrade.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgTrade.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgTrade.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgTrade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTrade.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgTrade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTrade.EnableHeadersVisualStyles = false;
            this.dgTrade.Location = new System.Drawing.Point(0, 0);
            this.dgTrade.Name = "dgTrade";
            this.dgTrade.ReadOnly = true;
            this.dgTrade.RowHeadersVisible = false;
            this.dgTrade.RowTemplate.Height = 23;
            this.dgTrade.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTrade.Size = new System.Drawing.Size(769, 268);
            this.dgTrade.TabIndex = 0;
            this.dgTrade.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgTrade_ColumnHeaderMouseClick);
            this.dgTrade.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgTrade_DataBindingComplete);
            this.dgTrade.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgTrade_Scroll);
            this.dgTrade.SizeChanged += new System.EventHandler(this.dgTrade_SizeChanged);
            // 
            // Trader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgTrade);
            this.Name = "Trader";
            this.Size = new System.Drawing.Size(769, 268);
            this.Load += new System.EventHandler(this.MainPageE_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgTrade)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgTrade;
    }
}
