/*
 * Opens the ISSUE trading window in a HostForm logged on as t003 and checks its query pages, lower
 * tabs, settings dialog, host messages and the shared operation manager against this class's own
 * server fixture. The constructor loads the pending-trade plug-in, logs on, shows the form and
 * pumps messages until the commodity data is loaded. On the first instance only, it places the
 * orders that later tests look up by the static numbers B, C, F and G, with a second TradeLibrary
 * trading as t001. Controls and handlers are reached by private names through reflection, and
 * every wait pumps the message loop, because the window fills its grids through it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HttpTrade.Zenvovel.ISSUE.Lib;
using PluginInterface;
using SysFrame;
using SysFrame.Zenvovel.Common.Library.Global;
using ToolsLibrary.Notifier;
using TradeClientApp.Zenvovel.ISSUE;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.MyControl;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using Xunit;

namespace Zenvovel.Tests
{
    /// <summary>
    /// The query jobs of the ISSUE trading window (014's MainForm as 008 opens it for t003, firm
    /// F002) against a stand-in server of this class's own. Once per class, t001 (firm F001, holds
    /// 10 C001) and t003 trade: t003 takes t001's listed sell (order B, taken fill), lists a sell that
    /// t001 takes (order C, listed fill), takes a second listed sell of t001 (order F, holding 10
    /// C001), and lists a buy of C002 that stays open (order G).
    /// </summary>
    public class IssueQueryTests : IClassFixture<ServerFixture>, IDisposable
    {
        /// <summary>
        /// Static so the trades happen once per class: xUnit constructs a new instance for each
        /// test, and B stays 0 only until the first constructor fills all four.
        /// </summary>
        private static long B, C, F, G;
        private PluginHost host = new PluginHost();
        private HostForm hostForm;
        private MainForm mainForm;

        public IssueQueryTests(ServerFixture server)
        {
            Environment.CurrentDirectory = server.ConfigDir;
            // GlobalPend is static and may hold another window's data, so this is cleared and the
            // wait below sees this window load it again.
            GlobalPend.dsCommodity = null;
            // Picks the TradePlugin out of the plug-ins the program creates; its logged-on window
            // is the MainForm the tests drive.
            host.Load(Array.Find(Program.CreatePlugins(), p => p is PendingTradePlugin.TradePlugin));
            hostForm = new HostForm(host);
            hostForm.Logon("t003", "333333");
            // After logon the window sits as the only control of the host's first tab.
            mainForm = (MainForm)hostForm.Tabs.TabPages[0].Controls[0];
            hostForm.Show();
            Wait(() => GlobalPend.dsCommodity != null);
            if (B == 0)
            {
                // t001 trades through a library and session of its own on the issue URL, apart
                // from the window's library that t003 uses.
                TradeLibrary t001 = new TradeLibrary();
                t001.CommunicationUrl = server.Url("issue");
                t001.Initialize();
                t001.Logon(new LogonRequestVO { UserID = "t001", Password = "111111", LogonType = "pc" });
                // The inner call lists t001's sell (buySell 2) of 10 C001 at 5600 with pendingNo
                // 0. Its order number becomes t003's pendingNo, so t003's buy (buySell 1, price 0)
                // takes that listing as order B.
                B = Order("t003", "C001", 1, 0, Order(t001, "t001", "C001", 2, 5600, 0));
                C = Order("t003", "C001", 2, 5700, 0);
                // t001's buy carries pendingNo C, so it takes t003's listed sell and C gets its
                // listed fill.
                Order(t001, "t001", "C001", 1, 0, C);
                F = Order("t003", "C001", 1, 0, Order(t001, "t001", "C001", 2, 5650, 0));
                // Nobody takes G, so it stays open and is the only C002 order.
                G = Order("t003", "C002", 1, 4000, 0);
                t001.Logoff("t001");
                // The fill notices are taken here, so no later poll of the window marks its pages stale.
                GlobalPend.TradeLibrary.GetSysTime(new SysTimeQueryRequestVO { UserID = "t003" });
            }
        }

        /// <summary>
        /// Uses the window's shared library, which is logged on as t003.
        /// </summary>
        private static long Order(string userID, string commodityID, short buySell, double price, long pendingNo)
        {
            return Order(GlobalPend.TradeLibrary, userID, commodityID, buySell, price, pendingNo);
        }

        /// <summary>
        /// Every order is for a quantity of 10. A non-zero pendingNo takes that listed order, and
        /// such calls pass price 0. The test fails unless the server answers RetCode 0, and the new
        /// order number is returned.
        /// </summary>
        private static long Order(TradeInterface.Zenvovel.ISSUE.Interface.ITradeLibrary library, string userID, string commodityID, short buySell, double price, long pendingNo)
        {
            ResponseVO responseVO = library.Order(new OrderRequestVO { UserID = userID, CustomerID = "", CommodityID = commodityID, BuySell = buySell, Price = price, Quantity = 10, PendingNo = pendingNo });
            Assert.Equal(0, responseVO.RetCode);
            return responseVO.OrderNo;
        }

        /// <summary>Pumps the window's messages until the condition holds (10 s at most).</summary>
        private static void Wait(Func<bool> condition)
        {
            // 200 rounds of 50 ms give the 10 s limit. On timeout it returns without failing and
            // leaves the next assertion to catch it.
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private static T Field<T>(object owner, string name)
        {
            // Looks the field up on the runtime type, public or not. A renamed field makes
            // GetField return null, and GetValue then throws a NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static void Call(object owner, string name, params object[] args)
        {
            // With params, Call(x, "M") passes an empty argument array, and Call(x, "M", null, e)
            // passes the sender and event args an event handler expects.
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        private TreeNodeChange Pages
        {
            // The window keeps its pages in the private treeNodeChange field.
            get { return Field<TreeNodeChange>(mainForm, "treeNodeChange"); }
        }

        /// <summary>Selects a child of Query [F4] and waits for its grid to fill.</summary>
        private DataGridView Query(string node, string page, string grid)
        {
            // Selecting the child node makes the window show that page and start its query; the
            // grid is then read from the page's private field.
            mainForm.treeView.SelectedNode = mainForm.treeView.Nodes["Query"].Nodes[node];
            DataGridView dg = Field<DataGridView>(Field<Control>(Pages, page), grid);
            Wait(() => dg.Rows.Count > 0);
            return dg;
        }

        private void Key(Keys key)
        {
            // Calls the form's key handling directly with an empty Message, so the shortcut runs
            // without focus or a real keystroke.
            typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mainForm, new object[] { new Message(), key });
        }

        private static string Cell(DataGridView dg, int row, string column)
        {
            return Convert.ToString(dg.Rows[row].Cells[column].Value);
        }

        [Fact]
        public void QueryChildrenFillTheirGridsFromTheServerAndTheCodeFilterNarrowsTheDayOrders()
        {
            Key(Keys.F4);
            Assert.True(mainForm.treeView.Nodes["Query"].IsSelected && mainForm.treeView.Nodes["Query"].IsExpanded);
            DataGridView dayOrders = Query("DayTrust", "dayOrder", "dgDayOrder");
            // Two order rows and a totals row at index 2, whose CommodityID cell carries the
            // count. The takes B and F are listed on the pick page instead, which leaves C and G
            // here.
            Assert.Equal(3, dayOrders.Rows.Count);
            Assert.Equal("合计", Cell(dayOrders, 2, "Time"));
            Assert.Equal("共2条", Cell(dayOrders, 2, "CommodityID"));
            Field<TextBox>(Field<Control>(Pages, "dayOrder"), "tbCode").Text = "C002";
            Call(Field<Control>(Pages, "dayOrder"), "BtnSelCode_Click", null, EventArgs.Empty);
            // Only G is for C002, so one row is left and no totals row is added.
            Assert.Equal(1, dayOrders.Rows.Count);
            // A refresh (a new fill marks the pages stale) keeps the typed code's filter.
            object shown = dayOrders.DataSource;
            Call(mainForm, "DelegateRefresh");
            // DataSource is compared by reference, so the wait ends only when a new source is
            // bound.
            Wait(() => dayOrders.DataSource != shown);
            Assert.Equal(1, dayOrders.Rows.Count);
            Assert.Equal(G.ToString(), Cell(dayOrders, 0, "OrderNo"));

            DataGridView pickOrders = Query("DayPickTrust", "dayPickOrder", "dgDayOrder");
            // The later take F comes before B.
            Assert.Equal(new[] { F.ToString(), B.ToString() }, new[] { Cell(pickOrders, 0, "OrderNo"), Cell(pickOrders, 1, "OrderNo") });

            DataGridView trades = Query("DayTrader", "trader", "dgTrade");
            Assert.Equal(C.ToString(), Cell(trades, 0, "OrderNo"));
            // The grid ends above the page's bottom scroll bar, so no row lies under it.
            Assert.True(trades.Bottom <= Field<Control>(Field<Control>(Pages, "trader"), "scrollBarH").Top);

            DataGridView pickTrades = Query("DayPickTrader", "pickTrader", "dgTrade");
            Assert.Equal(3, pickTrades.Rows.Count);

            DataGridView holdings = Query("Holding", "holding", "dgHolding");
            Assert.Equal("C001", Cell(holdings, 0, "CommodityID"));

            mainForm.treeView.SelectedNode = mainForm.treeView.Nodes["Query"].Nodes["Investors"];
            ListView investors = Field<ListView>(Field<Control>(Pages, "investorsInfor"), "lstInvestors");
            Wait(() => investors.Items.Count > 0);
            Assert.Equal("测试会员二", investors.Items[0].SubItems[1].Text);
        }

        /// <summary>Presses a tab key and waits for that tab's grid or list to be filled anew.</summary>
        private T Tab<T>(Keys key, Control page, string name, Func<T, object> content) where T : Control
        {
            // content picks what a reload replaces: the bound DataSource for grids, the first item
            // for the list view. A reference change marks the refill.
            T control = Field<T>(page, name);
            object before = content(control);
            Key(key);
            Wait(() => content(control) != before);
            return control;
        }

        [Fact]
        public void TabKeysSwitchTheLowerTabsWhichRefreshAsThrottledAndAHoldingDoubleClickFillsTheSellEntry()
        {
            mainForm.treeView.SelectedNode = mainForm.treeView.Nodes["Buy"];
            TabMain tabs = Pages.tabMain;
            // Forces a refresh first, so each tab key below binds new content that the Tab wait
            // can see.
            Call(mainForm, "DelegateRefresh");
            DataGridView tradeSum = Tab<DataGridView>(Keys.E, tabs.mainPageE, "dgTraderSum", g => g.DataSource);
            // B and F each bought 10 C001 (20) and C sold 10, giving one buy row and one sell row.
            Assert.Equal(new[] { "C001", "买入", "20", "C001", "卖出", "10" }, new[] { Cell(tradeSum, 0, "CommodityID"), Cell(tradeSum, 0, "B_S"),
                Cell(tradeSum, 0, "Qty"), Cell(tradeSum, 1, "CommodityID"), Cell(tradeSum, 1, "B_S"), Cell(tradeSum, 1, "Qty") });
            DataGridView orders = Tab<DataGridView>(Keys.R, tabs.mainPageR, "dgAllOrder", g => g.DataSource);
            Assert.Equal(G.ToString(), Cell(orders, 0, "OrderNo"));
            // An empty list maps to null, so filling it counts as a change.
            ListView funds = Tab<ListView>(Keys.W, tabs.mainPageW, "lstVFunds", l => l.Items.Count == 0 ? null : l.Items[0]);
            Assert.Contains("F002(测试会员二)", funds.Items[0].SubItems[1].Text);
            DataGridView holdings = Tab<DataGridView>(Keys.A, tabs.mainPageA, "dgTraderGather", g => g.DataSource);
            // Buying 10 in B, selling 10 in C and buying 10 in F leaves 10 C001 held.
            Assert.Equal(new[] { "C001", "10" }, new[] { Cell(holdings, 0, "CommodityID"), Cell(holdings, 0, "BuyVHolding") });

            // Within MaxIdleOnMoudel seconds of the last reload, going back to a tab does not query again.
            GlobalPend.tabWaitTime = 1;
            object shown = tradeSum.DataSource;
            // Twenty 50 ms rounds pump for about a second with no reload expected, and the same
            // DataSource object then shows that tab E was not queried again.
            Key(Keys.E);
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.Same(shown, tradeSum.DataSource);

            // Calls the grid's double-click handler for the first holding row as the grid would.
            // It switches the tree to Sell and fills the sell entry with that commodity and
            // quantity.
            Call(tabs.mainPageA, "dgTraderGather_CellDoubleClick", holdings, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("Sell", mainForm.treeView.SelectedNode.Name);
            Assert.Equal("C001", Field<ComboBox>(Pages.orderInfo, "cobComCodeB").Text);
            Assert.Equal(10m, Field<NumericUpDown>(Pages.orderInfo, "NudNumB").Value);
        }

        [Fact]
        public void TheActualPriceTableShowsItsColumnsAndTheServersFigures()
        {
            // Hosts the control on a bare form of its own. The grid fills only after the shared
            // OperationManager's actual-price query runs, so the control takes its data from that
            // singleton.
            ActualPrice actualPrice = new ActualPrice();
            Form form = new Form();
            form.Controls.Add(actualPrice);
            form.Show();
            DataGridView grid = Field<DataGridView>(actualPrice, "dgActualPrice");
            TradeClientApp.Zenvovel.ISSUE.Operator.Manager.OperationManager.GetInstance().selectActualPrice.QueryActualPriceInfoLoad();
            Wait(() => grid.Rows.Count > 0);
            Assert.Equal(new[] { "FundsIn", "FundsOut", "TotalHoldQty", "TotalBillQty", "ActualPrice", "Payment" },
                Array.ConvertAll(ToArray(grid.Columns), c => c.Name));
            Assert.Equal(new[] { "10", "10" }, new[] { Cell(grid, 0, "TotalHoldQty"), Cell(grid, 0, "TotalBillQty") });
            form.Close();
        }

        /// <summary>
        /// DataGridViewColumnCollection gives no typed array, so it is copied out for
        /// Array.ConvertAll.
        /// </summary>
        private static DataGridViewColumn[] ToArray(DataGridViewColumnCollection columns)
        {
            DataGridViewColumn[] array = new DataGridViewColumn[columns.Count];
            columns.CopyTo(array, 0);
            return array;
        }

        [Fact]
        public void SettingsAreSavedToTheIniFileAndACommodityMovedToTheOwnListIsAllTheCodeBoxesOffer()
        {
            // The timer ticks on the UI thread while toolStripMenuSet_Click is still running. It
            // finds the open UserSet dialog, fills it in and closes it, and after that the handler
            // returns to the assertions.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Tick += delegate
            {
                Form dialog = Array.Find(Application.OpenForms.Cast<Form>().ToArray(), f => f is UserSet);
                if (dialog == null)
                {
                    return;
                }
                // Stops first, so later ticks do not drive the dialog again.
                timer.Stop();
                Control systemSet = dialog.Controls[0];
                // Index 6 is read back as 6 from the ini file below.
                Field<ComboBox>(systemSet, "cobDefaultBuyCount").SelectedIndex = 6;
                Field<ComboBox>(systemSet, "cobDefaultSellCount").SelectedIndex = 6;
                Field<TextBox>(systemSet, "txtNoOperate").Text = "45";
                Field<TabControl>(systemSet, "tabControlEx2").SelectedTab = Field<TabPage>(systemSet, "tabPageSetComm");
                ListBox all = Field<ListBox>(systemSet, "listCommodity");
                // Selects C001 in the full commodity list, and btnOk then moves it to the own
                // list.
                all.SelectedIndex = all.Items.IndexOf("C001");
                Field<Button>(systemSet, "btnOk").PerformClick();
                ((Button)dialog.Controls[1]).PerformClick();
            };
            timer.Interval = 100;
            timer.Start();
            Call(mainForm, "toolStripMenuSet_Click", null, EventArgs.Empty);

            Assert.Equal(new[] { "C001" }, GlobalPend.myCommodityList.ToArray());
            // The code box offers the own list alone, so it holds one item.
            Assert.Equal(1, Field<ComboBox>(Pages.orderInfo, "cobComCodeB").Items.Count);
            // A new IniData reads the saved values back from the file.
            IniData saved = new IniData();
            Assert.Equal(new[] { 6, 6, 45 }, new[] { saved.DefaultBuyCount, saved.DefaultSellCount, saved.LockTime });
        }

        [Fact]
        public void TheHostsTakenOrderMessageMakesTheWindowPollTheOrderAndShowItsFill()
        {
            TaskbarNotifier notifier = Field<TaskbarNotifier>(mainForm, "Notifier");
            // The window reads the order number from the OREDERNO element, polls that order and
            // shows its fill in the taskbar notifier.
            host.Feedback(new PluginCommunicateInfo { InfoName = "ISSUE_HQSelCommodity", InfoType = PluginInfoType.Xml, InfoContent = "<ZENVOVEL><OREDERNO>" + F + "</OREDERNO></ZENVOVEL>" }, null);
            Wait(() => notifier.Visible);
            Assert.Equal(F + "号摘单成交！", Field<string>(notifier, "contentText"));
        }

        [Fact]
        public void TheMarketQueryOfTheSharedManagerKeepsTheServersMarketsOnSuccess()
        {
            // Uses the same singleton the window uses, so MarketHT holds the server's markets
            // keyed by market ID.
            TradeClientApp.Zenvovel.ISSUE.Operator.Manager.OperationManager.GetInstance().QueryMarketInfo();
            Assert.Equal("1", ((MarkeInfo)GlobalPend.MarketHT["1"]).MarketID);
        }

        public void Dispose()
        {
            // Closing the host form ends this window, so the next test's constructor opens a fresh
            // one.
            hostForm.Close();
        }
    }
}
