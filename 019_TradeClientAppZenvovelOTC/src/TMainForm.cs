/*
 * Main trading form: it plays sounds and reads the desktop work area through Windows API imports,
 * and holds fixed layout values for the lock panel. It also keeps a large set of callback,
 * DataSet, flag and control fields that its other methods share. The methods here prepare the F9
 * alert grid: DelegateLoadCIF9 builds the table's columns on the first call only, through
 * dataviewcolset, and then calls getdataview to load rows. dataviewcolset adds the columns to
 * dtyj, binds dtyj to dvgYJInfoF9, and then styles the grid columns by name.
 */
using System;
using ToolsLibrary;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Security.Cryptography;
using System.Data;
using System.Drawing;

using TradeClientApp.Zenvovel.OTC.Library;
using TradeClientApp.Zenvovel.OTC.ToolsBar;
using TradeInterface.Zenvovel.OTC.DataVO;

namespace TradeClientApp.Zenvovel.OTC
{
    public partial class TMainForm : Form
    {
        #region 变量
        /// <summary>
        /// Imports winmm's PlaySound. Callers pass a sound name, 0 for the module handle when the
        /// name is a file path, and flag bits ORed together. For example, SND_FILENAME | SND_ASYNC
        /// gives 0x00020001, which plays a file while returning at once. The bool result tells
        /// whether playback could start.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern bool PlaySound(string pszSound,
                    int hmod, int fdwSound);
        /// <summary>
        /// The flag values are separate single bits, so ORing them never collides.
        /// </summary>
        public const int SND_FILENAME = 0x00020000;             // pszSound 是文件名
        public const int SND_ASYNC = 0x00000001;                // 异步播放声音

        //解决全屏切换后在最大化问题
        [DllImport("user32.dll", EntryPoint = "MoveWindow")]
        public static extern int MoveWindow(int hwnd, int x, int y, int nWidth, int nHeight, int bRepaint);
        /// <summary>
        /// Action code 48 asks SystemParametersInfo for the desktop work area, which is the screen
        /// minus docked bars such as the taskbar. MoveWindow above takes the window handle as an
        /// int; a nonzero bRepaint makes it redraw after moving.
        /// </summary>
        private const int SPI_GETWORKAREA = 48;
        /// <summary>
        /// The work area comes back as four ints in the order left, top, right, bottom, written
        /// into the ref struct. Rectangle stores X, Y, Width, Height in that order, so after the
        /// call Width holds the right edge and Height the bottom edge. The real size is Width - X
        /// by Height - Y; for a 1920x1040 area at 0,0 both forms agree.
        /// </summary>
        [DllImport("user32.dll ")]
        public static extern int SystemParametersInfo(int uAction, int uParam, ref Rectangle rc, int fuWinIni);

        /// <summary>
        /// Fixed integer height and width kept under the TradeCtrl prefix. The m_iTradeCtrlx and
        /// m_iTradeCtrly fields further down hold a separate x and y pair.
        /// </summary>
        private const int TradeCtrl_m_iHeight = 106;
        private const int TradeCtrl_m_iWidth = 170;
        /// <summary>
        /// Layout values for the password box, the unlock button and the two labels of panelLock.
        /// They are stored as fractions, and every one lies between 0 and 1. Multiplying one by a
        /// length in pixels gives a pixel value; for example, 0.18668831 × 600 ≈ 112.
        /// </summary>
        private const double textBoxPwdXRatio = 0.18668831168831168;
        private const double textBoxPwdYRatio = 0.3505154550075531;
        private const double textBoxPwdWidthRatio = 0.27228525280952454;
        private const double textBoxPwdHeightRatio = 0.10824742168188095;
        private const double buttonUnLockXRatio = 0.18638573586940765;
        private const double buttonUnLockYRatio = 0.5515463948249817;
        private const double buttonUnLockWidthRatio = 0.235008105635643;
        private const double buttonUnLockHeightRatio = 0.1340206116437912;
        /// <summary>
        /// The two label entries give only X and Y fractions, with no width or height.
        /// </summary>
        private const double labelPwdX = 0.0892857164144516;
        private const double labelPwdY = 0.3502304255962372;
        private const double labelPwdInfoX = 0.4788961112499237;
        private const double labelPwdInfoY = 0.35944700241088867;

        /// <summary>
        /// State for the alert (YuJing) feature. _XmlYJView and _CreateXml are static, so every
        /// TMainForm instance shares them. The count, message text and current DataRow belong to
        /// each form instance.
        /// </summary>
        private YuJingMessage yujingmessage;
        private CallbackYuJing callbackyujing;
        private static XmlDataSet _XmlYJView;
        private static CreateXmlFile _CreateXml;
        private int YuJingCs;
        private string _YuJingMessage;
        private DataRow _YuJingCurrentRow;
        /// <summary>
        /// Callback delegates, grouped by the F-key tab and the grid each one is named for. Next to
        /// some groups sits a DataSet field (_HDIDataTableF5, _HDIDataTableF10, _HDIDataTable)
        /// named for the same area.
        /// </summary>
        private CallbackCommodityInfoF8DataGrid callFillCommodityInfoF8DataGrid;
        private Dictionary<string, string> m_Commoditydata;
        private CallbackFirmFundsF10DataGrid callbackFirmFundsF10DataGrid;
        private CallbackUpdateMemberFundPrice callbackUpdateMemberFundPrice;
        private CallbackFirmInfoF7DataGrid callFillFirmInfoF7DataGrid;
        private CallbackHoldingInfoF6DataGrid callbackHoldingInfoF6DataGrid;
        private CallbackHoldingF5DataGrid callbackHoldingF5DataGrid;
        private CallbackUpDataHoldingDetailInfoF5HQ callbackUpDataHoldingDetailInfoF5HQ;
        private DataSet _HDIDataTableF5;
        private CallbackTradeInfoF4DataGrid callFillTradeInfoF4DataGrid;
        private CallbackOrderInfoF3DataGrid callFillOrderInfoF3DataGrid;
        private CallbackCustomerOrderF10DataGrid callbackCustomerOrderF10DataGrid;
        private CallbackUpdateCustomerOrderF10HQ callbackUpdateCustomerOrderF10HQ;
        private DataSet _HDIDataTableF10;
        private CallbackHoldingDataGrid callFillHoldingDataGrid;
        private CallbackOrderInfoDataGrid callFillOrderInfoDataGrid;
        /// <summary>
        /// These delegate fields are public, unlike most of their neighbours, so code outside the
        /// form can read or replace them.
        /// </summary>
        public CallbackFirmInfoDataGrid callbackFirmInfoDataGrid;
        public UpdateFirmInfoCallBack updateFirmInfo;
        private FillFirmInfoCallBack fillFirmInfoCallBack;
        private CallbackUpDataFirmInfo callbackUpDataFirmInfo;
        private CallbackUpDataFirmInfoF7 callbackUpDataFirmInfoF7;
        private DataTable _orderDataTable;
        private CallbackUpDataHoldingDetailInfoHQ callbackUpDataHoldingDetailInfoHQ;
        private DataSet _HDIDataTable;
        public SetToolsBarEnableCallBack SetToolsBarEnable;
        /// <summary>
        /// Handle to an external process; it is null until something assigns it.
        /// </summary>
        private System.Diagnostics.Process m_pCalc;
        private int m_iTradeCtrlx;
        private int m_iTradeCtrly;
        /// <summary>
        /// Public event-style delegate fields; other types can attach to them or reassign them.
        /// </summary>
        public EventPlayMessage PlayMessageEvent;
        private RefreshHQHanlder refreshHQHandler;
        private int MeInfoNum;
        private IdentityStatus _IdentityStatus;
        private InitDataMainForm initDataMainForm;
        private int IdleOnMoudel;
        private int IdleRefreshButton;
        public EventAgencyLogOut AgencyLogOut;
        private bool blogout;
        /// <summary>
        /// One boolean per named update operation. Like all bool fields, each starts out false
        /// until the form sets it.
        /// </summary>
        private bool firstRefreshTime;
        private bool UpDataHoldingDetailInfoflag;
        private bool UpDataHoldingDetailInfoF5flag;
        private bool FirmInfoflag;
        private bool FillHoldingInfoFloatingPriceflag;
        private bool UpdateMemberFundPriceflag;
        private bool FirmInfoF7flag;
        private bool UpdateCustomerOrderF10flag;
        private bool UpdateOrderInfoDataGridflag;
        private bool WithdrawLossProfitflag;
        private bool FillOrderInfoDataGridF3flag;
        private bool WithdrawOrderXflag;
        private bool QueryCommodityInfoF8flag;
        private bool FillTradeInfoDataGridF4flag;
        private bool YuJingMessageflag;
        private SystemStatus _CurrentSystemStatus;
        /// <summary>
        /// Internal, so other types in this assembly can read or set it, unlike the private flags
        /// above.
        /// </summary>
        internal bool refreshFlag;
        private NewOrdersform Ordersform;
        private PWarehouseForm pWarehouseForm;
        private UserSet userSet;
        private TMainYJSZ FromYJSZ;
        private InitTradeCtrlMenuEnabled initTradeCtrlMenuEnabled;
        private Lock tlock;
        private ReLoadHanlder reLoadHandler;
        /// <summary>
        /// A long that starts at 0.
        /// </summary>
        private long LastID;
        public Font SysFont;
        private ConnectStatus connectStatus;
        /// <summary>
        /// Two doubles for floating values, both starting at 0.0.
        /// </summary>
        private double floatingPT;
        private double customerFloatingPT;
        private EventHandler messageevent;
        private EventHandler updateEventHandler;
        /// <summary>
        /// Integer counters and intervals for a member timer; like all int fields they start at 0.
        /// </summary>
        private int timerMember;
        private int IntervaltimerMember;
        private bool Member;
        /// <summary>
        /// Public MyCommodity references, so code outside the form can reach both the HQ and the
        /// Real instance.
        /// </summary>
        public MyCommodity myCommodityHQ;
        public MyCommodity myCommodityReal;
        private LogOut logOutCallback;
        private LockTree lockTreeCallback;
        private int iSelecttab;
        private bool isFormShown;
        private bool isUpdateHQ;
        private int stoptime;
        private int timerLockCount;
        private int QuerySysCount;
        /// <summary>
        /// Two LocalHook fields, hookKey and hook, kept as separate references.
        /// </summary>
        private LocalHook hookKey;
        private LocalHook hook;
        private bool bCloseForm;
        private bool isShowV;
        /// <summary>
        /// Each grid area has a Height value paired with a HeightUnit value, for example
        /// OrderInfoF3Height with OrderInfoF3HeightUnit. All of them start at 0 until the form
        /// assigns sizes.
        /// </summary>
        private int HQPanel2Height;
        private int HQPanel2HeightUnit;
        private int HQDataHeight;
        private int HQDataHeightUnit;
        private int HoldingDetailHeight;
        private int HoldingDetailHeightUnit;
        private int OrderInfoHeight;
        private int OrderInfoHeightUnit;
        private int OrderInfoF3Height;
        private int OrderInfoF3HeightUnit;
        private int TradeInfoHeight;
        private int TradeInfoHeightUnit;
        private int HoldingDetailInfoF5Height;
        private int HoldingDetailInfoF5HeightUnit;
        private int HoldingInfoF6Height;
        private int HoldingInfoF6HeightUnit;
        private int FirmInfoHeight;
        private int FirmInfoHeightUnit;
        private int CommodityInfoHeight;
        private int CommodityInfoHeightUnit;
        private int YJInfoHeight;
        private int YJInfoHeightUnit;

        /// <summary>
        /// Container in the usual WinForms pattern, which tracks components to be disposed along
        /// with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainerHQ;
        private Label HqTitle;
        private StatusStrip statusInfo;
        private ToolStripStatusLabel info;
        private ToolStripStatusLabel user;
        private ToolStripStatusLabel status;
        private ToolStripStatusLabel time;
        /// <summary>
        /// Custom tab control holding tabPage1 through tabPage10.
        /// </summary>
        private OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx tabTMain;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private TabPage tabPage9;
        private HelpProvider helpProvider;
        private GroupBox gbHoldingDetailInfo;
        private GroupBox gbFirmInfo;
        private GroupBox gbOrderInfo;
        private DataGridView dgvHoldingDetailInfo;
        private DataGridView dgvOrderInfo;
        private GroupBox gbOrderInfoF3;
        private DataGridView dataGridView2;
        private DataGridView dataGridView1;
        private GroupBox gbTradeInfo;
        private DataGridView dvgTradeInfo;
        private DataGridView dataGridView3;
        private GroupBox gbHoldingDetailInfoF5;
        private GroupBox gbHoldingInfoF6;
        private DataGridView dgvHoldingInfoF6;
        private Label MessageInfo;
        private GroupBox gbqFirmInfo;
        private DataGridView dgvqFirmInfo;
        private DataGridView dgvFirmInfo;
        private ContextMenuStrip contextMenuStripHoldingDetail;
        private ToolStripMenuItem toolStripMenuItemSP;
        private ToolStripMenuItem toolStripMenuItemXP;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemStopLoss;
        private ToolStripMenuItem toolStripMenuItemStopProfit;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItemCancel;
        private ToolStripMenuItem toolStripMenuItemRefresh;
        private ToolStripSeparator toolStripSeparator4;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private GroupBox gbCommodityInfo;
        private DataGridView dgvCommodityInfo;
        private Label LableCommodity;
        private ComboBox cbCommodityInfo;
        private ContextMenuStrip contextMenuStripHQ;
        private ToolStripMenuItem toolStripMenuItemSO;
        private ToolStripMenuItem toolStripMenuItemSC;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStripMenuItemXO;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem toolStripMenuItemHQCancel;
        private ContextMenuStrip contextMenuStripXJ;
        private ToolStripMenuItem toolStripMenuItemWithdrawOrder;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem toolStripMenuItemXJCancel;
        private ToolStripMenuItem toolStripMenuItemXJRefresh;
        private ToolStripSeparator toolStripSeparator8;
        private DataGridView dgvOrderInfoF3;
        private DataGridView dgvHoldingDetailInfoF5;
        private Label lbBuySellF4;
        private Label lbSettleBasisF4F4;
        private Label lbCommodityF4;
        private Button btSelectF4;
        private ComboBox cbBuySellF4;
        private ComboBox cbCommodityF4;
        private ComboBox cbSettleBasisF4;
        private Label lbBuySell;
        private Label lbStatic;
        private Label lbOrderInfoType;
        private Label lbCommodity;
        private Button Selectbt;
        private ComboBox cbBuySell;
        private ComboBox cbOrderInfoType;
        private ComboBox cbCommodity;
        private ComboBox cbStatic;
        private GroupBox groupBox1;
        private DataGridView dvgYJInfoF9;
        private ContextMenuStrip contextMenuStripF9YJ;
        private ToolStripMenuItem NEWToolStripMenuItemYJF9;
        private ToolStripMenuItem MODToolStripMenuItemYJF9;
        private ToolStripMenuItem DELToolStripMenuItemYJF9;
        private ToolStripMenuItem ONOFFToolStripMenuItemYJF9;
        private ToolStripSeparator toolStripMenuItem2;
        private Panel panelLock;
        private Label labelPwdInfo;
        private Button buttonUnLock;
        private Label labelPwd;
        private TextBox textBoxPwd;
        private ContextMenuStrip contextMenuStripFirmInfo;
        private ToolStripMenuItem toolStripMenuItemFirmInfoRefresh;
        private GroupBox gbCustomerOrderF10;
        private DataGridView dgvCustomerOrderF10;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer5;
        private SplitContainer splitContainer6;
        private ToolStripSeparator toolStripMenuItem1;
        private ContextMenuStrip contextMenuStripF7;
        private ToolStripMenuItem toolStripMenuItemF7Refresh;
        private ContextMenuStrip contextMenuStripF6;
        private ToolStripMenuItem toolStripMenuItemF6Refresh;
        private ToolStripMenuItem toolStripMenuItemF6SP;
        private ToolStripSeparator toolStripMenuItem3;
        private SplitContainer splitContainerAll;
        private Button btReset;
        private Button butReset;
        private Label lbSettleBasis;
        private ComboBox cbSettleBasis;
        private ToolStripStatusLabel toolStripSystemStatus;
        private Panel panel1;
        private Panel panel2;
        private ToolStripStatusLabel toolStripStatusEnvironment;
        /// <summary>
        /// The quote grid is public, unlike the other grids, so code outside the form can reach it
        /// directly.
        /// </summary>
        public DataGridView HQ_DataGrid;
        private TabPage tabPage10;
        private GroupBox groupBox2;
        private DataGridView dgvCustomerOrderF10_2;
        private SplitContainer splitContainer7;
        private SplitContainer splitContainer8;
        private Panel panelFirmInfo;
        private Label lblInitFundTitle;
        private Label lblFundRiskTitle;
        private Label lblOrderFrozenFeeTitle;
        private Label lblOrderFrozenFundTitle;
        private Label lblCurrentBailTitle;
        private Label lblRealFundTitle;
        private Label lblCurrentFLTitle;
        private Panel panelMenu;
        private Label lblFundRiskValue;
        private Label lblOrderFrozenFeeValue;
        private Label lblOrderFrozenFundValue;
        private Label lblCurrentBailValue;
        private Label lblRealFundValue;
        private Label lblCurrentFLValue;
        private Label lblInitFundValue;
        private OwnDrawControl.GlassButton glbtnCreatWareHouse;
        private OwnDrawControl.GlassButton glbtnSetUp;
        private OwnDrawControl.GlassButton glbtnAlarm;
        private OwnDrawControl.GlassButton glbtnPWareHouse;
        private OwnDrawControl.GlassButton glbtnCommoditySet;
        private OwnDrawControl.GlassButton glbtnCalc;
        private OwnDrawControl.GlassButton glbtnLock;
        private ToolsBarControl toolsBarControl1;
        private ToolsBarControl topMenu;
        private Label lbRTBS;
        private Panel PanelTradeCtrl;
        private Panel panelTrade;
        private Label lbRTBSH;

        /// <summary>
        /// Called to show the F9 alert list. The first call builds the column schema; later calls
        /// skip straight to reloading rows through getdataview.
        /// </summary>
        private void DelegateLoadCIF9()
        {
            // The column count is the guard. Adding the same column names a second time would
            // throw DuplicateNameException, so the schema is built only while dtyj has no columns.
            if (dtyj.Columns.Count == 0)
                dataviewcolset();
            // Runs on every call, whether or not the schema was just built, so the grid contents
            // are reloaded each time.
            getdataview();
        }
        /// <summary>
        /// Defines the 13 columns of the alert table, binds it to dvgYJInfoF9, then sets header
        /// text, alignment, width mode and visibility for each grid column.
        /// </summary>
        private void dataviewcolset()
        {
            try
            {
                // HH and YJX are created without a type, so DataColumn gives them type string, the
                // same as most of the other columns.
                DataColumn dtcolHH = new DataColumn("HH");
                // ID is the only typed non-string column.
                DataColumn dtcolID = new DataColumn("ID", typeof(int));
                DataColumn dtcolYJLX = new DataColumn("YJLX", typeof(string));
                DataColumn dtcolZJZH = new DataColumn("ZJZH", typeof(string));
                DataColumn dtcolYJX = new DataColumn("YJX");
                DataColumn dtcolYJTJ = new DataColumn("YJTJ", typeof(string));
                DataColumn dtcolYJFS = new DataColumn("YJFS", typeof(string));
                DataColumn dtcolZJCFSJ = new DataColumn("ZJCFSJ", typeof(string));
                DataColumn dtcolYJYXSD = new DataColumn("YJYXSD", typeof(string));
                DataColumn dtcolSFYX = new DataColumn("SFYX", typeof(string));
                DataColumn dtcolXDSJD = new DataColumn("XDSJD", typeof(string));
                DataColumn dtcolCFCS = new DataColumn("CFCS", typeof(string));
                DataColumn dtcolSFYXVALUE = new DataColumn("SFYXVALUE", typeof(string));
                dtyj.Columns.Add(dtcolHH);
                dtyj.Columns.Add(dtcolID);
                dtyj.Columns.Add(dtcolYJLX);
                dtyj.Columns.Add(dtcolZJZH);
                dtyj.Columns.Add(dtcolYJX);               
                dtyj.Columns.Add(dtcolYJTJ);
                dtyj.Columns.Add(dtcolYJFS);
                dtyj.Columns.Add(dtcolZJCFSJ);
                dtyj.Columns.Add(dtcolYJYXSD);
                dtyj.Columns.Add(dtcolSFYX);
                dtyj.Columns.Add(dtcolXDSJD);
                dtyj.Columns.Add(dtcolCFCS);
                dtyj.Columns.Add(dtcolSFYXVALUE);
                dvgYJInfoF9.DataSource = dtyj;

                // Each block takes the column's cell style, sets centred alignment and assigns the
                // style back, so the cells in that column are centred.
                DataGridViewCellStyle aligstyle = (DataGridViewCellStyle)dvgYJInfoF9.Columns["HH"].DefaultCellStyle;
                aligstyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["HH"].DefaultCellStyle = aligstyle;
                // Header texts are Chinese labels; HH is shown as a sequence-number column.
                dvgYJInfoF9.Columns["HH"].HeaderText = "序号";
                // ColumnHeader sizes a column to its header text only, which suits short values.
                // AllCells, used for the descriptive columns, widens a column to fit its longest
                // cell, so width follows the content.
                dvgYJInfoF9.Columns["HH"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;

                // ID stays in the table for row identity but is hidden from the user.
                dvgYJInfoF9.Columns["ID"].Visible = false;

                //YJLX
                aligstyle = dvgYJInfoF9.Columns["YJLX"].DefaultCellStyle;
                aligstyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["YJLX"].DefaultCellStyle = aligstyle;
                dvgYJInfoF9.Columns["YJLX"].HeaderText = "预警类型";
                dvgYJInfoF9.Columns["YJLX"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                //ZJZH
                aligstyle = dvgYJInfoF9.Columns["ZJZH"].DefaultCellStyle;
                aligstyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["ZJZH"].DefaultCellStyle = aligstyle;
                dvgYJInfoF9.Columns["ZJZH"].HeaderText = "资金账号";
                dvgYJInfoF9.Columns["ZJZH"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;

                //YJX
                aligstyle = (DataGridViewCellStyle)dvgYJInfoF9.Columns["YJX"].DefaultCellStyle;
                aligstyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["YJX"].DefaultCellStyle = aligstyle;
                dvgYJInfoF9.Columns["YJX"].HeaderText = "预警项";
                dvgYJInfoF9.Columns["YJX"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                //YJTJ
                aligstyle = dvgYJInfoF9.Columns["YJTJ"].DefaultCellStyle;
                aligstyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["YJTJ"].DefaultCellStyle = aligstyle;
                dvgYJInfoF9.Columns["YJTJ"].HeaderText = "预警条件";
                dvgYJInfoF9.Columns["YJTJ"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                //YJFS
                aligstyle = dvgYJInfoF9.Columns["YJFS"].DefaultCellStyle;
                aligstyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["YJFS"].DefaultCellStyle = aligstyle;
                dvgYJInfoF9.Columns["YJFS"].HeaderText = "预警方式";
                dvgYJInfoF9.Columns["YJFS"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                //ZJCFSJ
                aligstyle = dvgYJInfoF9.Columns["ZJCFSJ"].DefaultCellStyle;
                aligstyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["ZJCFSJ"].DefaultCellStyle = aligstyle;
                dvgYJInfoF9.Columns["ZJCFSJ"].HeaderText = "最近触发时间";
                dvgYJInfoF9.Columns["ZJCFSJ"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                //YJYXSD
                aligstyle = dvgYJInfoF9.Columns["YJYXSD"].DefaultCellStyle;
                aligstyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["YJYXSD"].DefaultCellStyle = aligstyle;
                dvgYJInfoF9.Columns["YJYXSD"].HeaderText = "预警有效时段";
                dvgYJInfoF9.Columns["YJYXSD"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                //SFYX
                aligstyle = dvgYJInfoF9.Columns["SFYX"].DefaultCellStyle;
                aligstyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["SFYX"].DefaultCellStyle = aligstyle;
                dvgYJInfoF9.Columns["SFYX"].HeaderText = "是否有效";
                // SFYX, the displayed validity text, is sized to its header; its hidden partner
                // SFYXVALUE is set at the end.
                dvgYJInfoF9.Columns["SFYX"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;

                //XDSJD
                aligstyle = dvgYJInfoF9.Columns["XDSJD"].DefaultCellStyle;
                aligstyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["XDSJD"].DefaultCellStyle = aligstyle;
                dvgYJInfoF9.Columns["XDSJD"].HeaderText = "限定时间段";
                dvgYJInfoF9.Columns["XDSJD"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;

                //CFCS
                aligstyle = dvgYJInfoF9.Columns["CFCS"].DefaultCellStyle;
                aligstyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dvgYJInfoF9.Columns["CFCS"].DefaultCellStyle = aligstyle;
                dvgYJInfoF9.Columns["CFCS"].HeaderText = "重复次数";
                dvgYJInfoF9.Columns["CFCS"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;

                // SFYXVALUE is kept in the table beside the visible SFYX column, but the grid does
                // not show it.
                dvgYJInfoF9.Columns["SFYXVALUE"].Visible = false;
            }
            catch (System.Exception e)
            {
                // Any exception is logged and swallowed. If it happens after some columns were
                // added, dtyj keeps those columns. The next DelegateLoadCIF9 then sees a nonzero
                // count and will not rebuild the schema.
                MELNOTOR.Log.Logger.wirte(e);
            }
        }
        #endregion
    }
}
