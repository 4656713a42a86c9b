/*
 * Hosts four data pages (holdings summary, trade summary, pending orders, funds) in one tab
 * control and sends order-cancel shortcuts and button clicks to the pending-orders page. Switching
 * tabs records the shown page on the shared OperationManager. It asks for a refresh only when that
 * page's GlobalPend flag is set or the idle counter has reached the configured limit. The refresh
 * button uses its own GlobalPend counter as a throttle. The buy and sell cancel actions depend on
 * GlobalPend.isHaveBuyWay, both for button visibility and for the X and C keys.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using ToolsLibrary.util;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 主页面的4个Tab页
    /// </summary>
    public class TabMain : UserControl
    {
        private Panel panel3;
        private ButtonTemp BtnRevokeSell;
        private ButtonTemp BtnRevokeBuy;
        private ButtonTemp BtnRevokeAll;
        private ButtonTemp BtnRefresh;
        private ButtonTemp BtnRevokeLast;

        //主页资金显示框
        public FundInfo mainPageW = null;

        //成交汇总表格
        public TraderSum mainPageE = null;

        //挂单表格
        public Order mainPageR = null;

        //存货汇总表
        public HoldingSum mainPageA = null;

        /// <summary>
        /// Pages are added to this control in the order A, E, R, W, so TabPages indices 0 to 3 are
        /// holdings summary, trade summary, pending orders and funds; the TabIndex values set on
        /// each page do not change this order.
        /// </summary>
        private OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx tabControlEx1;
        private TabPage tabPageW;
        private TabPage tabPageE;
        private TabPage tabPageR;

        /// <summary>
        /// 管理者模式
        /// </summary>
        OperationManager operationManager = OperationManager.GetInstance();
        private TabPage tabPageA;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates tabControlEx1; each page is then
        /// placed by index, e.g. FundInfo goes to index 3, which is tabPageW, matching the W
        /// shortcut in ChangTabSelect.
        /// </summary>
        public TabMain()
        {
            InitializeComponent();
            this.mainPageA = new HoldingSum();
            this.mainPageE = new TraderSum();
            this.mainPageR = new Order();
            this.mainPageW = new FundInfo();
            //资金面板
            this.tabControlEx1.TabPages[3].Controls.Add(mainPageW);
            //成交汇总面板
            this.tabControlEx1.TabPages[1].Controls.Add(this.mainPageE);
            //挂单
            this.tabControlEx1.TabPages[2].Controls.Add(this.mainPageR);
            //存货汇总面板
            this.tabControlEx1.TabPages[0].Controls.Add(this.mainPageA);
         
            // Fill docking makes every page follow the size of its tab page when the control is
            // resized.
            this.mainPageW.Dock = DockStyle.Fill;
            this.mainPageE.Dock = DockStyle.Fill;
            this.mainPageA.Dock = DockStyle.Fill;
            this.mainPageR.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// When isHaveBuyWay is false, the buy and sell cancel buttons are hidden and BtnRevokeLast
        /// moves from x 244 to BtnRevokeBuy's x 125, so no gap is left in panel3.
        /// </summary>
        private void TabMain_Load(object sender, EventArgs e)
        {
            //如果不做买方叫价，就直接屏蔽撤买撤卖按钮，然后撤最后一笔按钮向左移动
            if (!GlobalPend.isHaveBuyWay)
            {
                BtnRevokeBuy.Visible = false;
                BtnRevokeSell.Visible = false;
                BtnRevokeLast.Location = new Point(BtnRevokeBuy.Location.X, BtnRevokeBuy.Location.Y);
            }
        }

        /// <summary>
        /// 切换TAB显示
        /// </summary>
        /// <param name="keyData"></param>
        public void ChangTabSelect(Keys keyData)
        {
            // All shortcuts are ignored while operationManager.KeyBoard is true, and nothing is
            // returned to tell the caller whether a key was used.
            if (!operationManager.KeyBoard)
            {
                switch (keyData)
                {
                    case Keys.A: tabControlEx1.SelectedIndex = 0; break;//存货汇总
                    case Keys.E: tabControlEx1.SelectedIndex = 1; break;//成交汇总
                    case Keys.R: tabControlEx1.SelectedIndex = 2; break;//挂单
                    case Keys.W: tabControlEx1.SelectedIndex = 3; break;//资金

                    //全撤
                    case Keys.Z:
                    // Z and the slash key both cancel all orders, matching the label 全撤(Z /) on
                    // BtnRevokeAll.
                    case Keys.OemQuestion:
                        mainPageR.CancelALL();
                        break;

                    //撤买
                    case Keys.X:
                        // X and C are gated by the same isHaveBuyWay flag that hides BtnRevokeBuy
                        // and BtnRevokeSell in TabMain_Load, so keys and buttons offer the same
                        // actions.
                        if (GlobalPend.isHaveBuyWay)
                        {
                            //要做买方叫价，符合下面的条件才能执行
                            mainPageR.CancelBuy();
                        }
                        break;
                    //撤卖
                    case Keys.C:
                        if (GlobalPend.isHaveBuyWay)
                        {
                            mainPageR.CancelSell();
                        }
                        break;

                    //撤最后一笔
                    case Keys.V:
                        mainPageR.CancelLastBil();
                        break;

                    // These keys are matched but do nothing here.
                    case Keys.B: break;
                    case Keys.D: break;
                    case Keys.S: break;
                    case Keys.T: break;
                    case Keys.U: break;
                    case Keys.Y: break;
                }
            }
        }

        /// <summary>
        /// 切换SelectedIndex，并判断那个页面被选中
        /// </summary>
        public void tabControlEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each case records the newly shown page, then resets tabWaitTime to 0 if that page's
            // refresh flag is set or the counter has reached the MaxIdleOnMoudel limit read
            // through Tools.StrToInt with 5 as its second argument.
            switch (tabControlEx1.SelectedIndex)
            {
                case 0:
                    operationManager.CurrentSelectIndex = RefreshQueryInfo.HoldingSum;
                    if (GlobalPend.IsHoldingSumRefresh || GlobalPend.tabWaitTime >= Tools.StrToInt((string)GlobalPend.HTConfig["MaxIdleOnMoudel"],5))
                    {
                        // Clearing the flag means a later switch back to this page refreshes only
                        // if the flag is set again or the idle limit is reached again.
                        GlobalPend.IsHoldingSumRefresh = false;
                        GlobalPend.tabWaitTime = 0;
                    }
                    break;
                case 1:
                    operationManager.CurrentSelectIndex = RefreshQueryInfo.TradeSum;
                    if (GlobalPend.IsTraderSumRefresh || GlobalPend.tabWaitTime >= Tools.StrToInt((string)GlobalPend.HTConfig["MaxIdleOnMoudel"],5))
                    {
                        GlobalPend.IsTraderSumRefresh = false;
                        GlobalPend.tabWaitTime = 0;
                    }
                    break;

                case 2:
                    operationManager.CurrentSelectIndex = RefreshQueryInfo.AllOrder;
                    if (GlobalPend.IsOrderRefresh || GlobalPend.tabWaitTime >= Tools.StrToInt((string)GlobalPend.HTConfig["MaxIdleOnMoudel"],5))
                    {
                        GlobalPend.IsOrderRefresh = false;
                        GlobalPend.tabWaitTime = 0;
                    }
                    break;

                case 3:
                    operationManager.CurrentSelectIndex = RefreshQueryInfo.FundInfo;
                    if (GlobalPend.IsFundInfoRefresh || GlobalPend.tabWaitTime >= Tools.StrToInt((string)GlobalPend.HTConfig["MaxIdleOnMoudel"],5))
                    {
                        GlobalPend.IsFundInfoRefresh = false;
                        GlobalPend.tabWaitTime = 0;
                    }
                    break;
            }

            //等待时间已清零时刷新当前页面
            if (GlobalPend.tabWaitTime == 0)
            {
                // With a limit of 5, a counter of 3 and the flag false, nothing is reset and no
                // refresh happens; a counter of 7 is reset to 0 and triggers the refresh; a
                // counter already at 0 refreshes too.
                operationManager.TabMainSelectIndexChanged();
            }

        }
        /// <summary>
        /// 撤全单
        /// </summary>
        private void BtnRevokeAll_Click(object sender, EventArgs e)
        {
            // Each button handler resets its border to the gray also set in InitializeComponent,
            // then hands the action to the Order page, which does the cancelling.
            BtnRevokeAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            mainPageR.CancelALL();
        }

        /// <summary>
        /// 撤买单
        /// </summary>
        private void BtnRevokeBuy_Click(object sender, EventArgs e)
        {
            BtnRevokeBuy.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            mainPageR.CancelBuy();
        }

        /// <summary>
        /// 撤卖
        /// </summary>
        private void BtnRevokeSell_Click(object sender, EventArgs e)
        {
            BtnRevokeSell.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            mainPageR.CancelSell();
        }

        /// <summary>
        /// 撤最后一笔
        /// </summary>
        private void BtnRevokeLast_Click(object sender, EventArgs e)
        {
            BtnRevokeLast.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            mainPageR.CancelLastBil();
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            BtnRefresh.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            // Runs only when buttonWaitTime has reached the MaxIdleRefreshButton limit; resetting
            // the counter to 0 afterwards makes further clicks do nothing until it grows back.
            if (GlobalPend.buttonWaitTime >= Tools.StrToInt((string)GlobalPend.HTConfig["MaxIdleRefreshButton"], 5))
            {
                operationManager.TabMainSelectIndexChanged();
                GlobalPend.buttonWaitTime = 0;
            }
        }

        /// <summary>
        /// 刷新图片翻转事件
        /// </summary>
        private void BtnRefresh_MouseDown(object sender, MouseEventArgs e)
        {
            // Rotate180FlipX undoes itself when applied twice, and MouseUp shifts back the one
            // pixel MouseDown moves, so the two handlers must stay paired for image and position
            // to end unchanged.
            BtnRefresh.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            BtnRefresh.Location = new Point(BtnRefresh.Location.X + 1, BtnRefresh.Location.Y + 1);
        }

        private void BtnRefresh_MouseUp(object sender, MouseEventArgs e)
        {
            BtnRefresh.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            BtnRefresh.Location = new Point(BtnRefresh.Location.X - 1, BtnRefresh.Location.Y - 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel3 is added to Controls before tabControlEx1, which puts it higher in the z-order,
        /// so its buttons at x 307 appear over the header strip of the filling tab control.
        /// </summary>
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
            this.BtnRevokeSell.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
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
            this.BtnRevokeBuy.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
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
            this.BtnRevokeAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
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
            this.BtnRevokeLast.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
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
            this.tabControlEx1.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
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
            this.tabPageA.Text = "存货汇总(A)";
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
            this.tabPageR.Text = "挂单(R)";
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
    }
}
