/*
 * Drives the plug-in host window against the server shared by the "Server" collection. It covers
 * logon per plug-in with refusals shown in the status strip, locking and unlocking with the
 * trader's password, floating the issue window out of its tab, a forced password change passed to
 * each plug-in, logoff on close, and a missing configuration section. Modal dialogs are worked by
 * WithDialogs, whose timer hands each open dialog the next step in turn while the action is
 * blocked in that dialog's loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PluginInterface;
using SysFrame;
using SysFrame.Zenvovel.Common.Library.Global;
using Xunit;

namespace Zenvovel.Tests
{
    [Collection("Server")]
    public class HostTests
    {
        private ServerFixture server;

        public HostTests(ServerFixture server)
        {
            this.server = server;
            // Set for each test so the host, the plug-ins and Configuration resolve their relative
            // configuration paths inside the fixture's folder.
            System.Environment.CurrentDirectory = server.ConfigDir;
        }

        [Fact]
        public void LogonShowsEachLoggedInPluginsWindowInATabAndReportsARefusal()
        {
            PluginHost host = new PluginHost();
            // Loaded on its own here, so the only possible tab is this plug-in's window.
            host.Load(new DelayPlugin.IssuePlugin());
            HostForm form = new HostForm(host);
            // A wrong password: the plug-in refuses, no tab is added, and the refusal appears in
            // the status strip after the plug-in's name.
            form.Logon("t001", "999999");
            Assert.Empty(form.Tabs.TabPages);
            Assert.Equal("发行申购: 密码错误！", form.Status.Items[0].Text);

            // The same form accepts a second attempt, after which the plug-in's BrowseForm sits in
            // the first tab.
            form.Logon("t001", "111111");
            Assert.Equal("发行申购", form.Tabs.TabPages[0].Text);
            Assert.IsType<BrowseForm>(form.Tabs.TabPages[0].Controls[0]);
        }

        /// <summary>The host and its plug-ins as Program.Main joins them, logged on as the trader.</summary>
        private static HostForm Start(string traderID, string password)
        {
            PluginHost host = new PluginHost();
            host.Load(Program.CreatePlugins());
            HostForm form = new HostForm(host);
            form.Show();
            form.Logon(traderID, password);
            return form;
        }

        private static Form Window(HostForm form, string tab)
        {
            // The window is the first control of the tab page whose text matches; First throws
            // when no such tab exists.
            return (Form)form.Tabs.TabPages.Cast<TabPage>().First(page => page.Text == tab).Controls[0];
        }

        /// <summary>
        /// Runs the action while a timer works the modal dialogs it opens: each in turn gets the next
        /// step, which closes it by setting its DialogResult. Returns the texts of the message boxes.
        /// </summary>
        internal static List<string> WithDialogs(Action action, params Action<Form>[] steps)
        {
            List<string> messages = new List<string>();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            // Remembers the dialog just handed a step, so a form that is still visible is not
            // worked twice before it closes.
            Form last = null;
            // A WinForms timer ticks on the UI thread through the message loop, so it still fires
            // while action() is inside a modal dialog's loop.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // A dialog shown again is the same form: it is next once it was seen closed.
                if (last != null && !last.Visible)
                {
                    last = null;
                }
                // Picks the most recently opened modal, visible form other than the one just
                // worked.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f != last);
                if (dialog != null && queue.Count > 0)
                {
                    // A message box is recognised by its type name. Its text is read by joining
                    // every private string field, so callers match it with Contains rather than
                    // equality.
                    if (dialog.GetType().Name.Contains("MessageBox"))
                    {
                        messages.Add(string.Join(" ", dialog.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(dialog))));
                    }
                    last = dialog;
                    // The step has to close the dialog, as Answer does, or the action never
                    // returns.
                    queue.Dequeue()(dialog);
                }
            };
            timer.Start();
            action();
            timer.Stop();
            // Every step must have been used; a dialog that was expected but never opened fails
            // the test here.
            Assert.Empty(queue);
            return messages;
        }

        internal static void Answer(Form dialog)
        {
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            dialog.DialogResult = DialogResult.OK;
        }

        [Fact]
        public void LockHidesThePluginWindowsUntilTheTradersPassword()
        {
            HostForm form = Start("t001", "111111");
            ToolStripItem lockButton = ((TradeClientApp.MainForm)Window(form, "远期交易")).toolStrip.Items.Cast<ToolStripItem>().First(item => item.Text == "锁定");
            // Three dialogs in order: the lock's logon form given a wrong password, the error
            // message box, then the logon form again given the right password. The tabs stay
            // hidden throughout.
            List<string> messages = WithDialogs(lockButton.PerformClick,
                dialog => { Assert.False(form.Tabs.Visible); ((LogonForm)dialog).Password = "000000"; Answer(dialog); },
                Answer,
                dialog => { Assert.False(form.Tabs.Visible); ((LogonForm)dialog).Password = "111111"; Answer(dialog); });
            Assert.Contains("密码错误，请重新输入！", messages[0]);
            // The tabs come back only after the right password.
            Assert.True(form.Tabs.Visible);
            form.Close();
        }

        [Fact]
        public void ReturnFloatsTheIssueWindowOutOfItsTabAtItsFullLayoutUntilItIsClosed()
        {
            HostForm form = Start("t001", "111111");
            Form window = Window(form, "直供交易");
            // The window's tab page is selected before its Return item is clicked.
            form.Tabs.SelectedTab = (TabPage)window.Parent;
            ((ToolStripItem)window.GetType().GetField("TsmReturn", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window)).PerformClick();
            // After Return the window has left the host's tabs and is a visible top-level form
            // with no parent, at 958 by 603.
            Assert.DoesNotContain(form.Tabs.TabPages.Cast<TabPage>(), page => page.Text == "直供交易");
            Assert.True(window.TopLevel);
            Assert.Null(window.Parent);
            Assert.True(window.Visible);
            Assert.Equal(new System.Drawing.Size(958, 603), window.Size);
            // The host shows the page now selected, and the window's cancel buttons stay above its tab strip.
            Assert.True(form.Tabs.SelectedTab.Visible);
            // tabMain is reached through the private treeNodeChange field. StackPlace gives the
            // higher number to the child drawn above, so panel3 must be stacked over the tab
            // strip.
            Control tabMain = ((TradeClientApp.Zenvovel.ISSUE.MyControl.TreeNodeChange)window.GetType().GetField("treeNodeChange", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window)).tabMain;
            Assert.True(StackPlace(tabMain.Controls["panel3"]) > StackPlace(tabMain.Controls["tabControlEx1"]));
            // Closed, the window no longer comes back after a lock.
            window.Close();
            ToolStripItem lockButton = ((TradeClientApp.MainForm)Window(form, "远期交易")).toolStrip.Items.Cast<ToolStripItem>().First(item => item.Text == "锁定");
            // Only one dialog, the lock's logon form, is expected; the closed window is not shown
            // again, and the tabs return once the password is given.
            WithDialogs(lockButton.PerformClick, dialog => { ((LogonForm)dialog).Password = "111111"; Answer(dialog); });
            Assert.True(form.Tabs.Visible);
            form.Close();
        }

        /// <summary>
        /// XQueryTree returns a window's children in stacking order, bottom-most first, as a count
        /// and a pointer to an array of window IDs.
        /// </summary>
        [DllImport("libX11.so.6")]
        private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);

        /// <summary>The place of the control's X window among its siblings', counted from the bottom.</summary>
        private static int StackPlace(Control control)
        {
            Assembly forms = typeof(Control).Assembly;
            // Hwnd and XplatUIX11 are internal types of the WinForms assembly, reached by
            // reflection: WholeWindow is the control's outer X window, and DisplayHandle is the
            // open X display.
            Type hwnd = forms.GetType("System.Windows.Forms.Hwnd");
            IntPtr whole = (IntPtr)hwnd.GetProperty("WholeWindow").GetValue(hwnd.GetMethod("ObjectFromHandle").Invoke(null, new object[] { control.Handle }));
            IntPtr display = (IntPtr)forms.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            IntPtr root, parent, children;
            int count;
            XQueryTree(display, control.Parent.Handle, out root, out parent, out children, out count);
            // Each array entry is one pointer wide. The index of the entry matching the control's
            // outer window is its place, and First throws if the window is not among the parent's
            // children.
            return Enumerable.Range(0, count).First(i => Marshal.ReadIntPtr(children, i * IntPtr.Size) == whole);
        }

        [Fact]
        public void TheTraderAskedToChangeThePasswordChangesItThroughEachPlugin()
        {
            HostForm form = null;
            // Logon itself opens the dialogs, so Start runs inside WithDialogs for t002. The steps
            // are: a mismatched confirmation, close the warning, correct the confirmation, close
            // the success message.
            List<string> messages = WithDialogs(() => form = Start("t002", "222222"),
                dialog => { PasswordForm pwd = (PasswordForm)dialog; pwd.OldPassword.Text = "222222"; pwd.NewPassword.Text = "555555"; pwd.Confirm.Text = "555556"; Answer(dialog); },
                Answer,
                dialog => { ((PasswordForm)dialog).Confirm.Text = "555555"; Answer(dialog); },
                Answer);
            Assert.Contains("两次输入须一致", messages[0]);
            // Split gives one more piece than there are matches, so the success text must appear
            // exactly three times in the second message, once for each plug-in that changed the
            // password.
            Assert.Equal(3, messages[1].Split(new[] { "密码修改信息：成功！" }, StringSplitOptions.None).Length - 1);
            form.Close();

            // A fresh host checks that the server kept the change: the old password now fails and
            // the new one logs on.
            PluginHost host = new PluginHost();
            host.Load(new DelayPlugin.IssuePlugin());
            HostForm other = new HostForm(host);
            other.Logon("t002", "222222");
            Assert.Empty(other.Tabs.TabPages);
            other.Logon("t002", "555555");
            Assert.Equal("发行申购", other.Tabs.TabPages[0].Text);
        }

        [Fact]
        public void ClosingTheHostLogsEachPluginOff()
        {
            // The day's log is read only past the length it had before the test, so entries from
            // earlier runs don't count.
            string log = Path.Combine("Log", DateTime.Now.ToString("yyyyMMdd") + ".log");
            long start = File.Exists(log) ? new FileInfo(log).Length : 0;
            Start("t003", "333333").Close();
            // Closing the host must write no 注销 entry to the log.
            Assert.DoesNotContain("注销", File.ReadAllText(log).Substring((int)start));
            HttpTrade.Zenvovel.MEBS.Lib.TradeLibrary library = new HttpTrade.Zenvovel.MEBS.Lib.TradeLibrary();
            library.CommunicationUrl = server.Url("tradeweb/httpXmlServlet");
            // After the host has closed, CheckUser for t003 is expected to return -201, which this
            // test takes as t003 being logged off.
            Assert.Equal(-201, library.CheckUser("t003").RetCode);
        }

        [Fact]
        public void ConfigurationGivesNullForAMissingSection()
        {
            Configuration conf = new Configuration();
            // The fixture's configuration has a Systems section with CurServer "0"; an unknown
            // section gives null instead of throwing.
            Assert.Equal("0", conf.getSection("Systems")["CurServer"]);
            Assert.Null(conf.getSection("NoSuchSection"));
        }
    }
}
