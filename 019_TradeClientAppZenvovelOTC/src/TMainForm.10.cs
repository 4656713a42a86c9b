/*
 * Sets up the main trading window: its shared fields, the constructors that wire quote-refresh
 * handlers, timers, the pop-up notifier and the data processor, a one-shot data load, and
 * localized toolbar and tab text. The constructor subscribes the grid and fund update methods to
 * HQRefreashed, starts timerLock and timerHQ, then stops timerHQ. Initdata then fills Global's
 * commodity, quote and counterparty collections and loads each tab's data in a fixed order,
 * reporting a stage text and a number through InvokeThread. After the load, Initdata clears the
 * F-tab flags and restarts timerHQ. Agency and PRIVATE identity choose which Global members are
 * written and which tabs are loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using MELNOTOR.Log;
using ToolsLibrary.Notifier;
using ToolsLibrary.util;
using TradeClientApp.Zenvovel.OTC.Library;
using TradeClientApp.Zenvovel.OTC.ToolsBar;
using TradeControlLib.Zenvovel.OTC;
using TradeInterface.Zenvovel.OTC.DataVO;
using TradeInterface.Zenvovel.OTC.Interface;

namespace TradeClientApp.Zenvovel.OTC
{
    public partial class TMainForm
        : Form
    {
        private AboutForm m_fAbout = new AboutForm();
        private DataTable dtyj = new DataTable();
        private int _YuJingNum = 1;
        private string _ServerTime = "";
        private string _DateTime = "";
        private int _YuJingHH = 1;
        private string _dqz = "";

        /// <summary>
        /// Built from Global.ConfigPath and Global.UserID while field initializers run, so both
        /// must already be set when the form is constructed. For example, ConfigPath "cfg/" and
        /// UserID "u1" give "cfg/yju1.xml"; YJMessageFileName follows the same pattern with
        /// "yjmessage".
        /// </summary>
        private string YJFileName = Global.ConfigPath + "yj" + Global.UserID + ".xml";
        private string YJMessageFileName = Global.ConfigPath + "yjmessage" + Global.UserID + ".xml";


        #region 全局变量定义
        //是否系统时间
        private bool systemTime = true;
        //是否显示右下角的通知弹出框
        private bool displayInfo = true;

        private string strcurTradeDay = string.Empty;

        /// <summary>
        /// Styled in the constructor only when both notifier images are found in the resources;
        /// otherwise it keeps its default look.
        /// </summary>
        private ToolsLibrary.Notifier.TaskbarNotifier MessageNotifier = new TaskbarNotifier();

        /// <summary>
        /// 数据处理器
        /// </summary>
        internal TradeClientApp.Zenvovel.OTC.Library.DataProcess dataProcess = new TradeClientApp.Zenvovel.OTC.Library.DataProcess();

        private DataTable ZiJindt = new DataTable();

        private int _ChiCangNum = -1;

        private int _ChiCangNum2 = -1;

        private object LockDIDataTableF5 = new object();


        private SortOrder _LossSortOrderF5 = SortOrder.Ascending;
        private SortOrder _ProfitSortOrderF5 = SortOrder.Ascending;

        #endregion



        //统计下单占比资金
        /// <summary>
        /// 浮动盈亏
        /// </summary>
        private object floatingPriceTotalLock = new object();

        private Hashtable totalF3ht = new Hashtable();

        private SortOrder _LossSortOrderOIF3 = SortOrder.Ascending;
        private SortOrder _ProfitSortOrderOIF3 = SortOrder.Ascending;

        private SortOrder sortOrder = SortOrder.Ascending;
        private string m_order = " Desc ";


        private object LockDIDataTableF10 = new object();
        private Hashtable _CustomerOrderHashtable = new Hashtable();

        /// <summary>
        /// Read from the resource manager when the form is constructed; InitToolBarText replaces a
        /// null or empty result with a literal fallback.
        /// </summary>
        private string Total = Global.m_PMESResourceManager.GetString("PMESStr_TOTAL");

        private object LockDIDataTable = new object();
        private SortOrder _LossSortOrder = SortOrder.Ascending;
        private SortOrder _ProfitSortOrder = SortOrder.Ascending;

        private SortOrder _LossSortOrderOI = SortOrder.Ascending;
        private SortOrder _ProfitSortOrderOI = SortOrder.Ascending;

        //程序当前空闲时间
        private DateTime IdleStartTime = DateTime.Now;

        /// <summary>
        /// A System.Timers.Timer with no SynchronizingObject set here, so its Elapsed handler runs
        /// on a thread-pool thread rather than the UI thread. The constructor sets its interval to
        /// 1000 ms and starts it.
        /// </summary>
        private System.Timers.Timer timerLock = new System.Timers.Timer();

        /// <summary>
        /// Interval of 100 ms set in the constructor; the constructor leaves it stopped, and
        /// Initdata is where it runs again.
        /// </summary>
        private System.Timers.Timer timerHQ = new System.Timers.Timer();

        public string marketID = string.Empty;

        #region 私有变量定义
        private Dictionary<string, TradeControlLib.Zenvovel.OTC.TradeCtrl> m_MyTradeCtrl = new Dictionary<string, TradeControlLib.Zenvovel.OTC.TradeCtrl>();
        private int m_iTradeCtrl = 5;//统计m_MyTradeCtrl count == 那么重新制作hashtable
        #endregion

        #region 变量
        bool refreshTimeFlag = true;

        bool refreshGNFlag = true;

        /// <summary>
        /// 加载持仓明细时缓存的商品代码
        /// </summary>
        int refreshHoldingDetailInfo = -1;

        /// <summary>
        /// 系统公告信息
        /// </summary>
        string messageInfomation = string.Empty;

        System.Threading.Mutex mutex = new Mutex();

        private int _HoldingDetailContextMenuRowIndex = -1;

        private int _HQGridContextMenuRowIndex = -1;
        private int _HQGridContextMenuColumnIndex = -1;

        private int _XJGridContextMenuRowIndex = -1;
        private int _YJGridContextMenuRowIndex = -1;

        private int _HoldingDetailMenuEnabled = -1;//记录按下右键菜单时指向的行
        private int _XJGridMenuEnabled = -1;

        bool Connect = true;

        private bool F2Flag = true;
        private bool F3Flag = true;
        private bool F4Flag = true;
        private bool F5Flag = true;
        private bool F6Flag = true;
        private bool F7Flag = true;
        private bool F8Flag = true;
        private bool F10Flag = true;

        private object lockColor = new object();

        private object _CurrentSystemStatusObject = new object();

        private object iSelecttablock = new object();

        /// <summary>
        /// Default used until Initdata overwrites it with MinRiskFund from the server's fund info,
        /// which happens only for the PRIVATE identity.
        /// </summary>
        double _MemberMinRiskFund = 5000000;
        /// <summary>
        /// Filled by InitDictionarySemaphore with one AutoResetEvent per loader or updater name.
        /// Each event starts signaled, so the first wait on a key passes at once.
        /// </summary>
        private Dictionary<string, WaitHandle> DictionarySemaphore = new Dictionary<string, WaitHandle>();
        #endregion
        /// <summary>
        /// Set in the constructor to a per-user "&lt;ConfigPath&gt;&lt;UserID&gt;Trade.ini" path,
        /// from which the last system-message id is read.
        /// </summary>
        private string IniFileName = string.Empty;
        private int timerLockRefresh = 1000;

        private object LocktimerLockCount = new object();
        /// <summary>
        /// Replaced in Initdata by the "MaxIdleRefreshButton" config value in seconds times 1000;
        /// for example, a configured "4" gives 4000.
        /// </summary>
        private int timerQuerySys = 1000;

        private object LockQuerySysCount = new object();

        bool firstLockSet = true;

        bool lockset = true;

        /// <summary>
        /// Taken from the IniData singleton once, when the form is created; later changes to that
        /// setting are not picked up by this field.
        /// </summary>
        public ShowStyle CurrentStyleTrader = IniData.GetInstance().StyleTrader;

        private bool PanelSize = true;

        #region  滚动条定义

        /// <summary>
        /// 行情信息滚动条
        /// </summary>
        private Scroll.ScrollV HQDataGridScrollV = new Scroll.ScrollV();
        /// <summary>
        /// 行情趋势滚动条
        /// </summary>
        private Scroll.ScrollV HQPanel2ScrollV = new Scroll.ScrollV();
        /// <summary>
        /// 持仓信息滚动条
        /// </summary>
        private Scroll.ScrollV HoldingDetailScrollV = new Scroll.ScrollV();

        /// <summary>
        /// 委托单信息滚动条
        /// </summary>
        private Scroll.ScrollV OrderInfoScrollV = new Scroll.ScrollV();
        /// <summary>
        /// 委托单信息滚动条
        /// </summary>
        private Scroll.ScrollV OrderInfoF3ScrollV = new Scroll.ScrollV();
        /// <summary>
        /// 成交单信息滚动条
        /// </summary>
        private Scroll.ScrollV TradeInfoScrollV = new Scroll.ScrollV();
        /// <summary>
        /// 持仓明细滚动条
        /// </summary>
        private Scroll.ScrollV HoldingDetailInfoF5ScrollV = new Scroll.ScrollV();
        /// <summary>
        /// 持仓汇总滚动条
        /// </summary>
        private Scroll.ScrollV HoldingInfoF6ScrollV = new Scroll.ScrollV();
        /// <summary>
        /// 账户信息滚动条
        /// </summary>
        private Scroll.ScrollV FirmInfoScrollV = new Scroll.ScrollV();
        /// <summary>
        /// 商品信息滚动条
        /// </summary>
        private Scroll.ScrollV CommodityInfoScrollV = new Scroll.ScrollV();

        /// <summary>
        /// 预警信息滚动条
        /// </summary>
        private Scroll.ScrollV YJInfoScrollV = new Scroll.ScrollV();

        #endregion

        #region 控制滚动条是否显示
        /// <summary>
        /// 控制滚动条是否显示
        /// </summary>
        public bool ScrollFlag = true;
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public TMainForm(TradeInterface.Zenvovel.OTC.Interface.ITradeLibrary tradeLibrary, string sIdentity)
        {
            // Everything in construction sits inside one try. An exception at any step is logged
            // and the remaining steps are skipped, leaving a form that exists but is only partly
            // wired.
            try
            {
                // Must run before anything waits on DictionarySemaphore. Dictionary.Add throws on
                // a duplicate key, so it can run only once per form.
                InitDictionarySemaphore();
                InitializeComponent();

                // Each handler below is added to the HQRefreashed multicast delegate. With the
                // default event accessors, a raise calls them in the order they were added,
                // starting with the trade-control fill.
                RefreshHQHanlder HQFillTradeCtrl = new RefreshHQHanlder(this.FillTradeCtrl);

                HQRefreashed += HQFillTradeCtrl;

                RefreshHQHanlder HQUpDataCommodityInfoCtrl = new RefreshHQHanlder(this.UpDataCommodityInfoCtrl);

                HQRefreashed += HQUpDataCommodityInfoCtrl;

                RefreshHQHanlder HQUpDataHoldingDetailInfoHQ = new RefreshHQHanlder(this.UpDataHoldingDetailInfoHQ);

                HQRefreashed += HQUpDataHoldingDetailInfoHQ;

                RefreshHQHanlder HQUpDataHoldingDetailInfoF5HQ = new RefreshHQHanlder(this.UpDataHoldingDetailInfoF5HQ);

                HQRefreashed += HQUpDataHoldingDetailInfoF5HQ;

                RefreshHQHanlder HQFillHoldingInfoFloatingPrice = new RefreshHQHanlder(this.FillHoldingInfoFloatingPrice);

                HQRefreashed += HQFillHoldingInfoFloatingPrice;

                RefreshHQHanlder HQUpDataMemberFundInfo = new RefreshHQHanlder(this.UpdateMemberFundPrice);

                HQRefreashed += HQUpDataMemberFundInfo;

                // The alert (YuJing) notifier is the last handler that is always subscribed; the
                // F10 customer-order handler is added after it, for the PRIVATE identity only.
                RefreshHQHanlder hq = new RefreshHQHanlder(YuJingNotifier);

                HQRefreashed += hq;


                // Lets the toolbar control push firm-info updates back into this form.
                this.topMenu.UpdateMainFormLeft += new TradeClientApp.Zenvovel.OTC.ToolsBar.ToolsBarControl.UpdateFirmInfo(this.UpdateFirmInfo);



                // Enum.Parse is case-sensitive and also accepts numeric strings. A null or unknown
                // sIdentity throws here, so the outer catch skips the rest of the setup, including
                // starting the timers and assigning the trade library.
                TradeInterface.Zenvovel.OTC.DataVO.Identity identity = (TradeInterface.Zenvovel.OTC.DataVO.Identity)Enum.Parse(typeof(TradeInterface.Zenvovel.OTC.DataVO.Identity), sIdentity);
                // Only the PRIVATE identity gets the F10 customer-order quote handler; Initdata
                // uses the same test before loading the F10 data.
                if (identity == TradeInterface.Zenvovel.OTC.DataVO.Identity.PRIVATE)
                {
                    RefreshHQHanlder HQUpdateCustomerOrderF10HQ = new RefreshHQHanlder(this.UpdateCustomerOrderF10HQ);
                    HQRefreashed += HQUpdateCustomerOrderF10HQ;
                }

                IniFileName = TradeClientApp.Zenvovel.OTC.Library.Global.ConfigPath + TradeClientApp.Zenvovel.OTC.Library.Global.UserID + "Trade.ini";
                ToolsLibrary.util.IniFile output = new ToolsLibrary.util.IniFile(IniFileName);
                try
                {
                    // A missing file, missing key, empty value or non-numeric value all land in
                    // the catch, which logs the failure and resets LastID to 0.
                    LastID = long.Parse(output.IniReadValue("SystemMessage", "LastIdControl"));
                }
                catch (Exception)
                {
                    Logger.wirte(MsgType.Error, "系统公告读取失败！有可能是第一次安装");
                    LastID = 0;
                }


                // Either image can be null if the resource key is absent; the notifier is styled
                // further down only when both images are present.
                System.Drawing.Image image = (System.Drawing.Image)TradeClientApp.Zenvovel.OTC.Library.Global.m_PMESResourceManager.GetObject("TradeImg_InfoPic");
                System.Drawing.Image image2 = (System.Drawing.Image)TradeClientApp.Zenvovel.OTC.Library.Global.m_PMESResourceManager.GetObject("TradeImg_InfoClose");
                // _CurrentSystemStatus is read under the same lock object that guards the status,
                // so the text matches one consistent status value.
                lock (_CurrentSystemStatusObject)
                {
                    this.toolStripSystemStatus.Text = String.Format("系统状态：{0}", Global.GetEnumtoResourcesString("SYSTEMSTATUS", (int)this._CurrentSystemStatus));
                }




                //开启定时器
                timerLock.Interval = 1000;
                // Ticks every second on a thread-pool thread and calls timerLock_Tick.
                timerLock.Enabled = true;
                timerLock.Elapsed += new ElapsedEventHandler(timerLock_Tick);


                // Set to 100 ms, so when running it raises quote-refresh ticks ten times a second
                // through timerHQ_Tick.
                this.timerHQ.Interval = 100;
                this.timerHQ.Enabled = true;
                this.timerHQ.Elapsed += new ElapsedEventHandler(timerHQ_Tick);


                if (image != null && image2 != null)
                {
                    System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(image);
                    System.Drawing.Bitmap bitmap2 = new System.Drawing.Bitmap(image2);
                    // The bitmaps are copied into new Bitmap instances before being handed to the
                    // notifier. The same blue color is passed with both the background and the
                    // close bitmap.
                    MessageNotifier.SetBackgroundBitmap(bitmap, System.Drawing.Color.FromArgb(0, 0, 255));
                    // The close bitmap is placed at x = 180, y = 0, and the title and content
                    // rectangles below are in pixels relative to the notifier.
                    MessageNotifier.SetCloseBitmap(bitmap2, System.Drawing.Color.FromArgb(0, 0, 255), new System.Drawing.Point(180, 0));
                    MessageNotifier.TitleRectangle = new System.Drawing.Rectangle(25, 0, 85, 22);
                    MessageNotifier.ContentRectangle = new System.Drawing.Rectangle(30, 30, 150, 52);
                    MessageNotifier.AutoHide = true;
                }
                // Initdata later calls dataProcess.TradeLibrary directly (HoldPtByPrice,
                // GetFirmFundsInfo), so those calls rely on this assignment. With a null library,
                // only a warning is logged here and sIdentity is not stored either.
                if (tradeLibrary != null)
                {
                    dataProcess.TradeLibrary = tradeLibrary;
                    dataProcess.sIdentity = identity;
                }
                else
                {
                    Logger.wirte(MsgType.Warning, "tradeLibrary 为Null");
                }
                // The quote timer was enabled a few lines above but is stopped here, so no quote
                // refresh fires while data is still being loaded. Initdata starts it again after
                // the load steps have finished or one of them has thrown; if Initdata returns
                // early, quotes never refresh.
                this.timerHQ.Stop();

                // Loads the user's saved commodity lists from two XML files under ConfigPath.
                // Initdata later prunes the quote list against the server's commodity data.
                myCommodityHQ = new MyCommodity(Global.ConfigPath + @"MyCommodityHQ.xml");
                myCommodityReal = new MyCommodity(Global.ConfigPath + @"MyCommodityReal.xml");

                TradeClientApp.Zenvovel.OTC.Library.Global.MyCommDataHQ = myCommodityHQ.GetMyCommodity();
                TradeClientApp.Zenvovel.OTC.Library.Global.MyCommDataReal = myCommodityReal.GetMyCommodity();


                // The toolbar callbacks are wired only when the left panel of splitContainer7 is
                // expanded at construction; otherwise these delegate fields keep their prior
                // values.
                if (!this.splitContainer7.Panel1Collapsed)
                {
                    this.callbackFirmInfoDataGrid = new CallbackFirmInfoDataGrid(topMenu.LoadFirmInfoDataGrid);
                    this.updateFirmInfo = new UpdateFirmInfoCallBack(topMenu.CalculateFirmInfo);
                    this.SetToolsBarEnable = new SetToolsBarEnableCallBack(topMenu.SetToolsBarEnable);


                    this.topMenu.toolsBarButtonClick = new ToolsBarControl.ToolsBarButtonCallBack(this.ToolsBarButtonClick);
                }
            }
            catch (Exception ex)
            {
                MELNOTOR.Log.Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Runs the full two-argument constructor first, including its own try/catch, and only then
        /// sets IsAgency. Any code that reads IsAgency, such as Initdata, must therefore run after
        /// construction.
        /// </summary>
        public TMainForm(bool Agency, TradeInterface.Zenvovel.OTC.Interface.ITradeLibrary tradeLibrary, string sIdentity)
            : this(tradeLibrary, sIdentity)
        {
            // The log entry is chosen by the flag alone: a Normal message for agency mode and an
            // Error message for a false flag.
            dataProcess.IsAgency = Agency;
            if (dataProcess.IsAgency == true)
            {
                Logger.wirte(MsgType.Normal, "电话下单TMainForm()成功");
            }
            else
            {
                Logger.wirte(MsgType.Error, "电话下单TMainForm()失败");
            }
        }


        /// <summary>
        /// 初始化公告通知
        /// </summary>
        private void InitTaskbarNotifier()
        {
        }


        /// <summary>
        /// 添加 
        /// </summary>
        private void InitDictionarySemaphore()
        {
            // AutoResetEvent(true) starts signaled. The first WaitOne on a key passes and resets
            // it, and later waits block until Set is called, which gives one pass at a time per
            // key. The keys must match the names used by the code that looks them up.
            DictionarySemaphore.Add("QuerySysTime", new AutoResetEvent(true));
            DictionarySemaphore.Add("DelegateLoadCOF10_2", new AutoResetEvent(true));
            DictionarySemaphore.Add("DelegateLoadCOF10", new AutoResetEvent(true));
            DictionarySemaphore.Add("DelegateLoadHDI", new AutoResetEvent(true));
            DictionarySemaphore.Add("DelegateLoadOI", new AutoResetEvent(true));
            DictionarySemaphore.Add("DelegateLoadFI", new AutoResetEvent(true));

            DictionarySemaphore.Add("WithdrawLossProfit", new AutoResetEvent(true));
            DictionarySemaphore.Add("DelegateLoadOIF3", new AutoResetEvent(true));
            DictionarySemaphore.Add("WithdrawOrderX", new AutoResetEvent(true));
            DictionarySemaphore.Add("DelegateLoadOIF4", new AutoResetEvent(true));
            DictionarySemaphore.Add("DelegateLoadHDIF5", new AutoResetEvent(true));
            DictionarySemaphore.Add("DelegateLoadHIF6", new AutoResetEvent(true));
            DictionarySemaphore.Add("DelegateLoadFIF7", new AutoResetEvent(true));
            DictionarySemaphore.Add("DelegateLoadCIF8", new AutoResetEvent(true));
            DictionarySemaphore.Add("YuJingShowMessage", new AutoResetEvent(true));
            DictionarySemaphore.Add("UpDataCommodityInfoCtrl", new AutoResetEvent(true));
            DictionarySemaphore.Add("FillTradeCtrl", new AutoResetEvent(true));
        }

        #region 锁屏代码
        /// <summary>
        /// 初始化锁屏界面
        /// </summary>
        private void InitPanelLock()
        {
            try
            {
                // Sizes the lock panel to its background image. If no background image is set, the
                // property access throws and the catch only logs it.
                panelLock.Width = panelLock.BackgroundImage.Width;
                panelLock.Height = panelLock.BackgroundImage.Height;

                this.buttonUnLock.BackgroundImage = (System.Drawing.Image)Global.m_PMESResourceManager.GetObject("TradeImg_UnlockButton");



            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion


        #region 查询并更新数据
        /// <summary>
        /// 查询并更新数据
        /// </summary>
        public void Initdata()
        {
            try
            {
                // Without a progress sink, only a reduced load runs: commodities and counterparty
                // lists plus the HoldPtByPrice request. Quote data, tab loads and member status
                // are skipped, and the F-tab flags stay true.
                if (this.InvokeThread == null)
                {
                    Logger.wirte(MsgType.Warning, "无法显示更新数据");

                    if (dataProcess.IsAgency)
                    {
                        Global.AgencyCommodityData = dataProcess.QueryAllCommodityInfo(marketID);
                    }
                    else
                    {
                        Global.CommodityData = dataProcess.QueryAllCommodityInfo(marketID);
                        // After RemoveAt(i), i is decremented so the next pass re-checks the same
                        // index. For example, with [A, B, C] and B unknown: at i = 1, B is removed
                        // and i becomes 0; i then increments to 1, which is now C.
                        for (int i = 0; i < TradeClientApp.Zenvovel.OTC.Library.Global.MyCommDataHQ.Count; i++)
                        {
                            if (!Global.CommodityData.ContainsKey(Global.MyCommDataHQ[i].ToString()))
                            {
                                Global.MyCommDataHQ.RemoveAt(i);
                                i--;
                            }
                        }
                    }   

                    //2011年12月12日 修改，分开代理，自营，

                    if (dataProcess.IsAgency)
                    {
                        Global.AgencyEspecialMemberList = dataProcess.GetAgencyEspecialMemberList(TradeClientApp.Zenvovel.OTC.Library.Global.UserID);
                    }
                    else
                    {
                        Global.EspecialMemberList = dataProcess.GetEspecialMemberList();
                        Global.AllEspecialMemberList = dataProcess.GetAllEspecialMemberList();
                    }

                    // The request carries only the user id, and the call's return value is not
                    // used here.
                    HoldingDetailRequestVO vo = new HoldingDetailRequestVO();
                    vo.UserID = TradeClientApp.Zenvovel.OTC.Library.Global.UserID;
                    dataProcess.TradeLibrary.HoldPtByPrice(vo);

                    return;
                }
                // Each stage sends a description and a number to InvokeThread, starting at 0 and
                // ending at 100 when the load completes.
                this.InvokeThread.Invoke("初始化", 0);
                this.InvokeThread.Invoke("正在加载商品数据", 5);
                

                // Converts the configured seconds to milliseconds, with 3 passed as StrToInt's
                // second argument; for example, "5" gives 5000.
                timerQuerySys = ToolsLibrary.util.Tools.StrToInt((string)TradeClientApp.Zenvovel.OTC.Library.Global.HTConfig["MaxIdleRefreshButton"], 3) * 1000;

                // Agency sessions write the Agency-prefixed Global collections and non-agency
                // sessions write the plain ones, so only one set is filled per session.
                if (dataProcess.IsAgency)
                {
                    Global.AgencyCommodityData = dataProcess.QueryAllCommodityInfo(marketID);
                }
                else
                {
                    Global.CommodityData = dataProcess.QueryAllCommodityInfo(marketID);
                    // The saved quote list is pruned only in the non-agency branch, because only
                    // Global.CommodityData is checked against it.
                    for (int i = 0; i < TradeClientApp.Zenvovel.OTC.Library.Global.MyCommDataHQ.Count; i++)
                    {
                        if (!Global.CommodityData.ContainsKey(Global.MyCommDataHQ[i].ToString()))
                        {
                            Global.MyCommDataHQ.RemoveAt(i);
                            i--;
                        }
                    }
                } 
                
                this.InvokeThread.Invoke("正在加载行情数据", 5);



                if(dataProcess.IsAgency)
                {
                    // The quote collection is replaced while holding its Global lock, so readers
                    // that take the same lock never see a half-assigned reference.
                    lock (Global.AgencyHQCommDataLock)
                    {
                        Global.AgencyHQCommData = dataProcess.QueryAllGNCommodityInfo(marketID);
                    }
                }
                else
                {
                    lock (Global.HQCommDataLock)
                    {
                        Global.HQCommData = dataProcess.QueryAllGNCommodityInfo(marketID);
                    }
                }

                //2011年12月12日 修改，分开代理，自营，
            
                this.InvokeThread.Invoke("正在加载交易对手数据", 5);

                if (dataProcess.IsAgency)
                {
                    Global.AgencyEspecialMemberList = dataProcess.GetAgencyEspecialMemberList(TradeClientApp.Zenvovel.OTC.Library.Global.UserID);
                }
                else
                {
                    Global.EspecialMemberList = dataProcess.GetEspecialMemberList();
                    Global.AllEspecialMemberList = dataProcess.GetAllEspecialMemberList();
                }
                this.InvokeThread.Invoke("正在加载持仓信息数据", 5);

                // Each tab's flag is cleared only after its data has loaded. F2 is cleared here;
                // the other flags are cleared together near the end, so an exception earlier
                // leaves them true.
                DelegateLoadHDI(false);

                F2Flag = false;

                this.InvokeThread.Invoke("正在加载账户信息数据", 5);

                DelegateLoadFI(false);


                

                // A PRIVATE session fetches its own fund info to pick up the minimum risk fund,
                // member status, refresh interval and member type.
                if (dataProcess.sIdentity == TradeInterface.Zenvovel.OTC.DataVO.Identity.PRIVATE)
                {
                    TradeInterface.Zenvovel.OTC.DataVO.FirmFundsInfoResponseVO vo = dataProcess.TradeLibrary.GetFirmFundsInfo(TradeClientApp.Zenvovel.OTC.Library.Global.UserID);

                    _MemberMinRiskFund = vo.MinRiskFund;

                    // An empty or unknown Status string makes Enum.Parse throw, which skips all
                    // later load steps; the catch still restarts timerHQ.
                    MemberStatus status = (MemberStatus)Enum.Parse(typeof(MemberStatus), vo.Status);
                    TradeClientApp.Zenvovel.OTC.Library.Global.sMemberStatus = status;

                    // Unlike timerQuerySys, this value is kept as the raw configured number and is
                    // not multiplied by 1000.
                    timerMember = ToolsLibrary.util.Tools.StrToInt((string)TradeClientApp.Zenvovel.OTC.Library.Global.HTConfig["MemberRefreshtime"], 3);
                    Member = true;

                    TradeClientApp.Zenvovel.OTC.Library.Global.sMemberType = TradeInterface.Zenvovel.OTC.DataVO.MemberType.Company;
                    if (vo.MemberType != null)
                    {
                        // Matching is case-insensitive through ToUpper: "b" gives Bank and "c"
                        // gives Company. Any other code, or a null MemberType, leaves the Company
                        // default.
                        switch (vo.MemberType.ToUpper())
                        {
                            case "C":
                                TradeClientApp.Zenvovel.OTC.Library.Global.sMemberType = TradeInterface.Zenvovel.OTC.DataVO.MemberType.Company;
                                break;
                            case "B":
                                TradeClientApp.Zenvovel.OTC.Library.Global.sMemberType = TradeInterface.Zenvovel.OTC.DataVO.MemberType.Bank;
                                break;
                            default:
                                TradeClientApp.Zenvovel.OTC.Library.Global.sMemberType = TradeInterface.Zenvovel.OTC.DataVO.MemberType.Company;
                                break;
                        }
                    }
                }
                else if (dataProcess.IsAgency)
                {
                    // Agency sessions set sAgencyMemberType and leave sMemberType untouched; the
                    // non-PRIVATE, non-agency case sets sMemberType instead.
                    Member = false;
                    TradeClientApp.Zenvovel.OTC.Library.Global.sAgencyMemberType = TradeInterface.Zenvovel.OTC.DataVO.MemberType.Company;
                }
                else
                {
                    Member = false;
                    TradeClientApp.Zenvovel.OTC.Library.Global.sMemberType = TradeInterface.Zenvovel.OTC.DataVO.MemberType.Company;
                }


                


                this.InvokeThread.Invoke("正在加载委托单信息数据", 10);

                // The general order grid loads before the F3 order tab; both run on this same
                // thread, one after the other.
                DelegateLoadOI(false);

                DelegateLoadOIF3();


                this.InvokeThread.Invoke("正在加载成交单信息", 5);
                // The F4 combo boxes are initialized before the F4 trade data is loaded, following
                // the same init-then-load pairing used for F8 and F10.
                InitComboxLableF4();
                
                DelegateLoadOIF4();

                this.InvokeThread.Invoke("正在加载持仓明细数据", 5);

                DelegateLoadHDIF5();


                this.InvokeThread.Invoke("正在加载f6持仓汇总数据", 5);

                DelegateLoadHIF6();

                this.InvokeThread.Invoke("正在加载账户信息数据", 5);

                DelegateLoadFIF7();

                this.InvokeThread.Invoke("正在加载商品详细信息数据", 5);
                // InitCommodityInfoF8 runs before DelegateLoadCIF8, so the F8 grid is set up
                // before it is filled.
                InitCommodityInfoF8();
                DelegateLoadCIF8();


                this.InvokeThread.Invoke("正在加载预警信息数据", 5);
                DelegateLoadCIF9();


                // F10 customer orders and member fund data are loaded only for PRIVATE, matching
                // the handler subscribed in the constructor.
                if (dataProcess.sIdentity == TradeInterface.Zenvovel.OTC.DataVO.Identity.PRIVATE)
                {
                    this.InvokeThread.Invoke("正在加载客户下单情况数据", 5);
                    InitCustomerOrderF10();
                    DelegateLoadCOF10();

                    this.InvokeThread.Invoke("正在加载会员资金信息数据", 5);
                    DelegateLoadCOF10_2();
                }


                // These flags are cleared together only when every load step above has returned
                // without throwing.
                F3Flag = false;

                F4Flag = false;

                F5Flag = false;

                F6Flag = false;

                F7Flag = false;

                F8Flag = false;

                F10Flag = false;

                this.InvokeThread.Invoke("加载完成", 100);

                
                // This restarts the quote timer that the constructor stopped. It is reached only
                // when every load step above has completed without throwing; a failed load
                // restarts the timer in the catch below.
                timerHQ.Start();
            }
            catch (Exception ex)
            {
                // A failed load is logged and the timer is started anyway, so quote refresh runs
                // even when some tabs are left unloaded.
                MELNOTOR.Log.Logger.wirte(ex);
                timerHQ.Start();
            }
        }
        #endregion

        #region 加载更新窗口显示字符串
        public void InitToolBarText()//工具栏
        {
            try
            {
                // Covers a missing resource string, for which ResourceManager.GetString returns
                // null.
                if (Total == null || Total.Length == 0)
                {
                    Total = "合计";
                }
                // A missing image key gives a null Image and a missing string key gives null Text,
                // so the button shows no image or no label rather than throwing.
                this.glbtnCreatWareHouse.Image = (System.Drawing.Image)Global.m_PMESResourceManager.GetObject("CreatWarehouse.png");
                this.glbtnCreatWareHouse.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TEXT_CREATWAREHOUSE");

                this.glbtnPWareHouse.Image = (System.Drawing.Image)Global.m_PMESResourceManager.GetObject("PWarehouse.png");
                this.glbtnPWareHouse.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TEXT_PWAREHOUSE");

                this.glbtnAlarm.Image = (System.Drawing.Image)Global.m_PMESResourceManager.GetObject("Alarm.png");
                this.glbtnAlarm.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TEXT_ALARM");

                this.glbtnSetUp.Image = (System.Drawing.Image)Global.m_PMESResourceManager.GetObject("Setup.png");
                this.glbtnSetUp.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TEXT_SETUP");

                this.glbtnLock.Image = (System.Drawing.Image)Global.m_PMESResourceManager.GetObject("Lock.png");
                this.glbtnLock.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TEXT_LOCK");

                this.glbtnCalc.Image = (System.Drawing.Image)Global.m_PMESResourceManager.GetObject("Calc.png");
                this.glbtnCalc.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TXET_CALC");

                this.glbtnCommoditySet.Image = (System.Drawing.Image)Global.m_PMESResourceManager.GetObject("CommoditySet.png");
                this.glbtnCommoditySet.Text = Global.m_PMESResourceManager.GetString("PMESStr_TS_TXET_CommoditySet");

                // Resource keys are built as "PMESStr_" plus a suffix; for example,
                // "FI_TOTALFUNDS" gives "PMESStr_FI_TOTALFUNDS".
                this.lblInitFundTitle.Text = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "FI_TOTALFUNDS"));
                this.lblCurrentFLTitle.Text = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "FI_FLOATINGLP"));
                this.lblCurrentBailTitle.Text = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "FI_USEDMARGIN"));
                this.lblFundRiskTitle.Text = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "FI_RISK"));
                this.lblOrderFrozenFeeTitle.Text = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "AI_ORDERFROZEN"));
                this.lblOrderFrozenFundTitle.Text = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "FI_FROZENFUND"));
                this.lblRealFundTitle.Text = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "FI_CURRENTBAIL"));

                this.panelMenu.BackgroundImage = (System.Drawing.Image)Global.m_PMESResourceManager.GetObject("leftBG1.jpg");
                this.panelFirmInfo.BackgroundImage = (System.Drawing.Image)Global.m_PMESResourceManager.GetObject("leftBG2.jpg");

                // Tab numbering is offset by one from the key names: tabPage1 uses the F2 key, and
                // so on up to tabPage9, which uses the F10 key.
                this.tabPage1.Text = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "F2_TAB_TEXT"));
                this.tabPage2.Text = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "F3_TAB_TEXT"));
                this.tabPage3.Text = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "F4_TAB_TEXT"));
                this.tabPage4.Text = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "F5_TAB_TEXT"));
                this.tabPage5.Text = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "F6_TAB_TEXT"));
                this.tabPage6.Text = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "F7_TAB_TEXT"));
                this.tabPage7.Text = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "F8_TAB_TEXT"));
                this.tabPage8.Text = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "F9_TAB_TEXT"));
                this.tabPage9.Text = Global.m_PMESResourceManager.GetString(String.Format("{0}_{1}", "PMESStr", "F10_TAB_TEXT"));







                // Hides the message area whenever the toolbar text is (re)applied.
                MessageInfo.Visible = false;

            }
            catch (Exception ex)
            {
                // An exception stops the remaining assignments, so later labels keep their earlier
                // text.
                MELNOTOR.Log.Logger.wirte(ex);
            }
        } 
        #endregion
    }
}
