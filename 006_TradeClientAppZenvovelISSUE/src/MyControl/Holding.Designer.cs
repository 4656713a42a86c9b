namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    partial class Holding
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgHolding = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgHolding)).BeginInit();
            this.SuspendLayout();
            // 
            // dgHolding
            // 
            this.dgHolding.AllowUserToAddRows = false;
            this.dgHolding.AllowUserToDeleteRows = false;
            this.dgHolding.AllowUserToResizeRows = false;
            this.dgHolding.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgHolding.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgHolding.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgHolding.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgHolding.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgHolding.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgHolding.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgHolding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgHolding.EnableHeadersVisualStyles = false;
            this.dgHolding.GridColor = System.Drawing.SystemColors.ScrollBar;
            this.dgHolding.Location = new System.Drawing.Point(0, 0);
            this.dgHolding.Name = "dgHolding";
            this.dgHolding.ReadOnly = true;
            this.dgHolding.RowHeadersVisible = false;
            this.dgHolding.RowTemplate.Height = 23;
            this.dgHolding.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgHolding.Size = new System.Drawing.Size(744, 264);
            this.dgHolding.TabIndex = 0;
            this.dgHolding.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHolding_CellDoubleClick);
            this.dgHolding.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgHolding_ColumnHeaderMouseClick);
            this.dgHolding.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgHolding_DataBindingComplete);
            this.dgHolding.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgHolding_Scroll);
            this.dgHolding.SizeChanged += new System.EventHandler(this.dgHolding_SizeChanged);
            // 
            // Holding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgHolding);
            this.Name = "Holding";
            this.Size = new System.Drawing.Size(744, 264);
            this.Load += new System.EventHandler(this.MainPageW_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgHolding)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgHolding;
    }
}
