/*
 * Runs the main trading window: a tree on the left picks order, cancel and query pages,
 * TreeNodeChange fills the right-hand area, and a status bar shows messages, user, connection
 * state and clock. The constructor reads the title, loads commodity, firm and market data and
 * writes the per-user pre-delegate XML; Load then wires callbacks, selects the start page and
 * starts the timers. A 100 ms timer queues a server-time query on the thread pool at set periods,
 * and its reply updates the clock, connection state, broadcasts and fill notices through Invoke.
 * Shared GlobalPend flags mark which pages reload when next opened, and idle time measured by a
 * keyboard and mouse hook locks the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ToolsLibrary;
using ToolsLibrary.Notifier;
using TradeClientApp.Zenvovel.ISSUE.Library;
using static TradeClientApp.Zenvovel.ISSUE.Library.InterFace;
using TradeClientApp.Zenvovel.ISSUE.MyControl;
using TradeClientApp.Zenvovel.ISSUE.Operator;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.MyControl;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE
{
	public class MainForm : Form
	{
		/// <summary>
		/// Signature for Invoke and BeginInvoke targets that take one boxed argument, such as a
		/// broadcast list or notice text.
		/// </summary>
		private delegate void StringObjCallback(object _commodityItem);

		public event CommodityInfoEventHander MinLineEvent;

		public event CommodityInfoEventHander KLineEvent;

		public event EventHandler LockFormEvent;

		public event EventHandler FloatFormEvent;

		/// <summary>
		/// Set false while a server-time query runs on a pool thread; a query queued in that time
		/// returns without doing anything.
		/// </summary>
		private bool refreshTimeFlag = true;

		/// <summary>
		/// Trade day taken from the first reply; a later reply with a different day reloads the
		/// commodity data.
		/// </summary>
		private string tradeDay = null;

		private MyControl.Broadcast broadcast = new MyControl.Broadcast();

		private TaskbarNotifier Notifier = new TaskbarNotifier();

		/// <summary>
		/// Records that the window was maximized before compact mode, so SetPanelChangeReturn can
		/// maximize it again.
		/// </summary>
		private FormWindowState State;

		public ToolStrip toolStrip = new ToolStrip();

		/// <summary>
		/// Owns the order and tab panels inside splitContainer1; it is built in the constructor
		/// because Load and every tree selection use it.
		/// </summary>
		private TreeNodeChange treeNodeChange = null;

		private OperationManager operationManager = OperationManager.GetInstance();

		private LockControl lockControl = new LockControl();

		/// <summary>
		/// Hook whose mouse and key events reset GlobalPend.IdleStartTime, the starting point for
		/// auto-lock.
		/// </summary>
		private LocalHook hook;

		/// <summary>
		/// True while the lock screen is up; ProcessCmdKey then passes keys on without acting on
		/// them.
		/// </summary>
		private bool isLockState = false;

		/// <summary>
		/// Lets the first reply that carries a trade site resize the info label once, after the
		/// status text has grown.
		/// </summary>
		private bool isFirstQueryTime = true;

		private string title = "交易界面";

		/// <summary>
		/// 0 connected, 1 failure with a message, 2 failure without one; only state 1 makes
		/// status_DoubleClick offer a new logon.
		/// </summary>
		private int connectStatus = 0;

		/// <summary>
		/// Period between server-time queries in milliseconds; SelFormAutoRrefren is in seconds, so
		/// 5 gives 5000.
		/// </summary>
		private double timeRefresh = (double)IniData.GetInstance().SelFormAutoRrefren * 1000.0;

		/// <summary>
		/// Counts timerSysTime ticks since the last query; starting at 10000 makes the first tick
		/// query at once.
		/// </summary>
		private int timeCount = 10000;

		/// <summary>
		/// While false (locked), timerSysTime_Tick keeps the 60 s lock period instead of reloading
		/// it from settings.
		/// </summary>
		private bool refreshTimeRefresh = true;

		private IContainer components = null;

		private Panel panelMain;

		private Panel panelTitle;

		private Panel panelTreeView;

		private MenuStrip menuStrip;

		private ToolStripMenuItem TsmSet;

		private ToolStripMenuItem TsmMsg;

		private ToolStripMenuItem TsmLock;

		private ToolStripMenuItem TsmHide;

		public TreeView treeView;

		private SplitContainer splitContainer1;

		private Panel panelTab;

		private Panel panelOrder;

		private ToolStripMenuItem TsmSimp;

		private ToolStripMenuItem TsmReturn;

		private StatusStrip statusStrip;

		private System.Windows.Forms.Timer timerSysTime;

		private System.Windows.Forms.Timer timerTrade;

		private ToolStripStatusLabel user;

		private ToolStripStatusLabel time;

		private ToolStripStatusLabel status;

		private ToolStripStatusLabel info;

		/// <summary>
		/// Order matters: GlobalPend is initialized before anything reads it, the lock overlay is
		/// added before it can be shown, TreeNodeChange must exist before Load selects a node
		/// (which raises AfterSelect), and GetTradeInfo writes the user's pre-delegate XML that
		/// Load reads.
		/// </summary>
		public MainForm()
		{
			GlobalPend.Initialization();
			this.InitializeComponent();
			IniData iniData = new IniData();
			this.GetTitle();
			this.FillLockControl();
			this.InitTreeNodeChange();
			this.GetTradeInfo();
			this.toolStrip.Items.Add(string.Empty);
		}

		/// <summary>
		/// Walks CONFIG, then the first COMPONENT whose NAME is "Systems" and has children, and
		/// takes its first Title element as the title. A missing file, node or attribute throws
		/// into the empty catch and the default title stays.
		/// </summary>
		private void GetTitle()
		{
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.Load("ZENVOVEL.xml");
				XmlNode xmlNode = xmlDocument.SelectSingleNode("CONFIG");
				if (xmlNode.HasChildNodes)
				{
					foreach (XmlNode xmlNode2 in xmlNode.ChildNodes)
					{
						if (xmlNode2.Name.Equals("COMPONENT") && xmlNode2.Attributes["NAME"].Value.ToString().Equals("Systems"))
						{
							if (xmlNode2.HasChildNodes)
							{
								foreach (XmlNode xmlNode3 in xmlNode2.ChildNodes)
								{
									if (xmlNode3.Name.Equals("Title"))
									{
										this.title = xmlNode3.InnerText.ToString();
										break;
									}
								}
								break;
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Both holdings grids send a double-click to ChangeToSellNode. A stored default page of 2
		/// becomes 3 before the node is picked by index, and selecting it raises
		/// treeView_AfterSelect, which loads that page. Commodity and the user's pre-delegate data
		/// sets are then read from XML, compact layout is applied, funds are fetched, and the
		/// timers and hook start.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			this.treeNodeChange.tabMain.mainPageA.cellDoubleClickCallBack = new HoldingSum.CellDoubleClickCallBack(this.ChangeToSellNode);
			this.treeNodeChange.holding.cellDoubleClickCallBack = new Holding.CellDoubleClickCallBack(this.ChangeToSellNode);
			base.Icon = (System.Drawing.Icon)GlobalPend.M_ResourceManager.GetObject("Logo.ico");
			base.Text = this.title;
			this.SetControlText();
			if (IniData.GetInstance().LogDefaultPag == 2)
			{
				IniData.GetInstance().LogDefaultPag = 3;
			}
			this.treeView.SelectedNode = this.treeView.Nodes[IniData.GetInstance().LogDefaultPag];
			this.treeView.Select();
			GlobalPend.XmlCommodity = new XmlDataSet(GlobalPend.ConfigPath + GlobalPend.CommCodeXml);
			GlobalPend.dsCommodity = GlobalPend.XmlCommodity.GetDataSetByXml();
			GlobalPend.XmlPreDelegate = new XmlDataSet(GlobalPend.ConfigPath + GlobalPend.UserID + GlobalPend.PreDelegateXml);
			GlobalPend.dsPreDelegate = GlobalPend.XmlPreDelegate.GetDataSetByXml();
			this.SetMenuChange();
			this.SetPanelChange();
			this.operationManager.orderOperator.GetFundInfo();
			this.HookStart();
			// Removing the Buy node moves each remaining top-level node down one index, which the
			// index-based selections in ChangeToSellNode and ProcessCmdKey then use.
			if (!GlobalPend.isHaveBuyWay)
			{
				this.treeView.Nodes[0].Remove();
			}
			OperationManager.GetInstance().selectOrder.QueryAllOrderInfoLoad();
		}

		/// <summary>
		/// Selects the second top-level node; the selection raises AfterSelect, which switches the
		/// right-hand panel.
		/// </summary>
		private void ChangeToSellNode()
		{
			this.treeView.SelectedNode = this.treeView.Nodes[1];
		}

		/// <summary>
		/// Replaces designer texts and images with resources. Nodes are looked up by Name, so these
		/// names must match those set in InitializeComponent. The image list order gives index 0
		/// Buy, 1 Sell, 2 Revoke, 3 Query and 4 for each query child, matching the index-based
		/// assignments below, which run before Load may remove node 0.
		/// </summary>
		private void SetControlText()
		{
			this.TsmSet.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_toolStripButtonSet");
			this.TsmMsg.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_toolStripButtonMsg");
			this.TsmLock.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_toolStripButtonLock");
			this.TsmHide.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Hide");
			this.TsmReturn.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_toolStripButtonReturn");
			this.TsmSimp.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_TsmSimp");
			this.TsmSet.Image = (System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("TradeImg_TsmSet");
			this.TsmMsg.Image = (System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("TradeImg_TsmMsg");
			this.TsmLock.Image = (System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("TradeImg_TsmLock");
			this.TsmHide.Image = (System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("TradeImg_TsmHide");
			this.TsmReturn.Image = (System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("TradeImg_TsmReturn");
			this.TsmSimp.Image = (System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("TradeImg_TsmSimp");
			this.treeView.Nodes["Buy"].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Buy[F1]");
			this.treeView.Nodes["Sell"].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Sell[F2]");
			this.treeView.Nodes["Revoke"].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Revoke[F3]");
			this.treeView.Nodes["Query"].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Query[F4]");
			this.treeView.Nodes["Query"].Nodes["DayTrust"].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_T1MainForm_PageF2");
			this.treeView.Nodes["Query"].Nodes["DayPickTrust"].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_DayPickTrust");
			this.treeView.Nodes["Query"].Nodes["DayTrader"].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LabelVolToday");
			this.treeView.Nodes["Query"].Nodes["DayPickTrader"].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_DayPickTrader");
			this.treeView.Nodes["Query"].Nodes["Holding"].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Holding");
			this.treeView.Nodes["Query"].Nodes["Investors"].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_InvestorsInfo");
			ImageList imageList = new ImageList();
			imageList.Images.Add((System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("TradeImg_Buy"));
			imageList.Images.Add((System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("TradeImg_Sell"));
			imageList.Images.Add((System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("TradeImg_Revoke"));
			imageList.Images.Add((System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("TradeImg_Query"));
			imageList.Images.Add((System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("TradeImg_QueryInfo"));
			this.treeView.ImageList = imageList;
			this.treeView.Nodes[0].SelectedImageIndex = 0;
			this.treeView.Nodes[1].SelectedImageIndex = 1;
			this.treeView.Nodes[2].SelectedImageIndex = 2;
			this.treeView.Nodes[3].SelectedImageIndex = 3;
			this.treeView.Nodes[3].Nodes[0].SelectedImageIndex = 4;
			this.treeView.Nodes[3].Nodes[1].SelectedImageIndex = 4;
			this.treeView.Nodes[3].Nodes[2].SelectedImageIndex = 4;
			this.treeView.Nodes[3].Nodes[3].SelectedImageIndex = 4;
			this.treeView.Nodes[3].Nodes[4].SelectedImageIndex = 4;
			this.treeView.Nodes[3].Nodes[5].SelectedImageIndex = 4;
			this.user.Text += GlobalPend.UserID;
			System.Drawing.Image infoImage = (System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("TradeImg_InfoPic");
			System.Drawing.Image image = (System.Drawing.Image)GlobalPend.M_ResourceManager.GetObject("TradeImg_InfoClose");
			// The notifier skin is applied only when both images exist; each bitmap is passed with
			// blue (0, 0, 255) as its key colour, and the title and content areas are fixed
			// rectangles on that skin.
			if (infoImage != null && image != null)
			{
				Bitmap bitmap = new Bitmap(infoImage);
				Bitmap bitmap2 = new Bitmap(image);
				this.Notifier.SetBackgroundBitmap(bitmap, Color.FromArgb(0, 0, 255));
				this.Notifier.SetCloseBitmap(bitmap2, Color.FromArgb(0, 0, 255), new Point(155, 88));
				this.Notifier.TitleRectangle = new Rectangle(70, 100, 85, 22);
				this.Notifier.ContentRectangle = new Rectangle(20, 120, 200, 80);
				this.Notifier.AutoHide = true;
			}
		}

		/// <summary>
		/// Loads commodities and the firm list, then queries markets. MarketID is set only when
		/// exactly one market comes back; with none or several it keeps its value. The shared
		/// pre-delegate template is then written to a copy prefixed with the user ID, which Load
		/// opens as GlobalPend.XmlPreDelegate.
		/// </summary>
		private void GetTradeInfo()
		{
			int commodity = this.operationManager.dataProcess.GetCommodity();
			this.operationManager.dataProcess.GetFirmInfoList();
			MarketQueryRequestVO marketQueryRequestVO = new MarketQueryRequestVO();
			marketQueryRequestVO.UserID = GlobalPend.UserID;
			GlobalPend.MarketHT = this.operationManager.dataProcess.QueryMarketInfo(marketQueryRequestVO);
			if (GlobalPend.MarketHT != null && GlobalPend.MarketHT.Count == 1)
			{
				foreach (DictionaryEntry dictionaryEntry in GlobalPend.MarketHT)
				{
					MarkeInfo markeInfo = (MarkeInfo)dictionaryEntry.Value;
					if (markeInfo != null)
					{
						GlobalPend.MarketID = markeInfo.MarketID;
					}
				}
			}
			XmlDataSet xmlDataSet = new XmlDataSet(GlobalPend.ConfigPath + GlobalPend.PreDelegateXml);
			bool flag = xmlDataSet.WriteNewXml(GlobalPend.ConfigPath + GlobalPend.PreDelegateXml, GlobalPend.ConfigPath + GlobalPend.UserID + GlobalPend.PreDelegateXml);
		}

		/// <summary>
		/// Sends status messages from the order panel and the operation manager to FillInfoText,
		/// and the order panel's linkage to MinLineEvent.
		/// </summary>
		private void InitTreeNodeChange()
		{
			this.treeNodeChange = new TreeNodeChange(this.splitContainer1);
			this.treeNodeChange.orderInfo.setStatusStrip = new OrderInfo.SetStatusStrip(this.FillInfoText);
			this.treeNodeChange.orderInfo.linkageCallBack = new OrderInfo.LinkageCallBack(this.Linkage);
			this.operationManager.setStatusStrip = new OperationManager.SetStatusStrip(this.FillInfoText);
		}

		/// <summary>
		/// The overlay fills the form but stays hidden until LockForm(true); it reaches LockForm
		/// and Exit through these callbacks.
		/// </summary>
		private void FillLockControl()
		{
			this.lockControl.Dock = DockStyle.Fill;
			this.lockControl.Visible = false;
			base.Controls.Add(this.lockControl);
			this.lockControl.lockFormCallBack = new LockControl.LockFormCallBack(this.LockForm);
			this.lockControl.programeExitCallBack = new LockControl.ProgrameExitCallBack(this.Exit);
		}

		/// <summary>
		/// Shows the lock control's wrong-secret message in a modal box, then ends the application.
		/// </summary>
		private void Exit()
		{
			MessageForm messageForm = new MessageForm("错误提示", this.lockControl.SecretWrongMessage, 1);
			messageForm.ShowDialog();
			messageForm.Dispose();
			Application.Exit();
		}

		/// <summary>
		/// With display false nothing changes, so callers can pass their own show flag straight
		/// through.
		/// </summary>
		private void FillInfoText(string infoMessage, Color color, bool display)
		{
			if (display)
			{
				this.info.ForeColor = color;
				this.info.Text = "信息提示：" + infoMessage;
			}
		}

		/// <summary>
		/// Each page sets CurrentPage and shows its panel; order pages refresh the tab area by
		/// calling its SelectedIndexChanged handler directly. Query pages reload only when their
		/// GlobalPend flag is set or treeViewWaitTime, counted in seconds by timerTrade, has
		/// reached MaxIdleOnMoudel (5 passed as the default); a reload clears that flag and resets
		/// the shared counter. Example: with 5, opening Holding 3 s after any reload skips the
		/// query unless a fill set IsHoldingRefresh.
		/// </summary>
		private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.ClickExpand(sender);
			string name = this.treeView.SelectedNode.Name;
			if (name == null)
			{
				return;
			}
			if (!(name == "Buy"))
			{
				if (name == "Sell")
				{
					this.treeNodeChange.ChangeToSellPanel();
					this.operationManager.CurrentPage = TreeOperator.OrderSell;
					this.treeNodeChange.tabMain.tabControlEx1_SelectedIndexChanged(null, null);
				}
				else if (name == "Revoke")
				{
					this.operationManager.CurrentPage = TreeOperator.OrderRevoke;
					this.treeNodeChange.ChangeToInvoke();
					if (GlobalPend.IsRevokeRefresh || GlobalPend.treeViewWaitTime >= ToolsLibrary.util.Tools.StrToInt((string)GlobalPend.HTConfig["MaxIdleOnMoudel"], 5))
					{
						this.operationManager.selectOrder.QueryOrderInfoLoad();
						GlobalPend.IsRevokeRefresh = false;
						GlobalPend.treeViewWaitTime = 0;
					}
				}
				else if (name == "TwoWayTrust")
				{
					this.treeNodeChange.ChangeToTwoWayTrust();
					this.operationManager.CurrentPage = TreeOperator.OrderTwoWay;
					this.treeNodeChange.tabMain.tabControlEx1_SelectedIndexChanged(null, null);
				}
				else if (name == "MarketOrder_Buy")
				{
					this.treeNodeChange.ChangeToMarketOrderBuy();
					this.operationManager.CurrentPage = TreeOperator.MarketOrderBuy;
					this.treeNodeChange.tabMain.tabControlEx1_SelectedIndexChanged(null, null);
				}
				else if (name == "MarketOrder_Sell")
				{
					this.treeNodeChange.ChangeToMarketOrderSell();
					this.operationManager.CurrentPage = TreeOperator.MarketOrderSell;
					this.treeNodeChange.tabMain.tabControlEx1_SelectedIndexChanged(null, null);
				}
				else if (name == "DayTrust")
				{
					this.treeNodeChange.ChangeToDayTrust();
					this.operationManager.CurrentPage = TreeOperator.DayOrder;
					if (GlobalPend.IsDayOrderRefresh || GlobalPend.treeViewWaitTime >= ToolsLibrary.util.Tools.StrToInt((string)GlobalPend.HTConfig["MaxIdleOnMoudel"], 5))
					{
						this.operationManager.selectOrder.QueryAllOrderInfoLoad();
						GlobalPend.IsDayOrderRefresh = false;
						GlobalPend.treeViewWaitTime = 0;
					}
				}
				else if (name == "DayPickTrust")
				{
					this.treeNodeChange.ChangeToDayPickTrust();
					this.operationManager.CurrentPage = TreeOperator.DayPickOrder;
					if (GlobalPend.IsDayPickOrderRefresh || GlobalPend.treeViewWaitTime >= ToolsLibrary.util.Tools.StrToInt((string)GlobalPend.HTConfig["MaxIdleOnMoudel"], 5))
					{
						this.operationManager.selectOrder.QueryPickOrderInfoLoad();
						GlobalPend.IsDayPickOrderRefresh = false;
						GlobalPend.treeViewWaitTime = 0;
					}
				}
				else if (name == "DayTrader")
				{
					this.treeNodeChange.ChangeToTrader();
					this.operationManager.CurrentPage = TreeOperator.DayTrade;
					if (GlobalPend.IsTraderRefresh || GlobalPend.treeViewWaitTime >= ToolsLibrary.util.Tools.StrToInt((string)GlobalPend.HTConfig["MaxIdleOnMoudel"], 5))
					{
						this.operationManager.selectTrade.QueryTradeInfoLoad();
						GlobalPend.IsTraderRefresh = false;
						GlobalPend.treeViewWaitTime = 0;
					}
				}
				else if (name == "DayPickTrader")
				{
					this.treeNodeChange.ChangeToPickTrader();
					this.operationManager.CurrentPage = TreeOperator.DayPickTrade;
					if (GlobalPend.IsPickTraderRefresh || GlobalPend.treeViewWaitTime >= ToolsLibrary.util.Tools.StrToInt((string)GlobalPend.HTConfig["MaxIdleOnMoudel"], 5))
					{
						this.operationManager.selectTrade.QueryPickTradeInfoLoad();
						GlobalPend.IsPickTraderRefresh = false;
						GlobalPend.treeViewWaitTime = 0;
					}
				}
				else if (name == "Holding")
				{
					this.treeNodeChange.ChangeToHolding();
					this.operationManager.CurrentPage = TreeOperator.Holding;
					if (GlobalPend.IsHoldingRefresh || GlobalPend.treeViewWaitTime >= ToolsLibrary.util.Tools.StrToInt((string)GlobalPend.HTConfig["MaxIdleOnMoudel"], 5))
					{
						this.operationManager.selectHolding.QueryHoldingDetailInfoLoad();
						GlobalPend.IsHoldingRefresh = false;
						GlobalPend.treeViewWaitTime = 0;
					}
				}
				else if (name == "Investors")
				{
					this.treeNodeChange.ChangeToInvestorsInfo();
					this.operationManager.CurrentPage = TreeOperator.InvestorsInfo;
					if (GlobalPend.IsInvestorsRefresh || GlobalPend.treeViewWaitTime >= ToolsLibrary.util.Tools.StrToInt((string)GlobalPend.HTConfig["MaxIdleOnMoudel"], 5))
					{
						this.operationManager.selectInvestorInfo.InvestorInfoLoad();
						GlobalPend.IsInvestorsRefresh = false;
						GlobalPend.treeViewWaitTime = 0;
					}
				}
				else if (name == "PrePay")
				{
					// PrePay reloads on every selection, with no flag or idle check.
					this.operationManager.CurrentPage = TreeOperator.PrePay;
					this.treeNodeChange.ChangeToPrePay();
					this.operationManager.selectPreDelegate.QueryPreDelegateInfoLoad();
				}
			}
			else
			{
				this.treeNodeChange.ChangeToBuyPanel();
				this.operationManager.CurrentPage = TreeOperator.OrderBuy;
				this.treeNodeChange.tabMain.tabControlEx1_SelectedIndexChanged(null, null);
			}
		}

		/// <summary>
		/// Starts the query timer, the one-second clock timer and the idle hook.
		/// </summary>
		private void HookStart()
		{
			this.timerSysTime.Start();
			this.timerTrade.Start();
			this.AddHook();
		}

		/// <summary>
		/// IdleStartTime is reset before the hook exists, so the lock countdown starts from load.
		/// </summary>
		private void AddHook()
		{
			GlobalPend.IdleStartTime = DateTime.Now;
			this.hook = new LocalHook();
			this.hook.OnMouseActivity += new MouseEventHandler(this.hook_OnMouseActivity);
			this.hook.KeyDown += new KeyEventHandler(this.hook_KeyDown);
		}

		private void hook_OnMouseActivity(object sender, MouseEventArgs e)
		{
			GlobalPend.IdleStartTime = DateTime.Now;
		}

		private void hook_KeyDown(object sender, KeyEventArgs e)
		{
			GlobalPend.IdleStartTime = DateTime.Now;
		}

		/// <summary>
		/// Example with the default 100 ms interval and SelFormAutoRrefren 5: 5000 / 100 = 50, so a
		/// query is queued when timeCount reaches 50, every 5 s. status_DoubleClick runs right
		/// after queuing, so it reads connectStatus from an earlier reply, not the one just queued.
		/// When locked, timeRefresh is 60000 and the period becomes 600 ticks.
		/// </summary>
		private void timerSysTime_Tick(object sender, EventArgs e)
		{
			if (this.refreshTimeRefresh)
			{
				this.timeRefresh = (double)IniData.GetInstance().SelFormAutoRrefren * 1000.0;
			}
			if (this.timeRefresh / (double)this.timerSysTime.Interval <= (double)this.timeCount)
			{
				this.QuerySysTime();
				this.status_DoubleClick(this, null);
				this.timeCount = 0;
			}
			// The idle span in minutes is compared, and the check runs on every tick, so LockForm
			// is called again on each tick for as long as the idle condition holds.
			TimeSpan timeSpan = DateTime.Now.Subtract(GlobalPend.IdleStartTime);
			if (timeSpan.TotalMinutes >= IniData.GetInstance().LockTime)
			{
				this.LockForm(true);
			}
			this.timeCount++;
		}

		/// <summary>
		/// Sets the shared lock flag, centres the lock panel when the form is larger in both sizes
		/// (942×565 with a 300×200 panel gives (321, 182)), and swaps the overlay with panelMain.
		/// Locking also stretches the query period to 60 s and stops the tick from reloading it;
		/// unlocking restores the setting-based period and focuses the tree.
		/// </summary>
		private void LockForm(bool isLock)
		{
			if (isLock)
			{
				CommonMemoryData.isLockTraderPend = true;
			}
			else
			{
				CommonMemoryData.isLockTraderPend = false;
			}
			if (base.Width - this.lockControl.panelLock.Width > 0 && base.Height - this.lockControl.panelLock.Height > 0)
			{
				this.lockControl.panelLock.Location = new Point((base.Width - this.lockControl.panelLock.Width) / 2, (base.Height - this.lockControl.panelLock.Height) / 2);
			}
			this.lockControl.LockSet(isLock);
			this.lockControl.Visible = isLock;
			this.panelMain.Visible = !isLock;
			if (isLock)
			{
				this.lockControl.BringToFront();
				this.timeRefresh = 60000.0;
				this.refreshTimeRefresh = false;
				this.isLockState = true;
				return;
			}
			this.lockControl.SendToBack();
			this.panelMain.BringToFront();
			this.treeView.Focus();
			this.timeRefresh = (double)IniData.GetInstance().SelFormAutoRrefren * 1000.0;
			this.refreshTimeRefresh = true;
			this.isLockState = false;
		}

		/// <summary>
		/// The server call runs on a pool thread so the UI timer is not held up by a slow reply.
		/// </summary>
		private void QuerySysTime()
		{
			WaitCallback callBack = new WaitCallback(this.refreshTime);
			ThreadPool.QueueUserWorkItem(callBack);
		}

		/// <summary>
		/// Runs on a pool thread, skipping the work while a previous query is still in progress.
		/// Fields and GlobalPend are written here directly; callbacks go through Invoke after
		/// HandleCreated has waited for the window handle, and each Invoke blocks this thread until
		/// the UI thread has run the callback.
		/// </summary>
		private void refreshTime(object obj)
		{
			if (!this.refreshTimeFlag)
			{
			}
			else
			{
				this.refreshTimeFlag = false;
				DateTime serverTime;
				serverTime = default(DateTime);
				SysTimeQueryRequestVO sysTimeQueryRequestVO = new SysTimeQueryRequestVO();
				sysTimeQueryRequestVO.UserID = GlobalPend.UserID;
				SysTimeQueryResponseVO sysTime = GlobalPend.TradeLibrary.GetSysTime(sysTimeQueryRequestVO);
				string currentDate = string.Empty;
				string currentTime = string.Empty;
				// The first reply records the trade day; a changed day reloads commodities and
				// calls SetComm.
				if (this.tradeDay == null)
				{
					this.tradeDay = sysTime.TradeDay;
				}
				else if (this.tradeDay != sysTime.TradeDay)
				{
					this.operationManager.dataProcess.GetCommodity();
					this.tradeDay = sysTime.TradeDay;
					IniData.GetInstance().SetComm();
				}
				// RetCode 0 is success. SetStatus runs only on a change from a failed state back
				// to connected, so colours and refresh flags are reset once per change.
				if (sysTime.RetCode == 0L)
				{
					if (this.connectStatus != 0)
					{
						this.connectStatus = 0;
						WaitCallback callBack = new WaitCallback(this.SetStatus);
						this.HandleCreated();
						base.Invoke(callBack, new object[]
						{
							sysTime.TradeSite
						});
					}
					// The clock is resynced from the server when both parts are present; an
					// unparsable date or time falls back to local time, and timerTrade then adds
					// one second per tick.
					if (!string.IsNullOrEmpty(sysTime.CurrentDate) && !string.IsNullOrEmpty(sysTime.CurrentTime))
					{
						currentDate = sysTime.CurrentDate;
						currentTime = sysTime.CurrentTime;
						try
						{
							serverTime = DateTime.Parse(currentDate + " " + currentTime);
						}
						catch
						{
							serverTime = DateTime.Now;
						}
						GlobalPend.ServerTime = serverTime;
						this.status.Text = "连接 " + sysTime.TradeSite;
						if (this.isFirstQueryTime && sysTime.TradeSite.ToString() != "")
						{
							this.statusStrip_SizeChanged(null, null);
							this.isFirstQueryTime = false;
						}
					}
					// Broadcasts are passed on every successful reply; displayBroadcast ignores a
					// null or empty list.
					MainForm.StringObjCallback method = new MainForm.StringObjCallback(this.displayBroadcast);
					this.HandleCreated();
					base.Invoke(method, new object[]
					{
						sysTime.BroadcastList
					});
					// NewTrade 1 marks every page stale. Notice text is built only when
					// TradeReturn is 0: one line per message with order number, commodity in
					// brackets when present, then quantity. Types "1" and "2" use different
					// wording, other types add nothing, and an empty text is dropped by
					// displayTradeInfo.
					if (sysTime.NewTrade == 1)
					{
						this.DelegateRefresh();
						if (IniData.GetInstance().TradeReturn == 0)
						{
							string text = string.Empty;
							if (sysTime.TradeMessageList != null && sysTime.TradeMessageList.Count > 0)
							{
								for (int i = 0; i < sysTime.TradeMessageList.Count; i++)
								{
									if (sysTime.TradeMessageList[i].OrderType == "1")
									{
										if (sysTime.TradeMessageList[i].CommodityID == "")
										{
											// The format leaves out {1}, so an empty commodity
											// leaves no empty brackets.
											text += string.Format("{0}号挂单成交{2}\n", sysTime.TradeMessageList[i].OrderNO, sysTime.TradeMessageList[i].CommodityID, sysTime.TradeMessageList[i].TradeQuatity);
										}
										else
										{
											text += string.Format("{0}号挂单({1})成交{2}\n", sysTime.TradeMessageList[i].OrderNO, sysTime.TradeMessageList[i].CommodityID, sysTime.TradeMessageList[i].TradeQuatity);
										}
									}
									if (sysTime.TradeMessageList[i].OrderType == "2")
									{
										if (sysTime.TradeMessageList[i].CommodityID == "")
										{
											text += string.Format("{0}号摘单成交{2}\n", sysTime.TradeMessageList[i].OrderNO, sysTime.TradeMessageList[i].CommodityID, sysTime.TradeMessageList[i].TradeQuatity);
										}
										else
										{
											text += string.Format("{0}号摘单({1})成交{2}\n", sysTime.TradeMessageList[i].OrderNO, sysTime.TradeMessageList[i].CommodityID, sysTime.TradeMessageList[i].TradeQuatity);
										}
									}
								}
							}
							MainForm.StringObjCallback method2 = new MainForm.StringObjCallback(this.displayTradeInfo);
							this.HandleCreated();
							base.Invoke(method2, new object[]
							{
								text
							});
						}
					}
				}
				else
				{
					// The reply is logged; connectStatus moves from 0 to 1 when a message came
					// back and to 2 otherwise, and SetStatus runs only on that first change, not
					// on each failed reply.
					WriteLog.WriteMsg("主窗体获取服务器系统时间错误：" + sysTime.RetMessage);
					if (this.connectStatus == 0)
					{
						if (sysTime.RetMessage != null && sysTime.RetMessage.Length > 0)
						{
							this.connectStatus = 1;
						}
						else
						{
							this.connectStatus = 2;
						}
						WaitCallback callBack2 = new WaitCallback(this.SetStatus);
						this.HandleCreated();
						base.Invoke(callBack2, new object[]
						{
							sysTime.TradeSite
						});
					}
				}
				this.refreshTimeFlag = true;
			}
		}

		/// <summary>
		/// Waits in 100 ms steps until the window handle exists, because Invoke and BeginInvoke
		/// need one.
		/// </summary>
		private void HandleCreated()
		{
			while (!base.IsHandleCreated)
			{
				Thread.Sleep(100);
			}
		}

		/// <summary>
		/// Runs on the UI thread with the trade site as o. Any non-zero state shows red text and
		/// clears every refresh flag; state 0 shows lime text and sets them all, so each query page
		/// reloads when next opened.
		/// </summary>
		private void SetStatus(object o)
		{
			if (this.connectStatus != 0)
			{
				this.status.BackColor = Color.Red;
				this.status.Text = "断开 " + o.ToString();
				GlobalPend.IsHoldingRefresh = false;
				GlobalPend.IsTraderRefresh = false;
				GlobalPend.IsPickTraderRefresh = false;
				GlobalPend.IsOrderRefresh = false;
				GlobalPend.IsHoldingSumRefresh = false;
				GlobalPend.IsRevokeRefresh = false;
				GlobalPend.IsDayOrderRefresh = false;
				GlobalPend.IsDayPickOrderRefresh = false;
				GlobalPend.IsTraderSumRefresh = false;
				GlobalPend.IsFundInfoRefresh = false;
				GlobalPend.IsInvestorsRefresh = false;
				return;
			}
			if (this.connectStatus == 0)
			{
				this.status.BackColor = Color.Lime;
				this.status.Text = "连接 " + o.ToString();
				GlobalPend.IsHoldingRefresh = true;
				GlobalPend.IsTraderRefresh = true;
				GlobalPend.IsPickTraderRefresh = true;
				GlobalPend.IsOrderRefresh = true;
				GlobalPend.IsHoldingSumRefresh = true;
				GlobalPend.IsRevokeRefresh = true;
				GlobalPend.IsDayPickOrderRefresh = true;
				GlobalPend.IsDayOrderRefresh = true;
				GlobalPend.IsTraderSumRefresh = true;
				GlobalPend.IsFundInfoRefresh = true;
				GlobalPend.IsInvestorsRefresh = true;
			}
		}

		/// <summary>
		/// Called for a new fill: refreshes order info and sets every page's reload flag, the same
		/// set SetStatus turns on.
		/// </summary>
		private void DelegateRefresh()
		{
			this.operationManager.RefreshOrderInfo();
			GlobalPend.IsHoldingRefresh = true;
			GlobalPend.IsTraderRefresh = true;
			GlobalPend.IsPickTraderRefresh = true;
			GlobalPend.IsOrderRefresh = true;
			GlobalPend.IsHoldingSumRefresh = true;
			GlobalPend.IsDayPickOrderRefresh = true;
			GlobalPend.IsRevokeRefresh = true;
			GlobalPend.IsDayOrderRefresh = true;
			GlobalPend.IsTraderSumRefresh = true;
			GlobalPend.IsFundInfoRefresh = true;
			GlobalPend.IsInvestorsRefresh = true;
		}

		/// <summary>
		/// Hands a non-empty broadcast list to the broadcast window's buffer.
		/// </summary>
		private void displayBroadcast(object obj)
		{
			List<global::TradeInterface.Zenvovel.ISSUE.DataVO.Broadcast> list = (List<global::TradeInterface.Zenvovel.ISSUE.DataVO.Broadcast>)obj;
			if (list != null && list.Count > 0)
			{
				this.broadcast.broadCastBuffer(list);
			}
		}

		/// <summary>
		/// Plays the ring sound, then either shows a notifier pop-up for PopStay seconds (3 gives
		/// 3000 ms, with 500 passed for the other two times) or puts one status-bar line with each
		/// newline replaced by '\0'.
		/// </summary>
		private void displayTradeInfo(object obj)
		{
			string message = (string)obj;
			if (Equals(message, string.Empty))
			{
				return;
			}
			PlayWav.PlayWavResource("ring.wav", 0);
			if (IniData.GetInstance().SuccessShowDialog)
			{
				int timeToStay = IniData.GetInstance().PopStay * 1000;
				this.Notifier.Show("成交回报", message, 500, timeToStay, 500);
				return;
			}
			message = message.Replace("\n", "\0");
			this.info.Text = "信息提示：" + message;
			this.info.ForeColor = GlobalPend.RightColor;
		}

		/// <summary>
		/// Same path as displayTradeInfo, with the cancel heading on the pop-up.
		/// </summary>
		private void displayRevokedInfo(object obj)
		{
			string message = (string)obj;
			if (Equals(message, string.Empty))
			{
				return;
			}
			PlayWav.PlayWavResource("ring.wav", 0);
			if (IniData.GetInstance().SuccessShowDialog)
			{
				int timeToStay = IniData.GetInstance().PopStay * 1000;
				this.Notifier.Show("撤单回报", message, 500, timeToStay, 500);
				return;
			}
			message = message.Replace("\n", "\0");
			this.info.Text = "信息提示：" + message;
			this.info.ForeColor = GlobalPend.RightColor;
		}

		private void SetPanelOrderLeft()
		{
			this.treeNodeChange.panelOrder.Dock = DockStyle.Left;
		}

		/// <summary>
		/// Raises FloatFormEvent, then switches menu and layout into compact mode.
		/// </summary>
		private void toolStripMenuItemSimp_Click(object sender, EventArgs e)
		{
			this.FloatFormEvent.Invoke(sender, e);
			this.SetMenuChange();
			this.SetPanelChange();
		}

		/// <summary>
		/// Raises FloatFormEvent, then restores the horizontal menu and the normal window.
		/// </summary>
		private void toolStripMenuItemReturn_Click(object sender, EventArgs e)
		{
			this.FloatFormEvent.Invoke(sender, e);
			this.SetMenuChangeReturn();
			this.SetPanelChangeReturn();
		}

		/// <summary>
		/// Bound to TsmHide; it only raises LockFormEvent for any subscribers.
		/// </summary>
		private void toolStripMenuExit_Click(object sender, EventArgs e)
		{
			if (this.LockFormEvent != null)
			{
				this.LockFormEvent(sender, e);
			}
		}

		private void toolStripMenuSet_Click(object sender, EventArgs e)
		{
			UserSet userSet = new UserSet();
			userSet.TopMost = true;
			userSet.ShowDialog();
		}

		/// <summary>
		/// Raises LockFormEvent for subscribers, then shows this form's own lock screen.
		/// </summary>
		private void TsmLock_Click(object sender, EventArgs e)
		{
			if (this.LockFormEvent != null)
			{
				this.LockFormEvent(sender, e);
			}
			this.LockForm(true);
		}

		private void TsmMsg_Click(object sender, EventArgs e)
		{
			this.broadcast.Show();
		}

		/// <summary>
		/// Compact mode: order panel docked left, the title bar a 53-pixel column on the right, and
		/// a borderless window as wide as the working area, 260 high and flush with its bottom; on
		/// a 1920×1040 working area it sits at (0, 780). A maximized window is set to Normal first
		/// and remembered in State.
		/// </summary>
		private void SetPanelChange()
		{
			this.SetPanelOrderLeft();
			this.treeNodeChange.panelTab.Dock = DockStyle.Fill;
			this.panelTitle.Dock = DockStyle.Right;
			this.panelTitle.Width = 53;
			this.menuStrip.BackColor = Color.FromArgb(236, 243, 246);
			if (base.WindowState == FormWindowState.Maximized)
			{
				base.WindowState = FormWindowState.Normal;
				this.State = FormWindowState.Maximized;
			}
			base.FormBorderStyle = FormBorderStyle.None;
			base.Width = Screen.PrimaryScreen.WorkingArea.Width;
			base.Height = 260;
			base.Location = new Point(0, Screen.PrimaryScreen.WorkingArea.Height - base.Height);
		}

		/// <summary>
		/// Restores a sizable 958×603 window at (150, 150), maximized again if State says so, with
		/// the order panel and title bar docked to the top.
		/// </summary>
		private void SetPanelChangeReturn()
		{
			if (this.State == FormWindowState.Maximized)
			{
				base.WindowState = FormWindowState.Maximized;
			}
			base.FormBorderStyle = FormBorderStyle.Sizable;
			base.Width = 958;
			base.Height = 603;
			base.Location = new Point(150, 150);
			base.StartPosition = FormStartPosition.WindowsDefaultLocation;
			this.treeNodeChange.panelOrder.Dock = DockStyle.Top;
			this.treeNodeChange.panelTab.Dock = DockStyle.Fill;
			this.panelTitle.Dock = DockStyle.Top;
			this.panelTitle.Width = base.Width;
		}

		/// <summary>
		/// Vertical menu for compact mode: Return and Hide shown, Simp hidden; the broadcast item
		/// appears only when ShowBroadcast is exactly "true".
		/// </summary>
		private void SetMenuChange()
		{
			this.menuStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
			this.menuStrip.BackgroundImage = null;
			this.TsmReturn.Visible = true;
			this.TsmHide.Visible = true;
			this.TsmSimp.Visible = false;
			if ((string)GlobalPend.HTConfig["ShowBroadcast"] == "true")
			{
				this.TsmMsg.Visible = true;
				return;
			}
			this.TsmMsg.Visible = false;
		}

		/// <summary>
		/// Reverse of SetMenuChange; the background image is reloaded from the form's resources
		/// because compact mode cleared it.
		/// </summary>
		private void SetMenuChangeReturn()
		{
			this.TsmReturn.Visible = false;
			this.TsmHide.Visible = false;
			this.TsmSimp.Visible = true;
			this.menuStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.menuStrip.BackgroundImage = (this.menuStrip.BackgroundImage = (System.Drawing.Image)new ComponentResourceManager(typeof(MainForm)).GetObject("menuStrip.BackgroundImage"));
		}

		/// <summary>
		/// Holds the tree column at 110 pixels after every resize; the splitter is fixed, so it
		/// cannot be dragged.
		/// </summary>
		private void MainForm_Resize(object sender, EventArgs e)
		{
			this.splitContainer1.SplitterDistance = 110;
		}

		/// <summary>
		/// Gives the info label the width left over; with designer sizes 940 − 68 − 32 − 70 − 22 =
		/// 748.
		/// </summary>
		private void statusStrip_SizeChanged(object sender, EventArgs e)
		{
			this.info.Width = this.statusStrip.Width - this.user.Width - this.status.Width - this.time.Width - 22;
		}

		/// <summary>
		/// One-second tick: advances the three idle counters, moves the server clock forward one
		/// second between resyncs and shows it.
		/// </summary>
		private void timerTrade_Tick(object sender, EventArgs e)
		{
			GlobalPend.treeViewWaitTime++;
			GlobalPend.tabWaitTime++;
			GlobalPend.buttonWaitTime++;
			TimeSpan timeSpan = new TimeSpan(0, 0, 1);
			GlobalPend.ServerTime += timeSpan;
			this.time.Text = GlobalPend.ServerTime.ToLongTimeString();
		}

		/// <summary>
		/// Uses the text after the last underscore as the code: "A_B_7" gives "7"; with no
		/// underscore LastIndexOf is −1 and the whole code is used.
		/// </summary>
		public void SetOrderInfo(string CommodityCode, float BuyPrice, float SellPrice)
		{
			this.treeNodeChange.orderInfo.SetComText(CommodityCode.Substring(CommodityCode.LastIndexOf("_") + 1), BuyPrice, SellPrice);
		}

		/// <summary>
		/// Polls on a pool thread with the order number as state, so the caller returns at once.
		/// </summary>
		public void PickOrderQuery(string orderNo)
		{
			WaitCallback callBack = new WaitCallback(this.QueryOrder);
			ThreadPool.QueueUserWorkItem(callBack, orderNo);
		}

		/// <summary>
		/// Polls the order up to queryCount times. The interval is at least 500 ms and the count is
		/// at most 6, so by default this gives up after about 3 seconds. A result of 1 is shown as
		/// a fill and 2 as a successful cancel. Any other result keeps polling, and exceptions are
		/// only logged. The notice is posted (BeginInvoke) to the UI thread, through the first parent
		/// with a handle while this window's tab has not been shown: under Mono, Invoke here ran it
		/// on this pool thread, and a pop-up made there is never drawn and hangs the program when a
		/// later dialog hides it.
		/// </summary>
		private void QueryOrder(object o)
		{
			try
			{
				string OrderNo = o.ToString();
				int interval = 500;
				if (GlobalPend.HTConfig.Contains("PickQueryInterval") && !string.IsNullOrEmpty(GlobalPend.HTConfig["PickQueryInterval"].ToString()))
				{
					interval = Convert.ToInt32(GlobalPend.HTConfig["PickQueryInterval"].ToString());
					if (interval < 500)
					{
						interval = 500;
					}
				}
				int queryCount = 6;
				if (GlobalPend.HTConfig.Contains("QueryPickCount") && !string.IsNullOrEmpty(GlobalPend.HTConfig["QueryPickCount"].ToString()))
				{
					queryCount = Convert.ToInt32(GlobalPend.HTConfig["QueryPickCount"].ToString());
					if (queryCount > 6)
					{
						queryCount = 6;
					}
				}
				for (int i = 0; i < queryCount; i++)
				{
					OrderQueryRequestVO orderQueryInfo = new OrderQueryRequestVO
					{
						UserID = GlobalPend.UserID
					};
					// Each comparison makes its own query call; a 1 ends the loop with a fill
					// notice, otherwise a 2 ends it with a cancel notice.
					if (this.operationManager.selectOrder.QueryIsHaveOrderNo(orderQueryInfo, OrderNo) == 1)
					{
						string text = OrderNo + "号摘单成交！";
						MainForm.StringObjCallback method = new MainForm.StringObjCallback(this.displayTradeInfo);
						base.BeginInvoke(method, new object[]
						{
							text
						});
						break;
					}
					if (this.operationManager.selectOrder.QueryIsHaveOrderNo(orderQueryInfo, OrderNo) == 2)
					{
						string text = OrderNo + "号摘单撤单成功！";
						MainForm.StringObjCallback method2 = new MainForm.StringObjCallback(this.displayRevokedInfo);
						base.BeginInvoke(method2, new object[]
						{
							text
						});
						break;
					}
					Thread.Sleep(interval);
				}
			}
			catch (Exception ex)
			{
				WriteLog.WriteMsg("查询挂单弹出撤单回报错误：" + ex.StackTrace);
			}
		}

		/// <summary>
		/// Shortcuts act only while unlocked. F1 and F2 select the first two tree nodes, except on
		/// the two-way page, where they go to TreeNodeChange and focus returns to the tree; F3 and
		/// F4 select nodes 2 and 3; other keys go to TreeNodeChange.GetKey. Every key still reaches
		/// base.ProcessCmdKey, whose result is returned.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (!this.isLockState)
			{
				if (keyData == Keys.F1)
				{
					if (this.operationManager.CurrentPage != TreeOperator.OrderTwoWay)
					{
						this.treeView.SelectedNode = this.treeView.Nodes[0];
						this.treeView.Select();
					}
					else
					{
						this.treeNodeChange.GetF1();
						this.treeView.Focus();
					}
				}
				else if (keyData == Keys.F2)
				{
					if (this.operationManager.CurrentPage != TreeOperator.OrderTwoWay)
					{
						this.treeView.SelectedNode = this.treeView.Nodes[1];
						this.treeView.Select();
					}
					else
					{
						this.treeNodeChange.GetF2();
						this.treeView.Focus();
					}
				}
				else if (keyData == Keys.F3)
				{
					this.treeView.SelectedNode = this.treeView.Nodes[2];
					this.treeView.Select();
				}
				else if (keyData == Keys.F4)
				{
					this.treeView.SelectedNode = this.treeView.Nodes[3];
					this.treeView.Select();
				}
				else
				{
					this.treeNodeChange.GetKey(keyData);
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Owner-draw handler passes the tree's nodes; DrawNode draws from e.
		/// </summary>
		private void treeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			this.DrawNode(this.treeView.Nodes, e);
		}

		/// <summary>
		/// Unselected nodes get default drawing on the light background; the selected node is
		/// filled blue with yellow text in its bounds, using the node's font or else the tree's.
		/// </summary>
		private void DrawNode(TreeNodeCollection nodes, DrawTreeNodeEventArgs e)
		{
			if ((e.State & TreeNodeStates.Selected) != TreeNodeStates.Selected)
			{
				e.DrawDefault = true;
				// Set only when it differs: Mono repaints the tree on every BackColor set, so an
				// unconditional set inside DrawNode repaints without end and starves the timers.
				if (e.Node.BackColor != Color.FromArgb(235, 243, 246))
				{
					e.Node.BackColor = Color.FromArgb(235, 243, 246);
				}
				return;
			}
			SolidBrush brush = new SolidBrush(Color.FromArgb(43, 106, 197));
			SolidBrush solidBrush = new SolidBrush(Color.FromArgb(255, 231, 111));
			Font font = e.Node.NodeFont;
			string text = e.Node.Text;
			if (font == null)
			{
				font = this.treeView.Font;
			}
			e.Graphics.FillRectangle(brush, e.Bounds);
			e.Graphics.DrawString(text, font, solidBrush, e.Bounds);
		}

		/// <summary>
		/// Expands a node when it is selected; plus/minus signs are hidden, so this is how the
		/// Query children appear.
		/// </summary>
		private void ClickExpand(object sender)
		{
			TreeNode selectedNode = (sender as TreeView).SelectedNode;
			if (selectedNode != null && !selectedNode.IsExpanded)
			{
				selectedNode.Expand();
			}
		}

		/// <summary>
		/// Forwards order-panel linkage to MinLineEvent subscribers with this form as sender.
		/// </summary>
		private void Linkage(CommodityInfoEventArgs e)
		{
			if (this.MinLineEvent != null)
			{
				this.MinLineEvent(this, e);
			}
		}

		public void CloseMainForm()
		{
		}

		/// <summary>
		/// Acts only in state 1, from the status label or from each query period. Stops both timers
		/// and the quote timer, so no queries run while the prompt is open. OK logs on again with
		/// the stored credentials; success restarts the timers and shows the last logon time and
		/// IP, failure shows the message. Cancel or a failed logon leaves the timers stopped.
		/// </summary>
		private void status_DoubleClick(object sender, EventArgs e)
		{
			if (this.connectStatus == 1)
			{
				this.timerSysTime.Enabled = false;
				this.timerTrade.Enabled = false;
				this.treeNodeChange.orderInfo.timerRefreshHQ.Enabled = false;
				string text = this.title;
				string message = "连接中断，请检查网络状态，重新登录！";
				string caption = text;
				if (text == null)
				{
					caption = string.Empty;
				}
				DialogResult dialogResult = MessageBoxEx.Show(message, caption, MessageBoxButtons.OKCancel, new string[]
				{
					"重新登录(&O)",
					"取消(&C)"
				}, MessageBoxIcon.Asterisk);
				if (dialogResult == DialogResult.OK)
				{
					LogonRequestVO logonRequestVO = new LogonRequestVO();
					logonRequestVO.UserID = GlobalPend.UserID;
					logonRequestVO.Password = GlobalPend.Password;
					logonRequestVO.RegisterWord = GlobalPend.RegisterWord;
					LogonResponseVO logonResponseVO = GlobalPend.TradeLibrary.Logon(logonRequestVO);
					if (logonResponseVO.RetCode != 0L)
					{
						this.FillInfoText(logonResponseVO.RetMessage, GlobalPend.ErrorColor, true);
						return;
					}
					if (!this.timerSysTime.Enabled)
					{
						this.timerSysTime.Enabled = true;
					}
					if (!this.timerTrade.Enabled)
					{
						this.timerTrade.Enabled = true;
					}
					if (!this.treeNodeChange.orderInfo.timerRefreshHQ.Enabled)
					{
						this.treeNodeChange.orderInfo.timerRefreshHQ.Enabled = true;
					}
					this.Notifier.Show("重新登录成功", "上次登录时间：" + logonResponseVO.LastTime + "\r\n上次登录IP：" + logonResponseVO.LastIP, 200, 6000, 500);
					this.FillInfoText("重新登录成功！", GlobalPend.RightColor, true);
				}
			}
		}

		/// <summary>
		/// Disposes the designer container, which owns the two timers.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Node Names (Buy, Sell, Revoke, Query and its six children) are what
		/// AfterSelect and SetControlText look up, and their order fixes the indexes used by the
		/// F-keys and ChangeToSellNode. timerSysTime keeps the default 100 ms interval, timerTrade
		/// ticks every 1000 ms, and neither starts until HookStart.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			TreeNode treeNode = new TreeNode("买入[F1]", 0, 0);
			TreeNode treeNode2 = new TreeNode("卖出[F2]", 1, 1);
			TreeNode treeNode3 = new TreeNode("撤单[F3]", 2, 2);
			TreeNode treeNode4 = new TreeNode("挂单记录", 4, 4);
			TreeNode treeNode5 = new TreeNode("摘单记录", 4, 4);
			TreeNode treeNode6 = new TreeNode("挂单成交明细", 4, 4);
			TreeNode treeNode7 = new TreeNode("摘单成交明细", 4, 4);
			TreeNode treeNode8 = new TreeNode("存货明细", 4, 4);
			TreeNode treeNode9 = new TreeNode("投资人信息", 4, 4);
			TreeNode node = new TreeNode("查询[F4]", 3, 3, new TreeNode[]
			{
				treeNode4,
				treeNode5,
				treeNode6,
				treeNode7,
				treeNode8,
				treeNode9
			});
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MainForm));
			this.panelMain = new Panel();
			this.panelTreeView = new Panel();
			this.splitContainer1 = new SplitContainer();
			this.treeView = new TreeView();
			this.statusStrip = new StatusStrip();
			this.info = new ToolStripStatusLabel();
			this.user = new ToolStripStatusLabel();
			this.status = new ToolStripStatusLabel();
			this.time = new ToolStripStatusLabel();
			this.panelTitle = new Panel();
			this.menuStrip = new MenuStrip();
			this.TsmReturn = new ToolStripMenuItem();
			this.TsmHide = new ToolStripMenuItem();
			this.TsmLock = new ToolStripMenuItem();
			this.TsmSet = new ToolStripMenuItem();
			this.TsmMsg = new ToolStripMenuItem();
			this.TsmSimp = new ToolStripMenuItem();
			this.panelTab = new Panel();
			this.panelOrder = new Panel();
			this.timerSysTime = new System.Windows.Forms.Timer(this.components);
			this.timerTrade = new System.Windows.Forms.Timer(this.components);
			this.panelMain.SuspendLayout();
			this.panelTreeView.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.panelTitle.SuspendLayout();
			this.menuStrip.SuspendLayout();
			base.SuspendLayout();
			this.panelMain.BorderStyle = BorderStyle.FixedSingle;
			this.panelMain.Controls.Add(this.panelTreeView);
			this.panelMain.Controls.Add(this.statusStrip);
			this.panelMain.Controls.Add(this.panelTitle);
			this.panelMain.Dock = DockStyle.Fill;
			this.panelMain.Location = new Point(0, 0);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(942, 565);
			this.panelMain.TabIndex = 0;
			this.panelTreeView.BackColor = Color.FromArgb(236, 243, 246);
			this.panelTreeView.Controls.Add(this.splitContainer1);
			this.panelTreeView.Dock = DockStyle.Fill;
			this.panelTreeView.Location = new Point(0, 46);
			this.panelTreeView.Name = "panelTreeView";
			this.panelTreeView.Size = new System.Drawing.Size(940, 495);
			this.panelTreeView.TabIndex = 1;
			this.splitContainer1.BackColor = Color.FromArgb(172, 200, 224);
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.treeView);
			this.splitContainer1.Panel1.RightToLeft = RightToLeft.No;
			this.splitContainer1.Panel2.BackColor = Color.FromArgb(236, 243, 246);
			this.splitContainer1.Panel2.RightToLeft = RightToLeft.No;
			this.splitContainer1.Size = new System.Drawing.Size(940, 495);
			this.splitContainer1.SplitterDistance = 100;
			this.splitContainer1.TabIndex = 1;
			this.treeView.BackColor = Color.FromArgb(236, 243, 246);
			this.treeView.BorderStyle = BorderStyle.None;
			this.treeView.Dock = DockStyle.Fill;
			this.treeView.DrawMode = TreeViewDrawMode.OwnerDrawText;
			this.treeView.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.treeView.HideSelection = false;
			this.treeView.Location = new Point(0, 0);
			this.treeView.Name = "treeView";
			treeNode.BackColor = Color.FromArgb(236, 243, 246);
			treeNode.ImageIndex = 0;
			treeNode.Name = "Buy";
			treeNode.SelectedImageIndex = 0;
			treeNode.Text = "买入[F1]";
			treeNode2.BackColor = Color.FromArgb(236, 243, 246);
			treeNode2.ImageIndex = 1;
			treeNode2.Name = "Sell";
			treeNode2.SelectedImageIndex = 1;
			treeNode2.Text = "卖出[F2]";
			treeNode3.BackColor = Color.FromArgb(236, 243, 246);
			treeNode3.ImageIndex = 2;
			treeNode3.Name = "Revoke";
			treeNode3.SelectedImageIndex = 2;
			treeNode3.Text = "撤单[F3]";
			treeNode4.BackColor = Color.FromArgb(236, 243, 246);
			treeNode4.ImageIndex = 4;
			treeNode4.Name = "DayTrust";
			treeNode4.SelectedImageIndex = 4;
			treeNode4.Text = "挂单记录";
			treeNode5.BackColor = Color.FromArgb(236, 243, 246);
			treeNode5.ImageIndex = 4;
			treeNode5.Name = "DayPickTrust";
			treeNode5.SelectedImageIndex = 4;
			treeNode5.Text = "摘单记录";
			treeNode6.BackColor = Color.FromArgb(236, 243, 246);
			treeNode6.ImageIndex = 4;
			treeNode6.Name = "DayTrader";
			treeNode6.SelectedImageIndex = 4;
			treeNode6.Text = "挂单成交明细";
			treeNode7.BackColor = Color.FromArgb(236, 243, 246);
			treeNode7.ImageIndex = 4;
			treeNode7.Name = "DayPickTrader";
			treeNode7.SelectedImageIndex = 4;
			treeNode7.Text = "摘单成交明细";
			treeNode8.BackColor = Color.FromArgb(236, 243, 246);
			treeNode8.ImageIndex = 4;
			treeNode8.Name = "Holding";
			treeNode8.SelectedImageIndex = 4;
			treeNode8.Text = "存货明细";
			treeNode9.BackColor = Color.FromArgb(236, 243, 246);
			treeNode9.ImageIndex = 4;
			treeNode9.Name = "Investors";
			treeNode9.SelectedImageIndex = 4;
			treeNode9.Text = "投资人信息";
			node.ImageIndex = 3;
			node.Name = "Query";
			node.SelectedImageIndex = 3;
			node.Text = "查询[F4]";
			this.treeView.Nodes.AddRange(new TreeNode[]
			{
				treeNode,
				treeNode2,
				treeNode3,
				node
			});
			this.treeView.ShowPlusMinus = false;
			this.treeView.ShowRootLines = false;
			this.treeView.Size = new System.Drawing.Size(100, 495);
			this.treeView.TabIndex = 0;
			this.treeView.TabStop = false;
			this.treeView.DrawNode += new DrawTreeNodeEventHandler(this.treeView_DrawNode);
			this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
			this.statusStrip.BackColor = Color.FromArgb(236, 243, 246);
			this.statusStrip.Items.AddRange(new ToolStripItem[]
			{
				this.info,
				this.user,
				this.status,
				this.time
			});
			this.statusStrip.Location = new Point(0, 541);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(940, 22);
			this.statusStrip.TabIndex = 2;
			this.statusStrip.SizeChanged += new EventHandler(this.statusStrip_SizeChanged);
			this.info.AutoSize = false;
			this.info.ForeColor = SystemColors.ControlText;
			this.info.Name = "info";
			this.info.Size = new System.Drawing.Size(500, 17);
			this.info.Text = "信息提示";
			this.info.TextAlign = ContentAlignment.MiddleLeft;
			this.user.Name = "user";
			this.user.Size = new System.Drawing.Size(68, 17);
			this.user.Text = "登录用户：";
			this.user.TextAlign = ContentAlignment.MiddleLeft;
			this.status.BackColor = Color.Lime;
			this.status.DoubleClickEnabled = true;
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(32, 17);
			this.status.Text = "连接";
			this.status.DoubleClick += new EventHandler(this.status_DoubleClick);
			this.time.Name = "time";
			this.time.Size = new System.Drawing.Size(70, 17);
			this.time.Text = "HH:MM:SS";
			this.panelTitle.Controls.Add(this.menuStrip);
			this.panelTitle.Dock = DockStyle.Top;
			this.panelTitle.Location = new Point(0, 0);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(940, 46);
			this.panelTitle.TabIndex = 0;
			this.menuStrip.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("menuStrip.BackgroundImage");
			this.menuStrip.Dock = DockStyle.Fill;
			this.menuStrip.Items.AddRange(new ToolStripItem[]
			{
				this.TsmReturn,
				this.TsmHide,
				this.TsmLock,
				this.TsmSet,
				this.TsmMsg,
				this.TsmSimp
			});
			this.menuStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.menuStrip.Location = new Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(940, 46);
			this.menuStrip.TabIndex = 0;
			this.TsmReturn.AutoSize = false;
			this.TsmReturn.Image = (System.Drawing.Image)componentResourceManager.GetObject("TsmReturn.Image");
			this.TsmReturn.Name = "TsmReturn";
			this.TsmReturn.Size = new System.Drawing.Size(42, 42);
			this.TsmReturn.Text = "还原";
			this.TsmReturn.TextImageRelation = TextImageRelation.ImageAboveText;
			this.TsmReturn.Visible = false;
			this.TsmReturn.Click += new EventHandler(this.toolStripMenuItemReturn_Click);
			this.TsmHide.AutoSize = false;
			this.TsmHide.Image = (System.Drawing.Image)componentResourceManager.GetObject("TsmHide.Image");
			this.TsmHide.Name = "TsmHide";
			this.TsmHide.Size = new System.Drawing.Size(42, 42);
			this.TsmHide.Text = "隐藏";
			this.TsmHide.TextImageRelation = TextImageRelation.ImageAboveText;
			this.TsmHide.Click += new EventHandler(this.toolStripMenuExit_Click);
			this.TsmLock.AutoSize = false;
			this.TsmLock.Image = (System.Drawing.Image)componentResourceManager.GetObject("TsmLock.Image");
			this.TsmLock.Name = "TsmLock";
			this.TsmLock.Size = new System.Drawing.Size(42, 42);
			this.TsmLock.Text = "锁定";
			this.TsmLock.TextImageRelation = TextImageRelation.ImageAboveText;
			this.TsmLock.Click += new EventHandler(this.TsmLock_Click);
			this.TsmSet.AutoSize = false;
			this.TsmSet.Image = (System.Drawing.Image)componentResourceManager.GetObject("TsmSet.Image");
			this.TsmSet.Name = "TsmSet";
			this.TsmSet.Size = new System.Drawing.Size(42, 42);
			this.TsmSet.Text = "设置";
			this.TsmSet.TextImageRelation = TextImageRelation.ImageAboveText;
			this.TsmSet.Click += new EventHandler(this.toolStripMenuSet_Click);
			this.TsmMsg.AutoSize = false;
			this.TsmMsg.Image = (System.Drawing.Image)componentResourceManager.GetObject("TsmMsg.Image");
			this.TsmMsg.Name = "TsmMsg";
			this.TsmMsg.Size = new System.Drawing.Size(42, 42);
			this.TsmMsg.Text = "广播";
			this.TsmMsg.TextImageRelation = TextImageRelation.ImageAboveText;
			this.TsmMsg.Visible = false;
			this.TsmMsg.Click += new EventHandler(this.TsmMsg_Click);
			this.TsmSimp.Alignment = ToolStripItemAlignment.Right;
			this.TsmSimp.AutoSize = false;
			this.TsmSimp.Image = (System.Drawing.Image)componentResourceManager.GetObject("TsmSimp.Image");
			this.TsmSimp.Name = "TsmSimp";
			this.TsmSimp.Size = new System.Drawing.Size(42, 42);
			this.TsmSimp.Text = "精简";
			this.TsmSimp.TextImageRelation = TextImageRelation.ImageAboveText;
			this.TsmSimp.Click += new EventHandler(this.toolStripMenuItemSimp_Click);
			this.panelTab.Dock = DockStyle.Fill;
			this.panelTab.Location = new Point(0, 0);
			this.panelTab.Name = "panelTab";
			this.panelTab.Size = new System.Drawing.Size(726, 495);
			this.panelTab.TabIndex = 2;
			this.panelOrder.AutoSize = true;
			this.panelOrder.Dock = DockStyle.Top;
			this.panelOrder.Location = new Point(0, 0);
			this.panelOrder.Name = "panelOrder";
			this.panelOrder.Size = new System.Drawing.Size(726, 0);
			this.panelOrder.TabIndex = 1;
			this.timerSysTime.Tick += new EventHandler(this.timerSysTime_Tick);
			this.timerTrade.Interval = 1000;
			this.timerTrade.Tick += new EventHandler(this.timerTrade_Tick);
			this.AutoScaleMode = AutoScaleMode.None;
			this.AutoScroll = true;
			this.AutoSize = true;
			base.ClientSize = new System.Drawing.Size(942, 565);
			base.Controls.Add(this.panelMain);
			this.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "MainForm";
			this.RightToLeft = RightToLeft.No;
			this.Text = "新版直供交易模块";
			base.Load += new EventHandler(this.MainForm_Load);
			base.Resize += new EventHandler(this.MainForm_Resize);
			this.panelMain.ResumeLayout(false);
			this.panelMain.PerformLayout();
			this.panelTreeView.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.panelTitle.ResumeLayout(false);
			this.panelTitle.PerformLayout();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
