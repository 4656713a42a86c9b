/*
 * Sets up the main trading window: it loads commodities, markets and firm data when built, fills
 * the combo boxes and panels on Load, and tears down child forms when closed. On a thread-pool
 * thread, refreshTime asks the server for its time, broadcasts and new-trade messages. It then
 * marshals the results to the UI thread with Invoke, calling displayBroadcast, displayTradeInfo
 * and, when the link changes state, SetStatus. The shared connectStatus field ties these together:
 * 0 means connected, 1 means server closed and 2 means communication closed. SetStatus turns that
 * code into the status label, the query flags and which controls are enabled.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using TradeInterface.Zenvovel.ISSUE;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeClientApp.Zenvovel.ISSUE.Library;
using ToolsLibrary.util;

using TradeClientApp.Zenvovel.ISSUE.Notifier;
using System.Collections.Generic;

using TPME.Log;

namespace TradeClientApp.Zenvovel.ISSUE
{
    public partial class MainForm : Form
    {
        private bool refreshOTFlag = true;
        private bool LoadFlag = true;
        /// <summary>
        /// Together with the four Query*Flag fields below, this is cleared by SetStatus when
        /// connectStatus becomes 1 or 2 and set again when it returns to 0.
        /// </summary>
        private bool DelegateFlag = true;
        private bool QueryOrderInfoFlag = true;
        private bool QueryTradeInfoFlag = true;
        private bool QueryHoldingInfoFlag = true;
        private bool QueryFundsInfoFlag = true;
        private bool QueryCommodityInfoFlag = true;
        private bool PreDelegateFlag = true;
        private bool InvestorFlag = true;
        /// <summary>
        /// Starts as an empty response so the field is never null before the constructor replaces
        /// it with the result of QueryFirmbreed.
        /// </summary>
        private FirmbreedQueryResponseVO BreedRep =
            new FirmbreedQueryResponseVO();

        private DateTime IdleStartTime = new DateTime();

        bool displayInfo = true;
        private bool refreshTimeFlag = true;
        private bool refreshGNFlag = true;

        private int broadcastNum = 1;

        // 加载市场信息列表
        public string marketID = string.Empty;
        /// <summary>
        /// marketID is filled by the constructor only when the server reports exactly one market;
        /// with several markets it stays empty and MainForm_Load shows the market combo instead.
        /// </summary>
        public string queryMarketID = string.Empty;

        private string messageInfomation = string.Empty;

        private decimal screenWidthFl = 1;
        internal DataProcess dataProcess = new DataProcess();
        ControlLayout controlLayout = new ControlLayout();
        TaskbarNotifier Notifier = new TaskbarNotifier();

        public string currentCommodity = string.Empty;
        string curCommodityMode = "";

        private double timerLockRefresh = 5000;
        private double sysTimeRefresh = 5000;

        private string m_order = " ASC ";

        /// <summary>
        /// Steps run in dependency order: controls first, then commodity permissions, firm and
        /// market data, the first server-time poll, firm breeds, and finally the per-user
        /// pre-delegate file that MainForm_Load reads.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // The hidden lbmain list box gets its click and key handlers here, once, so later code
            // only has to show or fill it.
            lbmain = new ListBox();
            lbmain.Click += new EventHandler(lbmain_click);
            lbmain.KeyDown += new KeyEventHandler(lbmain_keydown);
            lbmain.Visible = false;
            // A return code of 1 reports wrong trading permissions and 2 reports that no commodity
            // is tradable; both show an error, close the form and skip every later step, while any
            // other code continues.
            int retCode = dataProcess.GetCommodity();
            if (retCode == 1)
            {
                MessageBox.Show("对不起,您的交易权限有误！系统将退出！", "错误", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                this.Close();
                return;
            }
            else if (retCode == 2)
            {
                MessageBox.Show("对不起,现在没有可交易商品，无法进行交易！", "错误", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                this.Close();
                return;
            }
            dataProcess.GetFirmInfoList();
            // 获取市场信息列表
            TradeInterface.Zenvovel.ISSUE.DataVO.MarketQueryRequestVO marketRequestVO =
                new TradeInterface.Zenvovel.ISSUE.DataVO.MarketQueryRequestVO();
            marketRequestVO.UserID = Global.UserID;
            Global.MarketHT = dataProcess.QueryMarketInfo(marketRequestVO);

            // With exactly one entry the loop runs once; if that entry's value is null, marketID
            // keeps its empty default.
            if (Global.MarketHT != null && Global.MarketHT.Count == 1)
            {
                foreach (DictionaryEntry de in Global.MarketHT)
                {
                    TradeInterface.Zenvovel.ISSUE.DataVO.MarkeInfo marketinfo = ((TradeInterface.Zenvovel.ISSUE.DataVO.MarkeInfo)de.Value);
                    if (marketinfo != null)
                    {
                        marketID = marketinfo.MarketID;
                    }
                }
            }

            // QuerySysTime only queues refreshTime on the thread pool, so the constructor does not
            // wait for the server reply; the results arrive later through Invoke on this form.
            QuerySysTime();
            BreedRep = dataProcess.QueryFirmbreed();
            // 绑卡，解绑暂由交易账户编号为key
            {
                // Writes a copy of the shared pre-delegate XML under a file name prefixed with the
                // user ID; MainForm_Load later opens that user-specific path, so this must run
                // first.
                XmlDataSet xmlPreDelegate = new XmlDataSet(Global.ConfigPath + Global.PreDelegateXml);
                xmlPreDelegate.WriteNewXml(Global.ConfigPath + Global.PreDelegateXml, Global.ConfigPath + Global.UserID + Global.PreDelegateXml);
            }
        }

        /// <summary>
        /// Text, layout, size and field info are set before the combos are filled, and the
        /// commodity and transaction XML datasets are loaded before the combos that use them.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            SetControlText();
            InitControlLayout();
            SetFormSize();
            InitFieldInfo();
            XmlCommodity = new XmlDataSet(Global.ConfigPath + Global.CommCodeXml);
            dsCommodity = XmlCommodity.GetDataSetByXml();
            XmlTransactions = new XmlDataSet(Global.ConfigPath + Global.TrancCodeXml);
            dsTransactions = XmlTransactions.GetDataSetByXml();
            //处理市场区分，市场数大于1时显示
            if (Global.MarketHT != null && Global.MarketHT.Count > 1)
            {
                ComboMarKetLoad();
            }
            ComboCommodityLoad();
            string CommodityCode = GetCommodityID(comboCommodity.Text);
            // The trade-mode check uses the commodity currently selected in comboCommodity, so
            // ComboCommodityLoad must run first; a mode of "0" leaves the auction/continuous radio
            // buttons untouched.
            if (dataProcess.ht_TradeMode.Count != 0 && dataProcess.ht_TradeMode[CommodityCode].ToString() != "0")
            {
                //设置集合竞价或持续交易
                setRadioEnable(CommodityCode);
            }
            ComboBuysellLoad();
            ComboTrancLoad();
            DelegateLoad();
            StartLock();
            // LoadFlag stays true until the combos and the delegate panel have been filled.
            LoadFlag = false;
            // 绑卡，解绑暂由交易账户编号为key
            XmlPreDelegate = new XmlDataSet(Global.ConfigPath + Global.UserID + Global.PreDelegateXml);
            dsPreDelegate = XmlPreDelegate.GetDataSetByXml();

            broadcast = new Broadcast();

            // When InterFace.TopLevel is true the About button shows and the minute-line and
            // K-line buttons are hidden; when it is false the reverse holds.
            toolStripButtonAbout.Visible = InterFace.TopLevel;
            butMinLine.Visible = !InterFace.TopLevel;
            butKLine.Visible = !InterFace.TopLevel;
            if (a != null)
                a(this, e);

            // Scaling runs last, after every control has been created and sized.
            ToolsLibrary.util.ScaleForm.ScaleForms(this);
        }

        /// <summary>
        /// Index 0 is "all", 1 is "buy" and 2 is "sell"; the default selection is "all".
        /// </summary>
        private void ComboBuysellLoad()
        {
            comboB_S.Items.Clear();
            comboB_S.Items.Add("全部");
            comboB_S.Items.Add("买入");
            comboB_S.Items.Add("卖出");
            comboB_S.SelectedIndex = 0;
        }

        /// <summary>
        /// Closing asks for confirmation; isOK is read after the dialog is disposed, and any answer
        /// other than OK cancels the close.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MessageForm messageForm = new MessageForm("退出信息提示", "确定要退出交易客户端吗？", 0);
            messageForm.Owner = this;
            messageForm.ShowDialog();
            messageForm.Dispose();
            if (!messageForm.isOK)
            {
                e.Cancel = true;
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            CloseMainForm();
        }

        /// <summary>
        /// Runs from FormClosed, after confirmation. It disposes and closes the broadcast window
        /// and each child form that exists, removing the funds-transfer and condition-order entries
        /// from the global tables. It stops hook if it was created.
        /// </summary>
        public void CloseMainForm()
        {
            this.Dispose();
            this.broadcast.Dispose();
            this.broadcast.Close();
            if (fundsTransfer != null)
            {
                fundsTransfer.Dispose();
                fundsTransfer.Close();
                Global.HtForm.Remove("fundsTransfer");
            }
            if (formOrder != null)
            {
                formOrder.Dispose();
                formOrder.Close();
            }
            if (billOrder != null)
            {
                billOrder.Dispose();
                billOrder.Close();
            }
            if (conditionOrder != null)
            {
                conditionOrder.Dispose();
                conditionOrder.Close();
                Global.HTConfig.Remove("conditionOrder");
            }
            if (hook != null)
            {
                this.hook.Stop();
            }
        }

        /// <summary>
        /// Hashtable.Synchronized wraps the table so single operations are thread-safe.
        /// </summary>
        private Hashtable htCommodity = Hashtable.Synchronized(new Hashtable());

        private bool refreshTradeFlag = true;
        private bool refreshTradeSumFlag = true;
        private bool isFTradeSum = true;

        // 获取服务端系统时间
        private void QuerySysTime()
        {

            // The callback ignores its state argument; refreshTime guards itself against
            // overlapping runs with refreshTimeFlag.
            WaitCallback myQuerySysTime = new WaitCallback(this.refreshTime);
            ThreadPool.QueueUserWorkItem(myQuerySysTime);

        }

        /// <summary>
        /// Runs on the UI thread through Invoke from refreshTime; a null or empty list is ignored,
        /// so quiet polls do not touch the broadcast window.
        /// </summary>
        private void displayBroadcast(object obj)
        {
            List<TradeInterface.Zenvovel.ISSUE.DataVO.Broadcast> bdlist = (List<TradeInterface.Zenvovel.ISSUE.DataVO.Broadcast>)obj;
            if (bdlist != null && bdlist.Count > 0)
            {
                this.broadcast.broadCastBuffer(bdlist);
            }
        }

        /// <summary>
        /// Called through Invoke; refreshTime passes an empty string when NewTrade is 1 but the
        /// message list is empty, and the check below ignores that case.
        /// </summary>
        private void displayTradeInfo(object obj)
        {
            string tradeinfo = (string)obj;
            if (!tradeinfo.Equals(""))
            {
                // The ring sound plays in both display modes, before the choice between popup and
                // info text.
                TradeClientApp.Zenvovel.ISSUE.Library.PlayWav.PlayWavResource("ring.wav", 0);
                if (IniData.GetInstance().SuccessShowDialog)
                {
                    // In popup mode the taskbar notifier shows the fill report with the timings
                    // 500, 2000 and 500, and the info text box is not written.
                    this.Notifier.Show("成交回报", tradeinfo, 500, 2000, 500);
                    return;
                }
                // Newlines separating the per-order lines are replaced with "\0" before the text
                // is passed to FillInfoText.
                tradeinfo = tradeinfo.Replace("\n", "\0");
                FillInfoText(tradeinfo, Global.RightColor, displayInfo);
            }
        }

        // 设置窗体连接状态 0正常,1服务器关闭,2通讯关闭
        private void SetStatus(object o)
        {
            // Code 2 disables the query flags and, through EnableControls(false), the wider set of
            // controls.
            if (connectStatus == 2)
            {
                status.BackColor = Color.Red;
                status.Text = "断开";
                DelegateFlag = false;
                QueryOrderInfoFlag = false;
                QueryTradeInfoFlag = false;
                QueryHoldingInfoFlag = false;
                QueryFundsInfoFlag = false;
                MenuRefresh.Enabled = false;
                EnableControls(false, "设置连接状态中");
            }
            else if (connectStatus == 1)
            {
                status.BackColor = Color.Red;
                status.Text = "断开";
                DelegateFlag = false;
                QueryOrderInfoFlag = false;
                QueryTradeInfoFlag = false;
                QueryHoldingInfoFlag = false;
                QueryFundsInfoFlag = false;
                MenuRefresh.Enabled = false;
                buttonOrder.Enabled = false;
                buttonOrder6.Enabled = false;
                toolStripButtonOrder.Enabled = false;
                toolStripButtonBill.Enabled = false;
            }
            else if (connectStatus == 0)
            {
                status.BackColor = Color.Lime;
                status.Text = "连接";
                DelegateFlag = true;
                QueryOrderInfoFlag = true;
                QueryTradeInfoFlag = true;
                QueryHoldingInfoFlag = true;
                QueryFundsInfoFlag = true;
                MenuRefresh.Enabled = true;
                EnableControls(true, "设置连接状态中");
            }
        }

        /*
         * 投资人显示关联数据
         */

        private void lstInvestorFill(Object _investorinfoResponseVO)
        {
            InvestorInfoResponseVO investorinfoResponseVO = (InvestorInfoResponseVO)_investorinfoResponseVO;
            String str_Account = String.Empty;
            str_Account = investorinfoResponseVO.Account;
            // ListView.Clear removes columns as well as items, so calling this again does not pile
            // up columns.
            listVInvestor.Clear();
            try
            {
                String[] strGroups = investorItemInfo.m_strItems.Split('|');
                for (int i = 0; i < strGroups.Length; i++)
                {
                    listVInvestor.Columns.Add("项目", 140, HorizontalAlignment.Left);
                    listVInvestor.Columns.Add("项目值", 190, HorizontalAlignment.Right);
                    groupBoxInvestor.Width = 354 * (i + 1);
                    String[] strMembers = strGroups[i].Split(';');
                    for (int j = 0; j < strMembers.Length; j++)
                    {
                        ListViewItem lvItem = null;
                        // Row j already exists when an earlier group created it; later groups then
                        // append their label and value as sub-items instead of new rows.
                        if (j < listVInvestor.Items.Count)
                        {
                            lvItem = (ListViewItem)listVInvestor.Items[j];
                        }
                        // Only the five keys Account, Name, Bank, Phone and IDNum add cells; any
                        // other member adds nothing to its row.
                        if (strMembers[j].Equals("Account"))
                        {
                            ColItemInfo cii = (ColItemInfo)investorItemInfo.m_htItemInfo["Account"];
                            if (lvItem == null)
                            {

                                lvItem = new ListViewItem(cii.name);
                                listVInvestor.Items.Add(lvItem);

                            }
                            else
                            {
                                lvItem.SubItems.Add(cii.name);
                            }
                            lvItem.SubItems.Add(str_Account);
                        }
                        if (strMembers[j].Equals("Name"))
                        {
                            ColItemInfo cii = (ColItemInfo)investorItemInfo.m_htItemInfo["Name"];
                            if (lvItem == null)
                            {

                                lvItem = new ListViewItem(cii.name);
                                listVInvestor.Items.Add(lvItem);

                            }
                            else
                            {
                                lvItem.SubItems.Add(cii.name);
                            }
                            lvItem.SubItems.Add(investorinfoResponseVO.Name);
                        }
                        if (strMembers[j].Equals("Bank"))
                        {
                            ColItemInfo cii = (ColItemInfo)investorItemInfo.m_htItemInfo["Bank"];
                            if (lvItem == null)
                            {

                                lvItem = new ListViewItem(cii.name);
                                listVInvestor.Items.Add(lvItem);

                            }
                            else
                            {
                                lvItem.SubItems.Add(cii.name);
                            }
                            lvItem.SubItems.Add(investorinfoResponseVO.Bank);
                        }
                        if (strMembers[j].Equals("Phone"))
                        {
                            ColItemInfo cii = (ColItemInfo)investorItemInfo.m_htItemInfo["Phone"];
                            if (lvItem == null)
                            {

                                lvItem = new ListViewItem(cii.name);
                                listVInvestor.Items.Add(lvItem);

                            }
                            else
                            {
                                lvItem.SubItems.Add(cii.name);
                            }
                            lvItem.SubItems.Add(investorinfoResponseVO.Phone);
                        }
                        if (strMembers[j].Equals("IDNum"))
                        {
                            ColItemInfo cii = (ColItemInfo)investorItemInfo.m_htItemInfo["IDNum"];
                            if (lvItem == null)
                            {

                                lvItem = new ListViewItem(cii.name);
                                listVInvestor.Items.Add(lvItem);

                            }
                            else
                            {
                                lvItem.SubItems.Add(cii.name);
                            }
                            lvItem.SubItems.Add(investorinfoResponseVO.IDNum);
                        }
                    }


                }
            }
            catch (Exception eee)
            {
                Logger.wirte(MsgType.ERROR, "查询投资人信息错误：" + eee.Message);
            }

            EnableControls(true, "数据查询完毕");

        }
        #region Threads

        /// <summary>
        /// Runs on a thread-pool thread. refreshTimeFlag skips a call while another is in progress
        /// and is set back to true at the end of the method. Every UI change goes through
        /// this.Invoke, which blocks this thread until the UI thread has run the callback.
        /// </summary>
        private void refreshTime(object obj)
        {

            if (!refreshTimeFlag)
            {
                return;
            }
            refreshTimeFlag = false;
            DateTime curTime = new DateTime();

            SysTimeQueryRequestVO requestVO = new SysTimeQueryRequestVO();
            requestVO.UserID = Global.UserID;

            SysTimeQueryResponseVO sysTimeQueryResponseVO = Global.TradeLibrary.GetSysTime(requestVO);

            String curDate = string.Empty;
            String curTimeStr = string.Empty;

            if (sysTimeQueryResponseVO.RetCode == 0)
            {
                // SetStatus is invoked only on a change back to connected, not on every successful
                // poll.
                if (connectStatus != 0)
                {
                    connectStatus = 0;
                    WaitCallback statusCallback = new WaitCallback(this.SetStatus);
                    HandleCreated();
                    this.Invoke(statusCallback, new object[] { null });
                }
                // Global.ServerTime is updated only when the server returns both a date and a
                // time; if they do not parse, the local clock is used.
                if (!sysTimeQueryResponseVO.CurrentDate.Equals("")
                    && !sysTimeQueryResponseVO.CurrentTime.Equals(""))
                {
                    curDate = sysTimeQueryResponseVO.CurrentDate;
                    curTimeStr = sysTimeQueryResponseVO.CurrentTime;
                    try
                    {
                        curTime = System.DateTime.Parse(curDate + " " + curTimeStr);
                    }
                    catch
                    {
                        curTime = System.DateTime.Now;
                    }

                    Global.ServerTime = curTime;
                }

                // The broadcast list is forwarded on every successful poll; displayBroadcast
                // itself ignores null or empty lists.
                StringObjCallback broadcast = new StringObjCallback(displayBroadcast);
                HandleCreated();
                this.Invoke(broadcast, new object[] { sysTimeQueryResponseVO.BroadcastList });

                // 要显示成交通知
                if (sysTimeQueryResponseVO.NewTrade == 1)
                {
                    string tradeMessage = string.Empty;
                    if (sysTimeQueryResponseVO.TradeMessageList != null && sysTimeQueryResponseVO.TradeMessageList.Count > 0)
                    {
                        for (int i = 0; i < sysTimeQueryResponseVO.TradeMessageList.Count; i++)
                        {
                            // For order 12, commodity "A" and quantity 5, the line is
                            // "12号委托(A)成交5"; with an empty commodity ID the format skips argument
                            // {1} and drops the parentheses.
                            if (sysTimeQueryResponseVO.TradeMessageList[i].CommodityID == "")
                            {
                                tradeMessage += string.Format("{0}号委托成交{2}\n", sysTimeQueryResponseVO.TradeMessageList[i].OrderNO, sysTimeQueryResponseVO.TradeMessageList[i].CommodityID, sysTimeQueryResponseVO.TradeMessageList[i].TradeQuatity);
                            }
                            else
                            {
                                tradeMessage += string.Format("{0}号委托({1})成交{2}\n", sysTimeQueryResponseVO.TradeMessageList[i].OrderNO, sysTimeQueryResponseVO.TradeMessageList[i].CommodityID, sysTimeQueryResponseVO.TradeMessageList[i].TradeQuatity);
                            }
                        }
                        // refreshFlag is set only when at least one trade message was built.
                        refreshFlag = true;
                    }

                    StringObjCallback tradeInfo = new StringObjCallback(displayTradeInfo);
                    this.Invoke(tradeInfo, new object[] { tradeMessage });
                }
            }
            else
            {
                Logger.wirte(MsgType.ERROR, "主窗体获取服务器系统时间错误：" + sysTimeQueryResponseVO.RetMessage);
                // Status changes only on the step from connected: a non-empty RetMessage gives
                // code 1 and an empty one gives 2. Later failures keep the current code and do not
                // invoke SetStatus again.
                if (connectStatus == 0)
                {
                    if (sysTimeQueryResponseVO.RetMessage != null
                        && sysTimeQueryResponseVO.RetMessage.Length > 0)
                    {
                        connectStatus = 1;
                    }
                    else
                    {
                        connectStatus = 2;
                    }
                    WaitCallback statusCallback = new WaitCallback(this.SetStatus);
                    HandleCreated();
                    this.Invoke(statusCallback, new object[] { null });
                }
            }
            // Clears the guard so the next queued call can poll the server again.
            refreshTimeFlag = true;
        }

        #endregion
    }
}
