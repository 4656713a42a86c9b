/*
 * Hosts the trade client as a plugin. Initialize reads this plugin's XML config and the host's
 * "Systems" section to pick a server entry and its port, asks ChooseLine for a line address, and
 * builds an HTTP communication URL and a TradeLibrary bound to it. Logon, CheckUser and the
 * server-change handler each re-acquire a line and rebuild that library before contacting the
 * server, so the tradeLibrary field is replaced rather than reused. GetForm verifies the user,
 * fills the shared Global fields and creates the MainForm once, wiring its events back to the host
 * through Feedback. AcceptInfo routes quote-plugin XML messages into that form, and Dispose closes
 * the forms, logs off if a login succeeded, and then releases the library.
 */
using System;
using System.Windows.Forms;
using PluginInterface;
using System.Xml;
using ToolsLibrary.IO;
using ToolsLibrary.util;
using System.Collections;
using System.Drawing;
using HttpTrade.Zenvovel.MEBS.Lib;
using TradeInterface.Zenvovel.DataVO;
using PreventAttack;
using TradeClientApp;

namespace TradePlugin
{
    /// <summary>
    /// Implements IPlugin. The host must set Host before calling Initialize, because Initialize,
    /// GetForm and the business methods read configuration, logon data and the encryption helper
    /// from it.
    /// </summary>
    public class TradePlugin : IPlugin
    {
        #region 变量
        private const int myPluginNO = 2;
        private const string myName = "Trade";
        private const string myConfigFileName = "TradePlugin.xml";
        private const string myDescription = "远期交易系统插件";
        private const string myAuthor = "张明";
        /// <summary>
        /// Display text taken from the config Text node. It stays empty until Initialize reads it
        /// and is used as a prefix in log and error messages.
        /// </summary>
        private string myText = string.Empty;
        /// <summary>
        /// Starts true. Initialize sets it false when there is no host config document, and
        /// otherwise sets it from the Enable node.
        /// </summary>
        private bool myIsEnable = true;
        private bool myIsNeedLoad = true;
        /// <summary>
        /// GetForm returns this when isLoad is false. Dispose casts it to MainForm and closes it
        /// through CloseMainForm.
        /// </summary>
        private Form myPreLoginForm = null;
        /// <summary>
        /// GetForm creates this lazily and recreates it only after it has been disposed. AcceptInfo
        /// and Dispose cast it to TradeClientApp.MainForm.
        /// </summary>
        private Form myLoginedForm = null;
        /// <summary>
        /// Defaults to MENU. Initialize replaces it with the integer in the DisplayTypes node, cast
        /// to the enum.
        /// </summary>
        private DisplayTypes myDisplayType = DisplayTypes.MENU;
        private string myIpAddress = string.Empty;
        /// <summary>
        /// Keeps its last value when the chosen server node has no Port child. Initialize passes it
        /// to ChooseLine, so it has to be loaded before cl.Initialization runs.
        /// </summary>
        private int myPort = 0;
        private string myCommunicationUrl = string.Empty;
        private IPluginHost myHost = null;
        private ChooseLine cl;//通信线路
        /// <summary>
        /// Last line address returned by cl.GainLine. It is still unset during the first
        /// GetCommunicationUrl call inside Initialize.
        /// </summary>
        string ip;//取出的线路

        /// <summary>
        /// Both line files sit under the process's current directory, not the assembly folder, and
        /// both are handed to cl.Initialization.
        /// </summary>
        string filePath;//配置文件路径
        string standbyFilePath;//备用配置文件路径

        /// <summary>
        /// Scheme prefix placed before the line address. The config Http node can replace it.
        /// </summary>
        private string strHttp = "http://";
        private string strCommunicationUrl = string.Empty;
        /// <summary>
        /// Either the telecom or the netcom server list node, chosen in Initialize. curServer
        /// indexes its ChildNodes.
        /// </summary>
        private XmlNode xnAllServer = null;
        /// <summary>
        /// -1 means no fixed server is configured, and Initialize then picks one at random.
        /// </summary>
        private int curServer = -1;
        /// <summary>
        /// Replaced by a new instance on every GetCommunicationUrl call.
        /// </summary>
        private TradeLibrary tradeLibrary;
        #endregion

        #region IPlugin 接口成员
        /// <summary>
        /// 插件的描述信息
        /// </summary>
        public string Description
        {
            get { return myDescription; }
        }

        /// <summary>
        /// 插件的作者名
        /// </summary>
        public string Author
        {
            get { return myAuthor; }
        }

        /// <summary>
        /// 插件宿主
        /// </summary>
        public IPluginHost Host
        {
            get
            {
                return myHost;
            }
            set
            {
                myHost = value;
            }
        }

        /// <summary>
        /// 插件的编号
        /// </summary>
        public int PluginNO
        {
            get { return myPluginNO; }
        }

        /// <summary>
        /// 插件的名字
        /// </summary>
        public string Name
        {
            get { return myName; }
        }

        /// <summary>
        /// 插件对应的配置文件名
        /// </summary>
        public string ConfigFileName
        {
            get { return myConfigFileName; }
        }

        /// <summary>
        /// 插件版本
        /// </summary>
        public string Version
        {
            get
            {
                // Reports the plugin assembly version with the client interface version in
                // brackets, for example "A.B.C.D[W.X.Y.Z]".
                string tradePluginVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                string interfaceVerion = TradeClientApp.Library.InterFace.AssemblyVersion;
                return tradePluginVersion + "[" + interfaceVerion + "]";
            }
        }
        /// <summary>
        /// 插件在 ToolBar/Menu 上显示的文本
        /// </summary>
        public string Text
        {
            get { return myText; }
        }

        /// <summary>
        /// 插件是否可用
        /// </summary>
        public bool IsEnable
        {
            get { return myIsEnable; }
        }

        /// <summary>
        /// 插件是否需要被立即加载
        /// 如果设为 true 则插件在主窗口的启动阶段就被载入
        /// 如果设为 false 则插件仅当其被调用时被载入
        /// </summary>
        public bool IsNeedLoad
        {
            get { return myIsNeedLoad; }
        }

        /// <summary>
        /// 插件界面显示到场景
        /// </summary>
        public DisplayTypes DisplayType
        {
            get { return myDisplayType; }
        }

        /// <summary>
        /// 插件的Ip地址
        /// </summary>
        public string IpAddress
        {
            get { return myIpAddress; }
        }

        /// <summary>
        /// 插件的端口
        /// </summary>
        public int Port
        {
            get { return myPort; }
        }

        /// <summary>
        /// 插件的通信地址
        /// </summary>
        public string CommunicationUrl
        {
            get { return myCommunicationUrl; }
        }

        /// <summary>
        /// 初始化通信地址
        /// </summary>
        public void Initialize()
        {
            cl = new ChooseLine();

            // The primary and standby line files are kept beside the working directory.
            filePath = System.Environment.CurrentDirectory + "/IpConfig.buf";
            standbyFilePath = System.Environment.CurrentDirectory + "/StandbyIpConfig.buf";

            XmlDocument pluginConfig = null;
            // Any of these leaves the plugin disabled and skips the rest of setup: no host, no
            // config table, or a null XmlDoc. In that case tradeLibrary stays null and the
            // business methods report it.
            if (myHost != null && myHost.HtConfigInfo != null)
            {
                PluginConfigInfo configInfo = (PluginConfigInfo)(myHost.HtConfigInfo[myName]);
                pluginConfig = configInfo.XmlDoc;
            }

            if (pluginConfig == null)
            {
                myIsEnable = false;
                return;
            }

            string enable = string.Empty;
            string text = string.Empty;

            string curTelecomServer = string.Empty;
            string curNetcomServer = string.Empty;

            XmlElement configInfoNode = (XmlElement)(pluginConfig.SelectSingleNode("ConfigInfo"));
            if (configInfoNode.SelectSingleNode("Enable") != null)
            {
                enable = configInfoNode.SelectSingleNode("Enable").InnerText.Trim();
            }
            if (configInfoNode.SelectSingleNode("Text") != null)
            {
                text = configInfoNode.SelectSingleNode("Text").InnerText.Trim();
            }

            if (configInfoNode.SelectSingleNode("Http") != null)
            {
                strHttp = configInfoNode.SelectSingleNode("Http").InnerText.Trim();
            }
            if (configInfoNode.SelectSingleNode("CommunicationUrl") != null)
            {
                strCommunicationUrl = configInfoNode.SelectSingleNode("CommunicationUrl").InnerText.Trim();
            }
            if (configInfoNode.SelectSingleNode("CurTelecomServer") != null)
            {
                curTelecomServer = configInfoNode.SelectSingleNode("CurTelecomServer").InnerText.Trim();
            }
            if (configInfoNode.SelectSingleNode("CurNetcomServer") != null)
            {
                curNetcomServer = configInfoNode.SelectSingleNode("CurNetcomServer").InnerText.Trim();
            }

            if (configInfoNode.SelectSingleNode("DisplayTypes") != null)
            {
                // The node holds the enum's integer value. int.Parse throws on non-numeric text,
                // and this method does not catch that.
                myDisplayType = (DisplayTypes)int.Parse(configInfoNode.SelectSingleNode("DisplayTypes").InnerText.Trim());
            }

            myIsEnable = Tools.StrToBool(enable);
            myText = text;

            // The host's Systems/CurServer value picks the network. 0 selects the telecom index
            // and server list, and any other value selects the netcom ones.
            Hashtable sectionHashtable = myHost.ConfigurationInfo.getSection("Systems");
            int curLine = Tools.StrToInt((string)sectionHashtable["CurServer"]);
            if (0 == curLine)
            {
                curServer = Tools.StrToInt(curTelecomServer);
                xnAllServer = configInfoNode.SelectSingleNode("AllTelecomServer");
            }
            else
            {
                curServer = Tools.StrToInt(curNetcomServer);
                xnAllServer = configInfoNode.SelectSingleNode("AllNetcomServer");
            }
            // When the index is -1, Random.Next(n) picks from 0 to n-1. For example, three server
            // nodes yield 0, 1 or 2.
            if (curServer == -1)
            {
                Random ran = new Random();
                curServer = ran.Next(xnAllServer.ChildNodes.Count);
            }
            // This first call runs before any line is obtained. It loads myPort from the chosen
            // server node, which cl.Initialization below needs through Port.
            GetCommunicationUrl(curServer, ip);
            cl.Initialization(filePath, standbyFilePath, Port);
            // Once ChooseLine has its files and port, GainLine returns a line address. The second
            // call then rebuilds the URL and the library with that address.
            ip = cl.GainLine();
            GetCommunicationUrl(curServer, ip);
        }

        /// <summary>
        /// 运营中心通信地址
        /// </summary>
        private void GetCommunicationUrl(int curServer, string ip)
        {
            // Every call overwrites the address, port, URL and library. curServer must index an
            // existing child of xnAllServer for the port lookup to work.
            myIpAddress = ip;
            XmlElement xe = (XmlElement)(xnAllServer.ChildNodes[curServer]);
            if (xe.SelectSingleNode("Port") != null)
            {
                myPort = Tools.StrToInt(xe.SelectSingleNode("Port").InnerText.Trim());
            }

            myCommunicationUrl = strHttp + myIpAddress + ":" + myPort + "/" + strCommunicationUrl;

            // The logging flag is read again from the host's Trade section on each call, then
            // copied both to Global and to the new library.
            FuturesTrade.Zenvovel.Library.Global.IsWriteLog =
                Tools.StrToBool((string)myHost.ConfigurationInfo.getSection("Trade")["IsWriteLog"]);

            // The field now points to a fresh instance. Anything holding the earlier one, such as
            // Global.TradeLibrary, keeps it until reassigned.
            tradeLibrary = new TradeLibrary();
            tradeLibrary.CommunicationUrl = myCommunicationUrl;

            tradeLibrary.IsWriteLog = FuturesTrade.Zenvovel.Library.Global.IsWriteLog;
            tradeLibrary.MyEncrypthelper = myHost.MyEncryptHelper;
            // Initialize is called only after the URL, logging flag and encryption helper are set.
            tradeLibrary.Initialize();            
        }
        /// <summary>
        /// Set by a successful Logon or CheckUser and never cleared in this class. Dispose logs off
        /// only when it is true.
        /// </summary>
        private bool isLogin = false;

        #region 业务方法
        public bool Logon(ref string info)
        {
            bool isSuccess = false;

            if (myHost == null)
            {
                info = "没有发现插件拥有者，登陆失败！";
                return isSuccess;
            }

            if (tradeLibrary == null)
            {
                info = "没有初始化通讯对象，登陆失败！";
                return isSuccess;
            }

            try
            {
                // Each logon re-acquires a line and rebuilds tradeLibrary, so the request goes to
                // whatever line ChooseLine returns at that moment.
                ip = cl.GainLine();
                GetCommunicationUrl(curServer, ip);
                WriteLog.WriteMsg("TradePlugin插件的Logon:                     " + ip);
                LogonRequestVO logonRequest = new LogonRequestVO();
                // The credentials and version info all come from the host's SysLogonInfo.
                logonRequest.UserID = myHost.SysLogonInfo.TraderID;
                logonRequest.Password = myHost.SysLogonInfo.Password;
                logonRequest.RegisterWord = myHost.SysLogonInfo.RegisterWord;
                logonRequest.VersionInfo = myHost.SysLogonInfo.VersionInfo;
                LogonResponseVO logonResponse = tradeLibrary.Logon(logonRequest);
                // RetCode 0 means success. The server's last login time, last IP and
                // change-password flag are then copied back into the host's logon info.
                if (logonResponse != null && logonResponse.RetCode == 0)
                {
                    isSuccess = true;
                    isLogin = true;
                    myHost.SysLogonInfo.LastTime = logonResponse.LastTime;
                    myHost.SysLogonInfo.LastIP = logonResponse.LastIP;
                    myHost.SysLogonInfo.ChgPWD = logonResponse.ChgPWD;                    
                }
                else
                {
                    info = "登陆失败！" + logonResponse.RetMessage;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from line selection, becomes the info text and a
                // false result.
                info = ex.Message;
            }

            return isSuccess;
        }

        public bool chgPWD(string newPWD, string oldPWD, ref string info)
        {
            bool isSuccess = false;

            if (myHost == null)
            {
                info = "没有发现插件拥有者，验证失败！";
                return isSuccess;
            }

            if (tradeLibrary == null)
            {
                info = "没有初始化通讯对象，验证失败！";
                return isSuccess;
            }

            try
            {
                // Unlike Logon, this uses the current tradeLibrary without re-acquiring a line.
                ChgPwdRequestVO chgPwdRequest = new ChgPwdRequestVO();
                chgPwdRequest.UserID = myHost.SysLogonInfo.TraderID;
                chgPwdRequest.OldPassword = oldPWD;
                chgPwdRequest.NewPassword = newPWD;
                ResponseVO responseBase = tradeLibrary.ChangePwd(chgPwdRequest);
                // info is filled on both success and failure, so callers can show it directly.
                if (responseBase.RetCode == 0)//成功
                {
                    isSuccess = true;
                    info = "密码修改信息：成功！";
                }
                else
                {
                    info = "密码修改信息：失败！原因：" + responseBase.RetMessage;
                }
            }
            catch (Exception ex)
            {
                info = ex.Message;
            }

            return isSuccess;
        }

        /// <summary>
        /// 身份验证
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool CheckUser(ref string info)
        {
            // Line re-acquisition happens before the null checks below. It relies on Initialize
            // having set cl and xnAllServer.
            ip = cl.GainLine();
            GetCommunicationUrl(curServer, ip);
            WriteLog.WriteMsg("TradePlugin插件的CheckUser:                     " + ip);
            bool isSuccess = false;

            if (myHost == null)
            {
                info = "没有发现插件拥有者，验证失败！";
                return isSuccess;
            }

            if (tradeLibrary == null)
            {
                info = "没有初始化通讯对象，验证失败！";
                return isSuccess;
            }

            try
            {
                // The check sends only the trader ID. It confirms that the user has rights and
                // that the session is still valid.
                ResponseVO responseBase = tradeLibrary.CheckUser(myHost.SysLogonInfo.TraderID);
                if (responseBase != null && responseBase.RetCode == 0)
                {
                    isSuccess = true;
                    // Marks the session as logged in, so Dispose will log off later.
                    isLogin = true;
                    info = "通过身份验证！";
                }
                else
                {
                    info = "没配权限或登录已超时！" + responseBase.RetMessage;
                }
            }
            catch (Exception ex)
            {
                info = ex.Message;
            }

            return isSuccess;
        }

        /// <summary>
        /// 退出远程登录
        /// </summary>
        /// <returns></returns>
        private bool Logoff(ref string info)
        {
            bool isSuccess = false;

            if (myHost == null)
            {
                info = "没有发现插件拥有者，注销失败！";
                return isSuccess;
            }

            if (tradeLibrary == null)
            {
                info = "没有初始化通讯对象，退出失败！";
                return isSuccess;
            }

            try
            {
                // Sends the trader ID through the current tradeLibrary. Only Dispose calls this
                // method.
                ResponseVO lresponseBase = tradeLibrary.Logoff(myHost.SysLogonInfo.TraderID);
                if (lresponseBase != null && lresponseBase.RetCode == 0)
                {
                    isSuccess = true;
                    info = "注销成功！";
                }
                else
                {
                    info = "注销失败！" + lresponseBase.RetMessage;
                }
            }
            catch (Exception ex)
            {
                info = ex.Message;
            }

            return isSuccess;
        }
        #endregion
        /// <summary>
        /// 返回插件窗口
        /// </summary>
        public Form GetForm(bool isLoad, ref string info)
        {
            // With isLoad false, no configuration or user check is made and the pre-login form is
            // returned as it is.
            if (!isLoad)
            {
                return myPreLoginForm;
            }

            if (myHost.ConfigurationInfo.getSection("Trade") == null)
            {
                info = "交易系统没有发现配置信息！";
                return null;
            }
            // Verification runs on every call with isLoad true, even when the form already exists.
            // A lapsed session therefore yields null instead of the existing form.
            if (CheckUser(ref info))
            {
                if (myLoginedForm == null || myLoginedForm.IsDisposed)
                {
                    // The shared Global fields carry the host's Trade config, resources,
                    // credentials and current library to the trade client. They are filled before
                    // MainForm is constructed.
                    FuturesTrade.Zenvovel.Library.Global.HTConfig = myHost.ConfigurationInfo.getSection("Trade");
                    FuturesTrade.Zenvovel.Library.Global.M_ResourceManager = myHost.SysResourceManager;
                    FuturesTrade.Zenvovel.Library.Global.UserID = myHost.SysLogonInfo.TraderID;
                    FuturesTrade.Zenvovel.Library.Global.Password = myHost.SysLogonInfo.Password;
                    FuturesTrade.Zenvovel.Library.Global.RegisterWord = myHost.SysLogonInfo.RegisterWord;
                    FuturesTrade.Zenvovel.Library.Global.TradeLibrary = tradeLibrary;

                    setScreenSize();
                    try
                    {
                        Form loginedForm = new TradeClientApp.MainForm();
                        TradeClientApp.Library.InterFace.TopLevel = false;

                        TradeClientApp.MainForm mainForm = (TradeClientApp.MainForm)loginedForm;
                        //去掉分时图的打开窗口的按钮
                        mainForm.toolStrip.Items.RemoveAt(mainForm.toolStrip.Items.Count - 1);
                        // These handlers relay the form's minute-chart, K-line, lock and
                        // server-change requests back to this plugin.
                        mainForm.MinLineEvent += new TradeClientApp.Library.InterFace.CommodityInfoEventHander(mainForm_MinLineEvent);
                        mainForm.KLineEvent += new TradeClientApp.Library.InterFace.CommodityInfoEventHander(mainForm_KLineEvent);
                        mainForm.LockFormEvent += new EventHandler(mainForm_LockFormEvent);
                        mainForm.ChangeServerEvent += new EventHandler(mainForm_ChangeServerEvent);
                        myLoginedForm = loginedForm;
                    }
                    catch (Exception)
                    {
                        // If construction or wiring throws, info is cleared and myLoginedForm
                        // keeps its earlier value, which is then returned.
                        info = "";
                    }
                }

                return myLoginedForm;
            }
            else
            {
                // Failure keeps CheckUser's reason and prefixes it with the plugin text.
                info = "没有权限登陆" + myText + "错误原因：" + info;
                return null;
            }
        } 

        /// <summary>
        /// 更换服务器，重新获得通信地址
        /// </summary>
        void mainForm_ChangeServerEvent(object sender, EventArgs e)
        {
            // A new line rebuilds tradeLibrary. The new instance is republished to Global, because
            // the client uses the one held there.
            ip = cl.GainLine();
            GetCommunicationUrl(curServer, ip);
            FuturesTrade.Zenvovel.Library.Global.TradeLibrary = tradeLibrary;
            WriteLog.WriteMsg("TradePlugin插件的mainForm_ChangeServerEvent:                     " + ip);
        }

        /// <summary>
        /// 锁定
        /// </summary>
        void mainForm_LockFormEvent(object sender, EventArgs e)
        {
            // The lock request has a fixed name "LockTradeForm" and content "Lock", and is sent to
            // the host as a Message.
            PluginCommunicateInfo commnicateInfo = new PluginCommunicateInfo();

            commnicateInfo.InfoName = "LockTradeForm";
            commnicateInfo.InfoType = PluginInfoType.Message;
            commnicateInfo.InfoContent = "Lock";
            myHost.Feedback(commnicateInfo, this);
        }

        #region 向行情发送请求
        /// <summary>
        /// 请求K线图
        /// </summary>
        void mainForm_KLineEvent(object sender, TradeClientApp.Library.InterFace.CommodityInfoEventArgs e)
        {
            // The event's info string becomes the message name and the commodity code becomes the
            // content, leaving the host to route it to the quote side.
            PluginCommunicateInfo commnicateInfo = new PluginCommunicateInfo();

            commnicateInfo.InfoName = e.EventInfo;
            commnicateInfo.InfoType = PluginInfoType.Message;
            commnicateInfo.InfoContent = e.CommodityCode;
            myHost.Feedback(commnicateInfo, this);
        }

        /// <summary>
        /// 请求分时图
        /// </summary>
        void mainForm_MinLineEvent(object sender, TradeClientApp.Library.InterFace.CommodityInfoEventArgs e)
        {
            // Same message shape as the K-line request. Only the form's event info distinguishes
            // the two.
            PluginCommunicateInfo commnicateInfo = new PluginCommunicateInfo();

            commnicateInfo.InfoName = e.EventInfo;
            commnicateInfo.InfoType = PluginInfoType.Message;
            commnicateInfo.InfoContent = e.CommodityCode;
            myHost.Feedback(commnicateInfo, this);
        }
        #endregion

        /// <summary>
        /// 获取屏幕的宽和高
        /// </summary>
        /// <returns></returns>
        private ScreenSize getScreenSize()
        {
            ScreenSize mModel;

            // GetWorkingArea returns the working area of the screen holding a new Form1, which
            // excludes docked bars such as the taskbar.
            Rectangle screen = Screen.GetWorkingArea(new Form1());
            // Despite their names, h holds the width and w holds the height. They are assigned
            // crosswise below, so width and hight come out correct.
            int h = screen.Width;
            int w = screen.Height;

            mModel = new ScreenSize();
            mModel.width = h;
            mModel.hight = w;

            return mModel;
        }

        /// <summary>
        /// 把屏幕的高和宽赋给Global
        /// </summary>
        /// <param name="screenSize"></param>
        private void setSize(ScreenSize screenSize)
        {
            // Only the width is checked. A working area exactly 800 wide shows the warning, and
            // the sizes are stored either way.
            if (screenSize.width == 800)
            {
                MessageBox.Show("不建议使用800*600分辨率", "提示");
            }
            FuturesTrade.Zenvovel.Library.Global.screenWidth = screenSize.width;
            FuturesTrade.Zenvovel.Library.Global.screenHight = screenSize.hight;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void setScreenSize()
        {
            // GetForm calls this before MainForm is built, so the Global size fields are already
            // set when the form is constructed.
            ScreenSize mModel = new ScreenSize();
            mModel = getScreenSize();
            setSize(mModel);
        }

        /// <summary>
        /// 接受通信
        /// </summary>
        /// <param name="pluginCommunicateInfo"></param>
        /// <param name="Plugin"></param>
        public void AcceptInfo(PluginCommunicateInfo pluginCommunicateInfo, IPlugin Plugin)
        {
            //处理行情插件发送过来的消息
            if (pluginCommunicateInfo.InfoName.Equals("ISSUE_HQCommodityMessage") && pluginCommunicateInfo.InfoType == PluginInfoType.Data)
            {
                try
                {
                    // Elements missing from the XML leave the code and direction as empty strings.
                    string strCommodityCode = string.Empty;

                    string strBuyOrSell = string.Empty;

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(pluginCommunicateInfo.InfoContent);

                    //品种 ID
                    if (xmlDoc.SelectSingleNode("/ZENVOVEL/CommodityID") != null)
                    {
                        strCommodityCode = xmlDoc.SelectSingleNode("/ZENVOVEL/CommodityID").InnerText;
                    }
                    //品种名称
                    if (xmlDoc.SelectSingleNode("/ZENVOVEL/CommodityName") != null)
                    {
                        // CommodityName is a property, so a message without this node keeps the
                        // name from an earlier message.
                        CommodityName = xmlDoc.SelectSingleNode("/ZENVOVEL/CommodityName").InnerText;
                    }
                    //买卖多空
                    if (xmlDoc.SelectSingleNode("/ZENVOVEL/CurrentBS") != null)
                    {
                        strBuyOrSell = xmlDoc.SelectSingleNode("/ZENVOVEL/CurrentBS").InnerText;
                    }

                    // A message that arrives before the logged-in form exists is parsed and then
                    // dropped.
                    if (myLoginedForm != null)
                    {
                        TradeClientApp.MainForm mainForm = (TradeClientApp.MainForm)myLoginedForm;
                        mainForm.SetOrderInfos(strCommodityCode, CommodityName, strBuyOrSell);
                    }
                }
                catch (Exception ex)
                {
                    // Malformed XML or a failed cast is logged with the plugin text and not
                    // rethrown.
                    WriteLog.WriteMsg(Text + "接受消息，发生异常，异常内容：" + ex.ToString());
                }
            }

            //处理行情插件发送过来的消息
            if (pluginCommunicateInfo.InfoName.Equals("HQSelCommodity") && pluginCommunicateInfo.InfoType == PluginInfoType.Data)
            {
                try
                {
                    string strCommodityCode = string.Empty;

                    string strBuyPrice = string.Empty;

                    string strSellPrice = string.Empty;

                    XmlDocument xmlDoc = new XmlDocument();
                    // This message uses upper-case element names, unlike the one above. The XPath
                    // paths are case-sensitive.
                    xmlDoc.LoadXml(pluginCommunicateInfo.InfoContent);

                    //品种 ID
                    if (xmlDoc.SelectSingleNode("/ZENVOVEL/COMMODITYID") != null)
                    {
                        strCommodityCode = xmlDoc.SelectSingleNode("/ZENVOVEL/COMMODITYID").InnerText;
                    }
                    //买价
                    if (xmlDoc.SelectSingleNode("/ZENVOVEL/BUYPRICE") != null)
                    {
                        strBuyPrice = xmlDoc.SelectSingleNode("/ZENVOVEL/BUYPRICE").InnerText;
                    }
                    //卖价
                    if (xmlDoc.SelectSingleNode("/ZENVOVEL/SELLPRICE") != null)
                    {
                        strSellPrice = xmlDoc.SelectSingleNode("/ZENVOVEL/SELLPRICE").InnerText;
                    }

                    if (myLoginedForm != null)
                    {
                        TradeClientApp.MainForm mainForm = (TradeClientApp.MainForm)myLoginedForm;
                        // Price text goes through Tools.StrToFloat with 0 as its second argument.
                        // An absent price node passes an empty string.
                        mainForm.SetOrderInfo(strCommodityCode, Tools.StrToFloat(strBuyPrice, 0), Tools.StrToFloat(strSellPrice, 0));
                    }
                }
                catch (Exception ex)
                {
                    WriteLog.WriteMsg(Text + "接受消息，发生异常，异常内容：" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Both forms are closed first through CloseMainForm, and forms that are already
            // disposed are skipped.
            if (myPreLoginForm != null && !myPreLoginForm.IsDisposed)
            {
                TradeClientApp.MainForm mainForm = (TradeClientApp.MainForm)myPreLoginForm;
                mainForm.CloseMainForm();
            }

            if (myLoginedForm != null && !myLoginedForm.IsDisposed)
            {
                TradeClientApp.MainForm mainForm = (TradeClientApp.MainForm)myLoginedForm;
                mainForm.CloseMainForm();
            }

            // Logoff runs only after a Logon or CheckUser has succeeded. Its failure is logged,
            // not thrown, so Dispose still goes on to release the library.
            if (isLogin == true)
            {
                string info = string.Empty;
                bool isOK = Logoff(ref info);
                if (!isOK)
                {
                    ToolsLibrary.IO.WriteLog.WriteMsg(myText + "注销用户时发生错误，错误信息：" + info);
                }
            }
            // The library is released last, since Logoff goes through it.
            if (tradeLibrary != null)
            {
                tradeLibrary.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Last commodity name read from an ISSUE_HQCommodityMessage. It persists between messages
        /// and is passed to SetOrderInfos.
        /// </summary>
        public string CommodityName { get; set; }

        /// <summary>
        /// Plain holder that carries the working-area size from getScreenSize to setSize. hight
        /// holds the height.
        /// </summary>
        private class ScreenSize
        {
            public int width;
            public int hight;
        }
    }
}
