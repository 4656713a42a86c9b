/*
 * Lets the trading main form react to the user: the chart buttons and displayMinLine raise the
 * minute-line and K-line events with a commodity code, prefixed by market when Global.MarketHT
 * holds more than one market, while SetOrderInfo splits that same "market_commodity" form back to
 * fill in the order controls. StartLock enables two timers that count ticks against millisecond
 * periods. One runs quote refresh and the idle auto-lock check, the other runs the system-time
 * query and push refresh. A LocalHook resets IdleStartTime on each mouse or key event, and LockSet
 * swaps between the trading view and the password panel. Keyboard handling moves focus among order
 * controls and drives the commodity suggestion list lbmain, and SetSkin plus the owner-drawn tab
 * code apply the skin image.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using ToolsLibrary.log;
using ToolsLibrary.util;
using ToolsLibrary.message;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Library.InterFace;


namespace TradeClientApp.Zenvovel.ISSUE
{
    /// <summary>
	/// 系统主窗体
	/// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        //主窗体加载事件
        public static event System.EventHandler mainFormLoad;
        //分时图委托事件
        public event CommodityInfoEventHander MinLineEvent;
        //K线图委托事件
        public event CommodityInfoEventHander KLineEvent;
        /// <summary>
        /// 锁屏事件
        /// </summary>
        public event EventHandler LockFormEvent;

        

        #region 各种事件

        //K线图
        private void butKLine_Click(object sender, System.EventArgs e)
        {
            // The code comes from GetCommodityID applied to the commodity combo's current text.
            string curCommodity = GetCommodityID(this.comboCommodity.Text);

            //是否支持多市场
            if (Global.MarketHT.Count > 1)
            {
                // With more than one market the code becomes marketID, an underscore and the code,
                // e.g. market "A" and commodity "123" give "A_123"; with one market the bare code
                // is sent, which SetOrderInfo also accepts.
                curCommodity = marketID + "_" + curCommodity;
            }

            // The args carry both the code and the event name, so a handler of type
            // CommodityInfoEventHander can tell which chart was asked for.
            CommodityInfoEventArgs info = new CommodityInfoEventArgs(curCommodity, "KLineEvent");
            // With no subscriber the click does nothing.
            if (KLineEvent != null)
            {
                KLineEvent(this, info);
            }
        }

        /// <summary>
        /// Mirrors butKLine_Click, building the same code but raising MinLineEvent instead.
        /// </summary>
        private void butMinLine_Click(object sender, System.EventArgs e)
        {
            string curCommodity = GetCommodityID(this.comboCommodity.Text);

            //是否支持多市场
            if (Global.MarketHT.Count > 1)
            {
                curCommodity = marketID + "_" + curCommodity;
            }
            //派发事件
            CommodityInfoEventArgs info = new CommodityInfoEventArgs(curCommodity, "MinLineEvent");
            if (MinLineEvent != null)
            {
                MinLineEvent(this, info);
            }
        }


        //页面之间切换，点击分时图 
        private void displayMinLine(string market, string commodityCode)
        {
            // The combo is moved to the first item whose code matches; if none matches the
            // selection stays as it was, yet the event below is still raised with the given code.
            for (int i = 0; i < comboCommodity.Items.Count; i++)
            {
                if (commodityCode.Equals(GetCommodityID(comboCommodity.Items[i].ToString())))
                {
                    comboCommodity.SelectedIndex = i;
                    break;
                }
            }

            if (Global.MarketHT.Count > 1)
            {
                // Uses the market passed in, not the marketID field used by the button handlers.
                commodityCode = market + "_" + commodityCode;
            }

            CommodityInfoEventArgs info = new CommodityInfoEventArgs(commodityCode, "MinLineEvent");

             //派发事件
            if (MinLineEvent != null)
            {
                MinLineEvent(this, info);
            }
        }

        /// <summary>
        /// 赋值所选商品
        /// </summary>
        /// <param name="CommodityCode">商品代码</param>
        /// <param name="BuyPrice">买价</param>
        /// <param name="SellPrice">卖价</param>
        public void SetOrderInfo(string CommodityCode, float BuyPrice, float SellPrice)
        {
            // Splits at the first underscore: "A_123" gives market "A" and commodity "123", while
            // "123" leaves the market empty.
            string strMarket = string.Empty;
            string strCommodity = string.Empty;
            int index = CommodityCode.IndexOf("_");
            if (index != -1)//包含市场代码
            {
                strMarket = CommodityCode.Substring(0, index);
                strCommodity = CommodityCode.Substring(index + 1);
            }
            else//只有商品代码
            {
                strCommodity = CommodityCode;
            }
            // The comparison runs before the combo is changed below, so it sees the previously
            // selected commodity.
            if (strCommodity != GetCommodityID(comboCommodity.Text))
            {
                ConnectHQ = true;
            }
            // The order window gets the split parts, with an empty market when the code had no
            // underscore.
            if (formOrder != null)
            {
                formOrder.SetOrderInfo(strMarket, strCommodity, BuyPrice, SellPrice);
            }

            // With a single market only the commodity combo is searched and the market combo is
            // left alone.
            if (Global.MarketHT.Count == 1)
            {
                for (int i = 0; i < comboCommodity.Items.Count; i++)
                {
                    if (strCommodity.Equals( GetCommodityID(comboCommodity.Items[i].ToString())))
                    {
                        comboCommodity.SelectedIndex = i;
                        // A buy (radioB) takes the sell quote and otherwise the buy quote is used,
                        // e.g. BuyPrice 10.5 and SellPrice 10.6 with radioB checked put 10.6 in
                        // the price box.
                        if (radioB.Checked)
                            numericPrice.Value = Convert.ToDecimal(SellPrice);
                        else
                            numericPrice.Value = Convert.ToDecimal(BuyPrice);
                        break;
                    }
                }
            }
            else
            {
                // Market items are AddValue objects matched on their Value; the market is selected
                // before the commodity search, and an unmatched market leaves the market combo
                // unchanged.
                for (int i = 0; i < comboMarKet.Items.Count; i++)
                {
                    AddValue addValue = (AddValue)comboMarKet.Items[i];
                    if (strMarket.Equals(addValue.Value))
                    {
                        comboMarKet.SelectedIndex = i;
                        break;
                    }
                }

                for (int i = 0; i < this.comboCommodity.Items.Count; i++)
                {
                    if (strCommodity.Equals(GetCommodityID(this.comboCommodity.Items[i].ToString())))
                    {
                        this.comboCommodity.SelectedIndex = i;

                        if (radioB.Checked)
                            this.numericPrice.Value = Convert.ToDecimal(SellPrice);
                        else
                            this.numericPrice.Value = Convert.ToDecimal(BuyPrice);

                        break;
                    }
                }
            }
            // Refreshes whether or not any item matched.
            refreshGN();
        }

        //未成交
        private void dgUnTrade_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        //所有委托单
        private void dgAllOrder_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        //成交
        private void dgTrade_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        //预埋单
        private void dgPreDelegate_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        #endregion

        //启动锁屏相关控件
        private void StartLock()
        {
            // Both configured periods are multiplied by 1000 to get milliseconds, the unit of the
            // timers' Interval they are later divided by.
            timerLock.Enabled = true;
            timerLockRefresh = Tools.StrToDouble(Global.HTConfig["HqRefreshTime"], 3) * 1000;
            timerSysTime.Enabled = true;
            sysTimeRefresh = Tools.StrToDouble(Global.HTConfig["SysTimeRefreshTime"], 3) * 1000;
            // Starts idle timing now; AddHook sets it again when the hook is created.
            IdleStartTime = DateTime.Now;
            AddHook();
        }
        //行情刷新定时器
        private void timerLock_Tick(object sender, EventArgs e)
        {
            //执行刷新动作
            if (timerLockRefresh / timerLock.Interval <= timerLockCount)
            {
                // Reached once the tick count reaches period divided by Interval; e.g. a 3000 ms
                // period with a 500 ms Interval gives 6, so after a reset to 0 and the increment
                // to 1 the refresh fires on every 6th tick, i.e. every 3000 ms.
                refreshGN();
                // Calls the status double-click handler directly, with null event args.
                status_DoubleClick(this, null);
                //判断是否自动锁屏
                if (IniData.GetInstance().LockEnable)
                {
                    // IdleStartTime is reset by the hook on mouse and key input, so the span is
                    // the time without user input; reaching LockTime minutes locks the screen.
                    TimeSpan span = DateTime.Now.Subtract(IdleStartTime);
                    // TotalMinutes counts the whole idle time, so idle time of an hour or more
                    // keeps growing rather than wrapping.
                    if (span.TotalMinutes >= IniData.GetInstance().LockTime)
                    {
                        this.LockSet(false);
                    }
                }
                // The increment below runs right after, so the next cycle starts counting at 1.
                timerLockCount = 0;
            }
            timerLockCount++;
        }
        //系统时间定时器
        private void timerSysTime_Tick(object sender, EventArgs e)
        {
            //执行刷新动作
            if (sysTimeRefresh / timerSysTime.Interval <= sysTimeCount)
            {
                // Same tick-counting scheme as timerLock_Tick, using sysTimeRefresh and
                // sysTimeCount.
                QuerySysTime();
                sysTimeCount = 0;
            }
            //行情推送刷新
            if (refreshFlag)
            {
                // Runs on every tick while refreshFlag is true, independent of the period count
                // above.
                DelegateRefresh();
            }
            sysTimeCount++;

        }
        //增加全局钩子，监听闲置时间
        private void AddHook()
        {
            // Each mouse or key event seen by the hook resets IdleStartTime, which timerLock_Tick
            // compares against LockTime.
            IdleStartTime = DateTime.Now;
            hook = new LocalHook();
            hook.OnMouseActivity += new MouseEventHandler(hook_OnMouseActivity);
            hook.KeyDown += new KeyEventHandler(hook_KeyDown);
        }
        //鼠标移动事件
        private void hook_OnMouseActivity(object sender, MouseEventArgs e)
        {
            // Any mouse activity, movement included, counts as user input.
            IdleStartTime = DateTime.Now;
        }
        //键盘事件
        private void hook_KeyDown(object sender, KeyEventArgs e)
        {
            IdleStartTime = DateTime.Now;
        }

        /// <summary>
        /// 锁屏该方法
        /// </summary>
        /// <param name="type">true-界面可见，false-锁定</param>
        public void LockSet(bool type)
        {
            //控件可见属性
            m_splitContainer.Visible = type;
            // false hides the trading split container and status bar and shows the lock panel;
            // true does the reverse.
            statusInfo.Visible = type;
            panelLock.Visible = !type;
            if (!type)
            {
                this.BackColor = Color.Black;
                // While locked both periods become 60000 ms, so refreshes and time queries slow to
                // once a minute; the tick counters are not reset here, so a counter already past
                // the new ratio still fires on the next tick.
                timerLockRefresh = 60000;
                sysTimeRefresh = 60000;
            }
            else
            {
                this.BackColor = System.Drawing.SystemColors.Control;
                // Resetting the idle start is needed so the next refresh does not find the old
                // idle span over LockTime and lock again at once.
                IdleStartTime = DateTime.Now;
                // Restores the configured periods that StartLock set.
                timerLockRefresh = Tools.StrToDouble(Global.HTConfig["HqRefreshTime"], 3) * 1000;
                sysTimeRefresh = Tools.StrToDouble(Global.HTConfig["SysTimeRefreshTime"], 3) * 1000;
            }

            // Open order, bill and condition windows are closed only on locking; unlocking leaves
            // them as they are.
            if (formOrder != null && !type)
            {
                formOrder.Close();
            }
            if (billOrder != null && !type)
            {
                billOrder.Close();
            }
            if (conditionOrder != null && !type)
            {
                conditionOrder.Close();
            }
        }
        /// <summary>
        /// 点击解锁按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUnlock_Click(object sender, EventArgs e)
        {
            // string.Equals is an exact, case-sensitive match against Global.Password; on success
            // the view is restored and the box and prompt reset, on failure only the label changes
            // and the lock panel stays.
            if ((textBoxPwd.Text).Equals(Global.Password))
            {
                this.LockSet(true);
                textBoxPwd.Text = "";
                labelPwdInfo.Text = "请输入登录密码！";
            }
            else
            {
                labelPwdInfo.Text = "密码不正确！";
                return;
            }
        }

        /// <summary>
        /// 处理系统中按钮按下处理事件
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref   Message msg, Keys keyData)
        {

            // Follows ActiveControl down through up to three nested SplitContainers to reach the
            // focused control itself.
            Control ctl = this.ActiveControl;
            for (int i = 0; i < 3; i++)//三层结构
            {
                if (!(ctl is SplitContainer))
                    break;

                SplitContainer s = (SplitContainer)ctl;
                ctl = s.ActiveControl;
            }
            // Arrow keys are intercepted only when focus is not in a grid, which keeps grid
            // navigation, and only while lbmain is hidden, so comboCommodity_KeyDown can move
            // through suggestions.
            if (!(ctl is DataGridView))
            {
                switch (keyData)
                {
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Left:
                    case Keys.Right:
                        {
                            if (!lbmain.Visible)
                            {
                                //当焦点处于上下左右键引发控件时，将焦点转到交易类型
                                if (keyData == Keys.Up || keyData == Keys.Down)
                                {
                                    // When Up or Down is pressed with focus outside every
                                    // order-entry control, focus jumps into the order area at the
                                    // first visible of market combo, trade-type combo or commodity
                                    // combo.
                                    if (
                                        !comboTranc.Focused
                                       && !comboMarKet.Focused
                                       && !comboCommodity.Focused
                                       && !radioB.Focused && !radioS.Focused
                                       && !radioO.Focused && !radioL.Focused
                                       && !numericPrice.Focused && !numericQty.Focused
                                       && !numericLPrice.Focused && !rbCloseT.Focused
                                       && !rbCloseH.Focused && !buttonOrder.Focused
                                       && !buttonAddPre.Focused
                                        )
                                    {
                                        if (comboMarKet.Visible)
                                        {
                                            comboMarKet.Focus();
                                        }
                                        else if (comboTranc.Visible)
                                        {
                                            comboTranc.Focus();
                                        }
                                        else
                                        {
                                            comboCommodity.Focus();
                                        }

                                        // Returning true consumes the key, so the newly focused
                                        // control does not also act on it.
                                        return true;
                                    }
                                }
                                // Inside the order area, and for Left and Right in all cases,
                                // SetFocus moves focus and the key is consumed.
                                SetFocus(keyData);
                                return true;
                            }
                        }
                        break;

                    default:
                        {
                            break;
                        }
                }
            }

            // Other keys, grid-focused arrows and arrows while lbmain is shown go to normal
            // processing.
            return base.ProcessCmdKey(ref   msg, keyData);
        }

        #region AotuComplete
        /// <summary>
        /// 自动完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only one SplitContainer level is unwrapped here, while ProcessCmdKey unwraps up to
            // three.
            Control ctl = this.ActiveControl;
            if (ctl is SplitContainer)
            {
                SplitContainer s = (SplitContainer)ctl;
                ctl = s.ActiveControl;
            }
            if (ctl is ComboBox)
            {
                // A DropDownList combo is switched to DropDown so its text can be edited; the
                // commodity combo is skipped because it uses the lbmain suggestion list instead.
                ComboBox cb = (ComboBox)ctl;
                if (cb.DropDownStyle == ComboBoxStyle.DropDownList)
                    cb.DropDownStyle = ComboBoxStyle.DropDown;
                if (cb != this.comboCommodity)
                    AutoComplete(cb, e, true);
            }
        }
        /// <summary>
        /// Builds strTemp, the text as it would be after this key, looks up the first item starting
        /// with it, and selects the untyped tail of that item so the next key overwrites it;
        /// blnLimitToList decides whether keys that match nothing are swallowed.
        /// </summary>
        public void AutoComplete(System.Windows.Forms.ComboBox cb, System.Windows.Forms.KeyPressEventArgs e, bool blnLimitToList)
        {
            string strTemp = "";
            // Remove the selected, which should be replaced by the entered character.
            if (e.KeyChar == 8)
            {
                // Backspace at the start: with the list limit the key is swallowed, otherwise the
                // text is cleared.
                if (cb.SelectionStart < 1)
                {
                    if (blnLimitToList == true)
                    {
                        e.Handled = blnLimitToList; return;
                    }
                    else
                    {
                        cb.Text = ""; return;
                    }
                }
                if (cb.SelectionLength == 0)
                {
                    // Without a selection backspace drops the last character; with one, text
                    // before SelectionStart minus one character is kept, e.g. "ABCD" with "CD"
                    // selected from 2 gives "A".
                    strTemp = cb.Text.Substring(0, cb.Text.Length - 1);
                }
                else
                {
                    strTemp = cb.Text.Substring(0, cb.SelectionStart - 1);
                }
            }
            else
            {
                if (cb.SelectionLength == 0)
                {
                    // A typed key appends to the text before any selection, e.g. "ABCD" with "CD"
                    // selected from 2 and key 'X' gives "ABX".
                    strTemp = cb.Text + e.KeyChar.ToString();
                }
                else
                {
                    strTemp = cb.Text.Substring(0, cb.SelectionStart) + e.KeyChar.ToString();
                }
            }

            // If there are matching item now, ----------
            int intIdx = -1;

            intIdx = cb.FindString(strTemp);

            // ---------- then returns. otherwise, look for an approximate item.
            if (intIdx == cb.SelectedIndex)
            {
                // The match is already selected: the text after the typed prefix is selected and
                // the key is marked handled; e.g. item "ABCD" with strTemp "ABC" gives
                // SelectionStart 3 and SelectionLength 1.
                cb.SelectionStart = strTemp.Length;
                cb.SelectionLength = (cb.Text.Length - cb.SelectionStart);
                e.Handled = true;
            }
            else if (intIdx != -1)
            {
                // A different item matches: it is selected and its tail after the typed prefix is
                // highlighted.
                cb.SelectedText = "";
                cb.SelectedIndex = intIdx;
                cb.SelectionStart = strTemp.Length;
                cb.SelectionLength = (cb.Text.Length - cb.SelectionStart);
                e.Handled = true;
            }
            else
            {
                // No match: with the list limit the key is dropped, otherwise the control inserts
                // it normally.
                e.Handled = blnLimitToList;
            }
        }

        /// <summary>
        /// 刷新备选框
        /// </summary>
        /// <param name="strvalue"></param>
        /// <returns></returns>
        private System.Collections.ArrayList getfilllist(string strvalue)
        {
            // Returns commodity items whose start equals the prefix ignoring case, in combo order;
            // items shorter than the prefix are skipped, which also keeps Substring in range, and
            // an empty prefix returns every item.
            ArrayList fillist = new ArrayList();
            int counter = comboCommodity.Items.Count;
            int charnumber = strvalue.Length;

            for (int i = 0; i < counter; i++)
            {
                string strItem = comboCommodity.Items[i].ToString();
                if (strItem.Length >= charnumber)
                {
                    if (0 == String.Compare(strItem.Substring(0, charnumber), strvalue, true))
                        fillist.Add(strItem);
                }
            }

            return fillist;
        }

        /// <summary>
        /// 选中列表框中商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbmain_click(object sender, EventArgs e)
        {
            // With nothing selected in the list, the click has no effect.
            if (lbmain.SelectedItems.Count == 0)
            {
                return;
            }
            string selectedItem = lbmain.SelectedItem.ToString();
            comboCommodity.Text = selectedItem;

            // Selects the exactly matching item, if there is one, after copying the text.
            int findIndex = comboCommodity.FindStringExact(selectedItem);
            if (findIndex != -1)
            {
                comboCommodity.SelectedIndex = findIndex;
            }
            lbmain.Visible = false;
        }

        /// <summary>
        /// 按键盘上下左右键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbmain_keydown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Up, Left and Page Up move one item up, stopping at the first; Down, Right and Page
            // Down move one item down, stopping at the last; page keys move by one item too.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.Prior)
            {
                if (lbmain.SelectedIndex > 0)
                {
                    lbmain.SelectedIndex = lbmain.SelectedIndex - 1;
                }
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Next)
            {
                if (lbmain.SelectedIndex < lbmain.Items.Count - 1)
                {
                    lbmain.SelectedIndex = lbmain.SelectedIndex + 1;
                }
            }
        }

        /// <summary>
        /// 当所选商品改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboCommodity_TextChanged(object sender, EventArgs e)
        {
            //刷新时勾选该商品
            currentCommodity = GetCommodityID(comboCommodity.Text);

            //修改报单界面委托价格
            numericPrice_Enter(null, null);
            // Runs on every text change, empty or not, so the current commodity, price and quote
            // view stay in step with the combo.
            isAutoPrice = true;//自动获取价格
            refreshGN(); //刷新

            // Empty text hides the suggestion list.
            if (comboCommodity.Text == "")
            {
                lbmain.Visible = false;
                return;
            }

            #region 商品的联想功能
            //发生在点向上点向下，进入，离开时
            if (!comboCommodity.Focused)
            {
                // Text changed while the combo lacks focus, e.g. by SetOrderInfo or
                // displayMinLine, hides the list instead of popping it up.
                lbmain.Visible = false;
                return;
            }

            if (!comboCommodity.Parent.Controls.Contains(lbmain))
            {
                // The list is placed into the combo's parent once: as wide as the combo, 80 px
                // tall, 1 px below it and brought to the front.
                lbmain.Width = comboCommodity.Width;
                lbmain.Height = 80;
                lbmain.Parent = comboCommodity.Parent;
                lbmain.Top = comboCommodity.Top + comboCommodity.Height + 1;
                lbmain.Left = comboCommodity.Left;
                comboCommodity.Parent.Controls.Add(lbmain);
                lbmain.BringToFront();
            }
            // Only the text left of the caret is the prefix, e.g. text "AB12" with the caret at 2
            // searches "AB"; a caret past the end returns and leaves the list as it was.
            int intPos = comboCommodity.SelectionStart;
            if (intPos > comboCommodity.Text.Length)
            {
                return;
            }
            //防止bug 增加单词完整性的判断
            System.Collections.ArrayList lst1 = getfilllist(comboCommodity.Text.Substring(0, intPos));
            lbmain.Items.Clear();
            lbmain.Items.AddRange(lst1.ToArray());
            // The first match is preselected so Return picks it; the list is shown even when
            // nothing matched.
            if (lbmain.Items.Count > 0)
            {
                lbmain.SelectedIndex = 0;
            }
            if (!lbmain.Visible)
            {
                lbmain.Visible = true;
            }
            #endregion

        }

        private void comboCommodity_Leave(object sender, EventArgs e)
        {
            // The list stays visible when focus moved into the list itself, so a click on it can
            // still select.
            if (!lbmain.Focused)
            {
                lbmain.Visible = false;
            }
        }

        private void comboCommodity_DropDown(object sender, EventArgs e)
        {
            // Hides the suggestions so they do not sit over the combo's own drop-down.
            lbmain.Visible = false;
        }

        private void comboCommodity_KeyDown(object sender, KeyEventArgs e)
        {
            // While suggestions are shown, arrow and page keys move through the list and Return
            // picks the selected item; ProcessCmdKey lets arrows through in this state for this to
            // work.
            if (lbmain.Visible)
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior)
                {
                    lbmain_keydown(lbmain, e);
                    e.Handled = true;
                    return;
                }

                if (e.KeyCode == Keys.Return)
                {
                    lbmain_click(lbmain, e);
                    e.Handled = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Control皮肤
        /// </summary>
        private void SetSkin()
        {
            #region 委托报价
            // The skin image is stretched over the order group, and transparent back colours let
            // it show through the inner groups, radio buttons and labels.
            groupBoxOrder.BackColor = Color.Transparent;
            groupBoxOrder.BackgroundImage = ControlLayout.SkinImage;
            groupBoxOrder.BackgroundImageLayout = ImageLayout.Stretch;

            groupBoxB_S.BackColor = Color.Transparent;

            radioB.BackColor = Color.Transparent;
            radioS.BackColor = Color.Transparent;

            groupBoxO_L.BackColor = Color.Transparent;

            radioO.BackColor = Color.Transparent;
            radioL.BackColor = Color.Transparent;

            gbCloseMode.BackColor = Color.Transparent;
            rbCloseT.BackColor = Color.Transparent;
            rbCloseH.BackColor = Color.Transparent;

            // Only labels placed directly in groupBoxOrder are changed, not labels inside its
            // inner group boxes.
            foreach (Control ctl in groupBoxOrder.Controls)
            {
                if (ctl is Label)
                {
                    ctl.BackColor = Color.Transparent;
                }
            }

            #endregion

            #region 即时行情和行情列表
            groupBoxGNCommodit.BackColor = Color.Transparent;
            groupBoxGNCommodit.BackgroundImage = ControlLayout.SkinImage;
            groupBoxGNCommodit.BackgroundImageLayout = ImageLayout.Stretch;

            foreach (Control ctl in groupBoxGNCommodit.Controls)
            {
                if (ctl is Label)
                {
                    ctl.BackColor = Color.Transparent;
                }
            }
            #endregion

            #region 各种界面
            // Owner drawing makes tabMain_DrawItem paint the tab headers.
            if (tabMain.DrawMode == TabDrawMode.Normal)
                tabMain.DrawMode = TabDrawMode.OwnerDrawFixed;
            int i = 0;
            for (i = 0; i < tabMain.TabCount; i++)
            {
                foreach (Control c in tabMain.TabPages[i].Controls)
                {
                    // The page background is set inside the per-control loop, so a page with no
                    // controls keeps its own background.
                    tabMain.TabPages[i].BackColor = System.Drawing.Color.Transparent;
                    tabMain.TabPages[i].BackgroundImage = ControlLayout.SkinImage;
                    tabMain.TabPages[i].BackgroundImageLayout = ImageLayout.Stretch;
                    if (c is GroupBox)
                    {
                        c.BackColor = Color.Transparent;
                    }
                }
            }
            #endregion


            // All eight grids get the same cell and header styles and a Gainsboro background.
            dgUnTrade.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            dgTradeOrder.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            dgAllOrder.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            dgTrade.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            dgTradeSum.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            dgHoldingCollect.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            dgHoldingDetail.DefaultCellStyle = controlLayout.dataGridViewCellStyle;
            dgPreDelegate.DefaultCellStyle = controlLayout.dataGridViewCellStyle;

            dgUnTrade.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            dgTradeOrder.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            dgAllOrder.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            dgTrade.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            dgTradeSum.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            dgHoldingCollect.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            dgHoldingDetail.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;
            dgPreDelegate.ColumnHeadersDefaultCellStyle = controlLayout.columnHeadersDefaultCellStyle;

            dgUnTrade.BackgroundColor = System.Drawing.Color.Gainsboro;
            dgTradeOrder.BackgroundColor = System.Drawing.Color.Gainsboro;
            dgAllOrder.BackgroundColor = System.Drawing.Color.Gainsboro;
            dgTrade.BackgroundColor = System.Drawing.Color.Gainsboro;
            dgTradeSum.BackgroundColor = System.Drawing.Color.Gainsboro;
            dgHoldingCollect.BackgroundColor = System.Drawing.Color.Gainsboro;
            dgHoldingDetail.BackgroundColor = System.Drawing.Color.Gainsboro;
            dgPreDelegate.BackgroundColor = System.Drawing.Color.Gainsboro;
        }



        private void tabMain_DrawItem(object sender, DrawItemEventArgs e)
        {
            int i = 0;
            for (i = 0; i < tabMain.TabCount; i++)
            {
                // Every tab is repainted on each call, not only the one given in the event args.
                DrawTab(e.Graphics, tabMain.TabPages[i], i);
            }
        }

        internal void DrawTab(Graphics g, TabPage tabPage, int nIndex)
        {
            // Get the real bounds for the tab rectangle.
            Rectangle tabBounds = tabMain.GetTabRect(nIndex);

            // The same tab rectangle serves as the text area used at the end.
            RectangleF tabTextArea = (RectangleF)tabMain.GetTabRect(nIndex);

            bool selected = (tabMain.SelectedIndex == nIndex);

            PointF[] pt = new PointF[7];
            if (tabMain.Alignment == TabAlignment.Top)
            {
                // Seven points trace the outline with 3 px chamfered corners, open toward the
                // page, the last point closing it; e.g. Left 10, Top 0, Right 80, Bottom 20 give
                // (10,20),(10,3),(13,0),(77,0),(80,3),(80,20),(10,20).
                pt[0] = new Point(tabBounds.Left, tabBounds.Bottom);
                pt[1] = new Point(tabBounds.Left, tabBounds.Top + 3);
                pt[2] = new Point(tabBounds.Left + 3, tabBounds.Top);
                pt[3] = new Point(tabBounds.Right - 3, tabBounds.Top);
                pt[4] = new Point(tabBounds.Right, tabBounds.Top + 3);
                pt[5] = new Point(tabBounds.Right, tabBounds.Bottom);
                pt[6] = new Point(tabBounds.Left, tabBounds.Bottom);
            }
            else
            {
                // Any alignment other than Top uses this shape, chamfered at the bottom corners.
                pt[0] = new Point(tabBounds.Left, tabBounds.Top);
                pt[1] = new Point(tabBounds.Right, tabBounds.Top);
                pt[2] = new Point(tabBounds.Right, tabBounds.Bottom - 3);
                pt[3] = new Point(tabBounds.Right - 3, tabBounds.Bottom);
                pt[4] = new Point(tabBounds.Left + 3, tabBounds.Bottom);
                pt[5] = new Point(tabBounds.Left, tabBounds.Bottom - 3);
                pt[6] = new Point(tabBounds.Left, tabBounds.Top);
            }
            // The shape is filled with the skin image as a texture and outlined with the button
            // highlight pen.
            Brush bs = new TextureBrush(ControlLayout.SkinImage);
            g.FillPolygon(bs, pt);
            g.DrawPolygon(SystemPens.ButtonHighlight, pt);

            if (selected)
            {
                // The selected tab gets lines in the page colour over the edge it shares with the
                // page, two lines for Top and three for Bottom, so the tab reads as joined to the
                // page; other alignments get no lines.
                Pen p = new Pen(tabPage.BackColor);
                switch (tabMain.Alignment)
                {
                    case TabAlignment.Top:

                        g.DrawLine(p, tabBounds.Left + 1, tabBounds.Bottom, tabBounds.Right - 1, tabBounds.Bottom);
                        g.DrawLine(p, tabBounds.Left + 1, tabBounds.Bottom + 1, tabBounds.Right - 1, tabBounds.Bottom + 1);
                        break;
                    case TabAlignment.Bottom:

                        g.DrawLine(p, tabBounds.Left + 1, tabBounds.Top, tabBounds.Right - 1, tabBounds.Top);
                        g.DrawLine(p, tabBounds.Left + 1, tabBounds.Top - 1, tabBounds.Right - 1, tabBounds.Top - 1);
                        g.DrawLine(p, tabBounds.Left + 1, tabBounds.Top - 2, tabBounds.Right - 1, tabBounds.Top - 2);
                        break;
                }
                p.Dispose();
            }

            // The tab text is centred both ways in the tab rectangle, using the form's Font and
            // the page's ForeColor.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            bs = new SolidBrush(tabPage.ForeColor);
            g.DrawString(tabPage.Text, Font, bs, tabTextArea, sf);
            bs.Dispose();
        }

    }
}
