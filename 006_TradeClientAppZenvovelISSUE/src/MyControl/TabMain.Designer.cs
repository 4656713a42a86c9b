using TradeClientApp.Zenvovel.ISSUE.Deal.Trade;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    partial class TabMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabMain));
            this.panel3 = new System.Windows.Forms.Panel();
            this.BtnRevokeSell = new ButtonTemp();
            this.BtnRevokeBuy = new ButtonTemp();
            this.BtnRevokeAll = new ButtonTemp();
            this.BtnRefresh = new ButtonTemp();
            this.BtnRevokeLast = new ButtonTemp();
            this.tabControlEx1 = new OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx();
            this.tabPageA = new System.Windows.Forms.TabPage();
            this.tabPageE = new System.Windows.Forms.TabPage();
            this.tabPageR = new System.Windows.Forms.TabPage();
            this.tabPageW = new System.Windows.Forms.TabPage();
            this.panel3.SuspendLayout();
            this.tabControlEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.BtnRevokeSell);
            this.panel3.Controls.Add(this.BtnRevokeBuy);
            this.panel3.Controls.Add(this.BtnRevokeAll);
            this.panel3.Controls.Add(this.BtnRefresh);
            this.panel3.Controls.Add(this.BtnRevokeLast);
            this.panel3.Location = new System.Drawing.Point(307, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(366, 22);
            this.panel3.TabIndex = 2;
            // 
            // BtnRevokeSell
            // 
            this.BtnRevokeSell.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeSell.BackgroundImage")));
            this.BtnRevokeSell.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeSell.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnRevokeSell.FlatAppearance.BorderSize = 0;
            this.BtnRevokeSell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeSell.Location = new System.Drawing.Point(185, 0);
            this.BtnRevokeSell.Name = "BtnRevokeSell";
            this.BtnRevokeSell.Size = new System.Drawing.Size(62, 25);
            this.BtnRevokeSell.TabIndex = 0;
            this.BtnRevokeSell.Text = "撤卖(C)";
            this.BtnRevokeSell.UseVisualStyleBackColor = true;
            this.BtnRevokeSell.Click += new System.EventHandler(this.BtnRevokeSell_Click);
            // 
            // BtnRevokeBuy
            // 
            this.BtnRevokeBuy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeBuy.BackgroundImage")));
            this.BtnRevokeBuy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeBuy.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnRevokeBuy.FlatAppearance.BorderSize = 0;
            this.BtnRevokeBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeBuy.Location = new System.Drawing.Point(125, 0);
            this.BtnRevokeBuy.Name = "BtnRevokeBuy";
            this.BtnRevokeBuy.Size = new System.Drawing.Size(62, 25);
            this.BtnRevokeBuy.TabIndex = 0;
            this.BtnRevokeBuy.Text = "撤买(X)";
            this.BtnRevokeBuy.UseVisualStyleBackColor = true;
            this.BtnRevokeBuy.Click += new System.EventHandler(this.BtnRevokeBuy_Click);
            // 
            // BtnRevokeAll
            // 
            this.BtnRevokeAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeAll.BackgroundImage")));
            this.BtnRevokeAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnRevokeAll.FlatAppearance.BorderSize = 0;
            this.BtnRevokeAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeAll.ForeColor = System.Drawing.Color.Black;
            this.BtnRevokeAll.Location = new System.Drawing.Point(61, 0);
            this.BtnRevokeAll.Name = "BtnRevokeAll";
            this.BtnRevokeAll.Size = new System.Drawing.Size(67, 25);
            this.BtnRevokeAll.TabIndex = 0;
            this.BtnRevokeAll.Text = "全撤(Z /)";
            this.BtnRevokeAll.UseVisualStyleBackColor = true;
            this.BtnRevokeAll.Click += new System.EventHandler(this.BtnRevokeAll_Click);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.BtnRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRefresh.BackgroundImage")));
            this.BtnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtnRefresh.FlatAppearance.BorderSize = 0;
            this.BtnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRefresh.Location = new System.Drawing.Point(-2, 1);
            this.BtnRefresh.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(64, 21);
            this.BtnRefresh.TabIndex = 0;
            this.BtnRefresh.Text = "刷新";
            this.BtnRefresh.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.BtnRefresh.UseVisualStyleBackColor = false;
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            this.BtnRefresh.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnRefresh_MouseDown);
            this.BtnRefresh.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtnRefresh_MouseUp);
            // 
            // BtnRevokeLast
            // 
            this.BtnRevokeLast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRevokeLast.BackgroundImage")));
            this.BtnRevokeLast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRevokeLast.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnRevokeLast.FlatAppearance.BorderSize = 0;
            this.BtnRevokeLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRevokeLast.Location = new System.Drawing.Point(244, 0);
            this.BtnRevokeLast.Name = "BtnRevokeLast";
            this.BtnRevokeLast.Size = new System.Drawing.Size(99, 25);
            this.BtnRevokeLast.TabIndex = 0;
            this.BtnRevokeLast.Text = "撤最后一笔(V)";
            this.BtnRevokeLast.UseVisualStyleBackColor = true;
            this.BtnRevokeLast.Click += new System.EventHandler(this.BtnRevokeLast_Click);
            // 
            // tabControlEx1
            // 
            this.tabControlEx1.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tabControlEx1.Controls.Add(this.tabPageA);
            this.tabControlEx1.Controls.Add(this.tabPageE);
            this.tabControlEx1.Controls.Add(this.tabPageR);
            this.tabControlEx1.Controls.Add(this.tabPageW);
            this.tabControlEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx1.HeaderBackGroundImage = null;
            this.tabControlEx1.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx1.Name = "tabControlEx1";
            this.tabControlEx1.SelectedIndex = 0;
            this.tabControlEx1.SelectImage = null;
            this.tabControlEx1.Size = new System.Drawing.Size(1190, 540);
            this.tabControlEx1.TabIndex = 3;
            this.tabControlEx1.SelectedIndexChanged += new System.EventHandler(this.tabControlEx1_SelectedIndexChanged);
            // 
            // tabPageA
            // 
            this.tabPageA.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPageA.ForeColor = System.Drawing.Color.Black;
            this.tabPageA.Location = new System.Drawing.Point(4, 26);
            this.tabPageA.Name = "tabPageA";
            this.tabPageA.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageA.Size = new System.Drawing.Size(1182, 510);
            this.tabPageA.TabIndex = 3;
            this.tabPageA.Text = "持仓汇总(A)";
            this.tabPageA.UseVisualStyleBackColor = true;
            // 
            // tabPageE
            // 
            this.tabPageE.ForeColor = System.Drawing.Color.Black;
            this.tabPageE.Location = new System.Drawing.Point(4, 26);
            this.tabPageE.Name = "tabPageE";
            this.tabPageE.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageE.Size = new System.Drawing.Size(1182, 510);
            this.tabPageE.TabIndex = 1;
            this.tabPageE.Text = "成交汇总(E)";
            this.tabPageE.UseVisualStyleBackColor = true;
            // 
            // tabPageR
            // 
            this.tabPageR.ForeColor = System.Drawing.Color.Black;
            this.tabPageR.Location = new System.Drawing.Point(4, 26);
            this.tabPageR.Name = "tabPageR";
            this.tabPageR.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageR.Size = new System.Drawing.Size(1182, 510);
            this.tabPageR.TabIndex = 2;
            this.tabPageR.Text = "委托(R)";
            this.tabPageR.UseVisualStyleBackColor = true;
            // 
            // tabPageW
            // 
            this.tabPageW.ForeColor = System.Drawing.Color.Black;
            this.tabPageW.Location = new System.Drawing.Point(4, 26);
            this.tabPageW.Name = "tabPageW";
            this.tabPageW.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageW.Size = new System.Drawing.Size(1182, 510);
            this.tabPageW.TabIndex = 0;
            this.tabPageW.Text = "资金(W)";
            this.tabPageW.UseVisualStyleBackColor = true;
            // 
            // TabMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.tabControlEx1);
            this.Name = "TabMain";
            this.Size = new System.Drawing.Size(1190, 540);
            this.Load += new System.EventHandler(this.TabMain_Load);
            this.panel3.ResumeLayout(false);
            this.tabControlEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private ButtonTemp BtnRevokeSell;
        private ButtonTemp BtnRevokeBuy;
        private ButtonTemp BtnRevokeAll;
        private ButtonTemp BtnRefresh;
        private ButtonTemp BtnRevokeLast;
        private OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx tabControlEx1;
        private System.Windows.Forms.TabPage tabPageW;
        private System.Windows.Forms.TabPage tabPageE;
        private System.Windows.Forms.TabPage tabPageR;
        private System.Windows.Forms.TabPage tabPageA;
        public FundInfo mainPageW;
        public TraderSum mainPageE;
        public Order mainPageR;
        public HoldingSum mainPageA;
    }
}
