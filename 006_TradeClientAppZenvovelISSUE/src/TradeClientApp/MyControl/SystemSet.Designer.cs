namespace TradeClientApp.MyControl
{
    partial class SystemSet
    {
        private System.ComponentModel.IContainer components = null;
        private OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx tabControlEx2;
        private System.Windows.Forms.TabPage tabPageSystem;
        private System.Windows.Forms.ComboBox cobCalculationBuyCountYN;
        private System.Windows.Forms.TabPage tabPageTrade;
        private System.Windows.Forms.TabPage tabPageVisable;
        private System.Windows.Forms.TabPage tabPageQuick;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ComboBox cobInputKey;
        private System.Windows.Forms.ComboBox cobAutoFreshenFund;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TextBox txtSingleCap;
        private System.Windows.Forms.ComboBox cobDefaultSellCount;
        private System.Windows.Forms.ComboBox cobDefaultSellPrice;
        private System.Windows.Forms.ComboBox cobDefaultBuyCount;
        private System.Windows.Forms.ComboBox cobDefaultBuyPrice;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TextBox txtWrongCount;
        private System.Windows.Forms.TextBox txtNoOperate;
        private System.Windows.Forms.TextBox txtSelFormAutoRrefren;
        private System.Windows.Forms.ComboBox cobUserTagShow;
        private System.Windows.Forms.ComboBox cobDoubleSwith;
        private System.Windows.Forms.ComboBox cobHeadForm;
        private System.Windows.Forms.ComboBox coblabLogDefaultPag;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Label labPriceChangeYN;
        private System.Windows.Forms.Label labTradeReturn;
        private System.Windows.Forms.Label labPopStay;
        private System.Windows.Forms.Label labBSFormSet;
        private System.Windows.Forms.ComboBox cobTabClearYN;
        private System.Windows.Forms.ComboBox cobDelegateSucessConfirmYN;
        private System.Windows.Forms.ComboBox cobDelegateConfirmYN;
        private System.Windows.Forms.ComboBox cobRevorkeConfirmYN;
        private System.Windows.Forms.ComboBox cobPriceChangeYN;
        private System.Windows.Forms.ComboBox cobTradeReturn;
        private System.Windows.Forms.TextBox txtPopStay;
        private System.Windows.Forms.ComboBox cobBSFormSet;
        private System.Windows.Forms.Label labCalculationBuyCountYN;
        private System.Windows.Forms.Label labInputKey;
        private System.Windows.Forms.Label labAutoFreshenFund;
        private System.Windows.Forms.Label labSingleCap;
        private System.Windows.Forms.Label labDefaultSellCount;
        private System.Windows.Forms.Label labDefaultSellPrice;
        private System.Windows.Forms.Label labDefaultBuyCount;
        private System.Windows.Forms.Label labDefaultBuyPrice;
        private System.Windows.Forms.Label labWrongCount;
        private System.Windows.Forms.Label labNoOperate;
        private System.Windows.Forms.Label labSelFormAutoRrefren;
        private System.Windows.Forms.Label labUserTagShow;
        private System.Windows.Forms.Label labDoubleSwith;
        private System.Windows.Forms.Label labHeadForm;
        private System.Windows.Forms.Label labLogDefaultPag;
        private System.Windows.Forms.Label labTabClearYN;
        private System.Windows.Forms.Label labDelegateSucessConfirmYN;
        private System.Windows.Forms.Label labDelegateConfirmYN;
        private System.Windows.Forms.Label labRevorkeConfirmYN;
        private System.Windows.Forms.Label labSetFocus;
        private System.Windows.Forms.ComboBox cobSetFocus;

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
            this.tabControlEx2 = new OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.labInputKey = new System.Windows.Forms.Label();
            this.labAutoFreshenFund = new System.Windows.Forms.Label();
            this.labCalculationBuyCountYN = new System.Windows.Forms.Label();
            this.cobInputKey = new System.Windows.Forms.ComboBox();
            this.cobAutoFreshenFund = new System.Windows.Forms.ComboBox();
            this.cobCalculationBuyCountYN = new System.Windows.Forms.ComboBox();
            this.tabPageTrade = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.labSingleCap = new System.Windows.Forms.Label();
            this.labDefaultSellCount = new System.Windows.Forms.Label();
            this.labDefaultSellPrice = new System.Windows.Forms.Label();
            this.labDefaultBuyCount = new System.Windows.Forms.Label();
            this.labDefaultBuyPrice = new System.Windows.Forms.Label();
            this.txtSingleCap = new System.Windows.Forms.TextBox();
            this.cobDefaultSellCount = new System.Windows.Forms.ComboBox();
            this.cobDefaultSellPrice = new System.Windows.Forms.ComboBox();
            this.cobDefaultBuyCount = new System.Windows.Forms.ComboBox();
            this.cobDefaultBuyPrice = new System.Windows.Forms.ComboBox();
            this.tabPageVisable = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.labWrongCount = new System.Windows.Forms.Label();
            this.labNoOperate = new System.Windows.Forms.Label();
            this.labSelFormAutoRrefren = new System.Windows.Forms.Label();
            this.labUserTagShow = new System.Windows.Forms.Label();
            this.labDoubleSwith = new System.Windows.Forms.Label();
            this.labHeadForm = new System.Windows.Forms.Label();
            this.labLogDefaultPag = new System.Windows.Forms.Label();
            this.txtWrongCount = new System.Windows.Forms.TextBox();
            this.txtNoOperate = new System.Windows.Forms.TextBox();
            this.txtSelFormAutoRrefren = new System.Windows.Forms.TextBox();
            this.cobUserTagShow = new System.Windows.Forms.ComboBox();
            this.cobDoubleSwith = new System.Windows.Forms.ComboBox();
            this.cobHeadForm = new System.Windows.Forms.ComboBox();
            this.coblabLogDefaultPag = new System.Windows.Forms.ComboBox();
            this.tabPageQuick = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.labSetFocus = new System.Windows.Forms.Label();
            this.labTabClearYN = new System.Windows.Forms.Label();
            this.labDelegateSucessConfirmYN = new System.Windows.Forms.Label();
            this.labDelegateConfirmYN = new System.Windows.Forms.Label();
            this.labRevorkeConfirmYN = new System.Windows.Forms.Label();
            this.labPriceChangeYN = new System.Windows.Forms.Label();
            this.labTradeReturn = new System.Windows.Forms.Label();
            this.labPopStay = new System.Windows.Forms.Label();
            this.labBSFormSet = new System.Windows.Forms.Label();
            this.cobSetFocus = new System.Windows.Forms.ComboBox();
            this.cobTabClearYN = new System.Windows.Forms.ComboBox();
            this.cobDelegateSucessConfirmYN = new System.Windows.Forms.ComboBox();
            this.cobDelegateConfirmYN = new System.Windows.Forms.ComboBox();
            this.cobRevorkeConfirmYN = new System.Windows.Forms.ComboBox();
            this.cobPriceChangeYN = new System.Windows.Forms.ComboBox();
            this.cobTradeReturn = new System.Windows.Forms.ComboBox();
            this.txtPopStay = new System.Windows.Forms.TextBox();
            this.cobBSFormSet = new System.Windows.Forms.ComboBox();
            this.tabControlEx2.SuspendLayout();
            this.tabPageSystem.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabPageTrade.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabPageVisable.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabPageQuick.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlEx2
            // 
            this.tabControlEx2.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tabControlEx2.Controls.Add(this.tabPageSystem);
            this.tabControlEx2.Controls.Add(this.tabPageTrade);
            this.tabControlEx2.Controls.Add(this.tabPageVisable);
            this.tabControlEx2.Controls.Add(this.tabPageQuick);
            this.tabControlEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx2.HeaderBackGroundImage = null;
            this.tabControlEx2.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx2.Name = "tabControlEx2";
            this.tabControlEx2.SelectedIndex = 0;
            this.tabControlEx2.SelectImage = null;
            this.tabControlEx2.Size = new System.Drawing.Size(390, 290);
            this.tabControlEx2.TabIndex = 4;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Controls.Add(this.splitContainer1);
            this.tabPageSystem.ForeColor = System.Drawing.Color.Black;
            this.tabPageSystem.Location = new System.Drawing.Point(4, 26);
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSystem.Size = new System.Drawing.Size(382, 260);
            this.tabPageSystem.TabIndex = 0;
            this.tabPageSystem.Text = "系统设置";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.labInputKey);
            this.splitContainer1.Panel1.Controls.Add(this.labAutoFreshenFund);
            this.splitContainer1.Panel1.Controls.Add(this.labCalculationBuyCountYN);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cobInputKey);
            this.splitContainer1.Panel2.Controls.Add(this.cobAutoFreshenFund);
            this.splitContainer1.Panel2.Controls.Add(this.cobCalculationBuyCountYN);
            this.splitContainer1.Size = new System.Drawing.Size(376, 254);
            this.splitContainer1.SplitterDistance = 172;
            this.splitContainer1.TabIndex = 0;
            // 
            // labInputKey
            // 
            this.labInputKey.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labInputKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labInputKey.Dock = System.Windows.Forms.DockStyle.Top;
            this.labInputKey.ForeColor = System.Drawing.Color.Black;
            this.labInputKey.Location = new System.Drawing.Point(0, 40);
            this.labInputKey.Name = "labInputKey";
            this.labInputKey.Size = new System.Drawing.Size(172, 20);
            this.labInputKey.TabIndex = 2;
            this.labInputKey.Text = "输入代码使用键盘精灵";
            this.labInputKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labInputKey.Visible = false;
            this.labInputKey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labInputKey_MouseDown);
            // 
            // labAutoFreshenFund
            // 
            this.labAutoFreshenFund.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labAutoFreshenFund.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labAutoFreshenFund.Dock = System.Windows.Forms.DockStyle.Top;
            this.labAutoFreshenFund.ForeColor = System.Drawing.Color.Black;
            this.labAutoFreshenFund.Location = new System.Drawing.Point(0, 20);
            this.labAutoFreshenFund.Name = "labAutoFreshenFund";
            this.labAutoFreshenFund.Size = new System.Drawing.Size(172, 20);
            this.labAutoFreshenFund.TabIndex = 1;
            this.labAutoFreshenFund.Text = "自动刷新资产数据";
            this.labAutoFreshenFund.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labAutoFreshenFund.Visible = false;
            this.labAutoFreshenFund.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labAutoFreshenFund_MouseDown);
            // 
            // labCalculationBuyCountYN
            // 
            this.labCalculationBuyCountYN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labCalculationBuyCountYN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labCalculationBuyCountYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.labCalculationBuyCountYN.ForeColor = System.Drawing.Color.Black;
            this.labCalculationBuyCountYN.Location = new System.Drawing.Point(0, 0);
            this.labCalculationBuyCountYN.Name = "labCalculationBuyCountYN";
            this.labCalculationBuyCountYN.Size = new System.Drawing.Size(172, 20);
            this.labCalculationBuyCountYN.TabIndex = 0;
            this.labCalculationBuyCountYN.Text = "是否计算可买数量作为参考";
            this.labCalculationBuyCountYN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labCalculationBuyCountYN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labCalculationBuyCountYN_MouseDown);
            // 
            // cobInputKey
            // 
            this.cobInputKey.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobInputKey.FormattingEnabled = true;
            this.cobInputKey.Location = new System.Drawing.Point(0, 40);
            this.cobInputKey.Name = "cobInputKey";
            this.cobInputKey.Size = new System.Drawing.Size(200, 20);
            this.cobInputKey.TabIndex = 3;
            this.cobInputKey.Visible = false;
            this.cobInputKey.Enter += new System.EventHandler(this.cobInputKey_Enter);
            // 
            // cobAutoFreshenFund
            // 
            this.cobAutoFreshenFund.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobAutoFreshenFund.FormattingEnabled = true;
            this.cobAutoFreshenFund.Location = new System.Drawing.Point(0, 20);
            this.cobAutoFreshenFund.Name = "cobAutoFreshenFund";
            this.cobAutoFreshenFund.Size = new System.Drawing.Size(200, 20);
            this.cobAutoFreshenFund.TabIndex = 2;
            this.cobAutoFreshenFund.Visible = false;
            this.cobAutoFreshenFund.Enter += new System.EventHandler(this.cobAutoFreshenFund_Enter);
            // 
            // cobCalculationBuyCountYN
            // 
            this.cobCalculationBuyCountYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobCalculationBuyCountYN.FormattingEnabled = true;
            this.cobCalculationBuyCountYN.Location = new System.Drawing.Point(0, 0);
            this.cobCalculationBuyCountYN.Name = "cobCalculationBuyCountYN";
            this.cobCalculationBuyCountYN.Size = new System.Drawing.Size(200, 20);
            this.cobCalculationBuyCountYN.TabIndex = 1;
            this.cobCalculationBuyCountYN.Enter += new System.EventHandler(this.cobCalculationBuyCountYN_Enter);
            // 
            // tabPageTrade
            // 
            this.tabPageTrade.Controls.Add(this.splitContainer2);
            this.tabPageTrade.ForeColor = System.Drawing.Color.Black;
            this.tabPageTrade.Location = new System.Drawing.Point(4, 26);
            this.tabPageTrade.Name = "tabPageTrade";
            this.tabPageTrade.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTrade.Size = new System.Drawing.Size(382, 260);
            this.tabPageTrade.TabIndex = 1;
            this.tabPageTrade.Text = "交易设置";
            this.tabPageTrade.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.labSingleCap);
            this.splitContainer2.Panel1.Controls.Add(this.labDefaultSellCount);
            this.splitContainer2.Panel1.Controls.Add(this.labDefaultSellPrice);
            this.splitContainer2.Panel1.Controls.Add(this.labDefaultBuyCount);
            this.splitContainer2.Panel1.Controls.Add(this.labDefaultBuyPrice);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.txtSingleCap);
            this.splitContainer2.Panel2.Controls.Add(this.cobDefaultSellCount);
            this.splitContainer2.Panel2.Controls.Add(this.cobDefaultSellPrice);
            this.splitContainer2.Panel2.Controls.Add(this.cobDefaultBuyCount);
            this.splitContainer2.Panel2.Controls.Add(this.cobDefaultBuyPrice);
            this.splitContainer2.Size = new System.Drawing.Size(186, 64);
            this.splitContainer2.SplitterDistance = 80;
            this.splitContainer2.TabIndex = 0;
            // 
            // labSingleCap
            // 
            this.labSingleCap.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labSingleCap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labSingleCap.Dock = System.Windows.Forms.DockStyle.Top;
            this.labSingleCap.ForeColor = System.Drawing.Color.Black;
            this.labSingleCap.Location = new System.Drawing.Point(0, 80);
            this.labSingleCap.Name = "labSingleCap";
            this.labSingleCap.Size = new System.Drawing.Size(80, 20);
            this.labSingleCap.TabIndex = 4;
            this.labSingleCap.Text = "委托数量单笔上限";
            this.labSingleCap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labSingleCap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labSingleCap_MouseDown);
            // 
            // labDefaultSellCount
            // 
            this.labDefaultSellCount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labDefaultSellCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labDefaultSellCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.labDefaultSellCount.ForeColor = System.Drawing.Color.Black;
            this.labDefaultSellCount.Location = new System.Drawing.Point(0, 60);
            this.labDefaultSellCount.Name = "labDefaultSellCount";
            this.labDefaultSellCount.Size = new System.Drawing.Size(80, 20);
            this.labDefaultSellCount.TabIndex = 3;
            this.labDefaultSellCount.Text = "默认卖出数量";
            this.labDefaultSellCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDefaultSellCount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDefaultSellCount_MouseDown);
            // 
            // labDefaultSellPrice
            // 
            this.labDefaultSellPrice.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labDefaultSellPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labDefaultSellPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.labDefaultSellPrice.ForeColor = System.Drawing.Color.Black;
            this.labDefaultSellPrice.Location = new System.Drawing.Point(0, 40);
            this.labDefaultSellPrice.Name = "labDefaultSellPrice";
            this.labDefaultSellPrice.Size = new System.Drawing.Size(80, 20);
            this.labDefaultSellPrice.TabIndex = 2;
            this.labDefaultSellPrice.Text = "默认卖出价格";
            this.labDefaultSellPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDefaultSellPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDefaultSellPrice_MouseDown);
            // 
            // labDefaultBuyCount
            // 
            this.labDefaultBuyCount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labDefaultBuyCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labDefaultBuyCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.labDefaultBuyCount.ForeColor = System.Drawing.Color.Black;
            this.labDefaultBuyCount.Location = new System.Drawing.Point(0, 20);
            this.labDefaultBuyCount.Name = "labDefaultBuyCount";
            this.labDefaultBuyCount.Size = new System.Drawing.Size(80, 20);
            this.labDefaultBuyCount.TabIndex = 1;
            this.labDefaultBuyCount.Text = "默认买入数量";
            this.labDefaultBuyCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDefaultBuyCount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDefaultBuyCount_MouseDown);
            // 
            // labDefaultBuyPrice
            // 
            this.labDefaultBuyPrice.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labDefaultBuyPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labDefaultBuyPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.labDefaultBuyPrice.ForeColor = System.Drawing.Color.Black;
            this.labDefaultBuyPrice.Location = new System.Drawing.Point(0, 0);
            this.labDefaultBuyPrice.Name = "labDefaultBuyPrice";
            this.labDefaultBuyPrice.Size = new System.Drawing.Size(80, 20);
            this.labDefaultBuyPrice.TabIndex = 0;
            this.labDefaultBuyPrice.Text = "默认买入价格";
            this.labDefaultBuyPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDefaultBuyPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDefaultBuyPrice_MouseDown);
            // 
            // txtSingleCap
            // 
            this.txtSingleCap.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSingleCap.Location = new System.Drawing.Point(0, 80);
            this.txtSingleCap.Name = "txtSingleCap";
            this.txtSingleCap.Size = new System.Drawing.Size(102, 21);
            this.txtSingleCap.TabIndex = 4;
            this.txtSingleCap.Enter += new System.EventHandler(this.txtSingleCap_Enter);
            this.txtSingleCap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSingleCap_MouseDown);
            // 
            // cobDefaultSellCount
            // 
            this.cobDefaultSellCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobDefaultSellCount.FormattingEnabled = true;
            this.cobDefaultSellCount.Location = new System.Drawing.Point(0, 60);
            this.cobDefaultSellCount.Name = "cobDefaultSellCount";
            this.cobDefaultSellCount.Size = new System.Drawing.Size(102, 20);
            this.cobDefaultSellCount.TabIndex = 3;
            this.cobDefaultSellCount.Enter += new System.EventHandler(this.cobDefaultSellCount_Enter);
            // 
            // cobDefaultSellPrice
            // 
            this.cobDefaultSellPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobDefaultSellPrice.FormattingEnabled = true;
            this.cobDefaultSellPrice.Location = new System.Drawing.Point(0, 40);
            this.cobDefaultSellPrice.Name = "cobDefaultSellPrice";
            this.cobDefaultSellPrice.Size = new System.Drawing.Size(102, 20);
            this.cobDefaultSellPrice.TabIndex = 2;
            this.cobDefaultSellPrice.Enter += new System.EventHandler(this.cobDefaultSellPrice_Enter);
            // 
            // cobDefaultBuyCount
            // 
            this.cobDefaultBuyCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobDefaultBuyCount.FormattingEnabled = true;
            this.cobDefaultBuyCount.Location = new System.Drawing.Point(0, 20);
            this.cobDefaultBuyCount.Name = "cobDefaultBuyCount";
            this.cobDefaultBuyCount.Size = new System.Drawing.Size(102, 20);
            this.cobDefaultBuyCount.TabIndex = 1;
            this.cobDefaultBuyCount.Enter += new System.EventHandler(this.cobDefaultBuyCount_Enter);
            // 
            // cobDefaultBuyPrice
            // 
            this.cobDefaultBuyPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobDefaultBuyPrice.FormattingEnabled = true;
            this.cobDefaultBuyPrice.Location = new System.Drawing.Point(0, 0);
            this.cobDefaultBuyPrice.Name = "cobDefaultBuyPrice";
            this.cobDefaultBuyPrice.Size = new System.Drawing.Size(102, 20);
            this.cobDefaultBuyPrice.TabIndex = 0;
            this.cobDefaultBuyPrice.Enter += new System.EventHandler(this.cobDefaultBuyPrice_Enter);
            // 
            // tabPageVisable
            // 
            this.tabPageVisable.Controls.Add(this.splitContainer3);
            this.tabPageVisable.ForeColor = System.Drawing.Color.Black;
            this.tabPageVisable.Location = new System.Drawing.Point(4, 26);
            this.tabPageVisable.Name = "tabPageVisable";
            this.tabPageVisable.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVisable.Size = new System.Drawing.Size(382, 260);
            this.tabPageVisable.TabIndex = 2;
            this.tabPageVisable.Text = "界面设置";
            this.tabPageVisable.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.labWrongCount);
            this.splitContainer3.Panel1.Controls.Add(this.labNoOperate);
            this.splitContainer3.Panel1.Controls.Add(this.labSelFormAutoRrefren);
            this.splitContainer3.Panel1.Controls.Add(this.labUserTagShow);
            this.splitContainer3.Panel1.Controls.Add(this.labDoubleSwith);
            this.splitContainer3.Panel1.Controls.Add(this.labHeadForm);
            this.splitContainer3.Panel1.Controls.Add(this.labLogDefaultPag);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.txtWrongCount);
            this.splitContainer3.Panel2.Controls.Add(this.txtNoOperate);
            this.splitContainer3.Panel2.Controls.Add(this.txtSelFormAutoRrefren);
            this.splitContainer3.Panel2.Controls.Add(this.cobUserTagShow);
            this.splitContainer3.Panel2.Controls.Add(this.cobDoubleSwith);
            this.splitContainer3.Panel2.Controls.Add(this.cobHeadForm);
            this.splitContainer3.Panel2.Controls.Add(this.coblabLogDefaultPag);
            this.splitContainer3.Size = new System.Drawing.Size(186, 64);
            this.splitContainer3.SplitterDistance = 93;
            this.splitContainer3.TabIndex = 0;
            // 
            // labWrongCount
            // 
            this.labWrongCount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labWrongCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labWrongCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.labWrongCount.ForeColor = System.Drawing.Color.Black;
            this.labWrongCount.Location = new System.Drawing.Point(0, 120);
            this.labWrongCount.Name = "labWrongCount";
            this.labWrongCount.Size = new System.Drawing.Size(93, 20);
            this.labWrongCount.TabIndex = 6;
            this.labWrongCount.Text = "解锁密码连续几次错误程序退出";
            this.labWrongCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labWrongCount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labWrongCount_MouseDown);
            // 
            // labNoOperate
            // 
            this.labNoOperate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labNoOperate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labNoOperate.Dock = System.Windows.Forms.DockStyle.Top;
            this.labNoOperate.ForeColor = System.Drawing.Color.Black;
            this.labNoOperate.Location = new System.Drawing.Point(0, 100);
            this.labNoOperate.Name = "labNoOperate";
            this.labNoOperate.Size = new System.Drawing.Size(93, 20);
            this.labNoOperate.TabIndex = 5;
            this.labNoOperate.Text = "界面不操作超时时间（分）";
            this.labNoOperate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labNoOperate.Enter += new System.EventHandler(this.labNoOperate_Enter);
            this.labNoOperate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labNoOperate_MouseDown);
            // 
            // labSelFormAutoRrefren
            // 
            this.labSelFormAutoRrefren.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labSelFormAutoRrefren.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labSelFormAutoRrefren.Dock = System.Windows.Forms.DockStyle.Top;
            this.labSelFormAutoRrefren.ForeColor = System.Drawing.Color.Black;
            this.labSelFormAutoRrefren.Location = new System.Drawing.Point(0, 80);
            this.labSelFormAutoRrefren.Name = "labSelFormAutoRrefren";
            this.labSelFormAutoRrefren.Size = new System.Drawing.Size(93, 20);
            this.labSelFormAutoRrefren.TabIndex = 4;
            this.labSelFormAutoRrefren.Text = "查询界面自动刷新时间（秒）";
            this.labSelFormAutoRrefren.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labSelFormAutoRrefren.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labSelFormAutoRrefren_MouseDown);
            // 
            // labUserTagShow
            // 
            this.labUserTagShow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labUserTagShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labUserTagShow.Dock = System.Windows.Forms.DockStyle.Top;
            this.labUserTagShow.ForeColor = System.Drawing.Color.Black;
            this.labUserTagShow.Location = new System.Drawing.Point(0, 60);
            this.labUserTagShow.Name = "labUserTagShow";
            this.labUserTagShow.Size = new System.Drawing.Size(93, 20);
            this.labUserTagShow.TabIndex = 3;
            this.labUserTagShow.Text = "精简模式总是显示用户标签";
            this.labUserTagShow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labUserTagShow.Visible = false;
            this.labUserTagShow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labUserTagShow_MouseDown);
            // 
            // labDoubleSwith
            // 
            this.labDoubleSwith.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labDoubleSwith.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labDoubleSwith.Dock = System.Windows.Forms.DockStyle.Top;
            this.labDoubleSwith.ForeColor = System.Drawing.Color.Black;
            this.labDoubleSwith.Location = new System.Drawing.Point(0, 40);
            this.labDoubleSwith.Name = "labDoubleSwith";
            this.labDoubleSwith.Size = new System.Drawing.Size(93, 20);
            this.labDoubleSwith.TabIndex = 2;
            this.labDoubleSwith.Text = "买入双击切换到卖出";
            this.labDoubleSwith.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDoubleSwith.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDoubleSwith_MouseDown);
            // 
            // labHeadForm
            // 
            this.labHeadForm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labHeadForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labHeadForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.labHeadForm.ForeColor = System.Drawing.Color.Black;
            this.labHeadForm.Location = new System.Drawing.Point(0, 20);
            this.labHeadForm.Name = "labHeadForm";
            this.labHeadForm.Size = new System.Drawing.Size(93, 20);
            this.labHeadForm.TabIndex = 1;
            this.labHeadForm.Text = "下单窗口总在最前面";
            this.labHeadForm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labHeadForm.Visible = false;
            this.labHeadForm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labHeadForm_MouseDown);
            // 
            // labLogDefaultPag
            // 
            this.labLogDefaultPag.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labLogDefaultPag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labLogDefaultPag.Dock = System.Windows.Forms.DockStyle.Top;
            this.labLogDefaultPag.ForeColor = System.Drawing.Color.Black;
            this.labLogDefaultPag.Location = new System.Drawing.Point(0, 0);
            this.labLogDefaultPag.Name = "labLogDefaultPag";
            this.labLogDefaultPag.Size = new System.Drawing.Size(93, 20);
            this.labLogDefaultPag.TabIndex = 0;
            this.labLogDefaultPag.Text = "登录后默认页面";
            this.labLogDefaultPag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labLogDefaultPag.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labLogDefaultPag_MouseDown);
            // 
            // txtWrongCount
            // 
            this.txtWrongCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWrongCount.Location = new System.Drawing.Point(0, 122);
            this.txtWrongCount.Name = "txtWrongCount";
            this.txtWrongCount.Size = new System.Drawing.Size(89, 21);
            this.txtWrongCount.TabIndex = 6;
            this.txtWrongCount.Enter += new System.EventHandler(this.txtWrongCount_Enter);
            // 
            // txtNoOperate
            // 
            this.txtNoOperate.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtNoOperate.Location = new System.Drawing.Point(0, 101);
            this.txtNoOperate.Name = "txtNoOperate";
            this.txtNoOperate.Size = new System.Drawing.Size(89, 21);
            this.txtNoOperate.TabIndex = 5;
            this.txtNoOperate.Enter += new System.EventHandler(this.txtNoOperate_Enter);
            this.txtNoOperate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtNoOperate_MouseDown);
            // 
            // txtSelFormAutoRrefren
            // 
            this.txtSelFormAutoRrefren.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSelFormAutoRrefren.Location = new System.Drawing.Point(0, 80);
            this.txtSelFormAutoRrefren.Name = "txtSelFormAutoRrefren";
            this.txtSelFormAutoRrefren.Size = new System.Drawing.Size(89, 21);
            this.txtSelFormAutoRrefren.TabIndex = 4;
            this.txtSelFormAutoRrefren.Enter += new System.EventHandler(this.txtSelFormAutoRrefren_Enter);
            this.txtSelFormAutoRrefren.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSelFormAutoRrefren_MouseDown);
            // 
            // cobUserTagShow
            // 
            this.cobUserTagShow.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobUserTagShow.FormattingEnabled = true;
            this.cobUserTagShow.Location = new System.Drawing.Point(0, 60);
            this.cobUserTagShow.Name = "cobUserTagShow";
            this.cobUserTagShow.Size = new System.Drawing.Size(89, 20);
            this.cobUserTagShow.TabIndex = 3;
            this.cobUserTagShow.Visible = false;
            this.cobUserTagShow.Enter += new System.EventHandler(this.cobUserTagShow_Enter);
            // 
            // cobDoubleSwith
            // 
            this.cobDoubleSwith.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobDoubleSwith.FormattingEnabled = true;
            this.cobDoubleSwith.Location = new System.Drawing.Point(0, 40);
            this.cobDoubleSwith.Name = "cobDoubleSwith";
            this.cobDoubleSwith.Size = new System.Drawing.Size(89, 20);
            this.cobDoubleSwith.TabIndex = 2;
            this.cobDoubleSwith.Enter += new System.EventHandler(this.cobDoubleSwith_Enter);
            // 
            // cobHeadForm
            // 
            this.cobHeadForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobHeadForm.FormattingEnabled = true;
            this.cobHeadForm.Location = new System.Drawing.Point(0, 20);
            this.cobHeadForm.Name = "cobHeadForm";
            this.cobHeadForm.Size = new System.Drawing.Size(89, 20);
            this.cobHeadForm.TabIndex = 1;
            this.cobHeadForm.Visible = false;
            this.cobHeadForm.Enter += new System.EventHandler(this.cobHeadForm_Enter);
            // 
            // coblabLogDefaultPag
            // 
            this.coblabLogDefaultPag.Dock = System.Windows.Forms.DockStyle.Top;
            this.coblabLogDefaultPag.FormattingEnabled = true;
            this.coblabLogDefaultPag.Location = new System.Drawing.Point(0, 0);
            this.coblabLogDefaultPag.Name = "coblabLogDefaultPag";
            this.coblabLogDefaultPag.Size = new System.Drawing.Size(89, 20);
            this.coblabLogDefaultPag.TabIndex = 0;
            this.coblabLogDefaultPag.Enter += new System.EventHandler(this.coblabLogDefaultPag_Enter);
            // 
            // tabPageQuick
            // 
            this.tabPageQuick.Controls.Add(this.splitContainer4);
            this.tabPageQuick.ForeColor = System.Drawing.Color.Red;
            this.tabPageQuick.Location = new System.Drawing.Point(4, 26);
            this.tabPageQuick.Name = "tabPageQuick";
            this.tabPageQuick.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageQuick.Size = new System.Drawing.Size(382, 260);
            this.tabPageQuick.TabIndex = 3;
            this.tabPageQuick.Text = "快速交易";
            this.tabPageQuick.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(3, 3);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.labSetFocus);
            this.splitContainer4.Panel1.Controls.Add(this.labTabClearYN);
            this.splitContainer4.Panel1.Controls.Add(this.labDelegateSucessConfirmYN);
            this.splitContainer4.Panel1.Controls.Add(this.labDelegateConfirmYN);
            this.splitContainer4.Panel1.Controls.Add(this.labRevorkeConfirmYN);
            this.splitContainer4.Panel1.Controls.Add(this.labPriceChangeYN);
            this.splitContainer4.Panel1.Controls.Add(this.labTradeReturn);
            this.splitContainer4.Panel1.Controls.Add(this.labPopStay);
            this.splitContainer4.Panel1.Controls.Add(this.labBSFormSet);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.cobSetFocus);
            this.splitContainer4.Panel2.Controls.Add(this.cobTabClearYN);
            this.splitContainer4.Panel2.Controls.Add(this.cobDelegateSucessConfirmYN);
            this.splitContainer4.Panel2.Controls.Add(this.cobDelegateConfirmYN);
            this.splitContainer4.Panel2.Controls.Add(this.cobRevorkeConfirmYN);
            this.splitContainer4.Panel2.Controls.Add(this.cobPriceChangeYN);
            this.splitContainer4.Panel2.Controls.Add(this.cobTradeReturn);
            this.splitContainer4.Panel2.Controls.Add(this.txtPopStay);
            this.splitContainer4.Panel2.Controls.Add(this.cobBSFormSet);
            this.splitContainer4.Size = new System.Drawing.Size(376, 254);
            this.splitContainer4.SplitterDistance = 188;
            this.splitContainer4.TabIndex = 0;
            // 
            // labSetFocus
            // 
            this.labSetFocus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labSetFocus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labSetFocus.Dock = System.Windows.Forms.DockStyle.Top;
            this.labSetFocus.ForeColor = System.Drawing.Color.Black;
            this.labSetFocus.Location = new System.Drawing.Point(0, 160);
            this.labSetFocus.Name = "labSetFocus";
            this.labSetFocus.Size = new System.Drawing.Size(188, 20);
            this.labSetFocus.TabIndex = 8;
            this.labSetFocus.Text = "下单后界面设置";
            this.labSetFocus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labSetFocus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labSetFocus_MouseDown);
            // 
            // labTabClearYN
            // 
            this.labTabClearYN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labTabClearYN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labTabClearYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.labTabClearYN.ForeColor = System.Drawing.Color.Black;
            this.labTabClearYN.Location = new System.Drawing.Point(0, 140);
            this.labTabClearYN.Name = "labTabClearYN";
            this.labTabClearYN.Size = new System.Drawing.Size(188, 20);
            this.labTabClearYN.TabIndex = 7;
            this.labTabClearYN.Text = "切换页面是否清空代码";
            this.labTabClearYN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labTabClearYN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labTabClearYN_MouseDown);
            // 
            // labDelegateSucessConfirmYN
            // 
            this.labDelegateSucessConfirmYN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labDelegateSucessConfirmYN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labDelegateSucessConfirmYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.labDelegateSucessConfirmYN.ForeColor = System.Drawing.Color.Black;
            this.labDelegateSucessConfirmYN.Location = new System.Drawing.Point(0, 120);
            this.labDelegateSucessConfirmYN.Name = "labDelegateSucessConfirmYN";
            this.labDelegateSucessConfirmYN.Size = new System.Drawing.Size(188, 20);
            this.labDelegateSucessConfirmYN.TabIndex = 6;
            this.labDelegateSucessConfirmYN.Text = "委托成功后是否弹出提示对话框";
            this.labDelegateSucessConfirmYN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDelegateSucessConfirmYN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDelegateSucessConfirmYN_MouseDown);
            // 
            // labDelegateConfirmYN
            // 
            this.labDelegateConfirmYN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labDelegateConfirmYN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labDelegateConfirmYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.labDelegateConfirmYN.ForeColor = System.Drawing.Color.Black;
            this.labDelegateConfirmYN.Location = new System.Drawing.Point(0, 100);
            this.labDelegateConfirmYN.Name = "labDelegateConfirmYN";
            this.labDelegateConfirmYN.Size = new System.Drawing.Size(188, 20);
            this.labDelegateConfirmYN.TabIndex = 5;
            this.labDelegateConfirmYN.Text = "委托前是否需要确认";
            this.labDelegateConfirmYN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDelegateConfirmYN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDelegateConfirmYN_MouseDown);
            // 
            // labRevorkeConfirmYN
            // 
            this.labRevorkeConfirmYN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRevorkeConfirmYN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labRevorkeConfirmYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.labRevorkeConfirmYN.ForeColor = System.Drawing.Color.Black;
            this.labRevorkeConfirmYN.Location = new System.Drawing.Point(0, 80);
            this.labRevorkeConfirmYN.Name = "labRevorkeConfirmYN";
            this.labRevorkeConfirmYN.Size = new System.Drawing.Size(188, 20);
            this.labRevorkeConfirmYN.TabIndex = 4;
            this.labRevorkeConfirmYN.Text = "撤单前是否需要确认";
            this.labRevorkeConfirmYN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labRevorkeConfirmYN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labRevorkeConfirmYN_MouseDown);
            // 
            // labPriceChangeYN
            // 
            this.labPriceChangeYN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labPriceChangeYN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labPriceChangeYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.labPriceChangeYN.ForeColor = System.Drawing.Color.Black;
            this.labPriceChangeYN.Location = new System.Drawing.Point(0, 60);
            this.labPriceChangeYN.Name = "labPriceChangeYN";
            this.labPriceChangeYN.Size = new System.Drawing.Size(188, 20);
            this.labPriceChangeYN.TabIndex = 3;
            this.labPriceChangeYN.Text = "委托价格是否跟随买卖盘变化";
            this.labPriceChangeYN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labPriceChangeYN.Visible = false;
            this.labPriceChangeYN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labPriceChangeYN_MouseDown);
            // 
            // labTradeReturn
            // 
            this.labTradeReturn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labTradeReturn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labTradeReturn.Dock = System.Windows.Forms.DockStyle.Top;
            this.labTradeReturn.ForeColor = System.Drawing.Color.Black;
            this.labTradeReturn.Location = new System.Drawing.Point(0, 40);
            this.labTradeReturn.Name = "labTradeReturn";
            this.labTradeReturn.Size = new System.Drawing.Size(188, 20);
            this.labTradeReturn.TabIndex = 2;
            this.labTradeReturn.Text = "是否弹出成交回报提示窗口";
            this.labTradeReturn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labTradeReturn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labTradeReturn_MouseDown);
            // 
            // labPopStay
            // 
            this.labPopStay.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labPopStay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labPopStay.Dock = System.Windows.Forms.DockStyle.Top;
            this.labPopStay.ForeColor = System.Drawing.Color.Black;
            this.labPopStay.Location = new System.Drawing.Point(0, 20);
            this.labPopStay.Name = "labPopStay";
            this.labPopStay.Size = new System.Drawing.Size(188, 20);
            this.labPopStay.TabIndex = 1;
            this.labPopStay.Text = "自动弹出窗口停留时间（秒）";
            this.labPopStay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labPopStay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labPopStay_MouseDown);
            // 
            // labBSFormSet
            // 
            this.labBSFormSet.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labBSFormSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labBSFormSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.labBSFormSet.ForeColor = System.Drawing.Color.Black;
            this.labBSFormSet.Location = new System.Drawing.Point(0, 0);
            this.labBSFormSet.Name = "labBSFormSet";
            this.labBSFormSet.Size = new System.Drawing.Size(188, 20);
            this.labBSFormSet.TabIndex = 0;
            this.labBSFormSet.Text = "买卖后界面设置";
            this.labBSFormSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labBSFormSet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labBSFormSet_MouseDown);
            // 
            // cobSetFocus
            // 
            this.cobSetFocus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobSetFocus.FormattingEnabled = true;
            this.cobSetFocus.Location = new System.Drawing.Point(0, 161);
            this.cobSetFocus.Name = "cobSetFocus";
            this.cobSetFocus.Size = new System.Drawing.Size(184, 20);
            this.cobSetFocus.TabIndex = 8;
            this.cobSetFocus.Enter += new System.EventHandler(this.cobSetFocus_Enter);
            // 
            // cobTabClearYN
            // 
            this.cobTabClearYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobTabClearYN.FormattingEnabled = true;
            this.cobTabClearYN.Location = new System.Drawing.Point(0, 141);
            this.cobTabClearYN.Name = "cobTabClearYN";
            this.cobTabClearYN.Size = new System.Drawing.Size(184, 20);
            this.cobTabClearYN.TabIndex = 7;
            this.cobTabClearYN.Enter += new System.EventHandler(this.cobTabClearYN_Enter);
            // 
            // cobDelegateSucessConfirmYN
            // 
            this.cobDelegateSucessConfirmYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobDelegateSucessConfirmYN.FormattingEnabled = true;
            this.cobDelegateSucessConfirmYN.Location = new System.Drawing.Point(0, 121);
            this.cobDelegateSucessConfirmYN.Name = "cobDelegateSucessConfirmYN";
            this.cobDelegateSucessConfirmYN.Size = new System.Drawing.Size(184, 20);
            this.cobDelegateSucessConfirmYN.TabIndex = 6;
            this.cobDelegateSucessConfirmYN.Enter += new System.EventHandler(this.cobDelegateSucessConfirmYN_Enter);
            // 
            // cobDelegateConfirmYN
            // 
            this.cobDelegateConfirmYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobDelegateConfirmYN.FormattingEnabled = true;
            this.cobDelegateConfirmYN.Location = new System.Drawing.Point(0, 101);
            this.cobDelegateConfirmYN.Name = "cobDelegateConfirmYN";
            this.cobDelegateConfirmYN.Size = new System.Drawing.Size(184, 20);
            this.cobDelegateConfirmYN.TabIndex = 5;
            this.cobDelegateConfirmYN.Enter += new System.EventHandler(this.cobDelegateConfirmYN_Enter);
            // 
            // cobRevorkeConfirmYN
            // 
            this.cobRevorkeConfirmYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobRevorkeConfirmYN.FormattingEnabled = true;
            this.cobRevorkeConfirmYN.Location = new System.Drawing.Point(0, 81);
            this.cobRevorkeConfirmYN.Name = "cobRevorkeConfirmYN";
            this.cobRevorkeConfirmYN.Size = new System.Drawing.Size(184, 20);
            this.cobRevorkeConfirmYN.TabIndex = 4;
            this.cobRevorkeConfirmYN.Enter += new System.EventHandler(this.cobRevorkeConfirmYN_Enter);
            // 
            // cobPriceChangeYN
            // 
            this.cobPriceChangeYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobPriceChangeYN.FormattingEnabled = true;
            this.cobPriceChangeYN.Location = new System.Drawing.Point(0, 61);
            this.cobPriceChangeYN.Name = "cobPriceChangeYN";
            this.cobPriceChangeYN.Size = new System.Drawing.Size(184, 20);
            this.cobPriceChangeYN.TabIndex = 3;
            this.cobPriceChangeYN.Visible = false;
            this.cobPriceChangeYN.Enter += new System.EventHandler(this.cobPriceChangeYN_Enter);
            // 
            // cobTradeReturn
            // 
            this.cobTradeReturn.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobTradeReturn.FormattingEnabled = true;
            this.cobTradeReturn.Location = new System.Drawing.Point(0, 41);
            this.cobTradeReturn.Name = "cobTradeReturn";
            this.cobTradeReturn.Size = new System.Drawing.Size(184, 20);
            this.cobTradeReturn.TabIndex = 2;
            this.cobTradeReturn.Enter += new System.EventHandler(this.cobTradeReturn_Enter);
            // 
            // txtPopStay
            // 
            this.txtPopStay.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPopStay.Location = new System.Drawing.Point(0, 20);
            this.txtPopStay.Name = "txtPopStay";
            this.txtPopStay.Size = new System.Drawing.Size(184, 21);
            this.txtPopStay.TabIndex = 1;
            this.txtPopStay.Enter += new System.EventHandler(this.txtPopStay_Enter);
            this.txtPopStay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtPopStay_MouseDown);
            // 
            // cobBSFormSet
            // 
            this.cobBSFormSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobBSFormSet.FormattingEnabled = true;
            this.cobBSFormSet.Location = new System.Drawing.Point(0, 0);
            this.cobBSFormSet.Name = "cobBSFormSet";
            this.cobBSFormSet.Size = new System.Drawing.Size(184, 20);
            this.cobBSFormSet.TabIndex = 0;
            this.cobBSFormSet.Enter += new System.EventHandler(this.cobBSFormSet_Enter);
            // 
            // SystemSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlEx2);
            this.Name = "SystemSet";
            this.Size = new System.Drawing.Size(390, 290);
            this.Load += new System.EventHandler(this.SystemSet_Load);
            this.tabControlEx2.ResumeLayout(false);
            this.tabPageSystem.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabPageTrade.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.tabPageVisable.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.tabPageQuick.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        int i;

    }
}
