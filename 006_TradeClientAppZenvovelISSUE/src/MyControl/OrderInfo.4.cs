/*
 * Sets up the order panel's default buy and sell prices from the quote labels and the IniData
 * settings, and turns the buy and sell buttons into OrderConfig requests sent through
 * operationManager.orderOperator. Result callbacks report validation errors in the status strip,
 * show the order button again and move focus to the field at fault. SetOrdInfo and
 * SetControlOrderPre then clear fields and set focus according to IniData. When a price or
 * quantity box is entered, a thread-pool worker fetches commodity data. HandleCreated makes that
 * worker wait until the window handle exists, and Control.Invoke then applies the result on the UI
 * thread.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class OrderInfo
    {
        /// <summary>
        /// 设置买卖数量及买价卖价为默认状态
        /// </summary>
        private void DefaultSet()
        {
            //设置买价为自己的卖一价(报价折盘时)
            if (this.State == 4)
            {
                // State 4 takes the buy price from the panel's own sell-one label. The
                // DefaultBuyPrice block below only overwrites NudPriceB for states 0 and 3, so a
                // state 4 or 5 price set here stays.
                NudPriceB.Value = StrToDecimal(labOnePriceS.Text);
            }

            //设置卖价为自己的买一价(报价折盘时)
            if (this.State == 5)
            {
                NudPriceB.Value = StrToDecimal(labOnePriceB.Text);
            }

            //买方价格
            if (iniData.DefaultBuyPrice == 0)
            {
                // DefaultBuyPrice chooses the quote level: 0 clears the price, 1 to 5 take
                // sell-one to sell-five, and 6 takes labGrowStop. For example, DefaultBuyPrice 2
                // with State 3 copies labTwoPriceS into NudPriceB. Any other setting value leaves
                // the buy price as it is.
                if (State == 0 || State == 3)
                {
                    NudPriceB.Value = 0;
                }
            }
            else if (iniData.DefaultBuyPrice == 1)
            {
                if (State == 0 || State == 3)
                {
                    NudPriceB.Value = StrToDecimal(labOnePriceS.Text);
                }
                else if (State == 1)
                {
                    // In state 1 the buy price is not set. Every non-zero DefaultBuyPrice level
                    // hands over to DefaultSellPrice instead, and level 0 does nothing for state
                    // 1.
                    DefaultSellPrice();
                }
            }
            else if (iniData.DefaultBuyPrice == 2)
            {
                if (State == 0 || State == 3)
                {
                    NudPriceB.Value = StrToDecimal(labTwoPriceS.Text);
                }
                else if (State == 1)
                {
                    DefaultSellPrice();
                }
            }
            else if (iniData.DefaultBuyPrice == 3)
            {
                if (State == 0 || State == 3)
                {
                    NudPriceB.Value = StrToDecimal(labThreePriceS.Text);
                }
                else if (State == 1)
                {
                    DefaultSellPrice();
                }
            }
            else if (iniData.DefaultBuyPrice == 4)
            {
                if (State == 0 || State == 3)
                {
                    NudPriceB.Value = StrToDecimal(labFourPriceS.Text);
                }
                else if (State == 1)
                {
                    DefaultSellPrice();
                }
            }
            else if (iniData.DefaultBuyPrice == 5)
            {
                if (State == 0 || State == 3)
                {
                    NudPriceB.Value = StrToDecimal(labFivePriceS.Text);
                }
                else if (State == 1)
                {
                    DefaultSellPrice();
                }
            }
            else if (iniData.DefaultBuyPrice == 6)
            {
                if (State == 0 || State == 3)
                {
                    NudPriceB.Value = StrToDecimal(labGrowStop.Text);
                }
                else if (State == 1)
                {
                    DefaultSellPrice();
                }
            }

            //最大交易量
            UpdateNum();

            //卖方价格
            if (iniData.DefaultSellPrice == 0)
            {
                // UpdateNum has already run on the buy price settled above. Level 0 only zeroes
                // the sell price in states 1 and 3, but it always checks the not-locked menu item.
                if (State == 1 || State == 3)
                {
                    NudPriceS.Value = 0;
                }

                AddCheck(contextMenuStripLockS, TsmNotLockS);
            }
            else if (iniData.DefaultSellPrice == 1)
            {
                // Levels 1 to 6 set the sell price in every State, unlike level 0. Each level also
                // passes its matching item of contextMenuStripLockS to AddCheck.
                NudPriceS.Value = StrToDecimal(labOnePriceB.Text);   //默认的卖价为买一价
                AddCheck(contextMenuStripLockS, TsmOneS);
            }
            else if (iniData.DefaultSellPrice == 2)
            {
                NudPriceS.Value = StrToDecimal(labTwoPriceB.Text);   //默认的卖价为买二价
                AddCheck(contextMenuStripLockS, TsmTwoS);
            }
            else if (iniData.DefaultSellPrice == 3)
            {
                NudPriceS.Value = StrToDecimal(labThreePriceB.Text);   //默认的卖价为买三价
                AddCheck(contextMenuStripLockS, TsmThreeS);
            }
            else if (iniData.DefaultSellPrice == 4)
            {
                NudPriceS.Value = StrToDecimal(labFourPriceB.Text);   //默认的卖价为买四价
                AddCheck(contextMenuStripLockS, TsmFourS);
            }
            else if (iniData.DefaultSellPrice == 5)
            {
                NudPriceS.Value = StrToDecimal(labFivePriceB.Text);   //默认的卖价为买五价
                AddCheck(contextMenuStripLockS, TsmFiveS);
            }
            else if (iniData.DefaultSellPrice == 6)
            {
                // Level 6 assigns the text of labDownStop directly instead of converting it with
                // StrToDecimal, so the control parses that label's text itself.
                NudPriceS.Text = labDownStop.Text;   //默认的卖价为跌停价
                AddCheck(contextMenuStripLockS, this.TsmUpStopS);
            }

            // Runs last, once the sell price has been decided, in the same way UpdateNum follows
            // the buy price.
            UpdateNumS();

        }

        private void buttonReset_MouseUp(object sender, MouseEventArgs e)
        {
            // The cast gives null when sender is not a Button, so this handler should stay wired
            // only to buttons.
            this.OperateWithMouseUp(sender as Button);
        }

        private void OperateWithMouseDown(Button button)
        {
            // Calling RotateFlip with Rotate180FlipX mirrors the image top to bottom. Calling it
            // again on mouse-up restores the original image.
            button.BackgroundImage.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipX);
            // The red channel is moved by one step in a direction that stays inside 0 to 255. For
            // example, R 100 becomes 101, and R 255 becomes 254.
            if (button.ForeColor.R < 255)
            {
                button.ForeColor = System.Drawing.Color.FromArgb(button.ForeColor.R + 1, button.ForeColor.G, button.ForeColor.B);
            }
            else
            {
                button.ForeColor = System.Drawing.Color.FromArgb(button.ForeColor.R - 1, button.ForeColor.G, button.ForeColor.B);
            }
            
        }

        private void OperateWithMouseUp(Button button)
        {
            button.BackgroundImage.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipX);
            // Only R 0 is raised, and every other value is lowered by one. So R 100 goes to 101 on
            // mouse-down and back to 100 here. A button starting at R 255 goes 254 and then 253.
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
        /// 初始化画面资源
        /// </summary>
        public void InitializeText()
        {
            // Every caption comes from Global.M_ResourceManager by key, so calling this again
            // re-reads all the labels from the resources.
            this.BtnReset.Text = Global.M_ResourceManager.GetString("TradeStr_Reset");
            this.lbFiveS.Text = Global.M_ResourceManager.GetString("TradeStr_SellFive");
            this.lbFourS.Text = Global.M_ResourceManager.GetString("TradeStr_SellFour");
            this.lbThreeS.Text = Global.M_ResourceManager.GetString("TradeStr_SellThree");
            this.lbTwoS.Text = Global.M_ResourceManager.GetString("TradeStr_SellTwo");
            this.lbOneS.Text = Global.M_ResourceManager.GetString("TradeStr_SellOne");
            this.lbNewest.Text = Global.M_ResourceManager.GetString("HQStr_Newly");
            this.lbIncrease.Text = Global.M_ResourceManager.GetString("HQStr_upRate");
            this.lbFiveB.Text = Global.M_ResourceManager.GetString("TradeStr_BuyFive");
            this.lbFourB.Text = Global.M_ResourceManager.GetString("TradeStr_BuyFour");
            this.lbThreeB.Text = Global.M_ResourceManager.GetString("TradeStr_BuyThree");
            this.lbTwoB.Text = Global.M_ResourceManager.GetString("TradeStr_BuyTwo");
            this.lbOneB.Text = Global.M_ResourceManager.GetString("TradeStr_BuyOne");
            this.lbUpStop.Text = Global.M_ResourceManager.GetString("TradeStr_UpStop");
            this.lbDownStop.Text = Global.M_ResourceManager.GetString("TradeStr_DownStop");
            this.lbEnableUseFund.Text = Global.M_ResourceManager.GetString("TradeStr_EnableUseFund");
            this.lbEnableFund.Text = Global.M_ResourceManager.GetString("TradeStr_EnableFund");
            this.lbHoldFund.Text = Global.M_ResourceManager.GetString("TradeStr_HoldFund");            
            this.lbSumFund.Text = Global.M_ResourceManager.GetString("TradeStr_SumFund");
        }

        /// <summary>
        /// 代买委托操作
        /// </summary>
        private void BtnB_Click(object sender, EventArgs e)
        {
            // Puts the button border back to light grey before the order is processed.
            BtnB.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            // Both boxes must contain text. If either is empty, the else branch reports the price
            // first and the quantity second.
            if (NudPriceB.Text.Length > 0 && NudNumB.Text.Length > 0)
            {
                // A quantity above iniData.BillCountUp opens a MessageForm, and the code after
                // this block still builds the order.
                if (NudNumB.Value > iniData.BillCountUp)
                {                    
                    MessageForm fm = new Library.MessageForm(Global.M_ResourceManager.GetString("TradeStr_ErrorNum"), Global.M_ResourceManager.GetString("TradeStr_ErrorNumInfo"), 1);
                    fm.StartPosition = FormStartPosition.CenterScreen;
                    fm.Show();
                    if (fm.DialogResult == DialogResult.OK)
                    {
                        fm.Dispose();
                    }
                }

                // NumericUpDown values are decimal, so the price and the added-loss price are
                // converted to double and the quantity to int.
                OrderConfig orderConfig = new OrderConfig();
                orderConfig.commodityID = cobComCodeB.Text;                                 //商品代码
                orderConfig.commodityName = cobComNameB.Text;                               //商品名称
                orderConfig.price = Convert.ToDouble(NudPriceB.Value);                      //委托价格
                orderConfig.number = Convert.ToInt32(NudNumB.Value);                        //委托数量
                orderConfig.LPrice = Convert.ToDouble(NudAssignPrice.Value);                //增损价
                // timeFlag is 1 when rbTodayS is checked and 2 otherwise.
                if (rbTodayS.Checked)
                {
                    orderConfig.timeFlag = 1;
                }
                else
                {
                    orderConfig.timeFlag = 2;
                }

                // && binds tighter than ||. States 0, 3 and 4 are therefore always buy orders, and
                // state 10 is a buy order only when radPrePayB is checked.
                if (State == 0 || State == 3 || State == 4 || State == 10 && radPrePayB.Checked) //买委托
                {
                    orderConfig.bySell = 1;
                }

                // States 1 and 5 are sell orders, and state 10 is one only when radPrePayS is
                // checked. If state 10 has both boxes checked, this test runs second and sets 2.
                if (State == 1 || State == 5 || State == 10 && radPrePayS.Checked)   //卖委托
                {
                    orderConfig.bySell = 2;
                }
                // The current State and the "left" tag go to OrderStart with the commodity code.
                // The results come back through the SetControl callbacks below.
                operationManager.orderOperator.OrderStart(cobComCodeB.Text, "left", State, orderConfig);
            }
            else
            {
                // Reached when a box is empty. An empty price writes the error into labMaxNum, and
                // an empty quantity raises a message box.
                if (NudPriceB.Text.Length <= 0)
                {
                    labMaxNum.ForeColor = Global.ErrorColor;
                    labMaxNum.Text = "请输入正确的价格区间";
                    NudPriceB.Focus();
                }
                else
                {
                    MessageBox.Show("请输入数量！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    NudNumB.Focus();
                }
            }
        }

        /// <summary>
        /// 代卖委托操作
        /// </summary>
        private void BtnS_Click(object sender, EventArgs e)
        {
            // The sell panel works like BtnB_Click, but it reads the S-suffixed controls and fixes
            // the direction and state itself.
            BtnS.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            if (NudPriceS.Text.Length > 0 && NudNumS.Text.Length > 0)
            {
                if (NudNumS.Value > iniData.BillCountUp)
                {                    
                    MessageForm fm = new Library.MessageForm(Global.M_ResourceManager.GetString("TradeStr_ErrorNum"), Global.M_ResourceManager.GetString("TradeStr_ErrorNumInfo"), 1);
                    fm.StartPosition = FormStartPosition.CenterScreen;
                    fm.Show();
                    if (fm.DialogResult == DialogResult.OK)
                    {
                        fm.Dispose();
                    }
                }

                OrderConfig orderConfig = new OrderConfig();
                orderConfig.commodityID = CobComCodeS.Text;                             //商品代码
                orderConfig.commodityName = cobComNameS.Text;                           //商品名称
                orderConfig.price = Convert.ToDouble(NudPriceS.Value);                  //委托价格
                orderConfig.number = Convert.ToInt32(NudNumS.Value);                    //委托数量
                orderConfig.LPrice = Convert.ToDouble(NudAssignPriceS.Value);           //增损价
                // This panel always sends direction 2 and does not check State or the pre-pay
                // radio buttons.
                orderConfig.bySell = 2;
                if (rbTodaySR.Checked)
                {
                    orderConfig.timeFlag = 1;
                }
                else
                {
                    orderConfig.timeFlag = 2;
                }

                // Always sends state 3 with the "right" tag, whatever the panel's own State is.
                operationManager.orderOperator.OrderStart(CobComCodeS.Text, "right", 3, orderConfig);
            }
            else
            {
                if (NudPriceS.Text.Length <= 0)
                {
                    labMaxNumS.ForeColor = Global.ErrorColor;
                    labMaxNumS.Text = "请输入正确的价格区间";
                    NudPriceS.Focus();
                }
                else
                {
                    MessageBox.Show("请输入数量！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    NudNumS.Focus();
                }
            }
        }

        #region 委托回调所有响应
        #region 有关双向交易的委托响应
        /// <summary>
        /// 卖出合同找不到
        /// </summary>
        private void SetControlCommNotExistR()
        {
            // The callbacks ending in R report on the sell-side controls and show BtnS again.
            // Those without R do the same on the buy side with BtnB.
            setStatusStrip.Invoke("输入的" + Global.M_ResourceManager.GetString("TradeStr_Commodity") + "不存在！", Global.ErrorColor, true);
            BtnS.Visible = true;
            this.CobComCodeS.Focus();
        }

        /// <summary>
        /// 卖出合同数量为0
        /// </summary>
        private void SetControlNumZeroR()
        {
            setStatusStrip.Invoke("数量不能为０！", Global.ErrorColor, true);
            BtnS.Visible = true;
            this.NudNumS.Focus();
        }

        /// <summary>
        /// 卖出合同数量不正确
        /// </summary>
        private void SetControlNumErrorR(string MinNum)
        {
            // Wraps setStatusStrip in a new SetStatusStrip delegate and calls it synchronously,
            // with the same effect as calling setStatusStrip directly.
            OrderInfo.SetStatusStrip ssc = new OrderInfo.SetStatusStrip(setStatusStrip);
            object[] nu = 
            { "数量不符合要求！" 
                , Global.M_ResourceManager.GetString("TradeStr_Commodity")
                , "最小变动数量为【", MinNum, "】" };
            // string.Concat joins the five parts with no separators. A MinNum of "10" gives the
            // prompt text, the commodity caption and then the minimum step inside 【】.
            string nus = string.Concat(nu);
            ssc.Invoke(nus, Global.ErrorColor, true);
            BtnS.Visible = true;
            this.NudNumS.Focus();
        }

        /// <summary>
        /// 卖出合同价格不正确
        /// </summary>
        private void SetControlPriceErrorR(string Spread)
        {
            
            OrderInfo.SetStatusStrip ssc = new OrderInfo.SetStatusStrip(setStatusStrip);
            object[] nu = 
            { "价格不符合要求！" 
                , Global.M_ResourceManager.GetString("TradeStr_Commodity")
                , "价格最小变动价位为【", Spread, "】" };
            string nus = string.Concat(nu);
            ssc.Invoke(nus, Global.ErrorColor, true);
            // Unlike the quantity callbacks, the price callbacks show the button again but leave
            // focus where it is.
            BtnS.Visible = true;
        }

        /// <summary>
        /// 委托委托返回
        /// </summary>
        /// <param name="responseInfo"></param>
        private void SetControlOrderInfoR(TradeInterface.Zenvovel.ISSUE.DataVO.ResponseVO responseInfo)
        {
            // Control.Invoke runs SetOrderInfos on the control's UI thread and waits for it, with
            // responseInfo as the only argument.
            OrderInfo.SetOrderInfo soi = SetOrderInfos;
            this.Invoke(soi, responseInfo);
        }
        #endregion
        /// <summary>
        /// 买入合同找不到
        /// </summary>
        private void SetControlCommNotExist()
        {
            // The buy-side twin of SetControlCommNotExistR, which sends focus back to the buy
            // commodity code box.
            setStatusStrip.Invoke("输入的" + Global.M_ResourceManager.GetString("TradeStr_Commodity") + "不存在！", Global.ErrorColor, true);
            BtnB.Visible = true;
            this.cobComCodeB.Focus();
        }

        /// <summary>
        /// 买入合同数量为0
        /// </summary>
        private void SetControlNumZero()
        {
            setStatusStrip.Invoke("数量不能为０！", Global.ErrorColor, true);
            BtnB.Visible = true;
            this.NudNumB.Focus();
        }

        /// <summary>
        /// 买入合同数量不正确
        /// </summary>
        private void SetControlNumError(string MinNum)
        {
            OrderInfo.SetStatusStrip ss = new OrderInfo.SetStatusStrip(setStatusStrip);
            object[] nu = 
            { "数量不符合要求！" 
                , Global.M_ResourceManager.GetString("TradeStr_Commodity")
                , "最小变动数量为【", MinNum, "】" };
            string nus = string.Concat(nu);
            ss.Invoke(nus, Global.ErrorColor, true);
            BtnB.Visible = true;
            this.NudNumB.Focus();
        }

        /// <summary>
        /// 买入合同价格不正确
        /// </summary>
        private void SetControlPriceError(string Spread)
        {
            OrderInfo.SetStatusStrip ss = new OrderInfo.SetStatusStrip(setStatusStrip);
            object[] nu = 
            { "价格不符合要求！" 
                , Global.M_ResourceManager.GetString("TradeStr_Commodity")
                , "价格最小变动价位为【", Spread, "】" };
            string nus = string.Concat(nu);
            ss.Invoke(nus, Global.ErrorColor, true);
            BtnB.Visible = true;
        }

        /// <summary>
        /// 委托委托返回
        /// </summary>
        /// <param name="responseInfo"></param>
        private void SetControlOrderInfo(TradeInterface.Zenvovel.ISSUE.DataVO.ResponseVO responseInfo)
        {
            OrderInfo.SetOrderInfo soi = SetOrderInfos;
            // This is the same as SetControlOrderInfoR. Both sides send their response through the
            // one SetOrderInfos delegate.
            this.Invoke(soi, responseInfo);
        }

        /// <summary>
        /// 预埋回调
        /// </summary>
        /// <param name="result"></param>
        /// <param name="color"></param>
        private void SetControlOrderPre(string result, Color color)
        {
            // Always shows the result text in the given colour. The checks below then react to the
            // outcome.
            setStatusStrip.Invoke(result, color, true);
            //联动清空
            if (result.Equals("添加预埋委托成功！"))
            {
                // Focus only moves when the result exactly matches the success message. SetFocus 0
                // selects the code box, 1 the price box and 2 the quantity box.
                if (IniData.GetInstance().SetFocus == 0)
                {
                    cobComCodeB.Focus();
                }
                else if (IniData.GetInstance().SetFocus == 1)
                {
                    NudPriceB.Focus();
                }
                else if (IniData.GetInstance().SetFocus == 2)
                {
                    NudNumB.Focus();
                }

            }            
            // This clearing does not depend on the result, so a failed pre-order also empties the
            // buy quantity and price when BSFormSet is 0.
            if (IniData.GetInstance().BSFormSet == 0)
            {
                NudNumB.Value = 0;
                NudPriceB.Value = 0;
            }
            // The added-loss price is always reset, whatever BSFormSet is set to.
            NudAssignPrice.Value = 0;//将增损价设置为0
        }

        #endregion

        #region 委托响应处理

        #region 委托处理响应
        /// <summary>
        /// 根据响应码来进行处理
        /// </summary>
        /// <param name="responseInfo">响应对象</param>
        private void SetOrdInfo(TradeInterface.Zenvovel.ISSUE.DataVO.ResponseVO responseInfo)
        {
            // Clears the buy fields and enables BtnB again before RetCode is checked, so this also
            // happens when the order fails.
            if (Library.IniData.GetInstance().BSFormSet == 0)
            {
                NudNumB.Value = 0;
                NudPriceB.Value = 0;//委托成功后设置交易量为0
            }
            BtnB.Enabled = true;//委托成功后激活委托按钮
            // RetCode 0 means success. Any other code shows RetMessage, either as a dialog or in
            // the status strip.
            if (responseInfo.RetCode == 0)
            {

                //联动清空
                if (Library.IniData.GetInstance().SetFocus == 0)
                {
                    // On the two-way page the sell box gets focus when isPanelBBorder is false,
                    // and otherwise the buy box does. The same test is repeated for each SetFocus
                    // value.
                    if (this.operationManager.CurrentPage == TreeOperator.OrderTwoWay && !isPanelBBorder)
                    {
                        this.CobComCodeS.Focus();
                    }
                    else
                    {
                        this.cobComCodeB.Focus();
                    }
                }
                else if (Library.IniData.GetInstance().SetFocus == 1)
                {
                    if (this.operationManager.CurrentPage == TreeOperator.OrderTwoWay && !isPanelBBorder)
                    {
                        this.NudPriceS.Focus();
                    }
                    else
                    {
                        this.NudPriceB.Focus();
                    }
                }
                else if (Library.IniData.GetInstance().SetFocus == 2)
                {
                    if (this.operationManager.CurrentPage == TreeOperator.OrderTwoWay && !isPanelBBorder)
                    {
                        this.NudNumS.Focus();
                    }
                    else
                    {
                        this.NudNumB.Focus();
                    }
                }

                // The status strip is updated before the optional dialog. The order list is
                // refreshed after the dialog, so it only runs once any box is closed.
                setStatusStrip.Invoke("成功委托", Global.RightColor, true);

                //委托成功后置入提示框
                #region
                if (IniData.GetInstance().DelegateSucessConfirmYN == 0)
                {
                    // Shown only when DelegateSucessConfirmYN is 0, and MessageBox.Show blocks
                    // until the user closes it.
                    MessageBox.Show("成功委托", "提示"
                        , MessageBoxButtons.OK);
                }
                #endregion

                //刷新委托信息
                operationManager.RefreshOrderInfo(); 
            }
            else//委托失败
            {
                // FailShowDialog chooses between a modal dialog and the status strip for the error
                // text.
                if (IniData.GetInstance().FailShowDialog == true)//选择委托失败是否显示提示框
                {
                    MessageBox.Show(responseInfo.RetMessage, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    //委托失败后置入状态栏提示框
                    setStatusStrip.Invoke(responseInfo.RetMessage, Global.ErrorColor, true);//回填提示信息窗体
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// 判断是否为合法小数(价格输入变化)
        /// </summary>
        private void NudPriceB_Click(object sender, EventArgs e)
        {
            // Selecting all the text when the box is clicked lets the next keystroke replace the
            // old value. The same handler works for any NumericUpDown sender.
            NumericUpDown numeric = sender as NumericUpDown;
            numeric.Select(0, numeric.Text.Length);
        }

        /// <summary>
        /// 进入价格框，查询规则并设定
        /// </summary>
        private void NudPriceS_Enter(object sender, EventArgs e)
        {
            // Selects the old price first. The commodity ID is then worked out from the code box
            // here on the UI thread and passed to the worker as its state object.
            NudPriceS.Select(0, NudPriceS.Text.Length);
            // GetComS runs on a thread-pool thread, so the network or data lookup does not block
            // typing.
            System.Threading.WaitCallback w = new System.Threading.WaitCallback(GetComS);
            System.Threading.ThreadPool.QueueUserWorkItem(w, operationManager.orderOperator.GetCommodityID(CobComCodeS.Text));
        }

        /// <summary>
        /// 获取品种信息
        /// </summary>
        private void GetComS(object o)
        {
            // The state object is cast back to the commodity ID string. A lookup that finds
            // nothing passes a null info through to CommdityInfoS.
            TradeInterface.Zenvovel.ISSUE.DataVO.CommodityInfo info = operationManager.orderOperator.GetCommodityInfo(o as string);
            commdityInfo = new CommdityInfoCallback(CommdityInfoS);
            // Control.Invoke needs a window handle, so the worker sleeps until the control has
            // one.
            HandleCreated();
            // Marshals CommdityInfoS onto the UI thread, where the status strip and DecimalPlaces
            // can be changed.
            this.Invoke(commdityInfo, info);
        }

        /// <summary>
        /// 获取品种信息后回调填写价格区间
        /// </summary>
        /// <param name="commodityInfo">品种信息</param>
        private void CommdityInfoS(TradeInterface.Zenvovel.ISSUE.DataVO.CommodityInfo commodityInfo)
        {
            // A null result changes nothing here, and the status strip keeps its previous text.
            if (commodityInfo != null)
            {
                string result = Global.M_ResourceManager.GetString("TradeStr_CommodityName") + ":" + commodityInfo.CommodityName
                    + "  价格区间:" + commodityInfo.SpreadDown + " – " + commodityInfo.SpreadUp;
                setStatusStrip.Invoke(result, Global.RightColor, true);
                // Decimal places follow the commodity's minimum price step. For example, a Spread
                // of 0.05 gives 2 places, 0.5 gives 1 place and 5 gives 0 places.
                if (commodityInfo.Spread < 0.1)
                {
                    NudPriceS.DecimalPlaces = 2;
                }
                else if (commodityInfo.Spread < 1)
                {
                    NudPriceS.DecimalPlaces = 1;
                }
                else
                {
                    NudPriceS.DecimalPlaces = 0;
                }
            }
        }

        /// <summary>
        /// 进入价格框，查询规则并设定
        /// </summary>
        private void NudPriceB_Enter(object sender, EventArgs e)
        {
            // The buy-side twin of NudPriceS_Enter. It reads cobComCodeB and calls GetCom, which
            // completes through CommdityInfo.
            NudPriceB.Select(0, NudPriceB.Text.Length);
            System.Threading.WaitCallback w = new System.Threading.WaitCallback(GetCom);
            System.Threading.ThreadPool.QueueUserWorkItem(w, operationManager.orderOperator.GetCommodityID(cobComCodeB.Text));
        }

        /// <summary>
        /// 获取品种信息
        /// </summary>
        private void GetCom(object o)
        {
            // Same order as GetComS: fetch off the UI thread, wait for a handle, then Invoke. The
            // only difference is the CommdityInfo callback.
            TradeInterface.Zenvovel.ISSUE.DataVO.CommodityInfo info = operationManager.orderOperator.GetCommodityInfo(o as string);
            commdityInfo = new CommdityInfoCallback(CommdityInfo);
            HandleCreated();
            this.Invoke(commdityInfo, info);
        }

        /// <summary>
        /// 检测Handle.
        /// </summary>
        private void HandleCreated()
        {
            // Polls every 100 ms and holds the calling thread for as long as the handle is
            // missing. There is no timeout, so if the handle is never created the loop keeps
            // running.
            while (!this.IsHandleCreated)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 获取品种信息后回调填写价格区间
        /// </summary>
        /// <param name="commodityInfo"></param>
        private void CommdityInfo(TradeInterface.Zenvovel.ISSUE.DataVO.CommodityInfo commodityInfo)
        {
            // Starts empty so that a null commodity writes an empty status message. CommdityInfoS
            // writes nothing in that case.
            string s = string.Empty;
            if (commodityInfo != null)
            {
                s = Global.M_ResourceManager.GetString("TradeStr_CommodityName")
                    + ":" + commodityInfo.CommodityName
                    + "  价格区间:" + commodityInfo.SpreadDown + " – "
                    + commodityInfo.SpreadUp;
                if (commodityInfo.Spread < 0.1)
                {
                    NudPriceB.DecimalPlaces = 2;
                }
                else if (commodityInfo.Spread < 1)
                {
                    NudPriceB.DecimalPlaces = 1;
                }
                else
                {
                    NudPriceB.DecimalPlaces = 0;
                }
            }
            // Runs in both cases, so the status strip is cleared when no commodity was found.
            setStatusStrip.Invoke(s, Global.RightColor, true);
        }

        /// <summary>
        /// 交易量输入限制
        /// </summary>
        private void NudPriceB_KeyPress(object sender, KeyPressEventArgs e)
        {
            //直接输入0～9，BackSpace放行
            e.Handled = ((e.KeyChar < 48 || e.KeyChar > 57)
                && (e.KeyChar < 65296 || e.KeyChar > 65305)
                && e.KeyChar != 8 && e.KeyChar != '.');
            // The line above sets Handled for any key other than ASCII 48-57, full-width
            // 65296-65305 (０ to ９), backspace (8) or '.'. A full-width digit that gets through is
            // replaced here by its ASCII digit, so '５' becomes '5'.
            if ((e.KeyChar >= 65296) && (e.KeyChar <= 65305))
            {
                e.KeyChar = ChangeKeyChar(e.KeyChar);
            }
        }

        /// <summary>
        /// 将全角数字转化为半角数字.
        /// </summary>
        /// <param name="keyChar">输入的字符</param>
        /// <returns>返回半角数字</returns>
        private char ChangeKeyChar(char keyChar)
        {
            // Maps each full-width digit to its ASCII digit. The only caller passes just
            // 65296-65305, which are the ten cases listed, so the default branch is not reached
            // from it.
            char num;
            switch (keyChar)
            {
                case '０':
                    num = '0';
                    break;
                case '１':
                    num = '1';
                    break;
                case '２':
                    num = '2';
                    break;
                case '３':
                    num = '3';
                    break;
                case '４':
                    num = '4';
                    break;
                case '５':
                    num = '5';
                    break;
                case '６':
                    num = '6';
                    break;
                case '７':
                    num = '7';
                    break;
                case '８':
                    num = '8';
                    break;
                case '９':
                    num = '9';
                    break;
                default:
                    num = '9';
                    break;
            }
            return num;
        }

        /// <summary>
        /// 交易量输入值自动规整
        /// </summary>
        private void NudPriceB_KeyUp(object sender, KeyEventArgs e)
        {
            // Applies only to whole-number boxes, where DecimalPlaces is 0. Boxes that allow
            // decimals pass through unchanged.
            NumericUpDown numericPrice = sender as NumericUpDown;
            if (numericPrice.DecimalPlaces == 0)
            {
                // A value of seven or more characters, such as 1234567, is replaced by
                // NudPriceB.Maximum. This is NudPriceB's maximum even when sender is another box.
                if (Convert.ToString(numericPrice.Value).Length > 6)
                {
                    numericPrice.Value = NudPriceB.Maximum;
                    e.Handled = true;
                }
                // A decimal-point key in a whole-number box moves the caret to the end of the
                // value instead of starting a fraction.
                if (e.KeyCode == Keys.Decimal)
                {
                    numericPrice.Select(Convert.ToString(numericPrice.Value).Length, 0);
                    e.Handled = true;
                }
                // KeyValue % 48 turns both the top-row digit keys (48-57) and the keypad keys
                // (96-105) into 0-9. For example, keypad 5 is 101 and 101 % 48 = 5. When that
                // matches the value, the caret goes to the end.
                if ((e.KeyValue % 48) == numericPrice.Value)
                {
                    numericPrice.Select(Convert.ToString(numericPrice.Value).Length, 0);
                }
            }
        }

        /// <summary>
        /// 数量点击事件
        /// </summary>
        private void NudNumB_Click(object sender, EventArgs e)
        {
            // Same select-all on click as NudPriceB_Click, used for the quantity box.
            NumericUpDown numeric = sender as NumericUpDown;
            numeric.Select(0, numeric.Text.Length);
        }

        /// <summary>
        /// 代卖数量框获取焦点
        /// </summary>
        private void NudNumS_Enter(object sender, EventArgs e)
        {
            // querytimeR counts entries into this box. If the increment throws, the counter starts
            // again at 0.
            try
            {
                querytimeR++;
            }
            catch (Exception)
            {
                querytimeR = 0;
            }
            // Selects the old quantity. The query is then built as direction 2 and order type 2
            // using the current sell price.
            NudNumS.Select(0, NudNumS.Text.Length);
            short orderType = 2;  //委托类型
            short bySell = 2;  //买卖方向
            // The Hashtable carries the inputs to the worker. Every value is read here on the UI
            // thread, except the sell price that QtyS checks again.
            Hashtable ht_b = new Hashtable();
            ht_b.Add("Commodity", operationManager.orderOperator.GetCommodityID(CobComCodeS.Text));
            ht_b.Add("B_SType", bySell);
            ht_b.Add("O_LType", orderType);
            ht_b.Add("numericPrice", Convert.ToDouble(NudPriceS.Value));
            // The trade identifier is Global.UserID with "00" added to the end.
            ht_b.Add("tbTranc_comboTranc", Global.UserID + "00");
            // Passes the counter value of this entry through, so the callback gets the query
            // number that started it.
            ht_b.Add("Times", querytimeR);
            System.Threading.WaitCallback wcb = new System.Threading.WaitCallback(QtyS);
            // QtyS does the calculation off the UI thread and reports back through
            // NumericQtyInfoS.
            System.Threading.ThreadPool.QueueUserWorkItem(wcb, ht_b);
        }

        private void QtyS(object o)
        {
            // num stays 0 unless the price check below passes, so 0 is what gets reported when no
            // calculation is made.
            int num = 0;
            Hashtable ht = o as Hashtable;
            long times = Convert.ToInt64(ht["Times"]);
            TradeInterface.Zenvovel.ISSUE.DataVO.CommodityInfo info = operationManager.orderOperator.GetCommodityInfo(ht["Commodity"] as string);
            // If the commodity cannot be found, the worker stops and no callback is made.
            if (info == null)
            {
                return;
            }
            // The calculation runs only when NudPriceS lies within [SpreadDown, SpreadUp] and
            // CalculationBuyCountYN is 0. For example, with a range of 10 to 20, a price of 25
            // skips it and reports 0.
            if ((Convert.ToDouble(NudPriceS.Value) <= info.SpreadUp) && (Convert.ToDouble(NudPriceS.Value) >= info.SpreadDown) && IniData.GetInstance().CalculationBuyCountYN == 0)
            {
                num = operationManager.orderOperator.CalculatLargestTradeNum(info,
                    Convert.ToDouble(ht["numericPrice"]),
                    Convert.ToInt16(ht["B_SType"]),
                    Convert.ToInt16(ht["O_LType"]),
                    0, Global.MarketID,
                    ht["tbTranc_comboTranc"] as string);
                // Only a calculated result is stored in maxNumberR. When the calculation is
                // skipped, the previous value stays.
                maxNumberR = num;

            }
            // As in GetCom, the worker waits for a window handle before Invoke.
            numericQtyInfo = new NumericQtyInfoCallback(NumericQtyInfoS);
            HandleCreated();
            // The commodity info, the quantity and the entry number all go to NumericQtyInfoS on
            // the UI thread.
            this.Invoke(numericQtyInfo, info, num, times);
        }
    }
}
