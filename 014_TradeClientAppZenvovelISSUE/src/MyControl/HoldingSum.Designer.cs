namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    partial class HoldingSum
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgTraderGather = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgTraderGather)).BeginInit();
            this.SuspendLayout();
            // 
            // dgTraderGather
            // 
            this.dgTraderGather.AllowUserToAddRows = false;
            this.dgTraderGather.AllowUserToDeleteRows = false;
            this.dgTraderGather.AllowUserToResizeColumns = false;
            this.dgTraderGather.AllowUserToResizeRows = false;
            this.dgTraderGather.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgTraderGather.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgTraderGather.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgTraderGather.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTraderGather.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgTraderGather.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTraderGather.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgTraderGather.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTraderGather.EnableHeadersVisualStyles = false;
            this.dgTraderGather.Location = new System.Drawing.Point(0, 0);
            this.dgTraderGather.Name = "dgTraderGather";
            this.dgTraderGather.ReadOnly = true;
            this.dgTraderGather.RowHeadersVisible = false;
            this.dgTraderGather.RowTemplate.Height = 23;
            this.dgTraderGather.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTraderGather.Size = new System.Drawing.Size(725, 241);
            this.dgTraderGather.TabIndex = 0;
            this.dgTraderGather.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTraderGather_CellDoubleClick);
            this.dgTraderGather.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgTraderGather_ColumnHeaderMouseClick);
            this.dgTraderGather.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgTraderGather_Scroll);
            this.dgTraderGather.SizeChanged += new System.EventHandler(this.dgTraderGather_SizeChanged);
            // 
            // HoldingSum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.dgTraderGather);
            this.Name = "HoldingSum";
            this.Size = new System.Drawing.Size(725, 241);
            this.Load += new System.EventHandler(this.MainPageA_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HoldingSum_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dgTraderGather)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgTraderGather;
    }
}
