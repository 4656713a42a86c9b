/*
 * Handles the order-entry panels of the OrderInfo control: the left (B) panel, whose buy or sell
 * direction follows State, and the right (S) panel, which always sells. Configured defaults from
 * the IniData singleton and quote labels fill the price and quantity inputs, and a quantity
 * context menu is built from the "name fraction" entries in GlobalPend.list. The click handlers
 * turn the inputs into an OrderConfig and hand it to operationManager.orderOperator.OrderStart.
 * The SetControl... methods and SetOrdInfo report outcomes through setStatusStrip, message boxes
 * and focus moves, and hand order responses to the UI thread through Invoke. Commodity data for
 * the right panel is fetched on a thread-pool thread and passed back the same way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Text;
using System.Threading;
using TradeInterface.Zenvovel.ISSUE;
using TradeClientApp.Zenvovel.ISSUE.MyControl;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using HttpTrade.Zenvovel.ISSUE;
namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
	public partial class OrderInfo : UserControl
	{
        private void AddMenuB()
        {
            // Removes the custom items added by the previous call, which ListItem tracks, so
            // calling this again does not duplicate menu entries.
            for (int i = 0; i < ListItem.Count; i++)
            {
                contextMenuStripNum.Items.Remove((ToolStripItem)ListItem[i]);
            }
            ListItem.Clear();
            // Each entry must hold a name, a space, then an "up/down" fraction. An entry such as
            // "Half 1/2" gives the item name "Half" and the text "Half  (1/2)". An entry with no
            // space makes Split(' ')[1] throw IndexOutOfRangeException.
            for (int i = 0; i < GlobalPend.list.Count; i++)
            {
                string strNum = GlobalPend.list[i];
                string strName = strNum.Split(' ')[0];
                ToolStripMenuItem tsmCustom = new System.Windows.Forms.ToolStripMenuItem();
                tsmCustom.Name = strName;
                tsmCustom.Text = GlobalPend.list[i].Split(' ')[0] + "  (" + GlobalPend.list[i].Split(' ')[1] + ")";
                // Custom items go in from index 7, after the fixed items, so entry i sits at index
                // 7+i. conMenStripNum_ItemClicked relies on that mapping, and the strip must
                // already hold at least 7 items or Insert throws.
                contextMenuStripNum.Items.Insert(7+i, tsmCustom);
                // Kept so the next call can remove exactly the items it added.
                ListItem.Add(tsmCustom);
            }
        }
        private void conMenStripNum_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The clicked item is matched by Name against the first token of each list entry.
            // Fixed items whose names match no entry change nothing here.
            string strName = e.ClickedItem.Name;
            for (int i = 0; i < GlobalPend.list.Count; i++)
            {
                if (strName == GlobalPend.list[i].Split(' ')[0])
                {
                    this.CustomNum = false;
                    // The fraction after the space is split on '/', and both parts go through
                    // double.Parse, which throws FormatException on text that is not numeric.
                    double up = double.Parse(GlobalPend.list[i].Split(' ')[1].Split('/')[0]);
                    double down = double.Parse(GlobalPend.list[i].Split(' ')[1].Split('/')[1]);
                    NudNumB_Enter(null, null);
                    // The quantity is maxNumberL scaled by the fraction, e.g. maxNumberL 300 with
                    // "1/3" gives 100. A zero denominator makes the double infinite and the
                    // decimal cast throw OverflowException. A result outside the control's
                    // Minimum/Maximum makes the Value setter throw.
                    NudNumB.Value = (decimal)(this.maxNumberL * up / down);
                    NudNumB.Enabled = false;
                    // Only buy states 0 and 3 and sell state 1 store the chosen menu index, 7+i,
                    // as the default. Other states apply the quantity without saving it.
                    if (State == 0 || State == 3)
                    {
                        IniData.GetInstance().DefaultBuyCount = 7 + i;
                    }
                    else if (State == 1)
                    {
                        IniData.GetInstance().DefaultSellCount = 7 + i;
                    }
                    AddCheck(this.contextMenuStripNum, (ToolStripMenuItem)this.contextMenuStripNum.Items[(7 + i)]);
                }
            }
        }

        //旋转图片
        private void RotateBackImage(object sender, MouseEventArgs e)
        {
            Control button = sender as Button;
            // Rotating 180 degrees and then flipping on X amounts to a vertical flip, so a second
            // call restores the image. A sender that is not a Button yields null and a
            // NullReferenceException.
            button.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
        }
        //默认价格设置--对手方
        private void DefaultSellPrice()
        {
            // Setting 1 to 5 picks the matching labOnePriceB to labFivePriceB quote and 6 picks
            // labDownStop, all written to the left price box. Any other value leaves NudPriceB as
            // it is.
            if (IniData.GetInstance().DefaultSellPrice == 1)
            {
                NudPriceB.Value = (decimal)StrToDecimal(labOnePriceB.Text);
            }
            else if (IniData.GetInstance().DefaultSellPrice == 2)
            {
                NudPriceB.Value = (decimal)StrToDecimal(labTwoPriceB.Text);
            }
            else if (IniData.GetInstance().DefaultSellPrice == 3)
            {
                NudPriceB.Value = (decimal)StrToDecimal(labThreePriceB.Text);
            }
            else if (IniData.GetInstance().DefaultSellPrice == 4)
            {
                NudPriceB.Value = (decimal)StrToDecimal(labFourPriceB.Text);
            }
            else if (IniData.GetInstance().DefaultSellPrice == 5)
            {
                NudPriceB.Value = (decimal)StrToDecimal(labFivePriceB.Text);
            }
            else if (IniData.GetInstance().DefaultSellPrice == 6)
            {
                NudPriceB.Value = (decimal)StrToDecimal(labDownStop.Text);
            }
        }

        //默认数量设置
        private void DefaultNumber()
        {
            // Setting 0 leaves the left quantity editable. Settings 1 to 6 lock it and fill in
            // maxNumberR divided by that setting.
            if (IniData.GetInstance().DefaultSellCount == 0)
            {
                NudNumB.Enabled = true;
            }
            else if (IniData.GetInstance().DefaultSellCount == 1)
            {
                NudNumB.Enabled = false;
                NudNumB.Text = maxNumberR.ToString();
            }
            else if (IniData.GetInstance().DefaultSellCount == 2)
            {
                NudNumB.Enabled = false;
                // The cast binds to maxNumberR before the division, so this is integer division
                // and drops the remainder. For settings 3 to 6, maxNumberR 250 with setting 4
                // gives 62.
                NudNumB.Text = ((int)maxNumberR / 2).ToString();
            }
            else if (IniData.GetInstance().DefaultSellCount == 3)
            {
                NudNumB.Enabled = false;
                NudNumB.Text = ((int)maxNumberR / 3).ToString();
            }
            else if (IniData.GetInstance().DefaultSellCount == 4)
            {
                NudNumB.Enabled = false;
                NudNumB.Text = ((int)maxNumberR / 4).ToString();
            }
            else if (IniData.GetInstance().DefaultSellCount == 5)
            {
                NudNumB.Enabled = false;
                NudNumB.Text = ((int)maxNumberR / 5).ToString();
            }
            else if (IniData.GetInstance().DefaultSellCount == 6)
            {
                NudNumB.Enabled = false;
                NudNumB.Text = ((int)maxNumberR / 6).ToString();
            }
        }
        //重置按钮-鼠标按下事件
        private void buttonReset_MouseDown(object sender, MouseEventArgs e)
        {
            // Shares the press appearance with other buttons through OperateWithMouseDown.
            // buttonReset_MouseUp undoes it.
            OperateWithMouseDown(sender as Button);
        }
        //默认价格设置--己方
        private void DefaultSet()
        {
            // States 4 and 5 take the first quote directly. The DefaultBuyPrice branches below
            // write NudPriceB only for states 0, 1 and 3, so these values stand for states 4 and
            // 5.
            if (State == 4)
            {
                NudPriceB.Value = (decimal)StrToDecimal(labOnePriceS.Text);                
            }
            if (State == 5)
            {
                NudPriceB.Value = (decimal)StrToDecimal(labOnePriceB.Text);
            }
            ////买
            if (iniData.DefaultBuyPrice == 0)//空
            {
                if (State == 0 || State == 3)
                {
                    NudPriceB.Value = 0;
                }
            }
            else if (iniData.DefaultBuyPrice == 1)  //买1
            {
                if (State == 0 || State == 3)
                {
                    this.NudPriceB.Value = (decimal)StrToDecimal(labOnePriceS.Text);
                }
                else if (State == 1)
                {
                    DefaultSellPrice();
                }
            }
            else if (iniData.DefaultBuyPrice == 2)  //买2
            {
                if (State == 0 || State == 3)
                {
                    this.NudPriceB.Value = (decimal)StrToDecimal(labTwoPriceS.Text);
                }
                else if (State == 1)
                {
                    DefaultSellPrice();
                }
            }
            else if (iniData.DefaultBuyPrice == 3)  //买3
            {
                if (State == 0 || State == 3)
                {
                    this.NudPriceB.Value = (decimal)StrToDecimal(labThreePriceS.Text);
                }
                else if (State == 1)
                {
                    DefaultSellPrice();
                }
            }
            else if (iniData.DefaultBuyPrice == 4)  //买4
            {
                if (State == 0 || State == 3)
                {
                    this.NudPriceB.Value = (decimal)StrToDecimal(labFourPriceS.Text);
                }
                else if (State == 1)
                {
                    DefaultSellPrice();
                }
            }
            else if (iniData.DefaultBuyPrice == 5)  //买5
            {
                if (State == 0 || State == 3)
                {
                    this.NudPriceB.Value = (decimal)StrToDecimal(labFivePriceS.Text);
                }
                else if (State == 1)
                {
                    DefaultSellPrice();
                }
            }
            else if (iniData.DefaultBuyPrice == 6)  //涨停板价格
            {
                if (State == 0 || State == 3)
                {
                    this.NudPriceB.Value = (decimal)StrToDecimal(labGrowStop.Text);
                }
                else if (State == 1)
                {
                    DefaultSellPrice();
                }
            }

            //卖

            if (iniData.DefaultSellPrice == 0)  //空
            {
                if (State == 1 || State == 3)
                {
                    this.NudPriceS.Value = 0;
                }
                AddCheck(contextMenuStripLockS, this.TsmNotLockS);
            }
            else if (iniData.DefaultSellPrice == 1) //卖1
            {
                NudPriceS.Value = (decimal)StrToDecimal(labOnePriceB.Text);
                AddCheck(contextMenuStripLockS, this.TsmOneS);
            }
            else if (iniData.DefaultSellPrice == 2)  //卖2
            {
                NudPriceS.Value = (decimal)StrToDecimal(labTwoPriceB.Text);
                AddCheck(contextMenuStripLockS, this.TsmTwoS);
            }
            else if (iniData.DefaultSellPrice == 3)  //卖3
            {
                NudPriceS.Value = (decimal)StrToDecimal(labThreePriceB.Text);
                AddCheck(contextMenuStripLockS, this.TsmThreeS);
            }
            else if (iniData.DefaultSellPrice == 4)  //卖4
            {
                NudPriceS.Value = (decimal)StrToDecimal(labFourPriceB.Text);
                AddCheck(contextMenuStripLockS, this.TsmFourS);
            }
            else if (iniData.DefaultSellPrice == 5)  //卖5
            {
                NudPriceS.Value = (decimal)StrToDecimal(labFivePriceB.Text);
                AddCheck(contextMenuStripLockS, this.TsmFiveS);
            }
            else if (iniData.DefaultSellPrice == 6)  //跌停板价格
            {
                // Setting 6 copies labDownStop's text straight into the box instead of converting
                // it through StrToDecimal as the other settings do.
                NudPriceS.Text = this.labDownStop.Text;
                AddCheck(contextMenuStripLockS, this.TsmUpStopS);
            }
            // Runs only after both price boxes hold their defaults.
            UpdateNum();
        }
        //重置按钮-鼠标释放事件
        private void buttonReset_MouseUp(object sender, MouseEventArgs e)
        {
            OperateWithMouseUp(sender as Button);
        }

        //鼠标在button上按下时，外观颜色改变的事件
        private void OperateWithMouseDown(Button button)
        {
            // The image flip is reversed by the same flip in OperateWithMouseUp. The red channel
            // moves by one so ForeColor visibly changes while staying within 0 to 255.
            button.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            if (button.ForeColor.R < 255)
            {
                // Color.FromArgb with three arguments always gives an opaque colour. Any alpha
                // ForeColor had is dropped.
                button.ForeColor = System.Drawing.Color.FromArgb(button.ForeColor.R + 1, button.ForeColor.G, button.ForeColor.B);
            }
            else
            {
                button.ForeColor = System.Drawing.Color.FromArgb(button.ForeColor.R - 1, button.ForeColor.G, button.ForeColor.B);
            }
        }

        //鼠标在button上释放后，外观颜色还原的事件
        private void OperateWithMouseUp(Button button)
        {
            button.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            // R of 0 goes up and anything else goes down. A press and release starting from R 100
            // goes 100 to 101 and back to 100.
            if (button.ForeColor.R < 1)
            {
                button.ForeColor = System.Drawing.Color.FromArgb(button.ForeColor.R + 1, button.ForeColor.G, button.ForeColor.B);
            }
            else
            {
                button.ForeColor = System.Drawing.Color.FromArgb(button.ForeColor.R - 1, button.ForeColor.G, button.ForeColor.B);
            }
        }
        /// <summary>
        /// 为所有controller初始化文字
        /// </summary>
        public void InitializeText()
        {
            // Each text is looked up by key in GlobalPend.M_ResourceManager, so the labels follow
            // the resource culture. ResourceManager.GetString returns null for a missing key.
            this.BtnReset.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Reset");

            //left
            this.lbFiveS.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SellFive");
            this.lbFourS.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SellFour");
            this.lbThreeS.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SellThree");
            this.lbTwoS.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SellTwo");
            this.lbOneS.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SellOne");
            this.lbNewest.Text = GlobalPend.M_ResourceManager.GetString("HQStr_Newly");
            this.lbIncrease.Text = GlobalPend.M_ResourceManager.GetString("HQStr_upRate");
            this.lbFiveB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_BuyFive");
            this.lbFourB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_BuyFour");
            this.lbThreeB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_BuyThree");
            this.lbTwoB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_BuyTwo");
            this.lbOneB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_BuyOne");
            this.lbUpStop.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_UpStop");
            this.lbDownStop.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_DownStop");


            this.lbEnableUseFund.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_EnableUseFund");
            this.lbEnableFund.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_EnableFund");
            this.lbHoldFund.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_HoldFund");
            this.lbSumFund.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SumFund");
        }
        //左买入按钮按下事件(对手方)
        //Left
        private void BtnB_Click(object sender, EventArgs e)
        {   
            // Cleared first, so the flag is reset even when validation below fails.
            this.operationManager.ClickBtnB = false;
            BtnB.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            // The order is sent only when both boxes have text. Otherwise an empty price is
            // reported before an empty quantity.
            if (this.NudPriceB.Text.Length > 0 && this.NudNumB.Text.Length > 0)
            {
                // The cast truncates the decimal quantity before it is compared with the
                // BillCountUp limit.
                if ((int)NudNumB.Value > iniData.BillCountUp)
                {
                    MessageForm MsgForm = new MessageForm(GlobalPend.M_ResourceManager.GetString("TradeStr_ErrorNum"),GlobalPend.M_ResourceManager.GetString("TradeStr_ErrorNumInfo"), 1);
                    MsgForm.StartPosition = FormStartPosition.CenterScreen;
                    MsgForm.Show();
                    if (MsgForm.DialogResult == DialogResult.OK)
                    {
                        MsgForm.Dispose();
                    }
                }
                OrderConfig order = new OrderConfig();
                order.commodityID = this.cobComCodeB.Text;
                order.commodityName = this.cobComNameB.Text;
                order.price = (double)this.NudPriceB.Value;
                // A fractional quantity is truncated, e.g. 12.7 becomes 12.
                order.number = (int)this.NudNumB.Value;
                order.LPrice = (double)NudAssignPrice.Value;
                // timeFlag is 1 when rbTodayS is checked and 2 otherwise.
                if (rbTodayS.Checked)
                {
                    order.timeFlag = 1;
                }
                else
                {
                    order.timeFlag = 2;
                }
                // Direction is 1 for the buy states (0, 3, 4, or 10 with the buy prepay option)
                // and 2 for the sell states (1, 5, or 10 with the sell prepay option). Any other
                // state leaves bySell at the OrderConfig default.
                if (State == 0 || State == 3 || State == 4 || (State == 10 && radPrePayB.Checked))
                {
                    order.bySell = 1;
                }
                if (State == 1 || State == 5 || (State == 10 && radPrePayS.Checked))
                {
                    order.bySell = 2;
                }
                // The "left" tag and the current State go along with the order, so the receiver
                // can tell which panel sent it and in which mode.
                this.operationManager.orderOperator.OrderStart(this.cobComCodeB.Text, "left", State, order);
            }
            else if (this.NudPriceB.Text.Length <= 0)
            {
                // An empty price shows its message in labMaxNum instead of a dialog and moves
                // focus back to the price box.
                this.labMaxNum.ForeColor = GlobalPend.ErrorColor;
                this.labMaxNum.Text = "请输入正确的价格区间";
                this.NudPriceB.Focus();
            }
            else if (this.NudNumB.Text.Length <= 0)
            {
                MessageBox.Show("请输入数量！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.NudNumB.Focus();
            }
        }

        //右卖出按钮按下事件(己方）
        private void BtnS_Click(object sender, EventArgs e)
        {
            // Mirrors BtnB_Click for the right panel: the flag and border are reset before
            // validation.
            this.operationManager.ClickBtnS = false;
            BtnS.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            if (this.NudPriceS.Text.Length > 0 && this.NudNumS.Text.Length > 0)
            {
                // The same BillCountUp check applies to the right quantity after truncation.
                if ((int)NudNumS.Value > iniData.BillCountUp)
                {
                    MessageForm MsgForm = new MessageForm(GlobalPend.M_ResourceManager.GetString("TradeStr_ErrorNum"), GlobalPend.M_ResourceManager.GetString("TradeStr_ErrorNumInfo"), 1);
                    MsgForm.StartPosition = FormStartPosition.CenterScreen;
                    MsgForm.Show();
                    if (MsgForm.DialogResult == DialogResult.OK)
                    {
                        MsgForm.Dispose();
                    }
                }
                OrderConfig order = new OrderConfig();
                order.commodityID = this.CobComCodeS.Text;
                order.commodityName = this.cobComNameS.Text;
                order.price = (double)this.NudPriceS.Value;
                order.number = (int)this.NudNumS.Value;
                order.LPrice = (double)NudAssignPriceS.Value;
                //卖
                order.bySell = 2;
                // The right panel reads its own rbTodaySR option: 1 when checked, 2 otherwise.
                if (rbTodaySR.Checked)
                {
                    order.timeFlag = 1;
                }
                else
                {
                    order.timeFlag = 2;
                }
                // The right panel always passes state 3 rather than the current State, together
                // with the "right" tag.
                this.operationManager.orderOperator.OrderStart(this.CobComCodeS.Text, "right", 3, order);
            }
            else if (this.NudPriceS.Text.Length <= 0)
            {
                // An empty right price reports into labMaxNumS and refocuses NudPriceS.
                this.labMaxNumS.ForeColor = GlobalPend.ErrorColor;
                this.labMaxNumS.Text = "请输入正确的价格区间";
                this.NudPriceS.Focus();
            }
            else if (this.NudNumS.Text.Length <= 0)
            {
                MessageBox.Show("请输入数量！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.NudNumS.Focus();
            }
        }

        //品种不存在时的控件设置
        private void SetControlCommNotExistR()
        {
            // Makes BtnS visible again so another order can be tried, and puts focus on the right
            // commodity code. isError is left untouched here.
            this.setStatusStrip.Invoke("输入的" + GlobalPend.M_ResourceManager.GetString("TradeStr_Commodity") + "不存在！", GlobalPend.ErrorColor, true);
            BtnS.Visible = true;
            this.CobComCodeS.Focus();
        }
        //下单时数量为0时控件设置
        private void SetControlNumZeroR()
        {
            this.setStatusStrip.Invoke("数量不能为０！", GlobalPend.ErrorColor, true);
            BtnS.Visible = true;
            // The quantity and price-step errors set isError. The commodity-missing and
            // price-range errors do not.
            isError = true;
            this.NudNumS.Focus();
        }
        //当下单的数量不符合要求时控件设置
        private void SetControlNumErrorR(string MinNum)
        {
            // MinNum is placed in the message as given, inside the 【】 brackets.
            this.setStatusStrip.Invoke("数量不符合要求！" + GlobalPend.M_ResourceManager.GetString("TradeStr_Commodity") + "最小变动数量为【" + MinNum + "】", GlobalPend.ErrorColor, true);
            BtnS.Visible = true;
            isError = true;
            this.NudNumS.Focus();
        }
        //价格不再价格区间控件设置
        private void SetConPriceRegionR()
        {
            // Like SetConPriceRegion but for the right panel: the error goes to the status strip,
            // BtnS reappears and focus returns to NudPriceS.
            this.setStatusStrip.Invoke("价格不在价格区间！", GlobalPend.ErrorColor, true);
            BtnS.Visible = true;
            this.NudPriceS.Focus();
        }
        //当下单的价格不符合要求时控件设置
        private void SetControlPriceErrorR(string Spread)
        {
            // Spread is placed in the message unchanged. BtnS reappears, isError is set and focus
            // returns to NudPriceS.
            this.setStatusStrip.Invoke("价格不符合要求！" + GlobalPend.M_ResourceManager.GetString("TradeStr_Commodity") + "价格最小变动价位为【" + Spread + "】", GlobalPend.ErrorColor, true);
            BtnS.Visible = true;
            isError = true;
            this.NudPriceS.Focus();
        }
        //返回订单是控件设置
        private void SetControlOrderInfoR(ResponseVO responseInfo)
        {
            // Control.Invoke runs SetOrderInfos on the UI thread and blocks the caller until it
            // returns. It needs the control's window handle to exist.
            this.Invoke(new SetOrderInfo(SetOrderInfos), responseInfo);
        }


        //品种不存在时的控件设置
        private void SetControlCommNotExist()
        {
            // Left-panel counterpart of SetControlCommNotExistR: BtnB reappears and focus returns
            // to cobComCodeB.
            this.setStatusStrip.Invoke("输入的" + GlobalPend.M_ResourceManager.GetString("TradeStr_Commodity") + "不存在！", GlobalPend.ErrorColor, true);
            BtnB.Visible = true;
            this.cobComCodeB.Focus();
        }
        //下单时数量为0时控件设置
        private void SetControlNumZero()
        {
            // Left-panel counterpart: the zero-quantity error sets isError and returns focus to
            // NudNumB.
            this.setStatusStrip.Invoke("数量不能为０！", GlobalPend.ErrorColor, true);
            BtnB.Visible = true;
            isError = true;
            this.NudNumB.Focus();
        }
        //当下单的数量不符合要求时控件设置
        private void SetControlNumError(string MinNum)
        {
            // Left-panel counterpart: MinNum is shown unchanged, isError is set and focus returns
            // to NudNumB.
            this.setStatusStrip.Invoke("数量不符合要求！" + GlobalPend.M_ResourceManager.GetString("TradeStr_Commodity") + "最小变动数量为【" + MinNum + "】", GlobalPend.ErrorColor, true);
            BtnB.Visible = true;
            isError = true;
            this.NudNumB.Focus();
        }
        //当下单的价格不符合要求时控件设置
        private void SetControlPriceError(string Spread)
        {
            // Left-panel counterpart: Spread is shown unchanged, isError is set and focus returns
            // to NudPriceB.
            this.setStatusStrip.Invoke("价格不符合要求！" + GlobalPend.M_ResourceManager.GetString("TradeStr_Commodity") + "价格最小变动价位为【" + Spread + "】", GlobalPend.ErrorColor, true);
            BtnB.Visible = true;
            isError = true;
            this.NudPriceB.Focus();
        }
        //价格不再价格区间控件设置
        private void SetConPriceRegion()
        {
            // Left-panel counterpart of the price-range message. As on the right, isError is not
            // set.
            this.setStatusStrip.Invoke("价格不再价格区间！", GlobalPend.ErrorColor, true);
            BtnB.Visible = true;
            this.NudPriceB.Focus();
        }
        //返回订单是控件设置
        private void SetControlOrderInfo(ResponseVO responseInfo)
        {
            // Identical to SetControlOrderInfoR. Both panels share the single SetOrderInfos
            // handler on the UI thread.
            this.Invoke(new SetOrderInfo(SetOrderInfos), responseInfo);
        }
        private void SetControlOrderPre(string result,Color color)
        {
            // The result is always shown. Focus moves only when the text equals the exact success
            // string, so changing that message wording elsewhere stops the focus move.
            this.setStatusStrip.Invoke(result, color, true);
            if (result.Equals("添加预埋挂单成功！"))
            {
                // SetFocus 0, 1 and 2 pick the code, price and quantity boxes. Other values leave
                // focus where it is.
                if (IniData.GetInstance().SetFocus == 0)
                {
                    this.cobComCodeB.Focus();
                }
                else if (IniData.GetInstance().SetFocus == 1)
                {
                    this.NudPriceB.Focus();
                }
                else if (IniData.GetInstance().SetFocus == 2)
                {
                    this.NudNumB.Focus();

                }
            }
       
            // BSFormSet 0 clears the left quantity and price for the next order. NudAssignPrice is
            // cleared whatever the setting. Setting Value to 0 throws if a control's Minimum is
            // above 0.
            if (IniData.GetInstance().BSFormSet == 0)
            {
                this.NudNumB.Value = 0;
                this.NudPriceB.Value = 0;
            }
            NudAssignPrice.Value = 0;

        }
        //订单函数
        private void SetOrdInfo(ResponseVO responseInfo)
        {
            // Reloads the order list before the form is reset, whatever the result code.
            operationManager.selectOrder.QueryAllOrderInfoLoad();

            if (IniData.GetInstance().BSFormSet == 0)
            {
                this.NudNumB.Value = 0;
                this.NudPriceB.Value = 0;
            }
            // BtnB is re-enabled on both success and failure.
            BtnB.Enabled = true;
            // RetCode 0 means success. A DelegateSucessConfirmYN of 0 adds a modal confirmation on
            // top of the status message.
            if (responseInfo.RetCode == 0)
            {
                this.setStatusStrip.Invoke("成功挂单", GlobalPend.RightColor, true);
                if (IniData.GetInstance().DelegateSucessConfirmYN == 0)
                {
                    MessageBox.Show("成功挂单", "提示", MessageBoxButtons.OK);
                }
                this.operationManager.RefreshOrderInfo();
            }
            else
            {
                // Failures go either to an error dialog or to the status strip, chosen by the
                // FailShowDialog setting.
                if (IniData.GetInstance().FailShowDialog)
                {
                    MessageBox.Show(responseInfo.RetMessage, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else
                {
                    setStatusStrip.Invoke(responseInfo.RetMessage, GlobalPend.ErrorColor, true);
                }
            }
            if (IniData.GetInstance().SetFocus == 0)
            {
                // On the OrderTwoWay page with isPanelBBorder false, focus goes to the right
                // panel's control. Otherwise it goes to the left one. SetFocus 0, 1 and 2 choose
                // code, price or quantity, and other values move nothing.
                if(operationManager.CurrentPage==TreeOperator.OrderTwoWay&&this.isPanelBBorder==false)
                    this.CobComCodeS.Focus();
                else
                this.cobComCodeB.Focus();

            }
            else if (IniData.GetInstance().SetFocus == 1)
            {
                if (operationManager.CurrentPage == TreeOperator.OrderTwoWay && this.isPanelBBorder == false)
                    this.NudPriceS.Focus();
                else
                this.NudPriceB.Focus();

            }
            else if (IniData.GetInstance().SetFocus == 2)
            {
                if (operationManager.CurrentPage == TreeOperator.OrderTwoWay && this.isPanelBBorder == false)
                    this.NudNumS.Focus();
                else
                this.NudNumB.Focus();
            }                     

        }

        //NudPriceB获取焦点的操作
        private void NudPriceB_Click(object sender, EventArgs e)
        {
            // Selecting all the text lets the next keystroke replace the value. Using sender lets
            // any NumericUpDown share this handler.
            NumericUpDown control = sender as NumericUpDown;
            control.Select(0, control.Text.Length);
        }

      
        //NudPriceS获取焦点的操作
        private void NudPriceS_Enter(object sender, EventArgs e)
        {
            NudPriceS.Select(0, NudPriceS.Text.Length);
            WaitCallback wc = new WaitCallback(this.GetComS);
            // GetCommodityID runs here on the UI thread, so the worker gets a fixed id string
            // taken from CobComCodeS at the moment of entry.
            ThreadPool.QueueUserWorkItem(wc, operationManager.orderOperator.GetCommodityID(CobComCodeS.Text));
        }

        //后台获取卖方商品信息
        private void GetComS(object o)
        {
            // Runs on a thread-pool thread so the commodity lookup does not block the UI. The cast
            // needs the queued state to be a string.
            CommodityInfo info = operationManager.orderOperator.GetCommodityInfo((string)o);
            commdityInfo = new CommdityInfoCallback(CommdityInfoS);
            HandleCreated();
            // The delegate is stored in the shared commdityInfo field before use. Control.Invoke
            // then runs CommdityInfoS on the UI thread and blocks this worker until it finishes.
            this.Invoke(commdityInfo, info);
        }

    }
}
