using FuturesTrade.Zenvovel.BLL.Manager;
namespace FuturesTrade.Zenvovel.UI.Modules.Query
{
    partial class DeliveryInfo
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
            this.groupBoxF10 = new System.Windows.Forms.GroupBox();
            this.buttonSelF10 = new System.Windows.Forms.Button();
            this.comboCommodityF10 = new System.Windows.Forms.ComboBox();
            this.labelCommodityF10 = new System.Windows.Forms.Label();
            this.dgDeliveryInfo = new System.Windows.Forms.DataGridView();
            this.groupBoxF10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDeliveryInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxF10
            // 
            this.groupBoxF10.Controls.Add(this.buttonSelF10);
            this.groupBoxF10.Controls.Add(this.comboCommodityF10);
            this.groupBoxF10.Controls.Add(this.labelCommodityF10);
            this.groupBoxF10.Controls.Add(this.dgDeliveryInfo);
            this.groupBoxF10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxF10.Location = new System.Drawing.Point(0, 0);
            this.groupBoxF10.Name = "groupBoxF10";
            this.groupBoxF10.Size = new System.Drawing.Size(700, 195);
            this.groupBoxF10.TabIndex = 0;
            this.groupBoxF10.TabStop = false;
            this.groupBoxF10.Text = "交收信息";
            // 
            // buttonSelF10
            // 
            this.buttonSelF10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSelF10.Location = new System.Drawing.Point(296, 12);
            this.buttonSelF10.Name = "buttonSelF10";
            this.buttonSelF10.Size = new System.Drawing.Size(57, 20);
            this.buttonSelF10.TabIndex = 15;
            this.buttonSelF10.TabStop = false;
            this.buttonSelF10.Text = "刷新";
            this.buttonSelF10.UseVisualStyleBackColor = true;
            this.buttonSelF10.Click += new System.EventHandler(this.buttonSelF10_Click);
            // 
            // comboCommodityF10
            // 
            this.comboCommodityF10.FormattingEnabled = true;
            this.comboCommodityF10.Location = new System.Drawing.Point(90, 13);
            this.comboCommodityF10.Name = "comboCommodityF10";
            this.comboCommodityF10.Size = new System.Drawing.Size(121, 20);
            this.comboCommodityF10.TabIndex = 2;
            this.comboCommodityF10.SelectedIndexChanged += new System.EventHandler(this.comboCommodityF10_SelectedIndexChanged);
            // 
            // labelCommodityF10
            // 
            this.labelCommodityF10.AutoSize = true;
            this.labelCommodityF10.Location = new System.Drawing.Point(19, 18);
            this.labelCommodityF10.Name = "labelCommodityF10";
            this.labelCommodityF10.Size = new System.Drawing.Size(65, 12);
            this.labelCommodityF10.TabIndex = 1;
            this.labelCommodityF10.Text = "商品代码：";
            // 
            // dgDeliveryInfo
            // 
            this.dgDeliveryInfo.AllowUserToAddRows = false;
            this.dgDeliveryInfo.AllowUserToDeleteRows = false;
            this.dgDeliveryInfo.AllowUserToOrderColumns = true;
            this.dgDeliveryInfo.AllowUserToResizeRows = false;
            this.dgDeliveryInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgDeliveryInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgDeliveryInfo.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDeliveryInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgDeliveryInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgDeliveryInfo.Location = new System.Drawing.Point(4, 38);
            this.dgDeliveryInfo.Name = "dgDeliveryInfo";
            this.dgDeliveryInfo.ReadOnly = true;
            this.dgDeliveryInfo.RowHeadersVisible = false;
            this.dgDeliveryInfo.RowTemplate.Height = 23;
            this.dgDeliveryInfo.Size = new System.Drawing.Size(694, 149);
            this.dgDeliveryInfo.TabIndex = 0;
            this.dgDeliveryInfo.TabStop = false;
            this.dgDeliveryInfo.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgDeliveryInfo_ColumnHeaderMouseClick);
            this.dgDeliveryInfo.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgDeliveryInfo_DataBindingComplete);
            // 
            // DeliveryInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxF10);
            this.Name = "DeliveryInfo";
            this.Size = new System.Drawing.Size(700, 195);
            this.Load += new System.EventHandler(this.DeliveryInfo_Load);
            this.groupBoxF10.ResumeLayout(false);
            this.groupBoxF10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDeliveryInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxF10;
        internal System.Windows.Forms.DataGridView dgDeliveryInfo;
        private System.Windows.Forms.Label labelCommodityF10;
        private System.Windows.Forms.ComboBox comboCommodityF10;
        private System.Windows.Forms.Button buttonSelF10;
    }
}
