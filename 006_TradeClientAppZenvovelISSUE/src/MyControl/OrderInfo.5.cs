/*
 * Manages the quantity and commodity-input side of the order panel. When the buy quantity box
 * gains focus, the buy/sell and open/close direction is chosen from State. A worker thread then
 * computes the largest tradable quantity and marshals the result back to the UI thread. There, the
 * price is checked against the commodity's band, the reference quantity is shown, and the quantity
 * box is filled. A query counter makes late answers from earlier requests get ignored. Code and
 * name combo boxes on both panels stay in sync by detaching each other's TextChanged handlers
 * during updates. One shared suggestion list, lbmain, is moved under whichever box is being typed
 * in and is filled with case-insensitive prefix matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using TradeInterface.Zenvovel.ISSUE;
using TradeClientApp.Zenvovel.ISSUE.Library;
using Common.Message;
using TradeClientApp.Zenvovel.ISSUE.MyControl;
using TradeClientApp.Zenvovel.ISSUE.CenterForm;
using System.Threading;
using ToolsLibrary.util;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class OrderInfo : UserControl
    {
        #region 委托界面按钮、小键盘数量填写
        /// <summary>
        /// UI-thread handler for a sell-panel quantity result. It shows TradeNum as the reference
        /// sellable quantity only when ltimes equals querytimeR, so a result from an earlier query
        /// is dropped. It then passes TradeNum to UpdateNumSCallBack to fill the quantity box.
        /// </summary>
        private void NumericQtyInfoS(CommodityInfo commodityInfo, long TradeNum, long ltimes)
        {
            if (commodityInfo != null)
            {
                if (NudPriceS.Text.Length > 0)
                {
                    // Parsed as (in band) || NudAssignPriceS.Visible, so a visible assign-price
                    // box skips the band check. The price is rounded to 2 decimals first: with
                    // SpreadDown 10.00 and SpreadUp 12.00, 12.004 rounds to 12.00 and passes,
                    // while 12.006 rounds to 12.01 and fails.
                    if (Convert.ToDouble(Math.Round(NudPriceS.Value, 2)) <= commodityInfo.SpreadUp
                        && Convert.ToDouble(Math.Round(NudPriceS.Value, 2)) >= commodityInfo.SpreadDown
                        || NudAssignPriceS.Visible)
                    {
                        if (ltimes == querytimeR)
                        {
                            // A negative TradeNum clears the label and leaves the quantity box
                            // untouched.
                            if (TradeNum >= 0)
                            {
                                labMaxNumS.ForeColor = Global.LightColor;
                                labMaxNumS.Text = "参考可卖量：" + TradeNum.ToString();
                                UpdateNumSCallBack(TradeNum);

                            }
                            else
                            {
                                labMaxNumS.Text = "";
                            }
                        }
                    }
                    else
                    {
                        // The error is only reported when the price label differs from the
                        // TradeStr_LabPrice1 resource text and no assign price is shown; otherwise
                        // an out-of-band price leaves the label as it was.
                        if (labPriceS.Text != Global.M_ResourceManager.GetString("TradeStr_LabPrice1") && !NudAssignPriceS.Visible)
                        {
                            labMaxNumS.ForeColor = Global.ErrorColor;
                            labMaxNumS.Text = "请输入正确的价格区间";
                            // Passing 0 makes UpdateNumSCallBack write 0 into the quantity box
                            // when State is 3 and the divisor is 1 to 6.
                            UpdateNumSCallBack(0);
                            NudPriceS.Focus();
                        }
                    }
                }
                else
                {
                    labMaxNumS.ForeColor = Global.ErrorColor;
                    labMaxNumS.Text = "请输入价格";
                    UpdateNumSCallBack(0);

                    NudPriceS.Focus();
                }
                // Runs whatever the price check gave, so the minimum lot hint reaches the status
                // strip even when the price is wrong.
                if (commodityInfo.MinQty != 0)
                {
                    string info = Global.M_ResourceManager.GetString("TradeStr_CommodityName") + "：" + commodityInfo.CommodityName + "   " +
                        Global.M_ResourceManager.GetString("TradeStr_Commodity") + "最小变动数量为【" + commodityInfo.MinQty + "】";
                    setStatusStrip.Invoke(info, Global.RightColor, true);
                }
            }
        }
        //买
        private void NudNumB_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // The counter tags this query. Qty unboxes the stored value as long, so querytimeL
                // has to stay a long for that cast to succeed.
                querytimeL += 1;
            }
            catch (Exception)
            {
                querytimeL = 0;
            }
            // Selects the whole text so that typing replaces the old quantity.
            NudNumB.Select(0, NudNumB.Text.Length);
            short bsType = 0, olType = 0;
            // Parsed as State 0, 3 or 4, or else State 10 with prepay checked. Those cases mean
            // buy/open; every other State means sell/close.
            if (State == 0 || State == 3 || State == 4
                || State == 10 && this.radPrePayB.Checked)
            {
                bsType = (short)Global.NamedB_S.买;
                olType = (short)OperationLimit.开仓;
                // Stored on the UI thread before the worker starts. NumericQtyInfo reads it later
                // to pick its sell or buy branch, so it reflects the most recent focus entry.
                B_SType = bsType;
            }
            else
            {
                bsType = (short)Global.NamedB_S.卖;
                olType = (short)OperationLimit.平仓;
                B_SType = bsType;
            }

            // Values are captured here on the UI thread. Qty unboxes each entry with exactly the
            // type stored: string, short, short, double, string, long.
            Hashtable dic = new Hashtable();
            dic.Add("Commodity", operationManager.orderOperator.GetCommodityID(cobComCodeB.Text));
            dic.Add("B_SType", bsType);
            dic.Add("O_LType", olType);
            dic.Add("numericPrice", Convert.ToDouble(NudPriceB.Value));
            // The account key passed to the calculation is the user ID with "00" appended, e.g.
            // "8001" becomes "800100".
            dic.Add("tbTranc_comboTranc", Global.UserID + "00");
            dic.Add("Times", querytimeL);

            WaitCallback waitCallback = new WaitCallback(Qty);
            // The calculation runs on a thread-pool thread so the quantity box stays responsive
            // while it works.
            ThreadPool.QueueUserWorkItem(waitCallback, dic);
        }
        /// <summary>
        /// Worker-thread half of the buy quantity query. It computes maxNum and hands it, together
        /// with the commodity and the query tag, to NumericQtyInfo through Invoke.
        /// </summary>
        private void Qty(Object o)
        {
            int maxNum = 0;
            Hashtable dic = (Hashtable)o;
            long queryTime = (long)dic["Times"];
            CommodityInfo commodityInfo = operationManager.orderOperator.GetCommodityInfo(((string)dic["Commodity"]));
            if (commodityInfo == null)
            {
                // An unknown commodity ends the query silently and sends nothing back to the UI.
                return;
            }
            // The band check reads the live NudPriceB value, but the calculation uses the price
            // captured in dic. When the check fails, or CalculationBuyCountYN is not 0, maxNum
            // stays 0 and the UI shows 0 as the reference quantity.
            if (Convert.ToDouble(NudPriceB.Value) <= commodityInfo.SpreadUp
                && Convert.ToDouble(NudPriceB.Value) >= commodityInfo.SpreadDown
                && IniData.GetInstance().CalculationBuyCountYN == 0)
            {
                maxNum = operationManager.orderOperator.CalculatLargestTradeNum(commodityInfo,
                (double)dic["numericPrice"],
                (short)dic["B_SType"],
                (short)dic["O_LType"],
                0,
                Global.MarketID,
                (string)dic["tbTranc_comboTranc"]);
                // Keeps the last computed maximum in maxNumberL; the 0 from a skipped calculation
                // is not stored.
                maxNumberL = maxNum;
            }
            numericQtyInfo = new NumericQtyInfoCallback(NumericQtyInfo);
            HandleCreated();
            // Invoke runs NumericQtyInfo synchronously on the UI thread, and this worker waits for
            // it. The int maxNum is passed where the delegate takes a long.
            this.Invoke(numericQtyInfo, new object[] { commodityInfo, maxNum, queryTime });
        }
        /// <summary>
        /// UI-thread half of the buy-panel query. B_SType picks the branch: sell keeps the
        /// assign-price bypass and the "参考可卖量" text, while buy always enforces the price band.
        /// </summary>
        private void NumericQtyInfo(CommodityInfo commodityInfo, long TradeNum, long ltimes)
        {
            if (commodityInfo != null)
            {
                #region 指定交易/发起询货
                if (B_SType == (short)Global.NamedB_S.卖)
                {
                    if (NudPriceB.Text.Length > 0)
                    {
                        if (Convert.ToDouble(Math.Round(NudPriceB.Value, 2)) <= commodityInfo.SpreadUp
                            && Convert.ToDouble(Math.Round(NudPriceB.Value, 2)) >= commodityInfo.SpreadDown
                            || NudAssignPrice.Visible)
                        {
                            // A result whose tag differs from the latest querytimeL comes from an
                            // earlier focus entry and is not shown.
                            if (ltimes == querytimeL)
                            {
                                if (TradeNum >= 0)
                                {
                                    labMaxNum.ForeColor = Global.LightColor;
                                    labMaxNum.Text = "参考可卖量：" + TradeNum.ToString();
                                    UpdateNumCallBack(TradeNum);

                                }
                                else
                                {
                                    labMaxNum.Text = "";
                                }
                            }
                        }
                        else
                        {
                            // Same guard as on the sell panel: the message only appears when the
                            // price label is not the TradeStr_LabPrice1 text and NudAssignPrice is
                            // hidden.
                            if (labPriceB.Text != Global.M_ResourceManager.GetString("TradeStr_LabPrice1") && !NudAssignPrice.Visible)
                            {

                                labMaxNum.ForeColor = Global.ErrorColor;
                                labMaxNum.Text = "请输入正确的价格区间";
                                UpdateNumCallBack(0);
                                NudPriceB.Focus();
                            }
                        }
                    }
                    else
                    {
                        labMaxNum.ForeColor = Global.ErrorColor;
                        labMaxNum.Text = "请输入价格";
                        UpdateNumCallBack(0);

                        NudPriceB.Focus();
                    }
                }
                else//买
                {

                    if (NudPriceB.Text.Length > 0)
                    {
                        if (Convert.ToDouble(Math.Round(NudPriceB.Value, 2)) <= commodityInfo.SpreadUp
                            && Convert.ToDouble(Math.Round(NudPriceB.Value, 2)) >= commodityInfo.SpreadDown)
                        {
                            labMaxNum.ForeColor = Global.LightColor;
                            // The colour is set before the staleness test, so even a dropped
                            // result repaints the label in the normal colour.
                            if (ltimes == querytimeL)
                            {
                                if (TradeNum >= 0)
                                {
                                    labMaxNum.Text = "参考可买量：" + TradeNum.ToString();
                                    UpdateNumCallBack(TradeNum);

                                }
                                else
                                {
                                    labMaxNum.Text = "";
                                }
                            }
                        }
                        else
                        {
                            labMaxNum.ForeColor = Global.ErrorColor;
                            labMaxNum.Text = "请输入正确的价格区间";
                            UpdateNumCallBack(0);
                            NudPriceB.Focus();
                        }
                    }
                    else
                    {
                        // An empty buy price shows the same band message as an out-of-band price,
                        // not "请输入价格".
                        labMaxNum.ForeColor = Global.ErrorColor;
                        labMaxNum.Text = "请输入正确的价格区间";
                        UpdateNumCallBack(0);
                        NudPriceB.Focus();
                    }
                }
                #endregion

            }
        }
        #endregion

        #region  买卖界面的商品代码变化时 对应显示价格数量等信息
        /// <summary>
        /// Runs on every edit of the sell code box. It refreshes the price and quote state, syncs
        /// the name box, sets the spin increments, and then refreshes the shared suggestion list.
        /// </summary>
        private void CobComCodeS_TextChanged(object sender, System.EventArgs e)
        {
            currentComboBox = CobComCodeS;

            // Only DefaultBuyPrice is checked here, although this is the sell panel's price box.
            if (IniData.GetInstance().DefaultBuyPrice == 0)
            {
                NudPriceS.Value = 0;
            }
            currentCobComCode = (sender as ComboBox).Text;
            GetComS(currentCobComCode);
            RefreshGN();
            timerRefreshCount = 0;


            //依据当前的商品代码 据此查找出对应的商品名称
            CommodityInfo commodityInfo = operationManager.orderOperator.GetCommodityInfo(operationManager.orderOperator.GetCommodityID(CobComCodeS.Text));

            if (commodityInfo != null)
            {
                // Finds the name entry whose Value equals the commodity name. The name box's
                // handler is detached around the selection; otherwise cobComNameS_TextChanged
                // would run and write back into this box.
                foreach (CBListItem cbItem in cobComNameS.Items)
                {
                    if (cbItem.Value == commodityInfo.CommodityName)
                    {
                        this.cobComNameS.TextChanged -= new System.EventHandler(this.cobComNameS_TextChanged);
                        this.cobComNameS.SelectedItem = cbItem;
                        this.cobComNameS.TextChanged += new System.EventHandler(this.cobComNameS_TextChanged);
                        break;
                    }
                }
                // Price boxes step by the commodity's Spread and the quantity box by MinQty. For
                // example, a Spread of 0.01 makes each arrow click move the price by 0.01.
                NudAssignPriceS.Increment = (decimal)commodityInfo.Spread;
                NudPriceS.Increment = (decimal)commodityInfo.Spread;
                NudNumS.Increment = (decimal)commodityInfo.MinQty;
            }
            else
            {
                this.cobComNameS.TextChanged -= new System.EventHandler(this.cobComNameS_TextChanged);
                this.cobComNameS.SelectedItem = null;
                this.cobComNameS.TextChanged += new System.EventHandler(this.cobComNameS_TextChanged);
                // With an empty code there is nothing to suggest, so the list is hidden and the
                // method stops here.
                if (currentCobComCode == "")
                {
                    lbmain.Visible = false;
                    return;
                }

            }

            #region
            // The list only appears for the box that has focus; programmatic text changes hide it
            // instead.
            if (!CobComCodeS.Focused)
            {
                lbmain.Visible = false;
                return;
            }

            // The list is attached to the box's parent and positioned once, on first use. Unlike
            // the buy-panel handlers, the sell-code path does not move it again later.
            if (!CobComCodeS.Parent.Controls.Contains(lbmain))
            {
                lbmain.Width = CobComCodeS.Width;
                lbmain.Height = 80;
                lbmain.Parent = CobComCodeS.Parent;
                lbmain.Top = CobComCodeS.Top + CobComCodeS.Height + 1;
                lbmain.Left = CobComCodeS.Left;

                CobComCodeS.Parent.Controls.Add(lbmain);
                lbmain.BringToFront();
            }

            // Matching uses only the text before the caret. For example, "AB|C" with the caret at
            // 2 matches on "AB".
            int tbindex = CobComCodeS.SelectionStart;
            if (tbindex > CobComCodeS.Text.Length)
            {
                return;
            }

            // getfilllist matches each item's ToString() against that prefix, ignoring case.
            ArrayList alcomno = getfilllist(CobComCodeS.Text.Substring(0, tbindex), CobComCodeS);
            lbmain.Items.Clear();
            lbmain.Items.AddRange(alcomno.ToArray());
            if (lbmain.Items.Count > 0)
            {
                // Preselecting the first match lets Return in the KeyDown handlers pick it at
                // once.
                lbmain.SelectedIndex = 0;

            }
            if (!lbmain.Visible)
            {

                lbmain.Visible = true;
            }
            #endregion

        }

        /// <summary>
        /// Applies the default quantity choice by simulating a click on contextMenuStripNum. The
        /// item index is DefaultBuyCount for State 0 or 3 and DefaultSellCount for State 1, so that
        /// index must exist in the menu or the Items lookup throws. Any other State re-enables the
        /// box and sets it to 0.
        /// </summary>
        private void UpdateNum()
        {
            ToolStripItemClickedEventArgs e = null;
            if (State == 0
                || State == 3)
            {
                e = new ToolStripItemClickedEventArgs(contextMenuStripNum.Items[IniData.GetInstance().DefaultBuyCount]);
                contextMenuStripNum_ItemClicked(null, e);
            }
            else if (State == 1)
            {
                e = new ToolStripItemClickedEventArgs(contextMenuStripNum.Items[IniData.GetInstance().DefaultSellCount]);
                contextMenuStripNum_ItemClicked(null, e);
            }
            else
            {
                NudNumB.Enabled = true;
                NudNumB.Value = 0;
            }
        }

        /// <summary>
        /// Fills NudNumB from a computed maximum using the configured divisor: DefaultBuyCount in
        /// State 0 or 3, DefaultSellCount in State 1. Divisors from 1 to 6 write maxNum / multiple
        /// with integer division, e.g. 100 / 3 gives 33. Divisors above 7 simulate a menu click
        /// instead. A divisor of 7, 0 or below, or any other State, changes nothing.
        /// </summary>
        private void UpdateNumCallBack(long maxNum)
        {
            ToolStripItemClickedEventArgs e = null;
            if (State == 0
                || State == 3)
            {
                int multiple = IniData.GetInstance().DefaultBuyCount;
                if (multiple > 0 && multiple < 7)
                {
                    // The box is enabled only long enough to set its text and then disabled again,
                    // so the user cannot edit the derived quantity.
                    NudNumB.Enabled = true;
                    NudNumB.Text = ((int)(maxNum / multiple)).ToString();
                    NudNumB.Enabled = false;
                }
                if (multiple > 7)
                {
                    e = new ToolStripItemClickedEventArgs(contextMenuStripNum.Items[IniData.GetInstance().DefaultBuyCount]);
                    conMenStripNum_ItemClicked(null, e);
                }

            }
            else if (State == 1)
            {
                int multiple = IniData.GetInstance().DefaultSellCount;
                if (multiple > 0 && multiple < 7)
                {
                    NudNumB.Enabled = true;
                    NudNumB.Text = ((int)(maxNum / multiple)).ToString();
                    NudNumB.Enabled = false;
                }
                if (multiple > 7)
                {
                    e = new ToolStripItemClickedEventArgs(contextMenuStripNum.Items[IniData.GetInstance().DefaultSellCount]);
                    conMenStripNum_ItemClicked(null, e);
                }

            }
        }
        /// <summary>
        /// Applies the sell panel's default quantity by simulating a click on the
        /// contextMenuStripNumS item at index DefaultSellCount. That index must exist in the menu.
        /// </summary>
        private void UpdateNumS()
        {
            ToolStripItemClickedEventArgs e = null;
            e = new ToolStripItemClickedEventArgs(contextMenuStripNumS.Items[IniData.GetInstance().DefaultSellCount]);
            contextMenuStripNumS_ItemClicked_1(null, e);
        }

        /// <summary>
        /// Sell-panel counterpart of UpdateNumCallBack. It acts only in State 3 and uses the same
        /// divisor rules on NudNumS.
        /// </summary>
        private void UpdateNumSCallBack(long maxNum)
        {
            ToolStripItemClickedEventArgs e = null;
            if (State == 3)
            {
                int multiple = IniData.GetInstance().DefaultSellCount;
                if (multiple > 0 && multiple < 7)
                {
                    NudNumS.Enabled = true;
                    NudNumS.Text = ((int)(maxNum / multiple)).ToString();
                    NudNumS.Enabled = false;
                }
                if (multiple > 7)
                {
                    // For divisors above 7, the menu item is taken from contextMenuStripNum, not
                    // contextMenuStripNumS, and is passed to contextMenuStripNumS_ItemClicked.
                    e = new ToolStripItemClickedEventArgs(contextMenuStripNum.Items[IniData.GetInstance().DefaultSellCount]);
                    contextMenuStripNumS_ItemClicked(null, e);
                }

            }
        }

        #endregion

        #region 买界面文本输入框处理
        /// <summary>
        /// Buy-panel version of the code-box handler. It additionally applies the default quantity
        /// through UpdateNum and moves the suggestion list under the box on every change.
        /// </summary>
        private void cobComCodeB_TextChanged(object sender, System.EventArgs e)
        {
            currentComboBox = cobComCodeB;

            // The price resets when either default price setting is 0.
            if (IniData.GetInstance().DefaultBuyPrice == 0 || IniData.GetInstance().DefaultSellPrice == 0)
            {
                NudPriceB.Value = 0;
            }
            currentCobComCode = (sender as ComboBox).Text;
            GetCom(currentCobComCode);
            RefreshGN();
            timerRefreshCount = 0;


            //依据当前的商品代码 据此查找出对应的商品名称
            CommodityInfo commodityInfo = operationManager.orderOperator.GetCommodityInfo(operationManager.orderOperator.GetCommodityID(this.currentCobComCode));

            if (commodityInfo != null)
            {
                foreach (CBListItem cbItem in cobComNameB.Items)
                {
                    if (cbItem.Value == commodityInfo.CommodityName)
                    {
                        // Detaching prevents cobComNameB_TextChanged from firing and writing the
                        // code back into this box while the name is synced.
                        this.cobComNameB.TextChanged -= new System.EventHandler(this.cobComNameB_TextChanged);
                        this.cobComNameB.SelectedItem = cbItem;
                        this.cobComNameB.TextChanged += new System.EventHandler(this.cobComNameB_TextChanged);
                        break;
                    }
                }
                // The default quantity is applied only when the code resolves to a known
                // commodity.
                UpdateNum();
                NudAssignPrice.Increment = (decimal)commodityInfo.Spread;
                NudPriceB.Increment = (decimal)commodityInfo.Spread;
                NudNumB.Increment = (decimal)commodityInfo.MinQty;
            }
            else
            {
                this.cobComNameB.TextChanged -= new System.EventHandler(this.cobComNameB_TextChanged);
                this.cobComNameB.SelectedItem = null;
                this.cobComNameB.TextChanged += new System.EventHandler(this.cobComNameB_TextChanged);
                if (currentCobComCode == "")
                {
                    lbmain.Visible = false;
                    return;
                }
            }

            #region
            if (!cobComCodeB.Focused)
            {
                lbmain.Visible = false;
                return;
            }

            if (!cobComCodeB.Parent.Controls.Contains(lbmain))
            {
                lbmain.Width = cobComCodeB.Width;
                lbmain.Height = 80;
                lbmain.Parent = cobComCodeB.Parent;

                cobComCodeB.Parent.Controls.Add(lbmain);
                lbmain.BringToFront();
            }
            // Repositioned on every call because the same lbmain may have last been placed under
            // another box.
            lbmain.Top = cobComCodeB.Top + cobComCodeB.Height + 1;
            lbmain.Left = cobComCodeB.Left;

            int tbindex = cobComCodeB.SelectionStart;
            if (tbindex > cobComCodeB.Text.Length)
            {
                return;
            }

            ArrayList alcomno = getfilllist(cobComCodeB.Text.Substring(0, tbindex), cobComCodeB);
            lbmain.Items.Clear();
            lbmain.Items.AddRange(alcomno.ToArray());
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

        /// <summary>
        /// Handles typing in the buy name box. A name that exactly matches its selected entry is
        /// turned into a code, and partial text instead clears the code and shows name suggestions.
        /// </summary>
        private void cobComNameB_TextChanged(object sender, System.EventArgs e)
        {
            if (this.cobComNameB.SelectedItem != null && ((CBListItem)this.cobComNameB.SelectedItem).Value == this.cobComNameB.Text)
            {
                // Writing the code fires cobComCodeB_TextChanged, which does the lookup, sync and
                // quantity update, so nothing more is needed here.
                this.cobComCodeB.Text = ((CBListItem)this.cobComNameB.SelectedItem).Key;

                return;
            }
            // The code box is cleared with its handler detached; a plain clear would run the code
            // handler's lookup on an empty code.
            this.cobComCodeB.TextChanged -= new System.EventHandler(this.cobComCodeB_TextChanged);
            this.cobComCodeB.Text = "";
            this.cobComCodeB.TextChanged += new System.EventHandler(this.cobComCodeB_TextChanged);
            // Clearing the current code before RefreshGN makes the refresh work on "no commodity"
            // while the name is incomplete.
            currentCobComCode = "";
            RefreshGN();
            timerRefreshCount = 0;

            if (!cobComNameB.Focused)
            {
                lbmain.Visible = false;
                return;
            }


            if (!cobComNameB.Parent.Controls.Contains(lbmain))
            {
                lbmain.Width = cobComNameB.Width;
                lbmain.Height = 80;
                lbmain.Parent = cobComNameB.Parent;

                cobComNameB.Parent.Controls.Add(lbmain);
                lbmain.BringToFront();
            }
            lbmain.Top = cobComNameB.Top + cobComNameB.Height + 1;
            lbmain.Left = cobComNameB.Left;

            int tbindex = cobComNameB.SelectionStart;
            if (tbindex > cobComNameB.Text.Length)
            {
                return;
            }

            ArrayList alcomno = getfilllist(cobComNameB.Text.Substring(0, tbindex), cobComNameB);
            lbmain.Items.Clear();
            lbmain.Items.AddRange(alcomno.ToArray());
            if (lbmain.Items.Count > 0)
            {
                lbmain.SelectedIndex = 0;

            }
            if (!lbmain.Visible)
            {

                lbmain.Visible = true;
            }

        }
        #endregion

        #region 卖界面文本输入框处理
        /// <summary>
        /// Sell-panel name handler. It follows the same rules as cobComNameB_TextChanged and also
        /// reapplies the sell default quantity through UpdateNumS.
        /// </summary>
        private void cobComNameS_TextChanged(object sender, System.EventArgs e)
        {
            if (this.cobComNameS.SelectedItem != null && ((CBListItem)this.cobComNameS.SelectedItem).Value == this.cobComNameS.Text)
            {
                this.CobComCodeS.Text = ((CBListItem)this.cobComNameS.SelectedItem).Key;

                return;
            }
            this.CobComCodeS.TextChanged -= new System.EventHandler(this.CobComCodeS_TextChanged);
            this.CobComCodeS.Text = "";
            this.CobComCodeS.TextChanged += new System.EventHandler(this.CobComCodeS_TextChanged);

            currentCobComCode = "";
            RefreshGN();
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

            int tbindex = cobComNameS.SelectionStart;
            if (tbindex > cobComNameS.Text.Length)
            {
                return;
            }

            ArrayList alcomno = getfilllist(cobComNameS.Text.Substring(0, tbindex), cobComNameS);
            lbmain.Items.Clear();
            lbmain.Items.AddRange(alcomno.ToArray());
            if (lbmain.Items.Count > 0)
            {
                lbmain.SelectedIndex = 0;

            }
            if (!lbmain.Visible)
            {

                lbmain.Visible = true;
            }

        }
        #endregion

        #region 处理文本的搜索
        /// <summary>
        /// Returns the items whose ToString() starts with strvalue, ignoring case, in the combo
        /// box's order. For example, "ab" matches "ABC1" but not "XAB". An empty strvalue matches
        /// every item, and items shorter than the prefix are skipped before Substring can throw.
        /// </summary>
        private ArrayList getfilllist(string strvalue, ComboBox combox)
        {
            ArrayList alvalue = new ArrayList();
            int itemcount = combox.Items.Count;
            int vc = strvalue.Length;
            for (int i = 0; i < itemcount; i++)
            {
                string strtmp = combox.Items[i].ToString();
                if (strtmp.Length >= vc)
                {
                    if (string.Compare(strtmp.Substring(0, vc), strvalue, true) == 0)
                    {
                        alvalue.Add(strtmp);
                    }
                }
            }
            return alvalue;
        }
        #endregion

        #region 输入框处理
        /// <summary>
        /// Keeps the list visible when focus moved from the box into lbmain itself, so a click on a
        /// suggestion still lands.
        /// </summary>
        private void cobComCodeB_Leave(object sender, EventArgs e)
        {
            if (!lbmain.Focused)
            {
                lbmain.Visible = false;
            }
        }
        private void cobComCodeB_DropDown(object sender, EventArgs e)
        {
            // Hides the suggestions so they do not overlap the combo's own drop-down.
            lbmain.Visible = false;
        }
        /// <summary>
        /// While suggestions are visible, arrow and page keys go to lbmain_KeyDown and Return goes
        /// to lbmain_Click with this box as sender. Setting Handled stops the combo box from also
        /// acting on the key.
        /// </summary>
        private void cobComCodeB_KeyDown(object sender, KeyEventArgs e)
        {
            if (lbmain.Visible)
            {
                if (e.KeyCode == Keys.Up
                    || e.KeyCode == Keys.Down
                    || e.KeyCode == Keys.Left
                    || e.KeyCode == Keys.Right
                    || e.KeyCode == Keys.Next
                    || e.KeyCode == Keys.Prior)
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
        /// Same key routing for the buy name box; lbmain_Click receives cobComNameB as sender.
        /// </summary>
        private void cobComNameB_KeyDown(object sender, KeyEventArgs e)
        {
            if (lbmain.Visible)
            {
                if (e.KeyCode == Keys.Up
                    || e.KeyCode == Keys.Down
                    || e.KeyCode == Keys.Left
                    || e.KeyCode == Keys.Right
                    || e.KeyCode == Keys.Next
                    || e.KeyCode == Keys.Prior)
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
        /// Same key routing for the sell code box; lbmain_Click receives CobComCodeS as sender.
        /// </summary>
        private void CobComCodeS_KeyDown(object sender, KeyEventArgs e)
        {
            if (lbmain.Visible)
            {
                if (e.KeyCode == Keys.Up
                    || e.KeyCode == Keys.Down
                    || e.KeyCode == Keys.Left
                    || e.KeyCode == Keys.Right
                    || e.KeyCode == Keys.Next
                    || e.KeyCode == Keys.Prior)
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
        /// Same key routing for the sell name box; lbmain_Click receives cobComNameS as sender.
        /// </summary>
        private void cobComNameS_KeyDown(object sender, KeyEventArgs e)
        {
            if (lbmain.Visible)
            {
                if (e.KeyCode == Keys.Up
                    || e.KeyCode == Keys.Down
                    || e.KeyCode == Keys.Left
                    || e.KeyCode == Keys.Right
                    || e.KeyCode == Keys.Next
                    || e.KeyCode == Keys.Prior)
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


        #region 加载配置文件下的商品代码xml
        /// <summary>
        /// 加载配置文件下的商品代码xml
        /// </summary>
        public void CobComCodeLoad(ComboBox comboBox, ComboBox cobComName)
        {
            try
            {
                // The commodity table is rebuilt from scratch, but the two combo boxes are not
                // cleared, so a repeat call appends their items again.
                Global.ht_EnableCommodityInfo.Clear();
                XmlDataSet xmlDataSet = new XmlDataSet(Global.ConfigPath + Global.CommCodeXml);
                DataSet dataSet = xmlDataSet.GetDataSetByXml();
                // Tables[0] throws when the file yields no table; that lands in the catch and
                // leaves no selection.
                if (dataSet.Tables[0] != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dataSet.Tables[0].Rows)
                    {
                        //添加到下拉框中
                        cobComName.Items.Add(new CBListItem(dr["commodityCode"].ToString(), dr["commodityName"].ToString()));
                        // The two boxes get mirrored pairs: the name box holds (code, name) and
                        // the code box holds (name, code). The name handlers read Key as the code
                        // and Value as the name.
                        comboBox.Items.Add(new CBListItem(dr["commodityName"].ToString(), dr["commodityCode"].ToString()));
                        // Hashtable.Add throws on a duplicate commodityCode. The catch then clears
                        // the selection, and the rows added before the duplicate stay in the
                        // boxes.
                        Global.ht_EnableCommodityInfo.Add(dr["commodityCode"].ToString(), dr["commodityName"].ToString());
                    }
                    // Selecting the first code raises the box's change events, which load that
                    // commodity into the panel.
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

        /// <summary>
        /// Hides the suggestions once a code is chosen from the list. The chart calls run only when
        /// AutoDisplayMinLine is true, ConnectHQ is already set and isFirstLogon is false.
        /// </summary>
        private void cobComCodeB_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbmain.Visible = false;

            #region 自动打开分时图
            if (ToolsLibrary.util.Tools.StrToBool((string)Global.HTConfig["AutoDisplayMinLine"])
                && ConnectHQ && !isFirstLogon)
            {
                DisplayMinLine(currentCobComCode);
                displayMinLine("", currentCobComCode);
            }
            // Set after the check, so the first selection change after ConnectHQ was false skips
            // the chart and later ones show it.
            ConnectHQ = true;
            #endregion
        }
        #endregion
    }
}
