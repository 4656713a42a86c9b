/*
 * Implements a plugin, loaded by a host, that reads its settings from the host's per-plugin XML
 * configuration, picks a server and network line, and opens browser forms for a web trading page
 * before or after login. Initialize must run after Host is set: it reads the ConfigInfo element,
 * chooses a server from the telecom or netcom list according to the host's CurServer setting, and
 * asks a ChooseLine object for an IP. GetCommunicationUrl combines that IP, the server's port and
 * the configured paths into a URL and builds a new TradeLibrary, which Logon, chgPWD, CheckUser
 * and Logoff then use. Logon and CheckUser each pick a fresh line first, so the URL and library
 * can change between calls. Dispose closes the forms, logs off if a login or user check succeeded,
 * then releases the library.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using EncryptInterface;
using TradeInterface;
using System.Xml;
using TradeInterface.Zenvovel.DataVO;
using HttpTrade.Zenvovel.MEBS.Lib;
using PreventAttack;
using ToolsLibrary.util;
using ToolsLibrary.IO;

namespace DelayPlugin
{
	/// <summary>
	/// 发行申购插件
	/// </summary>
	public class IssuePlugin : PluginInterface.IPlugin
	{
		#region 有关插件的变量
		private int myPluginNO = 11;
		private string myName = "Issue";
		private string myConfigFileName = "Issue.xml";
		private string myDescription = "发行申购插件";
		private string myAuthor = "李明";
		private string myText = string.Empty;
		private bool myIsEnable = true;
		private bool myIsNeedLoad = true;
		/// <summary>
		/// Keeps the enum's default value unless the configuration has a DisplayTypes element.
		/// </summary>
		private PluginInterface.DisplayTypes myDisplayType;
		private string myIpAddress = string.Empty;
		private string myCommunicationUrl = string.Empty;

		private System.Windows.Forms.Form myPreLoginForm; //主要用于只是浏览，不需登陆的界面
		private System.Windows.Forms.Form myLoginedForm;//用于需要登陆才可见的窗体
		/// <summary>
		/// Set only in GetCommunicationUrl from the selected server's Port node; if that node is
		/// absent the previous value, initially 0, is kept.
		/// </summary>
		private int myPort;
		/// <summary>
		/// 插件描述
		/// </summary>
		/// <returns></returns>
		public string Description
		{
			get
			{
				return myDescription;
			}
		}

		/// <summary>
		/// 插件作者
		/// </summary>
		public string Author
		{
			get
			{
				return myAuthor;
			}
		}

		private PluginInterface.IPluginHost myHost;
		/// <summary>
		/// 插件拥有者，也就是通讯中心的Host对象
		/// </summary>
		public PluginInterface.IPluginHost Host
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
		/// 插件编号
		/// </summary>
		/// <returns></returns>
		public int PluginNO
		{
			get
			{
				return myPluginNO;
			}
		}

		/// <summary>
		/// 插件名称
		/// </summary>
		public string Name
		{
			get
			{
				return myName;
			}
		}

		/// <summary>
		/// 插件的配置文件
		/// </summary>
		public string ConfigFileName
		{
			get
			{
				return myConfigFileName;
			}
		}

		/// <summary>
		/// 插件版本
		/// </summary>
		/// <returns></returns>
		public string Version
		{
			get
			{
				// Reads the version from the metadata of the assembly that contains this code, so
				// it follows the plugin's own build.
				return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		/// <summary>
		/// 插件的界面上的显示名称
		/// </summary>
		public string Text
		{
			get
			{
				return myText;
			}
		}

		/// <summary>
		/// 是否启动插件
		/// </summary>
		/// <returns></returns>
		public bool IsEnable
		{
			get
			{
				return myIsEnable;
			}
		}

		/// <summary>
		/// 是否主动加载插件，当插件的显示方式为Independence时需要设置该属性
		/// </summary>
		/// <returns></returns>
		public bool IsNeedLoad
		{
			get
			{
				return myIsNeedLoad;
			}
		}

		/// <summary>
		/// 插件显示的类型
		/// </summary>
		/// <returns></returns>
		public PluginInterface.DisplayTypes DisplayType
		{
			get
			{
				return myDisplayType;
			}
		}

		/// <summary>
		/// IP地址
		/// </summary>
		public string IpAddress
		{
			get
			{
				return myIpAddress;
			}
		}

		/// <summary>
		/// 端口号
		/// </summary>
		public int Port
		{
			get
			{
				return myPort;
			}
		}

		/// <summary>
		/// 通讯路径
		/// </summary>
		public string CommunicationUrl
		{
			get
			{
				return myCommunicationUrl;
			}
		}
		#endregion

		#region 该模块特有的变量
		/// <summary>
		/// These are defaults that Initialize overrides when the matching elements exist. strHttp
		/// is placed directly before the IP, so it must include the "://" part; PreLoginUrl and
		/// LoginedUrl follow the port directly, so they begin with "/".
		/// </summary>
		private string strHttp = "http://";
		private string PreLoginUrl = "/tradeweb/delay/delayTrade.jsp";
		private string LoginedUrl = "/tradeweb/delay/delayTrade.jsp";
		/// <summary>
		/// Appended after a "/" that GetCommunicationUrl inserts, so it is written without a
		/// leading slash.
		/// </summary>
		private string strCommunicationUrl = string.Empty;

		/// <summary>
		/// -1 means no server has been chosen yet; Initialize replaces it with the configured index
		/// or a random one.
		/// </summary>
		private int curServer = -1;
		#endregion



		public IssuePlugin()
		{
		}

		#region 初始化
		/// <summary>
		/// 初始化
		/// </summary>
		public void Initialize()
		{
			//增加防攻击
			cl = new ChooseLine();
			// Both files are resolved against the process's current directory and handed to
			// ChooseLine.Initialization.
			filePath = Environment.CurrentDirectory + "/IpConfig.buf";
			standbyFilePath = Environment.CurrentDirectory + "/StandbyIpConfig.buf";
			XmlDocument xd = null;
			// The host's configuration table is keyed by plugin name, so this entry is found under
			// "Issue".
			if (myHost != null && myHost.HtConfigInfo != null)
			{
				PluginInterface.PluginConfigInfo pluginConfigInfo = (PluginInterface.PluginConfigInfo)myHost.HtConfigInfo[myName];        
				xd = pluginConfigInfo.XmlDoc;        
			}

			// Without configuration the plugin disables itself and stops here, leaving
			// tradeLibrary null, so a later Logon or chgPWD only reports that the communication
			// object was not initialized.
			if (xd == null)
			{
				myIsEnable = false;
				return;
			}

			string strEnable = string.Empty;
			XmlElement xeConfigInfo = (XmlElement)xd.SelectSingleNode("ConfigInfo");
			string strText = string.Empty;
			string strCurTelecomServer = string.Empty;
			string strCurNetcomServer = string.Empty;
			// Each element is optional; a missing one leaves the field at its default or the local
			// string empty.
			if (xeConfigInfo.SelectSingleNode("Enable") != null)
			{
				strEnable = xeConfigInfo.SelectSingleNode("Enable").InnerText.Trim();
			}
			if (xeConfigInfo.SelectSingleNode("Text") != null)
			{
				strText = xeConfigInfo.SelectSingleNode("Text").InnerText.Trim();
			}
			if (xeConfigInfo.SelectSingleNode("Http") != null)
			{
				strHttp = xeConfigInfo.SelectSingleNode("Http").InnerText.Trim();
			}
			if (xeConfigInfo.SelectSingleNode("CommunicationUrl") != null)
			{
				strCommunicationUrl = xeConfigInfo.SelectSingleNode("CommunicationUrl").InnerText.Trim();
			}

			if (xeConfigInfo.SelectSingleNode("PreLoginUrl") != null)
			{
				PreLoginUrl = xeConfigInfo.SelectSingleNode("PreLoginUrl").InnerText.Trim();
			}
			if (xeConfigInfo.SelectSingleNode("LoginedUrl") != null)
			{
				LoginedUrl = xeConfigInfo.SelectSingleNode("LoginedUrl").InnerText.Trim();
			}

			if (xeConfigInfo.SelectSingleNode("CurTelecomServer") != null)
			{
				strCurTelecomServer = xeConfigInfo.SelectSingleNode("CurTelecomServer").InnerText.Trim();
			}
			if (xeConfigInfo.SelectSingleNode("CurNetcomServer") != null)
			{
				strCurNetcomServer = xeConfigInfo.SelectSingleNode("CurNetcomServer").InnerText.Trim();
			}


			if (xeConfigInfo.SelectSingleNode("DisplayTypes") != null)
			{
				// The text is parsed as an integer and cast to the enum, so non-numeric text makes
				// int.Parse throw a FormatException out of Initialize.
				myDisplayType = (PluginInterface.DisplayTypes)int.Parse(xeConfigInfo.SelectSingleNode("DisplayTypes").InnerText.Trim());
			}

			// The Enable text replaces the initial true of myIsEnable.
			myIsEnable = Tools.StrToBool(strEnable);
			myText = strText;

			System.Collections.Hashtable systemInfo = myHost.ConfigurationInfo.getSection("Systems");
			int cur = Tools.StrToInt((string)systemInfo["CurServer"]);


			// The host's CurServer value selects the network: 0 uses the telecom server list and
			// any other value uses the netcom list.
			if (cur == 0)//电信
			{
				curServer = Tools.StrToInt(strCurTelecomServer);
				xnAllServer = xeConfigInfo.SelectSingleNode("AllTelecomServer");
			}
			else//网通
			{
				curServer = Tools.StrToInt(strCurNetcomServer);
				xnAllServer = xeConfigInfo.SelectSingleNode("AllNetcomServer");
			}

			// A configured index of -1 picks a random server; with three child nodes, Next(3)
			// returns 0, 1 or 2.
			if (curServer == -1)
			{
				Random r = new Random();
				curServer = r.Next(xnAllServer.ChildNodes.Count);
			}


			GetCommunicationUrl(curServer, ip);

			#region 增加防攻击
			// ChooseLine receives the port that the preceding GetCommunicationUrl call read from
			// the selected server, so that call must come first.
			cl.Initialization(@filePath, @standbyFilePath, Port);
			ip = cl.GainLine();
			// The URL and library are rebuilt with the IP that ChooseLine returned.
			GetCommunicationUrl(curServer, ip);
			#endregion
		}
		#endregion
		#region 有关防攻击模块
		private ChooseLine cl;
		private string ip;
		private string filePath;
		private string standbyFilePath;
		/// <summary>
		/// Holds the chosen server list; its child nodes are indexed by curServer.
		/// </summary>
		private XmlNode xnAllServer;
		#endregion
		/// <summary>
		/// 获取通讯路径
		/// </summary>
		private void GetCommunicationUrl(int curServer, string ip)
		{
			myIpAddress = ip;

			// curServer is used directly as a child index, so it must lie within the number of
			// server nodes.
			XmlElement xeServer = (XmlElement)(xnAllServer.ChildNodes[curServer]);
			if (xeServer.SelectSingleNode("Port") != null)
			{
				myPort = Tools.StrToInt(xeServer.SelectSingleNode("Port").InnerText.Trim());
			}

			myCommunicationUrl = strHttp + myIpAddress + ":" + myPort + "/" + strCommunicationUrl;

			#region 登陆连接程序集
			// A new library is built on every call, so later requests always go to the latest URL,
			// using the host's encryption helper.
			tradeLibrary = new TradeLibrary();
			tradeLibrary.CommunicationUrl = myCommunicationUrl;
			tradeLibrary.MyEncrypthelper = myHost.MyEncryptHelper;
			tradeLibrary.Initialize();
			#endregion
		}

		#region 有关登陆模块

		#region 有关登陆模块的变量
		private TradeLibrary tradeLibrary;
		/// <summary>
		/// Set by a successful Logon or CheckUser; Dispose reads it to decide whether to log off.
		/// </summary>
		private bool isLogin = false;
		#endregion

		/// <summary>
		/// 登陆
		/// </summary>
        public bool Logon(ref string info)
        {
            // Returns true only when the server answers with RetCode 0. Every failure, including a
            // thrown exception, returns false with the reason in info.
            bool tReturn = false;

            if (myHost == null)
            {
                info = "没有发现插件拥有者，登陆失败！";
                return tReturn;
            }

            if (tradeLibrary == null)
            {
                info = "没有初始化通讯对象，登陆失败！";
                return tReturn;
            }

            try
            {
                #region 增加防攻击
                // A fresh line is chosen and the library rebuilt before the request, so the null
                // check above only confirms that Initialize reached this point once.
                ip = cl.GainLine();
                GetCommunicationUrl(curServer, ip);

                WriteLog.WriteMsg(string.Concat("IssuePlugin插件的Logon:                     ", ip));
                #endregion

                LogonRequestVO tRequestVo = new LogonRequestVO();
                // Credentials come from the host's shared logon information, not from parameters.
                tRequestVo.UserID = myHost.SysLogonInfo.TraderID;
                tRequestVo.Password = myHost.SysLogonInfo.Password;
                tRequestVo.RegisterWord = myHost.SysLogonInfo.RegisterWord;

                LogonResponseVO responseVo = tradeLibrary.Logon(tRequestVo);

                if (responseVo != null)
                {
                    if (responseVo.RetCode == 0)
                    {
                        tReturn = true;
                        isLogin = true;
                        // On success the server's last login time, IP and password-change flag are
                        // copied back into the host's logon information.
                        myHost.SysLogonInfo.LastTime = responseVo.LastTime;
                        myHost.SysLogonInfo.LastIP = responseVo.LastIP;
                        myHost.SysLogonInfo.ChgPWD = responseVo.ChgPWD;
                        info = "登录成功！";
                    }
                    else
                    {
                        info = responseVo.RetMessage;
                    }
                }
                else
                {
                    info = "没有返回包，登陆失败！";
                }
            }
            catch (Exception exc)
            {
                info = exc.Message;
            }

            return tReturn;
        }

        /// <summary>
        /// Uses the current library without choosing a new line; note the parameter order is new
        /// password first, then old.
        /// </summary>
        public bool chgPWD(string newPWD,string oldPWD,ref string info)
        {
            bool tReturn = false;

            if (myHost == null)
            {
                info = "没有发现插件拥有者，验证失败！";
                return tReturn;
            }

            if (tradeLibrary == null)
            {
                info = "没有初始化通讯对象，验证失败！";
                return tReturn;
            }

            try
            {
                ChgPwdRequestVO chpwdVO = new ChgPwdRequestVO();
                chpwdVO.UserID = myHost.SysLogonInfo.TraderID;
                chpwdVO.OldPassword = oldPWD;
                chpwdVO.NewPassword = newPWD;
                ResponseVO t_Response = tradeLibrary.ChangePwd(chpwdVO);

                if (t_Response.RetCode == 0)
                {
                    tReturn = true;
                    info = "密码修改信息：成功！";
                }
                else
                {
                    info = "密码修改信息：失败！原因：" + t_Response.RetMessage;
                }
            }
            catch (Exception exc)
            {
                info = exc.Message;
            }

            return tReturn;
        }

		/// <summary>
		/// Called from GetForm before the logged-in form is shown; like Logon, it switches line and
		/// rebuilds the library first.
		/// </summary>
		private bool CheckUser(ref string info)
		{
			#region 增加防攻击
			ip = cl.GainLine();
			GetCommunicationUrl(curServer, ip);

			WriteLog.WriteMsg("IssuePlugin插件的CheckUser:                     " + ip);
			#endregion
			bool tReturn = false;

			if (myHost == null)
			{
				info = "没有发现插件拥有者，验证失败！";
				return tReturn;
			}

			if (tradeLibrary == null)
			{
				info = "没有初始化通讯对象，验证失败！";
				return tReturn;
			}

			try
			{
                ResponseVO t_Response = tradeLibrary.CheckUser(myHost.SysLogonInfo.TraderID);

                if (t_Response != null && t_Response.RetCode == 0)
                {
                    tReturn = true;
                    // A successful check also sets isLogin, so a session confirmed here is logged
                    // off in Dispose.
                    isLogin = true;
                    info = "通过身份验证！";
                }
                else
                {
                    info = "没配权限或登录已超时！" + t_Response.RetMessage;
                }
			}
			catch (Exception exc)
			{
				info = exc.Message;
			}

			return tReturn;
		}

		/// <summary>
		/// Used only by Dispose; ends the session for the host's trader ID.
		/// </summary>
		private bool Logoff(ref string info)
		{
			bool tReturn = false;

			if (myHost == null)
			{
				info = "没有发现插件拥有者，注销失败！";
				return tReturn;
			}

			if (tradeLibrary == null)
			{
				info = "没有初始化通讯对象，注销失败！";
				return tReturn;
			}


			try
			{
                ResponseVO t_Response = tradeLibrary.Logoff(myHost.SysLogonInfo.TraderID);

                if (t_Response != null && t_Response.RetCode == 0)
                {
                    tReturn = true;
                    info = "注销成功！";
                }
                else
                {
                    info = "注销失败！" + t_Response.RetMessage;
                }

			}
			catch (Exception exc)
			{
				info = exc.Message;
			}

			return tReturn;
		}
		#endregion

		/// <summary>
		/// 取得窗体进行显示
		/// </summary>
		/// <param name="isLoad">是否需要登陆</param>
		/// <returns></returns>
		public System.Windows.Forms.Form GetForm(bool isLoad,ref string info)
		{
			// Not-logged-in view: one form is cached and reused until it is disposed, built from
			// the current IP, port and PreLoginUrl.
			if (!isLoad)
			{
				if (myPreLoginForm == null || myPreLoginForm.IsDisposed)
				{
                    myPreLoginForm = new PluginInterface.BrowseForm(new Uri(strHttp + myIpAddress + ":" + myPort + PreLoginUrl));
				}

				return myPreLoginForm;
			}
			else
			{
				// The user is re-checked on every call; a cached form that has not been disposed
				// keeps the URL it was created with, even if CheckUser switched line.
				if (CheckUser(ref info))
				{
					if (myLoginedForm == null || myLoginedForm.IsDisposed)
					{
                        myLoginedForm = new PluginInterface.BrowseForm(new Uri(strHttp + myIpAddress + ":" + myPort + LoginedUrl));
					}
					return myLoginedForm;
				}
				else
				{					
					// On failure the checker's reason is prefixed with the plugin's display text
					// and null is returned instead of a form.
					info = "没有权限登陆" + myText + "错误原因：" + info;
					return null;
				}
			}
		}

		/// <summary>
		/// 接收来自通讯中心的消息
		/// </summary>
		/// <param name="pluginCommunicateInfo">消息对象</param>
		/// <param name="Plugin">通讯中心对插件对象的引用</param>
		public void AcceptInfo(PluginInterface.PluginCommunicateInfo pluginCommunicateInfo, PluginInterface.IPlugin Plugin)
		{
		}

        #region IDisposable 成员

        /// <summary>
        /// Closes any open forms first, then logs off if a session was established, and only then
        /// disposes the library.
        /// </summary>
        public void Dispose()
        {
            if (myPreLoginForm != null && !myPreLoginForm.IsDisposed)
            {
                myPreLoginForm.Close();
            }

            if (myLoginedForm != null && !myLoginedForm.IsDisposed)
            {
                myLoginedForm.Close();
            }

            // A failed logoff is only written to the log; Logoff itself turns exceptions into a
            // message, so Dispose continues either way.
            if (isLogin)
            {
                string logInfo = string.Empty;
                bool blog = Logoff(ref logInfo);
                if (!blog)
                {
                    WriteLog.WriteMsg(myText + "注销用户时发生错误，错误信息：" + logInfo);
                }
            }

            // The library is released last, since Logoff goes through it.
            if (tradeLibrary != null)
            {
                tradeLibrary.Dispose();
            }
        }

        #endregion
    }
}
