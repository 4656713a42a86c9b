/*
 * Fills the order panel's quote area from a quote object and keeps the order price boxes in step
 * with it. fillGNInfo writes the five sell and five buy price/volume levels, the last price, the
 * percent change and the two limit prices into labels, then sizes the depth bars and calls
 * UpdatePrice. UpdatePrice reads those label texts back through StrToDecimal, so it must run after
 * the labels are written, and it copies one of them into NudPriceB or NudPriceS according to
 * State, the configured default price level and the GlobalPend order flags. The two ValueChanged
 * handlers watch those price boxes and, when a price no longer matches the label for the
 * configured level, set that level to 0 and clear the matching GlobalPend flag, which stops
 * UpdatePrice from overwriting the price on later quotes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeInterface.Zenvovel.ISSUE.Request;
using TradeInterface.Zenvovel.ISSUE.Response;
using TradeClientApp.Zenvovel.ISSUE.Library;
using static TradeClientApp.Zenvovel.ISSUE.Library.InterFace;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 下单面板之商品信息部分
    /// </summary>
    public partial class OrderInfo : UserControl
    {
        /// <summary>
        /// 填充商品信息
        /// </summary>
        /// <param name="_commData"></param>
        private void fillGNInfo(object _commData)
        {
            // The quote is only taken when the current commodity code has commodity info;
            // otherwise commData stays null and the method returns. The cast is a hard cast, so a
            // non-null argument of any other type throws InvalidCastException, while a null
            // argument reaches the return.
            CommData commData = null;
            if (operationManager.orderOperator.GetCommodityInfo(currentCobComCode) != null)
            {
                commData = (CommData)_commData;
            }
            if (commData == null)
                return;
            // Ratio bars for levels one to three are made visible on every quote; levels four and
            // five are shown only when SetHQTrading is "5". Nothing here hides them again.
            labOneRatioS.Visible = true;
            labTwoRatioS.Visible = true;
            labThreeRatioS.Visible = true;
            labOneRatioB.Visible = true;
            labTwoRatioB.Visible = true;
            labThreeRatioB.Visible = true;

            if (operationManager.SetHQTrading == "5")
            {
                labFourRatioB.Visible = true;
                labFiveRatioB.Visible = true;
                labFourRatioS.Visible = true;
                labFiveRatioS.Visible = true;
            }

            string name = commData.CommodityName.Trim();
            // A missing commodity info is replaced by a blank instance so the later Spread,
            // SpreadUp and SpreadDown reads do not dereference null.
            CommodityInfo commInfo = operationManager.orderOperator.GetCommodityInfo(currentCobComCode);
            if (commInfo == null)
            {
                commInfo = new CommodityInfo();
            }
            // A trimmed quote name shorter than two characters falls back to the commodity info's
            // name.
            if (name.Length < 2)
            {
                name = commInfo.CommodityName;
            }

            // len is the number of decimals used for prices and the percent change: 2 when Spread
            // is below 1, otherwise 0. For example, with Spread 0.01 a price of 12.3 shows as
            // "12.30"; with Spread 1 it shows as "12".
            int len = 0;
            if (commInfo.Spread < 1)
                len = 2;

            

            //卖5
            labFivePriceS.ForeColor = ColorSet(commData.SPrice5, commData.PrevClear);
            // Prices are coloured against the previous settlement price and formatted by the local
            // ToString, which shows "-" for a zero price.
            labFivePriceS.Text = ToString(commData.SPrice5, len);

            labFourPriceS.ForeColor = ColorSet(commData.SPrice4, commData.PrevClear);
            labFourPriceS.Text = ToString(commData.SPrice4, len);

            labThreePriceS.ForeColor = ColorSet(commData.SPrice3, commData.PrevClear);
            labThreePriceS.Text = ToString(commData.SPrice3, len);

            labTwoPriceS.ForeColor = ColorSet(commData.SPrice2, commData.PrevClear);
            labTwoPriceS.Text = ToString(commData.SPrice2, len);

            labOnePriceS.ForeColor = ColorSet(commData.SPrice1, commData.PrevClear);
            labOnePriceS.Text = ToString(commData.SPrice1, len);

            // Volumes are passed to ColorSet as both arguments, so the comparison is always equal
            // and every volume label gets EqualsColor.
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
            labOnePriceB.Text = ToString(commData.BPrice1, len);

            labTwoPriceB.ForeColor = ColorSet(commData.BPrice2, commData.PrevClear);
            labTwoPriceB.Text = ToString(commData.BPrice2, len);

            labThreePriceB.ForeColor = ColorSet(commData.BPrice3, commData.PrevClear);
            labThreePriceB.Text = ToString(commData.BPrice3, len);

            labFourPriceB.ForeColor = ColorSet(commData.BPrice4, commData.PrevClear);
            labFourPriceB.Text = ToString(commData.BPrice4, len);

            labFivePriceB.ForeColor = ColorSet(commData.BPrice5, commData.PrevClear);
            labFivePriceB.Text = ToString(commData.BPrice5, len);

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

            labNewest.ForeColor = ColorSet(commData.Last, commData.PrevClear);
            labNewest.Text = ToString(commData.Last, len);

            //最新价与昨结算价涨幅比
            double GrowDegreeValue = GrowDegree(commData);

            //涨幅(%)
            labGrowDegree.ForeColor = ColorSet(GrowDegreeValue, 0);
            
            // GrowDegree returns exactly 0 when the last price or the previous settlement is 0,
            // and that case shows "-" through ToString(0, 0). Otherwise the ratio is shown as a
            // percent with len decimals: last 105 and previous settlement 100 give 0.05, shown as
            // "5.00%" when len is 2.
            if (GrowDegreeValue != 0)
            {
                labGrowDegree.Text = (GrowDegreeValue * 100).ToString("f" + len) + "%";
            }
            else
            {
                labGrowDegree.Text = ToString(0, 0);
            }

            //涨停板
            labGrowStop.ForeColor = ColorSet(commInfo.SpreadUp, commData.PrevClear);
            // Limit prices use the default double formatting rather than len decimals, and a zero
            // limit shows "0" rather than "-". UpdatePrice parses this text for default price
            // level 6.
            labGrowStop.Text = commInfo.SpreadUp.ToString();

            //跌停板
            labDownStop.ForeColor = ColorSet(commInfo.SpreadDown, commData.PrevClear);
            labDownStop.Text = commInfo.SpreadDown.ToString();

            // Volumes are packed with index 0 holding level one, matching the order in which
            // DrawRatio places its bars.
            double[] arrValueS = new double[5];
            double[] arrValueB = new double[5];
            arrValueS[0] = commData.SValue1;
            arrValueS[1] = commData.SValue2;
            arrValueS[2] = commData.SValue3;
            arrValueS[3] = commData.SValue4;
            arrValueS[4] = commData.SValue5;
            arrValueB[0] = commData.BValue1;
            arrValueB[1] = commData.BValue2;
            arrValueB[2] = commData.BValue3;
            arrValueB[3] = commData.BValue4;
            arrValueB[4] = commData.BValue5;

            DrawRatio(arrValueS, arrValueB);
            // This call has to come after every label assignment above, because UpdatePrice takes
            // its prices from the label texts and not from commData.
            UpdatePrice();
        }

        //切换指数加载
        private void displayMinLine(string market, string commodityCode)
        {
            // The loop only finds the index of the code in the buy commodity list.
            int num = 0;
            for (; num < cobComCodeB.Items.Count; num++)
            {
                if (commodityCode.Equals(cobComCodeB.Items[num].ToString()))
                {
                    break;
                }
            }
            // With more than one market loaded, the code sent on is qualified by its market:
            // market "A" and code "X01" become "A_X01".
            if (GlobalPend.MarketHT.Count > 1)
                commodityCode = market + "_" + commodityCode;
            // The minute-line request goes out through linkageCallBack as a CommodityInfoEventArgs
            // tagged with the event name "ISSUE_MinLineEvent".
            CommodityInfoEventArgs commodityInfoE1 = new CommodityInfoEventArgs(commodityCode, "ISSUE_MinLineEvent");
            linkageCallBack(commodityInfoE1);
        }

        /// <summary>
        /// 颜色设置
        /// </summary>
        /// <param name="value">值</param>
        /// <param name="PrevClear">昨结算</param>
        /// <returns>颜色</returns>
        private Color ColorSet(double value, double PrevClear)
        {
            // The comparison is strict, so a value equal to the reference gets EqualsColor, and
            // only values strictly above or below get the high or low colour.
            Color colorSet;
            if (value > PrevClear)
            {
                colorSet = GlobalPend.HighColor;
            }
            else if (value < PrevClear)
            {
                colorSet = GlobalPend.LowColor;
            }
            else
            {
                colorSet = GlobalPend.EqualsColor;
            }
            return colorSet;
        }

        /// <summary>
        /// 涨幅=(最新价-昨结算价)/昨结算价
        /// 结算
        /// 昨结算价:交易商品昨日交收结算价格
        /// 保存小数位数以交易规定为准
        /// 涨幅 = （最新价-昨结算)/昨结算价
        /// 最新价为零涨幅赋值为0
        /// </summary>
        /// <param name="commData"></param>
        /// <returns></returns>
        private double GrowDegree(CommData commData)
        {
            // A zero previous settlement leaves the result at 0 instead of dividing by zero.
            // Example: last 98, previous settlement 100 gives (98 - 100) / 100 = -0.02.
            double GrowDegree = 0;
            if (commData.PrevClear != 0)
            {
                GrowDegree = (commData.Last - commData.PrevClear) / commData.PrevClear;
            }
            // This check runs after the division, so a zero last price forces 0 even when the
            // previous settlement is non-zero, for example last 0 and previous settlement 100 give
            // 0 rather than -1.
            if (commData.Last == 0)
            {
                GrowDegree = 0;
            }
            return GrowDegree;
        }

        /// <summary>
        /// 更新价格
        /// </summary>
        private void UpdatePrice()
        {
            // In a plain buy the buy box takes sell level one, and in a plain sell the same buy
            // box takes buy level one. Setting NumericUpDown.Value throws
            // ArgumentOutOfRangeException when the parsed value is outside the control's Minimum
            // and Maximum, and a change raises NudPriceB_ValueChanged. Because the value then
            // matches the label, that handler keeps the default level.
            if (State == (int)ConstantVariable.HQTradingState.BuyING)
            {
                NudPriceB.Value = StrToDecimal(labOnePriceS.Text);
            }

            if (State == (int)ConstantVariable.HQTradingState.SellING)
            {
                NudPriceB.Value = StrToDecimal(labOnePriceB.Text);
            }

            // In this state DefaultBuyPrice 1 to 5 picks sell level one to five and 6 picks the
            // up-limit label. This happens only while GlobalPend.OrderBuy is set; any other level,
            // or a cleared flag, leaves the buy price unchanged.
            if (State == (int)ConstantVariable.HQTradingState.BalanceING)//自动选择抢平
            {
                if (IniData.GetInstance().DefaultBuyPrice == 1 && GlobalPend.OrderBuy)
                {
                    NudPriceB.Value = StrToDecimal(labOnePriceS.Text);
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 2 && GlobalPend.OrderBuy)
                {
                    NudPriceB.Value = StrToDecimal(labTwoPriceS.Text);
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 3 && GlobalPend.OrderBuy)
                {
                    NudPriceB.Value = StrToDecimal(labThreePriceS.Text);
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 4 && GlobalPend.OrderBuy)
                {
                    NudPriceB.Value = StrToDecimal(labFourPriceS.Text);
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 5 && GlobalPend.OrderBuy)
                {
                    NudPriceB.Value = StrToDecimal(labFivePriceS.Text);
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 6 && GlobalPend.OrderBuy)
                {
                    NudPriceB.Value = StrToDecimal(labGrowStop.Text);
                }
            }

            // This is the mirror of the buy case: DefaultSellPrice 1 to 5 picks buy level one to
            // five and 6 picks the down-limit label, while GlobalPend.OrderSell is set. The result
            // is still written into NudPriceB.
            if (State == (int)ConstantVariable.HQTradingState.SellBalanceING)//自动选择抢平
            {

                if (IniData.GetInstance().DefaultSellPrice == 1 && GlobalPend.OrderSell)
                {
                    NudPriceB.Value = StrToDecimal(labOnePriceB.Text);
                }
                else if (IniData.GetInstance().DefaultSellPrice == 2 && GlobalPend.OrderSell)
                {
                    NudPriceB.Value = StrToDecimal(labTwoPriceB.Text);
                }
                else if (IniData.GetInstance().DefaultSellPrice == 3 && GlobalPend.OrderSell)
                {
                    NudPriceB.Value = StrToDecimal(labThreePriceB.Text);
                }
                else if (IniData.GetInstance().DefaultSellPrice == 4 && GlobalPend.OrderSell)
                {
                    NudPriceB.Value = StrToDecimal(labFourPriceB.Text);
                }
                else if (IniData.GetInstance().DefaultSellPrice == 5 && GlobalPend.OrderSell)
                {
                    NudPriceB.Value = StrToDecimal(labFivePriceB.Text);
                }
                else if (IniData.GetInstance().DefaultSellPrice == 6 && GlobalPend.OrderSell)
                {
                    NudPriceB.Value = StrToDecimal(labDownStop.Text);
                }
            }

            // Both sides are evaluated in this state, but the buy box is written only while
            // isPanelBBorder is true and the sell box only while it is false, so only the selected
            // panel follows the quote.
            if (State == (int)ConstantVariable.HQTradingState.BalancePing)//自动选择抢平
            {
                if (IniData.GetInstance().DefaultBuyPrice == 1 && GlobalPend.OrderBuy) //买板中
                {
                    if (isPanelBBorder)
                        NudPriceB.Value = StrToDecimal(labOnePriceS.Text);
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 2 && GlobalPend.OrderBuy)
                {
                    if (isPanelBBorder)
                        NudPriceB.Value = StrToDecimal(labTwoPriceS.Text);
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 3 && GlobalPend.OrderBuy)
                {
                    if (isPanelBBorder)
                        NudPriceB.Value = StrToDecimal(labThreePriceS.Text);
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 4 && GlobalPend.OrderBuy)
                {
                    if (isPanelBBorder)
                        NudPriceB.Value = StrToDecimal(labFourPriceS.Text);
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 5 && GlobalPend.OrderBuy)
                {
                    if (isPanelBBorder)
                        NudPriceB.Value = StrToDecimal(labFivePriceS.Text);
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 6 && GlobalPend.OrderBuy)
                {
                    if (isPanelBBorder)
                        NudPriceB.Value = StrToDecimal(labGrowStop.Text);
                }

                // The sell-side chain is independent of the buy-side chain above, so a buy default
                // and a sell default can both be active at the same time.
                if (IniData.GetInstance().DefaultSellPrice == 1 && GlobalPend.OrderSell)//卖板中
                {
                    if (!isPanelBBorder)
                        NudPriceS.Value = StrToDecimal(labOnePriceB.Text);
                }
                else if (IniData.GetInstance().DefaultSellPrice == 2 && GlobalPend.OrderSell)
                {
                    if (!isPanelBBorder)
                        NudPriceS.Value = StrToDecimal(labTwoPriceB.Text);
                }
                else if (IniData.GetInstance().DefaultSellPrice == 3 && GlobalPend.OrderSell)
                {
                    if (!isPanelBBorder)
                        NudPriceS.Value = StrToDecimal(labThreePriceB.Text);
                }
                else if (IniData.GetInstance().DefaultSellPrice == 4 && GlobalPend.OrderSell)
                {
                    if (!isPanelBBorder)
                        NudPriceS.Value = StrToDecimal(labFourPriceB.Text);
                }
                else if (IniData.GetInstance().DefaultSellPrice == 5 && GlobalPend.OrderSell)
                {
                    if (!isPanelBBorder)
                        NudPriceS.Value = StrToDecimal(labFivePriceB.Text);
                }
                else if (IniData.GetInstance().DefaultSellPrice == 6 && GlobalPend.OrderSell)
                {
                    if (!isPanelBBorder)
                        NudPriceS.Value = StrToDecimal(labDownStop.Text);
                }
            }
        }

        /// <summary>
        /// 买卖五档比
        /// </summary>
        /// <param name="arrValueS">五档卖单</param>
        /// <param name="arrValueB">五档买单</param>
        private void DrawRatio(double[] arrValueS, double[] arrValueB)
        {
            // Both bar sets are measured against panel2's width and right-aligned. Each bar's x is
            // the panel width minus the width returned for that level, and its y comes from the
            // matching volume label. With a width of 200 and a returned width of 50, the bar
            // starts at x 150.
            int max = panel2.Width;
            int[] arrWidthS = DrawLabel.RandomGencs.GetRandWidth(arrValueS, max);

            // Sell bars are blue and buy bars are red. Only position and colour are set here, not
            // size.
            labOneRatioS.BackColor = Color.Blue;
            labOneRatioS.Location = new Point(max - arrWidthS[0], labOneNumS.Location.Y);

            labTwoRatioS.BackColor = Color.Blue;
            labTwoRatioS.Location = new Point(max - arrWidthS[1], labTwoNumS.Location.Y);

            labThreeRatioS.BackColor = Color.Blue;
            labThreeRatioS.Location = new Point(max - arrWidthS[2], labThreeNumS.Location.Y);

            labFourRatioS.BackColor = Color.Blue;
            labFourRatioS.Location = new Point(max - arrWidthS[3], labFourNumS.Location.Y);

            labFiveRatioS.BackColor = Color.Blue;
            labFiveRatioS.Location = new Point(max - arrWidthS[4], labFiveNumS.Location.Y);

            int maxB = panel2.Width;
            // Buy volumes get their own width array, computed separately from the sell side.
            int[] arrWidthB = DrawLabel.RandomGencs.GetRandWidth(arrValueB, maxB);

            labOneRatioB.BackColor = Color.Red;
            labOneRatioB.Location = new Point(maxB - arrWidthB[0], labOneNumB.Location.Y);

            labTwoRatioB.BackColor = Color.Red;
            labTwoRatioB.Location = new Point(maxB - arrWidthB[1], labTwoNumB.Location.Y);

            labThreeRatioB.BackColor = Color.Red;
            labThreeRatioB.Location = new Point(maxB - arrWidthB[2], labThreeNumB.Location.Y);

            labFourRatioB.BackColor = Color.Red;
            labFourRatioB.Location = new Point(maxB - arrWidthB[3], labFourNumB.Location.Y);

            labFiveRatioB.BackColor = Color.Red;
            labFiveRatioB.Location = new Point(maxB - arrWidthB[4], labFiveNumB.Location.Y);
        }

        #region 数据格式化处理

        /// <summary>
        /// 数据处理
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="len">len</param>
        /// <returns>string</returns>
        private string ToString(double value, int len)
        {
            // A zero value shows as "-", so an empty level shows a dash instead of 0. Any other
            // value is fixed-point with len decimals, for example 3.14159 with len 2 gives "3.14".
            string str = string.Empty;
            if (value != 0)
            {
                str = value.ToString("f" + len);
            }
            else
            {
                str = "-";
            }
            return str;
        }

        #endregion

        /// <summary>
        /// 清空卖出金额
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void BtnResetS_Click(object sender, EventArgs e)
        {
            // The sell quantity, price and assigned price are zeroed and focus returns to the sell
            // commodity box. Zeroing the price raises NudPriceS_ValueChanged. In BalancePing this
            // clears the default sell level when 0 differs from the parsed text of the selected
            // level's label.
            BtnResetS.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            NudNumS.Value = 0;
            NudPriceS.Value = 0;
            NudAssignPriceS.Value = 0;
            CobComCodeS.Focus();
        }

        /// <summary>
        /// 修改参数
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void NudPriceB_ValueChanged(object sender, EventArgs e)
        {
            // The buy quantity is recomputed only while its box is disabled, so a quantity the
            // user can type is not overwritten.
            if (!NudNumB.Enabled)
            {
                UpdateNum();
            }
            // A buy price that no longer equals the configured level's label counts as a manual
            // edit. DefaultBuyPrice on the shared IniData instance becomes 0 and
            // GlobalPend.OrderBuy becomes false, so UpdatePrice stops replacing the price. Unlike
            // UpdatePrice, these checks do not test the order flag first.
            if (State == (int)ConstantVariable.HQTradingState.BalanceING)//自动选择抢平
            {
                if (IniData.GetInstance().DefaultBuyPrice == 1)
                {
                    if (NudPriceB.Value != StrToDecimal(labOnePriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        GlobalPend.OrderBuy = false;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 2)
                {
                    if (NudPriceB.Value != StrToDecimal(labTwoPriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        GlobalPend.OrderBuy = false;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 3)
                {
                    if (NudPriceB.Value != StrToDecimal(labThreePriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        GlobalPend.OrderBuy = false;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 4)
                {
                    if (NudPriceB.Value != StrToDecimal(labFourPriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        GlobalPend.OrderBuy = false;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 5)
                {
                    if (NudPriceB.Value != StrToDecimal(labFivePriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        GlobalPend.OrderBuy = false;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 6)
                {
                    if (NudPriceB.Value != StrToDecimal(labGrowStop.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        GlobalPend.OrderBuy = false;
                    }
                }
            }

            // In SellBalanceING the buy box holds the sell price, so it is compared with the
            // buy-level and down-limit labels, and a mismatch clears DefaultSellPrice and
            // GlobalPend.OrderSell.
            if (State == (int)ConstantVariable.HQTradingState.SellBalanceING)//自动选择抢平
            {

                if (IniData.GetInstance().DefaultSellPrice == 1)
                {
                    if (NudPriceB.Value != StrToDecimal(labOnePriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        GlobalPend.OrderSell = false;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 2)
                {
                    if (NudPriceB.Value != StrToDecimal(labTwoPriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        GlobalPend.OrderSell = false;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 3)
                {
                    if (NudPriceB.Value != StrToDecimal(labThreePriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        GlobalPend.OrderSell = false;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 4)
                {
                    if (NudPriceB.Value != StrToDecimal(labFourPriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        GlobalPend.OrderSell = false;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 5)
                {
                    if (NudPriceB.Value != StrToDecimal(labFivePriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        GlobalPend.OrderSell = false;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 6)
                {
                    if (NudPriceB.Value != StrToDecimal(labDownStop.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        GlobalPend.OrderSell = false;
                    }
                }
            }

            // In BalancePing this handler checks only the buy default. The sell default is checked
            // against NudPriceS in NudPriceS_ValueChanged.
            if (State == (int)ConstantVariable.HQTradingState.BalancePing)
            {
                if (IniData.GetInstance().DefaultBuyPrice == 1)
                {
                    if (NudPriceB.Value != StrToDecimal(labOnePriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        GlobalPend.OrderBuy = false;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 2)
                {
                    if (NudPriceB.Value != StrToDecimal(labTwoPriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        GlobalPend.OrderBuy = false;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 3)
                {
                    if (NudPriceB.Value != StrToDecimal(labThreePriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        GlobalPend.OrderBuy = false;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 4)
                {
                    if (NudPriceB.Value != StrToDecimal(labFourPriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        GlobalPend.OrderBuy = false;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 5)
                {
                    if (NudPriceB.Value != StrToDecimal(labFivePriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        GlobalPend.OrderBuy = false;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 6)
                {
                    if (NudPriceB.Value != StrToDecimal(labGrowStop.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        GlobalPend.OrderBuy = false;
                    }
                }
            }
        }

        /// <summary>
        /// 卖出价格发生变化
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void NudPriceS_ValueChanged(object sender, EventArgs e)
        {
            // The sell quantity is recomputed on every sell price change, before the default level
            // is checked.
            UpdateNumS();
            // A sell price that differs from the configured buy-level or down-limit label sets
            // DefaultSellPrice to 0 and clears GlobalPend.OrderSell. From then on UpdatePrice
            // leaves NudPriceS alone.
            if (State == (int)ConstantVariable.HQTradingState.BalancePing)
            {
                if (IniData.GetInstance().DefaultSellPrice == 1)
                {
                    if (NudPriceS.Value != StrToDecimal(labOnePriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        GlobalPend.OrderSell = false;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 2)
                {
                    if (NudPriceS.Value != StrToDecimal(labTwoPriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        GlobalPend.OrderSell = false;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 3)
                {
                    if (NudPriceS.Value != StrToDecimal(labThreePriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        GlobalPend.OrderSell = false;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 4)
                {
                    if (NudPriceS.Value != StrToDecimal(labFourPriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        GlobalPend.OrderSell = false;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 5)
                {
                    if (NudPriceS.Value != StrToDecimal(labFivePriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        GlobalPend.OrderSell = false;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 6)//卖抢平时的价格等于跌停价
                {
                    if (NudPriceS.Value != StrToDecimal(labDownStop.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        GlobalPend.OrderSell = false;
                    }
                }
            }
        }

        /// <summary>
        /// 当委托方式为抢平时，给选中的盘加外边框
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">PaintEventArgs</param>
        private void panelB_Paint(object sender, PaintEventArgs e)
        {
            // The red border is drawn only in BalancePing and only while panel B is the selected
            // side, which is the same flag UpdatePrice uses to pick the buy box.
            if (State == (int)ConstantVariable.HQTradingState.BalancePing && isPanelBBorder)
            {
                DrawLabelBorder(sender, Color.Red);
            }
            // The commodity box, quantity box and price box are refreshed on each paint of the
            // panel.
            cobComCodeB.Refresh();
            NudNumB.Refresh();
            NudPriceB.Refresh();
        }
    }
}
