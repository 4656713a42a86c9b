namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    partial class PreDelegate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreDelegate));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.BtnSend = new ButtonTemp();
            this.BtnNoAll = new ButtonTemp();
            this.BtnSelAll = new ButtonTemp();
            this.BtnDelete = new ButtonTemp();
            this.dgPreDelegate = new System.Windows.Forms.DataGridView();
            this.SelectFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgPreDelegate)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnSend
            // 
            this.BtnSend.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSend.BackgroundImage")));
            this.BtnSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSend.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnSend.FlatAppearance.BorderSize = 0;
            this.BtnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSend.Location = new System.Drawing.Point(236, 3);
            this.BtnSend.Name = "BtnSend";
            this.BtnSend.Size = new System.Drawing.Size(68, 25);
            this.BtnSend.TabIndex = 10;
            this.BtnSend.Text = "发送";
            this.BtnSend.UseVisualStyleBackColor = true;
            this.BtnSend.Click += new System.EventHandler(this.BtnSend_Click);
            this.BtnSend.GotFocus += new System.EventHandler(this.BtnSend_GotFocus);
            this.BtnSend.LostFocus += new System.EventHandler(this.BtnSend_LostFocus);
            // 
            // BtnNoAll
            // 
            this.BtnNoAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnNoAll.BackgroundImage")));
            this.BtnNoAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnNoAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnNoAll.FlatAppearance.BorderSize = 0;
            this.BtnNoAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNoAll.Location = new System.Drawing.Point(162, 3);
            this.BtnNoAll.Name = "BtnNoAll";
            this.BtnNoAll.Size = new System.Drawing.Size(68, 25);
            this.BtnNoAll.TabIndex = 11;
            this.BtnNoAll.Text = "全不选";
            this.BtnNoAll.UseVisualStyleBackColor = true;
            this.BtnNoAll.Click += new System.EventHandler(this.BtnNoAll_Click);
            this.BtnNoAll.GotFocus += new System.EventHandler(this.BtnSend_GotFocus);
            this.BtnNoAll.LostFocus += new System.EventHandler(this.BtnSend_LostFocus);
            // 
            // BtnSelAll
            // 
            this.BtnSelAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSelAll.BackgroundImage")));
            this.BtnSelAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSelAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnSelAll.FlatAppearance.BorderSize = 0;
            this.BtnSelAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSelAll.Location = new System.Drawing.Point(88, 3);
            this.BtnSelAll.Name = "BtnSelAll";
            this.BtnSelAll.Size = new System.Drawing.Size(68, 25);
            this.BtnSelAll.TabIndex = 12;
            this.BtnSelAll.Text = "全选";
            this.BtnSelAll.UseVisualStyleBackColor = true;
            this.BtnSelAll.Click += new System.EventHandler(this.BtnSelAll_Click);
            this.BtnSelAll.GotFocus += new System.EventHandler(this.BtnSend_GotFocus);
            this.BtnSelAll.LostFocus += new System.EventHandler(this.BtnSend_LostFocus);
            // 
            // BtnDelete
            // 
            this.BtnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnDelete.BackgroundImage")));
            this.BtnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnDelete.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtnDelete.FlatAppearance.BorderSize = 0;
            this.BtnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnDelete.Location = new System.Drawing.Point(14, 3);
            this.BtnDelete.Margin = new System.Windows.Forms.Padding(0);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(68, 25);
            this.BtnDelete.TabIndex = 13;
            this.BtnDelete.Text = "删除";
            this.BtnDelete.UseVisualStyleBackColor = true;
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            this.BtnDelete.GotFocus += new System.EventHandler(this.BtnSend_GotFocus);
            this.BtnDelete.LostFocus += new System.EventHandler(this.BtnSend_LostFocus);
            // 
            // dgPreDelegate
            // 
            this.dgPreDelegate.AllowUserToAddRows = false;
            this.dgPreDelegate.AllowUserToDeleteRows = false;
            this.dgPreDelegate.AllowUserToResizeColumns = false;
            this.dgPreDelegate.AllowUserToResizeRows = false;
            this.dgPreDelegate.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgPreDelegate.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgPreDelegate.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgPreDelegate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPreDelegate.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgPreDelegate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPreDelegate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectFlag});
            this.dgPreDelegate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPreDelegate.EnableHeadersVisualStyles = false;
            this.dgPreDelegate.Location = new System.Drawing.Point(0, 33);
            this.dgPreDelegate.Name = "dgPreDelegate";
            this.dgPreDelegate.RowHeadersVisible = false;
            this.dgPreDelegate.RowTemplate.Height = 23;
            this.dgPreDelegate.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPreDelegate.Size = new System.Drawing.Size(696, 425);
            this.dgPreDelegate.TabIndex = 14;
            this.dgPreDelegate.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgPreDelegate_ColumnHeaderMouseClick);
            this.dgPreDelegate.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgPreDelegate_DataBindingComplete);
            this.dgPreDelegate.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgPreDelegate_Scroll);
            this.dgPreDelegate.SizeChanged += new System.EventHandler(this.dgPreDelegate_SizeChanged);
            // 
            // SelectFlag
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            dataGridViewCellStyle2.NullValue = false;
            this.SelectFlag.DefaultCellStyle = dataGridViewCellStyle2;
            this.SelectFlag.HeaderText = "选择";
            this.SelectFlag.Name = "SelectFlag";
            this.SelectFlag.Width = 35;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BtnDelete);
            this.panel1.Controls.Add(this.BtnSelAll);
            this.panel1.Controls.Add(this.BtnNoAll);
            this.panel1.Controls.Add(this.BtnSend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(696, 33);
            this.panel1.TabIndex = 15;
            // 
            // PreDelegate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(236, 243, 246);
            this.Controls.Add(this.dgPreDelegate);
            this.Controls.Add(this.panel1);
            this.Name = "PreDelegate";
            this.Size = new System.Drawing.Size(696, 458);
            ((System.ComponentModel.ISupportInitialize)(this.dgPreDelegate)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ButtonTemp BtnSend;
        private ButtonTemp BtnNoAll;
        private ButtonTemp BtnSelAll;
        private ButtonTemp BtnDelete;
        private System.Windows.Forms.DataGridView dgPreDelegate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectFlag;
    }
}
