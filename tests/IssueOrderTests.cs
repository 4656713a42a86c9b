/*
 * Drives the ISSUE trading window inside the host as the Pending_Trade plug-in opens it, with a
 * fresh server for each test. It covers orders entered through the form and through the library,
 * dialogs, quotes, the maximum quantity, custom fractions, funds, pre-orders, withdrawals, prompt
 * orders and the pay password. The constructor logs on, waits for the commodity list, then starts
 * a timer whose Answer notes and closes each MessageForm and message box and hands other forms to
 * act. Most controls are private and are reached through the Field, Ctl and Call reflection
 * helpers, and waits are polled with Until.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SysFrame;
using SysFrame.Zenvovel.Common.Library.Global;
using TradeClientApp.Zenvovel.ISSUE;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.MyControl;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using Xunit;

namespace Zenvovel.Tests
{
    /// <summary>
    /// The order jobs of the ISSUE trading window (014) as the Pending_Trade plug-in opens it, against
    /// the stand-in server: trader t001/111111 (firm F001, 800000 available, 10 C001 held);
    /// C001 白糖 5600, tick 1, lot 10; C002 大豆 4200, tick 0.5, lot 5.
    /// Dialogs (MessageForm, MessageBox) are answered by a timer that notes their text.
    /// Each test has a server of its own.
    /// </summary>
    [Collection("Server")]
    public class IssueOrderTests : IDisposable
    {
        private ServerFixture server;
        private HostForm hostForm;
        private MainForm mainForm;
        /// <summary>
        /// The order entry page of the window's treeNodeChange; Ctl reads its private controls by
        /// field name.
        /// </summary>
        private OrderInfo orderInfo;
        /// <summary>Texts of the dialogs answered (确定).</summary>
        private List<string> dialogs = new List<string>();
        /// <summary>Works another open dialog; true when it acted on it.</summary>
        private Func<Form, bool> act;
        /// <summary>
        /// Runs Answer every 100 ms on the UI thread, so dialogs opened during a blocking click or
        /// handler are still worked.
        /// </summary>
        private System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();

        public IssueOrderTests()
        {
            // A server of its own: each test starts from the seed (funds, holdings, no orders).
            server = new ServerFixture();
            PluginHost host = new PluginHost();
            // Only the Pending_Trade plug-in is loaded, so its window is the control of the first
            // tab.
            host.Load(Array.Find(Program.CreatePlugins(), p => p is PendingTradePlugin.TradePlugin));
            hostForm = new HostForm(host);
            hostForm.Logon("t001", "111111");
            mainForm = (MainForm)hostForm.Tabs.TabPages[0].Controls[0];
            // GlobalPend is static and outlives a test, so the commodity list is cleared before
            // Show and the wait below sees the list this window loads.
            GlobalPend.dsCommodity = null;
            hostForm.Show();
            // Until gives up silently after about five seconds; a list that never loads shows up
            // in the later asserts.
            Until(() => GlobalPend.dsCommodity != null);
            orderInfo = ((TreeNodeChange)Field(mainForm, "treeNodeChange")).orderInfo;
            closer.Interval = 100;
            closer.Tick += delegate { Answer(); };
            closer.Start();
        }

        public void Dispose()
        {
            // The timer stops before the form closes, so Answer does not run on forms being torn
            // down; the server is disposed last, after the host has logged off.
            closer.Stop();
            hostForm.Close();
            server.Dispose();
        }

        private void Answer()
        {
            // A copy of OpenForms is walked because closing a form changes the collection.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // MessageForm text is noted and the form is closed through its accept button.
                // Other visible forms go to act, and a form act handles is not looked at further.
                if (form is MessageForm)
                {
                    dialogs.Add(((Label)Field(form, "lbMessage")).Text);
                    ((Button)form.AcceptButton).PerformClick();
                }
                else if (act != null && form.Visible && act(form))
                {
                }
                else if (form.Modal && form.GetType().Name == "MessageBoxForm")
                {
                    dialogs.Add((string)Field(form, "msgbox_text"));
                    form.Close();
                }
            }
        }

        private static object Field(object obj, string name)
        {
            // Walks up the base types because GetField with NonPublic does not return private
            // fields declared on a base class; throws MissingFieldException when no type declares
            // the name.
            for (Type type = obj.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return field.GetValue(obj);
                }
            }
            throw new MissingFieldException(obj.GetType().Name, name);
        }

        private T Ctl<T>(string name)
        {
            return (T)Field(orderInfo, name);
        }

        private static void Call(object obj, string name, params object[] args)
        {
            // The method is found by name alone, so an overloaded name would make GetMethod throw;
            // errors raised by the handler come wrapped in TargetInvocationException.
            obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        private static void Until(Func<bool> done)
        {
            // Polls up to 200 times with 25 ms sleeps, pumping messages so the window's work and
            // the closer timer keep running; returns quietly on timeout.
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
        }

        private void Select(string node)
        {
            // Selecting a tree node switches the window's page; DoEvents lets the selection
            // handler run before the next step.
            mainForm.treeView.SelectedNode = mainForm.treeView.Nodes[node];
            Application.DoEvents();
        }

        private static void Raise(Control control, string onEvent)
        {
            // Invokes the protected On... method, so the control raises the event as if the user
            // had clicked or entered it.
            typeof(Control).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>Clicks the button after this timer tick (the click may open a modal dialog).</summary>
        private static void Later(Button button)
        {
            // BeginInvoke posts the click to the message queue, so the timer tick returns first; a
            // direct click would keep the tick inside any dialog the click opens.
            button.BeginInvoke((Action)delegate { button.PerformClick(); });
        }

        /// <summary>Fills the order entry and presses its button (buy, sell or add).</summary>
        private void Enter(string code, decimal price, string qty)
        {
            Ctl<ComboBox>("cobComCodeB").Text = code;
            // Lets the window react to the new commodity before the price and quantity are set.
            Application.DoEvents();
            Ctl<NumericUpDown>("NudPriceB").Value = price;
            if (qty == "")
            {
                // An empty quantity is written as the box's text because Value cannot be empty, so
                // the window's own empty-quantity check gets to run.
                Ctl<NumericUpDown>("NudNumB").Text = qty;
            }
            else
            {
                Ctl<NumericUpDown>("NudNumB").Value = decimal.Parse(qty);
            }
            Ctl<Button>("BtnB").PerformClick();
        }

        /// <summary>Places an order on the server directly (as another screen would); its number.</summary>
        private static long Place(short buySell, double price, long qty)
        {
            OrderRequestVO req = new OrderRequestVO();
            req.UserID = GlobalPend.UserID;
            req.CommodityID = "C001";
            req.BuySell = buySell;
            req.SettleBasis = buySell;
            req.Price = price;
            req.Quantity = qty;
            // Goes straight through the window's trade library, with none of the window's checks
            // or dialogs.
            OrderResponseVO rep = GlobalPend.TradeLibrary.Order(req);
            Assert.Equal(0, rep.RetCode);
            return rep.OrderNo;
        }

        private static DataGridView Grid(object page, string name)
        {
            return (DataGridView)Field(page, name);
        }

        [Fact]
        public void BuyIsCheckedConfirmedSentAndThenListed()
        {
            Select("Buy");
            Enter("C001", 5600, "20");
            // Two dialogs in order: the confirmation, then the success message.
            Until(() => dialogs.Count >= 2);
            Assert.Equal(2, dialogs.Count);
            Assert.Contains("确定下挂单吗", dialogs[0]);
            Assert.Equal("成功挂单", dialogs[1]);
            // The order list lives on the main page of tabMain.
            DataGridView grid = Grid(((TreeNodeChange)Field(mainForm, "treeNodeChange")).tabMain.mainPageR, "dgAllOrder");
            Until(() => grid.Rows.Count > 0);
            Assert.Equal("买入", grid.Rows[0].Cells["B_S"].Value);
            // FormattedValue is the text the grid shows for the quantity.
            Assert.Equal("20", grid.Rows[0].Cells["Qty"].FormattedValue);
        }

        [Fact]
        public void AnEmptyQuantityIsRefusedWithTheCodesMessage()
        {
            Select("Sell");
            Enter("C001", 5600, "");
            Until(() => dialogs.Count >= 1);
            // Only the window's own message appears, so no confirmation is asked before the
            // quantity is checked.
            Assert.Equal(new[] { "请输入数量！" }, dialogs.ToArray());
        }

        [Fact]
        public void AQuantityOverTheSingleOrderCapIsWarnedOfInAWindowThatItsButtonCloses()
        {
            // BillCountUp is a shared setting: 20 makes a quantity of 30 too large, and finally
            // puts back 1000 so later tests are not affected.
            IniData.GetInstance().BillCountUp = 20;
            try
            {
                Select("Buy");
                Enter("C001", 5600, "30");
                // Also waits for the MessageForm to be gone, which shows that its button closed
                // it.
                Until(() => dialogs.Count >= 1 && !Application.OpenForms.Cast<Form>().Any(f => f is MessageForm));
                Assert.Equal(new[] { "数量不符合要求" }, dialogs.ToArray());
            }
            finally
            {
                IniData.GetInstance().BillCountUp = 1000;
            }
        }

        [Fact]
        public void ABuyBeyondTheFundsIsRefusedWithTheServersMessage()
        {
            Select("Buy");
            // 200 × 5600 = 1,120,000 exceeds F001's 800000, so the server refuses after the
            // confirmation and its message is the second dialog.
            Enter("C001", 5600, "200");
            Until(() => dialogs.Count >= 2);
            Assert.Equal("可用资金不足！", dialogs[1]);
        }

        [Fact]
        public void TheQuotesPanelShowsTheListedOrdersAndAClickFillsThePrice()
        {
            // A buy of 30 at 5590, placed without the window's dialogs, becomes the best listed
            // buy.
            Place(1, 5590, 30);
            Select("Buy");
            Ctl<ComboBox>("cobComCodeB").Text = "C001";
            Label buyOne = Ctl<Label>("labOnePriceB");
            Until(() => buyOne.Text == "5590");
            Assert.Equal("30", Ctl<Label>("labOneNumB").Text);
            // The label shows 6160, which is 5600 × 1.1.
            Assert.Equal("6160", Ctl<Label>("labGrowStop").Text);
            // Clicking the price label copies it into the price box, and clicking the quantity
            // label copies it into the quantity box.
            Raise(buyOne, "OnClick");
            Assert.Equal(5590, Ctl<NumericUpDown>("NudPriceB").Value);
            Raise(Ctl<Label>("labOneNumB"), "OnClick");
            Assert.Equal(30, Ctl<NumericUpDown>("NudNumB").Value);
        }

        [Fact]
        public void EnteringTheQuantityShowsTheMaximumTradable()
        {
            Select("Sell");
            Ctl<ComboBox>("cobComCodeB").Text = "C001";
            Ctl<NumericUpDown>("NudPriceB").Value = 5600;
            // Entering the quantity box starts the lookup of the maximum; t001 holds 10 C001, so
            // 10 can be sold.
            Raise(Ctl<NumericUpDown>("NudNumB"), "OnEnter");
            Label max = Ctl<Label>("labMaxNum");
            Until(() => max.Text.StartsWith("参考"));
            Assert.Equal("参考可卖量：10", max.Text);
        }

        [Fact]
        public void ACustomFractionIsAddedThroughCustomAddAndSavedInIssueCustomXml()
        {
            Select("Buy");
            // The menu item opens CustomNum, the list of presets, which gets 添加 while
            // GlobalPend.list is empty and 关闭 once the new entry is in it. CustomAdd is filled
            // with a name, a numerator and a denominator and then confirmed.
            act = form =>
            {
                if (form is CustomAdd)
                {
                    ((TextBox)Field(form, "txtPositionsName")).Text = "三成";
                    ((TextBox)Field(form, "txtNum")).Text = "3";
                    ((TextBox)Field(form, "txtBig")).Text = "10";
                    // Later instead of PerformClick, so the click runs after this tick and any
                    // dialog it opens is met by a later tick.
                    Later((Button)Field(form, "BtnSure"));
                    return true;
                }
                if (form is CustomNum)
                {
                    Later(form.Controls.OfType<Button>().First(b => b.Text == (GlobalPend.list.Count == 0 ? "添加" : "关闭")));
                    return true;
                }
                return false;
            };
            ContextMenuStrip menu = Ctl<ContextMenuStrip>("contextMenuStripNum");
            // The menu handler is called directly with the TsmNumDefine item, as a click on that
            // item would call it.
            Call(orderInfo, "contextMenuStripNum_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items["TsmNumDefine"]));
            // Spaces and line breaks are removed before matching, so the file's formatting doesn't
            // matter; the new preset becomes menu item 7, labelled with its name and
            // numerator/denominator.
            Assert.Contains("<PositionName>三成</PositionName><PositionRate>3</PositionRate><PositionRatew>10</PositionRatew>",
                File.ReadAllText(GlobalPend.ConfigPath + "ISSUE_Custom.xml").Replace("\r", "").Replace("\n", "").Replace(" ", ""));
            Assert.Equal("三成  (3/10)", menu.Items[7].Text);
            // The preset sets the quantity to its fraction of the maximum shown on entering the box.
            Ctl<ComboBox>("cobComCodeB").Text = "C001";
            Ctl<NumericUpDown>("NudPriceB").Value = 5600;
            Raise(Ctl<NumericUpDown>("NudNumB"), "OnEnter");
            // The preset is applied only after the maximum has been shown.
            Until(() => Ctl<Label>("labMaxNum").Text.StartsWith("参考"));
            Call(orderInfo, "contextMenuStripNum_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[7]));
            Assert.Equal("参考可买量：142", Ctl<Label>("labMaxNum").Text);
            // 142 × 3/10 = 42.6, so the preset multiplies the shown maximum by its fraction with
            // no rounding to the lot.
            Assert.Equal(42.6m, Ctl<NumericUpDown>("NudNumB").Value);
        }

        [Fact]
        public void TheFundsStripShowsTheFirmsFundsAndRefreshes()
        {
            Label usable = Ctl<Label>("lbEnableUseFunds");
            // Waits for the first load to replace 0.00.
            Until(() => usable.Text != "0.00");
            string before = usable.Text;
            // Buying 100 at 5000 takes 500000 plus one thousandth (500), leaving 800000 − 500500 =
            // 299500 after the refresh.
            Place(1, 5000, 100);
            Ctl<Button>("BtnRefresh").PerformClick();
            Until(() => usable.Text != before);
            Assert.Equal("800,000.00", before);
            Assert.Equal("299,500.00", usable.Text);
        }

        [Fact]
        public void APreOrderIsAddedListedSentAndRemovedFromTheXml()
        {
            // The tree has no PrePay node: the page is opened as that node's handler would open it.
            TreeNodeChange pages = (TreeNodeChange)Field(mainForm, "treeNodeChange");
            pages.ChangeToPrePay();
            // With this option checked, the entry button stores a pre-order instead of sending an
            // order.
            Ctl<RadioButton>("radPrePayB").Checked = true;
            Enter("C001", 5500, "20");
            Until(() => dialogs.Count >= 1);
            Assert.Contains("确定下预埋挂单托单吗", dialogs[0]);
            // Pre-orders are kept in a per-user XML file under the configuration path.
            string xml = GlobalPend.ConfigPath + GlobalPend.UserID + GlobalPend.PreDelegateXml;
            Assert.Contains("<commodityCode>C001</commodityCode>", File.ReadAllText(xml));
            DataGridView grid = Grid(Field(pages, "preDelegate"), "dgPreDelegate");
            Until(() => grid.Rows.Count == 1);
            Assert.Equal("C001", grid["commodityCode", 0].Value);
            // Ticking the row's SelectFlag cell marks it for sending.
            grid["SelectFlag", 0].Value = true;
            ((Button)Field(Field(pages, "preDelegate"), "BtnSend")).PerformClick();
            // Sending takes the entry out of the XML; the order is then found on the server as a
            // buy at 5500.
            Until(() => !File.ReadAllText(xml).Contains("<commodityCode>C001</commodityCode>"));
            Assert.DoesNotContain("<commodityCode>C001</commodityCode>", File.ReadAllText(xml));
            Assert.Equal("确定提交所选预埋挂单吗？", dialogs[1]);
            OrderQueryRequestVO query = new OrderQueryRequestVO();
            query.UserID = GlobalPend.UserID;
            Assert.Contains(GlobalPend.TradeLibrary.OrderQuery(query).OrderInfoList, o => o.Price == 5500 && o.BuySell == 1);
        }

        [Fact]
        public void RevokeWithdrawsTheTickedOrderShowsTheAnswerAndRelists()
        {
            long no = Place(1, 5500, 10);
            Select("Revoke");
            Revoke revoke = (Revoke)Field(Field(mainForm, "treeNodeChange"), "revoke");
            DataGridView grid = Grid(revoke, "dgDayOrder");
            Until(() => grid.Rows.Count > 0);
            // Ticks the first, and only, withdrawable order.
            grid["SelectFlagF2", 0].Value = true;
            ((Button)Field(revoke, "BtnRevoke")).PerformClick();
            Until(() => dialogs.Count >= 2);
            Assert.Equal("确定要撤消挂单号为:【--" + no + "】的挂单吗？", dialogs[0]);
            // The result message has one line per withdrawn order, each ending in a newline.
            Assert.Equal("挂单【" + no + "】撤单成功！\n", dialogs[1]);
            // The page lists what can still be withdrawn: the order leaves it.
            Until(() => grid.Rows.Count == 0);
            Assert.Equal(0, grid.Rows.Count);
            OrderQueryRequestVO query = new OrderQueryRequestVO();
            query.UserID = GlobalPend.UserID;
            // Status 4 on the server confirms the withdrawal.
            Assert.Equal(4, GlobalPend.TradeLibrary.OrderQuery(query).OrderInfoList.Single(o => o.OrderNo == no).Status);
        }

        [Fact]
        public void TheOrderTabCancelsAllListedOrdersAndRelistsThemWithdrawn()
        {
            long buy = Place(1, 5500, 10);
            long sell = Place(2, 5700, 10);
            TabMain tabs = ((TreeNodeChange)Field(mainForm, "treeNodeChange")).tabMain;
            DataGridView grid = Grid(tabs.mainPageR, "dgAllOrder");
            Select("Buy");
            ((TabControl)Field(tabs, "tabControlEx1")).SelectedIndex = 2;
            // Two orders and the totals row, newest first.
            Until(() => grid.Rows.Count == 3);
            // The sell was placed last, so it is the top row.
            Assert.Equal(sell.ToString(), grid.Rows[0].Cells["OrderNo"].FormattedValue);
            ((Button)Field(tabs, "BtnRevokeAll")).PerformClick();
            Until(() => dialogs.Count >= 2);
            // The confirmation lists the buy, then the sell, each after "--", and the result has
            // one line for each order.
            Assert.Equal("确定要撤销挂单号为:【--" + buy + "--" + sell + "】的挂单吗？", dialogs[0]);
            Assert.Equal("挂单【" + buy + "】撤单成功！\n挂单【" + sell + "】撤单成功！\n", dialogs[1]);
            // The grid is refilled, and both order rows now show 已撤单.
            Until(() => grid.Rows.Count == 3 && "已撤单".Equals(grid.Rows[0].Cells["Status"].Value) && "已撤单".Equals(grid.Rows[1].Cells["Status"].Value));
            Assert.Equal(new object[] { "已撤单", "已撤单" }, new[] { grid.Rows[0].Cells["Status"].Value, grid.Rows[1].Cells["Status"].Value });
        }

        [Fact]
        public void CancelLastOnTheOrderTabWithdrawsTheNewestOrderAfterAHeaderSort()
        {
            long older = Place(1, 5500, 10);
            long newer = Place(1, 5400, 10);
            TabMain tabs = ((TreeNodeChange)Field(mainForm, "treeNodeChange")).tabMain;
            DataGridView grid = Grid(tabs.mainPageR, "dgAllOrder");
            Select("Buy");
            ((TabControl)Field(tabs, "tabControlEx1")).SelectedIndex = 2;
            // The grid is expected to hold three rows before sorting.
            Until(() => grid.Rows.Count == 3);
            // A click on the order number header sorts the other way; a second one is needed when
            // the shared direction was descending.
            DataGridViewCellMouseEventArgs header = new DataGridViewCellMouseEventArgs(grid.Columns["OrderNo"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // The header handler is called directly with a left click on the OrderNo column header
            // (row -1).
            Call(tabs.mainPageR, "dgAllOrder_ColumnHeaderMouseClick", grid, header);
            if (!older.ToString().Equals(grid.Rows[0].Cells["OrderNo"].FormattedValue))
            {
                Call(tabs.mainPageR, "dgAllOrder_ColumnHeaderMouseClick", grid, header);
            }
            Assert.Equal(older.ToString(), grid.Rows[0].Cells["OrderNo"].FormattedValue);
            ((Button)Field(tabs, "BtnRevokeLast")).PerformClick();
            Until(() => dialogs.Count >= 2);
            // Cancel-last picks the newest order even though the sort has put the older one on
            // top.
            Assert.Equal("确定要撤销挂单号为:【--" + newer + "】的挂单吗？", dialogs[0]);
        }

        [Fact]
        public void APromptOrderListsTheMatchingCounterOrdersAndTakingOneSendsTheOrder()
        {
            // Nothing in the window opens the prompt: it is opened as its callers would, for a buy
            // of 10 C001 at 5600 that a listed sell matches.
            long sell = Place(2, 5600, 10);
            // The prompt reads its order from OrderInfo's static fields: direction 1, code, price,
            // quantity, and a customer ID made of the firm ID followed by "00".
            OrderInfo.Bully = 1;
            OrderInfo.id = "C001";
            OrderInfo.priceson = 5600;
            OrderInfo.numson = 10;
            OrderInfo.CustomerID = GlobalPend.FirmID + "00";
            Promptorder prompt = new Promptorder();
            prompt.Show();
            DataGridView grid = (DataGridView)Field(prompt, "dgAllOrder");
            // The listed sell matches the prompt's buy, so it is the first row.
            Until(() => grid.Rows.Count > 0);
            Assert.Equal(sell.ToString(), grid.Rows[0].Cells[0].Value.ToString());
            // orderZ with an empty result label gets quantity 10 and its only button is clicked
            // later; once the label holds a result, its text is noted and the form is closed.
            act = form =>
            {
                if (form is orderZ)
                {
                    string result = ((Label)Field(form, "lbResult")).Text;
                    if (result != "")
                    {
                        dialogs.Add(result);
                        form.Close();
                    }
                    else
                    {
                        ((NumericUpDown)Field(form, "nudQty")).Value = 10;
                        Later(form.Controls.OfType<Button>().Single());
                    }
                    return true;
                }
                return false;
            };
            // A click on column 7 of the first row, which is how a counter order is taken.
            Call(prompt, "dgAllOrder_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(7, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            // Nothing has been noted in dialogs when the click handler returns.
            Assert.Empty(dialogs);
            OrderQueryRequestVO query = new OrderQueryRequestVO();
            query.UserID = GlobalPend.UserID;
            // Status 3 shows that the listed sell was filled by the prompt's order.
            Assert.Equal(3, GlobalPend.TradeLibrary.OrderQuery(query).OrderInfoList.Single(o => o.OrderNo == sell).Status);
            prompt.Close();
        }

        [Fact]
        public void ThePayPasswordCheckPassesTheRightOneAndShowsTheServersMessageForAWrongOne()
        {
            CheckPayPWD check = new CheckPayPWD();
            // Shown without a modal loop, so the test can keep clicking it directly.
            check.Show();
            TextBox password = (TextBox)Field(check, "txtPayPWD");
            password.Text = "999999";
            ((Button)Field(check, "BtnSure")).PerformClick();
            // A wrong pay password brings the server's message, closed by the timer, and the form
            // stays open.
            Assert.Equal(new[] { "资金密码错误！" }, dialogs.ToArray());
            password.Text = "123456";
            ((Button)Field(check, "BtnSure")).PerformClick();
            // The right password closes the check with DialogResult OK.
            Assert.Equal(DialogResult.OK, check.DialogResult);
        }
    }
}
