using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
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
        /// <summary>The window of each logged-on plug-in, by plug-in.</summary>
        private Hashtable windows = new Hashtable();
        /// <summary>The plug-in windows that floated out of their tabs.</summary>
        private ArrayList floated = new ArrayList();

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
            host.HostRequest += delegate(PluginCommunicateInfo info, IPlugin plugin)
            {
                if (info.InfoName == "LockTradeForm")
                {
                    Lock();
                }
                else
                {
                    Float(plugin);
                }
            };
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
        /// Logs the trader in through every enabled plug-in and shows the window each returns; where
        /// the server asks for it, the trader then changes the password.
        /// </summary>
        public void Logon(string traderID, string password)
        {
            host.SysLogonInfo.TraderID = traderID;
            host.SysLogonInfo.Password = password;
            host.SysLogonInfo.VersionInfo = Application.ProductVersion;
            ArrayList loggedOn = new ArrayList();
            foreach (IPlugin plugin in host.PluginList)
            {
                if (!plugin.IsEnable)
                {
                    continue;
                }
                string info = string.Empty;
                if (plugin.Logon(ref info))
                {
                    loggedOn.Add(plugin);
                    windows[plugin] = plugin.GetForm(true, ref info);
                    AddForm(plugin.Text, (Form)windows[plugin]);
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
            if (host.SysLogonInfo.ChgPWD == 1)
            {
                ChangePassword(loggedOn);
            }
        }

        /// <summary>
        /// Asks for the old password and the new one twice, then changes it through each of the
        /// plug-ins that offers it, showing each answer. An empty or unmatched new password is
        /// refused before anything is sent; cancelling leaves the password as it is.
        /// </summary>
        public void ChangePassword(ArrayList plugins)
        {
            PasswordForm passwordForm = new PasswordForm();
            while (passwordForm.ShowDialog() == DialogResult.OK)
            {
                string newPassword = passwordForm.NewPassword.Text;
                if (newPassword.Length == 0 || newPassword != passwordForm.Confirm.Text)
                {
                    MessageBox.Show("新密码不能为空，两次输入须一致！", Text);
                    continue;
                }
                string answers = string.Empty;
                foreach (IPlugin plugin in plugins)
                {
                    string info = string.Empty;
                    bool changed = false;
                    if (plugin is DelayPlugin.IssuePlugin)
                    {
                        changed = ((DelayPlugin.IssuePlugin)plugin).chgPWD(newPassword, passwordForm.OldPassword.Text, ref info);
                    }
                    else if (plugin is TradePlugin.TradePlugin)
                    {
                        changed = ((TradePlugin.TradePlugin)plugin).chgPWD(newPassword, passwordForm.OldPassword.Text, ref info);
                    }
                    else if (plugin is PendingTradePlugin.TradePlugin)
                    {
                        changed = ((PendingTradePlugin.TradePlugin)plugin).chgPWD(null, newPassword, passwordForm.OldPassword.Text, ref info);
                    }
                    if (changed)
                    {
                        host.SysLogonInfo.Password = newPassword;
                    }
                    answers += plugin.Text + ": " + info + Environment.NewLine;
                }
                MessageBox.Show(answers, Text);
                return;
            }
        }

        /// <summary>
        /// Hides the plug-in windows behind the logon dialog until the logged-on trader's password
        /// is given.
        /// </summary>
        public void Lock()
        {
            Tabs.Visible = false;
            foreach (Form form in floated)
            {
                form.Hide();
            }
            LogonForm lockForm = new LogonForm();
            lockForm.Text = "解锁";
            lockForm.TraderID = host.SysLogonInfo.TraderID;
            while (lockForm.ShowDialog() != DialogResult.OK || lockForm.TraderID != host.SysLogonInfo.TraderID
                || lockForm.Password != host.SysLogonInfo.Password)
            {
                if (lockForm.DialogResult == DialogResult.OK)
                {
                    MessageBox.Show("密码错误，请重新输入！", Text);
                }
                lockForm.Password = string.Empty;
            }
            Tabs.Visible = true;
            foreach (Form form in floated)
            {
                form.Show();
            }
        }

        /// <summary>
        /// Lets the plug-in's window float out of its tab as a window of its own, which it stays
        /// until it or the program closes (a closed window is no longer shown again after a lock);
        /// the plug-in then lays it out. Mono leaves the page selected in the tab's place hidden until
        /// it is selected anew, so it is shown.
        /// </summary>
        public void Float(IPlugin plugin)
        {
            Form form = (Form)windows[plugin];
            if (form == null || floated.Contains(form))
            {
                return;
            }
            TabPage page = (TabPage)form.Parent;
            page.Controls.Remove(form);
            Tabs.TabPages.Remove(page);
            if (Tabs.SelectedTab != null)
            {
                Tabs.SelectedTab.Show();
            }
            form.Dock = DockStyle.None;
            form.TopLevel = true;
            MakeOwnWindow(form);
            floated.Add(form);
            form.FormClosed += delegate { floated.Remove(form); };
            form.Show();
        }

        /// <summary>
        /// Under Mono a form that was a child window stays one when it becomes top-level, until its
        /// handle is made anew (setting ShowInTaskbar does that), and Mono runs the form's Load again
        /// for each new handle, which .NET runs once: Load is held back meanwhile. Under .NET
        /// TopLevel alone makes the window its own, and Form has no LoadEvent key.
        /// </summary>
        private static void MakeOwnWindow(Form form)
        {
            FieldInfo loadKey = typeof(Form).GetField("LoadEvent", BindingFlags.NonPublic | BindingFlags.Static);
            if (loadKey == null)
            {
                return;
            }
            object key = loadKey.GetValue(null);
            EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form, null);
            Delegate load = events[key];
            events.RemoveHandler(key, load);
            form.ShowInTaskbar = !form.ShowInTaskbar;
            form.ShowInTaskbar = !form.ShowInTaskbar;
            events.AddHandler(key, load);
            Restack(form);
        }

        /// <summary>
        /// Mono makes each child's window anew after its parent's, above the siblings made before
        /// it, which turns the order of overlapping children over: this stacks them again as their
        /// Controls order says.
        /// </summary>
        private static void Restack(Control control)
        {
            typeof(Control).GetMethod("UpdateChildrenZOrder", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, null);
            foreach (Control child in control.Controls)
            {
                Restack(child);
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
            Controls.AddRange(new Control[] { lbTraderID, tbTraderID, lbPassword, tbPassword });
            AddButtons(this, 72);
        }

        /// <summary>Adds the dialog's 确定 (OK) and 取消 (Cancel) buttons at the height top.</summary>
        public static void AddButtons(Form form, int top)
        {
            Button btOK = new Button();
            btOK.Text = "确定";
            btOK.SetBounds(80, top, 75, 25);
            btOK.DialogResult = DialogResult.OK;
            Button btCancel = new Button();
            btCancel.Text = "取消";
            btCancel.SetBounds(165, top, 75, 25);
            btCancel.DialogResult = DialogResult.Cancel;
            form.Controls.AddRange(new Control[] { btOK, btCancel });
            form.AcceptButton = btOK;
            form.CancelButton = btCancel;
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

    /// <summary>
    /// Asks for the old password and the new one twice.
    /// </summary>
    public class PasswordForm : Form
    {
        public TextBox OldPassword = new TextBox();
        public TextBox NewPassword = new TextBox();
        public TextBox Confirm = new TextBox();

        public PasswordForm()
        {
            Text = "修改密码";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(260, 140);
            string[] labels = { "原密码", "新密码", "确认新密码" };
            TextBox[] boxes = { OldPassword, NewPassword, Confirm };
            for (int i = 0; i < boxes.Length; i++)
            {
                Label label = new Label();
                label.Text = labels[i];
                label.SetBounds(10, 13 + 30 * i, 70, 20);
                boxes[i].SetBounds(80, 10 + 30 * i, 160, 20);
                boxes[i].PasswordChar = '*';
                Controls.AddRange(new Control[] { label, boxes[i] });
            }
            LogonForm.AddButtons(this, 102);
        }
    }
}
