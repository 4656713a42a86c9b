/*
 * Handles the commodity pickers, price and quantity menus, and background quote refresh for the
 * order panel, all as event handlers on one partial UserControl. Typing in a buy or sell name
 * combo filters a single shared suggestion list (lbmain), and the KeyDown handlers forward
 * navigation and Enter keys to it. CobComCodeLoad fills each code/name combo pair from an XML
 * config and rebuilds the shared GlobalPend commodity lists. Menu handlers store the chosen price
 * level or quantity share in IniData and fill the numeric boxes from the quote labels. A timer
 * counts ticks toward soft refreshes, and RefreshGN queues a thread-pool query whose result is
 * marshalled back to the UI thread, with refreshGNFlag keeping soft refreshes from overlapping a
 * running query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE;
using TradeClientApp.Zenvovel.ISSUE.Library;
using System.Threading;
using System.Media;
using ToolsLibrary.util;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class OrderInfo : UserControl
    {
        #region 选项变化事件
        /// <summary>
        /// When the typed text differs from the selected item's Value, the linked code box is
        /// cleared and suggestions matching the text are shown; when it matches, the code box is
        /// set from the item's Key. currentComboBox records which combo lbmain is serving.
        /// </summary>
        private void cobComNameB_TextChanged(object sender, EventArgs e)
        {
            currentComboBox = cobComNameB;
            if (cobComNameB.SelectedItem == null || ((CBListItem)cobComNameB.SelectedItem).Value != cobComNameB.Text)
            {
                // Detaching the handler first stops cobComCodeB_TextChanged from running for this
                // programmatic clear; it is reattached straight after.
                cobComCodeB.TextChanged -= new EventHandler(cobComCodeB_TextChanged);
                cobComCodeB.Text = "";
                cobComCodeB.TextChanged += new EventHandler(cobComCodeB_TextChanged);
                // Clearing currentCobComCode before RefreshGN(1) means the queued query in
                // refreshGNCommodity reads an empty commodity code, unless the code is set again
                // before the pool thread runs.
                currentCobComCode = "";
                RefreshGN(1);
                // Zeroing the tick counter restarts the countdown in timerRefreshHQ_Tick, so a
                // soft refresh does not follow straight after this full one.
                timerRefreshCount = 0;
                // A text change made while the combo lacks focus, for example from code, only
                // hides the suggestions and never opens them.
                if (!cobComNameB.Focused)
                {
                    lbmain.Visible = false;
                    return;
                }
                // lbmain is one list shared by all the combos. It is moved into whichever
                // container holds the active combo, taking the combo's width and a fixed height of
                // 80 pixels.
                if (!cobComNameB.Parent.Controls.Contains(lbmain))
                {
                    lbmain.Width = cobComNameB.Width;
                    lbmain.Height = 80;
                    lbmain.Parent = cobComNameB.Parent;
                    cobComNameB.Parent.Controls.Add(lbmain);
                    lbmain.BringToFront();
                }
                // Placed one pixel below the combo's bottom edge, in the parent's coordinates, so
                // it looks like a dropdown.
                lbmain.Top = cobComNameB.Top + cobComNameB.Height + 1;
                lbmain.Left = cobComNameB.Left;

                // Only the text left of the caret is used as the filter prefix. With text "abc"
                // and the caret at 2, the prefix is "ab". The guard keeps Substring from throwing
                // if the caret is past the end of the text.
                int selectstart = cobComNameB.SelectionStart;
                if (selectstart > cobComNameB.Text.Length) return;
                System.Collections.ArrayList arr =
                  getfilllist(cobComNameB.Text.Substring(0, selectstart), cobComNameB);
                lbmain.Items.Clear();
                lbmain.Items.AddRange(arr.ToArray());
                // Preselecting the first match lets Enter pick it at once through the KeyDown
                // handlers.
                if (lbmain.Items.Count > 0)
                    lbmain.SelectedIndex = 0;

                if (!lbmain.Visible)
                    lbmain.Visible = true;
            }
            else
            {
                // Name items are built in CobComCodeLoad with the code as the first constructor
                // argument and the name as the second, and this line copies the selected item's
                // Key into the code combo.
                cobComCodeB.Text = ((CBListItem)cobComNameB.SelectedItem).Key;
            }
        }

        /// <summary>
        /// Sell-side twin of cobComNameB_TextChanged, working on cobComNameS and CobComCodeS. It
        /// also calls UpdateNumS after clearing the code and starting the refresh.
        /// </summary>
        private void cobComNameS_TextChanged(object sender, EventArgs e)
        {
            currentComboBox = cobComNameS;
            if (cobComNameS.SelectedItem == null || ((CBListItem)cobComNameS.SelectedItem).Value != cobComNameS.Text)
            {
                CobComCodeS.TextChanged -= new EventHandler(CobComCodeS_TextChanged);
                CobComCodeS.Text = "";
                CobComCodeS.TextChanged += new EventHandler(CobComCodeS_TextChanged);
                currentCobComCode = "";
                RefreshGN(1);
                timerRefreshCount = 0;
                UpdateNumS();
                if (!cobComNameS.Focused)
                {
                    lbmain.Visible = false;
                    return;
                }
                if (!cobComNameS.Parent.Controls.Contains(lbmain))
                {
                    lbmain.Width = cobComNameS.Width;
                    lbmain.Height = 80;
                    lbmain.Parent = cobComNameS.Parent;
                    cobComNameS.Parent.Controls.Add(lbmain);
                    lbmain.BringToFront();
                }
                lbmain.Top = cobComNameS.Top + cobComNameS.Height + 1;
                lbmain.Left = cobComNameS.Left;

                int selectstart = cobComNameS.SelectionStart;
                if (selectstart > cobComNameS.Text.Length) return;
                System.Collections.ArrayList arr =
                  getfilllist(cobComNameS.Text.Substring(0, selectstart), cobComNameS);
                lbmain.Items.Clear();
                lbmain.Items.AddRange(arr.ToArray());
                if (lbmain.Items.Count > 0)
                    lbmain.SelectedIndex = 0;

                if (!lbmain.Visible)
                    lbmain.Visible = true;
            }
            else
            {
                CobComCodeS.Text = ((CBListItem)cobComNameS.SelectedItem).Key;
            }
        }

        /// <summary>
        /// Case-insensitive prefix match over each item's ToString(), returning matches in combo
        /// order. An empty prefix matches every item. Items shorter than the prefix are skipped
        /// before Substring, so that call cannot throw. Example: the prefix "ag" matches "AG1" and
        /// "agx" but not "A".
        /// </summary>
        private ArrayList getfilllist(string strvalue, ComboBox combox)
        {
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            int count = combox.Items.Count;

            int strlength = strvalue.Length;

            int index = 0;
            while (index < count)
            {
                string itemstr = combox.Items[index].ToString();
                if (itemstr.Length >= strlength)
                {
                    if (string.Compare(itemstr.Substring(0, strlength), strvalue, true) == 0)
                        ar.Add(itemstr);
                }
                index++;
            }
            return ar;
        }

        /// <summary>
        /// Hides the suggestions when focus leaves the code box, unless focus moved into lbmain
        /// itself, so a click on a suggestion still lands.
        /// </summary>
        private void cobComCodeB_Leave(object sender, EventArgs e)
        {
            operationManager.KeyBoard = false;
            if (!lbmain.Focused)
                lbmain.Visible = false;
            operationManager.KeyBoard = false;
        }


        /// <summary>
        /// Opening the combo's own dropdown hides lbmain, so the two lists never show at once.
        /// </summary>
        private void cobComCodeB_DropDown(object sender, EventArgs e)
        {
            lbmain.Visible = false;
        }
        #endregion


        #region 快捷键
        /// <summary>
        /// While suggestions are visible, arrow and Page Up/Page Down (Prior/Next) keys go to
        /// lbmain_KeyDown, and Enter goes to lbmain_Click with this combo as sender. Setting
        /// Handled keeps the combo from also acting on the key. When lbmain is hidden, every key
        /// passes through untouched.
        /// </summary>
        private void cobComCodeB_KeyDown(object sender, KeyEventArgs e)
        {
            if (lbmain.Visible)
            {
                if (e.KeyCode == Keys.Up ||
                    e.KeyCode == Keys.Down ||
                    e.KeyCode == Keys.Left ||
                    e.KeyCode == Keys.Right ||
                    e.KeyCode == Keys.Next ||
                    e.KeyCode == Keys.Prior)
                {
                    lbmain_KeyDown(lbmain, e);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    lbmain_Click(cobComCodeB, e);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same key forwarding for the buy-side name combo; Enter passes cobComNameB as sender.
        /// </summary>
        private void cobComNameB_KeyDown(object sender, KeyEventArgs e)
        {
            if (lbmain.Visible)
            {
                if (e.KeyCode == Keys.Up ||
                    e.KeyCode == Keys.Down ||
                    e.KeyCode == Keys.Left ||
                    e.KeyCode == Keys.Right ||
                    e.KeyCode == Keys.Next ||
                    e.KeyCode == Keys.Prior)
                {
                    lbmain_KeyDown(lbmain, e);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    lbmain_Click(cobComNameB, e);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same key forwarding for the sell-side code combo.
        /// </summary>
        private void CobComCodeS_KeyDown(object sender, KeyEventArgs e)
        {
            if (lbmain.Visible)
            {
                if (e.KeyCode == Keys.Up ||
                    e.KeyCode == Keys.Down ||
                    e.KeyCode == Keys.Left ||
                    e.KeyCode == Keys.Right ||
                    e.KeyCode == Keys.Next ||
                    e.KeyCode == Keys.Prior)
                {
                    lbmain_KeyDown(lbmain, e);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    lbmain_Click(CobComCodeS, e);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same key forwarding for the sell-side name combo.
        /// </summary>
        private void cobComNameS_KeyDown(object sender, KeyEventArgs e)
        {
            if (lbmain.Visible)
            {
                if (e.KeyCode == Keys.Up ||
                    e.KeyCode == Keys.Down ||
                    e.KeyCode == Keys.Left ||
                    e.KeyCode == Keys.Right ||
                    e.KeyCode == Keys.Next ||
                    e.KeyCode == Keys.Prior)
                {
                    lbmain_KeyDown(lbmain, e);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    lbmain_Click(cobComNameS, e);
                    e.Handled = true;
                }
            }
        }
        #endregion


        #region 加载、刷新下拉框
        /// <summary>
        /// 清空品种下拉框
        /// </summary>
        public void SetComCodeLoad()
        {
            // Each call clears and reloads the shared GlobalPend lists from the same file, so the
            // second call rebuilds the global data the first one built.
            CobComCodeLoad(cobComCodeB, cobComNameB);
            CobComCodeLoad(CobComCodeS, cobComNameS);
        }

        /// <summary>
        /// Rows whose Flag is true go into myCommodityList and the others into commodityList. If
        /// any flagged rows exist, only flagged rows are shown; otherwise only unflagged ones.
        /// ht_EnableCommodityInfo maps code to name for the listed rows. Any exception leaves the
        /// code combo with no selection.
        /// </summary>
        public void CobComCodeLoad(ComboBox comboBox, ComboBox cobComName)
        {
            try
            {
                // The globals are cleared first so repeated loads do not pile up entries. This
                // matters because the Hashtable Add below throws on a key already present.
                cobComName.Items.Clear();
                comboBox.Items.Clear();
                GlobalPend.myCommodityList.Clear();
                GlobalPend.commodityList.Clear();
                GlobalPend.ht_EnableCommodityInfo.Clear();

                //读取配置文件
                XmlDataSet xmldataset = new XmlDataSet(GlobalPend.ConfigPath + GlobalPend.CommCodeXml);
                DataSet ds = xmldataset.GetDataSetByXml();
                if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // The (bool) cast needs a boolean Flag column; any other value throws into
                        // the catch, keeping whatever was added before that row.
                        if ((bool)dr["Flag"])
                        {
                            GlobalPend.myCommodityList.Add(dr["commodityCode"].ToString());
                        }
                        else
                        {
                            GlobalPend.commodityList.Add(dr["commodityCode"].ToString());
                        }
                    }

                    // A second pass is needed because the choice between flagged and unflagged
                    // rows depends on myCommodityList.Count, known only after the first pass.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (GlobalPend.myCommodityList.Count == 0) //无自选
                        {
                            if (!(bool)dr["Flag"])
                            {
                                cobComName.Items.Add(new CBListItem(dr["commodityCode"].ToString(), dr["commodityName"].ToString()));
                                comboBox.Items.Add(new CBListItem(dr["commodityName"].ToString(), dr["commodityCode"].ToString()));
                                // Add throws on a duplicate commodity code, which ends the load in
                                // the catch with the combos only partly filled.
                                GlobalPend.ht_EnableCommodityInfo.Add(dr["commodityCode"].ToString(), dr["commodityName"].ToString());
                            }
                        }
                        else //有自选
                        {
                            if ((bool)dr["Flag"])
                            {
                                cobComName.Items.Add(new CBListItem(dr["commodityCode"].ToString(), dr["commodityName"].ToString()));
                                comboBox.Items.Add(new CBListItem(dr["commodityName"].ToString(), dr["commodityCode"].ToString()));
                                GlobalPend.ht_EnableCommodityInfo.Add(dr["commodityCode"].ToString(), dr["commodityName"].ToString());
                            }
                        }
                    }
                    // When rows exist, the filter always lists at least one: with no flagged rows
                    // every row is unflagged and listed, and otherwise the flagged ones are. So
                    // index 0 is valid here.
                    comboBox.SelectedIndex = 0;
                }
                else
                {
                    comboBox.SelectedIndex = -1;
                }
            }
            catch (Exception)
            {
                comboBox.SelectedIndex = -1;
            }
        }
        #endregion

        /// <summary>
        /// Any selection change in the buy code combo hides the suggestion list and sets ConnectHQ
        /// to true.
        /// </summary>
        private void cobComCodeB_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbmain.Visible = false;
            if (Tools.StrToBool((string)GlobalPend.HTConfig["AutoDisplayMinLine"]) && ConnectHQ == true && isFirstLogon == false)
            {
            }
            ConnectHQ = true;
        }

        #region BtnReset_Click
        /// <summary>
        /// Zeroes the buy quantity, buy price and assigned price boxes, resets the button's border
        /// colour, and returns focus to the buy code combo.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            BtnReset.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            NudNumB.Value = 0;
            NudPriceB.Value = 0;
            NudAssignPrice.Value = 0;
            cobComCodeB.Focus();
        }
        #endregion

        /// <summary>
        /// 设置菜单选中的项
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="subObj"></param>
        private void AddCheck(ContextMenuStrip obj, ToolStripMenuItem subObj)
        {
            // The loop casts every entry to ToolStripMenuItem, so the menu must hold only such
            // items; a separator would throw InvalidCastException. After clearing all checks,
            // exactly one item is checked.
            foreach (ToolStripMenuItem item in obj.Items)
            {
                item.Checked = false;
            }
            subObj.Checked = true;
        }

        /// <summary>
        /// 字符串转换为decimal,并进行不可以转换时的捕获异常。
        /// </summary>
        /// <param name="text">要转换的字符串</param>
        /// <returns></returns>
        public decimal StrToDecimal(string text)
        {
            // Text that Convert.ToDecimal cannot parse, such as "--", an empty string or an
            // out-of-range value, yields 0 instead of an exception. A null string also gives 0.
            // Parsing follows the current culture.
            decimal returnsValue;
            try
            {
                returnsValue = Convert.ToDecimal(text);
            }
            catch
            {
                returnsValue = 0;
            }
            return returnsValue;

        }



        #region 买入菜单栏单击事件
        /// <summary>
        /// 不锁定
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // State 0 or Logon_AmendSell is handled as the buy side and Logon_Sell as the sell
            // side; in any other state only the check mark moves. A stored price index of 0 is the
            // "not locked" choice.
            if (State == 0 || State == OperationState.Logon_AmendSell)
            {
                IniData.GetInstance().DefaultBuyPrice = 0;
                NudPriceB.Value = 0;
            }
            else if (State == OperationState.Logon_Sell)
            {
                IniData.GetInstance().DefaultSellPrice = 0;
                NudPriceB.Value = 0;
            }
            AddCheck(contextMenuStripLock, TsmNotLock);
        }
        /// <summary>
        /// 一档
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Level n stores n as the default price for the active side. It fills NudPriceB from
            // the opposite-letter label: the buy branch reads labOnePriceS and the sell branch
            // reads labOnePriceB. Label text that does not parse puts 0 in the box.
            if (State == 0 || State == OperationState.Logon_AmendSell)
            {
                IniData.GetInstance().DefaultBuyPrice = 1;
                GlobalPend.OrderBuy = true;
                NudPriceB.Value = StrToDecimal(labOnePriceS.Text);
            }
            else if (State == OperationState.Logon_Sell)
            {
                IniData.GetInstance().DefaultSellPrice = 1;
                GlobalPend.OrderSell = true;
                NudPriceB.Value = StrToDecimal(labOnePriceB.Text);
            }
            AddCheck(contextMenuStripLock, TsmOne);
        }
        /// <summary>
        /// 二档
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Same pattern with index 2 and the second-level labels.
            if (State == 0 || State == OperationState.Logon_AmendSell)
            {
                IniData.GetInstance().DefaultBuyPrice = 2;
                GlobalPend.OrderBuy = true;
                NudPriceB.Value = StrToDecimal(labTwoPriceS.Text);
            }
            else if (State == OperationState.Logon_Sell)
            {
                IniData.GetInstance().DefaultSellPrice = 2;
                GlobalPend.OrderSell = true;
                NudPriceB.Value = StrToDecimal(labTwoPriceB.Text);
            }
            AddCheck(contextMenuStripLock, TsmTwo);
        }
        /// <summary>
        /// 三档
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // Same pattern with index 3 and the third-level labels.
            if (State == 0 || State == OperationState.Logon_AmendSell)
            {
                IniData.GetInstance().DefaultBuyPrice = 3;
                GlobalPend.OrderBuy = true;
                NudPriceB.Value = StrToDecimal(labThreePriceS.Text);
            }
            else if (State == OperationState.Logon_Sell)
            {
                IniData.GetInstance().DefaultSellPrice = 3;
                GlobalPend.OrderSell = true;
                NudPriceB.Value = StrToDecimal(labThreePriceB.Text);
            }
            AddCheck(contextMenuStripLock, TsmThree);
        }
        /// <summary>
        /// 四档价
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // When operationManager.SetHQTrading equals "3", this item acts like
            // toolStripMenuItem7_Click: it stores 6 and uses labGrowStop or labDownStop. Otherwise
            // it stores 4 and uses the fourth-level labels.
            if (State == 0 || State == OperationState.Logon_AmendSell)
            {
                if (operationManager.SetHQTrading == "3")
                {
                    IniData.GetInstance().DefaultBuyPrice = 6;
                    NudPriceB.Value = StrToDecimal(labGrowStop.Text);
                }
                else
                {
                    IniData.GetInstance().DefaultBuyPrice = 4;
                    NudPriceB.Value = StrToDecimal(labFourPriceS.Text);
                }
                GlobalPend.OrderBuy = true;
            }
            else if (State == OperationState.Logon_Sell)
            {
                if (operationManager.SetHQTrading == "3")
                {
                    IniData.GetInstance().DefaultSellPrice = 6;
                    NudPriceB.Value = StrToDecimal(labDownStop.Text);
                }
                else
                {
                    IniData.GetInstance().DefaultSellPrice = 4;
                    NudPriceB.Value = StrToDecimal(labFourPriceB.Text);
                }
                GlobalPend.OrderSell = true;
            }
            // Whichever branch ran, the check mark goes on TsmFour, even when index 6 was stored.
            AddCheck(contextMenuStripLock, TsmFour);
        }
        /// <summary>
        /// 五档
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            // Same pattern with index 5 and the fifth-level labels.
            if (State == 0 || State == OperationState.Logon_AmendSell)
            {
                IniData.GetInstance().DefaultBuyPrice = 5;
                GlobalPend.OrderBuy = true;
                NudPriceB.Value = StrToDecimal(labFivePriceS.Text);
            }
            else if (State == OperationState.Logon_Sell)
            {
                IniData.GetInstance().DefaultSellPrice = 5;
                GlobalPend.OrderSell = true;
                NudPriceB.Value = StrToDecimal(labFivePriceB.Text);
            }
            AddCheck(contextMenuStripLock, TsmFive);
        }

        /// <summary>
        /// 涨停价/跌停价
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            // Index 6 is shared by this item and the "3" case of the fourth item. The buy side
            // takes labGrowStop and the sell side labDownStop.
            if (State == 0 || State == OperationState.Logon_AmendSell)
            {
                IniData.GetInstance().DefaultBuyPrice = 6;
                GlobalPend.OrderBuy = true;
                NudPriceB.Value = StrToDecimal(labGrowStop.Text);
            }
            else if (State == OperationState.Logon_Sell)
            {
                IniData.GetInstance().DefaultSellPrice = 6;
                GlobalPend.OrderSell = true;
                NudPriceB.Value = StrToDecimal(labDownStop.Text);
            }
            AddCheck(contextMenuStripLock, TsmUpStop);
        }
        #endregion 菜单栏单击事件

        /// <summary>
        /// Maps each quantity item name to an index from 0 to 7. ClickItem uses that index both as
        /// the stored default and as the menu position to check, so the menu order must match these
        /// numbers. Unknown names go to conMenStripNum_ItemClicked with a null sender.
        /// </summary>
        private void contextMenuStripNum_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "TsmNumNotLock":
                    ClickItem(0);
                    break;//不锁定
                case "TsmNumFull":
                    ClickItem(1);
                    break;//满仓
                case "TsmNumHalf":
                    ClickItem(2);
                    break;//半仓
                case "TsmNumThird":
                    ClickItem(3);
                    break;//3分之1
                case "TsmNumQuarter":
                    ClickItem(4);
                    break;//1/4
                case "TsmNumFifth":
                    ClickItem(5);
                    break;//1/5
                case "TsmNumSixth":
                    ClickItem(6);
                    break;//1/6
                case "TsmNumDefine":
                    // Only a call with a non-null sender sets IsSetCustom. A call with a null
                    // sender reaches ClickItem(7) with whatever IsSetCustom already holds.
                    if (sender != null)
                    {
                        GlobalPend.IsSetCustom = true;
                    }
                    ClickItem(7);
                    break;//自定义
                default:
                    conMenStripNum_ItemClicked(null, e);
                    break;
            }
        }

        /// <summary>
        /// Index 0 enables the quantity box and zeroes it. Indexes 1–6 disable it and run
        /// NudNumB_Enter as if the box had been entered. Index 7 shows the CustomNum dialog only
        /// when IsSetCustom is set.
        /// </summary>
        private void ClickItem(int number)
        {
            if (State == 0 || State == OperationState.Logon_AmendSell) //买入价格菜单
            {
                IniData.GetInstance().DefaultBuyCount = number;
            }
            else if (State == OperationState.Logon_Sell)//卖出价格菜单
            {
                IniData.GetInstance().DefaultSellCount = number;
            }
            if (number == 0)
            {
                NudNumB.Enabled = true;
                NudNumB.Value = 0;
            }
            else if (number < 7)
            {
                NudNumB.Enabled = false;
                NudNumB_Enter(null, null);
            }
            else if (number == 7)
            {
                if (GlobalPend.IsSetCustom)
                {
                    CustomNum CN = new CustomNum();
                    CN.ShowDialog();
                    // ShowDialog blocks until the dialog closes. Both quantity menus are rebuilt
                    // only when GlobalPend.list is non-empty afterwards.
                    if (GlobalPend.list.Count != 0)
                    {
                        AddMenuB();
                        AddMenuS();
                    }
                }
            }
            // Items[number] picks the checked entry by position, relying on the index mapping in
            // contextMenuStripNum_ItemClicked.
            AddCheck(contextMenuStripNum, contextMenuStripNum.Items[number] as ToolStripMenuItem);
        }

        #region 卖出菜单栏单击事件
        /// <summary>
        /// 不锁定
        /// </summary>
        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            // The sell menu handlers write DefaultSellPrice and fill NudPriceS whatever State is,
            // unlike the buy menu, which branches on State.
            IniData.GetInstance().DefaultSellPrice = 0;
            NudPriceS.Value = 0;
            AddCheck(contextMenuStripLockS, TsmNotLockS);
        }
        /// <summary>
        /// 一档
        /// </summary>
        private void toolStripMenuItem17_Click(object sender, EventArgs e)
        {
            // Sell level n reads the nth-level "B" label, matching the Logon_Sell branch of the
            // buy menu.
            IniData.GetInstance().DefaultSellPrice = 1;
            GlobalPend.OrderSell = true;
            AddCheck(contextMenuStripLockS, TsmOneS);
            NudPriceS.Value = StrToDecimal(labOnePriceB.Text);
        }
        /// <summary>
        /// 二档
        /// </summary>
        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {
            IniData.GetInstance().DefaultSellPrice = 2;
            GlobalPend.OrderSell = true;
            AddCheck(contextMenuStripLockS, TsmTwoS);
            NudPriceS.Value = StrToDecimal(labTwoPriceB.Text);
        }
        /// <summary>
        /// 三档
        /// </summary>
        private void toolStripMenuItem19_Click(object sender, EventArgs e)
        {
            IniData.GetInstance().DefaultSellPrice = 3;
            GlobalPend.OrderSell = true;
            AddCheck(contextMenuStripLockS, TsmThreeS);
            NudPriceS.Value = StrToDecimal(labThreePriceB.Text);
        }

        /// <summary>
        /// 四档价
        /// </summary>
        private void toolStripMenuItem20_Click(object sender, EventArgs e)
        {
            // Same SetHQTrading "3" rule as the buy menu. Either way the check goes on TsmFourS.
            if (operationManager.SetHQTrading == "3")
            {
                IniData.GetInstance().DefaultSellPrice = 6;
                NudPriceS.Value = StrToDecimal(labDownStop.Text);
            }
            else
            {
                IniData.GetInstance().DefaultSellPrice = 4;
                NudPriceS.Value = StrToDecimal(labFourPriceB.Text);
            }
            GlobalPend.OrderSell = true;
            AddCheck(contextMenuStripLockS, TsmFourS);
        }
        /// <summary>
        /// 五档
        /// </summary>
        private void toolStripMenuItem21_Click(object sender, EventArgs e)
        {
            IniData.GetInstance().DefaultSellPrice = 5;
            GlobalPend.OrderSell = true;
            AddCheck(contextMenuStripLockS, TsmFiveS);
            NudPriceS.Value = StrToDecimal(labFivePriceB.Text);
        }
        /// <summary>
        /// 跌停价
        /// </summary>
        private void toolStripMenuItem22_Click(object sender, EventArgs e)
        {
            // Stores index 6 and copies labDownStop's text straight into NudPriceS through its
            // Text property.
            IniData.GetInstance().DefaultSellPrice = 6;
            GlobalPend.OrderSell = true;
            AddCheck(contextMenuStripLockS, TsmUpStopS);
            NudPriceS.Text = labDownStop.Text;
        }
        #endregion 卖出菜单栏单击事件

        /// <summary>
        /// Same name-to-index mapping for the sell quantity menu, but the custom item sets no
        /// IsSetCustom flag.
        /// </summary>
        private void contextMenuStripNumS_ItemClicked_1(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "TsmNumNotLockS":
                    ClickItemS(0);
                    break;//不锁定
                case "TsmNumFullS":
                    ClickItemS(1);
                    break;//满仓
                case "TsmNumHalfS":
                    ClickItemS(2);
                    break;//半仓
                case "TsmNumThirdS":
                    ClickItemS(3);
                    break;//3分之1
                case "TsmNumQuarterS":
                    ClickItemS(4);
                    break;//1/4
                case "TsmNumFifthS":
                    ClickItemS(5);
                    break;//1/5
                case "TsmNumSixthS":
                    ClickItemS(6);
                    break;//1/6
                case "TsmNumDefineS":
                    ClickItemS(7);
                    break;//自定义
                default:
                    conMenStripNum_ItemClicked(null, e);
                    break;
            }
        }
        /// <summary>
        /// Always writes DefaultSellCount. Index 7 opens CustomNum without checking IsSetCustom,
        /// and afterwards rebuilds both menus without checking GlobalPend.list.
        /// </summary>
        private void ClickItemS(int number)
        {
            IniData.GetInstance().DefaultSellCount = number;
            if (number == 0)
            {
                NudNumS.Enabled = true;
                NudNumS.Value = 0;
            }
            else if (number < 7)
            {
                NudNumS.Enabled = false;
                NudNumS_Enter(null, null);
            }
            else if (number == 7)
            {
                CustomNum CN = new CustomNum();
                CN.ShowDialog();
                AddMenuB();
                AddMenuS();
            }
            AddCheck(contextMenuStripNumS, contextMenuStripNumS.Items[number] as ToolStripMenuItem);
        }

        #region 与行情自动刷新有关
        /// <summary>
        /// 自动刷新品种信息
        /// </summary>
        private void timerRefreshHQ_Tick(object sender, EventArgs e)
        {
            // Both counters count timer ticks. A soft refresh fires once timerRefreshCount reaches
            // timerRefresh / Interval; for example, 3000 / 500 gives 6. After firing, the counter
            // is reset and then incremented to 1, so later refreshes come every 6 ticks.
            if (timerRefresh / timerRefreshHQ.Interval <= timerRefreshCount)
            {
                RefreshGN(2);
                timerRefreshCount = 0;
            }
            // Only raises isRefreshFlag on the same tick-count pattern, using MinFundRefreshTime;
            // the refresh itself is left to code reading the flag.
            if (MinFundRefreshTime / timerRefreshHQ.Interval <= fundRefreshCount)
            {
                isRefreshFlag = true;
                fundRefreshCount = 0;
            }
            timerRefreshCount++;
            fundRefreshCount++;
        }
        /// <summary>
        /// 刷新商品信息
        /// </summary>
        /// <param name="type">刷新类型 1：完全刷新 2：柔性刷新</param>
        private void RefreshGN(int type)
        {
            // Type 1 always queues a query. Any other value queues one only while refreshGNFlag is
            // true, which refreshGNCommodity clears for the length of a running query.
            if (type == 1)
            {
                StartThread();
            }
            else
            {
                if (!refreshGNFlag)
                {
                    return;
                }
                StartThread();
            }
        }
        /// <summary>
        /// 开启刷新商品线程
        /// </summary>
        private void StartThread()
        {
            // The query runs on a thread-pool thread so the UI stays responsive.
            // GlobalPend.MarketID is read when the work is queued and passed in as its state.
            WaitCallback wc = new WaitCallback(refreshGNCommodity);
            System.Threading.ThreadPool.QueueUserWorkItem(wc, GlobalPend.MarketID);
        }
        /// <summary>
        /// 刷新商品信息
        /// </summary>
        /// <param name="market"></param>
        private void refreshGNCommodity(object market)
        {
            // refreshGNFlag stays false for the whole query. The finally block restores it even if
            // the query or Invoke throws, and any exception is swallowed.
            try
            {
                refreshGNFlag = false;
                // currentCobComCode is read when the pool thread runs, not when the work was
                // queued, so it reflects any change made in between.
                TradeInterface.Zenvovel.ISSUE.DataVO.CommData CommodityInfo = operationManager.orderOperator.QueryGNCommodityInfo((string)market, currentCobComCode);
                fillGNText = new StringObjCallback(fillGNInfo);
                // Invoke runs fillGNInfo on the UI thread and blocks this pool thread until it
                // returns. The call is skipped if the control's window handle does not exist yet.
                if (this.IsHandleCreated)
                    this.Invoke(fillGNText, CommodityInfo);
            }
            catch
            {

            }
            finally
            {
                refreshGNFlag = true;
            }
        }
        #endregion

    }
}
