/*
 * A single always-on-top window shows a notice web page and polls a server to decide when to show
 * itself. On first use it reads SiteBoard.xml, which gives the page address, a second "count"
 * address, the poll interval and whether polling is on. On each timer tick it POSTs to the count
 * address and parses the reply as an id. When that id is higher than the last one seen, it shows
 * the window. When the user closes the window it is hidden rather than disposed, so the timer
 * keeps running.
 */
using System;
using System.Net;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using SysFrame.Zenvovel.Common.Library.Global;

namespace SysFrame.Zenvovel.UI.Forms.PromptForms
{
    /// <summary>
    /// 窗体 SiteBoard 的摘要说明。
    /// </summary>
    public class SiteBoard : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Relative path, so XmlDocument.Load resolves it against the process's current directory.
        /// </summary>
        private string configInfo = "SiteBoard.xml";
        /// <summary>
        /// Starts at 0, so the first successful poll that returns any positive id shows the window.
        /// </summary>
        private int lastSavedId = 0;
        private bool isAutoPopup = false;
        private int timeInterval = 5000;
        private string visitMethod = string.Empty;
        private string countUrl = "";
        /// <summary>
        /// Set only by GetInstance; every caller shares this one form and its timer.
        /// </summary>
        public static SiteBoard instance;
        private string siteUrl = "";
        private WebBrowser webBrowser1;
        private Timer timer1;

        /// <summary>
        /// GetConfigInfo must run before the Url and timer lines, because siteUrl, isAutoPopup and
        /// timeInterval hold their defaults until then. If the XML is missing or malformed, the
        /// constructor throws and no instance is stored.
        /// </summary>
        private SiteBoard()
        {
            InitializeComponent();
            this.Icon = SysFrame.Zenvovel.Common.Library.Global.Modules.Plugins.SystemIcon;
            this.Text = SysFrame.Zenvovel.Common.Library.Global.Modules.Plugins.MEBS_ResourceManager.GetString("TradeStr_SysForm_SiteBoard");
            GetConfigInfo();
            this.webBrowser1.Url = new Uri(this.siteUrl);
            this.timer1.Enabled = this.isAutoPopup;
            this.timer1.Interval = this.timeInterval;
        }

        /// <summary>
        /// Creates the form on the first call and returns the same object afterwards.
        /// </summary>
        public static SiteBoard GetInstance()
        {
            if (instance == null)
            {
                instance = new SiteBoard();
            }
            return instance;
        }

        /// <summary>
        /// 获取网站公告的配置信息(放在bin/文件夹下的SiteBoard.xml)
        /// </summary>
        private void GetConfigInfo()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(this.configInfo);
            XmlElement rootInfo = (XmlElement)doc.SelectSingleNode("ConfigInfo");
            // Only the exact text "true" turns polling on; "True" or "1" leave it off.
            this.isAutoPopup = rootInfo.SelectSingleNode("IsAutoPopup").InnerText == "true" ? true : false;
            // Non-numeric text throws FormatException here; a missing node throws
            // NullReferenceException.
            this.timeInterval = int.Parse(rootInfo.SelectSingleNode("TimeInterval").InnerText);
            this.visitMethod = rootInfo.SelectSingleNode("VisitMethod").InnerText;
            XmlElement serverInfo = (XmlElement)rootInfo.SelectSingleNode("ServerInfo");
            string url = string.Empty;
            string ip = string.Empty;
            string port = string.Empty;
            // If a child name repeats, the last one wins; a missing child leaves its part empty.
            foreach (XmlNode node in serverInfo.ChildNodes)
            {
                if (node.Name == "CommunicationUrl")
                    url = node.InnerText;
                if (node.Name == "IPAddress")
                    ip = node.InnerText;
                if (node.Name == "Port")
                    port = node.InnerText;
            }
            this.siteUrl = this.visitMethod + ip + ":" + port + "/" + url;

            XmlElement IDserverInfo = (XmlElement)rootInfo.SelectSingleNode("IDServerInfo");
            // url, ip and port are not reset, so any child missing here keeps the value read from
            // ServerInfo.
            foreach (XmlNode node in IDserverInfo.ChildNodes)
            {
                if (node.Name == "CommunicationUrl")
                    url = node.InnerText;
                if (node.Name == "IPAddress")
                    ip = node.InnerText;
                if (node.Name == "Port")
                    port = node.InnerText;
            }
            this.countUrl = this.visitMethod + ip + ":" + port + "/" + url;
        }

        /// <summary>
        /// 定时轮询网站是否有新增的数据(公告)
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int temp;
            try
            {
                temp = this.QueryLatestId();
            }
            catch (WebException) { return; }
            catch (IOException) { return; }
            catch (FormatException) { return; }
            catch (OverflowException) { return; }
            // lastSavedId only grows, so the window pops up again only when a newer notice id
            // arrives, even after the user has hidden it.
            if (this.lastSavedId < temp)
            {
                this.lastSavedId = temp;
                this.Show();
            }
        }
        /// <summary>
        /// 查询最新数据存储的位置ID
        /// </summary>
        private int QueryLatestId()
        {
            string result = this.SendPost();
            // Expects a reply such as "[42]", which gives 42; any other text makes int.Parse throw,
            // and the timer tick skips that poll.
            return int.Parse(result.Trim('[').Trim(']'));
        }
        private string SendPost()
        {
            // A POST with no body; the count address itself must return the id.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.countUrl);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";

            // Error status codes and connection failures surface as WebException, which the tick
            // handler swallows.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            response.GetResponseStream();

            string result = "";
            System.Text.Encoding encoding = System.Text.Encoding.UTF8;
            Stream streamReceive = response.GetResponseStream();
            StreamReader streamReader = new StreamReader(streamReceive, encoding);
            // Reads the reply in 256-char chunks until Read returns 0 and joins them into one
            // string.
            char[] charArray = new Char[256];
            int read = streamReader.Read(charArray, 0, 256);
            while (read > 0)
            {
                String temp = new String(charArray, 0, read);
                result = result + temp;
                read = streamReader.Read(charArray, 0, 256);
            }
            response.Close();
            return result;
        }

        private void SiteBoard_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closes from application exit or system shutdown go ahead; only user closes are
            // turned into a hide.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns timer1, so disposing it also stops polling.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(494, 268);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SiteBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 268);
            this.Controls.Add(this.webBrowser1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 300);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "SiteBoard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网站公告";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SiteBoard_FormClosing);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
