/*
 * Opens the ISSUE trading window in a HostForm logged on as t001 and checks its lock screen, its
 * two layouts, and the code and name lookup of the order entry. The constructor loads the
 * pending-trade plug-in, logs on, shows the form and pumps messages until the commodity data is
 * loaded. Controls are reached by private field name. Clicks and keys go through the calls the
 * message loop would make, so the window's own handlers run without real input.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SysFrame;
using SysFrame.Zenvovel.Common.Library.Global;
using TradeClientApp.Zenvovel.ISSUE;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.MyControl;
using Xunit;

namespace Zenvovel.Tests
{
    /// <summary>
    /// The ISSUE trading window's own lock screen and layouts (014's MainForm as 008 opens it for
    /// t001/111111 in the host's tab), against a stand-in server of this class's own.
    /// </summary>
    public class IssueWindowTests : IClassFixture<ServerFixture>, IDisposable
    {
        private HostForm hostForm;
        private MainForm mainForm;

        public IssueWindowTests(ServerFixture server)
        {
            Environment.CurrentDirectory = server.ConfigDir;
            // GlobalPend is static and may still hold another window's commodities, so it is
            // cleared and the loop below waits for this window to load them again.
            GlobalPend.dsCommodity = null;
            PluginHost host = new PluginHost();
            host.Load(Array.Find(Program.CreatePlugins(), p => p is PendingTradePlugin.TradePlugin));
            hostForm = new HostForm(host);
            hostForm.Logon("t001", "111111");
            mainForm = (MainForm)hostForm.Tabs.TabPages[0].Controls[0];
            hostForm.Show();
            // At most 200 rounds of 50 ms. No assertion follows, so a load that never finishes
            // shows up only in the tests.
            for (int i = 0; i < 200 && GlobalPend.dsCommodity == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            hostForm.Close();
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private void Click(string item)
        {
            // Ten rounds of 20 ms let the item's handler and the layout it starts finish before
            // the caller asserts.
            Field<ToolStripItem>(mainForm, item).PerformClick();
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Types the text into the box and presses Enter.</summary>
        private static void Type(TextBox box, string text)
        {
            box.Text = text;
            // OnKeyDown is protected on Control, so it is invoked through reflection to raise
            // KeyDown with Enter, the way the box's handler sees a keypress.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
            Application.DoEvents();
        }

        /// <summary>Presses the key in the focused box as the message loop hands it on (ProcessCmdKey first).</summary>
        private static void Press(Control box, Keys key)
        {
            // 0x100 is WM_KEYDOWN. PreProcessMessage routes it through ProcessCmdKey and
            // dialog-key handling before the control's own key handling.
            Message msg = Message.Create(box.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            box.PreProcessMessage(ref msg);
            Application.DoEvents();
        }

        [Fact]
        public void LockShowsThePasswordPanelInTheMiddleAndOnlyTheLogonPasswordUnlocks()
        {
            // 锁定 first asks the host to lock (its dialog takes the logon password), then locks the window.
            HostTests.WithDialogs(() => Click("TsmLock"), dialog => { ((LogonForm)dialog).Password = "111111"; HostTests.Answer(dialog); });
            LockControl lockControl = Field<LockControl>(mainForm, "lockControl");
            Panel panelLock = lockControl.panelLock;
            // The lock control fills the client area, and comparing centres shows the password
            // panel sits in its middle.
            Assert.Equal(mainForm.ClientSize, lockControl.Size);
            Assert.Equal(new Point(lockControl.Width / 2, lockControl.Height / 2), new Point(panelLock.Left + panelLock.Width / 2, panelLock.Top + panelLock.Height / 2));
            TextBox tbPassword = Field<TextBox>(lockControl, "tbPassword");
            Assert.Same(tbPassword, lockControl.ActiveControl);
            // A wrong password leaves the lock shown and sets the message; only the logon password
            // hides it again.
            Type(tbPassword, "999999");
            Assert.Equal("密码错误，请重新输入！", Field<Label>(lockControl, "lbMessage").Text);
            Assert.True(lockControl.Visible);
            Type(tbPassword, "111111");
            Assert.False(lockControl.Visible);
            Assert.True(Field<Panel>(mainForm, "panelMain").Visible);
        }

        [Fact]
        public void ReturnShowsTheOrderEntryAboveTheTabsAndSimpBringsBackTheCompactLayout()
        {
            TreeNodeChange pages = Field<TreeNodeChange>(mainForm, "treeNodeChange");
            // The order entry keeps its height when the return layout moves it above the tabs.
            int height = pages.orderInfo.Height;
            Click("TsmReturn");
            Assert.True(pages.orderInfo.Visible);
            Assert.Equal(height, pages.orderInfo.Height);
            // In the return layout panelTab starts right where panelOrder ends. In the simple
            // layout panelTab moves to the right of panelOrder, at the top.
            Assert.True(pages.panelOrder.Height >= pages.orderInfo.Bottom);
            Assert.Equal(pages.panelOrder.Bottom, pages.panelTab.Top);
            Assert.True(pages.panelTab.Controls.Contains(pages.tabMain));
            Click("TsmSimp");
            Assert.True(pages.panelOrder.Width >= pages.orderInfo.Right);
            Assert.Equal(pages.panelOrder.Right, pages.panelTab.Left);
            Assert.Equal(0, pages.panelTab.Top);
        }

        [Fact]
        public void EnterInACodeOrNameBoxPicksTheHighlightedMatch()
        {
            OrderInfo orderInfo = Field<TreeNodeChange>(mainForm, "treeNodeChange").orderInfo;
            ListBox lbmain = Field<ListBox>(orderInfo, "lbmain");
            ComboBox code = Field<ComboBox>(orderInfo, "cobComCodeB");
            ComboBox name = Field<ComboBox>(orderInfo, "cobComNameB");
            ToolStripStatusLabel info = Field<ToolStripStatusLabel>(mainForm, "info");
            // Activates the host form first, so Focus can take effect on the combo boxes.
            hostForm.Activate();
            Application.DoEvents();
            // Typed text that is no item yet lists the matches, the first highlighted.
            code.Focus();
            code.Text = "C00";
            Application.DoEvents();
            Assert.True(lbmain.Visible);
            // Down moves the highlight from C001, the first match of C00, to the next one, so
            // Return picks C002 and the status line shows its name and price range.
            Press(code, Keys.Down);
            Press(code, Keys.Return);
            Assert.Equal("C002", code.Text);
            Assert.Equal("信息提示：商品名称:大豆  价格区间:3780 – 4620", info.Text);
            // The name lookup is checked on the Sell page.
            mainForm.treeView.SelectedNode = mainForm.treeView.Nodes["Sell"];
            Application.DoEvents();
            name.Focus();
            name.Text = "白";
            Application.DoEvents();
            Assert.True(lbmain.Visible);
            // Return with no move takes the first match. Picking by name also fills the code box
            // and hides the match list.
            Press(name, Keys.Return);
            Assert.Equal("白糖", name.Text);
            Assert.Equal("C001", code.Text);
            Assert.False(lbmain.Visible);
            Assert.Equal("信息提示：商品名称:白糖  价格区间:5040 – 6160", info.Text);
        }
    }
}
