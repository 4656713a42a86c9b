/*
 * Connects a pending-order trading client to a plugin host. The host sets Host and
 * HashConfigSettings, then calls Initialize, which reads this plugin's XML settings and picks a
 * server from one of two server lists. From the server address it builds a communication URL and a
 * trade library object. Logon, chgPWD, CheckUser and Logoff send requests through that library,
 * using the trader data held in the host's SysLogonInfo. GetForm and GetPendForm build the trading
 * window and the pending-order market window once, after filling shared static settings, and relay
 * window events back to the host through Feedback. Dispose closes the windows, logs off if a login
 * succeeded, and releases the library.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Collections;
using PluginInterface;
using MELNOTOR.Log;

namespace PendingTradePlugin
{
    /// <summary>
    /// Holds one trade library and at most one logged-in window and one market window. Initialize
    /// fills the connection fields, the form getters fill the window fields, and isLogin decides
    /// whether Dispose sends a logoff.
    /// </summary>
    public class TradePlugin : PluginInterface.IPlugin
    {
        #region 内部参数
        /// <summary>
        /// Last trading window built by GetCurrentForm; after a successful build it is the same
        /// object as myLoginedForm.
        /// </summary>
        private TradeClientApp.Zenvovel.ISSUE.MainForm mainForm;
        private Form myPreLoginForm;
        private Form myLoginedForm;
        private Form myPendForm;
        /// <summary>
        /// Port of the chosen server, read from its Port element; it stays 0 when that element is
        /// missing, and the URL then carries ":0".
        /// </summary>
        private int myPort = 0;
        private IPluginHost myHost;
        private PluginConfigInfo pluginConfigInfo;
        /// <summary>
        /// Created only in Initialize. Every request method checks it for null first and reports
        /// failure through info instead of calling it.
        /// </summary>
        private HttpTrade.Zenvovel.ISSUE.Lib.TradeLibrary tradeLibrary;
        /// <summary>
        /// Set to true by a successful Logon or CheckUser and never reset in this class; Dispose
        /// sends a logoff only when it is true.
        /// </summary>
        private bool isLogin = false;

        #endregion

        #region 参数

        private int myPluginNO = 2;
        /// <summary>
        /// Also the key Initialize uses to find this plugin's entry in the host's HtConfigInfo
        /// table, so changing it changes which configuration is loaded.
        /// </summary>
        string myName = "Pending_Trade";
        private string myConfigFileName = "Pending_TradePlugin.xml";
        private string mySettingConfigName = "Pending_Trade.xml";


        /// <summary>
        /// Supplied by the host through HashConfigSettings. GetForm refuses to open the trading
        /// window unless it holds a "Trade" section, and GetCurrentForm copies that section into
        /// GlobalPend.HTConfig.
        /// </summary>
        private Hashtable myHashConfigSettings = new Hashtable();
        string myDescription = "直供交易系统插件";
        string myAuthor = "陈立";
        /// <summary>
        /// Filled from the Text element in Initialize; error messages from GetForm and the logoff
        /// log entry in Dispose both begin with it.
        /// </summary>
        string myText = string.Empty;
        /// <summary>
        /// Initialize sets this to false when no configuration XML is found; otherwise it comes
        /// from the Enable element.
        /// </summary>
        bool myIsEnable = true;
        bool myIsNeedLoad = true;
        /// <summary>
        /// Remains TreeNode unless the DisplayTypes element gives an integer value for the enum.
        /// </summary>
        DisplayTypes myDisplayType = DisplayTypes.TreeNode;
        string myIpAddress = string.Empty;
        string myCommunicationUrl=string.Empty;
        /// <summary>
        /// Scheme prefix placed directly in front of the server IP in the URL; an Http element in
        /// the configuration replaces it.
        /// </summary>
        string strHttp = "http://";
        #endregion






        #region IPlugin 成员
        /*插件系统内置对象*/
        /// <summary>
        /// 【描述】：插件的内部描述；
        /// 【解释】：读取插件的内部描述；
        /// 【返回】：string类型的变量，插件的内部描述；
        /// </summary>
        public string Description
        {
            get { return myDescription; }
        }
        /// <summary>
        /// 【作者】：插件的作者名称；
        /// 【解释】：读取插件的作者名称；
        /// 【返回】：string类型的变量，插件的作者名称；
        /// </summary>
        public string Author
        {
            get { return myAuthor; }
        }
        /// <summary>
        /// 【系统】：系统主程序对象；
        /// 【解释】：读取或设置插件的系统主程序对象；
        /// 【返回】：IPluginHost类型的变量，插件的系统主程序对象；
        /// </summary>
        public IPluginHost Host
        {
            set { myHost = value; }
            get { return myHost; }
        }
        /// <summary>
        /// 【唯一号码】：插件的唯一号码；
        /// 【解释】：读取插件的唯一号码；
        /// 【返回】：int类型的变量，插件的唯一号码；
        /// </summary>
        public int PluginNO
        {
            get { return myPluginNO; }
        }
        /// <summary>
        /// 【系统名称】：插件的英文名称；
        /// 【解释】：读取插件的英文名称；
        /// 【返回】：string类型的变量，插件的英文名称；
        /// </summary>
        public string Name
        {
            get { return myName; }
        }
        /// <summary>
        /// 【配置文件】：插件配置文件的文件名；
        /// 【解释】：读取或设置插件的配置文件的文件名；
        /// 【返回】：string类型的变量，插件配置文件的文件名；
        /// </summary>
        public string ConfigFileName
        {
            set { myConfigFileName = value; }
            get { return myConfigFileName; }
        }
        /// <summary>
        /// 【设置配置文件】：插件配置文件的文件名；
        /// 【解释】：读取或设置插件的配置文件的文件名；
        /// 【返回】：string类型的变量，插件配置文件的文件名；
        /// </summary>
        public string SettingConfigName
        {
            set { mySettingConfigName = value; }
            get { return mySettingConfigName; }
        }
        /// <summary>
        /// 【Hashtable】：插件配置信息，用Hashtable存储；
        /// 【解释】：读取或设置插件配置信息，用Hashtable存储；
        /// 【返回】：Hashtable类型的变量，插件配置信息；
        /// </summary>
        public Hashtable HashConfigSettings
        {
            set { myHashConfigSettings = value; }
            get { return myHashConfigSettings; }
        }
        /// <summary>
        /// 【版本】：插件版本信息
        /// 【解释】：读取插件版本信息
        /// 【返回】：String类型，插件版本信息
        /// </summary>
        public string Version
        {
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + "[" + TradeClientApp.Zenvovel.ISSUE.Library.InterFace.AssemblyVersion + "]"; }
        }
        /*插件系统外部配置信息*/
        /// <summary>
        /// 【插件名称】：插件自身的名称；
        /// 【解释】：读取插件自身的名称；
        /// 【返回】：string类型的变量，插件的名称；
        /// </summary>
        public string Text
        {
            get { return myText; }

        }
        /// <summary>
        /// 【开关】：加载插件时，插件的开关；
        /// 【解释】：读取加载插件时，插件的开关；
        /// 【返回】：bool类型的变量，加载插件时，插件的开关；
        /// </summary>
        public bool IsEnable
        {
            get { return myIsEnable; }
        }
        /// <summary>
        /// 【开关】：主程序加载时是否需要加载该模块；
        /// 【解释】：读取主程序加载时是否需要加载该模块；
        /// 【返回】：bool类型的变量，主程序加载时是否需要加载该模块；
        /// </summary>
        public bool IsNeedLoad
        {
            get { return myIsNeedLoad; }
        }
        /// <summary>
        /// 【窗体显示类型】：插件窗口的显示类型；
        /// 【解释】：读取插件窗口的显示类型；
        /// 【返回】：DisplayTypes类型的变量，插件窗口的显示类型；
        /// </summary>
        public DisplayTypes DisplayType
        {
            get 
            {
                return myDisplayType;
            }
        }
        /// <summary>
        /// 【代理服务器】：代理服务器IP
        /// 【解释】：读取代理服务器IP，配置文件里名称IPAddress
        /// 【返回】：String类型，代理服务器IP地址
        /// </summary>
        public string IpAddress
        {
            get { return myIpAddress; }
        }
        /// <summary>
        /// 【端口】：端口号
        /// 【解释】：读取端口号，配置文件里名称Port
        /// 【返回】：int类型，端口号
        /// </summary>
        public int Port
        {
            get { return myPort; }
        }
        /// <summary>
        /// 【通信连接】:通信连接地址
        /// 【解释】：通信时的连接地址
        /// </summary>
        public string CommunicationUrl
        {
            get { return myCommunicationUrl; }
        }
        #endregion

        #region IPlugin_Function 成员
        /*插件系统内置方法*/
        /// <summary>
        /// 【初始化】：用来初始化插件模块加载时需要的数据；
        /// 【解释】：由主程序调用，用来初始化插件模块加载时需要的数据；
        /// </summary>
        public void Initialize()
        {
            System.Xml.XmlDocument xml = null;
            // Host and its HtConfigInfo table must already be set; if either is missing, or the
            // plugin has no XML document, Initialize disables the plugin and returns before any
            // connection data is built.
            if (myHost != null && myHost.HtConfigInfo != null)
            {
                // The entry is looked up by myName and cast to PluginConfigInfo; its XmlPath is
                // used later as the library's buffer path and as the config path for the trading
                // window.
                pluginConfigInfo = (PluginConfigInfo)myHost.HtConfigInfo[myName];
                xml = pluginConfigInfo.XmlDoc;
            }

            if (xml == null)
            {
                myIsEnable = false;
                return;
            }
            string enable = string.Empty;
            string text = string.Empty;
            string telecomcode = string.Empty;
            string netcomcode = string.Empty;
            string communicationUrl = string.Empty;

          
            // Every optional child read below is trimmed and keeps its default when the element is
            // missing.
            System.Xml.XmlElement root = (System.Xml.XmlElement)xml.SelectSingleNode("ConfigInfo");


            if (root.SelectSingleNode("Enable") != null)
            {
                enable = root.SelectSingleNode("Enable").InnerText.Trim();
            }
            if (root.SelectSingleNode("Text") != null)
            {
                text = root.SelectSingleNode("Text").InnerText.Trim();
            }
            if (root.SelectSingleNode("Http") != null)
            {
                strHttp = root.SelectSingleNode("Http").InnerText.Trim();
            }
            if (root.SelectSingleNode("CommunicationUrl") != null)
            {
                communicationUrl = root.SelectSingleNode("CommunicationUrl").InnerText.Trim();
            }
            if (root.SelectSingleNode("CurTelecomServer") != null)
            {
                telecomcode = root.SelectSingleNode("CurTelecomServer").InnerText.Trim();
            }
            if (root.SelectSingleNode("CurNetcomServer") != null)
            {
                netcomcode = root.SelectSingleNode("CurNetcomServer").InnerText.Trim();
            }

            if (root.SelectSingleNode("DisplayTypes") != null)
            {
                // The text is parsed as an integer and cast to the enum; int.Parse throws on text
                // that is not a number, and Initialize has no catch around it.
                myDisplayType = (DisplayTypes)(int.Parse(root.SelectSingleNode("DisplayTypes").InnerText.Trim()));
            }
            myIsEnable = ToolsLibrary.util.Tools.StrToBool
            (enable);
            myText = text;
            Hashtable hashtable;
            // The host's "Systems" section picks the line: CurServer 0 selects the
            // AllTelecomServer list with the CurTelecomServer index, and any other value selects
            // AllNetcomServer with CurNetcomServer. For example, CurServer "1" with
            // CurNetcomServer "2" picks the third child of AllNetcomServer.
            hashtable = myHost.ConfigurationInfo.getSection("Systems");
            int curServer = ToolsLibrary.util.Tools.StrToInt((string)hashtable["CurServer"]);

            System.Xml.XmlNode node = null;
            int index = -1;
            if (curServer == 0)//电信
            {
                index = ToolsLibrary.util.Tools.StrToInt(telecomcode);
                node = root.SelectSingleNode("AllTelecomServer");
            }
            else//联通
            {
                index = ToolsLibrary.util.Tools.StrToInt(netcomcode);
                node = root.SelectSingleNode("AllNetcomServer");
            }
            // An index that converts to -1 means no fixed server, so one child is picked at
            // random; Random.Next(n) returns 0 to n-1, so with three servers any of them can be
            // chosen.
            if (index == -1)
            {
                Random rd = new Random();
                index = rd.Next(node.ChildNodes.Count);
            }
            // The index is a zero-based position among the list's child nodes.
            System.Xml.XmlElement element = (System.Xml.XmlElement)node.ChildNodes[index];

            if (element.SelectSingleNode("IPAddress") != null)
            {
                myIpAddress = element.SelectSingleNode("IPAddress").InnerText.Trim();
            }
            if (element.SelectSingleNode("Port") != null)
            {
                myPort = ToolsLibrary.util.Tools.StrToInt(element.SelectSingleNode("Port").InnerText.Trim());
            }
         
            myCommunicationUrl = this.strHttp + this.myIpAddress + ":" + this.myPort + "/" + communicationUrl;
            // All properties of the library are set before its own Initialize call: the URL, the
            // logging flag taken from GlobalPend, the plugin's XML path as buffer path, and the
            // host's encryption helper.
            tradeLibrary = new HttpTrade.Zenvovel.ISSUE.Lib.TradeLibrary();
            tradeLibrary.CommunicationUrl = myCommunicationUrl;
            tradeLibrary.IsWriteLog = TradeClientApp.Zenvovel.ISSUE.Library.GlobalPend.IsWriteLog;
            tradeLibrary.BuffPath = pluginConfigInfo.XmlPath;
            tradeLibrary.MyEncrypthelper = myHost.MyEncryptHelper;
            tradeLibrary.Initialize();

            return;
        }

        /// <summary>
        /// 【登陆系统】:登陆系统的Logon函数
        /// 【解释】：登陆系统的Logon函数
        /// </summary>
        /// <returns></returns>
        public bool Logon(ref string info)
        {
            // Fails with a message in info when there is no host or no library. Otherwise it sends
            // the host's stored trader ID, password, register word and version with logon type
            // "pc".
            bool success = false;
            if (myHost == null)
            {
                info = "没有发现插件拥有者，登陆失败！";
                return success;
            }
            if (tradeLibrary == null)
            {
                info = "没有初始化通讯对象，登陆失败！";
                return success;
            }
            try
            {
                TradeInterface.Zenvovel.ISSUE.DataVO.LogonRequestVO subVO = new TradeInterface.Zenvovel.ISSUE.DataVO.LogonRequestVO();
                subVO.UserID = myHost.SysLogonInfo.TraderID;
                subVO.Password = myHost.SysLogonInfo.Password;
                subVO.RegisterWord = myHost.SysLogonInfo.RegisterWord;
                subVO.VersionInfo = myHost.SysLogonInfo.VersionInfo;
                subVO.LogonType = "pc";
                TradeInterface.Zenvovel.ISSUE.DataVO.LogonResponseVO respVO = tradeLibrary.Logon(subVO);
                // On RetCode 0 the plugin counts as logged in, and the server's last time, last IP
                // and change-password flag are copied back into the host's logon info. The
                // server's UserID replaces TraderID only when it is non-empty.
                if (respVO != null && respVO.RetCode == 0)
                {
                    success = true;
                    isLogin = true;
                    myHost.SysLogonInfo.LastTime = respVO.LastTime;
                    myHost.SysLogonInfo.LastIP = respVO.LastIP;
                    myHost.SysLogonInfo.ChgPWD = respVO.ChgPWD;
                    if (respVO.UserID.Length > 0)
                        myHost.SysLogonInfo.TraderID = respVO.UserID;
                }
                else
                {
                    info = "登陆失败！" + respVO.RetMessage;
                }
            }
            catch (System.Exception e)
            {
                // Any exception from the request becomes the info text, and the method returns
                // false.
                info = e.Message;
            }
            return success;
        }

        /// <summary>
        /// 【修改密码】：修改密码
        /// 【解释】:修改密码
        /// </summary>
        /// <param name="chgpwd">密码类型</param>
        /// <param name="newPWD">新密码</param>
        /// <param name="oldPWD">旧密码</param>
        /// <returns>true：成功 false：失败</returns>
        public bool chgPWD(ChgPWD chgpwd, string newPWD, string oldPWD, ref string info)
        {
            // The request carries the host's current TraderID with the old and new passwords.
            // RetCode 0 is success; info receives a message on each path.
            bool success = false;
            if (myHost == null)
            {
                info = "没有发现插件拥有者，验证失败！";
                return success;
            }
            if (tradeLibrary == null)
            {
                info = "没有初始化通讯对象，验证失败！";
                return success;
            }
            try
            {
                TradeInterface.Zenvovel.ISSUE.DataVO.ChgPwdRequestVO subVO = new TradeInterface.Zenvovel.ISSUE.DataVO.ChgPwdRequestVO();
                subVO.UserID = myHost.SysLogonInfo.TraderID;
                subVO.OldPassword = oldPWD;
                subVO.NewPassword = newPWD;
                TradeInterface.Zenvovel.ISSUE.DataVO.ResponseVO respVO = tradeLibrary.ChangePwd(subVO);
                if (respVO.RetCode == 0)
                {
                    success = true;
                    info = "密码修改信息：成功！";
                }
                else
                {
                    info = "密码修改信息：失败！原因：" + respVO.RetMessage;
                }
            }
            catch (System.Exception e)
            {
                info = e.Message;
            }
            return success;
        }

        /// <summary>
        /// 【验证用户】：验证用户
        /// 【解释】：验证用户
        /// </summary>
        /// <returns>true：成功 false：失败</returns>
        private bool CheckUser(ref string info)
        {
            // Called by GetForm before the trading window is built. Success here also sets
            // isLogin, so Dispose will later send a logoff.
            bool success = false;
            if (myHost == null)
            {
                info = "没有发现插件拥有者，验证失败！";
                return success;
            }
            if (tradeLibrary == null)
            {
                info = "没有初始化通讯对象，验证失败！";
                return success;
            }
            try
            {
                TradeInterface.Zenvovel.ISSUE.DataVO.CheckUserRequestVO subVO = new TradeInterface.Zenvovel.ISSUE.DataVO.CheckUserRequestVO();
                subVO.UserID = myHost.SysLogonInfo.TraderID;
                subVO.LogonType = "pc";
                TradeInterface.Zenvovel.ISSUE.DataVO.ResponseVO respVO = tradeLibrary.CheckUser(subVO);
                if (respVO != null && respVO.RetCode == 0)
                {
                    success = true;
                    isLogin = true;
                    info = "通过身份验证！";
                }
                else
                {
                    info = "身份验证失败！" + respVO.RetMessage;
                }
            }
            catch (System.Exception e)
            {
                info = e.Message;
            }
            return success;
        }

        /// <summary>
        /// 【退出系统】：退出系统
        /// 【解释】:退出系统
        /// </summary>
        /// <returns>true：成功 false：失败</returns>
        private bool Logoff(ref string info)
        {
            // Called only from Dispose. It sends the host's TraderID through the library, which
            // must still be alive at this point.
            bool success = false;
            if (myHost == null)
            {
                info = "没有发现插件拥有者，注销失败！";
                return success;
            }
            if (tradeLibrary == null)
            {
                info = "没有初始化通讯对象，退出失败！";
                return success;
            }
            try
            {
                TradeInterface.Zenvovel.ISSUE.DataVO.ResponseVO respVO = tradeLibrary.Logoff(myHost.SysLogonInfo.TraderID);
                if (respVO != null && respVO.RetCode == 0)
                {
                    success = true;
                    info = "注销成功！";
                }
                else
                {
                    info = "注销失败！" + respVO.RetMessage;
                }
            }
            catch (System.Exception e)
            {
                info = e.Message;
            }
            return success;
        }

        /// <summary>
        /// 【获取窗体】：获取显示窗口对象，返回一个窗体对象；
        /// 【解释】：由主程序调用，获取显示窗口对象，返回一个窗体对象；
        /// </summary>
        /// <param name="isLoad">True 为登陆后窗体(已登陆)；False为登陆前窗体(未登陆)；</param>
        /// <param name="info">一个字符串的出参,返回登陆成功或失败的提示信息；</param>
        /// <returns>返回一个窗体对象。</returns>
        public Form GetForm(bool isLoad, ref string info)
        {
            // With isLoad false the pre-login form field is returned directly, without the
            // configuration or user checks below.
            if (!isLoad)            //不允许登录
                return myPreLoginForm;

            // The "Trade" section is checked before any server request, so missing settings fail
            // without contacting the server.
            if (ToolsLibrary.XmlUtil.XmlParse.getSection(myHashConfigSettings, "Trade") == null)
            {
                info = "交易系统没有发现配置信息！";
                return null;
            }
            // The server confirms the user on every call, even when a trading window already
            // exists; on failure info is rewritten to start with myText, followed by the failure
            // reason.
            if (CheckUser(ref info))
            {
                return GetCurrentForm(ref info);
            }
            else
            {
                info = "没有权限登陆" + myText + "，错误原因：" + info;
                return null;
            }
        }

        private Form GetCurrentForm(ref string info)
        {
            // An existing window is reused until it is disposed; only then are the globals
            // refreshed and a new window created.
            if (myLoginedForm == null || myLoginedForm.IsDisposed)
            {
                
                
                // These shared static values are filled before the window is constructed, so the
                // new window sees the current Trade section, resources, logon data, trade library
                // and config path.
                TradeClientApp.Zenvovel.ISSUE.Library.GlobalPend.HTConfig = ToolsLibrary.XmlUtil.XmlParse.getSection(myHashConfigSettings, "Trade");
                TradeClientApp.Zenvovel.ISSUE.Library.GlobalPend.M_ResourceManager = myHost.PEND_ResourceManager;
                TradeClientApp.Zenvovel.ISSUE.Library.GlobalPend.UserID = myHost.SysLogonInfo.TraderID;
                TradeClientApp.Zenvovel.ISSUE.Library.GlobalPend.Password = myHost.SysLogonInfo.Password;
                TradeClientApp.Zenvovel.ISSUE.Library.GlobalPend.RegisterWord = myHost.SysLogonInfo.RegisterWord;
                TradeClientApp.Zenvovel.ISSUE.Library.GlobalPend.TradeLibrary = tradeLibrary;
                TradeClientApp.Zenvovel.ISSUE.Library.GlobalPend.ConfigPath = pluginConfigInfo.XmlPath;
                // Stores the screen working area in GlobalPend and may show a resolution warning
                // before the window appears.
                setScreenSize();
                try
                {
                    mainForm = new TradeClientApp.Zenvovel.ISSUE.MainForm();

                    TradeClientApp.Zenvovel.ISSUE.Library.InterFace.TopLevel = false;

                    //去掉登陆按钮
                    mainForm.toolStrip.Items.RemoveAt(mainForm.toolStrip.Items.Count - 1);

                    // Chart, lock and float requests from the window are forwarded to the host by
                    // the handlers below.
                    mainForm.MinLineEvent += new TradeClientApp.Zenvovel.ISSUE.Library.InterFace.CommodityInfoEventHander(mainForm_MinLineEvent);
                    mainForm.KLineEvent += new TradeClientApp.Zenvovel.ISSUE.Library.InterFace.CommodityInfoEventHander(mainForm_KLineEvent);
                    mainForm.LockFormEvent += new EventHandler(mainForm_LockFormEvent);
                    mainForm.FloatFormEvent += new EventHandler(mainForm_FloatFormEvent);
                    myLoginedForm = mainForm;
                }
                catch (Exception)
                {
                    // On an exception info is cleared, and myLoginedForm is left unchanged and
                    // returned as it is.
                    info = "";
                }
            }
            return myLoginedForm;
        }

        /// <summary>
        /// Builds the pending-order market window (PendingHQ) once and reuses it until it is
        /// disposed; form is the quote window its all-commodities tab shows. A logged-out trader's
        /// action in it is passed on to the host through Feedback.
        /// </summary>
        public Form GetPendForm(Form form, bool isLoad, ref string info)
        {
            if (myPendForm == null || myPendForm.IsDisposed)
            {
                // These statics are set only when the window is built. Later calls return the same
                // window without applying a changed isLoad or trader ID until that window is
                // disposed.
                PendingHQ.Config.TradeLibrary = tradeLibrary;
                ToolsLibrary.CommonMemoryData.userID = myHost.SysLogonInfo.TraderID;
                ToolsLibrary.CommonMemoryData.IsLogon = isLoad;
                PendingHQ.MainForm pendForm = new PendingHQ.MainForm(form, isLoad);
                pendForm.OnPublishEvent += new PendingHQ.DataVO.PublishFrame.PublishEventHander(pendForm_OnPublishEvent);
                myPendForm = pendForm;
            }
            return myPendForm;
        }

        /// <summary>
        /// Asks the host to log the trader on (a logged-out trader acted in the pending-order market
        /// window), using the message name "PublishEvent" with content "Publish".
        /// </summary>
        private void pendForm_OnPublishEvent()
        {
            PluginInterface.PluginCommunicateInfo inform = new PluginInterface.PluginCommunicateInfo();
            inform.InfoName = "PublishEvent";
            inform.InfoType = PluginInterface.PluginInfoType.String;
            inform.InfoContent = "Publish";
            myHost.Feedback(inform, this);
        }

        private void mainForm_FloatFormEvent(object sender, EventArgs e)
        {
            // Tells the host to float the trading window, using the message name "FloatTradeForm"
            // with content "Float".
            PluginInterface.PluginCommunicateInfo inform = new PluginInterface.PluginCommunicateInfo();
            inform.InfoName = "FloatTradeForm";
            inform.InfoType = PluginInterface.PluginInfoType.String;
            inform.InfoContent = "Float";
            myHost.Feedback(inform, this);
        }

        private void mainForm_LockFormEvent(object sender, EventArgs e)
        {
            // Tells the host to lock the trading window, using the message name "LockTradeForm"
            // with content "Lock".
            PluginInterface.PluginCommunicateInfo inform = new PluginInterface.PluginCommunicateInfo();
            inform.InfoName = "LockTradeForm";
            inform.InfoType = PluginInterface.PluginInfoType.String;
            inform.InfoContent = "Lock";
            myHost.Feedback(inform, this);
        }

        private void mainForm_KLineEvent(object sender, TradeClientApp.Zenvovel.ISSUE.Library.InterFace.CommodityInfoEventArgs e)
        {
            // The message name comes from the event's EventInfo and the content is the commodity
            // code. The minute-line handler below builds the same message, so the host can tell
            // the two apart only by EventInfo.
            PluginInterface.PluginCommunicateInfo inform = new PluginInterface.PluginCommunicateInfo();
            inform.InfoName = e.EventInfo;
            inform.InfoType = PluginInterface.PluginInfoType.String;
            inform.InfoContent = e.CommodityCode;
            myHost.Feedback(inform, this);
        }

        private void mainForm_MinLineEvent(object sender, TradeClientApp.Zenvovel.ISSUE.Library.InterFace.CommodityInfoEventArgs e)
        {
            // Same forwarding as the K-line handler: EventInfo becomes the message name and the
            // commodity code becomes the content.
            PluginInterface.PluginCommunicateInfo inform = new PluginInterface.PluginCommunicateInfo();
            inform.InfoName = e.EventInfo;
            inform.InfoType = PluginInterface.PluginInfoType.String;
            inform.InfoContent = e.CommodityCode;
            myHost.Feedback(inform, this);
        }

        /// <summary>
        /// Reads the working area, which excludes taskbars, of the screen that holds a newly
        /// created Form1, and returns its width and height.
        /// </summary>
        private ScreenSize getScreenSize()
        {
            ///获取屏幕大小，屏幕分辨率
            System.Drawing.Rectangle rectangleScreen = System.Windows.Forms.Screen.GetWorkingArea(new Form1());
            int width = rectangleScreen.Width;
            int hight = rectangleScreen.Height;

            ScreenSize screenSize = new ScreenSize();
            screenSize.width = width;
            screenSize.hight = hight;

            return screenSize;
        }

        private void setSize(ScreenSize screenSize)
        {
            // Only an exact width of 800 triggers the warning. For example, an 800x600 area warns
            // and 1024x768 does not; the height is not checked.
            if (screenSize.width == 800)
            {
                MessageBox.Show("不建议使用800*600分辨率","提示");
            }
            // Stored in GlobalPend for the trading window, which is built right after this in
            // GetCurrentForm.
            TradeClientApp.Zenvovel.ISSUE.Library.GlobalPend.screenWidth = screenSize.width;
            TradeClientApp.Zenvovel.ISSUE.Library.GlobalPend.screenHight = screenSize.hight;
        }

        private void setScreenSize()
        {
            ScreenSize screenSize = new ScreenSize();
            screenSize = getScreenSize();
            setSize(screenSize);
        }

        /// <summary>
        /// Plain holder that carries width and height from getScreenSize to setSize.
        /// </summary>
        private class ScreenSize
        {
            public int width;
            public int hight;
        }

        public void AcceptInfo(PluginCommunicateInfo pluginCommunicateInfo, PluginInterface.IPlugin Plugin)
        {
            try
            {
                // Only messages named "ISSUE_HQSelCommodity" with Xml content are handled; any
                // other message is ignored without a log entry.
                if (pluginCommunicateInfo.InfoName.Equals("ISSUE_HQSelCommodity") && pluginCommunicateInfo.InfoType == PluginInfoType.Xml)
                {
                    string orderNo = string.Empty;
                    XmlDocument doc = new XmlDocument();
                    // The content is parsed as XML, and the order number is read from
                    // /ZENVOVEL/OREDERNO; it stays an empty string when that node is missing.
                    doc.LoadXml(pluginCommunicateInfo.InfoContent);
                    if (doc.SelectSingleNode("/ZENVOVEL/OREDERNO") != null)
                        orderNo = doc.SelectSingleNode("/ZENVOVEL/OREDERNO").InnerText;
                    // The order number goes to the trading window's PickOrderQuery only when that
                    // window has been built.
                    if ((myLoginedForm) != null)
                    {
                        ((TradeClientApp.Zenvovel.ISSUE.MainForm)myLoginedForm).PickOrderQuery(orderNo);
                    }
                }
            }
            catch (Exception e)
            {
                // XML parse errors and other failures are written to the log and not passed back
                // to the sending plugin.
                Logger.wirte(MsgType.Error, this.Text + "接受消息，发生异常，异常内容：" + e.ToString());
            }
        }

        /// <summary>
        /// Closes any open trading windows. It then logs the trader off, but only if Logon or
        /// CheckUser succeeded, and releases the trade library that Logoff goes through last. A
        /// failed logoff is logged, not thrown.
        /// </summary>
        public void Dispose()
        {
            // Both window fields are cast to the trading MainForm and closed through
            // CloseMainForm, which skips the ones that were never built or are already disposed.
            if (myPreLoginForm != null && !myPreLoginForm.IsDisposed)
            {
                ((TradeClientApp.Zenvovel.ISSUE.MainForm)myPreLoginForm).CloseMainForm();
            }
            if (myLoginedForm != null && !myLoginedForm.IsDisposed)
            {
                ((TradeClientApp.Zenvovel.ISSUE.MainForm)myLoginedForm).CloseMainForm();
            }
            if (isLogin)
            {
                string info = string.Empty;
                bool success = Logoff(ref info);
                if (!success)
                {
                    Logger.wirte(MsgType.Error, this.myText + "注销用户时发生错误，错误信息：" + info);
                }
            }
            if (tradeLibrary != null)
                tradeLibrary.Dispose();
        }

        public bool AgencyLogon(ref string info)
        {
            return false;
        }

        public void CloseForm()
        {
        }

        public void SetAgencyLogoutEvent(EventAgencyLogOut _AgencyLogoutEvent)
        {
        }

        public void SetLockTree(EventLockTree _LogoutEvent)
        {
        }

        public void SetLogoutEvent(EventLogOut _LogoutEvent)
        {
        }

        public void SetMessageEvent(EventHandler _messageEvent)
        {
        }

        public void SetPlayMessage(EventPlayMessage _PlayMessage)
        {
        }

        public void SetProgressEvent(EventInitData _initDataMainForm)
        {
        }

        public void SetReLoad(EventReLoad _ReLoad)
        {
        }

        public void SetUnLock(bool _UnLock)
        {
        }
        #endregion
    }

}
