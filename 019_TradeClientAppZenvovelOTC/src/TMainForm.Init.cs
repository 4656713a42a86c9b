/*
 * Builds the whole window in code rather than from a designer file. Small factory helpers give
 * each kind of control shared defaults. InitializeComponent then combines them into the status
 * strip, button menu, quote board, tabbed grids, lock panel and context menus, and attaches the
 * handlers. Layout stays suspended until the tree is complete.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using TradeClientApp.Zenvovel.OTC.ToolsBar;

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// The window's designer part: creates and lays out the controls that the pieces declare and
    /// wires the handlers they define (controlName_Event). Layout: the top toolbar
    /// (splitContainer7.Panel1) or the left menu and funds panel (splitContainer8.Panel1); the
    /// quote board with its tile panel (splitContainerHQ) above the F2-F10 tabs (splitContainer1),
    /// and the tile panel of the vertical layout (splitContainerAll.Panel2).
    /// </summary>
    public partial class TMainForm
    {
        /// <summary>
        /// Fills its parent; Vertical puts the two panels side by side, Horizontal stacks them.
        /// </summary>
        private static SplitContainer NewSplit(Orientation orientation)
        {
            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            split.Orientation = orientation;
            return split;
        }

        /// <summary>
        /// Read-only grid with one full row selectable and only a horizontal scroll bar; callers
        /// that place a grid with SetBounds reset Dock to None first.
        /// </summary>
        private static DataGridView NewGrid()
        {
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.BackgroundColor = Color.White;
            grid.ScrollBars = ScrollBars.Horizontal;
            return grid;
        }

        /// <summary>
        /// Adds the controls in the order given, which decides how docked children stack.
        /// </summary>
        private static GroupBox NewGroup(string text, params Control[] controls)
        {
            GroupBox group = new GroupBox();
            group.Dock = DockStyle.Fill;
            group.Text = text;
            group.Controls.AddRange(controls);
            return group;
        }

        private static Label NewLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = text;
            label.Location = new Point(x, y);
            return label;
        }

        /// <summary>
        /// DropDownList allows only listed values. The fixed 110 width fits the filter rows: a
        /// combo at x 40 ends at 150, before the next label at 160.
        /// </summary>
        private static ComboBox NewCombo(int x, int y)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.SetBounds(x, y, 110, 20);
            return combo;
        }

        private static ToolStripMenuItem NewItem(string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += click;
            return item;
        }

        private static TabPage NewPage(string text, Control content)
        {
            TabPage page = new TabPage(text);
            page.Controls.Add(content);
            return page;
        }

        /// <summary>
        /// The closing reflection loop sets each Control or ToolStripItem field's Name to its field
        /// name, so HQ_DataGrid is named "HQ_DataGrid".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TMainForm));
            this.SuspendLayout();

            // 状态栏
            this.info = new ToolStripStatusLabel("信息提示");
            this.user = new ToolStripStatusLabel();
            this.status = new ToolStripStatusLabel();
            this.status.DoubleClickEnabled = true;
            this.status.DoubleClick += this.status_DoubleClick;
            this.time = new ToolStripStatusLabel();
            this.toolStripSystemStatus = new ToolStripStatusLabel();
            this.toolStripStatusEnvironment = new ToolStripStatusLabel();
            this.statusInfo = new StatusStrip();
            this.statusInfo.Items.AddRange(new ToolStripItem[] { this.info, this.user, this.status, this.toolStripSystemStatus, this.toolStripStatusEnvironment, this.time });
            this.statusInfo.Resize += this.statusInfo_Resize;

            // 工具栏与左侧菜单
            this.topMenu = new ToolsBarControl();
            this.topMenu.Dock = DockStyle.Fill;
            this.topMenu.HelpButton.DropDownItems.Add(NewItem("关于", this.MenuAbout_Click));
            this.toolsBarControl1 = new ToolsBarControl();
            this.toolsBarControl1.Visible = false;
            this.glbtnCreatWareHouse = new GlassButton();
            this.glbtnPWareHouse = new GlassButton();
            this.glbtnAlarm = new GlassButton();
            this.glbtnSetUp = new GlassButton();
            this.glbtnLock = new GlassButton();
            this.glbtnCalc = new GlassButton();
            this.glbtnCommoditySet = new GlassButton();
            this.glbtnCreatWareHouse.Click += this.glbtnCreatWareHouse_Click;
            this.glbtnPWareHouse.Click += this.glbtnPWareHouse_Click;
            this.glbtnAlarm.Click += this.glbtnAlarm_Click;
            this.glbtnSetUp.Click += this.glbtnSetUp_Click;
            this.glbtnLock.Click += this.glbtnLock_Click;
            this.glbtnCalc.Click += this.glbtnCalc_Click;
            this.glbtnCommoditySet.Click += this.glbtnCommoditySet_Click;
            this.panelMenu = new Panel();
            this.panelMenu.Dock = DockStyle.Top;
            this.panelMenu.Height = 4 * 60 + 8;
            GlassButton[] menuButtons = { this.glbtnCreatWareHouse, this.glbtnPWareHouse, this.glbtnAlarm, this.glbtnSetUp, this.glbtnLock, this.glbtnCalc, this.glbtnCommoditySet };
            for (int k = 0; k < menuButtons.Length; k++)
            {
                menuButtons[k].SetBounds(4 + (k % 2) * 76, 4 + (k / 2) * 60, 72, 56);
                this.panelMenu.Controls.Add(menuButtons[k]);
            }
            this.lblInitFundTitle = NewLabel("", 8, 0);
            this.lblInitFundValue = NewLabel("", 8, 0);
            this.lblCurrentFLTitle = NewLabel("", 8, 0);
            this.lblCurrentFLValue = NewLabel("", 8, 0);
            this.lblRealFundTitle = NewLabel("", 8, 0);
            this.lblRealFundValue = NewLabel("", 8, 0);
            this.lblCurrentBailTitle = NewLabel("", 8, 0);
            this.lblCurrentBailValue = NewLabel("", 8, 0);
            this.lblOrderFrozenFundTitle = NewLabel("", 8, 0);
            this.lblOrderFrozenFundValue = NewLabel("", 8, 0);
            this.lblOrderFrozenFeeTitle = NewLabel("", 8, 0);
            this.lblOrderFrozenFeeValue = NewLabel("", 8, 0);
            this.lblFundRiskTitle = NewLabel("", 8, 0);
            this.lblFundRiskValue = NewLabel("", 8, 0);
            this.panelFirmInfo = new Panel();
            this.panelFirmInfo.Dock = DockStyle.Fill;
            this.panelFirmInfo.Controls.AddRange(new Control[] { this.lblInitFundTitle, this.lblInitFundValue, this.lblCurrentFLTitle, this.lblCurrentFLValue, this.lblRealFundTitle, this.lblRealFundValue,
                this.lblCurrentBailTitle, this.lblCurrentBailValue, this.lblOrderFrozenFundTitle, this.lblOrderFrozenFundValue, this.lblOrderFrozenFeeTitle, this.lblOrderFrozenFeeValue, this.lblFundRiskTitle, this.lblFundRiskValue });

            // 行情表与交易面板
            this.HqTitle = new Label();
            this.HqTitle.Dock = DockStyle.Top;
            this.HqTitle.Height = 20;
            this.HqTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.HQ_DataGrid = NewGrid();
            // The quote grid has its columns of its own (table "HQ" is bound to them again on
            // each commodity change); text columns, as Mono cannot paint an empty image cell.
            this.HQ_DataGrid.AutoGenerateColumns = false;
            foreach (string column in new string[] { "ColImage", "CommodityName", "SellPrice", "BuyPrice", "HightPrice", "LowPrice", "PriceTime", "CommodityID" })
            {
                DataGridViewColumn gridColumn = new DataGridViewTextBoxColumn();
                gridColumn.Name = gridColumn.DataPropertyName = column;
                this.HQ_DataGrid.Columns.Add(gridColumn);
            }
            this.HQ_DataGrid.CellMouseClick += this.HQ_DataGrid_CellMouseClick;
            this.HQ_DataGrid.CellMouseDoubleClick += this.HQ_DataGrid_CellMouseDoubleClick;
            this.HQ_DataGrid.ColumnHeaderMouseClick += this.HQ_DataGrid_ColumnHeaderMouseClick;
            this.HQ_DataGrid.DataBindingComplete += this.HQ_DataGrid_DataBindingComplete;
            this.HQ_DataGrid.MouseClick += this.HQ_DataGrid_MouseClick;
            this.HQ_DataGrid.Resize += this.HQ_DataGrid_Resize;
            this.HQ_DataGrid.Scroll += this.HQ_DataGrid_Scroll;
            this.lbRTBSH = new Label();
            this.lbRTBSH.Dock = DockStyle.Top;
            this.lbRTBSH.Height = 20;
            this.PanelTradeCtrl = new Panel();
            this.PanelTradeCtrl.Dock = DockStyle.Fill;
            this.splitContainerHQ = NewSplit(Orientation.Vertical);
            this.splitContainerHQ.Panel1.Controls.Add(this.HQ_DataGrid);
            this.splitContainerHQ.Panel1.Controls.Add(this.HqTitle);
            this.splitContainerHQ.Panel2.Controls.Add(this.PanelTradeCtrl);
            this.splitContainerHQ.Panel2.Controls.Add(this.lbRTBSH);
            this.splitContainerHQ.Panel2.Resize += this.splitContainerHQ_Panel2_Resize;
            this.splitContainerHQ.Panel2.Scroll += this.splitContainerHQ_Panel2_Scroll;
            this.lbRTBS = new Label();
            this.lbRTBS.Dock = DockStyle.Top;
            this.lbRTBS.Height = 20;
            this.panelTrade = new Panel();
            this.panelTrade.Location = new Point(0, 20);
            this.panelTrade.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            // F2 持仓、委托、资金
            this.dgvHoldingDetailInfo = NewGrid();
            this.dgvHoldingDetailInfo.CellFormatting += this.dgvHoldingDetailInfo_CellFormatting;
            this.dgvHoldingDetailInfo.CellMouseClick += this.dgvHoldingDetailInfo_CellMouseClick;
            this.dgvHoldingDetailInfo.CellMouseDoubleClick += this.dgvHoldingDetailInfo_CellMouseDoubleClick;
            this.dgvHoldingDetailInfo.ColumnHeaderMouseClick += this.dgvHoldingDetailInfo_ColumnHeaderMouseClick;
            this.dgvHoldingDetailInfo.MouseClick += this.dgvHoldingDetailInfo_MouseClick;
            this.dgvHoldingDetailInfo.Resize += this.dgvHoldingDetailInfo_Resize;
            this.dgvHoldingDetailInfo.Scroll += this.dgvHoldingDetailInfo_Scroll;
            this.dgvHoldingDetailInfo.SortCompare += this.dgvHoldingDetailInfo_SortCompare;
            this.dgvHoldingDetailInfo.Sorted += this.dgvHoldingDetailInfo_Sorted;
            this.gbHoldingDetailInfo = NewGroup("持仓明细", this.dgvHoldingDetailInfo);
            this.dgvOrderInfo = NewGrid();
            this.dgvOrderInfo.CellMouseClick += this.dgvOrderInfo_CellMouseClick;
            this.dgvOrderInfo.ColumnHeaderMouseClick += this.dgvOrderInfo_ColumnHeaderMouseClick;
            this.dgvOrderInfo.MouseClick += this.dgvOrderInfo_MouseClick;
            this.dgvOrderInfo.Resize += this.dgvOrderInfo_Resize;
            this.dgvOrderInfo.Scroll += this.dgvOrderInfo_Scroll;
            this.gbOrderInfo = NewGroup("委托单", this.dgvOrderInfo);
            this.dgvFirmInfo = NewGrid();
            this.dgvFirmInfo.CellMouseClick += this.dgvFirmInfo_CellMouseClick;
            this.dgvFirmInfo.MouseClick += this.dgvFirmInfo_MouseClick;
            this.gbFirmInfo = NewGroup("资金信息", this.dgvFirmInfo);
            this.dataGridView1 = NewGrid();
            this.dataGridView2 = NewGrid();
            this.dataGridView3 = NewGrid();
            this.dgvCustomerOrderF10 = NewGrid();
            this.gbCustomerOrderF10 = NewGroup("客户下单情况", this.dgvCustomerOrderF10);
            this.splitContainer5 = NewSplit(Orientation.Vertical);
            this.splitContainer5.Panel1.Controls.Add(this.gbHoldingDetailInfo);
            this.splitContainer5.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer6 = NewSplit(Orientation.Vertical);
            this.splitContainer6.Panel1.Controls.Add(this.gbOrderInfo);
            this.splitContainer6.Panel2.Controls.Add(this.dataGridView2);
            this.splitContainer4 = NewSplit(Orientation.Horizontal);
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer6);
            this.splitContainer4.Panel2.Controls.Add(this.gbFirmInfo);
            this.splitContainer3 = NewSplit(Orientation.Vertical);
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer4);
            this.splitContainer3.Panel2.Controls.Add(this.gbCustomerOrderF10);
            this.splitContainer2 = NewSplit(Orientation.Horizontal);
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer5);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);

            // F3 操作记录
            this.lbCommodity = NewLabel("商品", 4, 6);
            this.cbCommodity = NewCombo(40, 3);
            this.lbOrderInfoType = NewLabel("类型", 160, 6);
            this.cbOrderInfoType = NewCombo(200, 3);
            this.lbStatic = NewLabel("状态", 320, 6);
            this.cbStatic = NewCombo(360, 3);
            this.Selectbt = new Button();
            this.Selectbt.Text = "查询";
            this.Selectbt.SetBounds(480, 2, 60, 23);
            this.Selectbt.Click += this.Selectbt_Click;
            this.btReset = new Button();
            this.btReset.Text = "重置";
            this.btReset.SetBounds(548, 2, 60, 23);
            this.btReset.Click += this.btReset_Click;
            this.lbBuySell = NewLabel("买卖", 4, 30);
            this.cbBuySell = NewCombo(40, 27);
            this.lbSettleBasis = NewLabel("开平", 160, 30);
            this.cbSettleBasis = NewCombo(200, 27);
            this.panel1 = new Panel();
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 52;
            this.panel1.Controls.AddRange(new Control[] { this.lbCommodity, this.cbCommodity, this.lbOrderInfoType, this.cbOrderInfoType, this.lbStatic, this.cbStatic, this.Selectbt, this.btReset, this.lbBuySell, this.cbBuySell, this.lbSettleBasis, this.cbSettleBasis });
            this.dgvOrderInfoF3 = NewGrid();
            this.dgvOrderInfoF3.Dock = DockStyle.None;
            this.dgvOrderInfoF3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvOrderInfoF3.CellMouseClick += this.dgvOrderInfoF3_CellMouseClick;
            this.dgvOrderInfoF3.ColumnHeaderMouseClick += this.dgvOrderInfoF3_ColumnHeaderMouseClick;
            this.dgvOrderInfoF3.Resize += this.dgvOrderInfoF3_Resize;
            this.dgvOrderInfoF3.Scroll += this.dgvOrderInfoF3_Scroll;
            this.gbOrderInfoF3 = NewGroup("操作记录", this.dgvOrderInfoF3, this.panel1);
            this.dgvOrderInfoF3.SetBounds(3, 72, 600, 200);
            this.gbOrderInfoF3.SizeChanged += this.gbOrderInfoF3_SizeChanged;

            // F4 成交查询
            this.lbCommodityF4 = NewLabel("商品", 4, 6);
            this.cbCommodityF4 = NewCombo(40, 3);
            this.lbSettleBasisF4F4 = NewLabel("开平", 160, 6);
            this.cbSettleBasisF4 = NewCombo(200, 3);
            this.lbBuySellF4 = NewLabel("买卖", 320, 6);
            this.cbBuySellF4 = NewCombo(360, 3);
            this.btSelectF4 = new Button();
            this.btSelectF4.Text = "查询";
            this.btSelectF4.SetBounds(480, 2, 60, 23);
            this.btSelectF4.Click += this.btSelectF4_Click;
            this.butReset = new Button();
            this.butReset.Text = "重置";
            this.butReset.SetBounds(548, 2, 60, 23);
            this.butReset.Click += this.butReset_Click;
            this.panel2 = new Panel();
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Height = 28;
            this.panel2.Controls.AddRange(new Control[] { this.lbCommodityF4, this.cbCommodityF4, this.lbSettleBasisF4F4, this.cbSettleBasisF4, this.lbBuySellF4, this.cbBuySellF4, this.btSelectF4, this.butReset });
            this.panel2.SizeChanged += this.panel2_SizeChanged;
            this.dvgTradeInfo = NewGrid();
            this.dvgTradeInfo.Dock = DockStyle.None;
            this.dvgTradeInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dvgTradeInfo.CellFormatting += this.dvgTradeInfo_CellFormatting;
            this.dvgTradeInfo.ColumnHeaderMouseClick += this.dvgTradeInfo_ColumnHeaderMouseClick;
            this.dvgTradeInfo.Resize += this.dvgTradeInfo_Resize;
            this.dvgTradeInfo.Scroll += this.dvgTradeInfo_Scroll;
            this.gbTradeInfo = NewGroup("成交记录", this.dvgTradeInfo, this.panel2);
            this.dvgTradeInfo.SetBounds(3, 48, 600, 200);
            this.gbTradeInfo.SizeChanged += this.gbTradeInfo_SizeChanged;

            // F5 持仓明细, F6 持仓汇总, F7 账户信息
            this.dgvHoldingDetailInfoF5 = NewGrid();
            this.dgvHoldingDetailInfoF5.Resize += this.dgvHoldingDetailInfoF5_Resize;
            this.dgvHoldingDetailInfoF5.Scroll += this.dgvHoldingDetailInfoF5_Scroll;
            this.gbHoldingDetailInfoF5 = NewGroup("持仓明细", this.dgvHoldingDetailInfoF5);
            this.dgvHoldingInfoF6 = NewGrid();
            this.dgvHoldingInfoF6.CellMouseClick += this.dgvHoldingInfoF6_CellMouseClick;
            this.dgvHoldingInfoF6.CellMouseDoubleClick += this.dgvHoldingInfoF6_CellMouseDoubleClick;
            this.dgvHoldingInfoF6.ColumnHeaderMouseClick += this.dgvHoldingInfoF6_ColumnHeaderMouseClick;
            this.dgvHoldingInfoF6.MouseClick += this.dgvHoldingInfoF6_MouseClick;
            this.dgvHoldingInfoF6.Resize += this.dgvHoldingInfoF6_Resize;
            this.dgvHoldingInfoF6.Scroll += this.dgvHoldingInfoF6_Scroll;
            this.gbHoldingInfoF6 = NewGroup("持仓汇总", this.dgvHoldingInfoF6);
            this.dgvqFirmInfo = NewGrid();
            this.dgvqFirmInfo.MouseClick += this.dgvqFirmInfo_MouseClick;
            this.dgvqFirmInfo.Resize += this.dgvqFirmInfo_Resize;
            this.dgvqFirmInfo.Scroll += this.dgvqFirmInfo_Scroll;
            this.gbqFirmInfo = NewGroup("账户信息", this.dgvqFirmInfo);

            // F8 商品信息
            this.LableCommodity = NewLabel("商品", 6, 22);
            this.cbCommodityInfo = NewCombo(44, 18);
            this.cbCommodityInfo.SelectedIndexChanged += this.cbCommodityInfo_SelectedIndexChanged_1;
            this.dgvCommodityInfo = NewGrid();
            this.dgvCommodityInfo.Dock = DockStyle.None;
            this.dgvCommodityInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvCommodityInfo.SetBounds(3, 44, 600, 200);
            this.dgvCommodityInfo.Resize += this.dgvCommodityInfo_Resize;
            this.dgvCommodityInfo.Scroll += this.dgvCommodityInfo_Scroll;
            this.gbCommodityInfo = NewGroup("商品信息", this.LableCommodity, this.cbCommodityInfo, this.dgvCommodityInfo);
            this.gbCommodityInfo.SizeChanged += this.gbCommodityInfo_SizeChanged;

            // F9 预警, F10 会员资金与客户下单情况
            this.dvgYJInfoF9 = NewGrid();
            this.dvgYJInfoF9.CellMouseClick += this.dvgYJInfoF9_CellMouseClick;
            this.dvgYJInfoF9.CellMouseDoubleClick += this.dvgYJInfoF9_CellMouseDoubleClick;
            this.dvgYJInfoF9.MouseClick += this.dvgYJInfoF9_MouseClick;
            this.dvgYJInfoF9.Resize += this.dvgYJInfoF9_Resize;
            this.dvgYJInfoF9.Scroll += this.dvgYJInfoF9_Scroll;
            this.groupBox1 = NewGroup("预警信息", this.dvgYJInfoF9);
            this.dgvCustomerOrderF10_2 = NewGrid();
            this.dgvCustomerOrderF10_2.CellFormatting += this.dgvCustomerOrderF10_2_CellFormatting;
            this.dgvCustomerOrderF10_2.MouseClick += this.dgvCustomerOrderF10_2_MouseClick;
            this.groupBox2 = NewGroup("会员资金", this.dgvCustomerOrderF10_2);

            this.tabPage1 = NewPage("F2", this.splitContainer2);
            this.tabPage2 = NewPage("F3", this.gbOrderInfoF3);
            this.tabPage3 = NewPage("F4", this.gbTradeInfo);
            this.tabPage4 = NewPage("F5", this.gbHoldingDetailInfoF5);
            this.tabPage5 = NewPage("F6", this.gbHoldingInfoF6);
            this.tabPage6 = NewPage("F7", this.gbqFirmInfo);
            this.tabPage7 = NewPage("F8", this.gbCommodityInfo);
            this.tabPage8 = NewPage("F9", this.groupBox1);
            this.tabPage9 = NewPage("F10", this.dataGridView3);
            this.tabPage10 = NewPage("会员资金(F10)", this.groupBox2);
            this.tabTMain = new TabControlEx();
            this.tabTMain.Dock = DockStyle.Fill;
            this.tabTMain.TabPages.AddRange(new TabPage[] { this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4, this.tabPage5, this.tabPage6, this.tabPage7, this.tabPage8, this.tabPage10 });
            this.tabTMain.SelectedIndexChanged += this.tabTMain_SelectedIndexChanged;

            // 锁屏面板
            this.labelPwd = new Label();
            this.labelPwd.AutoSize = true;
            this.labelPwd.Text = "密码：";
            this.textBoxPwd = new TextBox();
            this.textBoxPwd.PasswordChar = '*';
            this.buttonUnLock = new Button();
            this.buttonUnLock.Text = "解锁";
            this.buttonUnLock.Click += this.buttonUnLock_Click_1;
            this.labelPwdInfo = new Label();
            this.labelPwdInfo.AutoSize = true;
            this.labelPwdInfo.ForeColor = Color.Red;
            this.panelLock = new Panel();
            this.panelLock.BackgroundImage = (Image)resources.GetObject("panelLock.BackgroundImage");
            this.panelLock.Size = new Size(616, 194);
            this.panelLock.Visible = false;
            this.panelLock.Controls.AddRange(new Control[] { this.labelPwd, this.textBoxPwd, this.buttonUnLock, this.labelPwdInfo });
            this.labelPwd.Location = new Point((int)(labelPwdX * 616), (int)(labelPwdY * 194));
            this.textBoxPwd.SetBounds((int)(textBoxPwdXRatio * 616), (int)(textBoxPwdYRatio * 194), (int)(textBoxPwdWidthRatio * 616), (int)(textBoxPwdHeightRatio * 194));
            this.buttonUnLock.SetBounds((int)(buttonUnLockXRatio * 616), (int)(buttonUnLockYRatio * 194), (int)(buttonUnLockWidthRatio * 616), (int)(buttonUnLockHeightRatio * 194));
            this.labelPwdInfo.Location = new Point((int)(labelPwdInfoX * 616), (int)(labelPwdInfoY * 194));

            // 分栏
            this.splitContainer1 = NewSplit(Orientation.Horizontal);
            this.splitContainer1.Panel1.Controls.Add(this.splitContainerHQ);
            this.splitContainer1.Panel2.Controls.Add(this.panelLock);
            this.splitContainer1.Panel2.Controls.Add(this.tabTMain);
            this.splitContainerAll = NewSplit(Orientation.Vertical);
            this.splitContainerAll.Panel1.Controls.Add(this.splitContainer1);
            this.splitContainerAll.Panel2.Controls.Add(this.panelTrade);
            this.splitContainerAll.Panel2.Controls.Add(this.lbRTBS);
            this.splitContainerAll.Panel2.Resize += this.splitContainerAll_Panel2_Resize;
            this.splitContainerAll.Panel2.Scroll += this.splitContainerAll_Panel2_Scroll;
            this.splitContainer8 = NewSplit(Orientation.Vertical);
            this.splitContainer8.FixedPanel = FixedPanel.Panel1;
            this.splitContainer8.Panel1.Controls.Add(this.panelFirmInfo);
            this.splitContainer8.Panel1.Controls.Add(this.panelMenu);
            this.splitContainer8.Panel2.Controls.Add(this.splitContainerAll);
            this.splitContainer7 = NewSplit(Orientation.Horizontal);
            this.splitContainer7.FixedPanel = FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Panel1.Controls.Add(this.topMenu);
            this.splitContainer7.Panel2.Controls.Add(this.splitContainer8);

            this.MessageInfo = new Label();
            this.MessageInfo.AutoSize = true;
            this.MessageInfo.BackColor = Color.LightYellow;
            this.MessageInfo.BorderStyle = BorderStyle.FixedSingle;
            this.MessageInfo.Visible = false;
            this.helpProvider = new HelpProvider();

            // 右键菜单
            this.toolStripMenuItemSP = NewItem("平仓", this.toolStripMenuItemSP_Click);
            this.toolStripMenuItemXP = NewItem("指定平仓", this.toolStripMenuItemXP_Click);
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripMenuItemStopLoss = NewItem("撤销止损", this.toolStripMenuItemStopLoss_Click);
            this.toolStripMenuItemStopProfit = NewItem("撤销止盈", this.toolStripMenuItemStopProfit_Click);
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripMenuItemRefresh = NewItem("刷新", this.toolStripMenuItemRefresh_Click);
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripMenuItemCancel = NewItem("取消", this.toolStripMenuItemCancel_Click);
            this.contextMenuStripHoldingDetail = new ContextMenuStrip(this.components);
            this.contextMenuStripHoldingDetail.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItemSP, this.toolStripMenuItemXP, this.toolStripSeparator2, this.toolStripMenuItemStopLoss, this.toolStripMenuItemStopProfit,
                this.toolStripSeparator3, this.toolStripMenuItemRefresh, this.toolStripSeparator4, this.toolStripMenuItemCancel });
            this.contextMenuStripHoldingDetail.Closed += this.contextMenuStripHoldingDetail_Closed;
            this.toolStripMenuItemSO = NewItem("市价开仓", this.toolStripMenuItemSO_Click);
            this.toolStripMenuItemSC = NewItem("平仓", this.toolStripMenuItemSC_Click);
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripMenuItemXO = NewItem("限价开仓", this.toolStripMenuItemXO_Click);
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripMenuItemHQCancel = NewItem("取消", this.toolStripMenuItemHQCancel_Click);
            this.contextMenuStripHQ = new ContextMenuStrip(this.components);
            this.contextMenuStripHQ.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItemSO, this.toolStripMenuItemSC, this.toolStripSeparator5, this.toolStripMenuItemXO, this.toolStripSeparator6, this.toolStripMenuItemHQCancel });
            this.toolStripMenuItemWithdrawOrder = NewItem("撤销委托单", this.toolStripMenuItemWithdrawOrder_Click);
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripMenuItemXJRefresh = NewItem("刷新", this.toolStripMenuItemXJRefresh_Click);
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.toolStripMenuItemXJCancel = NewItem("取消", this.toolStripMenuItemXJCancel_Click);
            this.contextMenuStripXJ = new ContextMenuStrip(this.components);
            this.contextMenuStripXJ.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItemWithdrawOrder, this.toolStripSeparator7, this.toolStripMenuItemXJRefresh, this.toolStripSeparator8, this.toolStripMenuItemXJCancel });
            this.contextMenuStripXJ.Closed += this.contextMenuStripXJ_Closed;
            this.NEWToolStripMenuItemYJF9 = NewItem("新建", this.NEWToolStripMenuItemYJF9_Click_1);
            this.MODToolStripMenuItemYJF9 = NewItem("修改", this.MODToolStripMenuItemYJF9_Click);
            this.DELToolStripMenuItemYJF9 = NewItem("删除", this.DELToolStripMenuItemYJF9_Click);
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.ONOFFToolStripMenuItemYJF9 = NewItem("启用/停用", this.ONOFFToolStripMenuItemYJF9_Click);
            this.contextMenuStripF9YJ = new ContextMenuStrip(this.components);
            this.contextMenuStripF9YJ.Items.AddRange(new ToolStripItem[] { this.NEWToolStripMenuItemYJF9, this.MODToolStripMenuItemYJF9, this.DELToolStripMenuItemYJF9, this.toolStripMenuItem2, this.ONOFFToolStripMenuItemYJF9 });
            this.contextMenuStripF9YJ.Closed += this.contextMenuStripF9YJ_Closed;
            this.toolStripMenuItemFirmInfoRefresh = NewItem("刷新", this.toolStripMenuItemFirmInfoRefresh_Click);
            this.contextMenuStripFirmInfo = new ContextMenuStrip(this.components);
            this.contextMenuStripFirmInfo.Items.Add(this.toolStripMenuItemFirmInfoRefresh);
            this.contextMenuStripFirmInfo.Opening += this.contextMenuStripFirmInfo_Opening;
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.toolStripMenuItemF7Refresh = NewItem("刷新", this.toolStripMenuItemF7Refresh_Click);
            this.contextMenuStripF7 = new ContextMenuStrip(this.components);
            this.contextMenuStripF7.Items.Add(this.toolStripMenuItemF7Refresh);
            this.toolStripMenuItemF6SP = NewItem("平仓", this.toolStripMenuItemF6SP_Click);
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.toolStripMenuItemF6Refresh = NewItem("刷新", this.toolStripMenuItemF6Refresh_Click);
            this.contextMenuStripF6 = new ContextMenuStrip(this.components);
            this.contextMenuStripF6.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItemF6SP, this.toolStripMenuItem3, this.toolStripMenuItemF6Refresh });
            this.contextMenuStripF6.Closed += this.contextMenuStripF6_Closed;

            // 窗体
            this.ClientSize = new Size(1000, 680);
            this.Controls.Add(this.splitContainer7);
            this.Controls.Add(this.statusInfo);
            this.Controls.Add(this.toolsBarControl1);
            this.Controls.Add(this.MessageInfo);
            this.KeyPreview = true;
            this.Text = "OTC";
            this.Load += this.TMainForm_Load;
            this.FormClosed += this.TMainForm_FormClosed;
            this.KeyUp += this.TMainForm_KeyUp;
            this.Paint += this.TMainForm_Paint;
            this.Resize += this.TMainForm_Resize;
            this.Shown += this.TMainForm_Shown;
            this.VisibleChanged += this.TMainForm_VisibleChanged;
            this.splitContainer7.Size = new Size(1000, 658);
            this.splitContainer7.SplitterDistance = 28;
            this.splitContainer8.Size = new Size(1000, 626);
            this.splitContainer8.SplitterDistance = 160;
            this.splitContainerAll.Size = new Size(836, 626);
            this.splitContainerAll.SplitterDistance = 636;
            this.panelTrade.Size = new Size(188, 602);
            this.splitContainer1.Size = new Size(636, 626);
            this.splitContainer1.SplitterDistance = 260;
            this.splitContainerHQ.Size = new Size(636, 260);
            this.splitContainerHQ.SplitterDistance = 400;
            this.splitContainerHQ.Panel2Collapsed = true;
            foreach (System.Reflection.FieldInfo field in typeof(TMainForm).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
            {
                object value = field.GetValue(this);
                if (value is Control)
                {
                    ((Control)value).Name = field.Name;
                }
                else if (value is ToolStripItem)
                {
                    ((ToolStripItem)value).Name = field.Name;
                }
            }
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
