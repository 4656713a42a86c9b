/*
 * Drives the buy-side (B) and sell-side (S) price, quantity and commodity-code inputs of the order
 * panel. When a quantity box gains focus, its handler packs the commodity id, direction, price,
 * trader code and a request counter into a Hashtable and queues a thread-pool job. That job
 * fetches commodity info and may compute the largest tradable quantity, waits for the control
 * handle, then marshals the result to the UI thread with Invoke. The UI callbacks apply a result
 * only if its counter still matches the latest request, so replies from earlier focus events are
 * dropped. Code-combo changes sync the name combo, set spin-box increments and show a shared
 * suggestion list below the combo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;
using System.Threading;
using System.Collections;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 订货信息汇总
    /// </summary>
    public partial class OrderInfo : UserControl
    {
        /// <summary>
        /// 设置状态栏代理类(卖)
        /// </summary>
        /// <param name="commodityInfo">当前商品信息</param>
        private void CommdityInfoS(CommodityInfo commodityInfo)
        {
            // With a null commodity nothing changes, not even the status bar.
            if (null != commodityInfo)
            {
                string Str = GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityName") + ":" + commodityInfo.CommodityName
                    + "  价格区间:" + commodityInfo.SpreadDown + " – " + commodityInfo.SpreadUp;

                // The shared isError flag suppresses this one status update and is then cleared,
                // so the next lookup shows its text again.
                if (!isError)
                {
                    setStatusStrip(Str, GlobalPend.RightColor, true);
                }
                isError = false;
                // Decimal places follow the price step: a spread of 0.05 gives 2 places, 0.5 gives
                // 1, and 5 gives 0; exactly 0.1 falls to the 1-place branch.
                if (commodityInfo.Spread < 0.1)
                {
                    this.NudPriceS.DecimalPlaces = 2;
                }
                else if (commodityInfo.Spread < 1)
                {
                    this.NudPriceS.DecimalPlaces = 1;
                }
                else
                {
                    this.NudPriceS.DecimalPlaces = 0;
                }
            }
        }

        private void NudPriceB_Enter(object sender, EventArgs e)
        {
            // Selects the whole text so the first keystroke replaces the old price.
            this.NudPriceB.Select(0, this.NudPriceB.Text.Length);
            WaitCallback walk = new WaitCallback(GetCom);
            // The commodity id is resolved from the code combo on the UI thread, and only the
            // lookup itself runs on the pool thread.
            ThreadPool.QueueUserWorkItem(walk, operationManager.orderOperator.GetCommodityID(this.cobComCodeB.Text));
        }

        /// <summary>
        /// 取商品详情
        /// </summary>
        /// <param name="o"></param>
        void GetCom(object o)
        {
            // Runs on a pool thread; a null result is passed on, and CommdityInfo handles it.
            CommodityInfo tempcomifo = operationManager.orderOperator.GetCommodityInfo((String)o);
            commdityInfo = new CommdityInfoCallback(CommdityInfo);
            // Invoke needs a window handle, so this blocks until the control has one.
            this.HandleCreated();
            // Invoke is synchronous, so this thread waits until CommdityInfo has finished on the
            // UI thread.
            this.Invoke(this.commdityInfo, tempcomifo);
        }

        //在handle创建好前不进行异步的回调
        private void HandleCreated()
        {
            // The loop has no timeout; the calling thread stays here, polling every 100 ms, until
            // the handle exists.
            while (!this.IsHandleCreated)
            {
                Thread.Sleep(100);
            }
        }


        /// <summary>
        /// 设置状态栏代理类(买)
        /// </summary>
        /// <param name="commodityInfo">当前商品信息</param>
        private void CommdityInfo(CommodityInfo commodityInfo)
        {
            // Unlike the sell version, a null commodity still reaches setStatusStrip with this
            // empty string, which clears the status text.
            String str = string.Empty;
            if (null != commodityInfo)
            {
                str = GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityName") + ":" + commodityInfo.CommodityName
                    + "  价格区间:" + commodityInfo.SpreadDown + " – " + commodityInfo.SpreadUp;
                // Same rule as the sell side: spread 0.05 gives 2 places, 0.5 gives 1, and 1 or
                // more gives 0.
                if (commodityInfo.Spread < 0.1)
                {
                    this.NudPriceB.DecimalPlaces = 2;
                }
                else if (commodityInfo.Spread < 1)
                {
                    this.NudPriceB.DecimalPlaces = 1;
                }
                else
                {
                    this.NudPriceB.DecimalPlaces = 0;
                }
               
            }
            if (!isError)
            {
                setStatusStrip(str, GlobalPend.RightColor, true);
            }
            isError = false;
        }


        /// <summary>
        /// 价格输入框输入控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NudPriceB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only ASCII digits, full-width digits, backspace (char 8) and '.' get through; a key
            // such as 'a' is marked handled and never reaches the box.
            e.Handled = !((e.KeyChar >= '0' && e.KeyChar <= '9')
                || (e.KeyChar >= '０' && e.KeyChar <= '９') || e.KeyChar == 8 || e.KeyChar == '.');

            // Full-width digits are rewritten so the box receives the matching ASCII digit.
            if (e.KeyChar >= '０' && e.KeyChar <= '９')
            {
                e.KeyChar = ChangeKeyChar(e.KeyChar);
            }
        }

        /// <summary>
        /// 全角数字转成半角数字
        /// </summary>
        /// <param name="keyChar"></param>
        /// <returns></returns>
        private char ChangeKeyChar(char keyChar)
        {
            // Maps the full-width digits U+FF10 to U+FF19 to '0' to '9'; the only caller passes
            // nothing else.
            switch (keyChar)
            {
                case '０':
                    return '0';
                case '１':
                    return '1';
                case '２':
                    return '2';
                case '３':
                    return '3';
                case '４':
                    return '4';
                case '５':
                    return '5';
                case '６':
                    return '6';
                case '７':
                    return '7';
                case '８':
                    return '8';
                case '９':
                    return '9';
                default:
                    return '9';
            }
        }


        private void NudPriceB_KeyUp(object sender, KeyEventArgs e)
        {
            // Assumes the sender is a NumericUpDown; any other sender gives null and throws on the
            // next line.
            NumericUpDown nud = sender as NumericUpDown;
            // Only applies when the price box shows whole numbers.
            if (nud.DecimalPlaces == 0)
            {
                // A value whose text is longer than 6 characters, e.g. 1234567, is replaced by the
                // box's Maximum.
                if (nud.Value.ToString().Length > 6)
                {
                    nud.Value = this.NudPriceB.Maximum;
                    e.Handled = true;
                }
                // In whole-number mode the decimal key only moves the caret to the end of the
                // text.
                if (e.KeyCode == Keys.Decimal)
                {
                    nud.Select(nud.Value.ToString().Length, 0);
                    e.Handled = true;
                }

                // Digit keys are 48 to 57 and numpad digits are 96 to 105, so modulo 48 gives the
                // digit: '5' (53) or NumPad5 (101) both give 5. When the value equals that digit,
                // as after typing one digit into an empty box, the caret moves to the end.
                if (e.KeyValue % 48 == (Decimal)nud.Value)
                {
                    nud.Select(nud.Value.ToString().Length, 0);
                }
            }
        }


        private void NudNumB_Click(object sender, EventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;
            // Clicking selects the whole quantity so typing replaces it.
            nud.Select(0, nud.Text.Length);
        }

        private void NudNumS_Enter(object sender, EventArgs e)
        {
            try
            {
                // Each focus raises the sell-side request counter; only a reply carrying the
                // latest value is shown. Any exception from the increment restarts the counter at
                // 0.
                querytimeR++;
            }
            catch (Exception ex)
            {
                querytimeR = 0;
            }

            this.NudNumS.Select(0, this.NudNumS.Text.Length);

            // The sell box always asks for the sell direction, with O_LType 2.
            Int16 B_SType = (Int16)Enums.DealDirectionType.D_Sell;
            Int16 O_LType = 2;

            // QtyS reads these keys back with exact unboxing casts, so each value must keep its
            // type: Int16 for both types, double for the price, and Int64 for Times.
            Hashtable hash = new Hashtable();
            hash.Add("Commodity", operationManager.orderOperator.GetCommodityID(this.CobComCodeS.Text));
            hash.Add("B_SType", B_SType);
            hash.Add("O_LType", O_LType);
            hash.Add("numericPrice", Convert.ToDouble(this.NudPriceS.Value));
            // The trader code is the firm id with "00" appended, e.g. firm 123 gives "12300".
            hash.Add("tbTranc_comboTranc", GlobalPend.FirmID + "00");
            // A snapshot of the counter, later compared with querytimeR to spot stale replies.
            hash.Add("Times", querytimeR);

            WaitCallback walk = new WaitCallback(QtyS);
            ThreadPool.QueueUserWorkItem(walk, hash);
        }

        void QtyS(object o)
        {
            // Stays 0 when the price is outside the commodity range or the calculation setting is
            // not 0.
            Int64 MaxNumber = 0;

            Hashtable hash = (Hashtable)o;
            Int64 ltimes = (Int64)hash["Times"];

            //取商品信息
            CommodityInfo commodityInfo = operationManager.orderOperator.GetCommodityInfo((String)hash["Commodity"]);

            // A null commodity ends the job without any UI callback, so the label keeps its old
            // text.
            if (null == commodityInfo)
            {
                return;
            }

            // The range check reads the live price control, but the calculation uses the price
            // captured when focus was entered.
            if (Convert.ToDouble(this.NudPriceS.Value) <= commodityInfo.SpreadUp && Convert.ToDouble(this.NudPriceS.Value) >= commodityInfo.SpreadDown)
            {
                // The maximum is computed only when the setting equals 0.
                if (IniData.GetInstance().CalculationBuyCountYN == 0)
                {
                    MaxNumber = operationManager.orderOperator.CalculatLargestTradeNum(commodityInfo, (double)hash["numericPrice"],
                            (Int16)hash["B_SType"], (Int16)hash["O_LType"], 0, GlobalPend.MarketID, (String)hash["tbTranc_comboTranc"]);
                    // The result is also kept in maxNumberR for later use by the control.
                    maxNumberR = MaxNumber;
                }
            }

            numericQtyInfo = new NumericQtyInfoCallback(NumericQtyInfoS);
            this.HandleCreated();
            // Blocks until NumericQtyInfoS has run on the UI thread.
            this.Invoke(this.numericQtyInfo, commodityInfo, MaxNumber, ltimes);
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from QtyS.
        /// </summary>
        private void NumericQtyInfoS(CommodityInfo commodityInfo, Int64 TradeNum, Int64 ltimes)
        {
            if (null != commodityInfo)
            {
                // An empty price text shows the "please enter a price" message, sets the quantity
                // to 0 and refocuses the price box.
                if (this.NudPriceS.Text.Length > 0)
                {
                    // Because && binds tighter than ||, this is true when the rounded price is in
                    // range or when the assign-price box is visible. Math.Round on decimal rounds
                    // half to even, so 10.005 becomes 10.00 before the check.
                    if (Convert.ToDouble(Math.Round(this.NudPriceS.Value, 2)) <= commodityInfo.SpreadUp
                           && Convert.ToDouble(Math.Round(this.NudPriceS.Value, 2)) >= commodityInfo.SpreadDown || this.NudAssignPriceS.Visible)
                    {
                        // Results from an earlier focus request are ignored here and leave the
                        // label unchanged.
                        if (ltimes == querytimeR)
                        {
                            // A negative quantity, or a disabled calculation, clears the label
                            // instead of showing a number.
                            if (TradeNum >= 0 && IniData.GetInstance().CalculationBuyCountYN == 0)
                            {
                                this.labMaxNumS.ForeColor = GlobalPend.LightColor;
                                this.labMaxNumS.Text = "参考可卖量：" + TradeNum.ToString();
                                UpdateNumSCallBack(TradeNum);
                            }
                            else
                            {
                                this.labMaxNumS.Text = "";
                            }
                        }

                    }
                    else
                    {
                        // The range error is shown only when the price label does not show the
                        // TradeStr_LabPrice1 text and the assign-price box is hidden.
                        if (this.labPriceS.Text != GlobalPend.M_ResourceManager.GetString("TradeStr_LabPrice1") && !NudAssignPriceS.Visible)
                        {
                            this.labMaxNumS.ForeColor = GlobalPend.ErrorColor;
                            this.labMaxNumS.Text = "请输入正确的价格区间";
                            UpdateNumSCallBack(0);
                            this.NudPriceS.Focus();
                        }
                    }

                }
                else
                {
                    this.labMaxNumS.ForeColor = GlobalPend.ErrorColor;
                    this.labMaxNumS.Text = "请输入价格";
                    UpdateNumSCallBack(0);
                    this.NudPriceS.Focus();
                }

                // Shows the minimum quantity step in the status bar unless isError asks to skip
                // one update; the flag is cleared either way.
                if (commodityInfo.MinQty != 0 && !isError)
                {
                    String Str = GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityName") + "："
                        + commodityInfo.CommodityName + "   " + GlobalPend.M_ResourceManager.GetString("TradeStr_Commodity")
                        + "最小变动数量为【" + commodityInfo.MinQty + "】";

                    setStatusStrip(Str, GlobalPend.RightColor, true);
                }
                isError = false;
            }
        }

      

        private void NudNumB_Enter(object sender, EventArgs e)
        {
            try
            {
                // Buy-box counterpart of querytimeR, checked by NumericQtyInfo.
                querytimeL++;
            }
            catch (Exception ex)
            {
                querytimeL = 0;
            }

            this.NudNumB.Select(0, this.NudNumB.Text.Length);
            Int16 B_SType = 0;
            Int16 O_LType = 0;

            // States Buy, 3 and 4, or BuyExchange with the prepay radio checked, use the buy
            // direction with O_LType 1; every other state sells with O_LType 2. The field B_SType
            // records 1 or 2 so NumericQtyInfo can pick the labels.
            if (this.State == (Int16)Enums.OrderOperatorStateType.Buy || this.State == 3 || this.State == 4
                || (this.State == (Int16)Enums.OrderOperatorStateType.BuyExchange && this.radPrePayB.Checked))
            {
                B_SType = (Int16)Enums.DealDirectionType.D_Buy;
                O_LType = 1;
                this.B_SType = 1;
            }
            else
            {
                B_SType = (Int16)Enums.DealDirectionType.D_Sell;
                O_LType = 2;
                this.B_SType = 2;
            }

            Hashtable hash = new Hashtable();
            hash.Add("Commodity", operationManager.orderOperator.GetCommodityID(this.cobComCodeB.Text));
            hash.Add("B_SType", B_SType);
            hash.Add("O_LType", O_LType);
            hash.Add("numericPrice", Convert.ToDouble(this.NudPriceB.Value));
            hash.Add("tbTranc_comboTranc", GlobalPend.FirmID + "00");
            // Qty unboxes Times as Int64, so querytimeL must box as exactly that type.
            hash.Add("Times", querytimeL);

            WaitCallback walk = new WaitCallback(Qty);
            ThreadPool.QueueUserWorkItem(walk, hash);
        }

        /// <summary>
        /// Same flow as QtyS for the buy box, caching the result in maxNumberL and replying through
        /// NumericQtyInfo.
        /// </summary>
        void Qty(object o)
        {
            Int64 MaxNumber = 0;

            Hashtable hash = (Hashtable)o;
            Int64 ltimes = (Int64)hash["Times"];

            //取商品信息
            CommodityInfo commodityInfo = operationManager.orderOperator.GetCommodityInfo((String)hash["Commodity"]);

            if (null == commodityInfo)
            {
                return;
            }

            // As in QtyS, the live control value is checked, while the calculation uses the price
            // captured in the hash.
            if (Convert.ToDouble(this.NudPriceB.Value) <= commodityInfo.SpreadUp && Convert.ToDouble(this.NudPriceB.Value) >= commodityInfo.SpreadDown)
            {
                if (IniData.GetInstance().CalculationBuyCountYN == 0)
                {
                    MaxNumber = operationManager.orderOperator.CalculatLargestTradeNum(commodityInfo, (double)hash["numericPrice"],
                            (Int16)hash["B_SType"], (Int16)hash["O_LType"], 0, GlobalPend.MarketID, (String)hash["tbTranc_comboTranc"]);
                    maxNumberL = MaxNumber;
                }
            }

            numericQtyInfo = new NumericQtyInfoCallback(NumericQtyInfo);
            this.HandleCreated();
            this.Invoke(this.numericQtyInfo, commodityInfo,MaxNumber, ltimes);
        }

        /// <summary>
        /// Branches on the direction recorded by NudNumB_Enter, not on the current state.
        /// </summary>
        private void NumericQtyInfo(CommodityInfo commodityInfo, Int64 TradeNum, Int64 ltimes)
        {
            if (null != commodityInfo)
            {
                // The sell branch follows NumericQtyInfoS: the assign-price box lifts the range
                // check, and the label check gates the error.
                if (this.B_SType == (Int16)Enums.DealDirectionType.D_Sell)
                {
                    if (this.NudPriceB.Text.Length > 0)
                    {
                        if (Convert.ToDouble(Math.Round(this.NudPriceB.Value, 2)) <= commodityInfo.SpreadUp
                           && Convert.ToDouble(Math.Round(this.NudPriceB.Value, 2)) >= commodityInfo.SpreadDown || this.NudAssignPrice.Visible)
                        {
                            if (ltimes == querytimeL)
                            {
                                if (TradeNum >= 0 && IniData.GetInstance().CalculationBuyCountYN == 0)
                                {
                                    this.labMaxNum.ForeColor = GlobalPend.LightColor;
                                    this.labMaxNum.Text = "参考可卖量：" + TradeNum.ToString();
                                    UpdateNumCallBack(TradeNum);
                                }
                                else
                                {
                                    this.labMaxNum.Text = "";
                                }
                            }

                        }
                        else
                        {
                            if (this.labPriceB.Text != GlobalPend.M_ResourceManager.GetString("TradeStr_LabPrice1") && !NudAssignPrice.Visible)
                            {
                                this.labMaxNum.ForeColor = GlobalPend.ErrorColor;
                                this.labMaxNum.Text = "请输入正确的价格区间";
                                UpdateNumCallBack(0);
                                this.NudPriceB.Focus();
                            }
                        }

                    }
                    else
                    {
                        this.labMaxNum.ForeColor = GlobalPend.ErrorColor;
                        this.labMaxNum.Text = "请输入价格";
                        UpdateNumCallBack(0);
                        this.NudPriceB.Focus();
                    }

                }
                else
                {
                    // The buy branch has no assign-price or label exception, and an empty price
                    // gets the range message, not the "enter a price" one.
                    if (this.NudPriceB.Text.Length > 0)
                    {
                        if (Convert.ToDouble(Math.Round(this.NudPriceB.Value, 2)) <= commodityInfo.SpreadUp
                           && Convert.ToDouble(Math.Round(this.NudPriceB.Value, 2)) >= commodityInfo.SpreadDown)
                        {
                            // The normal color is set before the stale check, so even an outdated
                            // reply resets the label color.
                            this.labMaxNum.ForeColor = GlobalPend.LightColor;
                            if (ltimes == querytimeL)
                            {
                                if (TradeNum >= 0 && IniData.GetInstance().CalculationBuyCountYN == 0)
                                {
                                    this.labMaxNum.Text = "参考可买量：" + TradeNum.ToString();
                                    UpdateNumCallBack(TradeNum);
                                }
                                else
                                {
                                    this.labMaxNum.Text = "";
                                }
                            }

                        }
                        else
                        {
                            this.labMaxNum.ForeColor = GlobalPend.ErrorColor;
                            this.labMaxNum.Text = "请输入正确的价格区间";
                            UpdateNumCallBack(0);
                            this.NudPriceB.Focus();
                        }

                    }
                    else
                    {
                        this.labMaxNum.ForeColor = GlobalPend.ErrorColor;
                        this.labMaxNum.Text = "请输入正确的价格区间";
                        UpdateNumCallBack(0);
                        this.NudPriceB.Focus();
                    }
                }

                // Same min-quantity status message and one-shot isError suppression as the sell
                // side.
                if (commodityInfo.MinQty != 0 && !isError)
                {
                    String Str = GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityName") + "："
                        + commodityInfo.CommodityName + "   " + GlobalPend.M_ResourceManager.GetString("TradeStr_Commodity")
                        + "最小变动数量为【" + commodityInfo.MinQty + "】";

                    setStatusStrip(Str, GlobalPend.RightColor, true);
                }
                isError = false;
            }
        }



        private void CobComCodeS_TextChanged(object sender, EventArgs e)
        {
            // Records which combo the shared suggestion list now serves.
            currentComboBox = CobComCodeS;
            // With the default-price setting 0, a code change resets the sell price to 0.
            if (IniData.GetInstance().DefaultBuyPrice == 0)
            {
                this.NudPriceS.Value = 0;
            }
            this.currentCobComCode = (sender as ComboBox).Text;
            // Passes the raw combo text, not a resolved commodity id.
            GetComS(this.currentCobComCode);

            RefreshGN(1);

            // Resets the refresh timer's count to 0.
            this.timerRefreshCount = 0;

            // Resolves the id from the code first; the buy-side handler passes the code text
            // straight to GetCommodityInfo.
            CommodityInfo info = operationManager.orderOperator.GetCommodityInfo(operationManager.orderOperator.GetCommodityID(this.CobComCodeS.Text));

            if (info != null)
            {
                // Finds the name-combo item whose Value equals the commodity name. The handler is
                // detached while selecting, so this change in code does not run
                // cobComNameS_TextChanged.
                foreach (var item in this.cobComNameS.Items)
                {
                    if (((CBListItem)item).Value == info.CommodityName)
                    {
                        this.cobComNameS.TextChanged -= new EventHandler(cobComNameS_TextChanged);
                        this.cobComNameS.SelectedItem = item;
                        this.cobComNameS.TextChanged += new EventHandler(cobComNameS_TextChanged);

                        break;
                    }
                }
                // Spin steps follow the commodity: a spread of 0.05 makes the price arrows move by
                // 0.05, and the quantity moves by MinQty.
                this.NudAssignPriceS.Increment = (decimal)info.Spread;
                this.NudPriceS.Increment = (decimal)info.Spread;
                this.NudNumS.Increment = (decimal)info.MinQty;
            }
            else
            {
                // Unknown code: the name selection is cleared, again without firing the name
                // handler.
                this.cobComNameS.TextChanged -= new EventHandler(cobComNameS_TextChanged);
                this.cobComNameS.SelectedItem = null;
                this.cobComNameS.TextChanged += new EventHandler(cobComNameS_TextChanged);

                // An empty code hides the list and ends here, so no suggestions are built.
                if (this.currentCobComCode == "")
                {
                    lbmain.Visible = false;
                    return;
                }
            }

            // Suggestions appear only while the combo has focus, so changes made in code hide the
            // list.
            if (this.CobComCodeS.Focused == false)
            {
                lbmain.Visible = false;
            }
            else
            {
                // lbmain is shared by both code combos; it is moved under this combo's parent the
                // first time, and its position is set only then.
                if (!this.CobComCodeS.Parent.Controls.Contains(lbmain))
                {
                    lbmain.Width = this.CobComCodeS.Width;
                    lbmain.Height = 80;
                    lbmain.Parent = this.CobComCodeS.Parent;
                    lbmain.Top = this.CobComCodeS.Top + this.CobComCodeS.Height + 1;
                    lbmain.Left = this.CobComCodeS.Left;
                    this.CobComCodeS.Parent.Controls.Add(lbmain);
                    lbmain.BringToFront();
                }
                // Filters on the text before the caret, e.g. "AB12" with the caret at 2 filters by
                // "AB".
                int pos = this.CobComCodeS.SelectionStart;
                if (pos > this.CobComCodeS.Text.Length) return;//fixed bug:在出现listbox在操作delete键时的问题
                ArrayList coms = this.getfilllist(this.CobComCodeS.Text.Substring(0, pos), CobComCodeS);
                lbmain.Items.Clear();
                lbmain.Items.AddRange(coms.ToArray());
                if (lbmain.Items.Count > 0)
                {
                    // Preselects the first match so a confirm key can take it at once.
                    lbmain.SelectedIndex = 0;
                }

                if (lbmain.Visible == false)
                {
                    lbmain.Visible = true;
                }
            }
        }

        //更新输入框数量及label
        private void UpdateNum()
        {
            // Buy and state 3 use DefaultBuyCount and Sell uses DefaultSellCount as a menu index
            // and simulate a click on that item; other states enable the box and set it to 0.
            ToolStripItemClickedEventArgs e = null;
            if (this.State == (int)Enums.OrderOperatorStateType.Buy
                || this.State == 3)
            {
                e = new ToolStripItemClickedEventArgs(this.contextMenuStripNum.Items[IniData.GetInstance().DefaultBuyCount]);
                this.contextMenuStripNum_ItemClicked(null, e);

            }
            else if (this.State == (int)Enums.OrderOperatorStateType.Sell)
            {
                e = new ToolStripItemClickedEventArgs(this.contextMenuStripNum.Items[IniData.GetInstance().DefaultSellCount]);
                this.contextMenuStripNum_ItemClicked(null, e);
            }
            else
            {
                this.NudNumB.Enabled = true;
                this.NudNumB.Value = 0;
            }
        }

        /// <summary>
        /// Called after a quantity reply with the computed maximum; it only acts in states Buy, 3
        /// and Sell.
        /// </summary>
        private void UpdateNumCallBack(Int64 maxNum)
        {
            ToolStripItemClickedEventArgs e = null;
            if (this.State == (int)Enums.OrderOperatorStateType.Buy
                || this.State == 3)
            {
                int num = IniData.GetInstance().DefaultBuyCount;

                // A count from 1 to 6 acts as a divisor: maxNum 1000 with count 3 gives 333
                // through Int64 integer division. A count of 0, 7 or below 0 leaves the box
                // unchanged.
                if (num > 0 && num < 7)
                {
                    this.NudNumB.Enabled = true;
                    // The box is briefly enabled for the update and ends disabled, so the user
                    // cannot edit the split quantity.
                    this.NudNumB.Text = ((int)(maxNum / num)).ToString();//right仓
                    this.NudNumB.Enabled = false;
                }
                if (num > 7)
                {
                    // Counts above 7 simulate a click on the menu item at that index through
                    // conMenStripNum_ItemClicked, a different handler from UpdateNum's.
                    e = new ToolStripItemClickedEventArgs(this.contextMenuStripNum.Items[IniData.GetInstance().DefaultBuyCount]);
                    this.conMenStripNum_ItemClicked(null, e);
                }
            }
            else if (this.State == (int)Enums.OrderOperatorStateType.Sell)
            {
                // Sell state uses the same 1 to 6 divisor rule and above-7 menu rule with
                // DefaultSellCount.
                int num = IniData.GetInstance().DefaultSellCount;

                if (num > 0 && num < 7)
                {
                    this.NudNumB.Enabled = true;
                    this.NudNumB.Text = ((int)(maxNum / num)).ToString();//right仓
                    this.NudNumB.Enabled = false;
                }
                if (num > 7)
                {
                    e = new ToolStripItemClickedEventArgs(this.contextMenuStripNum.Items[IniData.GetInstance().DefaultSellCount]);
                    this.conMenStripNum_ItemClicked(null, e);
                }
            }


        }

        //更新输入框数量及label
        private void UpdateNumS()
        {

            ToolStripItemClickedEventArgs e = null;
            // Always uses DefaultSellCount as the menu index, whatever the current state.
            e = new ToolStripItemClickedEventArgs(this.contextMenuStripNumS.Items[IniData.GetInstance().DefaultSellCount]);
            this.contextMenuStripNumS_ItemClicked_1(null, e);
        }


        private void UpdateNumSCallBack(Int64 maxNum)
        {

            // Only state 3 changes the sell quantity; in other states the reply leaves NudNumS as
            // it is.
            if (this.State == 3)
            {
                ToolStripItemClickedEventArgs e = null;
                int num = IniData.GetInstance().DefaultSellCount;

                if (num > 0 && num < 7)
                {
                    this.NudNumS.Enabled = true;
                    // Same divisor rule, e.g. maxNum 500 with count 2 gives 250.
                    this.NudNumS.Text = ((int)(maxNum / num)).ToString();//right仓
                    this.NudNumS.Enabled = false;
                }
                if (num > 7)
                {
                    e = new ToolStripItemClickedEventArgs(this.contextMenuStripNumS.Items[IniData.GetInstance().DefaultSellCount]);
                    this.contextMenuStripNumS_ItemClicked(null, e);
                }
            }
        }


        /// <summary>
        /// 改变商品代码控制组合提交按钮状态及刷新界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cobComCodeB_TextChanged(object sender, EventArgs e)
        {
            currentComboBox = cobComCodeB;
            // The buy-side price resets if either default-price setting is 0.
            if (IniData.GetInstance().DefaultBuyPrice == 0 || IniData.GetInstance().DefaultSellPrice == 0)
            {
                this.NudPriceB.Value = 0;
            }
            this.currentCobComCode = (sender as ComboBox).Text;
            // Called directly, GetCom runs on the UI thread here, and Invoke from the owning
            // thread runs CommdityInfo inline.
            GetCom(this.currentCobComCode);

            RefreshGN(1);

            this.timerRefreshCount = 0;

            // Uses the code text as the lookup key, unlike the sell handler, which resolves an id
            // first.
            CommodityInfo info = operationManager.orderOperator.GetCommodityInfo(this.currentCobComCode);

            if (info != null)
            {
                foreach (var item in this.cobComNameB.Items)
                {
                    if (((CBListItem)item).Value == info.CommodityName)
                    {
                        this.cobComNameB.TextChanged -= new EventHandler(cobComNameB_TextChanged);
                        this.cobComNameB.SelectedItem = item;
                        this.cobComNameB.TextChanged += new EventHandler(cobComNameB_TextChanged);

                        break;
                    }
                }

                // Applies the default quantity choice for the current state before the increments
                // are set.
                UpdateNum();
                this.NudAssignPrice.Increment = (decimal)info.Spread;
                this.NudPriceB.Increment = (decimal)info.Spread;
                this.NudNumB.Increment = (decimal)info.MinQty;
            }
            else
            {
                this.cobComNameB.TextChanged -= new EventHandler(cobComNameB_TextChanged);
                this.cobComNameB.SelectedItem = null;
                this.cobComNameB.TextChanged += new EventHandler(cobComNameB_TextChanged);

                if (this.currentCobComCode == "")
                {
                    lbmain.Visible = false;
                    return;
                }
            }

            if (this.cobComCodeB.Focused == false)
            {
                lbmain.Visible = false;
            }
            else
            {
                if (!this.cobComCodeB.Parent.Controls.Contains(lbmain))
                {
                    lbmain.Width = this.cobComCodeB.Width;
                    lbmain.Height = 80;
                    lbmain.Parent = this.cobComCodeB.Parent;
                    this.cobComCodeB.Parent.Controls.Add(lbmain);
                    lbmain.BringToFront();
                }
                // Unlike the sell handler, the list is repositioned on every change, so it follows
                // this combo even after serving the sell combo.
                lbmain.Top = cobComCodeB.Top + cobComCodeB.Height + 1;
                lbmain.Left = cobComCodeB.Left;
                int pos = this.cobComCodeB.SelectionStart;
                if (pos > this.cobComCodeB.Text.Length) return;//fixed bug:在出现listbox在操作delete键时的问题
                // Same caret-prefix filter as the sell side.
                ArrayList coms = this.getfilllist(this.cobComCodeB.Text.Substring(0, pos), cobComCodeB);
                lbmain.Items.Clear();
                lbmain.Items.AddRange(coms.ToArray());
                if (lbmain.Items.Count > 0)
                {
                    lbmain.SelectedIndex = 0;

                }

                if (lbmain.Visible == false)
                {
                    lbmain.Visible = true;
                }
            }
        }

    }
}
