/*
 * Handles the order panel's price-lock and quantity-lock menus, refreshes the five-level quote on
 * a timer and keeps the price boxes in step with it. A UI timer counts ticks and, once enough have
 * passed, queues refreshGNCommodity on the thread pool. That method queries the quote for the
 * current commodity and marshals fillGNInfo back to the UI thread through Invoke. fillGNInfo
 * writes prices, volumes, limits and change into the labels, then calls UpdatePrice, which copies
 * the label chosen by the stored lock level into NudPriceB or NudPriceS. The menu handlers store
 * that level (0 unlocked, 1 to 5 book level, 6 limit price) in the IniData singleton and set
 * Global.OrderBuy or Global.OrderSell, so State plus these settings decide what each later refresh
 * copies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TradeInterface.Zenvovel.ISSUE;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Library.InterFace;
using TradeClientApp.Zenvovel.ISSUE.MyControl;
using TradeClientApp.Zenvovel.ISSUE.Params;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class OrderInfo : UserControl
    {
        #region OwnFun

        /// <summary>
        /// 发送数据到行情窗口
        /// </summary>
        /// <param name="code"></param>
        private void DisplayMinLine(string code)
        {
            try
            {
                // Starts as IntPtr.Zero and is only replaced by the main window handle of a
                // process whose title matches.
                IntPtr MinLine = new IntPtr();
                // Every running process is scanned, so if several main window titles contain the
                // fixed text, the data is sent to each of them in turn.
                Process[] processes = Process.GetProcesses();
                foreach (Process pro in processes)
                {
                    // MainWindowTitle is an empty string for processes without a main window, so
                    // those never match.
                    if (pro.MainWindowTitle.Contains("solsatia"))//行情界面打开时，记录句柄，发送数据
                    {
                        MinLine = pro.MainWindowHandle;

                        // The inner catch keeps a failed send, or a missing "MarketId" key in
                        // Global.HTConfig, from stopping the scan of the remaining processes.
                        try
                        {
                            // Passes the commodity code, the configured market id and this
                            // control's own window handle to SendData along with the target
                            // window's handle.
                            SendData(code, Global.HTConfig["MarketId"].ToString(), this.Handle, MinLine);
                        }
                        catch (Exception)
                        {

                        }
                    }

                }

            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// 重置买按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Repaints the reset button's border in the light grey RGB(240,240,240), then zeroes
            // quantity, price and assigned price before returning focus to the buy commodity box.
            BtnReset.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            NudNumB.Value = 0;
            NudPriceB.Value = 0;
            NudAssignPrice.Value = 0;
            cobComCodeB.Focus();
        }

        /// <summary>
        /// 价格锁定菜单被选中时变化
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="subObj"></param>
        private void AddCheck(ContextMenuStrip obj, ToolStripMenuItem subObj)
        {
            // The foreach casts every item to ToolStripMenuItem, so every entry in the menu passed
            // in must be a ToolStripMenuItem; the loop clears all marks so exactly one item ends
            // up checked.
            foreach (ToolStripMenuItem Obj in obj.Items)
            {
                Obj.Checked = false;
            }
            // subObj is expected to belong to obj; if it does not, obj is left with no checked
            // item at all.
            subObj.Checked = true;
        }

        /// <summary>
        /// 价格框中text转为decimal类型
        /// </summary>
        /// <param name="text"></param>
        public decimal StrToDecimal(string text)
        {

            // Convert.ToDecimal parses with the current culture; it returns 0 for a null string,
            // and an empty or non-numeric text such as "--" throws and falls through to the 0
            // below.
            try
            {
                return Convert.ToDecimal(text);
            }
            catch
            {
                // A 0 result is written straight into the NumericUpDown price boxes by the
                // callers, so an unreadable quote label shows as a zero price rather than an
                // error.
                return 0;
            }

        }

        #endregion

        #region 买菜单价格锁定切换按钮

        /// <summary>
        /// “不锁定”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //买状态下
            if (State == (int)OptState.OPT_BUY || State == (int)OptState.OPT_LIGHT_ORDER)
            {
                // Level 0 means unlocked; UpdatePrice has no branch for 0, so later quote
                // refreshes leave the price box alone even though Global.OrderBuy is not cleared
                // here.
                IniData.GetInstance().DefaultBuyPrice = 0;
                // In retrieval or hits state neither branch runs, so only the menu check mark
                // changes.
                NudPriceB.Value = 0;
            }
            //卖状态下
            else if (State == (int)OptState.OPT_SELL)
            {
                IniData.GetInstance().DefaultSellPrice = 0;
                NudPriceB.Value = 0;
            }
            // The check mark moves regardless of State, so it can show a level that was not stored
            // when State is neither buy, light order nor sell.
            AddCheck(contextMenuStripLock, TsmNotLock);
        }

        /// <summary>
        /// “1档”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Buy and light-order states share DefaultBuyPrice, so a level chosen in one carries
            // over to the other.
            if (State == (int)OptState.OPT_BUY || State == (int)OptState.OPT_LIGHT_ORDER)
            {
                // Level 1 plus Global.OrderBuy makes every later UpdatePrice copy labOnePriceS
                // into NudPriceB, so the price follows the quote instead of being set once.
                IniData.GetInstance().DefaultBuyPrice = 1;
                Global.OrderBuy = true;
                // A buy is priced from the sell side of the book (the S labels) and a sell from
                // the buy side (the B labels); the same pairing is kept for levels 2 to 5 below.
                NudPriceB.Value = StrToDecimal(labOnePriceS.Text);
            }
            else if (State == (int)OptState.OPT_SELL)
            {
                IniData.GetInstance().DefaultSellPrice = 1;
                Global.OrderSell = true;
                NudPriceB.Value = StrToDecimal(labOnePriceB.Text);
            }
            AddCheck(contextMenuStripLock, TsmOne);
        }

        /// <summary>
        /// “2档”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            if (State == (int)OptState.OPT_BUY || State == (int)OptState.OPT_LIGHT_ORDER)
            {
                // Stores level 2; UpdatePrice maps it to labTwoPriceS for buys and labTwoPriceB
                // for sells.
                IniData.GetInstance().DefaultBuyPrice = 2;
                Global.OrderBuy = true;
                NudPriceB.Value = StrToDecimal(labTwoPriceS.Text);
            }
            else if (State == (int)OptState.OPT_SELL)
            {
                IniData.GetInstance().DefaultSellPrice = 2;
                Global.OrderSell = true;
                NudPriceB.Value = StrToDecimal(labTwoPriceB.Text);
            }
            AddCheck(contextMenuStripLock, TsmTwo);
        }

        /// <summary>
        /// “3档”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            if (State == (int)OptState.OPT_BUY || State == (int)OptState.OPT_LIGHT_ORDER)
            {
                // Stores level 3; UpdatePrice maps it to labThreePriceS for buys and
                // labThreePriceB for sells.
                IniData.GetInstance().DefaultBuyPrice = 3;
                Global.OrderBuy = true;
                NudPriceB.Value = StrToDecimal(labThreePriceS.Text);
            }
            else if (State == (int)OptState.OPT_SELL)
            {
                IniData.GetInstance().DefaultSellPrice = 3;
                Global.OrderSell = true;
                NudPriceB.Value = StrToDecimal(labThreePriceB.Text);
            }
            AddCheck(contextMenuStripLock, TsmThree);
        }

        /// <summary>
        /// “4档”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            if (State == (int)OptState.OPT_BUY || State == (int)OptState.OPT_LIGHT_ORDER)
            {
                // Stores level 4; UpdatePrice maps it to labFourPriceS for buys and labFourPriceB
                // for sells.
                IniData.GetInstance().DefaultBuyPrice = 4;
                Global.OrderBuy = true;
                NudPriceB.Value = StrToDecimal(labFourPriceS.Text);
            }
            else if (State == (int)OptState.OPT_SELL)
            {
                IniData.GetInstance().DefaultSellPrice = 4;
                Global.OrderSell = true;
                NudPriceB.Value = StrToDecimal(labFourPriceB.Text);
            }
            AddCheck(contextMenuStripLock, TsmFour);
        }

        /// <summary>
        /// “5档”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            if (State == (int)OptState.OPT_BUY || State == (int)OptState.OPT_LIGHT_ORDER)
            {
                // Stores level 5; UpdatePrice maps it to labFivePriceS for buys and labFivePriceB
                // for sells.
                IniData.GetInstance().DefaultBuyPrice = 5;
                Global.OrderBuy = true;
                NudPriceB.Value = StrToDecimal(labFivePriceS.Text);
            }
            else if (State == (int)OptState.OPT_SELL)
            {
                IniData.GetInstance().DefaultSellPrice = 5;
                Global.OrderSell = true;
                NudPriceB.Value = StrToDecimal(labFivePriceB.Text);
            }
            AddCheck(contextMenuStripLock, TsmFive);
        }

        /// <summary>
        /// “涨跌停”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            if (State == (int)OptState.OPT_BUY || State == (int)OptState.OPT_LIGHT_ORDER)
            {
                // Level 6 selects the limit price instead of a book level: the up-limit label for
                // buys, the down-limit label for sells, matching the 6 branches in UpdatePrice.
                IniData.GetInstance().DefaultBuyPrice = 6;
                Global.OrderBuy = true;
                // labGrowStop is filled from CommodityInfo.SpreadUp in fillGNInfo, so before the
                // first refresh this parses whatever text the label starts with, or 0.
                NudPriceB.Value = StrToDecimal(labGrowStop.Text);
            }
            else if (State == (int)OptState.OPT_SELL)
            {
                IniData.GetInstance().DefaultSellPrice = 6;
                Global.OrderSell = true;
                NudPriceB.Value = StrToDecimal(labDownStop.Text);
            }
            AddCheck(contextMenuStripLock, TsmUpStop);
        }

        #endregion

        #region 买菜单挂单数量快捷按钮
        /// <summary>
        /// 买数量价格锁定按钮响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStripNum_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the item's Name, so renaming a menu item in the designer silently
            // sends it to the default branch.
            switch (e.ClickedItem.Name)
            {
                case "TsmNumNotLock"://锁0
                    // The number passed is also used by ClickItem as the item's index in
                    // contextMenuStripNum, so 0 to 7 must match the menu's item order.
                    ClickItem(0);
                    break;
                case "TsmNumFull"://全
                    ClickItem(1);
                    break;
                case "TsmNumHalf"://半仓
                    ClickItem(2);
                    break;
                case "TsmNumThird"://1/3
                    ClickItem(3);
                    break;
                case "TsmNumQuarter"://四分之一
                    ClickItem(4);
                    break;
                case "TsmNumFifth"://五分之一
                    ClickItem(5);
                    break;
                case "TsmNumSixth"://六分之一
                    ClickItem(6);
                    break;
                case "TsmNumDefine"://自定义
                    ClickItem(7);
                    break;
                default:
                    // Any item whose name is not listed, such as an entry added at run time, is
                    // handed to conMenStripNum_ItemClicked with a null sender.
                    conMenStripNum_ItemClicked(null, e);
                    break;
            }

        }

        /// <summary>
        /// 数量菜单按钮选择响应方法
        /// </summary>
        /// <param name="number"></param>
        private void ClickItem(int number)
        {
            // The chosen slot is remembered per direction: buy and light-order states write
            // DefaultBuyCount, sell writes DefaultSellCount, and other states store nothing.
            if (State == (int)OptState.OPT_BUY || State == (int)OptState.OPT_LIGHT_ORDER)
            {
                IniData.GetInstance().DefaultBuyCount = number;
            }
            else if (State == (int)OptState.OPT_SELL)
            {
                IniData.GetInstance().DefaultSellCount = number;
            }

            //全 半 1/3 1/4 1/5 1/6
            #region 菜单项选择
            if (number == 0)//不锁定
            {
                // Unlocked: the user types the quantity, so the box is re-enabled and cleared.
                NudNumB.Enabled = true;
                NudNumB.Value = 0;
            }
            else if (number < 7)//分仓
            {
                // Values 1 to 6 (full, half, one third down to one sixth) lock the box so the user
                // cannot overwrite the computed quantity.
                NudNumB.Enabled = false;
                // Calls the Enter handler directly with null arguments to recompute the quantity
                // now, so that handler must not use sender or e.
                NudNumB_Enter(null, null);
            }
            else if (number == 7)//自定义
            {
                CustomNum cn = new CustomNum();
                // ShowDialog blocks until the custom-quantity dialog closes; only after that are
                // both the buy and sell quantity menus rebuilt by AddMenuB and AddMenuS.
                cn.ShowDialog();

                AddMenuB();
                AddMenuS();
            }
            #endregion

            #region 打X
            // Items[number] is looked up by position, so if the menu is rebuilt with a different
            // order or fewer than number+1 items, the wrong item is marked or the lookup throws.
            AddCheck(contextMenuStripNum, contextMenuStripNum.Items[number] as ToolStripMenuItem);//打X
            #endregion

        }

        #region 卖锁定价格
        /// <summary>
        /// “不锁定”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            // Sell-panel variant: unlike the shared menu above, these handlers ignore State and
            // always write DefaultSellPrice and NudPriceS.
            IniData.GetInstance().DefaultSellPrice = 0;
            NudPriceS.Value = 0;
            AddCheck(contextMenuStripLockS, TsmNotLockS);
        }

        /// <summary>
        /// “1档”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem17_Click(object sender, EventArgs e)
        {
            // Level 1 plus Global.OrderSell makes UpdatePrice in light-order state keep copying
            // labOnePriceB into NudPriceS while the sell panel is active.
            IniData.GetInstance().DefaultSellPrice = 1;
            Global.OrderSell = true;
            AddCheck(contextMenuStripLockS, TsmOneS);
            // The sell price comes from the buy side of the book, level 1 bid.
            NudPriceS.Value = StrToDecimal(labOnePriceB.Text);
        }

        /// <summary>
        /// “2档”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {
            IniData.GetInstance().DefaultSellPrice = 2;
            Global.OrderSell = true;
            AddCheck(contextMenuStripLockS, TsmTwoS);
            // Level 2 bid from labTwoPriceB.
            NudPriceS.Value = StrToDecimal(labTwoPriceB.Text);
        }

        /// <summary>
        /// “3档”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem19_Click(object sender, EventArgs e)
        {
            IniData.GetInstance().DefaultSellPrice = 3;
            Global.OrderSell = true;
            AddCheck(contextMenuStripLockS, TsmThreeS);
            // Level 3 bid from labThreePriceB.
            NudPriceS.Value = StrToDecimal(labThreePriceB.Text);
        }

        /// <summary>
        /// “4档”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem20_Click(object sender, EventArgs e)
        {
            IniData.GetInstance().DefaultSellPrice = 4;
            Global.OrderSell = true;
            AddCheck(contextMenuStripLockS, TsmFourS);
            // Level 4 bid from labFourPriceB.
            NudPriceS.Value = StrToDecimal(labFourPriceB.Text);
        }

        /// <summary>
        /// “5档”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem21_Click(object sender, EventArgs e)
        {
            IniData.GetInstance().DefaultSellPrice = 5;
            Global.OrderSell = true;
            AddCheck(contextMenuStripLockS, TsmFiveS);
            // Level 5 bid from labFivePriceB.
            NudPriceS.Value = StrToDecimal(labFivePriceB.Text);
        }

        /// <summary>
        /// “涨跌停”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem22_Click(object sender, EventArgs e)
        {
            // Level 6 for a sell means the down-limit price, which UpdatePrice reads from
            // labDownStop.
            IniData.GetInstance().DefaultSellPrice = 6;
            Global.OrderSell = true;
            AddCheck(contextMenuStripLockS, TsmUpStopS);
            // Assigns the label's text directly to the box's Text instead of converting through
            // StrToDecimal as the other level handlers do.
            NudPriceS.Text = labDownStop.Text;
        }

        #endregion
        #region 卖菜单挂单数量快捷按钮

        /// <summary>
        /// 卖菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStripNumS_ItemClicked_1(object sender, ToolStripItemClickedEventArgs e)
        {
            // Same name-to-index dispatch as the buy menu, but on the S-suffixed item names; the
            // index must match contextMenuStripNumS's item order.
            switch (e.ClickedItem.Name)
            {
                case "TsmNumNotLockS"://锁0
                    ClickItemS(0);
                    break;
                case "TsmNumFullS"://全
                    ClickItemS(1);
                    break;
                case "TsmNumHalfS"://半仓
                    ClickItemS(2);
                    break;
                case "TsmNumThirdS"://1/3
                    ClickItemS(3);
                    break;
                case "TsmNumQuarterS"://四分之一
                    ClickItemS(4);
                    break;
                case "TsmNumFifthS"://五分之一
                    ClickItemS(5);
                    break;
                case "TsmNumSixthS"://六分之一
                    ClickItemS(6);
                    break;
                case "TsmNumDefineS"://自定义
                    ClickItemS(7);
                    break;
                default:
                    // Unknown sell-menu items are handed to the same conMenStripNum_ItemClicked
                    // handler as unknown buy-menu items.
                    conMenStripNum_ItemClicked(null, e);
                    break;

            }

        }

        /// <summary>
        /// 数量菜单按钮选择响应
        /// </summary>
        /// <param name="number"></param>
        private void ClickItemS(int number)
        {
            // Written regardless of State, unlike ClickItem, because this menu belongs only to the
            // sell panel.
            IniData.GetInstance().DefaultSellCount = number;
            //全 半 1/3 1/4 1/5 1/6
            #region 菜单项选择
            if (number == 0)
            {
                // Unlocked: the sell quantity box becomes editable again and is cleared.
                NudNumS.Enabled = true;
                NudNumS.Value = 0;
            }
            else if (number < 7)
            {
                // For 1 to 6 the box is locked and NudNumS_Enter is called with null arguments to
                // fill in the computed quantity.
                NudNumS.Enabled = false;
                NudNumS_Enter(null, null);
            }
            else if (number == 7)
            {
                CustomNum cn = new CustomNum();
                // After the modal dialog closes, both quantity menus are rebuilt, so the sell
                // menu's items may change before the check mark below is placed.
                cn.ShowDialog();
                AddMenuB();
                AddMenuS();
            }
            #endregion

            #region 打X
            // Positional lookup again: number must be a valid index into contextMenuStripNumS
            // after the rebuild above.
            AddCheck(contextMenuStripNumS, contextMenuStripNumS.Items[number] as ToolStripMenuItem);//打X

            #endregion

        }
        #endregion
        #endregion

        #region 行情刷新线程
        /// <summary>
        /// Runs on the UI thread; two counters turn the single timer into two slower schedules, one
        /// for quote refreshes and one for raising isRefreshFlag.
        /// </summary>
        private void timerRefreshHQ_Tick(object sender, EventArgs e)
        {
            // Threshold is timerRefresh divided by the tick interval: with 3000 and 500 it is 6,
            // and because the counter is reset to 0 then incremented to 1 in the same tick, the
            // next refresh fires on the sixth tick after, every 3000 ms.
            if (timerRefresh / timerRefreshHQ.Interval <= timerRefreshCount)
            {
                RefreshGN();
                timerRefreshCount = 0;
            }
            // Same scheme with MinFundRefreshTime: once enough ticks have passed, isRefreshFlag is
            // raised for code elsewhere to act on, and the counter restarts.
            if (MinFundRefreshTime / timerRefreshHQ.Interval <= fundRefreshCount)
            {
                isRefreshFlag = true;
                fundRefreshCount = 0;
            }
            // Both counters advance on every tick, including the one that reset them, which is why
            // each period comes out as exactly the quotient in ticks.
            timerRefreshCount++;
            fundRefreshCount++;
        }

        /// <summary>
        /// 刷新函数.
        /// </summary>
        private void RefreshGN()
        {
            // The quote query runs on a thread-pool thread so the network call does not block the
            // UI; Global.MarketID is read now, on the UI thread, and passed as the work item's
            // state.
            WaitCallback waitCallback = new WaitCallback(refreshGNCommodity);
            ThreadPool.QueueUserWorkItem(waitCallback, Global.MarketID);
        }

        /// <summary>
        /// 刷新行情
        /// </summary>
        /// <param name="market"></param>
        private void refreshGNCommodity(object market)
        {
            // Acts as a busy flag: if the previous query has not finished yet, this tick's work
            // item returns immediately instead of stacking another query.
            if (!refreshGNFlag)
                return;
            try
            {
                // Cleared before the query and restored in finally, so an exception in the query
                // or in Invoke still lets the next tick refresh.
                refreshGNFlag = false;
                // currentCobComCode is read from the worker thread at this moment; a commodity
                // change while the query runs is picked up only on the next refresh.
                CommData commData = operationManager.orderOperator.QueryGNCommodityInfo((string)market, currentCobComCode);
                fillGNText = fillGNInfo;
                this.HandleCreated();
                // Invoke runs fillGNInfo on the UI thread and waits for it, since labels and price
                // boxes can only be touched from the thread that created them.
                this.Invoke(fillGNText, new object[] { commData });
            }
            catch
            {
            }
            finally
            {
                refreshGNFlag = true;
            }
        }

        /// <summary>
        /// 回填行情信息
        /// </summary>
        /// <param name="_commData"></param>
        private void fillGNInfo(Object _commData)
        {
            CommData commData = null;
            // The quote is used only while the current commodity still resolves to a
            // CommodityInfo; otherwise commData stays null and the labels keep their previous
            // values.
            if (operationManager.orderOperator.GetCommodityInfo(currentCobComCode) != null)
                commData = (CommData)_commData;
            if (commData == null)
                return;
            // The ten ratio labels are made visible on each successful refresh, ready for
            // DrawRatio at the end of this method.
            labOneRatioS.Visible = true;
            labTwoRatioS.Visible = true;
            labThreeRatioS.Visible = true;
            labFourRatioS.Visible = true;
            labFiveRatioS.Visible = true;
            labOneRatioB.Visible = true;
            labTwoRatioB.Visible = true;
            labThreeRatioB.Visible = true;
            labFourRatioB.Visible = true;
            labFiveRatioB.Visible = true;
            string commodityType = commData.CommodityName.Trim();
            CommodityInfo commdityInfo;
            commdityInfo = operationManager.orderOperator.GetCommodityInfo(currentCobComCode);
            if (commdityInfo == null)
            {
                // Falls back to a default CommodityInfo so the Spread, SpreadUp and SpreadDown
                // reads below cannot hit a null reference.
                commdityInfo = new CommodityInfo();
            }

            // A trimmed name shorter than two characters is replaced by the name from the
            // commodity's static info.
            if (commodityType.Length < 2)
            {
                commodityType = commdityInfo.CommodityName;
            }
            // dot is 2 when the commodity's Spread is below 1 (for example 0.01) and 0 when it is
            // 1 or more; it is passed to ToString with every price below.
            int dot = 0;
            if (commdityInfo.Spread < 1)
            {
                dot = 2;
            }
            // Each price is coloured against the previous clearing price: above it gets
            // Global.HighColor, below it LowColor, equal EqualsColor.
            labFivePriceS.ForeColor = ColorSet(commData.SPrice5, commData.PrevClear);
            labFivePriceS.Text = ToString(commData.SPrice5, dot);

            labFourPriceS.ForeColor = ColorSet(commData.SPrice4, commData.PrevClear);
            labFourPriceS.Text = ToString(commData.SPrice4, dot);

            labThreePriceS.ForeColor = ColorSet(commData.SPrice3, commData.PrevClear);
            labThreePriceS.Text = ToString(commData.SPrice3, dot);

            labTwoPriceS.ForeColor = ColorSet(commData.SPrice2, commData.PrevClear);
            labTwoPriceS.Text = ToString(commData.SPrice2, dot);

            labOnePriceS.ForeColor = ColorSet(commData.SPrice1, commData.PrevClear);
            labOnePriceS.Text = ToString(commData.SPrice1, dot);

            // Volumes are compared with themselves, so ColorSet always returns Global.EqualsColor
            // for these labels.
            labFiveNumS.ForeColor = ColorSet(commData.SValue5, commData.SValue5);
            labFiveNumS.Text = commData.SValue5.ToString();

            labFourNumS.ForeColor = ColorSet(commData.SValue4, commData.SValue4);
            labFourNumS.Text = commData.SValue4.ToString();

            labThreeNumS.ForeColor = ColorSet(commData.SValue3, commData.SValue3);
            labThreeNumS.Text = commData.SValue3.ToString();

            labTwoNumS.ForeColor = ColorSet(commData.SValue2, commData.SValue2);
            labTwoNumS.Text = commData.SValue2.ToString();

            labOneNumS.ForeColor = ColorSet(commData.SValue1, commData.SValue1);
            labOneNumS.Text = commData.SValue1.ToString();


            labOnePriceB.ForeColor = ColorSet(commData.BPrice1, commData.PrevClear);
            labOnePriceB.Text = ToString(commData.BPrice1, dot);

            labTwoPriceB.ForeColor = ColorSet(commData.BPrice2, commData.PrevClear);
            labTwoPriceB.Text = ToString(commData.BPrice2, dot);

            labThreePriceB.ForeColor = ColorSet(commData.BPrice3, commData.PrevClear);
            labThreePriceB.Text = ToString(commData.BPrice3, dot);

            labFourPriceB.ForeColor = ColorSet(commData.BPrice4, commData.PrevClear);
            labFourPriceB.Text = ToString(commData.BPrice4, dot);

            labFivePriceB.ForeColor = ColorSet(commData.BPrice5, commData.PrevClear);
            labFivePriceB.Text = ToString(commData.BPrice5, dot);

            labOneNumB.ForeColor = ColorSet(commData.BValue1, commData.BValue1);
            labOneNumB.Text = commData.BValue1.ToString();

            labTwoNumB.ForeColor = ColorSet(commData.BValue2, commData.BValue2);
            labTwoNumB.Text = commData.BValue2.ToString();

            labThreeNumB.ForeColor = ColorSet(commData.BValue3, commData.BValue3);
            labThreeNumB.Text = commData.BValue3.ToString();

            labFourNumB.ForeColor = ColorSet(commData.BValue4, commData.BValue4);
            labFourNumB.Text = commData.BValue4.ToString();

            labFiveNumB.ForeColor = ColorSet(commData.BValue5, commData.BValue5);
            labFiveNumB.Text = commData.BValue5.ToString();

            // Last price, coloured against the previous clearing price like the book prices.
            labNewest.ForeColor = ColorSet(commData.Last, commData.PrevClear);
            labNewest.Text = ToString(commData.Last, dot);               //最新价

            double growDegree = GrowDegree(commData);                               //涨幅度
            labGrowDegree.ForeColor = ColorSet(growDegree, 0);
            // A change of exactly 0 goes through ToString(0, 0); otherwise the fraction is shown
            // as a percentage, for example 0.0523 becomes "5.23%".
            labGrowDegree.Text = growDegree == 0 ? ToString(0, 0) : (growDegree * 100).ToString("0.00") + "%";

            // The up and down limits come from the static commodity info, not the live quote, and
            // are written with default double formatting rather than the dot digits.
            labGrowStop.ForeColor = ColorSet(commdityInfo.SpreadUp, commData.PrevClear);           //涨停板
            labGrowStop.Text = commdityInfo.SpreadUp.ToString();

            labDownStop.ForeColor = ColorSet(commdityInfo.SpreadDown, commData.PrevClear);         //跌停板
            labDownStop.Text = commdityInfo.SpreadDown.ToString();


            // Volumes are packed in level order, index 0 for level 1 through index 4 for level 5,
            // for DrawRatio.
            double[] sValue = new double[5];
            double[] bValue = new double[5];
            sValue[0] = commData.SValue1;
            sValue[1] = commData.SValue2;
            sValue[2] = commData.SValue3;
            sValue[3] = commData.SValue4;
            sValue[4] = commData.SValue5;
            bValue[0] = commData.BValue1;
            bValue[1] = commData.BValue2;
            bValue[2] = commData.BValue3;
            bValue[3] = commData.BValue4;
            bValue[4] = commData.BValue5;
            DrawRatio(sValue, bValue);


            // Must run after the labels above are written, because UpdatePrice parses their text
            // to set the price boxes.
            UpdatePrice();
        }
        #endregion

        #region OwnFun
        /// <summary>
        /// 显示分时走势
        /// </summary>
        /// <param name="market">市场</param>
        /// <param name="commodityCode">商品代码</param>
        private void displayMinLine(string market, string commodityCode)
        {
            int i;
            // Scans cobComCodeB for an item whose text equals commodityCode; the index found is
            // kept in i.
            for (i = 0; i < cobComCodeB.Items.Count; i++)
            {
                if (commodityCode.Equals(cobComCodeB.Items[i].ToString()))
                {
                    break;
                }
            }
            //market与商品代码合并
            if (Global.MarketHT.Count > 1)
            {
                commodityCode = market + "_" + commodityCode;
            }

            // The event name "MinLineEvent" travels with the code to linkageCallBack.
            CommodityInfoEventArgs obj = new CommodityInfoEventArgs(commodityCode, "MinLineEvent");
            linkageCallBack(obj);
        }



        /// <summary>
        /// 为行情标签进行颜色设置
        /// </summary>
        /// <returns></returns>
        private Color ColorSet(double value, double PrevClear)
        {
            // Strict comparisons: equal values, and any comparison involving NaN, fall through to
            // Global.EqualsColor.
            if (value > PrevClear)
            {
                return Global.HighColor;
            }
            else if (value < PrevClear)
            {
                return Global.LowColor;
            }
            return Global.EqualsColor;
        }

        /// <summary>
        /// 计算涨幅
        /// </summary>
        /// <param name="commData"></param>
        /// <returns></returns>
        private double GrowDegree(CommData commData)
        {
            // Returns the change as a fraction of the previous clearing price: Last 10.5 and
            // PrevClear 10 give (10.5-10)/10 = 0.05.
            double growDegree = 0;
            // Guards the division; with PrevClear 0 the result stays 0.
            if (commData.PrevClear != 0)
            {
                growDegree = (commData.Last - commData.PrevClear) / commData.PrevClear;
            }
            // A last price of 0 forces the result to 0 even when PrevClear is non-zero, so the
            // label shows no change instead of -100%.
            if (commData.Last == 0)//停牌就是0
            {
                growDegree = 0;
            }
            return growDegree;
        }
        #endregion

        #region 价格窗口刷新
        /// <summary>
        /// 更新价格栏
        /// </summary>
        private void UpdatePrice()
        {


            // Retrieval state always prices from the best ask (labOnePriceS) and hits state from
            // the best bid (labOnePriceB), ignoring the stored lock levels.
            if (State == (int)OptState.OPT_RETRIEVAL)
            {
                NudPriceB.Value = StrToDecimal(labOnePriceS.Text);
            }
            if (State == (int)OptState.OPT_HITS)
            {
                NudPriceB.Value = StrToDecimal(labOnePriceB.Text);
            }

            //买方向
            if (State == (int)OptState.OPT_BUY)
            {
                // Buy state follows the stored level only while Global.OrderBuy is set; level 0,
                // or any value outside 1 to 6, leaves NudPriceB untouched so a typed price
                // survives the refresh.
                if (IniData.GetInstance().DefaultBuyPrice == 1 && Global.OrderBuy)
                {
                    NudPriceB.Value = StrToDecimal(labOnePriceS.Text);
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 2 && Global.OrderBuy)
                {
                    NudPriceB.Value = StrToDecimal(labTwoPriceS.Text);
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 3 && Global.OrderBuy)
                {
                    NudPriceB.Value = StrToDecimal(labThreePriceS.Text);
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 4 && Global.OrderBuy)
                {
                    NudPriceB.Value = StrToDecimal(labFourPriceS.Text);
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 5 && Global.OrderBuy)
                {
                    NudPriceB.Value = StrToDecimal(labFivePriceS.Text);
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 6 && Global.OrderBuy)
                {
                    // Level 6 reads the up-limit label, which fillGNInfo refreshes from
                    // CommodityInfo.SpreadUp just before this call.
                    NudPriceB.Value = StrToDecimal(labGrowStop.Text);
                }
            }
            //卖方向
            if (State == (int)OptState.OPT_SELL)
            {
                // Sell state also writes NudPriceB, not NudPriceS; the sell-side labels (B) supply
                // the price.
                if (IniData.GetInstance().DefaultSellPrice == 1 && Global.OrderSell)
                {
                    NudPriceB.Value = StrToDecimal(labOnePriceB.Text);
                }
                else if (IniData.GetInstance().DefaultSellPrice == 2 && Global.OrderSell)
                {
                    NudPriceB.Value = StrToDecimal(labTwoPriceB.Text);
                }
                else if (IniData.GetInstance().DefaultSellPrice == 3 && Global.OrderSell)
                {
                    NudPriceB.Value = StrToDecimal(labThreePriceB.Text);
                }
                else if (IniData.GetInstance().DefaultSellPrice == 4 && Global.OrderSell)
                {
                    NudPriceB.Value = StrToDecimal(labFourPriceB.Text);
                }
                else if (IniData.GetInstance().DefaultSellPrice == 5 && Global.OrderSell)
                {
                    NudPriceB.Value = StrToDecimal(labFivePriceB.Text);
                }
                else if (IniData.GetInstance().DefaultSellPrice == 6 && Global.OrderSell)
                {
                    // Level 6 for a sell takes the down-limit label.
                    NudPriceB.Value = StrToDecimal(labDownStop.Text);
                }
            }

            //闪电买卖双向
            if (State == (int)OptState.OPT_LIGHT_ORDER)
            {
                //买
                if (IniData.GetInstance().DefaultBuyPrice == 1 && Global.OrderBuy)
                {
                    // In light-order state both panels are live; isPanelBBorder picks which one is
                    // active, and only the buy box is updated while it is true.
                    if (isPanelBBorder)
                    {
                        NudPriceB.Value = StrToDecimal(labOnePriceS.Text);
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 2 && Global.OrderBuy)
                {
                    if (isPanelBBorder)
                    {
                        NudPriceB.Value = StrToDecimal(labTwoPriceS.Text);
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 3 && Global.OrderBuy)
                {
                    if (isPanelBBorder)
                    {
                        NudPriceB.Value = StrToDecimal(labThreePriceS.Text);
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 4 && Global.OrderBuy)
                {
                    if (isPanelBBorder)
                    {
                        NudPriceB.Value = StrToDecimal(labFourPriceS.Text);
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 5 && Global.OrderBuy)
                {
                    if (isPanelBBorder)
                    {
                        NudPriceB.Value = StrToDecimal(labFivePriceS.Text);
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 6 && Global.OrderBuy)
                {
                    if (isPanelBBorder)
                    {
                        NudPriceB.Value = StrToDecimal(labGrowStop.Text);
                    }
                }
                //卖
                if (IniData.GetInstance().DefaultSellPrice == 1 && Global.OrderSell)
                {
                    // The sell chain is a separate if, so both levels are evaluated on each
                    // refresh, but since the sell box is updated only while isPanelBBorder is
                    // false, at most one box changes per refresh.
                    if (!isPanelBBorder)
                    {
                        NudPriceS.Value = StrToDecimal(labOnePriceB.Text);
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 2 && Global.OrderSell)
                {
                    if (!isPanelBBorder)
                    {
                        NudPriceS.Value = StrToDecimal(labTwoPriceB.Text);
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 3 && Global.OrderSell)
                {
                    if (!isPanelBBorder)
                    {
                        NudPriceS.Value = StrToDecimal(labThreePriceB.Text);
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 4 && Global.OrderSell)
                {
                    if (!isPanelBBorder)
                    {
                        NudPriceS.Value = StrToDecimal(labFourPriceB.Text);
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 5 && Global.OrderSell)
                {
                    if (!isPanelBBorder)
                    {
                        NudPriceS.Value = StrToDecimal(labFivePriceB.Text);
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 6 && Global.OrderSell)
                {
                    if (!isPanelBBorder)
                    {
                        // Down-limit price for the sell box in light-order state, matching level 6
                        // set by the sell-panel lock menu.
                        NudPriceS.Value = StrToDecimal(labDownStop.Text);
                    }
                }
            }

        }
        #endregion

    }
}
