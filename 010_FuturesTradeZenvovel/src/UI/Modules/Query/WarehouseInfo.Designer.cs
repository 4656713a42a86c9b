using FuturesTrade.Zenvovel.BLL.Manager;
namespace FuturesTrade.Zenvovel.UI.Modules.Query
{
    partial class WarehouseInfo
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxF12 = new System.Windows.Forms.GroupBox();
            this.dgWarehouseInfo = new System.Windows.Forms.DataGridView();
            this.buttonSelF10 = new System.Windows.Forms.Button();
            this.groupBoxF12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgWarehouseInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxF12
            // 
            this.groupBoxF12.Controls.Add(this.buttonSelF10);
            this.groupBoxF12.Controls.Add(this.dgWarehouseInfo);
            this.groupBoxF12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxF12.Location = new System.Drawing.Point(0, 0);
            this.groupBoxF12.Name = "groupBoxF12";
            this.groupBoxF12.Size = new System.Drawing.Size(700, 195);
            this.groupBoxF12.TabIndex = 1;
            this.groupBoxF12.TabStop = false;
            this.groupBoxF12.Text = "仓单信息";
            // 
            // dgWarehouseInfo
            // 
            this.dgWarehouseInfo.AllowUserToAddRows = false;
            this.dgWarehouseInfo.AllowUserToDeleteRows = false;
            this.dgWarehouseInfo.AllowUserToOrderColumns = true;
            this.dgWarehouseInfo.AllowUserToResizeRows = false;
            this.dgWarehouseInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgWarehouseInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgWarehouseInfo.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgWarehouseInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgWarehouseInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgWarehouseInfo.Location = new System.Drawing.Point(4, 38);
            this.dgWarehouseInfo.Name = "dgWarehouseInfo";
            this.dgWarehouseInfo.ReadOnly = true;
            this.dgWarehouseInfo.RowHeadersVisible = false;
            this.dgWarehouseInfo.RowTemplate.Height = 23;
            this.dgWarehouseInfo.Size = new System.Drawing.Size(694, 149);
            this.dgWarehouseInfo.TabIndex = 0;
            this.dgWarehouseInfo.TabStop = false;
            this.dgWarehouseInfo.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgWarehouseInfo_ColumnHeaderMouseClick);
            // 
            // buttonSelF10
            // 
            this.buttonSelF10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSelF10.Location = new System.Drawing.Point(176, 12);
            this.buttonSelF10.Name = "buttonSelF10";
            this.buttonSelF10.Size = new System.Drawing.Size(57, 20);
            this.buttonSelF10.TabIndex = 16;
            this.buttonSelF10.TabStop = false;
            this.buttonSelF10.Text = "刷新";
            this.buttonSelF10.UseVisualStyleBackColor = true;
            this.buttonSelF10.Click += new System.EventHandler(this.buttonSelF10_Click);
            // 
            // WarehouseInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxF12);
            this.Name = "WarehouseInfo";
            this.Size = new System.Drawing.Size(700, 195);
            this.Load += new System.EventHandler(this.WarehouseInfo_Load);
            this.groupBoxF12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgWarehouseInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxF12;
        internal System.Windows.Forms.DataGridView dgWarehouseInfo;
        private System.Windows.Forms.Button buttonSelF10;
    }
}
