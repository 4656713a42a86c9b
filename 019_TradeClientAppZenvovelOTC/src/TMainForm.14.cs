/*
 * Runs the main trading window's periodic housekeeping and its UI handlers. A lock timer tick
 * drives most of it: it counts idle ticks, refreshes funds on a set interval, locks the window
 * after idle minutes, checks for lost connections and advances the displayed server clock. The
 * connection check shows a dialog once per outage and may log on again, reset refresh flags and
 * queue a tab refresh. Keyboard and mouse hooks reset the idle start time, and F2–F10 select tabs
 * that UpDataTabCtrl reloads. Grid right-clicks save the clicked row and column, which the
 * context-menu handlers read back when an item is chosen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ToolsLibrary.util;
using ToolsLibrary;
using System.Resources;
using System.Threading;
using TradeInterface.Zenvovel.OTC.DataVO;
using MELNOTOR.Log;
using TradeClientApp.Zenvovel.OTC.Library;
using TradeControlLib.Zenvovel.OTC;
namespace TradeClientApp.Zenvovel.OTC
{
    public partial class TMainForm : Form
    {
        #region 事件
        /// <summary>
        /// Called from timerLock_Tick with a null EventArgs on every tick, so it works as the
        /// disconnection check as well as a click handler. The blogout field makes sure only one
        /// outage dialog is shown per outage.
        /// </summary>
        private void status_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Only these two statuses start the logout/relogon flow. Any other status clears
                // blogout in the else branch, so the next outage can show a dialog again.
                if (connectStatus == ConnectStatus.DISCONNECT || connectStatus == ConnectStatus.UNENABLE)
                {
                    // Set before any dialog opens. If this method is entered again while a dialog
                    // is still pending, it returns here instead of stacking a second dialog. After
                    // the dialog is handled, blogout stays true until the status leaves
                    // DISCONNECT/UNENABLE or an exception resets it.
                    if (blogout)
                    {
                        return;
                    }
                    blogout = true;
                    // The "Systems" section must contain a Title entry. If it does not, ToString
                    // throws, the catch logs the error, and blogout is reset so the next tick
                    // tries again.
                    PluginInterface.Configuration Conf = new PluginInterface.Configuration();
                    //获取系统配置文件（XML文件）"Systems"节点下配置信息
                    Hashtable mySectionTH = Conf.getSection("Systems");
                    //获取指定节点下属性为Title的配置信息（返回值是Object类型的，通过ToString方法转化为string类型）
                    String conftext = mySectionTH["Title"].ToString();
                    DialogResult result = DialogResult.OK;

                    // Agency sessions cannot log on again from here. Both statuses offer a single
                    // exit button, and OK leads to AgencyLogOff.
                    if (dataProcess.IsAgency)
                    {
                        if (connectStatus == ConnectStatus.DISCONNECT)
                        {
                            Logger.wirte(MsgType.Error, "当前客户身份不合法，请注销该客户后重新登录！");
                            result = MessageBoxEx.Show("当前客户身份不合法，请注销该客户后重新登录！"
                                                                                , conftext ?? ""
                                                                                , MessageBoxButtons.OK
                                                                                , new string[] { "退出(&C)" }
                                                                                , MessageBoxIcon.Information);
                        }
                        else
                        {
                            Logger.wirte(MsgType.Error, "当前客户身份已过期，请注销该客户后重新登录！");
                            result = MessageBoxEx.Show("当前客户身份已过期，请注销该客户后重新登录！"
                                                                                , conftext ?? ""
                                                                                , MessageBoxButtons.OK
                                                                                , new string[] { "退出(&C)" }
                                                                                , MessageBoxIcon.Information);
                        }

                        // With a single OK button, confirming or closing the box normally yields
                        // OK, which starts the agency logoff.
                        if (result == DialogResult.OK)
                        {
                            AgencyLogOff();
                        }
                    }
                    else
                    {
                        if (connectStatus == ConnectStatus.DISCONNECT)
                        {
                            result = MessageBoxEx.Show("您的账号在另一地点登录或被管理员强制下线！"
                                                                            , conftext ?? ""
                                                                            , MessageBoxButtons.OKCancel
                                                                             , new string[] { "重新登录(&O)", "退出(&C)" }
                                                                            , MessageBoxIcon.Information);
                        }
                        else
                        {
                            Logger.wirte(MsgType.Error, "您的身份已过期，请重新登录！");
                            result = MessageBoxEx.Show("您的身份已过期，请重新登录！"
                                                                            , conftext ?? ""
                                                                            , MessageBoxButtons.OKCancel
                                                                            , new string[] { "重新登录(&O)", "退出(&C)" }
                                                                            , MessageBoxIcon.Information);
                        }

                        // OK means the user chose to log on again. Cancel, the exit button, falls
                        // through to m_IdentityEvent at the else branch below.
                        if (result == DialogResult.OK)
                        {
                            // The request reuses the credentials kept in Global from the first
                            // logon, so the user is not asked for them again.
                            LogonRequestVO logonRequestVO = new LogonRequestVO();
                            logonRequestVO.UserID = Global.UserID;
                            logonRequestVO.Password = Global.Password;
                            logonRequestVO.RegisterWord = Global.RegisterWord;
                            LogonResponseVO logonResponseVO = dataProcess.TradeLibrary.Logon(logonRequestVO);
                            // Any non-zero RetCode is a failure. The code and message are shown,
                            // for example "重新登录错误:msg[5]", and the identity event is raised just
                            // as on cancel.
                            if (logonResponseVO.RetCode != 0)
                            {
                                MessageBoxEx.Show(string.Format("重新登录错误:{0}[{1}]", logonResponseVO.RetMessage, logonResponseVO.RetCode), "错误", MessageBoxButtons.OK, new string[] { "确定(&O)" }, MessageBoxIcon.Stop);
                                if (m_IdentityEvent != null)
                                {
                                    m_IdentityEvent();
                                }
                            }
                            else
                            {
                                // LinkRetry is queued on the UI thread, so it runs after this
                                // handler returns. By then connectStatus has already been set to
                                // ENABLED by the next lines.
                                WaitCallback cb = new WaitCallback(LinkRetry);
                                this.BeginInvoke(cb, new object[] { null });
                                connectStatus = ConnectStatus.ENABLED;

                                SetStatus(null);

                                // Clearing every per-view busy flag lets each grid reload on the
                                // first refresh after reconnecting. A flag left over from before
                                // the outage could otherwise block that view.
                                UpDataHoldingDetailInfoflag = false;
                                UpDataHoldingDetailInfoF5flag = false;
                                FirmInfoflag = false;
                                FillHoldingInfoFloatingPriceflag = false;
                                UpdateMemberFundPriceflag = false;
                                FirmInfoF7flag = false;
                                UpdateCustomerOrderF10flag = false;
                                UpdateOrderInfoDataGridflag = false;
                                WithdrawLossProfitflag = false;
                                FillOrderInfoDataGridF3flag = false;
                                WithdrawOrderXflag = false;
                                QueryCommodityInfoF8flag = false;
                                FillTradeInfoDataGridF4flag = false;
                                YuJingMessageflag = false;
                                // refreshFlag stays false, so timerLock_Tick skips
                                // DelegateRefresh. refreshGNFlag and refreshTimeFlag are set to
                                // true for the code that reads them.
                                refreshFlag = false;
                                refreshGNFlag = true;
                                refreshTimeFlag = true;
                                // Both timers are started again so quote updates and the lock/idle
                                // ticks resume after the new logon.
                                timerHQ.Start();
                                this.timerLock.Start();

                                // Queuing UpDataTabCtrl reloads whichever tab is selected, subject
                                // to that tab's own flag or idle-count check.
                                UpdataEvent updataEvent = new UpdataEvent(UpDataTabCtrl);
                                this.BeginInvoke(updataEvent, new object[] { });
                            }
                        }
                        else
                        {
                            if (m_IdentityEvent != null)
                            {
                                m_IdentityEvent();
                            }
                        }
                    }

                }
                else
                {
                    // Reached once the connection is healthy again, which re-arms the
                    // one-dialog-per-outage guard.
                    blogout = false;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                // Resetting here means a failure partway through, such as a missing Title entry,
                // does not leave the guard set forever.
                blogout = false;
            }
        }
        #endregion

        #region 显示信息提示窗口

        /// <summary>
        /// 显示信息提示窗口
        /// </summary>
        /// <param name="infoMessage">信息提示文本</param>
        /// <param name="color">字体颜色</param>
        private void FillInfoText(string infoMessage, Color color, bool display)
        {
            try
            {
                // When display is false, the call does nothing. displayInfo, the flag callers
                // usually pass, is set to true by every key press handled in TMainForm_KeyUp.
                if (display)
                {
                    info.ForeColor = color;
                    info.Text = "信息提示：" + infoMessage;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        #endregion

        #region 重新登录

        /// <summary>
        /// 重新登录
        /// </summary>
        private void LinkRetry(object o)
        {
            try
            {
                // Shows the success text only when displayInfo allows it, in the RightColor
                // defined in Global.
                FillInfoText("重新登录成功！", Global.RightColor, displayInfo);
                //自动更新计时器处于关闭状态时,进行重启
                if (timerLock.Enabled == false)
                {
                    timerLock.Enabled = true;
                }
                // This only updates the status again if the Connect property reports a live link.
                // Otherwise the earlier status set by the caller stands.
                if (this.Connect)
                {
                    this.connectStatus = ConnectStatus.ENABLED;
                    SetStatus(null);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion




        #region 弹出提示框
        /// <summary>
        /// 弹出提示框
        /// </summary>
        /// <param name="obj">参数</param>
        private void displayMessage(object obj)
        {
            try
            {
                // FloatAlertWindowStayTime is in seconds and is scaled by 1000 in the Show call
                // below. For example, a setting of 5 gives 5000.
                Int32 showMessageWindowTime = IniData.GetInstance().FloatAlertWindowStayTime;
                ToolsLibrary.Notifier.TaskbarNotifier taskbarNotifierCtrl = new ToolsLibrary.Notifier.TaskbarNotifier();
                Image imgInfoPic = (Image)Global.m_PMESResourceManager.GetObject("TradeImg_InfoPic");
                Image imgInfoClose = (Image)Global.m_PMESResourceManager.GetObject("TradeImg_InfoClose");
                // Both images must load before any skin is applied. If either is missing, the
                // notifier is shown unskinned and without AutoHide being set here.
                if (imgInfoPic != null && imgInfoClose != null)
                {
                    Bitmap bmaskgroung = new Bitmap(imgInfoPic);
                    Bitmap bmaskaClose = new Bitmap(imgInfoClose);
                    // Pure blue (0,0,255) is passed as the colour key for both bitmaps. The close
                    // button is placed at x=180 on the top edge.
                    taskbarNotifierCtrl.SetBackgroundBitmap(bmaskgroung, Color.FromArgb(0, 0, 255));
                    taskbarNotifierCtrl.SetCloseBitmap(bmaskaClose, Color.FromArgb(0, 0, 255), new Point(180, 0));
                    taskbarNotifierCtrl.TitleRectangle = new Rectangle(25, 0, 85, 22);  //标题位置

                    taskbarNotifierCtrl.ContentRectangle = new Rectangle(30, 30, 150, 52);

                    taskbarNotifierCtrl.AutoHide = true; //设置是否可以自动关闭窗口
                }
                // Uses the handler stored by SetMessageEvent, if any, so clicking the notice
                // content runs that handler.
                if (messageevent != null)
                {
                    taskbarNotifierCtrl.SetContentClickEvent(messageevent);
                }

                // The content text comes from the PMESStr_NOTICE resource, not from obj, which is
                // ignored.
                taskbarNotifierCtrl.Show("系统公告", Global.m_PMESResourceManager.GetString("PMESStr_NOTICE"), 500, showMessageWindowTime * 1000, 500);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 弹出成交提示框
        /// </summary>
        /// <param name="obj">参数</param>
        private void displayTradeInfo(object obj)
        {
            try
            {
                // obj must be a string. A null obj throws on Equals and is only logged, and a
                // non-string throws on the cast.
                string tradestr = (string)obj;

                // An empty trade message does nothing at all, with no sound and no popup.
                if (!tradestr.Equals(""))
                {
                    // The ring sound plays for every non-empty trade report. The popup below is
                    // additionally gated by the SuccessShowDialog setting.
                    PlayWav.PlayWavResource("ring.wav", 0);
                    if (IniData.GetInstance().SuccessShowDialog)
                    {
                        Int32 showMessageWindowTime = IniData.GetInstance().FloatAlertWindowStayTime;
                        ToolsLibrary.Notifier.TaskbarNotifier taskbarNotifierCtrl = new ToolsLibrary.Notifier.TaskbarNotifier();
                        Image imgInfoPic = (Image)Global.m_PMESResourceManager.GetObject("TradeImg_InfoPic");
                        Image imgInfoClose = (Image)Global.m_PMESResourceManager.GetObject("TradeImg_InfoClose");
                        if (imgInfoPic != null && imgInfoClose != null)
                        {
                            Bitmap bmaskgroung = new Bitmap(imgInfoPic);
                            Bitmap bmaskaClose = new Bitmap(imgInfoClose);
                            taskbarNotifierCtrl.SetBackgroundBitmap(bmaskgroung, Color.FromArgb(0, 0, 255));
                            taskbarNotifierCtrl.SetCloseBitmap(bmaskaClose, Color.FromArgb(0, 0, 255), new Point(180, 0));
                            taskbarNotifierCtrl.TitleRectangle = new Rectangle(25, 0, 85, 22);  //标题位置

                            taskbarNotifierCtrl.ContentRectangle = new Rectangle(30, 30, 150, 52);

                            taskbarNotifierCtrl.AutoHide = true; //设置是否可以自动关闭窗口
                        }
                        // Same skin and timing as displayMessage, but the title is the
                        // trade-report caption and the body is the trade text itself.
                        taskbarNotifierCtrl.Show("成交回报", tradestr, 500, showMessageWindowTime * 1000, 500);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 设置弹出框点击事件
        /// </summary>
        /// <param name="_messageEvent"></param>
        public void SetMessageEvent(EventHandler _messageEvent)
        {
            try
            {
                // The handler is stored only when MessageNotifier exists and the handler is
                // non-null. Passing null therefore keeps the previously stored handler.
                if (this.MessageNotifier != null && _messageEvent != null)
                {
                    messageevent = _messageEvent;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion

        #region 定时器项目

        /// <summary>
        /// 定时器项目
        /// </summary>
        private void timerLock_Tick(object sender, EventArgs e)
        {
            // All counters here are counted in ticks of timerLock, not in seconds, so their
            // real-time meaning depends on the timer interval.
            try
            {
                //更新模块的计时
                IdleOnMoudel++;
                IdleRefreshButton++;
                // IntervaltimerMember counts up to timerMember. For example, with timerMember = 5
                // and Member true, updataMember runs on every fifth tick and the counter drops
                // back to 0.
                IntervaltimerMember++;
                //判断刷新资金的频率
                if (IntervaltimerMember >= timerMember && Member)
                {
                    //刷新资金的方法
                    updataMember();
                    IntervaltimerMember = 0;
                }
                //锁定配置为启用
                if (IniData.GetInstance().LockEnable)
                {
                    // IdleStartTime is reset by the mouse and key hooks and on unlock, so this
                    // span is the time since the last user input.
                    TimeSpan timeSpan = DateTime.Now.Subtract(IdleStartTime);
                    //判断是否达到锁定的时间
                    if (timeSpan.TotalMinutes >= IniData.GetInstance().LockTime && !dataProcess.IsAgency)
                    {
                        //线程锁定
                        this.BeginInvoke(new LockTmain(LockSet), new object[] { false });
                    }
                }
                    //断线判断
                    status_DoubleClick(this, null);

                    //另加1秒
                    TimeSpan tp = new TimeSpan(0, 0, 1);
                    // The displayed clock moves forward by exactly one second per tick. It only
                    // keeps pace with real time while the tick interval is one second.
                    Global.ServerTime += tp;

                    this.BeginInvoke(new UpdataTimerInfo(this.UpdataTimetext), new object[] { Global.ServerTime.ToString("yyyy-MM-dd HH:mm:ss") });

                // DelegateRefresh runs only while refreshFlag is true. A successful relogon in
                // status_DoubleClick sets it to false.
                if (refreshFlag)
                {
                    DelegateRefresh();
                }

            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }

        }
        #endregion

        #region 更新系统状态文本框

        private void UpdataSystemStatus(String Text)
        {
            try
            {
                toolStripSystemStatus.Text = Text;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion

        #region 更新系统环境文本框

        /// <summary>
        /// Unlike most methods here, this one has no try/catch, so a missing key or malformed entry
        /// propagates to the caller.
        /// </summary>
        private void UpdataSystemEnvironment()
        {
            string Environment = string.Empty;
            PluginInterface.Configuration tempConf = new PluginInterface.Configuration();
            //获取系统配置文件（XML文件）"Systems"节点下配置信息
            Hashtable mySectionTH = tempConf.getSection("Systems");
            if (mySectionTH != null)
            {
                //当前系统环境的key值
                String curEnvKey = mySectionTH["CurEnvironmentKey"].ToString();
                //可选系统环境列表
                String allEnv = mySectionTH["Envrionment"].ToString();
                //分离列表
                string[] envs = allEnv.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (String env in envs)
                {
                    // Every entry must contain a colon, because element [1] is read directly. If
                    // no key matches, Environment stays empty and an empty label is shown.
                    string temp = env.Split(':')[1];
                    if (curEnvKey.Equals(temp))//key相等则找到对应的name （分离name）
                    {
                        Environment = string.Format("{0}", env.Split(':')[0]);
                        break;
                    }
                }
            }
            // The label is written through BeginInvoke, so the text update runs on the UI thread.
            this.BeginInvoke(new UpdataCurrentSystemStatus(this.InvokeUpdataSystemEnvironment), new object[] { Environment });
        }
        private void InvokeUpdataSystemEnvironment(String Text)
        {
            toolStripStatusEnvironment.Text = Text;
        }
        #endregion

        #region 更新Time文本框
        private void UpdataTimetext(String Text)
        {
            time.Text = Text;
        }

        /// <summary>
        /// hook启动
        /// </summary>
        private void StartHook()
        {
            try
            {
                // This hook routes key-down events into the same F-key handler used for key-up.
                // Unlike hook_KeyUp, it does not touch the idle start time.
                hookKey = new LocalHook();
                hookKey.KeyDown += new KeyEventHandler(TMainForm_KeyUp);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// hook启动
        /// </summary>
        private void AddHook()
        {
            try
            {
                // Starting the idle clock before the hooks exist means the first lock check
                // measures from this call even if no input ever arrives.
                IdleStartTime = System.DateTime.Now;

                hook = new LocalHook();
                hook.OnMouseActivity += new MouseEventHandler(hook_OnMouseActivity);
                hook.KeyUp += new KeyEventHandler(hook_KeyUp);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// Any mouse activity counts as user input and restarts the idle period that timerLock_Tick
        /// compares against LockTime.
        /// </summary>
        void hook_OnMouseActivity(object sender, MouseEventArgs e)
        {
            IdleStartTime = System.DateTime.Now;
        }

        void hook_KeyUp(object sender, KeyEventArgs e)
        {
            // Key-up events both drive the F-key tab switching and restart the idle period.
            TMainForm_KeyUp(sender, e);
            IdleStartTime = System.DateTime.Now;
        }

        public void SetUnLock(bool _UnLock)
        {
            InvokeSetUnLock(_UnLock);
        }

        private void InvokeSetUnLock(bool _lock)
        {
            // The argument is inverted here: SetUnLock(true) queues LockSet(false), which hides
            // the trade view and shows panelLock, and SetUnLock(false) queues LockSet(true).
            this.BeginInvoke(new LockTmain(LockSet), new object[] { !_lock });
        }

        /// <summary>
        /// 锁定模块启动
        /// </summary>
        private void StartLock()
        {
            try
            {
                this.timerLock.Enabled = true;
                // HqRefreshTime is parsed as a double and scaled by 1000. For example, "2.5" gives
                // 2500. LockSet later recomputes this value with the integer parser.
                timerLockRefresh = Convert.ToInt32(Tools.StrToDouble((String)Global.HTConfig["HqRefreshTime"], 1) * 1000);
                IdleStartTime = System.DateTime.Now;
                // AddHook resets IdleStartTime again and installs the mouse and key hooks that
                // keep the idle period fresh.
                AddHook();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 锁定模块设置
        /// </summary>
        public void LockSet(bool type)
        {
            try
            {
                // Repeated calls with the same state are ignored. This is what makes the lock
                // request queued on every idle tick harmless after the first one.
                if (firstLockSet == type)
                {
                    return;
                }
                this.tabTMain.Visible = type;
                statusInfo.Visible = type;
                // panelLock is always the opposite of the trade tabs. TMainForm_KeyUp relies on
                // its visibility to send Enter to the unlock button.
                panelLock.Visible = !type;
                if (SetToolsBarEnable != null)
                {
                    SetToolsBarEnable(type);
                }

                statusInfo.Visible = type;
                contextMenuStripHoldingDetail.Visible = type;
                contextMenuStripF7.Visible = type;
                contextMenuStripHQ.Visible = type;
                // lockset mirrors the unlocked state. HQ_DataGrid_CellMouseClick shows its context
                // menu only while lockset is true.
                lockset = type;
                contextMenuStripXJ.Visible = type;
                contextMenuStripF9YJ.Visible = type;
                contextMenuStripFirmInfo.Visible = type;
                // Besides setting Visible, any context menu that is currently open is closed
                // explicitly, so none stays on screen across a lock change.
                contextMenuStripHoldingDetail.Hide();
                contextMenuStripHQ.Hide();
                contextMenuStripXJ.Hide();
                contextMenuStripF9YJ.Hide();
                contextMenuStripFirmInfo.Hide();
                contextMenuStripF7.Hide();
                CloseMyForm();
                // mLockSetEvent, when subscribed, receives the same unlocked flag.
                if (mLockSetEvent != null)
                {
                    mLockSetEvent(type);
                }
                //锁定时关闭计算器
                if (!type)
                {
                    // If Kill throws, for example because no calculator process reference exists,
                    // the reference is dropped and the lock continues.
                    try
                    {
                        m_pCalc.Kill();
                    }
                    catch (Exception)
                    {
                        m_pCalc = null;
                    }
                }
                //判断是否解锁
                foreach (KeyValuePair<string, TradeCtrl> kvp in m_MyTradeCtrl)
                {
                    //判断行情表格右键菜单是否解锁
                    kvp.Value.SetShowMenu(type);
                }

                //交易菜单锁定
                if (!type)
                {
                    //执行锁定
                    this.BackColor = Color.Black;
                }
                else
                {
                    this.BackColor = SystemColors.Control;
                    // Unlocking restarts the idle period. Without this, the next tick would find
                    // the old idle time already past LockTime and lock again at once.
                    IdleStartTime = System.DateTime.Now;
                    timerLockRefresh = Tools.StrToInt((string)Global.HTConfig["HqRefreshTime"], 3) * 1000;
                }

                panelMenu.Enabled = type;

                // The new state is recorded last, so an exception partway through leaves
                // firstLockSet unchanged and the same request can run again.
                firstLockSet = type;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        #endregion
        #region F键事件
        /// <summary>
        /// F2 to F10 map to tab indices 0 to 8 in order. A change of SelectedIndex also raises
        /// tabTMain_SelectedIndexChanged, which records the index and refreshes the tab.
        /// </summary>
        private void TMainForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F2)
                {
                    tabTMain.SelectedIndex = 0;
                    // iSelecttab is only written under iSelecttablock, so readers holding the same
                    // lock see a whole value.
                    lock (iSelecttablock)
                    {
                        iSelecttab = 0;
                    }
                }
                if (e.KeyCode == Keys.F3)
                {
                    tabTMain.SelectedIndex = 1;
                    lock (iSelecttablock)
                    {
                        iSelecttab = 1;
                    }
                }
                if (e.KeyCode == Keys.F4)
                {
                    tabTMain.SelectedIndex = 2;

                    lock (iSelecttablock)
                    {
                        iSelecttab = 2;
                    }
                }
                if (e.KeyCode == Keys.F5)
                {
                    tabTMain.SelectedIndex = 3;

                    lock (iSelecttablock)
                    {
                        iSelecttab = 3;
                    }
                }
                if (e.KeyCode == Keys.F6)
                {
                    tabTMain.SelectedIndex = 4;

                    lock (iSelecttablock)
                    {
                        iSelecttab = 4;
                    }
                }
                if (e.KeyCode == Keys.F7)
                {
                    tabTMain.SelectedIndex = 5;

                    lock (iSelecttablock)
                    {
                        iSelecttab = 5;
                    }
                }
                if (e.KeyCode == Keys.F8)
                {
                    tabTMain.SelectedIndex = 6;

                    lock (iSelecttablock)
                    {
                        iSelecttab = 6;
                    }
                }
                if (e.KeyCode == Keys.F9)
                {
                    tabTMain.SelectedIndex = 7;

                    lock (iSelecttablock)
                    {
                        iSelecttab = 7;
                    }
                }
                if (e.KeyCode == Keys.F10)
                {
                    tabTMain.SelectedIndex = 8;

                    lock (iSelecttablock)
                    {
                        iSelecttab = 8;
                    }
                }
                // Enter only acts while the lock panel is shown, and it runs the unlock button's
                // click handler with null arguments.
                if (e.KeyCode == Keys.Enter && panelLock.Visible)
                {
                    buttonUnLock_Click_1(this, null);
                }

                // Any handled key re-enables info-line messages, including keys that matched no
                // branch.
                displayInfo = true;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }

        }
        #endregion

        /// <summary>
        /// Does the same as the F10 branch of TMainForm_KeyUp, selecting tab 8, for callers that
        /// have no key event.
        /// </summary>
        private void KeyF10()
        {
            try
            {

                tabTMain.SelectedIndex = 8;
                lock (iSelecttablock)
                {
                    iSelecttab = 8;
                }

                displayInfo = true;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        #region 行情列表

        #region HQ_DataGrid事件

        private void HQ_DataGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

        }

        private void HQ_DataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        #endregion


        #region 更新显示
        /// <summary>
        /// Reloads only the selected tab. A tab reloads when its F-flag is set or when IdleOnMoudel
        /// has reached MaxIdleOnMoudel, which is read on every call with 5 passed alongside.
        /// </summary>
        private void UpDataTabCtrl()
        {
            try
            {
                int iTemp = tabTMain.SelectedIndex;
                // Returning while disconnected skips the idle counter reset below, so the count
                // keeps growing until a connected call.
                if( !Connect )
                {
                    return;
                }
                switch (iTemp)
                {
                    case 0:
                        // Holders also reload two further views, and customers reload a different
                        // one. For any other identity F2Flag is not cleared, so tab 0 reloads
                        // again on the next call.
                        if (F2Flag || IdleOnMoudel >= Tools.StrToInt((String)Global.HTConfig["MaxIdleOnMoudel"], 5))
                        {
                            DelegateLoadHDI(true);
                            if (dataProcess.sIdentity == Identity.Holder)
                            {
                                DelegateLoadOI(true);
                                DelegateLoadFI(true);
                                F2Flag = false;
                            }
                            else if (dataProcess.sIdentity == Identity.Customer)
                            {
                                DelegateLoadCOF10();
                                F2Flag = false;
                            }
                        }

                        break;

                    case 1:
                        if (F3Flag || IdleOnMoudel >= Tools.StrToInt((String)Global.HTConfig["MaxIdleOnMoudel"], 5))
                        {
                            DelegateLoadOIF3();
                            F3Flag = false;
                        }
                        break;
                    case 2:
                        if (F4Flag || IdleOnMoudel >= Tools.StrToInt((String)Global.HTConfig["MaxIdleOnMoudel"], 5))
                        {
                            DelegateLoadOIF4();
                            F4Flag = false;
                        }
                        break;
                    case 3:
                        if (F5Flag || IdleOnMoudel >= Tools.StrToInt((String)Global.HTConfig["MaxIdleOnMoudel"], 5))
                        {
                            DelegateLoadHDIF5();
                            F5Flag = false;
                        }

                        break;
                    case 4:
                        if (F6Flag || IdleOnMoudel >= Tools.StrToInt((String)Global.HTConfig["MaxIdleOnMoudel"], 5))
                        {
                            DelegateLoadHIF6();
                            F6Flag = false;
                        }

                        break;
                    case 5:
                        if (F7Flag || IdleOnMoudel >= Tools.StrToInt((String)Global.HTConfig["MaxIdleOnMoudel"], 5))
                        {
                            DelegateLoadFIF7();
                            F7Flag = false;
                        }

                        break;
                    case 6:
                        if (F8Flag || IdleOnMoudel >= Tools.StrToInt((String)Global.HTConfig["MaxIdleOnMoudel"], 5))
                        {
                            DelegateLoadCIF8();
                            F8Flag = false;
                        }

                        break;
                    case 7:
                        // Tab 7 reloads on every call, with no flag or idle check.
                        DelegateLoadCIF9();
                        break;
                    case 8:
                        if (F10Flag || IdleOnMoudel >= Tools.StrToInt((String)Global.HTConfig["MaxIdleOnMoudel"], 5))
                        {
                            DelegateLoadCOF10_2();
                            F10Flag = false;
                        }

                        break;
                }

                // The idle counter is reset after every connected call, even when the selected
                // tab's condition failed and nothing was reloaded.
                IdleOnMoudel = 0;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// tab页切换事件
        /// </summary>
        private void tabTMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lock (iSelecttablock)
                {
                    // Keeps iSelecttab in line with the tab chosen by mouse as well as by F-key,
                    // before the refresh runs.
                    iSelecttab = tabTMain.SelectedIndex;
                }
                UpDataTabCtrl();
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion


        #region 行情号右击第二个小菜单
        /// <summary>
        /// HQ_DataGrid_CellMouseClick行情号右击第二个小菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HQ_DataGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Header clicks report RowIndex -1 and are ignored. Left clicks never reach
                    // this code.
                    if (e.RowIndex < 0)
                    {
                        return;
                    }
                    else
                    {
                        //选中当前右击的行
                        HQ_DataGrid.ClearSelection();
                        HQ_DataGrid.Rows[e.RowIndex].Selected = true;
                    }
                    // Column 2 means buy and column 3 means sell. Any other column leaves "-1",
                    // which disables the open, close and withdraw items below.
                    String buySell = "-1";

                    if (e.ColumnIndex == 2)
                    {
                        buySell = ((int)BuySell.Buy).ToString();
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        buySell = ((int)BuySell.Sell).ToString();
                    }

                    // The saved row and column are read later by the menu item handlers, since
                    // those click events do not carry the grid position.
                    _HQGridContextMenuRowIndex = e.RowIndex;
                    _HQGridContextMenuColumnIndex = e.ColumnIndex;
                    // The three items are enabled or disabled only when SetMenuDisenable returns
                    // true. Otherwise their previous enabled state is kept.
                    if (SetMenuDisenable("contextMenuStripHQ"))
                    {
                        toolStripMenuItemSO.Enabled = !buySell.Equals("-1");
                        toolStripMenuItemSC.Enabled = !buySell.Equals("-1");
                        toolStripMenuItemXO.Enabled = !buySell.Equals("-1");
                    }
                    Point p = HQ_DataGrid.PointToClient(Cursor.Position);
                    // The menu is shown only while the window is unlocked, as recorded by LockSet
                    // in lockset.
                    if (lockset)
                    {
                        contextMenuStripHQ.Show(HQ_DataGrid, p);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion

        #region 行情详细数据右键菜单功能（卖开、买平、撤单）
        /// <summary>
        /// 卖开单击事件
        /// </summary>
        /// <param name="sender">顶部菜单行情卖开</param>
        /// <param name="e"></param>
        private void toolStripMenuItemSO_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the row saved at right-click time. A null CommodityID cell makes ToString
                // throw, and the error is only logged.
                DataGridViewRow dataGridViewRow = HQ_DataGrid.Rows[_HQGridContextMenuRowIndex];
                bool isBuy = true;
                // isBuy stays true for every column except 3. Column 2 and any other column are
                // treated as buy.
                if (_HQGridContextMenuColumnIndex == 2)
                {
                    isBuy = true;
                }
                else if (_HQGridContextMenuColumnIndex == 3)
                {
                    isBuy = false;
                }
                //取商品代码
                String commodityID = dataGridViewRow.Cells["CommodityID"].Value.ToString();

                //调用行情菜单事件
                TradeCtrlEvent(TradeMenu.OpenMenu, commodityID, isBuy);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 买平单击事件
        /// </summary>
        /// <param name="sender">顶部菜单行情买平</param>
        /// <param name="e"></param>
        private void toolStripMenuItemSC_Click(object sender, EventArgs e)
        {
            try
            {
                // Same row, column and commodity lookup as the open-order handler, but
                // TradeMenu.CloseMenu is passed.
                DataGridViewRow dataGridViewRow = HQ_DataGrid.Rows[_HQGridContextMenuRowIndex];
                bool isBuy = true;
                if (_HQGridContextMenuColumnIndex == 2)
                {
                    isBuy = true;
                }
                else if (_HQGridContextMenuColumnIndex == 3)
                {
                    isBuy = false;
                }
                //取商品代码
                String commodityID = dataGridViewRow.Cells["CommodityID"].Value.ToString();

                //调用行情菜单事件
                TradeCtrlEvent(TradeMenu.CloseMenu, commodityID, isBuy);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 撤单
        /// </summary>
        /// <param name="sender">顶部菜单撤单</param>
        /// <param name="e"></param>
        private void toolStripMenuItemXO_Click(object sender, EventArgs e)
        {
            try
            {
                // Same lookup again, but TradeMenu.XOMenu is passed, so the trade controls receive
                // a withdraw request for the commodity.
                DataGridViewRow dataGridViewRow = HQ_DataGrid.Rows[_HQGridContextMenuRowIndex];
                bool isBuy = true;
                if (_HQGridContextMenuColumnIndex == 2)
                {
                    isBuy = true;
                }
                else if (_HQGridContextMenuColumnIndex == 3)
                {
                    isBuy = false;
                }
                //取商品代码
                String commodityID = dataGridViewRow.Cells["CommodityID"].Value.ToString();

                //调用行情菜单事件
                TradeCtrlEvent(TradeMenu.XOMenu, commodityID, isBuy);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void toolStripMenuItemHQCancel_Click(object sender, EventArgs e)
        {
            contextMenuStripHQ.Close();
        }
        #endregion


        #region 用户申请右击第二个小菜单
        /// <summary>
        /// dgvOrderInfo_CellMouseClick用户申请右击第二个小菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrderInfo_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (e.RowIndex < 0)
                    {
                        return;
                    }
                    else
                    {
                        //选中当前右击的行
                        dgvOrderInfo.ClearSelection();
                        dgvOrderInfo.Rows[e.RowIndex].Selected = true;
                    }
                    // Both fields get the same row index. The menu item handlers read them when an
                    // item is chosen.
                    _XJGridContextMenuRowIndex = e.RowIndex; //行数
                    _XJGridMenuEnabled = e.RowIndex;//判断是否可以撤单
                    Point p = dgvOrderInfo.PointToClient(Cursor.Position);
                    // The return value is ignored here, and unlike the quote grid, this menu is
                    // shown without checking lockset.
                    SetMenuDisenable("contextMenuStripXJ");

                    contextMenuStripXJ.Show(dgvOrderInfo, p);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        #endregion

        #region 关闭MAIN
        private void TMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the window hands its shutdown to CloseMainForm.
            this.CloseMainForm();
        }

        #endregion
        #endregion
    }
}
