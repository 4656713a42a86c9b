using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using PluginInterface;
using SysFrame.Zenvovel.Common.Library.Global;
using SysFrame.Zenvovel.UI.Forms.PromptForms;

namespace SysFrame
{
    /// <summary>
    /// The host's start: loads the plug-ins, logs the trader in through each and shows their windows.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Arguments: an optional trader ID and password, which fill the logon dialog and log in at once.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Application.EnableVisualStyles();
            PluginHost host = Modules.Plugins;
            host.Load(CreatePlugins());
            HostForm mainForm = new HostForm(host);
            try
            {
                SiteBoard.GetInstance();
            }
            catch (Exception ex)
            {
                mainForm.ShowMessage(ex.Message);
            }
            LogonForm logonForm = new LogonForm();
            if (args.Length >= 2)
            {
                logonForm.TraderID = args[0];
                logonForm.Password = args[1];
            }
            else if (logonForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            mainForm.Logon(logonForm.TraderID, logonForm.Password);
            string otcInfo;
            TradeClientApp.Zenvovel.OTC.TMainForm otcForm = TradeClientApp.Zenvovel.OTC.OtcWindow.Open(logonForm.TraderID, logonForm.Password, out otcInfo);
            mainForm.AddForm("OTC", otcForm);
            mainForm.Tabs.SelectedIndex = mainForm.Tabs.TabCount - 1;
            TradeClientApp.Zenvovel.OTC.OtcWindow.LoadData(otcForm);
            if (otcInfo.Length > 0)
            {
                mainForm.ShowMessage("OTC: " + otcInfo);
            }
            Application.Run(mainForm);
        }

        /// <summary>
        /// The plug-ins of this program; Pending_Trade gets its settings file (SettingConfigName) as a
        /// table of sections, each a table of keys and values.
        /// </summary>
        public static IPlugin[] CreatePlugins()
        {
            PendingTradePlugin.TradePlugin pendingTrade = new PendingTradePlugin.TradePlugin();
            XmlDocument settings = new XmlDocument();
            settings.Load(pendingTrade.SettingConfigName);
            foreach (XmlNode section in settings.DocumentElement.ChildNodes)
            {
                Hashtable keys = new Hashtable();
                foreach (XmlNode key in section.ChildNodes)
                {
                    keys[key.Name] = key.InnerText;
                }
                pendingTrade.HashConfigSettings[section.Name] = keys;
            }
            return new IPlugin[] { new DelayPlugin.IssuePlugin(), new TradePlugin.TradePlugin(), pendingTrade };
        }
    }

    /// <summary>
    /// The host's main window: one tab for each plug-in window, a status line for the plug-ins' messages.
    /// </summary>
    public class HostForm : Form
    {
        private PluginHost host;
        public TabControl Tabs = new TabControl();
        public StatusStrip Status = new StatusStrip();
        /// <summary>
        /// The quote window that the pending-order market shows on its all-commodities tab (the
        /// quote plug-in's window is missing: QuoteForm stands in for it).
        /// </summary>
        public QuoteForm QuoteForm;

        public HostForm(PluginHost host)
        {
            this.host = host;
            QuoteForm = new QuoteForm(host);
            Text = "SysFrame";
            Icon = host.SystemIcon;
            Size = new System.Drawing.Size(1024, 700);
            Tabs.Dock = DockStyle.Fill;
            Controls.Add(Tabs);
            Controls.Add(Status);
            FormClosed += delegate
            {
                foreach (IPlugin plugin in host.PluginList)
                {
                    plugin.Dispose();
                }
            };
        }

        public void ShowMessage(string message)
        {
            Status.Items.Add(message);
        }

        /// <summary>
        /// Logs the trader in through every enabled plug-in and shows the window each returns.
        /// </summary>
        public void Logon(string traderID, string password)
        {
            host.SysLogonInfo.TraderID = traderID;
            host.SysLogonInfo.Password = password;
            host.SysLogonInfo.VersionInfo = Application.ProductVersion;
            foreach (IPlugin plugin in host.PluginList)
            {
                if (!plugin.IsEnable)
                {
                    continue;
                }
                string info = string.Empty;
                if (plugin.Logon(ref info))
                {
                    AddForm(plugin.Text, plugin.GetForm(true, ref info));
                    PendingTradePlugin.TradePlugin pendingPlugin = plugin as PendingTradePlugin.TradePlugin;
                    if (pendingPlugin != null)
                    {
                        AddForm("挂单行情", pendingPlugin.GetPendForm(QuoteForm, true, ref info));
                    }
                }
                if (info.Length > 0)
                {
                    ShowMessage(plugin.Text + ": " + info);
                }
            }
        }

        public void AddForm(string text, Form form)
        {
            if (form == null)
            {
                return;
            }
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            TabPage page = new TabPage(text);
            page.Controls.Add(form);
            Tabs.TabPages.Add(page);
            form.Show();
        }
    }

    /// <summary>
    /// Asks for the trader ID and password.
    /// </summary>
    public class LogonForm : Form
    {
        private TextBox tbTraderID = new TextBox();
        private TextBox tbPassword = new TextBox();

        public LogonForm()
        {
            Text = "登录";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(260, 110);
            tbTraderID.SetBounds(80, 10, 160, 20);
            tbPassword.SetBounds(80, 40, 160, 20);
            tbPassword.PasswordChar = '*';
            Label lbTraderID = new Label();
            lbTraderID.Text = "交易员";
            lbTraderID.SetBounds(10, 13, 70, 20);
            Label lbPassword = new Label();
            lbPassword.Text = "密码";
            lbPassword.SetBounds(10, 43, 70, 20);
            Button btOK = new Button();
            btOK.Text = "登录";
            btOK.SetBounds(80, 72, 75, 25);
            btOK.DialogResult = DialogResult.OK;
            Button btCancel = new Button();
            btCancel.Text = "取消";
            btCancel.SetBounds(165, 72, 75, 25);
            btCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lbTraderID, tbTraderID, lbPassword, tbPassword, btOK, btCancel });
            AcceptButton = btOK;
            CancelButton = btCancel;
        }

        public string TraderID
        {
            get { return tbTraderID.Text; }
            set { tbTraderID.Text = value; }
        }

        public string Password
        {
            get { return tbPassword.Text; }
            set { tbPassword.Text = value; }
        }
    }
}
