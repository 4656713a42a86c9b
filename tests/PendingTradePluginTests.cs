using System;
using System.Threading;
using System.Windows.Forms;
using SysFrame;
using SysFrame.Zenvovel.Common.Library.Global;
using TradeClientApp.Zenvovel.ISSUE;
using TradeClientApp.Zenvovel.ISSUE.Library;
using Xunit;

namespace Zenvovel.Tests
{
    /// <summary>
    /// The plug-in "Pending_Trade" (008) as the host joins it (PluginHost.Load, Logon, GetForm(true))
    /// against the stand-in server: it opens the ISSUE trading window (014's MainForm).
    /// Seed trader t001/111111 (firm F001); the ISSUE seed has commodities C001 and C002.
    /// </summary>
    [Collection("Server")]
    public class PendingTradePluginTests
    {
        private PluginHost host = new PluginHost();
        private PendingTradePlugin.TradePlugin plugin;

        public PendingTradePluginTests(ServerFixture server)
        {
            Environment.CurrentDirectory = server.ConfigDir;
            plugin = (PendingTradePlugin.TradePlugin)Array.Find(Program.CreatePlugins(), p => p is PendingTradePlugin.TradePlugin);
        }

        [Fact]
        public void LogonThenGetFormOpensTheTradingWindowWithItsTreeAndTheServersCommodities()
        {
            host.Load(plugin);
            HostForm hostForm = new HostForm(host);
            hostForm.Logon("t001", "111111");
            MainForm mainForm = Assert.IsType<MainForm>(hostForm.Tabs.TabPages[0].Controls[0]);
            hostForm.Show();
            // The window's Load runs once it is shown: it reads the commodity file that the
            // constructor wrote from the server's commodity list.
            for (int i = 0; i < 100 && GlobalPend.dsCommodity == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.Equal("直供交易", hostForm.Tabs.TabPages[0].Text);
            Assert.Equal(new string[] { "买入[F1]", "卖出[F2]", "撤单[F3]", "查询[F4]" },
                new string[] { mainForm.treeView.Nodes[0].Text, mainForm.treeView.Nodes[1].Text, mainForm.treeView.Nodes[2].Text, mainForm.treeView.Nodes[3].Text });
            Assert.Equal(6, mainForm.treeView.Nodes["Query"].Nodes.Count);
            Assert.Equal(2, GlobalPend.dsCommodity.Tables[0].Rows.Count);
            Assert.True(GlobalPend.ht_CommodityInfo.ContainsKey("C001"));
            Assert.Equal("F001", GlobalPend.FirmID);
            hostForm.Close();
        }

        [Fact]
        public void ALoggedOutTradersActionInThePendingOrderMarketGoesToTheOtherPlugins()
        {
            TradePluginTests.Recorder recorder = new TradePluginTests.Recorder();
            host.Load(plugin, recorder);
            string info = string.Empty;
            PendingHQ.MainForm pendForm = (PendingHQ.MainForm)plugin.GetPendForm(new HostForm(host).QuoteForm, false, ref info);
            pendForm.goBuyDetailInfoclick();
            Assert.Equal(new object[] { "PublishEvent" }, recorder.Names.ToArray());
        }

        [Fact]
        public void LogonWithAWrongPasswordIsRefusedWithTheServersMessage()
        {
            host.Load(plugin);
            host.SysLogonInfo.TraderID = "t001";
            host.SysLogonInfo.Password = "999999";
            string info = string.Empty;
            Assert.False(plugin.Logon(ref info));
            Assert.Equal("登陆失败！密码错误！", info);
        }
    }
}
