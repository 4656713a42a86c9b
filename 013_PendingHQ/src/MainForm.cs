/*
 * Hosts the pending-order quote screen: tab 0 embeds a passed-in quote form, and opening a
 * commodity adds a detail tab with one or two paged grids of pending orders, plus three action
 * tabs. Network queries run on thread-pool workers, which hand their replies to the UI thread
 * through the SynchronizationContext captured in the constructor. The sell-commodity list fills
 * sellCommodityInfosDic and CommoditySnapshotsDic, and the detail tabs rely on both. Grids and
 * side buttons are found through two dictionaries keyed first by commodity ID and then by side, 1
 * for buy and 2 for sell. The paging handlers, the timer tick and QueryPending work together
 * through the shared currentCommodityID and currentBS.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using PendingHQ.SubForm;
using PendingHQ.DataVO;
using OwnDrawControl.Zenvovel.Control.QuoteCard;

namespace PendingHQ
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Form passed to the constructor; MainForm_Load makes it a borderless child that fills
        /// panelHQ. When it is null, nothing is embedded.
        /// </summary>
        private Form HqForm;

        // 在当前线程上创建的SynchronizationContext上下文
        // 用于请求主窗体更新UI
        internal System.Threading.SynchronizationContext synchronizationContext;

        // 键为CommodityID,值为发布会返回的CommodityQueryResultList  //存全局卖品种请求返回的VO
        internal Dictionary<string, QuoteCardDataVO> sellCommodityInfosDic = new Dictionary<string, QuoteCardDataVO>();

        // 键为CommodityID,值为发布会返回的CommodityQueryResultList  //存我的卖品种请求返回的VO
        private Dictionary<string, QuoteCardDataVO> ownCommodityInfosDic = new Dictionary<string, QuoteCardDataVO>();

        // 过滤行情token后,还能加载的商品ID
        private List<string> filterCommodityInfoList = new List<string>();

        // 从配置文件中读取出的自选商品
        private List<string> ownCommodityInfo = new List<string>();

        // 从配置文件中读取出的需要重新打开详情的商品
        private List<string> detailCommodityInfo = new List<string>();

        //所有QuoteCardHQ存储的集合
        private List<QuoteCardHQ> commodityHQs = new List<QuoteCardHQ>();

        //自选QuoteCardHQ存储的集合
        private List<QuoteCardHQ> ownCommodityHQs = new List<QuoteCardHQ>();

        //当前页面添加的商品
        internal string currentCommodityID = string.Empty;

        internal string currentPendCommodityID = string.Empty;
        //当前响应的按钮是买还是卖
        internal short currentBS = (short)2;

        /// <summary>
        /// Set to true at the end of LoadDetailCommodity, so the detail tabs saved in the
        /// configuration are reopened at most once per form.
        /// </summary>
        private bool hasLoadDetailCommodity;//是否加载过持仓保存的详情界面

        private ToolsLibrary.util.IniFile iniFile;

        private bool isDeletText;

        public Hashtable ht_TradeMode;

        public Hashtable ht_Variety;

        /// <summary>
        /// Static, so it is shared by every MainForm instance. GetCommodity sets it before querying
        /// and clears it only when the reply's RetCode is non-zero, so after a zero return code
        /// later calls return at once.
        /// </summary>
        public static bool isGetCommodity;

        //键为商品ID,值为买卖快照时间
        private Dictionary<string, CommoditySnapshots> CommoditySnapshotsDic = new Dictionary<string, CommoditySnapshots>();

        /// <summary>
        /// Commodity ID that DetailClick receives when tab index 2 is clicked;
        /// SetCommodityDetailInfo and AddNewTabPage keep it up to date.
        /// </summary>
        string curCommodity = "";

        /// <summary>
        /// Rebuilt from the ini section on every InitColumnInfo call, so it holds the column layout
        /// of the grid that was created last.
        /// </summary>
        private Dictionary<string, ColItemInfo> dicColumnInfo = new Dictionary<string, ColItemInfo>();

        /// <summary>
        /// Read by AddPendingData: while true it emits full rows, and the first call sets it to
        /// false, so each later call emits only SQ values.
        /// </summary>
        private bool isFirst = true;

        //键为商品ID，值为挂单详情里面的分页控件
        private Dictionary<string, Dictionary<short, OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage>> PendingDetailInfoDic1 = new Dictionary<string, Dictionary<short, OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage>>();

        //键为商品ID，值为挂单详情里面的买入/卖出按钮
        private Dictionary<string, Dictionary<short, Button>> PendingDetailBtnDic = new Dictionary<string, Dictionary<short, Button>>();
        /// <summary>
        /// Raised by PendingSuccess, which passes its sender and arguments on unchanged.
        /// </summary>
        public event PendingHQ.DataVO.InterFace.CommodityInfoEventHander PendingSuccessEvent;

        /// <summary>
        /// The order of the calls matters: Config.InitConfig comes before InitFont because InitFont
        /// reads Config.isBuyEnable; InitFont loads controlStyleDic, which SetControl indexes; and
        /// SetColor loads the SysColors that SetControl copies into the search panel.
        /// </summary>
        public MainForm(Form form, bool isLogoned)
        {
            InitializeComponent();
            this.HqForm = form;

            // Loads the configuration values that are read later in this class, such as
            // isBuyEnable, PerPage, resourceManager and TradeLibrary.
            Config.InitConfig();

            this.InitEvent();
            this.InitFont();
            this.SetColor();
            this.SetControl();
            // Captured on the thread that builds the form. The worker callbacks call Send on it,
            // which blocks the worker until the UI-thread method has returned.
            this.synchronizationContext = System.Threading.SynchronizationContext.Current;
        }
        /// <summary>
        /// 初始化事件事件
        /// </summary>
        private void InitEvent()
        {
            // Selecting is already wired in InitializeComponent. SelectedIndexChanged is wired
            // here, so both handlers run when the user clicks a tab header.
            this.tabControlHQ.SelectedIndexChanged += new EventHandler(tabControlHQ_SelectedIndexChanged);

            this.timerRefreshSellCom.Tick += new EventHandler(timerRefreshSellCom_Tick);
            this.pnlSearchBtn.MouseEnter += new EventHandler(pnlSearchBtn_MouseEnter);
            this.pnlSearchBtn.MouseLeave += new EventHandler(pnlSearchBtn_MouseLeave);
            // GotFocus rather than Enter is used, so the placeholder is cleared however the box
            // gets focus.
            this.tbSearch.GotFocus += new EventHandler(tbSearch_Enter);
            this.tbSearch.MouseUp += new MouseEventHandler(tbSearch_MouseUp);
            this.tbSearch.TextChanged += new EventHandler(tbSearch_TextChanged);

            // The detail timer ticks every 1000 ms. QueryPending and detail-tab selection start
            // it, and selecting tab 0 stops it.
            this.timerRefreshPending.Tick += new EventHandler(timerRefreshPending_Tick);

            // The refresh and tab-close delegates are attached only once the form has first been
            // shown.
            this.Shown += new EventHandler(MainForm_Shown);

            // InitializeComponent also subscribes MainForm_SizeChanged, so with this line the
            // handler runs twice for each size change.
            this.SizeChanged += new EventHandler(MainForm_SizeChanged);
        }

        /// <summary>
        /// 初始化字体
        /// </summary>
        private void InitFont()
        {
            // Any exception in font setup is caught and ignored. The fonts and scale factors set
            // before the failing step are kept, and the steps after it are skipped.
            try
            {
                // The layout XML depends on whether buying is enabled; the file ending in "All"
                // holds the layout that has buy-side elements.
                if (Config.isBuyEnable)
                {
                    FormStyleConfig.controlStyleDic = ToolsLibrary.Handle.ControlsConfig.GetControlInfo("Modules/PENDModule/Config/PendingControlConfigAll.xml");
                }
                else
                {
                    FormStyleConfig.controlStyleDic = ToolsLibrary.Handle.ControlsConfig.GetControlInfo("Modules/PENDModule/Config/PendingControlConfig.xml");
                }

                // The Graphics from CreateGraphics lets SysFont.GetFont size each font for this
                // form's device.
                Graphics g = this.CreateGraphics();

                FormStyleConfig.QueryFont = ToolsLibrary.Handle.SysFont.GetFont(ToolsLibrary.Enum.EFontSize.QuerySize, FontStyle.Regular, g);

                FormStyleConfig.FirmFont = ToolsLibrary.Handle.SysFont.GetFont(ToolsLibrary.Enum.EFontSize.FirmSize, FontStyle.Regular, g);

                FormStyleConfig.TitleFont = ToolsLibrary.Handle.SysFont.GetFont(ToolsLibrary.Enum.EFontSize.TitleSize, FontStyle.Regular, g);

                // Each font gets a lower limit: title fonts of 10 or less become 11, query fonts
                // of 11 or less become 12, and firm fonts of 12 or less become 13. The new title
                // font takes the query font's name, style and unit. For example, a 9-point title
                // becomes an 11-point title.
                if (FormStyleConfig.TitleFont.Size <= 10)
                {
                    FormStyleConfig.TitleFont = new Font(FormStyleConfig.QueryFont.Name, 11f, FormStyleConfig.QueryFont.Style, FormStyleConfig.QueryFont.Unit);
                }
                if (FormStyleConfig.QueryFont.Size <= 11)
                {
                    FormStyleConfig.QueryFont = new Font(FormStyleConfig.QueryFont.Name, 12f, FormStyleConfig.QueryFont.Style, FormStyleConfig.QueryFont.Unit);
                }
                if (FormStyleConfig.FirmFont.Size <= 12)
                {
                    FormStyleConfig.FirmFont = new Font(FormStyleConfig.FirmFont.Name, 13f, FormStyleConfig.FirmFont.Style, FormStyleConfig.FirmFont.Unit);
                }
                // The scale factors divide the font size by a base size, 18 for query and 16 for
                // firm, and then by the control layout scale. Font.Size is a float, so this is
                // float division. Example: a firm font of 13 with controlScaleX of 1 gives 13/16 =
                // 0.8125, which SetBtn and SetPendingCard multiply into configured widths.
                FormStyleConfig.queryFontScaleX = (FormStyleConfig.QueryFont.Size / 18) / ToolsLibrary.Handle.ControlLayout.controlScaleX;
                FormStyleConfig.firmFontScaleY = (FormStyleConfig.FirmFont.Size / 16) / ToolsLibrary.Handle.ControlLayout.controlScaleY;
                FormStyleConfig.firmFontScaleX = (FormStyleConfig.FirmFont.Size / 16) / ToolsLibrary.Handle.ControlLayout.controlScaleX;
                // The form uses the firm font as its default. The search box gets the title font,
                // which changes its height, and SetControl uses that height.
                this.Font = FormStyleConfig.FirmFont;
                this.tbSearch.Font = FormStyleConfig.TitleFont;

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 换肤
        /// </summary>
        private void SetColor()
        {
            // The palette is loaded from Color.xml before any SysColors value is read, because
            // every later colour assignment in this class comes from it.
            ToolsLibrary.Handle.SysColors.InitColors(ToolsLibrary.XmlUtil.XmlParse.GetXmlFullPath("Modules/PENDModule/Config/Color.xml"));

            this.ForeColor = ToolsLibrary.Handle.SysColors.ForeColor;
            this.BackColor = ToolsLibrary.Handle.SysColors.BackColor;

            // Tab header colours come from the shared ControlColorSet helper. The search box is
            // then matched to the tab-page background.
            PendingHQ.ControlColorSet.SetColor(this.tabControlHQ);
            this.tbSearch.BackColor = ToolsLibrary.Handle.SysColors.TabPageBackColor;
            this.tbSearch.ForeColor = ToolsLibrary.Handle.SysColors.ForeColor;
        }

        /// <summary>
        /// 设置控件
        /// </summary>
        private void SetControl()
        {
            // Only the top padding is configured. The tab header height adds TabSplit, which is 0
            // in the designer, to the configured height.
            this.Padding = new Padding(0, FormStyleConfig.controlStyleDic["MainForm"]["Padding"].Y, 0, 0);
            this.tabControlHQ.ItemSize = new Size(FormStyleConfig.controlStyleDic["Pending"]["TabHeaderHeight"].Width,
                                                  FormStyleConfig.controlStyleDic["Pending"]["TabHeaderHeight"].Height + this.tabControlHQ.TabSplit);
            this.tabControlHQ.Padding = new Point(FormStyleConfig.controlStyleDic["Pending"]["TabHeaderPadding"].X,
                                                  FormStyleConfig.controlStyleDic["Pending"]["TabHeaderPadding"].Y);

            #region 搜索界面

            // With this anchor the search panel follows the right edge when the form is resized.
            // Its X puts its right edge on the tab control's right edge; for example, a tab
            // control 953 wide at X 0 and a panel 180 wide give X 773.
            this.pnlSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pnlSearch.Size = new Size(FormStyleConfig.controlStyleDic["Search"]["pnlSearch"].Width,
                                           FormStyleConfig.controlStyleDic["Search"]["pnlSearch"].Height);
            this.pnlSearch.Location = new Point(this.tabControlHQ.Location.X + this.tabControlHQ.Width - this.pnlSearch.Width,
                                                FormStyleConfig.controlStyleDic["Search"]["Search"].Y);
            this.pnlSearch.Padding = new Padding(10, 0, 0, 5);
            this.pnlSearch.BackColor = ToolsLibrary.Handle.SysColors.TabPageBackColor;
            // The text box is centred vertically in the panel. Its width leaves room for a square
            // button whose side equals the text box height. Example: panel width 180, box height
            // 19, left padding 10 and right padding 0 give a width of 151.
            this.tbSearch.Location = new Point(this.pnlSearch.Padding.Left, (this.pnlSearch.Height - this.tbSearch.Height) / 2);
            this.tbSearch.Width = this.pnlSearch.Width - this.tbSearch.Height - this.pnlSearch.Padding.Left - this.pnlSearch.Padding.Right;
            this.tbSearch.BackColor = this.pnlSearch.BackColor;
            // The button sits right after the text box's width, at the same Y, as a square as tall
            // as the box.
            this.pnlSearchBtn.Location = new Point(this.tbSearch.Width, this.tbSearch.Location.Y);
            this.pnlSearchBtn.Size = new System.Drawing.Size(this.tbSearch.Height, this.tbSearch.Height);
            this.pnlSearchBtn.BackColor = this.pnlSearch.BackColor;
            // new Bitmap copies the resource image, so each control owns its own image instance.
            this.pnlSearchBtn.BackgroundImage = new Bitmap(Config.resourceManager.GetObject("SearchBtn") as Image);
            this.pnlSearch.BringToFront();

            #endregion

            #region 刷新界面

            // The refresh overlay's size, tip width, label position and button geometry all come
            // from the Refresh section of the layout configuration.
            this.refresh.Size = new Size(FormStyleConfig.controlStyleDic["Refresh"]["refresh"].Width,
                                            FormStyleConfig.controlStyleDic["Refresh"]["refresh"].Height);
            this.refresh.pbTip.Width = FormStyleConfig.controlStyleDic["Refresh"]["picInfo"].Width;
            this.refresh.lbInfo.Location = new Point(FormStyleConfig.controlStyleDic["Refresh"]["lbInfo"].X,
                                                    FormStyleConfig.controlStyleDic["Refresh"]["lbInfo"].Y);
            this.refresh.picRefresh.Location = new Point(FormStyleConfig.controlStyleDic["Refresh"]["btnInfo"].X,
                                                        FormStyleConfig.controlStyleDic["Refresh"]["btnInfo"].Y);
            this.refresh.picRefresh.Size = new Size(FormStyleConfig.controlStyleDic["Refresh"]["btnInfo"].Width,
                                                    FormStyleConfig.controlStyleDic["Refresh"]["btnInfo"].Height);
            this.refresh.pbTip.BackgroundImage = new Bitmap(Config.resourceManager.GetObject("PendingRefresh") as Image);
            this.refresh.pbTip.BackgroundImageLayout = ImageLayout.Zoom;
            this.refresh.picRefresh.BackgroundImage = new Bitmap(Config.resourceManager.GetObject("PendingRefreshBtn") as Image);
            this.refresh.picRefresh.BackgroundImageLayout = ImageLayout.Zoom;

            /*********************addOwnCommodity界面 begin  */
            this.addOwnCommodity.Size = new Size(FormStyleConfig.controlStyleDic["Refresh"]["refresh"].Width,
                                           FormStyleConfig.controlStyleDic["Refresh"]["refresh"].Height);
            // addOwnCommodity uses the same Refresh-section geometry as the refresh overlay and
            // differs only in its images. It is a field initializer, so it exists before the
            // constructor body reaches this point.
            this.addOwnCommodity.pbTip.Width = FormStyleConfig.controlStyleDic["Refresh"]["picInfo"].Width;
            this.addOwnCommodity.lbInfo.Location = new Point(FormStyleConfig.controlStyleDic["Refresh"]["lbInfo"].X,
                                                    FormStyleConfig.controlStyleDic["Refresh"]["lbInfo"].Y);
            this.addOwnCommodity.picRefresh.Location = new Point(FormStyleConfig.controlStyleDic["Refresh"]["btnInfo"].X,
                                                        FormStyleConfig.controlStyleDic["Refresh"]["btnInfo"].Y);
            this.addOwnCommodity.picRefresh.Size = new Size(FormStyleConfig.controlStyleDic["Refresh"]["btnInfo"].Width,
                                                    FormStyleConfig.controlStyleDic["Refresh"]["btnInfo"].Height);
            this.addOwnCommodity.pbTip.BackgroundImage = new Bitmap(Config.resourceManager.GetObject("PendingAddOwn") as Image);
            this.addOwnCommodity.pbTip.BackgroundImageLayout = ImageLayout.Zoom;
            this.addOwnCommodity.picRefresh.BackgroundImage = new Bitmap(Config.resourceManager.GetObject("PendingAddOwnBtn") as Image);
            this.addOwnCommodity.picRefresh.BackgroundImageLayout = ImageLayout.Zoom;

            /*********************addOwnCommodity界面 end  */
            #endregion
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public void RefreshDelegate()
        {
            // Runs the tab-change handler directly with a null EventArgs, repeating the timer and
            // loading-circle logic for the tab that is selected now. Shown attaches it to
            // refresh.refreshDelegate.
            tabControlHQ_SelectedIndexChanged(this.tabControlHQ, null);
        }//第一个页面刷新

        /// <summary>
        /// 添加自选
        /// </summary>
        public void AddOwnCommodity()
        {
            // Setting SelectedIndex raises SelectedIndexChanged only when the index actually
            // changes, so this does nothing visible when tab 0 is already selected.
            this.tabControlHQ.SelectedIndex = 0;
        }//第一个页面添加自选


        /// <summary>
        /// TabPage关闭的回调函数
        /// </summary>
        /// <param name="name"></param>
        public void CloseDelegate(string name)
        {
            // The argument is the closed tab's name, which AddNewTabPage sets to the commodity ID.
            // Removing it here keeps a closed tab out of the list that WriteDetailCommodity saves.
            if (detailCommodityInfo.Contains(name))
            {
                detailCommodityInfo.Remove(name);
            }
            // Both snapshots go back to "0", so the next request for this commodity sends "0" as
            // ST instead of the last reply's SnapshotsTime.
            if (CommoditySnapshotsDic.ContainsKey(name))
            {
                CommoditySnapshotsDic[name].BuySnapshots = "0";
                CommoditySnapshotsDic[name].SellSnapshots = "0";
            }
        }

        /// <summary>
        /// 设置商品详情
        /// </summary>
        /// <param name="CommodityID"></param>
        public void SetCommodityDetailInfo(string CommodityID)
        {
            // Only the segment after the first underscore is used as the commodity ID; for example
            // "X_1001" gives "1001". The argument must contain an underscore, because separStr[1]
            // is read.
            string[] separStr = CommodityID.Split('_');
            // Callers are expected to pass a non-empty ID; an empty string skips the whole block.
            if (sellCommodityInfosDic != null && CommodityID != "")
            {
                curCommodity = separStr[1];
                // The sell-list query is only queued here. The lookup below runs before it
                // completes, so while the dictionary is empty this call opens no tab.
                if (sellCommodityInfosDic.Count == 0)
                {
                    WaitCallback callback = new WaitCallback(QuerySellCommodityInfoCallback);
                    ThreadPool.QueueUserWorkItem(callback);
                }

                // The tab title is the name cached from the sell-list reply. IDs that are not in
                // that reply open nothing.
                if (sellCommodityInfosDic.ContainsKey(separStr[1]))
                {
                    QuoteCardDataVO qdvo = sellCommodityInfosDic[separStr[1]];
                    string CommodityName = qdvo.CommodityName;
                    CommodityDetailInfo(separStr[1], CommodityName);
                }
            }
        }

        /// <summary>
        /// 打开商品详情界面
        /// </summary>
        /// <param name="CommodityID"></param>
        /// <param name="CommodityName"></param>
        private void CommodityDetailInfo(string CommodityID, string CommodityName)
        {
            // isNew is set to true when a page with this name already exists, and in that case the
            // page is reused, not added.
            bool isNew = false;
            int SelectedTabIndex = 0;
            currentCommodityID = CommodityID;

            currentPendCommodityID = CommodityID;

            //保留两个页面，只显示添加的当前商品的页面
            if (this.tabControlHQ.TabPages.Count > 1)
            {
                // These four removals expect the five-page layout built by AddNewTabPage: tab 0,
                // the commodity page and the three action tabs. After them only tab 0 is left, so
                // a single commodity tab is open at any time.
                this.tabControlHQ.TabPages.RemoveAt(1);
                this.tabControlHQ.TabPages.RemoveAt(1);
                this.tabControlHQ.TabPages.RemoveAt(1);
                this.tabControlHQ.TabPages.RemoveAt(1);
            }

            // Tab pages are matched by Name, which AddNewTabPage sets to the commodity ID.
            foreach (TabPage tabPage in this.tabControlHQ.TabPages)
            {
                if (tabPage.Name == CommodityID)
                {
                    isNew = true;
                    SelectedTabIndex = this.tabControlHQ.TabPages.IndexOf(tabPage);
                    break;
                }
            }

            //如果已存在不重复增加商品ID
            if (!isNew)
            {
                // Added to the reopen list before the page is built, so WriteDetailCommodity can
                // save it.
                detailCommodityInfo.Add(CommodityID);

                AddNewTabPage(CommodityID, CommodityName);
                // After AddNewTabPage adds the commodity page and any missing action tabs, a
                // control that started with only tab 0 has 5 pages, and 5 − 4 gives index 1, the
                // commodity page. With any other count, the second-last index is used.
                if (this.tabControlHQ.TabPages.Count == 5)
                {
                    SelectedTabIndex = this.tabControlHQ.TabPages.Count - 4;
                }
                else
                {
                    SelectedTabIndex = this.tabControlHQ.TabPages.Count - 2;
                }

                // This indexer needs an entry for the ID. UpdateCommodityInfo creates one for
                // every commodity in the first sell-list reply.
                CommoditySnapshotsDic[currentCommodityID].BuySnapshots = "0";
                CommoditySnapshotsDic[currentCommodityID].SellSnapshots = "0";
            }
            // Selecting the page runs tabControlHQ_SelectedIndexChanged, which sets
            // currentCommodityID from the page name and starts the detail timer.
            this.tabControlHQ.SelectedIndex = SelectedTabIndex;
            this.tabControlHQ.LastIndex = this.tabControlHQ.SelectedIndex;

        }

        /// <summary>
        /// 添加新TabPage
        /// </summary>
        /// <param name="commodityID"></param>
        /// <param name="commodityName"></param>
        private void AddNewTabPage(string commodityID, string commodityName)
        {
            // Page Name is the commodity ID, and CommodityDetailInfo and
            // tabControlHQ_SelectedIndexChanged look the page up by it.
            TabPage tabPage = new TabPage();
            tabPage.Padding = new Padding(0, 10, 0, 0); ;
            tabPage.BackColor = ToolsLibrary.Handle.SysColors.BackColor;
            tabPage.Name = commodityID;
            tabPage.Text = commodityName;//设置Tab标题
            // With buying enabled the page gets a buy grid and a sell grid, each in its own group
            // box. Otherwise it gets a single sell grid that fills the page.
            if (Config.isBuyEnable)
            {
                // SetBtn's state argument picks the text and position: 2 gives the sell/detail
                // button and 1 gives the buy button.
                Button btnSell = new Button();
                SetBtn(btnSell, 2);


                Button btnBuy = new Button();
                SetBtn(btnBuy, 1);

                // The group box names are what MainForm_SizeChanged matches on when it lays the
                // boxes out again.
                GroupBox gbBuy = new GroupBox();
                gbBuy.Name = "buyDetailInfo";
                gbBuy.Text = "买挂单";

                GroupBox gbSell = new GroupBox();
                gbSell.Name = "sellDetailInfo";
                gbSell.Text = "卖挂单";

                //买详情
                OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage dgvPageDetailInfoBuy = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage();
                // Each grid gets its side (1 or 2) in SetDgvStyle, a click handler for its side,
                // and a per-page handler that resets that side's snapshot.
                dgvPageDetailInfoBuy.Dock = DockStyle.Fill;
                DataGridViewHandle.SetDgvStyle(dgvPageDetailInfoBuy, this, 1);
                dgvPageDetailInfoBuy.dgvDefine.CellMouseClick += new DataGridViewCellMouseEventHandler(dgvDefine_CellMouseClick);
                dgvPageDetailInfoBuy.perPageRemember += new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage.PerPageRemember(PerPageRemember);
                InitColumnInfo(dgvPageDetailInfoBuy);
                gbBuy.Controls.Add(dgvPageDetailInfoBuy);

                //卖详情
                OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage dgvPageDetailInfoSell = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage();
                // The sell grid uses the sell click and per-page handlers, so clicks and page-size
                // changes affect side 2.
                dgvPageDetailInfoSell.Dock = DockStyle.Fill;
                DataGridViewHandle.SetDgvStyle(dgvPageDetailInfoSell, this, 2);
                dgvPageDetailInfoSell.dgvDefine.CellMouseClick += new DataGridViewCellMouseEventHandler(dgvDefineSell_CellMouseClick);
                dgvPageDetailInfoSell.perPageRemember += new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage.PerPageRemember(PerPageRememberSell);
                InitColumnInfo(dgvPageDetailInfoSell);
                gbSell.Controls.Add(dgvPageDetailInfoSell);

                tabPage.Controls.Add(gbBuy);
                tabPage.Controls.Add(gbSell);

                // The page is added to the tab control before the boxes are sized, because their
                // sizes come from the page's width and height. Example: a page 951 wide makes each
                // box 470 wide, and the sell box starts at X 485.
                tabControlHQ.TabPages.Add(tabPage);

                // The buy box is aligned with the configured X of the buy/sell button.
                gbBuy.Location = new Point(btnSell.Location.X, 0);
                gbBuy.Size = new Size((tabPage.Width / 2) - 5, tabPage.Height - gbBuy.Location.Y);
                gbBuy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;

                gbSell.Location = new Point((tabPage.Width / 2) + 10, 0);
                gbSell.Size = new Size((tabPage.Width / 2) - 5, tabPage.Height - gbSell.Location.Y);
                gbSell.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;

                // When a commodity is opened again, the stored grids are replaced, so paging and
                // replies reach the controls that are shown now.
                if (PendingDetailInfoDic1.ContainsKey(commodityID))
                {
                    PendingDetailInfoDic1[commodityID][1] = dgvPageDetailInfoBuy;
                    PendingDetailInfoDic1[commodityID][2] = dgvPageDetailInfoSell;
                }
                else
                {
                    Dictionary<short, OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage> pagingDic = new Dictionary<short, OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage>();
                    pagingDic.Add((short)1, dgvPageDetailInfoBuy);
                    pagingDic.Add((short)2, dgvPageDetailInfoSell);
                    PendingDetailInfoDic1.Add(commodityID, pagingDic);
                }

                // The buttons are stored under the same side keys as the grids, so btn_MouseClick
                // and the tab-change handler can pair them.
                if (PendingDetailBtnDic.ContainsKey(commodityID))
                {
                    PendingDetailBtnDic[commodityID][1] = btnBuy;
                    PendingDetailBtnDic[commodityID][2] = btnSell;
                }
                else
                {
                    Dictionary<short, Button> btnDic = new Dictionary<short, Button>();
                    btnDic.Add((short)1, btnBuy);
                    btnDic.Add((short)2, btnSell);
                    PendingDetailBtnDic.Add(commodityID, btnDic);
                }
            }
            else
            {
                //只卖详情
                OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage dgvPageDetailInfo = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage();
                // Without buying, one sell-styled grid fills the page.
                dgvPageDetailInfo.Dock = DockStyle.Fill;
                DataGridViewHandle.SetDgvStyle(dgvPageDetailInfo, this, 2);
                dgvPageDetailInfo.dgvDefine.CellMouseClick += new DataGridViewCellMouseEventHandler(dgvDefineSell_CellMouseClick);
                dgvPageDetailInfo.perPageRemember += new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage.PerPageRemember(PerPageRememberSell);
                InitColumnInfo(dgvPageDetailInfo);
                tabPage.Controls.Add(dgvPageDetailInfo);

                tabControlHQ.TabPages.Add(tabPage);

                if (PendingDetailInfoDic1.ContainsKey(commodityID))
                {
                    // The single grid is stored under currentBS, the side set last by a paging
                    // handler, which is 2 by default.
                    PendingDetailInfoDic1[commodityID][currentBS] = dgvPageDetailInfo;
                }
                else
                {
                    Dictionary<short, OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage> pagingDic = new Dictionary<short, OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage>();
                    pagingDic.Add(currentBS, dgvPageDetailInfo);
                    PendingDetailInfoDic1.Add(commodityID, pagingDic);
                }
            }

            // Each action tab is created once and kept while commodity pages come and go.
            // tabControlHQ_Selecting cancels selection at indices 2, 3 and 4, so these tabs act as
            // buttons.
            if (!tabControlHQ.TabPages.ContainsKey("commodityInfo"))
            {
                TabPage tpComInfo = new TabPage();
                tpComInfo.Padding = new Padding(0, 10, 0, 0); ;
                tpComInfo.BackColor = ToolsLibrary.Handle.SysColors.BackColor;
                tpComInfo.Name = "commodityInfo";
                tpComInfo.Text = "商品详情";//设置Tab标题
                tabControlHQ.TabPages.Add(tpComInfo);
                tabControlHQ.SelectedIndex = 1;
            }

            if (!tabControlHQ.TabPages.ContainsKey("goBuyDetailInfo"))
            {
                TabPage tpGoBuyDetailinfo = new TabPage();
                tpGoBuyDetailinfo.Padding = new Padding(0, 10, 0, 0); ;
                tpGoBuyDetailinfo.BackColor = ToolsLibrary.Handle.SysColors.BackColor;
                tpGoBuyDetailinfo.Name = "goBuyDetailInfo";
                tpGoBuyDetailinfo.Text = "去挂买单";//设置Tab标题
                tabControlHQ.TabPages.Add(tpGoBuyDetailinfo);
                tabControlHQ.SelectedIndex = 1;
            }

            if (!tabControlHQ.TabPages.ContainsKey("goSellDetailInfo"))
            {
                TabPage tpGoSellDetailinfo = new TabPage();
                tpGoSellDetailinfo.Padding = new Padding(0, 10, 0, 0); ;
                tpGoSellDetailinfo.BackColor = ToolsLibrary.Handle.SysColors.BackColor;
                tpGoSellDetailinfo.Name = "goSellDetailInfo";
                tpGoSellDetailinfo.Text = "去挂卖单";//设置Tab标题
                tabControlHQ.TabPages.Add(tpGoSellDetailinfo);
                tabControlHQ.SelectedIndex = 1;
            }

            // DetailClick uses this ID when the details action tab is clicked.
            curCommodity = commodityID;
        }

        /// <summary>
        /// 设置买卖详情按钮样式
        /// </summary>
        /// <param name="btn">按钮</param>
        /// <param name="state">当前按钮是买还是卖（1，买，2卖）</param>
        private void SetBtn(Button btn, short state)
        {
            // Flat, borderless and transparent styling lets the stretched background image stand
            // in for the button face. btn_MouseClick swaps that image to show which side is
            // chosen.
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btn.BackColor = Color.Transparent;
            btn.BackgroundImage = new Bitmap(Config.resourceManager.GetObject("btnBuySell") as Image);
            btn.BackgroundImageLayout = ImageLayout.Stretch;
            btn.MouseClick += new MouseEventHandler(btn_MouseClick);
            btn.ForeColor = ToolsLibrary.Handle.SysColors.ForeColor;
            btn.Font = FormStyleConfig.FirmFont;

            // The buy button is placed one scaled width to the right of the configured X. Example:
            // X 10, width 80 and scale 0.8125 give X 75 and width 65. Both width and height are
            // multiplied by firmFontScaleX.
            if (state == 1)
            {
                btn.Text = "买挂单";
                btn.Location = new Point((int)((FormStyleConfig.controlStyleDic["PendingDetail"]["btnBuySell"].X + (FormStyleConfig.controlStyleDic["PendingDetail"]["btnBuySell"].Width * FormStyleConfig.firmFontScaleX))), FormStyleConfig.controlStyleDic["PendingDetail"]["btnBuySell"].Y);
                btn.Size = new Size((int)(FormStyleConfig.controlStyleDic["PendingDetail"]["btnBuySell"].Width * FormStyleConfig.firmFontScaleX), (int)(FormStyleConfig.controlStyleDic["PendingDetail"]["btnBuySell"].Height * FormStyleConfig.firmFontScaleX));
            }
            else
            {
                btn.Text = "挂单详情";
                btn.Location = new Point(FormStyleConfig.controlStyleDic["PendingDetail"]["btnBuySell"].X, FormStyleConfig.controlStyleDic["PendingDetail"]["btnBuySell"].Y);
                btn.Size = new Size((int)(FormStyleConfig.controlStyleDic["PendingDetail"]["btnBuySell"].Width * FormStyleConfig.firmFontScaleX), (int)(FormStyleConfig.controlStyleDic["PendingDetail"]["btnBuySell"].Height * FormStyleConfig.firmFontScaleX));
            }
            // AutoSize is set last, so the button can still grow past the computed size to fit its
            // text and font.
            btn.AutoSize = true;
        }

        /// <summary>
        /// 买卖详情按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_MouseClick(object sender, MouseEventArgs e)
        {
            // Works on currentCommodityID, so it expects the clicked button to belong to the
            // commodity page that is open.
            Button btn = sender as Button;
            if (btn == null)
            {
                return;
            }
            // The side is recognised by the text SetBtn gave the state-1 button, and any other
            // text counts as sell. Changing that text in SetBtn would break this match.
            if (btn.Text == "买挂单")
            {
                currentBS = 1;
                btn.BackgroundImage = new Bitmap(Config.resourceManager.GetObject("btnBuySellSelected") as Image);
                PendingDetailBtnDic[currentCommodityID][2].BackgroundImage = new Bitmap(Config.resourceManager.GetObject("btnBuySell") as Image);
                PendingDetailInfoDic1[currentCommodityID][1].BringToFront();

                // A TabIndex of 1 marks the chosen side. When the user comes back to this page,
                // tabControlHQ_SelectedIndexChanged reads it to restore currentBS and the grid in
                // front.
                PendingDetailBtnDic[currentCommodityID][1].TabIndex = 1;
                PendingDetailBtnDic[currentCommodityID][2].TabIndex = 2;
            }
            else
            {
                currentBS = 2;
                btn.BackgroundImage = new Bitmap(Config.resourceManager.GetObject("btnBuySellSelected") as Image);
                PendingDetailBtnDic[currentCommodityID][1].BackgroundImage = new Bitmap(Config.resourceManager.GetObject("btnBuySell") as Image);
                PendingDetailInfoDic1[currentCommodityID][2].BringToFront();

                PendingDetailBtnDic[currentCommodityID][1].TabIndex = 2;
                PendingDetailBtnDic[currentCommodityID][2].TabIndex = 1;
            }
        }

        /// <summary>
        /// 设置商品详情界面datagridview的列信息
        /// </summary>
        /// <param name="dgv">商品详情中的分页页面</param>
        private void InitColumnInfo(OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage dgv)
        {
            // Any failure is caught and ignored, which leaves the grid with the columns it had
            // before.
            try
            {
                // The ini file is reopened and parsed for every grid. All keys of the
                // PendingCommodityInfo section become the column definitions.
                iniFile = new ToolsLibrary.util.IniFile(string.Format("{0}{1}", ToolsLibrary.XmlUtil.XmlParse.GetXmlFullPath("Modules/PENDModule/Config/IssueItems/"), "PendingCommodityInfo.ini"));
                Dictionary<string, string> dicTemp = iniFile.GetAllKeyValue("PendingCommodityInfo");
                dicColumnInfo = DataGridViewHandle.GetDataGridViewColumnInfo(dicTemp);
                DataGridViewHandle.InitDataGridViewColumn(dgv.dgvDefine, dicColumnInfo);
            }
            catch (Exception ex)
            {

            }
        }

        #region 商品详情表格命令按钮

        /// <summary>
        /// Each paging button pair sets currentBS to its side and then calls one shared routine, so
        /// the timer and later queries keep using the last side paged.
        /// </summary>
        internal void btnFirstPage_Click(object sender, EventArgs e)
        {
            currentBS = 1;
            SetFirstPage();
        }
        internal void btnFirstPageSell_Click(object sender, EventArgs e)
        {
            currentBS = 2;
            SetFirstPage();
        }
        /// <summary>
        /// Every paging routine resets the side's snapshot to "0" first. The page-size handlers and
        /// the tab-close callback also reset it.
        /// </summary>
        private void SetFirstPage()
        {
            if (currentBS == 1)
            {
                CommoditySnapshotsDic[currentCommodityID].BuySnapshots = "0";
            }
            else
            {
                CommoditySnapshotsDic[currentCommodityID].SellSnapshots = "0";
            }

            // Page 1 is set before the query, because DataQuerys computes the row range from
            // PageIndex.
            PendingDetailInfoDic1[currentCommodityID][currentBS].PageIndex = 1;
            // The paging buttons stay disabled until QueryPending calls EnableBtn for that side.
            PendingDetailInfoDic1[currentCommodityID][currentBS].DisableBtn();
            DataQuerys(currentBS);
        }

        /// <summary>
        /// 上一页（1买，2卖）
        /// </summary>
        internal void btnLastPage_Click(object sender, EventArgs e)
        {
            currentBS = 1;
            SetLastPage();
        }
        internal void btnLastPageSell_Click(object sender, EventArgs e)
        {
            currentBS = 2;
            SetLastPage();
        }
        /// <summary>
        /// Goes back one page. The index never drops below 1; for example page 1 becomes 0 and is
        /// set back to 1.
        /// </summary>
        private void SetLastPage()
        {
            if (currentBS == 1)
            {
                CommoditySnapshotsDic[currentCommodityID].BuySnapshots = "0";
            }
            else
            {
                CommoditySnapshotsDic[currentCommodityID].SellSnapshots = "0";
            }

            // PageIndex is decremented before the check, so the clamp covers the case where the
            // grid is already on the first page.
            PendingDetailInfoDic1[currentCommodityID][currentBS].PageIndex--;
            if (PendingDetailInfoDic1[currentCommodityID][currentBS].PageIndex <= 0)
            {
                PendingDetailInfoDic1[currentCommodityID][currentBS].PageIndex = 1;
            }

            PendingDetailInfoDic1[currentCommodityID][currentBS].DisableBtn();
            DataQuerys(currentBS);
        }

        /// <summary>
        /// 下一页
        /// </summary>
        internal void btnNextPage_Click(object sender, EventArgs e)
        {
            currentBS = 1;
            SetNextPage();
        }
        internal void btnNextPageSell_Click(object sender, EventArgs e)
        {
            currentBS = 2;
            SetNextPage();
        }
        /// <summary>
        /// Goes forward one page, capped at PageCount; for example with 3 pages, page 3 becomes 4
        /// and is set back to 3.
        /// </summary>
        private void SetNextPage()
        {
            if (currentBS == 1)
            {
                CommoditySnapshotsDic[currentCommodityID].BuySnapshots = "0";
            }
            else
            {
                CommoditySnapshotsDic[currentCommodityID].SellSnapshots = "0";
            }

            // PageCount comes from the grid's own state, which QueryPending updates through
            // TotalCount.
            PendingDetailInfoDic1[currentCommodityID][currentBS].PageIndex++;
            if (PendingDetailInfoDic1[currentCommodityID][currentBS].PageIndex > PendingDetailInfoDic1[currentCommodityID][currentBS].PageCount)
            {
                PendingDetailInfoDic1[currentCommodityID][currentBS].PageIndex = PendingDetailInfoDic1[currentCommodityID][currentBS].PageCount;
            }

            PendingDetailInfoDic1[currentCommodityID][currentBS].DisableBtn();
            DataQuerys(currentBS);
        }

        /// <summary>
        /// 尾页
        /// </summary>
        internal void btnEndPage_Click(object sender, EventArgs e)
        {
            currentBS = 1;
            SetEndPage();
        }
        internal void btnEndPageSell_Click(object sender, EventArgs e)
        {
            currentBS = 2;
            SetEndPage();
        }
        /// <summary>
        /// Jumps straight to PageCount, the last page the grid currently knows of.
        /// </summary>
        private void SetEndPage()
        {
            if (currentBS == 1)
            {
                CommoditySnapshotsDic[currentCommodityID].BuySnapshots = "0";
            }
            else
            {
                CommoditySnapshotsDic[currentCommodityID].SellSnapshots = "0";
            }

            // When PageCount is 0 the index becomes 0.
            PendingDetailInfoDic1[currentCommodityID][currentBS].PageIndex = PendingDetailInfoDic1[currentCommodityID][currentBS].PageCount;
            PendingDetailInfoDic1[currentCommodityID][currentBS].DisableBtn();
            DataQuerys(currentBS);
        }

        /// <summary>
        /// 跳转
        /// </summary>
        internal void btnGo_Click(object sender, EventArgs e)
        {
            currentBS = 1;
            SetGo();
        }
        internal void btnGoSell_Click(object sender, EventArgs e)
        {
            currentBS = 2;
            SetGo();
        }
        /// <summary>
        /// The typed page number is converted with StrToLong and used without the clamping that the
        /// other paging routines apply.
        /// </summary>
        private void SetGo()
        {
            if (currentBS == 1)
            {
                CommoditySnapshotsDic[currentCommodityID].BuySnapshots = "0";
            }
            else
            {
                CommoditySnapshotsDic[currentCommodityID].SellSnapshots = "0";
            }

            // SearchPage holds the number typed in the grid's page box.
            PendingDetailInfoDic1[currentCommodityID][currentBS].PageIndex = ToolsLibrary.util.Tools.StrToLong(PendingDetailInfoDic1[currentCommodityID][currentBS].SearchPage);
            PendingDetailInfoDic1[currentCommodityID][currentBS].DisableBtn();
            DataQuerys(currentBS);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="page"></param>
        internal void Search(long page)
        {
            // Search works on the buy grid and SearchSell on the sell grid; neither one changes
            // currentBS.
            short buySell = 1;
            CommoditySnapshotsDic[currentCommodityID].BuySnapshots = "0";
            PendingDetailInfoDic1[currentCommodityID][buySell].PageIndex = page;
            PendingDetailInfoDic1[currentCommodityID][buySell].DisableBtn();
            DataQuerys(buySell);
        }
        /// <summary>
        /// Same flow as Search for side 2: reset the sell snapshot, set the page, disable the
        /// buttons and query.
        /// </summary>
        internal void SearchSell(long page)
        {
            short buySell = 2;
            CommoditySnapshotsDic[currentCommodityID].SellSnapshots = "0";
            PendingDetailInfoDic1[currentCommodityID][buySell].PageIndex = page;
            PendingDetailInfoDic1[currentCommodityID][buySell].DisableBtn();
            DataQuerys(buySell);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="currentBS">1买，2卖</param>
        private void DataQuerys(short currentBS)
        {
            // Converts the page into an inclusive, 1-based row range. Example: page 3 with 20 rows
            // per page gives SN 41 and EN 60. The parameter hides the field of the same name.
            long iStartNo = (PendingDetailInfoDic1[currentCommodityID][currentBS].PageIndex - 1) * PendingDetailInfoDic1[currentCommodityID][currentBS].NumPerPage + 1;
            long iEndNo = iStartNo + PendingDetailInfoDic1[currentCommodityID][currentBS].NumPerPage - 1;

            // Fields of the request: BS is the side, COI the commodity, SN and EN the row range,
            // and ST the side's stored snapshot.
            TradeInterface.Zenvovel.ISSUE.DataVO.PendingOrderQueryRequestVO query = new TradeInterface.Zenvovel.ISSUE.DataVO.PendingOrderQueryRequestVO();
            query.BS = currentBS.ToString();
            query.COI = currentCommodityID;
            query.SN = (iStartNo).ToString();
            query.EN = (iEndNo).ToString();
            // ST is "0" after a reset, or else the SnapshotsTime from the last reply for this
            // side.
            if (currentBS == 1)
            {
                query.ST = CommoditySnapshotsDic[currentCommodityID].BuySnapshots;
            }
            else
            {
                query.ST = CommoditySnapshotsDic[currentCommodityID].SellSnapshots;
            }

            // The request runs on a pool thread, so the UI thread does not block on the network
            // call. Its reply comes back through QueryPendingCallback.
            WaitCallback callback = new WaitCallback(QueryPendingCallback);
            ThreadPool.QueueUserWorkItem(callback, query);
        }

        /// <summary>
        /// Runs on a thread-pool thread. Any exception, from the query or from Send, is caught, and
        /// the reply is then dropped.
        /// </summary>
        private void QueryPendingCallback(object o)
        {
            try
            {
                TradeInterface.Zenvovel.ISSUE.DataVO.PendingOrderQueryRequestVO query = o as TradeInterface.Zenvovel.ISSUE.DataVO.PendingOrderQueryRequestVO;
                // Blocking trade-library call; its reply is handed to the UI thread unchanged.
                TradeInterface.Zenvovel.ISSUE.DataVO.PendingOrderQueryResponseVO response = Config.TradeLibrary.PendingOrderQuery(query);
                System.Threading.SendOrPostCallback callback = new SendOrPostCallback(QueryPending);
                // Send waits until QueryPending has finished on the UI thread, so this worker
                // finishes only after the grid is updated.
                synchronizationContext.Send(callback, response);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 查询回调
        /// 
        /// 商品详情
        /// </summary>
        /// <param name="o"></param>
        private void QueryPending(object o)
        {
            // Runs on the UI thread. The response's BuySell picks which grid of the current
            // commodity to update.
            TradeInterface.Zenvovel.ISSUE.DataVO.PendingOrderQueryResponseVO response = o as TradeInterface.Zenvovel.ISSUE.DataVO.PendingOrderQueryResponseVO;

            // Buttons disabled by the paging routines are enabled again here. Any reply that
            // arrives also restarts the detail timer.
            PendingDetailInfoDic1[currentCommodityID][response.BuySell].EnableBtn();
            if (!this.timerRefreshPending.Enabled)
            {
                this.timerRefreshPending.Start();
            }
            // Replies for another commodity, or for a page other than the one shown, are not
            // applied. Example: with 20 rows per page on page 2 the expected StartNo is "21", so a
            // late reply with StartNo "1" is ignored.
            if (response == null || response.CommodityID != currentCommodityID || response.StartNo != ((PendingDetailInfoDic1[currentCommodityID][response.BuySell].PageIndex - 1) * PendingDetailInfoDic1[currentCommodityID][response.BuySell].NumPerPage + 1).ToString())
            {
                RefreshDgv(response.BuySell);
                return;
            }
            // IsChange 0 brings no row data. The rows are kept, and the remaining-quantity
            // highlights in column 5 go back to the normal background.
            if (response.IsChange == 0)
            {
                for (int i = 0; i < PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows.Count; i++)
                {
                    PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[i].Cells[5].Style.BackColor = ToolsLibrary.Handle.SysColors.DgvBackColor;
                    PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[i].Cells[5].Style.SelectionBackColor = ToolsLibrary.Handle.SysColors.DgvRowSelectBackColor;
                }
                RefreshDgv(response.BuySell);

                return;
            }

            // The reply's snapshot time is stored per side and sent as ST in the next request for
            // that side.
            if (response.BuySell == 1)
            {
                CommoditySnapshotsDic[currentCommodityID].BuySnapshots = response.SnapshotsTime;
            }
            else
            {
                CommoditySnapshotsDic[currentCommodityID].SellSnapshots = response.SnapshotsTime;
            }
            // TotalCount drives the grid's PageCount, which SetNextPage and SetEndPage read.
            PendingDetailInfoDic1[currentCommodityID][response.BuySell].TotalCount = response.TotalRecord;

            string DataApage = response.DataApage;
            // DataApage is a JSON array of order rows. A null or empty result clears the grid.
            List<PendingDetailVO> list = JsonUtility.DecodeObject<List<PendingDetailVO>>(DataApage);
            if (list == null || list.Count <= 0)
            {
                // i is never incremented, because RemoveAt(0) shifts the remaining rows up; the
                // loop ends when the count reaches 0.
                for (int i = 0; i < PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows.Count; )
                {
                    PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows.RemoveAt(i);
                }
                RefreshDgv(response.BuySell);

                return;
            }

            // The last column is the command column. It holds the action image, and the cell-click
            // handlers react to it.
            int commandIndex = PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Columns.Count - 1;
            int iNumber = 0;
            foreach (PendingDetailVO pdv in list)
            {
                // A null entry skips a row position and leaves whatever that row already shows.
                if (pdv == null)
                {
                    iNumber++;
                    continue;
                }
                #region
                // Adds rows until position iNumber exists. Each new row gets the action image in
                // the command column.
                while (PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows.Count <= iNumber)
                {
                    PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows.Add();
                    PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[commandIndex].Value = FormStyleConfig.ResizeImage(new Bitmap(Config.resourceManager.GetObject("Pending") as Image));
                    PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.scrollV.RefreshScroll();
                }

                // A non-zero order number that differs from cell 0 means another order now sits at
                // this position, so all eight cells are rewritten and the highlight is cleared.
                if (pdv.ON != 0)
                {
                    // The null check covers rows that were just added, whose cells have no value
                    // yet.
                    if (PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[0].Value == null || PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[0].Value.ToString() != pdv.ON.ToString())
                    {
                        PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[0].Value = pdv.ON.ToString();
                        PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[1].Value = currentCommodityID;
                        PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[2].Value = sellCommodityInfosDic[currentCommodityID].CommodityName;
                        PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[3].Value = pdv.OP.ToString();
                        PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[4].Value = pdv.OQ.ToString();
                        PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[5].Value = pdv.SQ.ToString();
                        PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[6].Value = pdv.BI.ToString();
                        PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[7].Value = pdv.OT.ToString();

                        //设置剩余应购买的颜色
                        PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[5].Style.BackColor = ToolsLibrary.Handle.SysColors.DgvBackColor;
                        PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[5].Style.SelectionBackColor = ToolsLibrary.Handle.SysColors.DgvRowSelectBackColor;
                        iNumber++;
                        continue;
                    }
                }
                // When the order number is 0 or unchanged, only a changed remaining quantity is
                // written, and it is highlighted. Example: a cell showing "5" with a new SQ of 3
                // becomes "3" with DgvHighColor.
                if (pdv.SQ != 0)
                {
                    // Reaching this branch requires cell 5 to already hold a value, which means
                    // the row was filled by an earlier reply.
                    if (PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[5].Value.ToString() != pdv.SQ.ToString())
                    {
                        PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[5].Value = pdv.SQ.ToString();
                        //设置剩余应购买的颜色
                        PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[5].Style.BackColor = ToolsLibrary.Handle.SysColors.DgvHighColor;
                        PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows[iNumber].Cells[5].Style.SelectionBackColor = ToolsLibrary.Handle.SysColors.DgvRowSelectBackColor;
                    }
                }

                // iNumber counts list positions, so row i always matches list entry i.
                iNumber++;
                #endregion
            }

            // Rows beyond the returned list are removed, so a shorter page does not keep old
            // orders.
            if (iNumber < PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows.Count)
            {
                for (int i = iNumber; i < PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows.Count; )
                {
                    PendingDetailInfoDic1[currentCommodityID][response.BuySell].dgvDefine.Rows.RemoveAt(i);
                }
            }
            RefreshDgv(response.BuySell);

        }

        /// <summary>
        /// 刷新商品详情表格
        /// </summary>
        /// <param name="currentBS"></param>
        private void RefreshDgv(short currentBS)
        {
            // Called on every exit from QueryPending, so the grid is rebound and its scroll bar
            // updated even when the reply is ignored.
            PendingDetailInfoDic1[currentCommodityID][currentBS].ReBinding(false);
            PendingDetailInfoDic1[currentCommodityID][currentBS].dgvDefine.scrollV.RefreshScroll();
        }

        #endregion

        #region 商品行情设置卡片样式
        /// <summary>
        /// 设置挂单行情界面卡片样式
        /// </summary>
        /// <param name="quoteCard"></param>
        private void SetPendingCard(QuoteCardHQ quoteCard)
        {
            // Each configured card size is multiplied by the firm-font factor of its axis.
            // Example: a configured width of 200 with firmFontScaleX 0.8125 gives 162.
            quoteCard.Width = (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["PendingCard"].Width * FormStyleConfig.firmFontScaleX);
            quoteCard.Height = (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["PendingCard"].Height * FormStyleConfig.firmFontScaleY);
            quoteCard.TopHeight = (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["TopHeight"].Height * FormStyleConfig.firmFontScaleY);
            quoteCard.TopPad = new Padding((int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["TopPadding"].X * FormStyleConfig.firmFontScaleX),
                                           (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["TopPadding"].Y * FormStyleConfig.firmFontScaleY),
                                           (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["TopPadding"].Width * FormStyleConfig.firmFontScaleX),
                                           (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["TopPadding"].Height * FormStyleConfig.firmFontScaleY));

            // Card colours come from the loaded palette: rising prices use UpColor and falling
            // prices use DownColor.
            quoteCard.Font = FormStyleConfig.FirmFont;
            quoteCard.TopBackColor = ToolsLibrary.Handle.SysColors.TabHeaderBackColor;
            quoteCard.TopForeColor = ToolsLibrary.Handle.SysColors.TabHeaderForeColor;
            quoteCard.LowPriceColor = ToolsLibrary.Handle.SysColors.DownColor;
            quoteCard.HighPriceColor = ToolsLibrary.Handle.SysColors.UpColor;
            quoteCard.IsBuyEnable = Config.isBuyEnable;
            // The card's own scale combines the control layout scale with the firm-font factor.
            quoteCard.ScaleX = ToolsLibrary.Handle.ControlLayout.controlScaleX * FormStyleConfig.firmFontScaleX;
            quoteCard.ScaleY = ToolsLibrary.Handle.ControlLayout.controlScaleY * FormStyleConfig.firmFontScaleY;
            // With buying enabled, the buy labels are shown, the title font is used for values,
            // and the "All" images with separate buy and sell hover images are set.
            if (Config.isBuyEnable)
            {
                quoteCard.lbBuy.Visible = true;
                quoteCard.lbBuyCount.Visible = true;
                quoteCard.lbBuyCountValue.Visible = true;
                quoteCard.lbBuyHighPrice.Visible = true;
                quoteCard.lbBuyHighPriceValue.Visible = true;
                quoteCard.lbBuyLowPrice.Visible = true;
                quoteCard.lbBuyLowPriceValue.Visible = true;
                quoteCard.lbBuyHighPriceCount.Visible = true;
                quoteCard.lbBuyHighPriceCountValue.Visible = true;
                quoteCard.lbSell.Visible = true;
                quoteCard.LabelFont = FormStyleConfig.TitleFont;
                quoteCard.LowPriceFont = FormStyleConfig.TitleFont;
                quoteCard.HighPriceFont = FormStyleConfig.TitleFont;
                quoteCard.CountFont = FormStyleConfig.TitleFont;
                quoteCard.SellLowPriceLocation = new Point((int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["SellLowPrice"].X * FormStyleConfig.firmFontScaleX), (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["SellLowPrice"].Y * FormStyleConfig.firmFontScaleY));
                quoteCard.SellHighPriceLocation = new Point((int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["SellHighPrice"].X * FormStyleConfig.firmFontScaleX), (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["SellHighPrice"].Y * FormStyleConfig.firmFontScaleY));
                quoteCard.SellCountLocation = new Point((int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["SellCount"].X * FormStyleConfig.firmFontScaleX), (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["SellCount"].Y * FormStyleConfig.firmFontScaleY));
                quoteCard.SellLowPriceCountLocation = new Point((int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["SellLowPriceCount"].X * FormStyleConfig.firmFontScaleX), (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["SellLowPriceCount"].Y * FormStyleConfig.firmFontScaleY));
                quoteCard.BuyLowPriceLocation = new Point((int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["BuyLowPrice"].X * FormStyleConfig.firmFontScaleX), (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["BuyLowPrice"].Y * FormStyleConfig.firmFontScaleY));
                quoteCard.BuyHighPriceLocation = new Point((int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["BuyHighPrice"].X * FormStyleConfig.firmFontScaleX), (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["BuyHighPrice"].Y * FormStyleConfig.firmFontScaleY));
                quoteCard.BuyCountLocation = new Point((int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["BuyCount"].X * FormStyleConfig.firmFontScaleX), (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["BuyCount"].Y * FormStyleConfig.firmFontScaleY));
                quoteCard.BuyHighPriceCountLocation = new Point((int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["BuyHighPriceCount"].X * FormStyleConfig.firmFontScaleX), (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["BuyHighPriceCount"].Y * FormStyleConfig.firmFontScaleY));
                quoteCard.BackgroundImage = new Bitmap(Config.resourceManager.GetObject("QuoteCardHQAll") as Image);
                quoteCard.StartBackImage = new Bitmap(Config.resourceManager.GetObject("QuoteCardHQAll") as Image);
                quoteCard.BuyMouseMoveImage = new Bitmap(Config.resourceManager.GetObject("QuoteCardHQAllBuy") as Image);
                quoteCard.SellMouseMoveImage = new Bitmap(Config.resourceManager.GetObject("QuoteCardHQAllSell") as Image);
                quoteCard.TopBackgroundImage = new Bitmap(Config.resourceManager.GetObject("QuoteTopImage") as Image);
                quoteCard.BackgroundImageLayout = ImageLayout.Zoom;
                quoteCard.lbBuy.Location = new Point((int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["lbBuy"].X * FormStyleConfig.firmFontScaleX), (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["lbBuy"].Y * FormStyleConfig.firmFontScaleY));
                quoteCard.lbSell.Location = new Point((int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["lbSell"].X * FormStyleConfig.firmFontScaleX), (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["lbSell"].Y * FormStyleConfig.firmFontScaleY));
                quoteCard.lbBuy.ForeColor = ToolsLibrary.Handle.SysColors.UpColor;
                quoteCard.lbSell.ForeColor = ToolsLibrary.Handle.SysColors.DownColor;
                quoteCard.lbBuy.Font = FormStyleConfig.FirmFont;
                quoteCard.lbSell.Font = FormStyleConfig.FirmFont;
            }
            else
            {
                // Without buying, every buy label is hidden, only sell positions are set, and one
                // image is used for the background and for sell hover.
                quoteCard.lbBuy.Visible = false;
                quoteCard.lbBuyCount.Visible = false;
                quoteCard.lbBuyCountValue.Visible = false;
                quoteCard.lbBuyHighPrice.Visible = false;
                quoteCard.lbBuyHighPriceValue.Visible = false;
                quoteCard.lbBuyLowPrice.Visible = false;
                quoteCard.lbBuyLowPriceValue.Visible = false;
                quoteCard.lbBuyHighPriceCount.Visible = false;
                quoteCard.lbBuyHighPriceCountValue.Visible = false;
                quoteCard.lbSell.Visible = false;
                quoteCard.LowPriceFont = FormStyleConfig.QueryFont;
                quoteCard.HighPriceFont = FormStyleConfig.QueryFont;
                quoteCard.SellLowPriceLocation = new Point((int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["SellLowPrice"].X * FormStyleConfig.firmFontScaleX), (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["SellLowPrice"].Y * FormStyleConfig.firmFontScaleY));
                quoteCard.SellHighPriceLocation = new Point((int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["SellHighPrice"].X * FormStyleConfig.firmFontScaleX), (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["SellHighPrice"].Y * FormStyleConfig.firmFontScaleY));
                quoteCard.SellCountLocation = new Point((int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["SellCount"].X * FormStyleConfig.firmFontScaleX), (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["SellCount"].Y * FormStyleConfig.firmFontScaleY));
                quoteCard.SellLowPriceCountLocation = new Point((int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["SellLowPriceCount"].X * FormStyleConfig.firmFontScaleX), (int)(FormStyleConfig.controlStyleDic["PendingCardHQ"]["SellLowPriceCount"].Y * FormStyleConfig.firmFontScaleY));
                quoteCard.BackgroundImage = new Bitmap(Config.resourceManager.GetObject("QuoteCardHQ") as Image);
                quoteCard.StartBackImage = new Bitmap(Config.resourceManager.GetObject("QuoteCardHQ") as Image);
                quoteCard.SellMouseMoveImage = new Bitmap(Config.resourceManager.GetObject("QuoteCardHQ") as Image);
                quoteCard.BackgroundImageLayout = ImageLayout.Zoom;
            }

            // TopRightState picks the corner images: 0 uses the card image and 1 uses the
            // delete-own images. Other values leave the corner images as they were.
            if (quoteCard.TopRightState == 0)
            {
                quoteCard.TopLeftBackgroundImage = new Bitmap(Config.resourceManager.GetObject("QuoteCardHQAll") as Image);
                quoteCard.TopLeftMouseMoveImage = new Bitmap(Config.resourceManager.GetObject("QuoteCardHQAll") as Image);
            }
            else if (quoteCard.TopRightState == 1)
            {
                quoteCard.TopLeftBackgroundImage = new Bitmap(Config.resourceManager.GetObject("DelOwn") as Image);
                quoteCard.TopLeftMouseMoveImage = new Bitmap(Config.resourceManager.GetObject("DelOwnIn") as Image);
            }
            quoteCard.TopLeftDetailBackgroundImage = new Bitmap(Config.resourceManager.GetObject("Detail") as Image);
            quoteCard.TopLeftDetailMouseMoveImage = new Bitmap(Config.resourceManager.GetObject("DetailIn") as Image);

            // Cards start hidden; the code that places a card decides when to show it.
            quoteCard.Visible = false;
        }
        #endregion

        #region  刷新获取所有商品行情信息的显示
        /// <summary>
        /// 查询所有商品行情
        /// </summary>
        /// <param name="o"></param>
        private void QuerySellCommodityInfoCallback(object o)
        {
            // Worker-side half of the sell-list query. Exceptions are caught and ignored, and the
            // lists are then left as they were.
            try
            {
                // SellCommodityQuery runs on the pool thread, and its reply goes to
                // QuerySellCommodityInfo through Send.
                TradeInterface.Zenvovel.ISSUE.DataVO.SellCommodityQueryResponseVO response = Config.TradeLibrary.SellCommodityQuery();
                System.Threading.SendOrPostCallback callback = new SendOrPostCallback(QuerySellCommodityInfo);
                synchronizationContext.Send(callback, response);
            }
            catch (System.Exception e)
            {

            }
        }
        /// <summary>
        /// 主线程上回调函数，主线程去刷新界面
        /// </summary>
        /// <param name="o"></param>
        private void QuerySellCommodityInfo(object o)
        {
            // A null reply or a null result list leaves every cached collection untouched.
            TradeInterface.Zenvovel.ISSUE.DataVO.SellCommodityQueryResponseVO response = o as TradeInterface.Zenvovel.ISSUE.DataVO.SellCommodityQueryResponseVO;
            if (response == null || response.SellCommodityQueryResultList == null)
            {
                return;
            }
            // A non-empty Repaint clears the four collections, so UpdateCommodityInfo takes its
            // first-query path and rebuilds them from this reply.
            if (!string.IsNullOrEmpty(response.Repaint))//判断是否刷新,重推时，清空集合
            {
                sellCommodityInfosDic.Clear();
                ownCommodityInfosDic.Clear();
                filterCommodityInfoList.Clear();
                CommoditySnapshotsDic.Clear();
            }

            // An empty list after a Repaint leaves the collections empty until the next reply.
            List<TradeInterface.Zenvovel.ISSUE.DataVO.SellCommodityQueryCollection> resultList = response.SellCommodityQueryResultList;
            if (resultList == null || resultList.Count <= 0)
            {
                return;
            }

            UpdateCommodityInfo(resultList);
        }

        /// <summary>
        /// 更新商品行情
        /// </summary>
        /// <param name="resultList"></param>
        private void UpdateCommodityInfo(List<TradeInterface.Zenvovel.ISSUE.DataVO.SellCommodityQueryCollection> resultList)
        {
            //first query
            if (sellCommodityInfosDic.Count == 0)
            {
                // First-query path: one view object per commodity, plus a filter entry and a
                // snapshot pair of "0","0". Dictionary.Add throws on a duplicate key, so a reply
                // that repeats an ID stops this loop part-way.
                sellCommodityInfosDic.Clear();
                ownCommodityInfosDic.Clear();
                foreach (TradeInterface.Zenvovel.ISSUE.DataVO.SellCommodityQueryCollection collection in resultList)
                {
                    QuoteCardDataVO vo = new QuoteCardDataVO();
                    vo.CommodityID = collection.CommodityID;
                    vo.CommodityName = collection.CommodityName;
                    vo.SellLowPrice = collection.LowPrice;
                    vo.SellHighPrice = collection.HighPrice;
                    vo.SellCount = collection.Qty;
                    vo.BuyLowPrice = collection.BuyLowPrice;
                    vo.BuyHighPrice = collection.BuyHighPrice;
                    vo.BuyCount = collection.BuyQty;
                    vo.BuyHighPriceCount = collection.BuyHighPriceCount;
                    vo.SellLowPriceCount = collection.SellLowPriceCount;
                    vo.MinQty = collection.MinQty;
                    // The commodity ID keys the quote cache that SetCommodityDetailInfo,
                    // LoadDetailCommodity and QueryPending read names from.
                    sellCommodityInfosDic.Add(vo.CommodityID, vo);

                    filterCommodityInfoList.Add(vo.CommodityID);
                    // Every listed commodity gets a snapshot entry here, which the paging routines
                    // and QueryPending index without checking.
                    CommoditySnapshotsDic.Add(vo.CommodityID, new CommoditySnapshots("0", "0"));
                }
            }
            else
            {
                // Update path: only commodities already cached are changed in place. New IDs are
                // ignored until a Repaint reply rebuilds the cache.
                foreach (TradeInterface.Zenvovel.ISSUE.DataVO.SellCommodityQueryCollection collection in resultList)
                {
                    if (sellCommodityInfosDic.ContainsKey(collection.CommodityID))
                    {
                        QuoteCardDataVO vo = sellCommodityInfosDic[collection.CommodityID];
                        vo.CommodityName = collection.CommodityName;
                        vo.SellLowPrice = collection.LowPrice;
                        vo.SellHighPrice = collection.HighPrice;
                        vo.SellCount = collection.Qty;
                        vo.BuyLowPrice = collection.BuyLowPrice;
                        vo.BuyHighPrice = collection.BuyHighPrice;
                        vo.BuyCount = collection.BuyQty;
                        vo.BuyHighPriceCount = collection.BuyHighPriceCount;
                        vo.SellLowPriceCount = collection.SellLowPriceCount;
                        vo.MinQty = collection.MinQty;
                    }
                }
            }
        }

        #endregion

        #region 加载关闭重开的商品详情
        /// <summary>
        /// 加载需要重新打开的详情
        /// </summary>
        private void LoadDetailCommodity()
        {
            // Runs only while the tab control has exactly two pages and nothing has been loaded
            // yet.
            if (this.tabControlHQ.TabPages.Count != 2 || this.hasLoadDetailCommodity)
            {
                return;
            }

            // The reopen list is replaced from configuration before the loop, so IDs added earlier
            // in this session are dropped.
            ReadDetailCommodity();
            foreach (string commodityID in detailCommodityInfo)
            {
                //如果行情中存在此商品
                if (sellCommodityInfosDic.ContainsKey(commodityID))
                {
                    AddNewTabPage(commodityID, sellCommodityInfosDic[commodityID].CommodityName);

                    // With buying enabled, the sell button gets the selected image, matching the
                    // sell grid that AddNewTabPage puts in front by default.
                    if (Config.isBuyEnable)
                    {
                        PendingDetailBtnDic[commodityID][2].BackgroundImage = new Bitmap(Config.resourceManager.GetObject("btnBuySellSelected") as Image);
                    }
                }
            }
            // The flag is set even when no ID matched, so saved tabs are not retried later.
            this.hasLoadDetailCommodity = true;
        }
        #endregion

        #region 自选商品

        /// <summary>
        /// 写入商品自选代码
        /// </summary>
        private void WriteOwnCommodity()
        {
            // Joins the IDs with ';' and trims the trailing separator; for example ["A","B"]
            // becomes "A;B", and an empty list becomes an empty string. Errors are caught and
            // ignored.
            try
            {
                string items = string.Empty;
                StringBuilder sb = new StringBuilder();

                if (ownCommodityInfo.Count > 0)
                {
                    foreach (string item in ownCommodityInfo)
                    {
                        sb.Append(item);
                        sb.Append(";");
                    }
                }
                // TrimEnd removes every trailing ';', including the one appended after the last
                // item.
                items = sb.ToString();
                Config.PendingOwnComm = (items.TrimEnd(new char[] { ';' }));

                // Stores the joined list under PendingOwnComm in the PendingConfig section.
                Config.config.UpdateValue("PendingConfig", "PendingOwnComm", Config.PendingOwnComm);
            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// 商品详情记录每页条数的委托事件
        /// </summary>
        /// <param name="dgvPage"></param>
        private void PerPageRemember(OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage dgvPage)
        {
            // Buy and sell grids write the same PerPage key, so a page-size change on either grid
            // sets the value for both.
            Config.PerPage = dgvPage.NumPerPage;
            Config.config.UpdateValue("PendingConfig", "PerPage", Config.PerPage.ToString());

            // The buy snapshot is reset, so the next buy request sends "0" after the page size
            // changes.
            CommoditySnapshotsDic[currentCommodityID].BuySnapshots = "0";
        }

        private void PerPageRememberSell(OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage dgvPage)
        {
            // Sell counterpart of PerPageRemember; it resets the sell snapshot instead.
            Config.PerPage = dgvPage.NumPerPage;

            Config.config.UpdateValue("PendingConfig", "PerPage", Config.PerPage.ToString());

            CommoditySnapshotsDic[currentCommodityID].SellSnapshots = "0";
        }

        /// <summary>
        /// 写入关闭重开的商品的代码
        /// </summary>
        private void WriteDetailCommodity()
        {
            // Uses the same ';' format as WriteOwnCommodity and saves it under PendingDetailComm
            // for ReadDetailCommodity.
            try
            {
                string items = string.Empty;
                StringBuilder sb = new StringBuilder();

                if (detailCommodityInfo.Count > 0)
                {
                    foreach (string item in detailCommodityInfo)
                    {
                        sb.Append(item);
                        sb.Append(";");
                    }
                }
                items = sb.ToString();
                // Example: a reopen list of "1001" and "1002" is stored as "1001;1002".
                Config.PendingDetailComm = (items.TrimEnd(new char[] { ';' }));

                Config.config.UpdateValue("PendingConfig", "PendingDetailComm", Config.PendingDetailComm);
            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// 读取关闭重开的商品代码
        /// </summary>
        private void ReadDetailCommodity()
        {
            // Inverse of WriteDetailCommodity. A null or empty value leaves the list empty, and
            // duplicate IDs are kept.
            try
            {
                detailCommodityInfo.Clear();
                if (!string.IsNullOrEmpty(Config.PendingDetailComm))
                {
                    // Split(';') turns "1001;1002" back into two IDs.
                    detailCommodityInfo.AddRange(Config.PendingDetailComm.Split(';'));
                }
            }
            catch (System.Exception ex)
            {

            }
        }
        #endregion

        #region 摘单申请详情
        /// <summary>
        /// 商品详情买挂单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDefine_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Handles clicks on the buy grid; only clicks in the last, command, column act.
            DataGridView dgv = sender as DataGridView;

            // Compares with the last column index because QueryPending puts the action image in
            // that column.
            if (e.ColumnIndex == dgv.Columns.Count - 1)
            {
                // A locked trader state shows a message and stops before any login check.
                if (ToolsLibrary.CommonMemoryData.isLockTraderPend)
                {
                    MessageBox.Show("锁定状态,请解锁后操作！", "摘单提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // When not logged on, subscribers of OnPublishEvent are notified and no dialog
                // opens.
                if (!ToolsLibrary.CommonMemoryData.IsLogon)
                {
                    if (OnPublishEvent != null)
                    {
                        this.OnPublishEvent();//发布事件 ，包括子窗体结合使用
                    }
                    return;
                }
                else
                {
                    // The clicked row is passed to PendingApply, which reads the order fields from
                    // it.
                    DataGridViewRow dgvRow = dgv.Rows[e.RowIndex];//这条则记录
                    // The last argument is the side, 1 for buy. ShowDialog blocks until the dialog
                    // closes; the refresh timer is paused meanwhile, so a taken row stays until the
                    // grid, after this handler, has looked up the clicked cell.
                    PendingApply subForm = new PendingApply(dgvRow, this, 1);
                    this.timerRefreshPending.Stop();
                    subForm.ShowDialog();//打开摘单申请界面
                    this.timerRefreshPending.Start();
                }
            }
        }
        /// <summary>
        /// 商品详情卖挂单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDefineSell_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sell-grid version of the buy handler, with the same lock and login guards; the
            // dialog gets side 2.
            DataGridView dgv = sender as DataGridView;

            if (e.ColumnIndex == dgv.Columns.Count - 1)
            {
                if (ToolsLibrary.CommonMemoryData.isLockTraderPend)
                {
                    MessageBox.Show("锁定状态,请解锁后操作！", "摘单提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (!ToolsLibrary.CommonMemoryData.IsLogon)
                {
                    if (OnPublishEvent != null)
                    {
                        this.OnPublishEvent();//发布事件 ，包括子窗体结合使用
                    }
                    return;
                }
                else
                {
                    DataGridViewRow dgvRow = dgv.Rows[e.RowIndex];//这条则记录
                    // The detail timer is stopped before ShowDialog and started again after it, so
                    // no refresh changes the rows while the dialog is open.
                    PendingApply subForm = new PendingApply(dgvRow, this, 2);
                    this.timerRefreshPending.Stop();
                    subForm.ShowDialog();//打开摘单申请界面
                    this.timerRefreshPending.Start();
                }
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 窗体载入完成后载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The refresh and tab-close callbacks are attached once the form has been shown.
            this.refresh.refreshDelegate += new Refresh.RefreshDelegate(RefreshDelegate);
            this.tabControlHQ.closeDelegate += new OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx.CloseDelegate(CloseDelegate);
        }
        /// <summary>
        /// tab页切换时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlHQ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the all-commodity tab, so it stops detail refresh and starts the
            // sell-list timer.
            if (this.tabControlHQ.SelectedIndex == 0)
            {
                // Keeps currentPendCommodityID equal to the last opened commodity while the list
                // tab is shown.
                currentPendCommodityID = currentCommodityID;

                //去掉搜索显示
                if (string.IsNullOrEmpty(this.tbSearch.Text))
                {
                    // The placeholder is marked by its foreground colour, which tbSearch_Enter
                    // checks to tell hint text from typed text.
                    this.tbSearch.ForeColor = ToolsLibrary.Handle.SysColors.PendingSearchForeColor;
                    this.tbSearch.Text = "请输入商品代码/名称";
                }

                // Stopping the detail timer ends the one-second pending queries while no detail
                // page is visible.
                this.timerRefreshPending.Stop(); ;
                if (!this.timerRefreshSellCom.Enabled)
                {
                    this.timerRefreshSellCom.Start();
                }

                // While the sell list is empty the loading circle is shown and the refresh overlay
                // is hidden.
                if (this.sellCommodityInfosDic.Count == 0)
                {
                    this.allLoadingCircle.Visible = true;
                    this.allLoadingCircle.Active = true;
                    this.refresh.Visible = false;
                }
            }
            else
            {
                // Index 2 is the details action tab; it is left without changing the current
                // commodity.
                if (this.tabControlHQ.SelectedIndex == 2)
                {
                    return;
                }
                this.pnlSearch.Visible = false;

                // Other tabs are named by commodity ID, so selecting a page makes it the target of
                // paging, timer queries and replies.
                currentCommodityID = this.tabControlHQ.TabPages[this.tabControlHQ.SelectedIndex].Name;

                this.timerRefreshSellCom.Stop();
                if (!this.timerRefreshPending.Enabled)
                {
                    this.timerRefreshPending.Start();
                }

                // PendingDetailBtnDic must hold the page's buttons, which AddNewTabPage stores
                // only when buying is enabled.
                if (Config.isBuyEnable)
                {
                    // The button whose TabIndex is 1 is the side chosen last in btn_MouseClick, so
                    // the side is restored from it.
                    if (PendingDetailBtnDic[currentCommodityID][1].TabIndex == 1)
                    {
                        currentBS = 1;
                        PendingDetailInfoDic1[currentCommodityID][1].BringToFront();
                    }
                    else
                    {
                        currentBS = 2;
                        PendingDetailInfoDic1[currentCommodityID][2].BringToFront();
                    }
                }
            }

        }
        /// <summary>
        /// 查看商品详情
        /// </summary>
        /// <param name="CommodityID"></param>
        private void DetailClick(string CommodityID)
        {
            // An empty address setting makes the details action do nothing.
            if (!(String.IsNullOrEmpty(Config.CommodityInfoAddress)))
            {
                // The commodity ID is added to the configured address as the commodity_id query
                // parameter.
                string url = string.Format("{0}?commodity_id={1}", Config.CommodityInfoAddress, CommodityID);
                try
                {
                    // The details dialog is modal, and any exception while creating or showing it
                    // is reported as a message box.
                    PendingHQ.SubForm.CommodityDetails detail = new PendingHQ.SubForm.CommodityDetails(url);
                    detail.ShowDialog();
                }
                catch (Exception ss)
                {
                    // Every exception here produces the same message box.
                    MessageBox.Show("当前商品未编辑商品详情", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// 所有商品刷新时钟触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerRefreshSellCom_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 商品详情刷新时钟触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerRefreshPending_Tick(object sender, EventArgs e)
        {
            // Each tick, every 1000 ms as set in InitializeComponent, queries both sides (only the
            // sell side, the one grid, when buying is disabled) and then
            // calls GetCommodity. The two replies are kept apart by response.BuySell.
            for (short buySell = (short)(Config.isBuyEnable ? 1 : 2); buySell < 3; buySell++)
            {
                DataQuerys(buySell);
            }
            GetCommodity();
        }

        /// <summary>
        /// 搜索按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlSearchBtn_MouseEnter(object sender, EventArgs e)
        {
            // Hover swaps the search button image, and leaving restores the default image.
            this.pnlSearchBtn.BackgroundImage = new Bitmap(Config.resourceManager.GetObject("SearchBtnMove") as Image);
        }
        private void pnlSearchBtn_MouseLeave(object sender, EventArgs e)
        {
            this.pnlSearchBtn.BackgroundImage = new Bitmap(Config.resourceManager.GetObject("SearchBtn") as Image);
        }

        /// <summary>
        /// 窗体尺寸变更时调整位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // SelectedTab is the page whose size is used to centre the overlays.
            TabPage page = this.tabControlHQ.SelectedTab;

            // Centres each overlay in the selected page; for example a 951×480 page and a 150×150
            // circle give (400, 165).
            this.allLoadingCircle.Location = new Point((page.Width - this.allLoadingCircle.Width) / 2, (page.Height - this.allLoadingCircle.Height) / 2);
            this.refresh.Location = new Point((page.Width - this.refresh.Width) / 2, (page.Height - this.refresh.Height) / 2);
            this.addOwnCommodity.Location = new Point((page.Width - this.addOwnCommodity.Width) / 2, (page.Height - this.addOwnCommodity.Height) / 2);

            // On the commodity page, the two grid boxes are laid out again with the same formulas
            // AddNewTabPage uses.
            if (this.tabControlHQ.SelectedIndex == 1)
            {
                foreach (Control control in page.Controls)
                {
                    if (control.Name == "buyDetailInfo")
                    {
                        // The buy box keeps its position and only resizes to half the page width
                        // minus 5.
                        control.Location = new Point(control.Location.X, control.Location.Y);
                        control.Size = new Size((page.Width / 2) - 5, page.Height - control.Location.Y);
                        control.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                    }
                    else if (control.Name == "sellDetailInfo")
                    {
                        // The sell box starts 10 past the page's midpoint, with the same width as
                        // the buy box.
                        control.Location = new Point((page.Width / 2) + 10, control.Location.Y);
                        control.Size = new Size((page.Width / 2) - 5, page.Height - control.Location.Y);
                        control.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                    }
                }
            }
        }

        /// <summary>
        /// 进入搜索框时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbSearch_Enter(object sender, EventArgs e)
        {
            // The foreground colour tells typed text from the placeholder. Real text is selected,
            // and Tag asks tbSearch_MouseUp to select it again.
            if (this.tbSearch.ForeColor == ToolsLibrary.Handle.SysColors.ForeColor)
            {
                this.tbSearch.SelectAll();
                // Tag is set so that the mouse-up which follows a click-to-focus, and would
                // otherwise clear the selection, selects everything again.
                this.tbSearch.Tag = true;
            }
            else if (this.tbSearch.ForeColor == ToolsLibrary.Handle.SysColors.PendingSearchForeColor)
            {
                // Focusing on the placeholder clears it and switches to the normal colour, so
                // typed text shows as real input.
                this.tbSearch.Text = string.Empty;
                this.tbSearch.ForeColor = ToolsLibrary.Handle.SysColors.ForeColor;
            }
        }
        private void tbSearch_MouseUp(object sender, MouseEventArgs e)
        {
            // Selects all only on the first left mouse-up after focus; Tag is cleared right after,
            // so later clicks place the caret normally.
            if (e.Button == MouseButtons.Left && (bool)this.tbSearch.Tag)
            {
                this.tbSearch.SelectAll();
            }
            // The cast above expects Tag to have been set, which tbSearch_Enter does each time the
            // box gets focus.
            this.tbSearch.Tag = false;
        }
        /// <summary>
        /// 搜索框发生变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            if (this.tbSearch.ForeColor == ToolsLibrary.Handle.SysColors.ForeColor && string.IsNullOrEmpty(this.tbSearch.Text))
            {
                isDeletText = true;

                isDeletText = false;
            }
        }
        #endregion

        #region 添加数据

        /// <summary>
        /// Builds a sell-list reply in memory with no network call: 200 entries and an empty
        /// Repaint.
        /// </summary>
        private TradeInterface.Zenvovel.ISSUE.DataVO.SellCommodityQueryResponseVO AddData()
        {
            TradeInterface.Zenvovel.ISSUE.DataVO.SellCommodityQueryResponseVO vo = new TradeInterface.Zenvovel.ISSUE.DataVO.SellCommodityQueryResponseVO();
            // Count matches the 200 entries built below.
            vo.Count = 200;
            vo.Repaint = string.Empty;
            List<TradeInterface.Zenvovel.ISSUE.DataVO.SellCommodityQueryCollection> list = new List<TradeInterface.Zenvovel.ISSUE.DataVO.SellCommodityQueryCollection>();
            Random rd = new Random();
            for (int i = 0; i < 200; i++)
            {
                TradeInterface.Zenvovel.ISSUE.DataVO.SellCommodityQueryCollection collection = new TradeInterface.Zenvovel.ISSUE.DataVO.SellCommodityQueryCollection();
                // IDs are a fixed prefix plus the loop index, and names follow the same pattern.
                collection.CommodityID = "1000000" + i;
                collection.CommodityName = "商品名称测试" + i;
                // Prices are random values up to 10000, rounded to two decimals through string
                // formatting; quantities and counts are random integers from 1 to 999.
                collection.LowPrice = Convert.ToDouble((rd.NextDouble() * 10000).ToString("f2"));
                collection.HighPrice = Convert.ToDouble((rd.NextDouble() * 10000).ToString("f2"));
                collection.Qty = rd.Next(1, 1000);
                collection.BuyLowPrice = Convert.ToDouble((rd.NextDouble() * 10000).ToString("f2"));
                collection.BuyHighPrice = Convert.ToDouble((rd.NextDouble() * 10000).ToString("f2"));
                collection.BuyQty = rd.Next(1, 1000);
                collection.SellLowPriceCount = rd.Next(1, 1000);
                collection.BuyHighPriceCount = rd.Next(1, 1000);
                list.Add(collection);
            }
            vo.SellCommodityQueryResultList = list;
            return vo;
        }
        /// <summary>
        /// Builds a pending-order reply for the current commodity and side without a network call,
        /// with IsChange 1 and TotalRecord 1000.
        /// </summary>
        private TradeInterface.Zenvovel.ISSUE.DataVO.PendingOrderQueryResponseVO AddPendingData()
        {
            Random rd = new Random();
            TradeInterface.Zenvovel.ISSUE.DataVO.PendingOrderQueryResponseVO vo = new TradeInterface.Zenvovel.ISSUE.DataVO.PendingOrderQueryResponseVO();
            vo = new TradeInterface.Zenvovel.ISSUE.DataVO.PendingOrderQueryResponseVO();
            vo.CommodityID = this.currentCommodityID;
            vo.IsChange = 1;
            vo.SnapshotsTime = "100";
            vo.TotalRecord = 1000;
            vo.BuySell = this.currentBS;
            // StartNo uses the same formula as DataQuerys, so QueryPending accepts this reply as
            // the current page.
            vo.StartNo = ((this.PendingDetailInfoDic1[currentCommodityID][currentBS].PageIndex - 1) * this.PendingDetailInfoDic1[currentCommodityID][currentBS].NumPerPage + 1).ToString();
            vo.EndNo = (ToolsLibrary.util.Tools.StrToLong(vo.StartNo) + this.PendingDetailInfoDic1[currentCommodityID][currentBS].NumPerPage - 1).ToString();
            StringBuilder sbArray = new StringBuilder();
            int pageSize = rd.Next(Config.PerPage + 1);
            sbArray.Append("[");
            // One JSON object per configured row per page, joined with commas.
            for (int i = 0; i < Config.PerPage; i++)
            {
                int number = rd.Next(100, 1000);
                // The first call writes full order rows. Later calls write objects holding only
                // SQ, which QueryPending applies as in-place quantity updates.
                if (isFirst)
                {
                    sbArray.Append("{\"ON\":20170210000" + i).Append(',');
                    sbArray.Append("\"OP\":\"" + number.ToString() + "\"").Append(',');
                    sbArray.Append("\"OQ\":" + (number / 2).ToString()).Append(',');
                    sbArray.Append("\"SQ\":" + ((rd.NextDouble() * 1000)).ToString("f2")).Append(',');
                    sbArray.Append("\"BI\":\"1000000" + i + "\"").Append(',');
                    sbArray.Append("\"OT\":\"2017-02-12\"").Append("},");
                }
                else
                {
                    // SQ is a random value below 1000 with two decimals.
                    sbArray.Append("{\"SQ\":" + ((rd.NextDouble() * 1000)).ToString("f2")).Append("},");
                }
            }
            isFirst = false;
            // The trailing comma is trimmed before the closing bracket, so the array is valid
            // JSON.
            vo.DataApage = sbArray.ToString().TrimEnd(new char[] { ',' }) + "]";
            return vo;
        }
        #endregion

        /// <summary>
        /// 挂单成功后通知订阅者
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PendingSuccess(object sender, PendingHQ.DataVO.InterFace.CommodityInfoEventArgs e)
        {
            // Forwards to PendingSuccessEvent only when it has subscribers.
            if (PendingSuccessEvent != null)
            {
                PendingSuccessEvent(sender, e);
            }
        }

        /// <summary>
        /// Starts the sell-list query on a pool thread as the form loads, and embeds the host form.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {

            // The reply arrives through QuerySellCommodityInfo, which fills the caches that detail
            // pages need.
            WaitCallback callback = new WaitCallback(QuerySellCommodityInfoCallback);
            ThreadPool.QueueUserWorkItem(callback);

            // Embeds the host form only when one was given and panelHQ is still empty, so a second
            // Load adds nothing.
            if (this.HqForm != null)
            {
                if (this.panelHQ.Controls.Count == 0)
                {
                    // A Form must have TopLevel set to false before it can be added to another
                    // control's Controls collection. It is also borderless and docked to fill the
                    // panel.
                    this.HqForm.TopLevel = false;
                    this.HqForm.FormBorderStyle = FormBorderStyle.None;
                    this.HqForm.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.panelHQ.Controls.Add(this.HqForm);
                    this.HqForm.Show();
                }
            }

        }

        /// <summary>
        /// Indices 2, 3 and 4 are the action tabs added by AddNewTabPage. Each runs its action and
        /// cancels the selection, so the current page stays visible.
        /// </summary>
        private void tabControlHQ_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // These fixed indices depend on AddNewTabPage adding the commodity page first and then
            // the details, buy and sell action tabs.
            if (e.TabPageIndex == 2)
            {
                DetailClick(curCommodity);
                e.Cancel = true;
            }
            else if (e.TabPageIndex == 3)
            {
                goBuyDetailInfoclick();
                e.Cancel = true;
            }
            else if (e.TabPageIndex == 4)
            {
                goSellDetailInfoclick();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Raised by the click and action handlers when the user is not logged on.
        /// </summary>
        public event PendingHQ.DataVO.PublishFrame.PublishEventHander OnPublishEvent;

        /// <summary>
        /// Created as a field initializer, before the constructor body runs, so SetControl and
        /// MainForm_SizeChanged can size and place it.
        /// </summary>
        private AddOwnCommodity addOwnCommodity = new AddOwnCommodity();
        /// <summary>
        /// 去挂买单
        /// </summary>
        public void goBuyDetailInfoclick()
        {
            // Same lock and login guards as the grid click handlers, and then a modal
            // all-commodity order dialog for side 1.
            if (ToolsLibrary.CommonMemoryData.isLockTraderPend)
            {
                MessageBox.Show("锁定状态,请解锁后操作！", "摘单提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Not logged on: subscribers are notified and no dialog opens.
            if (!ToolsLibrary.CommonMemoryData.IsLogon)
            {
                if (this.OnPublishEvent != null)
                {
                    this.OnPublishEvent();//发布事件 ，包括子窗体结合使用
                }
                return;
            }
            // Side 1 opens the dialog for buy orders.
            PendingHQ.SubForm.PendingApplyAll subForm = new PendingHQ.SubForm.PendingApplyAll(this, 1);
            subForm.ShowDialog();
        }
        /// <summary>
        /// 去挂卖单
        /// </summary>
        public void goSellDetailInfoclick()
        {
            // Sell counterpart of goBuyDetailInfoclick with the same guards.
            if (ToolsLibrary.CommonMemoryData.isLockTraderPend)
            {
                MessageBox.Show("锁定状态,请解锁后操作！", "摘单提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!ToolsLibrary.CommonMemoryData.IsLogon)
            {
                if (this.OnPublishEvent != null)
                {
                    this.OnPublishEvent();//发布事件 ，包括子窗体结合使用
                }
                return;
            }
            // Side 2 opens the dialog for sell orders.
            PendingHQ.SubForm.PendingApplyAll subForm = new PendingHQ.SubForm.PendingApplyAll(this, 2);
            subForm.ShowDialog();
        }

        /// <summary>
        /// Called from the detail timer tick on the UI thread, so CommodityQuery runs synchronously
        /// on that thread.
        /// </summary>
        public void GetCommodity()
        {
            if (!isGetCommodity)
            {
                // The flag is set before the query, so later ticks skip this block while it stays
                // true.
                isGetCommodity = true;

                // The shared table is cleared before the query, so it is empty until a reply with
                // items refills it.
                PendingHQ.DataVO.GlobalPend.ht_CommodityInfo.Clear();

                TradeInterface.Zenvovel.ISSUE.DataVO.CommodityQueryRequestVO reqVO = new TradeInterface.Zenvovel.ISSUE.DataVO.CommodityQueryRequestVO();
                reqVO.UserID = ToolsLibrary.CommonMemoryData.userID;
                reqVO.CommodityID = "";
                // An empty CommodityID is sent in the request.
                TradeInterface.Zenvovel.ISSUE.DataVO.CommodityQueryResponseVO respVO = Config.TradeLibrary.CommodityQuery(reqVO);

                List<TradeInterface.Zenvovel.ISSUE.DataVO.CommodityInfo> list = respVO.CommodityInfoList;
                if (respVO.RetCode == 0 && list != null && list.Count > 0)
                {
                    string commodityCodeSoring = string.Empty;

                    for (int i = 0; i < list.Count; i++)
                    {
                        TradeInterface.Zenvovel.ISSUE.DataVO.CommodityInfo commodityVO = list[i];
                        // MarketID is overwritten for each item, so it ends up holding the last
                        // item's market.
                        PendingHQ.DataVO.GlobalPend.MarketID = commodityVO.MarketID;

                        // An ID that appears more than once in the reply replaces the earlier
                        // entry instead of throwing.
                        if (PendingHQ.DataVO.GlobalPend.ht_CommodityInfo.ContainsKey(commodityVO.CommodityID))
                        {
                            PendingHQ.DataVO.GlobalPend.ht_CommodityInfo[commodityVO.CommodityID] = commodityVO;
                        }
                        else
                        {
                            PendingHQ.DataVO.GlobalPend.ht_CommodityInfo.Add(commodityVO.CommodityID, commodityVO);
                        }
                    }

                    // Success keeps isGetCommodity true, so the table is not queried again.
                    return;
                }
                else if (respVO.RetCode == 0)
                {
                    // A zero return code with an empty list also keeps the flag set and leaves the
                    // table empty.
                    return;
                }

                // Only a non-zero return code clears the flag, so the next tick queries again.
                isGetCommodity = false;
            }

            return;
        }

        /// <summary>
        /// A missing or empty IdOfDisplayCommidity setting allows every commodity code.
        /// </summary>
        private bool IsDisplayCommodity(string commodityCode)
        {
            // HTConfig is a Hashtable, so Contains checks for the key.
            if (!PendingHQ.DataVO.GlobalPend.HTConfig.Contains("IdOfDisplayCommidity")
                || string.IsNullOrEmpty(PendingHQ.DataVO.GlobalPend.HTConfig["IdOfDisplayCommidity"].ToString()))
            {
                return true;
            }

            // Leading and trailing ';' are trimmed before splitting; for example ";10;20;" gives
            // "10" and "20". An empty segment from a doubled ';' matches every code, because
            // StartsWith("") is true.
            string[] codes = PendingHQ.DataVO.GlobalPend.HTConfig["IdOfDisplayCommidity"].ToString().Trim(new char[] { ';' }).Split(new char[] { ';' });
            if (codes.Length > 0)
            {
                foreach (string code in codes)
                {
                    // Prefix match on the trimmed code: with "10;20", code "1001" is allowed and
                    // "3001" is not.
                    if (commodityCode.Trim().StartsWith(code))
                    {
                        return true;
                    }
                }
            }
            return false;

        }
    }
}
