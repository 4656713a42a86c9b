/*
 * These tests open the pending-order window directly or inside the plug-in host, post orders for
 * the two traders through their TradeLibrary, and assert on the window's private grids and
 * dictionaries, read by reflection. A 50 ms WinForms timer answers message boxes and runs a script
 * for each registered dialog type, so modal dialogs the code opens don't block a test. Until pumps
 * messages while waiting for the window, and that pumping is what lets the timer tick. Logons and
 * static settings come first, and a test registers its dialog script before the action that opens
 * the dialog. Dispose puts the static logon flag back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HttpTrade.Zenvovel.ISSUE.Lib;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using PendingHQ;
using SysFrame;
using SysFrame.Zenvovel.Common.Library.Global;
using ToolsLibrary;
using ToolsLibrary.Notifier;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using Xunit;

namespace Zenvovel.Tests
{
    /// <summary>
    /// The pending-order market window (013 PendingHQ.MainForm) against a stand-in server of its own,
    /// set up as the Pending_Trade plug-in's GetPendForm does: t001 (firm F001, holds 10 C001) is
    /// logged on; t003 (firm F002) posts the orders that t001 sees. C001 trades in lots of 10. The
    /// host tests open it as SysFrame.Program joins it (t001 through the three plug-ins), where the
    /// seed's firm F003 lists a sell of 10 C002 at 4200 and a buy of 20 at 4100 (orders 1 and 2).
    /// </summary>
    public class PendingHQTests : IDisposable
    {
        /// <summary>
        /// Created as a field initializer, so every test instance gets its own server process and
        /// config folder. The fixture's constructor also switches the working folder to that config
        /// folder.
        /// </summary>
        private ServerFixture server = new ServerFixture();
        private TradeLibrary t001;
        private TradeLibrary t003;
        /// <summary>
        /// An empty form handed to the window; the first test checks it becomes the first control
        /// of panelHQ.
        /// </summary>
        private Form quoteForm = new Form();
        /// <summary>
        /// Set by OpenWindow or OpenHost; in OpenHost it is the form hosted in the 挂单行情 tab.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Stays null unless OpenHost ran, which is why Dispose checks it.
        /// </summary>
        private HostForm hostForm;
        /// <summary>How long a message box stays open before it is answered.</summary>
        private TimeSpan answerAfter = TimeSpan.Zero;
        /// <summary>The texts of the message boxes answered, in order.</summary>
        private List<string> answered = new List<string>();
        /// <summary>What to do in a dialog of a type while it is open: run each tick until it returns true.</summary>
        private Dictionary<Type, Func<Form, bool>> dialogs = new Dictionary<Type, Func<Form, bool>>();
        /// <summary>
        /// Dialogs whose script has already returned true, so the script is not run again on later
        /// ticks for the same form.
        /// </summary>
        private List<Form> done = new List<Form>();
        /// <summary>When each form was first seen; a dialog still open after 15 s is closed, so a test fails instead of hanging.</summary>
        private Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread only while messages are pumped, by Until's
        /// DoEvents or by a modal ShowDialog loop. This is why dialogs opened inside a test's own
        /// call still get answered.
        /// </summary>
        private System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer();

        public PendingHQTests()
        {
            // Both traders log on at once; the Assert in Logon fails the test if the server
            // refuses either.
            t001 = Logon("t001", "111111");
            t003 = Logon("t003", "333333");
            // These are static, so they outlive a test instance and are set again here before any
            // window is created.
            PendingHQ.Config.TradeLibrary = t001;
            CommonMemoryData.userID = "t001";
            CommonMemoryData.firmID = "F001";
            CommonMemoryData.IsLogon = true;
            MainForm.isGetCommodity = false;
            // A box counts as due once answerAfter has passed since a tick first saw it, so with
            // the default of zero it is answered on its first tick.
            answerer.Interval = 50;
            answerer.Tick += delegate { AnswerMessageBoxes(); };
            answerer.Start();
        }

        public void Dispose()
        {
            // The timer stops first so no tick works on forms while they are closed.
            answerer.Stop();
            CommonMemoryData.IsLogon = false;
            if (hostForm != null)
            {
                hostForm.Close();
            }
            if (mainForm != null)
            {
                mainForm.Dispose();
            }
            // The server process is killed last, after both windows.
            server.Dispose();
        }

        private TradeLibrary Logon(string userID, string password)
        {
            // Each library talks to the "issue" path of this test's server and must be initialized
            // before Logon.
            TradeLibrary library = new TradeLibrary();
            library.CommunicationUrl = server.Url("issue");
            library.Initialize();
            Assert.Equal(0, library.Logon(new LogonRequestVO { UserID = userID, Password = password, LogonType = "pc" }).RetCode);
            return library;
        }

        private void Post(TradeLibrary library, string userID, short buySell, double price, long quantity)
        {
            // Every order is for C001 with an empty CustomerID; buySell is 1 for buy and 2 for
            // sell, as in Grid.
            Assert.Equal(0, library.Order(new OrderRequestVO { UserID = userID, CustomerID = "", CommodityID = "C001", BuySell = buySell, Price = price, Quantity = quantity }).RetCode);
        }

        /// <summary>
        /// Answers OK to every message box (a modal dialog the code opens) open for answerAfter, noting its text, and
        /// works the other open dialogs by their steps.
        /// </summary>
        private void AnswerMessageBoxes()
        {
            // The open-forms list is copied first, so a form closing during the loop does not
            // change the collection being walked.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!seen.ContainsKey(form))
                {
                    // Entries are never removed, so a form keeps the time it was first seen.
                    seen[form] = DateTime.Now;
                }
                if (form.GetType().Name.Contains("MessageBox") && form.Visible && DateTime.Now >= seen[form].Add(answerAfter))
                {
                    // The box's text is gathered from the private string fields its type declares,
                    // joined with spaces; tests search the result with Contains.
                    answered.Add(string.Join(" ", form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form))));
                    // Setting DialogResult on a modal form ends its ShowDialog with OK.
                    form.DialogResult = DialogResult.OK;
                }
                else if (dialogs.ContainsKey(form.GetType()) && form.Visible && !done.Contains(form) && dialogs[form.GetType()](form))
                {
                    // Returning false leaves the form out of done, so the script runs again next
                    // tick; scripts use this to wait for rows or replies.
                    done.Add(form);
                }
                // This applies to any modal form, message boxes included, that neither answerAfter
                // nor a script has ended.
                if (form.Modal && form.Visible && DateTime.Now > seen[form].AddSeconds(15))
                {
                    form.Close();
                }
            }
        }

        /// <summary>Clicks the dialog's button after this tick (the click may open a modal message box).</summary>
        private static void Click(Form dialog, string button)
        {
            // Queued with BeginInvoke, the click runs after the script returns. Field throws if
            // the button name is wrong.
            dialog.BeginInvoke((Action)delegate { Field<Button>(dialog, button).PerformClick(); });
        }

        private static void Call(object o, string method, params object[] args)
        {
            // Protected raisers such as OnItemActivate are found too. A missing name gives a null
            // method and so a NullReferenceException, and an overloaded name throws
            // AmbiguousMatchException.
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>Pumps the window's messages until the condition holds (at most 15 s).</summary>
        private static void Until(Func<bool> condition)
        {
            // The condition is checked before any pumping, so one that already holds returns at
            // once.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                // DoEvents runs the timer ticks and any BeginInvoke calls that are queued.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static T Field<T>(object o, string name)
        {
            // Only fields visible on the runtime type are found; a private field declared in a
            // base class is not.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        private void OpenWindow()
        {
            mainForm = new MainForm(quoteForm, true);
            mainForm.Show();
            // The window counts as ready once sellCommodityInfosDic has an entry from the server's
            // commodity reply.
            Until(() => Field<IDictionary<string, PendingHQ.DataVO.QuoteCardDataVO>>(mainForm, "sellCommodityInfosDic").Count > 0);
        }

        /// <summary>
        /// The host as Program.Main joins it, t001 logged on, its 挂单行情 tab shown once the window has
        /// the server's first commodity reply.
        /// </summary>
        private void OpenHost()
        {
            PluginHost host = new PluginHost();
            host.Load(Program.CreatePlugins());
            hostForm = new HostForm(host);
            hostForm.Logon("t001", "111111");
            hostForm.Show();
            mainForm = (MainForm)Tab("挂单行情");
            // Tab returns the page's first control, so the window's parent is the tab page itself.
            hostForm.Tabs.SelectedTab = (TabPage)mainForm.Parent;
            Until(() => Field<IDictionary<string, PendingHQ.DataVO.QuoteCardDataVO>>(mainForm, "sellCommodityInfosDic").Count > 0);
        }

        private Form Tab(string text)
        {
            // Single throws unless exactly one tab carries the text.
            return (Form)hostForm.Tabs.TabPages.Cast<TabPage>().Single(page => page.Text == text).Controls[0];
        }

        /// <summary>Chooses the commodity's row in the host's quote window (a double-click or Enter raises ItemActivate).</summary>
        private void Choose(string commodityID)
        {
            // The second subitem holds the commodity ID; Single throws unless exactly one row has
            // it.
            hostForm.QuoteForm.List.Items.Cast<ListViewItem>().Single(item => item.SubItems[1].Text == commodityID).Selected = true;
            Call(hostForm.QuoteForm.List, "OnItemActivate", EventArgs.Empty);
            // Done once tabControlHQ's selected page is the one named after the commodity.
            Until(() => Field<TabControl>(mainForm, "tabControlHQ").SelectedTab.Name == commodityID);
        }

        /// <summary>The grid of a side (1 buy, 2 sell) of a commodity's page.</summary>
        private DataGridView Grid(string commodityID, short buySell)
        {
            // Keyed by commodity, then by side. A missing key throws KeyNotFoundException, so a
            // test that expects a side to be absent checks with ContainsKey instead.
            return Field<Dictionary<string, Dictionary<short, MyDataGridViewPage>>>(mainForm, "PendingDetailInfoDic1")[commodityID][buySell].dgvDefine;
        }

        [Fact]
        public void TheWindowHoldsTheQuoteFormAndACommodityPageListsItsPendingOrders()
        {
            // Two buys by t003 (5500×10 and 5502×20) and one sell by t001 (5600×10).
            Post(t003, "t003", 1, 5500, 10);
            Post(t003, "t003", 1, 5502, 20);
            Post(t001, "t001", 2, 5600, 10);
            OpenWindow();

            Assert.Same(quoteForm, Field<Panel>(mainForm, "panelHQ").Controls[0]);
            // C002 is listed though nothing was posted for it, so the keys come from the server's
            // commodity list.
            Assert.Equal(new[] { "C001", "C002" }, Field<IDictionary<string, PendingHQ.DataVO.QuoteCardDataVO>>(mainForm, "sellCommodityInfosDic").Keys.OrderBy(k => k));

            mainForm.SetCommodityDetailInfo("HQ_C001");
            Until(() => Grid("C001", 1).Rows.Count == 2 && Grid("C001", 2).Rows.Count == 1);

            // The 5502 buy was posted after the 5500 one but comes first. Cell values are compared
            // as strings.
            Assert.Equal("5502", Grid("C001", 1).Rows[0].Cells["OrderPrice"].Value);
            Assert.Equal("20", Grid("C001", 1).Rows[0].Cells["BalancePendingQty"].Value);
            Assert.Equal("5600", Grid("C001", 2).Rows[0].Cells["OrderPrice"].Value);
        }

        [Fact]
        public void TakingABuyOrderFromItsGridSellsToItAndRefreshesTheGrid()
        {
            Post(t003, "t003", 1, 5502, 20);
            OpenWindow();
            mainForm.SetCommodityDetailInfo("HQ_C001");
            Until(() => Grid("C001", 1).Rows.Count == 1);
            int successes = 0;
            mainForm.PendingSuccessEvent += delegate { successes++; };
            // The script takes 10 of the 20 and clicks OK.
            dialogs[typeof(PendingApply)] = dialog =>
            {
                Field<TextBox>(dialog, "tbPendingValue").Text = "10";
                Click(dialog, "btnOK");
                return true;
            };

            DataGridView grid = Grid("C001", 1);
            // A left click on the last column of row 0 starts the take; the cell event is raised
            // directly.
            Call(grid, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(grid.Columns.Count - 1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            // The balance falls from 20 to 10 once t001 has sold 10 into the order.
            Until(() => "10".Equals(Grid("C001", 1).Rows[0].Cells["BalancePendingQty"].Value));

            Assert.Equal(1, successes);
            Assert.Contains(answered, text => text.Contains("摘单指令提交成功"));
            // t001 held 10 C001 and sold all 10, so no holding is left.
            Assert.Equal(0, t001.HoldingQuery(new HoldingQueryRequestVO { UserID = "t001", CommodityID = "C001" }).HoldingInfoList.Count);
        }

        [Fact]
        public void ABatchTakeSearchesTheListedOrdersAndTakesTheCheckedOnes()
        {
            Post(t003, "t003", 1, 5502, 20);
            Post(t003, "t003", 1, 5501, 10);
            OpenWindow();
            int successes = 0;
            mainForm.PendingSuccessEvent += delegate { successes++; };
            // Price 5502 and quantity 10 are entered with chbTimeAesc checked, then OK is clicked.
            dialogs[typeof(BatchApply)] = dialog =>
            {
                Field<TextBox>(dialog, "tbPrice").Text = "5502";
                Field<TextBox>(dialog, "tbQty").Text = "10";
                Field<CheckBox>(dialog, "chbTimeAesc").Checked = true;
                Click(dialog, "btnOK");
                return true;
            };
            dialogs[typeof(PendingHQ.SubForm.BatchCommodity)] = dialog =>
            {
                DataGridView found = Field<DataGridView>(dialog, "dgvDetail");
                // The script waits until the search lists exactly one row; only the 5502 order of
                // the two posted is expected to match.
                if (found.Rows.Count != 1)
                {
                    return false;
                }
                found.Rows[0].Cells["Check"].Value = true;
                Click(dialog, "btnOK");
                return true;
            };

            // ShowDialog runs its own modal loop, and the timer drives both scripts inside it; the
            // assertions run after it returns.
            new BatchApply("C001", mainForm, 1, "批量摘单").ShowDialog();

            Assert.Equal(1, successes);
            Assert.Equal(0, t001.HoldingQuery(new HoldingQueryRequestVO { UserID = "t001", CommodityID = "C001" }).HoldingInfoList.Count);
        }

        [Fact]
        public void PostingASellOrderChecksTheHoldingAndListsTheOrder()
        {
            OpenWindow();
            mainForm.SetCommodityDetailInfo("HQ_C001");
            Until(() => PendingHQ.DataVO.GlobalPend.ht_CommodityInfo.ContainsKey("C001"));
            int successes = 0;
            mainForm.PendingSuccessEvent += delegate { successes++; };
            dialogs[typeof(PendingHQ.SubForm.PendingApplyAll)] = dialog =>
            {
                Label usable = Field<Label>(dialog, "lbPendingUseValue");
                // On the first pass the price is entered and the focus handler is called, then the
                // label is blanked so later ticks can tell when the handler's reply has arrived.
                if (usable.Text == "--")
                {
                    Field<TextBox>(dialog, "tbPendingPriceValue").Text = "5600";
                    Call(dialog, "tbPendingValue_Enter", dialog, EventArgs.Empty);
                    usable.Text = "";
                    return false;
                }
                // Proceeds only once the label shows the holding of 10 that t001 can sell.
                if (usable.Text != "参考可卖量：10")
                {
                    return false;
                }
                Field<TextBox>(dialog, "tbPendingValue").Text = "10";
                Click(dialog, "btnOK");
                return true;
            };

            // This opens the sell dialog for the page that is shown.
            mainForm.goSellDetailInfoclick();
            Until(() => Grid("C001", 2).Rows.Count == 1);

            Assert.Equal(1, successes);
            Assert.Equal("5600", Grid("C001", 2).Rows[0].Cells["OrderPrice"].Value);
            // The new order lists t001, the logged-on trader, as its poster.
            Assert.Equal("t001", Grid("C001", 2).Rows[0].Cells["PendingUserID"].Value);
        }

        [Fact]
        public void WithBuyingOffACommodityPageHasOnlyTheSellGridAndFillsIt()
        {
            // t001's own sell fills the sell grid.
            Post(t001, "t001", 2, 5600, 10);
            OpenWindow();
            // Cleared after the window opens but before the commodity page is built.
            PendingHQ.Config.isBuyEnable = false;

            mainForm.SetCommodityDetailInfo("HQ_C001");
            Until(() => Grid("C001", 2).Rows.Count == 1);

            Assert.False(Field<Dictionary<string, Dictionary<short, MyDataGridViewPage>>>(mainForm, "PendingDetailInfoDic1")["C001"].ContainsKey(1));
        }

        [Fact]
        public void TheInfoTabOpensTheDetailsPageAndALoggedOutTradersActionsAskTheHostToLogOn()
        {
            Post(t003, "t003", 1, 5502, 20);
            OpenWindow();
            mainForm.SetCommodityDetailInfo("HQ_C001");
            Until(() => Grid("C001", 1).Rows.Count == 1);
            // Points the private static details address at this server.
            typeof(PendingHQ.Config).GetField("CommodityInfoAddress", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, server.Url("issue/commodity.html"));
            string details = null;
            dialogs[typeof(PendingHQ.SubForm.CommodityDetails)] = dialog =>
            {
                details = dialog.Text;
                // The close is queued so the script returns before the dialog closes.
                dialog.BeginInvoke((Action)dialog.Close);
                return true;
            };
            TabControl tabs = Field<TabControl>(mainForm, "tabControlHQ");
            Call(tabs, "OnSelecting", new TabControlCancelEventArgs(tabs.TabPages[2], 2, false, TabControlAction.Selecting));
            // Nothing is pumped between the Selecting call and this line, so it passes only if the
            // details page was shown and closed during that call.
            Assert.Equal("商品详情", details);

            int published = 0;
            mainForm.OnPublishEvent += delegate { published++; };
            // With the flag cleared, both actions below raise OnPublishEvent instead of opening a
            // dialog, which makes the count 2.
            CommonMemoryData.IsLogon = false;

            DataGridView grid = Grid("C001", 1);
            Call(grid, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(grid.Columns.Count - 1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            mainForm.goBuyDetailInfoclick();

            Assert.Equal(2, published);
            // Neither order dialog was opened.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is PendingApply || f is PendingHQ.SubForm.PendingApplyAll);
        }

        [Fact]
        public void ACommodityChosenInTheHostsQuoteWindowOpensItsPageWithBothSidesOrders()
        {
            OpenHost();
            Choose("C002");
            // The seed's F003 orders give one row on each side.
            Until(() => Grid("C002", 1).Rows.Count == 1 && Grid("C002", 2).Rows.Count == 1);

            Assert.Equal("4100", Grid("C002", 1).Rows[0].Cells["OrderPrice"].Value);
            Assert.Equal("4200", Grid("C002", 2).Rows[0].Cells["OrderPrice"].Value);
        }

        [Fact]
        public void ACommodityChosenInTheHostsQuoteWindowIsTheForwardTradingWindowsFilterWhenItIsFirstShown()
        {
            OpenHost();
            Choose("C002");
            Form forward = Tab("远期交易");
            hostForm.Tabs.SelectedTab = (TabPage)forward.Parent;
            // The filter combo is searched through all nested controls of the tab's form.
            ComboBox filter = (ComboBox)forward.Controls.Find("comboCommodityF10", true)[0];
            Until(() => "C002".Equals(filter.SelectedItem));
        }

        [Fact]
        public void TakingAWholeOrderByAClickKeepsTheWindowAndTheDirectTradingWindowReportsTheFill()
        {
            OpenHost();
            Choose("C002");
            Until(() => Grid("C002", 2).Rows.Count == 1);
            // The trader reads each message box a while: the refresh timer would tick meanwhile.
            answerAfter = TimeSpan.FromSeconds(2);
            dialogs[typeof(PendingApply)] = dialog =>
            {
                Field<TextBox>(dialog, "tbPendingValue").Text = "10";
                Click(dialog, "btnOK");
                return true;
            };

            DataGridView grid = Grid("C002", 2);
            // A cell that is not displayed has an empty display rectangle, so the grid is first
            // scrolled to the last column.
            grid.FirstDisplayedScrollingColumnIndex = grid.Columns.Count - 1;
            Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns.Count - 1, 0, false);
            // The click goes through the grid's mouse handling at the cell's centre rather than
            // through the cell event.
            Call(grid, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0));
            // The sell of 10 is taken whole, so the sell grid empties.
            Until(() => Grid("C002", 2).Rows.Count == 0);

            TaskbarNotifier notifier = Field<TaskbarNotifier>(Tab("直供交易"), "Notifier");
            Until(() => notifier.Visible);
            Assert.Equal("3号摘单成交！", Field<string>(notifier, "contentText"));
            // False means the notifier's handle belongs to the test's UI thread.
            Assert.False(notifier.InvokeRequired);
            // The quote list, shown again, has C002's current prices: the buy order alone is left.
            Field<TabControl>(mainForm, "tabControlHQ").SelectedIndex = 0;
            Until(() => hostForm.QuoteForm.List.Items.Cast<ListViewItem>().Any(item => item.SubItems[1].Text == "C002" && item.SubItems[4].Text == "0"));
            // The holdings summary, once its tab is shown, lists the taken commodity beside the one held before.
            hostForm.Tabs.SelectedTab = (TabPage)Tab("直供交易").Parent;
            // Each Field step throws if a field name along the chain is missing.
            DataGridView holdings = Field<DataGridView>(Field<object>(Field<object>(Field<object>(Tab("直供交易"), "treeNodeChange"), "tabMain"), "mainPageA"), "dgTraderGather");
            Until(() => holdings.Rows.Cast<DataGridViewRow>().Any(r => "C002".Equals(r.Cells["CommodityID"].Value)));
            // Its window skinned, the notice holds the text it draws.
            Assert.True(notifier.ClientRectangle.Contains(notifier.ContentRectangle));
        }

        [Fact]
        public void TheMonthButtonsShowTheLatestMonths()
        {
            List<HQDataVO> days = new List<HQDataVO>();
            // The loop builds entries every 10 days; the assertion expects just the last three it
            // makes, with prices of 5000 plus the day of the month.
            for (DateTime day = new DateTime(2025, 11, 1); day <= new DateTime(2026, 12, 10); day = day.AddDays(10))
            {
                days.Add(new HQDataVO { Date = day, Price = 5000 + day.Day, Count = 10 });
            }
            using (HQDayLineView view = new HQDayLineView(days))
            {
                view.Show();
                // Clicking the button replaces hqDataListNow with the entries it shows.
                Field<Button>(view, "btnLastOneMonth").PerformClick();

                List<HQDataVO> shown = Field<List<HQDataVO>>(view, "hqDataListNow");
                Assert.Equal(new[] { new DateTime(2026, 11, 16), new DateTime(2026, 11, 26), new DateTime(2026, 12, 6) }, shown.Select(d => d.Date));
            }
        }
    }
}
