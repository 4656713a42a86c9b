/*
 * Drives the OTC trading window end to end, opened as the host opens it, against the server
 * fixture of the "Server" collection. xUnit builds a new instance per test, so each test logs on,
 * adds the window to a fresh host tab and loads its data. Each test first pumps messages until the
 * grids fill, then opens dialogs from menu items or private handlers. Meanwhile, Answer and
 * Confirm timers act on each modal dialog as it appears. Private fields and methods are reached by
 * reflection through Get and Call. Dispose stops the window's timers, lets their last callbacks
 * drain, and then closes the window and the host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PluginInterface;
using SysFrame;
using SysFrame.Zenvovel.Common.Library.Global;
using TradeClientApp.Zenvovel.OTC;
using TradeClientApp.Zenvovel.OTC.Library;
using Xunit;

namespace Zenvovel.Tests
{
    /// <summary>
    /// The OTC window (019) opened as the host opens it (OtcWindow.Open, a tab of HostForm, LoadData),
    /// against the stand-in server (seed.otc.xml), where trader t001 is a member (PRIVATE).
    /// </summary>
    [Collection("Server")]
    public class OtcTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own host form, and Dispose closes it.
        /// </summary>
        private HostForm hostForm = new HostForm(new PluginHost());
        private TMainForm form;

        public OtcTests(ServerFixture server)
        {
            // The window's pieces wait on pool threads; enough of them keep its HTTP calls from queueing.
            ThreadPool.SetMinThreads(64, 64);
            string info;
            // On failure Open returns null, and its reason in info becomes the assertion message.
            form = OtcWindow.Open("t001", "111111", out info);
            Assert.True(form != null, info);
            hostForm.AddForm("OTC", form);
            OtcWindow.LoadData(form);
            hostForm.Show();
        }

        /// <summary>
        /// Closes the window as the host does, once the answers of its timers' last queries are
        /// in (their callbacks would reach a closed window).
        /// </summary>
        public void Dispose()
        {
            // A test that logged out has already disposed the window, so only the close calls
            // remain.
            if (!form.IsDisposed)
            {
                Get<System.Timers.Timer>(form, "timerLock").Stop();
                Get<System.Timers.Timer>(form, "timerHQ").Stop();
                DateTime end = DateTime.Now.AddMilliseconds(600);
                // Pumping for 600 ms lets queued timer callbacks run while the window still
                // exists.
                Pump(() => DateTime.Now > end);
            }
            form.CloseMainForm();
            hostForm.Close();
        }

        private static void Pump(Func<bool> done)
        {
            // Waits for at most 200 rounds of DoEvents plus 50 ms, about 10 seconds. It returns
            // quietly on timeout, so callers follow with an Assert when the condition matters.
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private static T Get<T>(object o, string name)
        {
            // Finds public or non-public instance fields on the runtime type. A missing name
            // yields a null FieldInfo and so a NullReferenceException.
            return (T)o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).GetValue(o);
        }

        private static void Call(object o, string name, params object[] args)
        {
            // Only non-public instance methods are found, and the arguments go to Invoke
            // unchanged.
            o.GetType().GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>Answers the next dialog of type T that shows (a modal one runs its own loop): the timer hands it to act.</summary>
        private static void Answer<T>(Action<T> act, string text = null) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, even inside a modal dialog's own loop.
            // That lets act run while ShowDialog blocks the caller, so Answer must be set up
            // before the action that opens the dialog. The timer keeps polling every 100 ms until
            // a matching visible form appears.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (text == null || f.Text == text));
                if (dialog != null)
                {
                    // The timer is stopped before act runs, so act can call Answer for a nested
                    // dialog without the same dialog matching again.
                    timer.Stop();
                    act(dialog);
                    // A dialog that a failed step left open is closed: the test then fails instead of waiting.
                    if (!dialog.IsDisposed && dialog.Visible)
                    {
                        dialog.Close();
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Clicks OK on the next n message forms (confirmation, result), noting their texts.</summary>
        private static List<string> Confirm(int n)
        {
            // The list fills as dialogs are answered, after Confirm has returned. Callers
            // therefore pump until Count reaches the number they need.
            List<string> texts = new List<string>();
            Action<MessageForm> ok = null;
            ok = dialog =>
            {
                texts.Add(dialog.Controls.OfType<Label>().First().Text);
                // The next Answer is set up before OK is clicked, because the click can open the
                // following dialog at once. For example, Confirm(2) records the question, sets up
                // the second answer, and then clicks.
                if (texts.Count < n)
                {
                    Answer(ok);
                }
                ((Button)dialog.AcceptButton).PerformClick();
            };
            Answer(ok);
            return texts;
        }

        /// <summary>A right click on the grid's row (its menu handlers read the row then).</summary>
        private static void RightClick(DataGridView grid, int row, int column)
        {
            // The point (5, 5) lies inside the cell. The protected handler is invoked directly, so
            // no real mouse input is needed.
            Call(grid, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(column, row, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
        }

        private static DataGridViewRow Row(DataGridView grid, string column, object value)
        {
            // Matching uses value.Equals, so the type counts: 2L matches a long cell, but 2 as an
            // int would not. Returns null when no row matches.
            return grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => value.Equals(r.Cells[column].Value));
        }

        private static DataGridView Grid(Form form, string name)
        {
            // Searches all nested controls. Index 0 throws when the name is not found.
            return (DataGridView)form.Controls.Find(name, true)[0];
        }

        private static int Rows(DataGridView grid, string column, object value)
        {
            // Counts rows with the same typed Equals rule as Row.
            return grid.Rows.Cast<DataGridViewRow>().Count(r => value.Equals(r.Cells[column].Value));
        }

        [Fact]
        public void OpenAtMarketFromTheQuoteGridChecksTheQuantityAndShowsTheNewPosition()
        {
            DataGridView holdings = Grid(form, "dgvHoldingDetailInfo");
            // Waits for all three quote rows and the first holdings.
            Pump(() => form.HQ_DataGrid.Rows.Count == 3 && holdings.Rows.Count > 0);
            // The CU count is taken before ordering, because other tests on the same server can
            // leave CU holdings.
            int before = Rows(holdings, "CommodityID", "CU");
            string[] messages = new string[2];
            List<string> asked = new List<string>();
            bool keptOnCancel = false;
            List<string> confirmed = null;
            Answer<NewOrdersform>(dialog =>
            {
                TextBox quantity = Get<TextBox>(dialog, "tbQuantity");
                Button ok = Get<Button>(dialog, "btnOK");
                // The first OK has an empty quantity, and the second has 0. Each message is read
                // right after its click.
                ok.PerformClick();
                messages[0] = Get<Label>(dialog, "lbMessage").Text;
                quantity.Text = "0";
                ok.PerformClick();
                messages[1] = Get<Label>(dialog, "lbMessage").Text;
                quantity.Text = "1";
                // 下单前确认 is set: 取消 sends nothing and keeps the dialog, 确定 sends.
                Answer<MessageForm>(confirm => { asked.Add(confirm.Text); ((Button)confirm.CancelButton).PerformClick(); });
                // This click raises the confirmation, which the timer above cancels. The dialog
                // must stay open.
                ok.PerformClick();
                keptOnCancel = dialog.Visible;
                // Confirm is set up before the second click, so that click's confirmation is
                // accepted and the order goes out.
                confirmed = Confirm(1);
                ok.PerformClick();
            });
            // Row 2, column 3 of the quote grid is the row the menu item orders from. The test
            // expects it to be CU.
            RightClick(form.HQ_DataGrid, 2, 3);
            // PerformClick returns only after the modal order dialog has closed, so the captured
            // values are set by the time the asserts run.
            Get<ToolStripMenuItem>(form, "toolStripMenuItemSO").PerformClick();
            Assert.Equal(new[] { "请输入数量！", "数量必须为大于0的整数！" }, messages);
            Assert.True(keptOnCancel);
            Assert.Equal(new[] { "订单信息" }, asked);
            Assert.StartsWith("铜 开仓买1手", confirmed[0]);
            Pump(() => Rows(holdings, "CommodityID", "CU") == before + 1);
            // The new position is found by its quantity of 1, so older CU holdings are skipped.
            DataGridViewRow row = holdings.Rows.Cast<DataGridViewRow>().First(r => "CU".Equals(r.Cells["CommodityID"].Value) && (long)r.Cells["HoldingQuantity"].Value == 1);
            Assert.Equal("1", row.Cells["BuySell"].Value);
        }

        [Fact]
        public void CloseAPositionAtMarketAndSetAnotherOnesStopLossFromTheHoldingsMenu()
        {
            DataGridView holdings = Grid(form, "dgvHoldingDetailInfo");
            Pump(() => Row(holdings, "HoldingID", 2L) != null && Row(holdings, "HoldingID", 1L) != null);
            // The full quantity of holding 2 is read first. The close dialog's maximum must equal
            // it, and the close must lower it by exactly 1.
            long quantity = (long)Row(holdings, "HoldingID", 2L).Cells["HoldingQuantity"].Value;
            string closable = null;
            Answer<PWarehouseForm>(dialog =>
            {
                closable = Get<Label>(dialog, "lbMaxQty").Text;
                Get<TextBox>(dialog, "tbQuantity").Text = "1";
                Confirm(1);
                Get<Button>(dialog, "btnOK").PerformClick();
            });
            RightClick(holdings, Row(holdings, "HoldingID", 2L).Index, 1);
            Get<ToolStripMenuItem>(form, "toolStripMenuItemSP").PerformClick();
            Assert.Equal(quantity.ToString(), closable);
            Pump(() => (long)Row(holdings, "HoldingID", 2L).Cells["HoldingQuantity"].Value == quantity - 1);

            // With 下单前确认 unset the order goes at once.
            IniData.GetInstance().ShowDialog = false;
            Answer<PWarehouseForm>(dialog =>
            {
                // No Confirm is set up here, since the order must go without a confirmation.
                Get<TextBox>(dialog, "tbStopLoss").Text = "5000";
                Get<Button>(dialog, "btnOK").PerformClick();
            });
            RightClick(holdings, Row(holdings, "HoldingID", 1L).Index, 1);
            Get<ToolStripMenuItem>(form, "toolStripMenuItemXP").PerformClick();
            Pump(() => (double)Row(holdings, "HoldingID", 1L).Cells["StopLoss"].Value == 5000);
            // Setting the stop loss on holding 1 must leave holding 2 as the close left it.
            Assert.Equal(quantity - 1, (long)Row(holdings, "HoldingID", 2L).Cells["HoldingQuantity"].Value);
        }

        [Fact]
        public void CancelATakeProfitAndRevokeAPendingOrder()
        {
            DataGridView holdings = Grid(form, "dgvHoldingDetailInfo");
            DataGridView orders = Grid(form, "dgvOrderInfo");
            Pump(() => Row(holdings, "HoldingID", 1L) != null && Row(orders, "OrderNo", 1L) != null);
            // Two answers are expected: the question, then the result.
            List<string> texts = Confirm(2);
            RightClick(holdings, Row(holdings, "HoldingID", 1L).Index, 1);
            Get<ToolStripMenuItem>(form, "toolStripMenuItemStopProfit").PerformClick();
            // A cancelled take-profit reads as 0.
            Pump(() => texts.Count == 2 && (double)Row(holdings, "HoldingID", 1L).Cells["StopProfit"].Value == 0);
            Assert.Equal("操作成功！", texts[1]);

            Pump(() => Row(orders, "OrderNo", 1L) != null);
            texts = Confirm(2);
            RightClick(orders, Row(orders, "OrderNo", 1L).Index, 1);
            Get<ToolStripMenuItem>(form, "toolStripMenuItemWithdrawOrder").PerformClick();
            // The revoked order must leave the grid.
            Pump(() => texts.Count == 2 && Row(orders, "OrderNo", 1L) == null);
            Assert.Equal(new[] { "确定撤销委托单吗？", "操作成功！" }, texts);
        }

        private void Key(Keys key)
        {
            // Function keys reach the form through its protected OnKeyUp. For example, F4 selects
            // tab 2, as the last test shows.
            Call(form, "OnKeyUp", new KeyEventArgs(key));
        }

        private void Choose(string combo, string key)
        {
            ComboBox box = (ComboBox)form.Controls.Find(combo, true)[0];
            // CBListItem entries match by Key and any other entry by its text. First throws when
            // nothing matches.
            box.SelectedItem = box.Items.Cast<object>().First(i => i is CBListItem ? ((CBListItem)i).Key == key : i.ToString() == key);
        }

        [Fact]
        public void TheQueryTabsShowTheServersRecordsThroughTheirFilters()
        {
            DataGridView orders = Grid(form, "dgvOrderInfoF3"), trades = Grid(form, "dvgTradeInfo");
            Pump(() => form.HQ_DataGrid.Rows.Count == 3 && orders.Rows.Count > 0 && trades.Rows.Count > 0);
            Choose("cbCommodity", "CU");
            Call(form, "DelegateRefresh");
            Key(Keys.F3);
            // A grid passes only if it has rows and each row holds the value. Rows with an empty
            // CommodityID are allowed.
            Func<DataGridView, string, string, bool> only = (grid, column, value) => grid.Rows.Count > 0
                && grid.Rows.Cast<DataGridViewRow>().All(r => value.Equals(r.Cells[column].Value) || Convert.ToString(r.Cells["CommodityID"].Value) == "");
            Pump(() => only(orders, "CommodityID", "CU"));
            Assert.True(only(orders, "CommodityID", "CU"));
            Choose("cbBuySellF4", "2");
            Call(form, "DelegateRefresh");
            Key(Keys.F4);
            Pump(() => only(trades, "BuySellVal", "2"));
            Assert.True(only(trades, "BuySellVal", "2"));

            Key(Keys.F5);
            DataGridView positions = Grid(form, "dgvHoldingDetailInfoF5");
            // Waits until the close price has moved from 5150, so the floating value below is not
            // trivially zero.
            Pump(() => Row(positions, "HoldingID", 1L) != null && (double)Row(positions, "HoldingID", 1L).Cells["ClosePrice"].Value != 5150);
            DataGridViewRow position = Row(positions, "HoldingID", 1L);
            // The expected floating value is (close − 5150) × 15 × 10, compared to 6 decimals. For
            // example, a close of 5160 gives 1500.
            Assert.Equal(((double)position.Cells["ClosePrice"].Value - 5150) * 15 * 10, (double)position.Cells["FloatingPrice"].Value, 6);
            Key(Keys.F7);
            DataGridView account = Grid(form, "dgvqFirmInfo");
            Pump(() => account.Rows.Count >= 7);
            // The first account row must show the logged-on trader.
            Assert.Equal("t001", account.Rows[0].Cells["ProjectValL"].Value);
            Key(Keys.F8);
            Call(form, "DelegateRefresh");
            // Here the combo is chosen by the item's text.
            Choose("cbCommodityInfo", "黄金");
            DataGridView commodity = Grid(form, "dgvCommodityInfo");
            Pump(() => commodity.Rows.Count > 0 && "AU".Equals(commodity.Rows[0].Cells["ProjectValL"].Value));
            Key(Keys.F10);
            DataGridView customers = Grid(form, "dgvCustomerOrderF10"), member = Grid(form, "dgvCustomerOrderF10_2");
            Pump(() => customers.Rows.Count >= 2 && member.Rows.Count >= 3);
            // The customer grid's AG row is expected to hold 20.
            Assert.Equal(20.0, (double)Row(customers, "CommodityID", "AG").Cells["JingTouCun"].Value);
        }

        [Fact]
        public void F6ClosesAllOfAHoldingsSummaryRow()
        {
            Pump(() => form.HQ_DataGrid.Rows.Count == 3);
            Key(Keys.F6);
            DataGridView summary = Grid(form, "dgvHoldingInfoF6");
            // Looks up the CU summary row with BuySell "2" anew on each call, because the grid
            // rebuilds its rows.
            Func<DataGridViewRow> cuSell = () => summary.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => "CU".Equals(r.Cells["CommodityID"].Value) && "2".Equals(r.Cells["BuySell"].Value));
            Pump(() => cuSell() != null);
            string closable = null;
            Answer<PWarehouseForm>(dialog =>
            {
                closable = Get<Label>(dialog, "lbMaxQty").Text;
                // The quantity is left at its default, so the dialog closes the whole row: 3 lots
                // by the asserted maximum.
                Confirm(1);
                Get<Button>(dialog, "btnOK").PerformClick();
            });
            RightClick(summary, cuSell().Index, 1);
            Get<ToolStripMenuItem>(form, "toolStripMenuItemF6SP").PerformClick();
            // The row disappears once the server has no such positions left.
            Pump(() => cuSell() == null);
            Assert.Equal("3", closable);
            Assert.Null(cuSell());
        }

        [Fact]
        public void UserSettingsTurnOnTheIdleLockWhichOnlyTheLogonPasswordUnlocks()
        {
            Pump(() => form.HQ_DataGrid.Rows.Count == 3);
            Panel lockPanel = Get<Panel>(form, "panelLock");
            try
            {
                Answer<UserSet>(dialog =>
                {
                    Get<CheckBox>(dialog, "cbLockEnable").Checked = true;
                    // The lock time is entered as "0.01", small enough that the panel shows within
                    // Pump's wait.
                    Get<TextBox>(dialog, "tbLockTime").Text = "0.01";
                    Get<Button>(dialog, "btnOK").PerformClick();
                });
                // The settings dialog is modal, and the answer above fills it and saves.
                Call(form, "tbSetUp_Click", null, EventArgs.Empty);
                Assert.True(IniData.GetInstance().LockEnable);
                Pump(() => lockPanel.Visible);
                Assert.True(lockPanel.Visible);
                Assert.False(Get<TabControl>(form, "tabTMain").Visible);
            }
            finally
            {
                // The settings file is deleted and the singleton dropped even when an assert
                // fails, so later tests do not start with the lock on.
                System.IO.File.Delete(IniData.GetInstance().FileName);
                IniData.DisposeInstance();
            }
            // Any password but the logon one must be refused, and the panel must stay up.
            Get<TextBox>(form, "textBoxPwd").Text = "123456";
            Get<Button>(form, "buttonUnLock").PerformClick();
            Assert.Equal("密码不正确！", Get<Label>(form, "labelPwdInfo").Text);
            Assert.True(lockPanel.Visible);
            // The logon password given to Open unlocks the window.
            Get<TextBox>(form, "textBoxPwd").Text = "111111";
            Get<Button>(form, "buttonUnLock").PerformClick();
            Assert.False(lockPanel.Visible);
            Assert.True(Get<TabControl>(form, "tabTMain").Visible);

            bool about = false;
            Answer<AboutForm>(dialog => { about = true; ((Button)dialog.AcceptButton).PerformClick(); });
            Call(form, "MenuAbout_Click", null, EventArgs.Empty);
            Assert.True(about);
        }

        [Fact]
        public void LogOutClosesTheWindowAfterTheUsersOK()
        {
            // The logout question is matched by its title, and its first button is the one that
            // confirms.
            Answer<Form>(dialog => dialog.Controls.OfType<Button>().First().PerformClick(), "电话下单注销");
            Call(form, "tblogOut_Click", null, EventArgs.Empty);
            // Closing can either dispose or hide the window, and Dispose copes with both.
            Assert.True(form.IsDisposed || !form.Visible);
        }

        /// <summary>The text of the newest notice with this title that this window raised (not an earlier window's).</summary>
        private string Notice(string title)
        {
            // Forms in the earlier snapshot are skipped. LastOrDefault picks the newest notifier,
            // whose private title and content are read by reflection.
            Form notifier = Application.OpenForms.Cast<Form>().LastOrDefault(f => f is ToolsLibrary.Notifier.TaskbarNotifier && !earlier.Contains(f) && Get<string>(f, "titleText") == title);
            return notifier == null ? null : Get<string>(notifier, "contentText");
        }

        /// <summary>Opens 新开仓 and buys 1 黄金 (AU) at the fixed price 400, which the quote has reached.</summary>
        private void BuyGoldAt400()
        {
            Answer<NewOrdersform>(dialog =>
            {
                ComboBox commodity = Get<ComboBox>(dialog, "cbCommodity");
                // Commodity items are CBListItem, matched by Key.
                commodity.SelectedItem = commodity.Items.Cast<CBListItem>().First(i => i.Key == "AU");
                Get<RadioButton>(dialog, "rbFixed").Checked = true;
                Get<TextBox>(dialog, "tbPrice").Text = "400";
                Get<TextBox>(dialog, "tbQuantity").Text = "1";
                Confirm(1);
                Get<Button>(dialog, "btnOK").PerformClick();
            });
            // The handler opens the dialog modally, and the timer above fills it and confirms.
            Call(form, "tbCreatWareHouse_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void TheClockCallBringsNoticesAndFillsAndALogonElsewhereAsksToLogOnAgain()
        {
            // Notifiers that earlier tests left open are recorded first, so Notice ignores them.
            earlier = Application.OpenForms.Cast<Form>().ToList();
            Pump(() => form.HQ_DataGrid.Rows.Count == 3);
            // Resets the window's private LastID to 0. The test then expects a system notice to
            // come in.
            form.GetType().GetField("LastID", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, 0L);
            Pump(() => Notice("系统公告") != null);
            Assert.NotNull(Notice("系统公告"));

            BuyGoldAt400();
            Pump(() => Notice("成交回报") != null);
            // The fill notice must start with an order number and then name the fill of the order
            // just placed.
            Assert.Matches("^[0-9]+号委托成交\n黄金 开仓买1手", Notice("成交回报"));

            string question = null;
            Answer<Form>(dialog =>
            {
                question = dialog.Controls.OfType<Label>().First().Text;
                dialog.Controls.OfType<Button>().First().PerformClick();
            }, new PluginInterface.Configuration().getSection("Systems")["Title"].ToString());
            TradeInterface.Zenvovel.OTC.DataVO.LogonRequestVO logon = new TradeInterface.Zenvovel.OTC.DataVO.LogonRequestVO();
            logon.UserID = "t001";
            logon.Password = "111111";
            // A second logon for the same user, from a separate TradeLibrary, makes the window
            // raise the question.
            new TradeInterface.Zenvovel.OTC.TradeLibrary(Url()).Logon(logon);
            // Clicking the first button must bring the window back to the connected status.
            Pump(() => question != null && Get<ToolStripStatusLabel>(form, "status").Text == "连接");
            Assert.Equal("您的账号在另一地点登录或被管理员强制下线！", question);
            Assert.Equal("连接", Get<ToolStripStatusLabel>(form, "status").Text);
        }

        [Fact]
        public void LeavingAfterALogonElsewhereClosesTheWindowAndLeavesTheOtherSessionOn()
        {
            Pump(() => form.HQ_DataGrid.Rows.Count == 3);
            bool asked = false;
            Answer<Form>(dialog =>
            {
                asked = true;
                dialog.Controls.OfType<Button>().First(b => b.Text == "退出(&C)").PerformClick();
            }, new PluginInterface.Configuration().getSection("Systems")["Title"].ToString());
            TradeInterface.Zenvovel.OTC.DataVO.LogonRequestVO logon = new TradeInterface.Zenvovel.OTC.DataVO.LogonRequestVO();
            logon.UserID = "t001";
            logon.Password = "111111";
            // This session is kept to show that it is still valid after the window leaves.
            TradeInterface.Zenvovel.OTC.TradeLibrary other = new TradeInterface.Zenvovel.OTC.TradeLibrary(Url());
            other.Logon(logon);
            Pump(() => asked);
            // Closing happens after the dialog is answered, so it gets its own wait.
            Pump(() => form.IsDisposed);
            Assert.True(form.IsDisposed);
            // The host tab no longer holds the window.
            Assert.Empty(hostForm.Tabs.TabPages[0].Controls);
            TradeInterface.Zenvovel.OTC.DataVO.SysTimeQueryRequestVO clock = new TradeInterface.Zenvovel.OTC.DataVO.SysTimeQueryRequestVO();
            clock.UserID = "t001";
            // The other session answers the clock query with RetCode 0.
            Assert.Equal(0, other.GetSysTime(clock).RetCode);
        }

        [Fact]
        public void AFillReloadsTheVisibleTab()
        {
            Pump(() => form.HQ_DataGrid.Rows.Count == 3);
            Key(Keys.F4);
            DataGridView trades = Grid(form, "dvgTradeInfo");
            // The trades tab must be showing before the order, so the fill reloads this tab.
            Pump(() => trades.Rows.Count >= 2);
            int before = Rows(trades, "CommodityID", "AU");
            BuyGoldAt400();
            // Exactly one new AU trade is expected after the buy.
            Pump(() => Rows(trades, "CommodityID", "AU") > before);
            Assert.Equal(before + 1, Rows(trades, "CommodityID", "AU"));
        }

        [Fact]
        public void TheOrderDialogsShowTheirMessagesClearOfTheirFields()
        {
            Pump(() => form.HQ_DataGrid.Rows.Count == 3 && Grid(form, "dgvHoldingDetailInfo").Rows.Count > 0);
            List<string> clear = new List<string>();
            Action<Form> check = dialog =>
            {
                // "x" is not a whole number, so OK shows the quantity error.
                Get<TextBox>(dialog, "tbQuantity").Text = "x";
                Get<Button>(dialog, "btnOK").PerformClick();
                Label message = Get<Label>(dialog, "lbMessage");
                // A text counts only if the label lies wholly inside the client area and overlaps
                // no other direct child control.
                if (dialog.ClientRectangle.Contains(message.Bounds) && dialog.Controls.Cast<Control>().All(c => c == message || !c.Bounds.IntersectsWith(message.Bounds)))
                {
                    clear.Add(message.Text);
                }
            };
            Answer<NewOrdersform>(check);
            // New-order dialog first, then the close dialog. Each Answer is set up just before its
            // handler opens it.
            Call(form, "tbCreatWareHouse_Click", null, EventArgs.Empty);
            Answer<PWarehouseForm>(check);
            Call(form, "tbPWareHouse_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "数量必须为大于0的整数！", "数量必须为大于0的整数！" }, clear);
        }

        [Fact]
        public void CommoditySettingsSayToChooseACodeWhenNoneIsChosen()
        {
            Pump(() => form.HQ_DataGrid.Rows.Count == 3);
            string tip = null;
            Answer<CommoditySet>(dialog =>
            {
                // The warning is modal inside the modal settings dialog, so its watcher timer must
                // start before the button click.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    // The box is found by its type name.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        timer.Stop();
                        tip = Get<string>(box, "msgbox_text");
                        box.Close();
                    }
                };
                timer.Start();
                Get<Button>(dialog, "btnAddHQ").PerformClick();
            });
            Call(form, "tbCommoditySet_Click", null, EventArgs.Empty);
            Assert.Equal("请选择商品代码", tip);
        }

        [Fact]
        public void HelpOpensTheAboutBox()
        {
            bool about = false;
            Answer<AboutForm>(dialog => { about = true; ((Button)dialog.AcceptButton).PerformClick(); });
            // Single throws unless exactly one help item has this text.
            Get<TradeClientApp.Zenvovel.OTC.ToolsBar.ToolsBarControl>(form, "topMenu").HelpButton.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "关于").PerformClick();
            Assert.True(about);
        }

        /// <summary>
        /// Set only by the clock test, before Notice reads it.
        /// </summary>
        private List<Form> earlier;

        private static string Url()
        {
            System.Xml.XmlDocument config = new System.Xml.XmlDocument();
            // OTC.xml is read from the working directory, and its root's Url element gives the
            // server address.
            config.Load("OTC.xml");
            return config.DocumentElement["Url"].InnerText;
        }

        [Fact]
        public void F9AlertsAreAddedEditedSwitchedAndDeletedInTheirFileAndFireOnTheQuote()
        {
            Pump(() => form.HQ_DataGrid.Rows.Count == 3);
            Key(Keys.F9);
            DataGridView alerts = Grid(form, "dvgYJInfoF9");
            // The count is taken first, since the alert file can keep earlier alerts.
            int before = alerts.Rows.Count;
            Answer<TMainYJSZ>(dialog =>
            {
                ComboBox item = Get<ComboBox>(dialog, "cbItem");
                item.SelectedItem = item.Items.Cast<CBListItem>().First(i => i.Key == "AU");
                // Condition index 3 with value 1 is expected to read back as the text asserted
                // below.
                Get<ComboBox>(dialog, "cbCondition").SelectedIndex = 3;
                Get<TextBox>(dialog, "tbValue").Text = "1";
                Get<Button>(dialog, "btnOK").PerformClick();
            });
            Call(form, "MenuAlarm_Click", null, EventArgs.Empty);
            Assert.Equal(before + 1, alerts.Rows.Count);
            Func<int> last = () => alerts.Rows.Count - 1;
            Assert.Equal("卖价>1", alerts.Rows[last()].Cells["YJTJ"].Value);
            string messages = Global.ConfigPath + "yjmessage" + Global.UserID + ".xml";
            // The alert must fire on the incoming quote and write its message to the user's
            // message file.
            Pump(() => System.IO.File.Exists(messages) && System.IO.File.ReadAllText(messages).Contains("黄金卖价大于1"));
            Assert.Contains("黄金卖价大于1", System.IO.File.ReadAllText(messages));

            Answer<TMainYJSZ>(dialog =>
            {
                // This edit dialog opens for the right-clicked last row, and only the value
                // changes.
                Get<TextBox>(dialog, "tbValue").Text = "2";
                Get<Button>(dialog, "btnOK").PerformClick();
            });
            RightClick(alerts, last(), 1);
            Get<ToolStripMenuItem>(form, "MODToolStripMenuItemYJF9").PerformClick();
            Assert.Equal("卖价>2", alerts.Rows[last()].Cells["YJTJ"].Value);
            RightClick(alerts, last(), 1);
            // Toggling turns the alert off.
            Get<ToolStripMenuItem>(form, "ONOFFToolStripMenuItemYJF9").PerformClick();
            Assert.Equal("否", alerts.Rows[last()].Cells["SFYX"].Value);
            // The delete confirmation is answered before the menu click opens it.
            Confirm(1);
            RightClick(alerts, last(), 1);
            Get<ToolStripMenuItem>(form, "DELToolStripMenuItemYJF9").PerformClick();
            Assert.Equal(before, alerts.Rows.Count);
            // The edited alert with value 2 must be gone from the user's alert file.
            Assert.DoesNotContain("<YJFZ>2</YJFZ>", System.IO.File.ReadAllText(Global.ConfigPath + "yj" + Global.UserID + ".xml"));
        }

        [Fact]
        public void TheF9TabDropsEveryAlertOfAnUnknownCommodityFromItsFileKeepsTheOthersAndScrollsByTheShownRows()
        {
            Pump(() => form.HQ_DataGrid.Rows.Count == 3);
            string file = Global.ConfigPath + "yj" + Global.UserID + ".xml";
            Func<string, string, string> row = (id, key) => "<Table><ID>" + id + "</ID><YJLX>0</YJLX><YJX>" + key + "</YJX><YJTJ>3</YJTJ><YJFZ>1</YJFZ><YJFS>00</YJFS>"
                + "<YJYXSD>00:00:00--23:59:59</YJYXSD><SFYX>N</SFYX><XDSJD>0</XDSJD><CFCS>1</CFCS><SYDZ /><ZJCFSJ /></Table>";
            // The user's alert file is replaced with two alerts for unknown codes and one for AU.
            System.IO.File.WriteAllText(file, "<NewDataSet>" + row("1", "ZZ1") + row("2", "ZZ2") + row("3", "AU") + "</NewDataSet>");
            // Selecting tab 7 makes the window load the file, and loading drops the unknown codes
            // from it.
            Get<TabControl>(form, "tabTMain").SelectedIndex = 7;

            string kept = System.IO.File.ReadAllText(file);
            Assert.Contains("<YJX>AU</YJX>", kept);
            Assert.DoesNotContain("<YJX>ZZ2</YJX>", kept);
            DataGridView alerts = Grid(form, "dvgYJInfoF9");
            Assert.Equal(1, alerts.Rows.Count);
            // Scrolling goes by one shown row's height.
            Assert.Equal(alerts.Rows[0].Height, Get<int>(form, "YJInfoHeightUnit"));
        }

        [Fact]
        public void CommoditySettingsChooseTheQuotedAndTiledCommoditiesAndShowAllBringsThemBack()
        {
            Pump(() => form.HQ_DataGrid.Rows.Count == 3);
            Answer<CommoditySet>(dialog =>
            {
                ListBox all = Get<ListBox>(dialog, "listCommodity");
                // AU is added to the quoted list and synced, and Submit saves the choice.
                all.SelectedItem = "AU";
                Get<Button>(dialog, "btnAddHQ").PerformClick();
                Get<Button>(dialog, "btnSYNC").PerformClick();
                Get<Button>(dialog, "btnSubmit").PerformClick();
            });
            Call(form, "tbCommoditySet_Click", null, EventArgs.Empty);
            Pump(() => form.HQ_DataGrid.Rows.Count == 1);
            Assert.Equal("AU", form.HQ_DataGrid.Rows[0].Cells["CommodityID"].Value);
            // The choice is stored in the global list and in MyCommodityHQ.xml.
            Assert.Equal(new object[] { "AU" }, Global.MyCommDataReal.ToArray());
            Assert.Contains("<CommodityID>AU</CommodityID>", System.IO.File.ReadAllText(Global.ConfigPath + "MyCommodityHQ.xml"));

            object[] left = null;
            Answer<CommoditySet>(dialog =>
            {
                // Show All followed by sync must put all three codes back into the synced list.
                Get<Button>(dialog, "btnShowAll").PerformClick();
                Get<Button>(dialog, "btnSYNC").PerformClick();
                left = Get<ListBox>(dialog, "listCommodityReal").Items.Cast<object>().ToArray();
                Get<Button>(dialog, "btnSubmit").PerformClick();
            });
            Call(form, "tbCommoditySet_Click", null, EventArgs.Empty);
            Pump(() => form.HQ_DataGrid.Rows.Count == 3);
            Assert.Equal(3, form.HQ_DataGrid.Rows.Count);
            Assert.Equal(new object[] { "AG", "AU", "CU" }, left.OrderBy(c => c));
            // After Show All the global list is empty while the grid shows all three.
            Assert.Empty(Global.MyCommDataReal);
        }

        [Fact]
        public void TheWindowShowsTheServersQuotesAndF4ShowsTheTrades()
        {
            Pump(() => form.HQ_DataGrid.Rows.Count == 3);
            // The quote rows come in the order of the names shown.
            Assert.Equal(new object[] { "白银", "黄金", "铜" }, form.HQ_DataGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CommodityName"].Value));
            double sell = double.Parse((string)form.HQ_DataGrid.Rows[0].Cells["SellPrice"].Value);
            // Prices are stored as strings. The first row's buy price must be 8 above its sell
            // price.
            Assert.Equal(8, double.Parse((string)form.HQ_DataGrid.Rows[0].Cells["BuyPrice"].Value) - sell);

            // This is the same key path as Key, with the method looked up on Control.
            typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { new KeyEventArgs(Keys.F4) });
            TabControl tabs = (TabControl)form.Controls.Find("tabTMain", true)[0];
            DataGridView trades = (DataGridView)form.Controls.Find("dvgTradeInfo", true)[0];
            Pump(() => trades.Rows.Count >= 2);
            Assert.Equal(2, tabs.SelectedIndex);
            // The last two trade rows must be trade 2, then trade 1.
            Assert.Equal(new object[] { 2L, 1L }, trades.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["TradeNo"].Value).Skip(trades.Rows.Count - 2));
        }
    }
}
