/*
 * Runs the Trade plug-in inside a host window against a local trade server process, one per test,
 * started from a seed file with extra futures records and a config folder that names it. The
 * constructor starts the server, edits the config, loads the plug-in and a recording plug-in into
 * the host, logs on and keeps the plug-in's window. The tests drive that window through its grids,
 * key handler, toolbar and host messages. Rows pumps window messages until a grid's row count
 * matches, since the queries fill the grids from pool threads.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PluginInterface;
using SysFrame;
using SysFrame.Zenvovel.Common.Library.Global;
using Xunit;

namespace Zenvovel.Tests
{
    /// <summary>
    /// The Trade plug-in (016) in the host: its window TradeClientApp.MainForm with 010's panels,
    /// against the stand-in server.
    /// </summary>
    [Collection("Server")]
    public class TradePluginTests : IDisposable
    {
        /// <summary>Records of the firm F002 (trader t003) for the three queries, added to the seed.</summary>
        private const string FuturesSeed =
            "<Delivery firm='F002' commodity='C001' pair='P0001' buySell='1' price='5500' qty='10' payment='55000' state='已配对' date='2026-12-10' />" +
            "<Delivery firm='F002' commodity='C002' pair='P0002' buySell='2' price='4200' qty='5' payment='21000' state='已配对' date='2026-12-11' />" +
            "<Delivery firm='F001' commodity='C001' pair='P0003' buySell='2' price='5500' qty='10' payment='55000' state='已配对' date='2026-12-10' />" +
            "<Report firm='F002' id='D0001' commodity='C001' buySell='1' price='5550' qty='4' state='已申报' time='2026-12-12 10:00:00' />" +
            "<Warehouse firm='F002' id='W001' commodity='白糖' number='CD0001' name='一号仓库' qty='20' state='有效' date='2026-12-01' />";

        /// <summary>
        /// Server process owned by this test instance and killed in Dispose.
        /// </summary>
        private Process server;
        private PluginHost host = new PluginHost();
        private HostForm hostForm;
        /// <summary>
        /// Loaded into the host after the Trade plug-in, so it receives what the host passes on to
        /// other plug-ins.
        /// </summary>
        private Recorder recorder = new Recorder();
        /// <summary>
        /// The plug-in's window, taken from the host's first tab after logon.
        /// </summary>
        private TradeClientApp.MainForm mainForm;

        /// <summary>
        /// A stand-in server of its own (the seed with FuturesSeed) and a config folder naming it
        /// (Config.xml's Trade section with the panels' column keys); then the host logs t003 in.
        /// </summary>
        public TradePluginTests()
        {
            // A fresh port lets each test instance run its own server with its own seed file.
            int port = ServerFixture.FreePort();
            string dir = ServerFixture.WriteConfig(port);
            string seed = Path.Combine(dir, "seed.xml");
            // The extra records go in just before the closing Seed tag, so they sit inside the
            // root element with the base records.
            File.WriteAllText(seed, File.ReadAllText(Path.Combine(ServerFixture.Root, "stubs", "TradeServer", "seed.xml")).Replace("</Seed>", FuturesSeed + "</Seed>"));
            server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(ServerFixture.Root, "bin", "TradeServer.exe") + "\" " + port + " \"" + seed + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server writes its first output line, so the logon below runs only
            // after the server has produced output.
            server.StandardOutput.ReadLine();
            // Empty elements for the three panels are added inside the Trade section, just before
            // its closing tag.
            File.WriteAllText(Path.Combine(dir, "Config.xml"), File.ReadAllText(Path.Combine(dir, "Config.xml")).Replace("</Trade>",
                "<DeliveryInfoName/><DeliveryInfoItems/><ReportInfoName/><ReportInfoItems/><WarehouseInfoName/><WarehouseInfoItems/></Trade>"));
            // Relative paths used after this point resolve against the new config folder.
            Environment.CurrentDirectory = dir;

            // The Trade plug-in is loaded first, which the tests rely on when they read
            // PluginList[0].
            host.Load(new TradePlugin.TradePlugin(), recorder);
            hostForm = new HostForm(host);
            hostForm.Logon("t003", "333333");
            hostForm.Show();
            // The window is the first control of the first tab page; this cast fails if the host
            // puts anything else there.
            mainForm = (TradeClientApp.MainForm)hostForm.Tabs.TabPages[0].Controls[0];
        }

        public void Dispose()
        {
            // The window is closed before the server is killed.
            hostForm.Close();
            server.Kill();
        }

        /// <summary>Pumps the window's messages until the grid shows count rows (the queries run on pool threads).</summary>
        private DataGridView Rows(string gridName, int count)
        {
            DataGridView grid = (DataGridView)mainForm.Controls.Find(gridName, true)[0];
            // At most 100 rounds of 50 ms, about five seconds. After that the grid is returned
            // anyway, and the caller's assertion reports the wrong count.
            for (int i = 0; i < 100 && grid.Rows.Count != count; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return grid;
        }

        [Fact]
        public void LogonOpensTheWindowWhosePanelsShowTheFirmsRecords()
        {
            foreach (string name in new[] { "DeliveryInfo", "ReportInfo", "WarehouseInfo" })
            {
                Assert.Single(mainForm.Controls.Find(name, true));
            }
            // F002's two deliveries and the totals row; F001's delivery is not shown.
            DataGridView grid = Rows("dgDeliveryInfo", 3);
            Assert.Equal(new object[] { "C001", "C002", "合计" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CommodityID"].Value));
            Assert.Equal("买入", grid.Rows[0].Cells["B_S"].Value);
            // The totals row sums F002's quantities: 10 + 5 = 15.
            Assert.Equal(15, grid.Rows[2].Cells["Number"].Value);

            // The private key handler is called through reflection with F12, as if the key had
            // been pressed on the window.
            mainForm.GetType().GetMethod("MainForm_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(mainForm, new object[] { mainForm, new KeyEventArgs(Keys.F12) });
            Assert.Equal("W001", Rows("dgWarehouseInfo", 1).Rows[0].Cells["WarehouseID"].Value);
        }

        [Fact]
        public void WrongPasswordIsRefusedAndDisposeLogsOff()
        {
            // The Trade plug-in, loaded first in the constructor.
            TradePlugin.TradePlugin plugin = (TradePlugin.TradePlugin)host.PluginList[0];
            string info = string.Empty;
            // Logon reads the password from the host's shared logon info, so changing it here
            // makes the next call fail.
            host.SysLogonInfo.Password = "000000";
            Assert.False(plugin.Logon(ref info));
            Assert.Equal("登陆失败！密码错误！", info);
            // Password change through the plug-in, passing the logon password "333333" as the
            // second argument.
            Assert.True(plugin.chgPWD("123456", "333333", ref info));
            plugin.Dispose();
            Assert.True(mainForm.IsDisposed);
            // After Dispose the test expects this return code from the library's user check for
            // t003.
            Assert.Equal(-201, ((HttpTrade.Zenvovel.MEBS.Lib.TradeLibrary)FuturesTrade.Zenvovel.Library.Global.TradeLibrary).CheckUser("t003").RetCode);
        }

        [Fact]
        public void QuoteMessagesSelectTheCommodityInThePanelFilter()
        {
            // Waits for the initial load, so the filter changes below start from the three-row
            // grid.
            Rows("dgDeliveryInfo", 3);
            host.Feedback(new PluginCommunicateInfo { InfoName = "HQSelCommodity", InfoType = PluginInfoType.Data, InfoContent = "<ZENVOVEL><COMMODITYID>C002</COMMODITYID></ZENVOVEL>" }, recorder);
            Assert.Equal("P0002", Rows("dgDeliveryInfo", 1).Rows[0].Cells["PairID"].Value);
            // This message uses a different name and tag case from HQSelCommodity, and it still
            // narrows the grid, this time to C001's pair.
            host.Feedback(new PluginCommunicateInfo { InfoName = "ISSUE_HQCommodityMessage", InfoType = PluginInfoType.Data, InfoContent = "<ZENVOVEL><CommodityID>C001</CommodityID></ZENVOVEL>" }, recorder);
            Assert.Equal("P0001", Rows("dgDeliveryInfo", 1).Rows[0].Cells["PairID"].Value);
            // The filter stays in the shared query operation: back to all for the next window.
            host.Feedback(new PluginCommunicateInfo { InfoName = "HQSelCommodity", InfoType = PluginInfoType.Data, InfoContent = "<ZENVOVEL><COMMODITYID>全部</COMMODITYID></ZENVOVEL>" }, recorder);
        }

        [Fact]
        public void ToolbarButtonsReachTheHostAndChangeServerGivesTheWindowTheNewLibrary()
        {
            // Kept so the final assertion can show the library object was replaced.
            object library = FuturesTrade.Zenvovel.Library.Global.TradeLibrary;
            // 锁定 locks the host: its dialog takes the logon password; the chart requests go on to the other plug-ins.
            HostTests.WithDialogs(() =>
            {
                foreach (ToolStripItem item in mainForm.toolStrip.Items)
                {
                    // Every toolbar item is clicked in order, and any dialog it opens goes to the
                    // handler below.
                    item.PerformClick();
                }
            }, dialog => { ((LogonForm)dialog).Password = "333333"; HostTests.Answer(dialog); });
            // Only these two message names reach the recorder, in this order.
            Assert.Equal(new[] { "KLineEvent", "MinLineEvent" }, recorder.Names.ToArray());
            Assert.NotSame(library, FuturesTrade.Zenvovel.Library.Global.TradeLibrary);
        }

        /// <summary>A second plug-in in the host that records the messages the host hands it.</summary>
        internal class Recorder : IPlugin
        {
            /// <summary>
            /// Message names in the order AcceptInfo receives them.
            /// </summary>
            public ArrayList Names = new ArrayList();
            public string Description { get { return ""; } }
            public string Author { get { return ""; } }
            public IPluginHost Host { get; set; }
            public int PluginNO { get { return 9; } }
            public string Name { get { return "Recorder"; } }
            public string ConfigFileName { get { return "Recorder.xml"; } }
            public string Version { get { return ""; } }
            public string Text { get { return ""; } }
            public bool IsEnable { get { return false; } }
            public bool IsNeedLoad { get { return false; } }
            public DisplayTypes DisplayType { get { return DisplayTypes.MENU; } }
            public string IpAddress { get { return ""; } }
            public int Port { get { return 0; } }
            public string CommunicationUrl { get { return ""; } }
            public void Initialize() { }
            public bool Logon(ref string info) { return false; }
            public Form GetForm(bool isLoad, ref string info) { return null; }
            /// <summary>
            /// The only member with behaviour; the others return fixed values.
            /// </summary>
            public void AcceptInfo(PluginCommunicateInfo info, IPlugin plugin) { Names.Add(info.InfoName); }
            public void Dispose() { }
        }
    }
}
