namespace PendingHQ
{
    partial class MainForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerRefreshSellCom = new System.Windows.Forms.Timer(this.components);
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.pnlSearchBtn = new System.Windows.Forms.Panel();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.timerRefreshPending = new System.Windows.Forms.Timer(this.components);
            this.tabControlHQ = new OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx();
            this.tabAllCommodity = new System.Windows.Forms.TabPage();
            this.panelHQ = new System.Windows.Forms.Panel();
            this.allLoadingCircle = new ToolsLibrary.LoadingCircle();
            this.refresh = new PendingHQ.Refresh();
            this.pnlSearch.SuspendLayout();
            this.tabControlHQ.SuspendLayout();
            this.tabAllCommodity.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerRefreshSellCom
            // 
            this.timerRefreshSellCom.Interval = 3000;
            // 
            // pnlSearch
            // 
            this.pnlSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSearch.Controls.Add(this.pnlSearchBtn);
            this.pnlSearch.Controls.Add(this.tbSearch);
            this.pnlSearch.Location = new System.Drawing.Point(769, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Padding = new System.Windows.Forms.Padding(2);
            this.pnlSearch.Size = new System.Drawing.Size(180, 28);
            this.pnlSearch.TabIndex = 4;
            this.pnlSearch.Visible = false;
            // 
            // pnlSearchBtn
            // 
            this.pnlSearchBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSearchBtn.Location = new System.Drawing.Point(155, 4);
            this.pnlSearchBtn.Name = "pnlSearchBtn";
            this.pnlSearchBtn.Size = new System.Drawing.Size(19, 19);
            this.pnlSearchBtn.TabIndex = 6;
            this.pnlSearchBtn.Visible = false;
            // 
            // tbSearch
            // 
            this.tbSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSearch.CausesValidation = false;
            this.tbSearch.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbSearch.Location = new System.Drawing.Point(1, 2);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(152, 19);
            this.tbSearch.TabIndex = 50;
            this.tbSearch.TabStop = false;
            this.tbSearch.Visible = false;
            // 
            // timerRefreshPending
            // 
            this.timerRefreshPending.Interval = 1000;
            // 
            // tabControlHQ
            // 
            this.tabControlHQ.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.tabControlHQ.BackColor = System.Drawing.Color.DimGray;
            this.tabControlHQ.BorderColor = System.Drawing.Color.Red;
            this.tabControlHQ.Controls.Add(this.tabAllCommodity);
            this.tabControlHQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlHQ.HeaderBackGroundImage = null;
            this.tabControlHQ.IsCloseEnable = true;
            this.tabControlHQ.IsRender = true;
            this.tabControlHQ.ItemSize = new System.Drawing.Size(120, 40);
            this.tabControlHQ.Location = new System.Drawing.Point(0, 0);
            this.tabControlHQ.MinTabCount = 3;
            this.tabControlHQ.Name = "tabControlHQ";
            this.tabControlHQ.Padding = new System.Drawing.Point(25, 0);
            this.tabControlHQ.Radius = 1;
            this.tabControlHQ.SelectedIndex = 0;
            this.tabControlHQ.SelectImage = null;
            this.tabControlHQ.Size = new System.Drawing.Size(953, 524);
            this.tabControlHQ.SlopeDis = ((short)(0));
            this.tabControlHQ.Style = OwnDrawControl.Zenvovel.Control.MyTabControl.StyleEnum.Padding;
            this.tabControlHQ.TabHeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.tabControlHQ.TabHeaderForeColor = System.Drawing.Color.Black;
            this.tabControlHQ.TabHeaderSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.tabControlHQ.TabHeaderSelectedForeColor = System.Drawing.Color.Red;
            this.tabControlHQ.TabIndex = 0;
            this.tabControlHQ.TabPagePadding = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.tabControlHQ.TabSplit = 0;
            this.tabControlHQ.TabTitleSplitColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tabControlHQ.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlHQ_Selecting);
            // 
            // tabAllCommodity
            // 
            this.tabAllCommodity.Controls.Add(this.panelHQ);
            this.tabAllCommodity.Controls.Add(this.allLoadingCircle);
            this.tabAllCommodity.Controls.Add(this.refresh);
            this.tabAllCommodity.Location = new System.Drawing.Point(1, 43);
            this.tabAllCommodity.Name = "tabAllCommodity";
            this.tabAllCommodity.Size = new System.Drawing.Size(951, 480);
            this.tabAllCommodity.TabIndex = 0;
            this.tabAllCommodity.Text = "全部商品";
            this.tabAllCommodity.UseVisualStyleBackColor = true;
            // 
            // panelHQ
            // 
            this.panelHQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHQ.Location = new System.Drawing.Point(0, 0);
            this.panelHQ.Name = "panelHQ";
            this.panelHQ.Size = new System.Drawing.Size(951, 480);
            this.panelHQ.TabIndex = 4;
            // 
            // allLoadingCircle
            // 
            this.allLoadingCircle.Active = false;
            this.allLoadingCircle.Color = System.Drawing.Color.DarkGray;
            this.allLoadingCircle.InnerCircleRadius = 5;
            this.allLoadingCircle.Location = new System.Drawing.Point(700, 136);
            this.allLoadingCircle.Name = "allLoadingCircle";
            this.allLoadingCircle.NumberSpoke = 12;
            this.allLoadingCircle.OuterCircleRadius = 11;
            this.allLoadingCircle.RotationSpeed = 100;
            this.allLoadingCircle.Size = new System.Drawing.Size(150, 150);
            this.allLoadingCircle.SpokeThickness = 2;
            this.allLoadingCircle.StylePreset = ToolsLibrary.LoadingCircle.StylePresets.MacOSX;
            this.allLoadingCircle.TabIndex = 3;
            this.allLoadingCircle.Visible = false;
            // 
            // refresh
            // 
            this.refresh.Location = new System.Drawing.Point(591, 24);
            this.refresh.Name = "refresh";
            this.refresh.Size = new System.Drawing.Size(320, 96);
            this.refresh.TabIndex = 1;
            this.refresh.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(953, 524);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.tabControlHQ);
            this.Name = "MainForm";
            this.Text = "挂单行情";
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.tabControlHQ.ResumeLayout(false);
            this.tabAllCommodity.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx tabControlHQ;
        private System.Windows.Forms.TabPage tabAllCommodity;

        private System.Windows.Forms.Timer timerRefreshSellCom;
        private System.Windows.Forms.Timer timerRefreshPending;
        private ToolsLibrary.LoadingCircle allLoadingCircle;

        #region 行情查询
        //搜索界面
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.Panel pnlSearchBtn;
        //刷新界面
        private Refresh refresh;

        //挂单行情界面
        private System.Windows.Forms.Panel panelHQ;
        #endregion
    }
}
