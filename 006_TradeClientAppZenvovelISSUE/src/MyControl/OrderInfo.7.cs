/*
 * Drives part of an order-entry user control with a buy side (the B controls) and a sell side (the
 * S controls). It draws five-level depth bars, fills the price and quantity boxes when depth
 * labels are clicked, and writes a commodity code pushed in from outside into the code combo
 * boxes. It also moves keyboard focus through the fields, resets the sell fields, and asks for
 * fund data again from the refresh button. Most branches depend on the shared State field: value 3
 * uses both panels, and isPanelBBorder and isPanelSBorder pick the active side. When the price box
 * no longer matches a chosen level, the stored default price level in the IniData singleton and
 * the Global order flags are reset.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Library.InterFace;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using ToolsLibrary.Zenvovel;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// OrderInfo
    /// </summary>
    public partial class OrderInfo : UserControl
    {
        /// <summary>
        /// Callback shapes for marshalling updates onto the UI thread; those taking CommodityInfo,
        /// fund Hashtable or ResponseVO carry quote, fund and order-response data respectively.
        /// </summary>
        private delegate void CommdityInfoCallback(CommodityInfo commodityInfo);

        /// <summary>
        /// Public callback that receives a CommodityInfoEventArgs, so that another control can
        /// react when this one changes commodity.
        /// </summary>
        public delegate void LinkageCallBack(CommodityInfoEventArgs e);

        /// <summary>
        /// Carries a commodity together with two long counts for updating the quantity boxes.
        /// </summary>
        private delegate void NumericQtyInfoCallback(CommodityInfo commodityInfo, long TradeNum, long ltimes);

        private delegate void SetFundInfo(Hashtable htFundInfo);

        private delegate void SetOrderInfo(ResponseVO responseInfo);

        /// <summary>
        /// Public callback for writing a message to a status strip, with a colour and a show or
        /// hide flag.
        /// </summary>
        public delegate void SetStatusStrip(string infoMessage, Color color, bool display);

        /// <summary>
        /// Public callback taking a single untyped object.
        /// </summary>
        public delegate void StringObjCallback(object obj);

        #region 重绘 买卖挂价背景 如 买一买五 卖一卖五
        /// <summary>
        /// 重绘买卖挂价
        /// </summary>
        /// <param name="arrValueS"></param>
        /// <param name="arrValueB"></param>
        private void DrawRatio(double[] arrValueS, double[] arrValueB)
        {
            // The bars are placed by their left edge: x = panel width minus bar width. With a
            // width of 200 and PanelSWidthData[0] of 60, labOneRatioS starts at x = 140, so a
            // larger value gives a longer bar reaching further left. The returned array must hold
            // at least five entries, or indexing throws.
            int PanelSWidth = panel2.Width;
            //初始化X的逻辑对应X轴位置的缓存数组
            int[] PanelSWidthData = DrawLabel.RandomGencs.GetRandWidth(arrValueS, PanelSWidth);
            // Each sell bar is blue and keeps the Y of its matching quantity label, so every bar
            // sits on the same row as the level it shows.
            labOneRatioS.BackColor = Color.Blue;
            labOneRatioS.Location = new Point(PanelSWidth - PanelSWidthData[0], labOneNumS.Location.Y);
            labTwoRatioS.BackColor = Color.Blue;
            labTwoRatioS.Location = new Point(PanelSWidth - PanelSWidthData[1], labTwoNumS.Location.Y);
            labThreeRatioS.BackColor = Color.Blue;
            labThreeRatioS.Location = new Point(PanelSWidth - PanelSWidthData[2], labThreeNumS.Location.Y);
            labFourRatioS.BackColor = Color.Blue;
            labFourRatioS.Location = new Point(PanelSWidth - PanelSWidthData[3], labFourNumS.Location.Y);
            labFiveRatioS.BackColor = Color.Blue;
            labFiveRatioS.Location = new Point(PanelSWidth - PanelSWidthData[4], labFiveNumS.Location.Y);
            // The buy bars are measured against panel2's width as well, so both columns of bars
            // line up on the same right edge.
            int PanelBWidth = panel2.Width;
            //获得买的价格宽度
            int[] PanelBWidthData = DrawLabel.RandomGencs.GetRandWidth(arrValueB, PanelBWidth);
            // Buy bars are red and line up with the buy quantity labels, in the same way as the
            // sell bars above.
            labOneRatioB.BackColor = Color.Red;
            labOneRatioB.Location = new Point(PanelBWidth - PanelBWidthData[0], labOneNumB.Location.Y);
            labTwoRatioB.BackColor = Color.Red;
            labTwoRatioB.Location = new Point(PanelBWidth - PanelBWidthData[1], labTwoNumB.Location.Y);
            labThreeRatioB.BackColor = Color.Red;
            labThreeRatioB.Location = new Point(PanelBWidth - PanelBWidthData[2], labThreeNumB.Location.Y);
            labFourRatioB.BackColor = Color.Red;
            labFourRatioB.Location = new Point(PanelBWidth - PanelBWidthData[3], labFourNumB.Location.Y);
            labFiveRatioB.BackColor = Color.Red;
            labFiveRatioB.Location = new Point(PanelBWidth - PanelBWidthData[4], labFiveNumB.Location.Y);
        }
        /// <summary>
        /// 格式化指定小数位数
        /// </summary>
        /// <param name="value"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private string ToString(double value, int len)
        {
            // An exact zero becomes "-" rather than a number, so empty depth levels show a dash.
            string temp = string.Empty;
            if (value != 0)
            {
                // Uses fixed-point format with len decimal places, so 3.14159 with len 2 gives
                // "3.14" and 5 with len 2 gives "5.00".
                temp = value.ToString("f" + len);
            }
            else
            {
                temp = "-";
            }
            return temp;
        }
        #endregion

        
        #region 重置卖出界面
        /// <summary>
        /// 重置卖出界面
        /// </summary>
        private void BtnResetS_Click(object sender, EventArgs e)
        {
            // Sets the button border back to a light grey.
            BtnResetS.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            // Each assignment raises the box's ValueChanged event if the value actually changes.
            // Setting NudPriceS therefore runs NudPriceS_ValueChanged, which recalculates the sell
            // quantity.
            NudNumS.Value = 0;
            NudPriceS.Value = 0;
            NudAssignPriceS.Value = 0;

            // Puts focus back on the first sell field, so the user can type a new code straight
            // away.
            CobComCodeS.Focus();    //聚焦到商品代码
        }
        #endregion

        #region 买卖价格方框的变化重新计算可交易数量
        /// <summary>
        /// 买卖价格方框的变化重新计算可交易数量
        /// </summary>
        private void NudPriceB_ValueChanged(object sender, EventArgs e)
        {
            // The tradable quantity is recalculated only while the quantity box is disabled. When
            // it is enabled, the number the user typed is kept.
            if (NudNumB.Enabled == false)
            {
                UpdateNum();    //更新可买卖数量
            }

            #region 获得买卖选择的价格
            // Under State 0, DefaultBuyPrice 1 to 5 maps to sell levels one to five, and 6 maps to
            // labGrowStop. If the box no longer equals that label's price, both the stored choice
            // and Global.OrderBuy are cleared, so later updates stop overwriting a price the user
            // typed.
            if ((int)State == 0)//买
            {
                // A DefaultBuyPrice of 0, or any value above 6, matches no branch and leaves
                // everything as it is.
                if (IniData.GetInstance().DefaultBuyPrice == 1)
                {
                    if (NudPriceB.Value != StrToDecimal(labOnePriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        Global.OrderBuy = false;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 2)
                {
                    if (NudPriceB.Value != StrToDecimal(labTwoPriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        Global.OrderBuy = false;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 3)
                {
                    if (NudPriceB.Value != StrToDecimal(labThreePriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        Global.OrderBuy = false;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 4)
                {
                    if (NudPriceB.Value != StrToDecimal(labFourPriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        Global.OrderBuy = false;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 5)
                {
                    if (NudPriceB.Value != StrToDecimal(labFivePriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        Global.OrderBuy = false;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 6)
                {
                    if (NudPriceB.Value != StrToDecimal(labGrowStop.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        Global.OrderBuy = false;
                    }
                }
            }
            // State 1 repeats the check against the buy-side labels (levels one to five, then
            // labDownStop for 6), and clears DefaultSellPrice and Global.OrderSell. NudPriceB is
            // still the box being compared here.
            if ((int)State == 1)//卖
            {
                if (IniData.GetInstance().DefaultSellPrice == 1)
                {
                    if (NudPriceB.Value != StrToDecimal(labOnePriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        Global.OrderSell = false;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 2)
                {
                    if (NudPriceB.Value != StrToDecimal(labTwoPriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        Global.OrderSell = false;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 3)
                {
                    if (NudPriceB.Value != StrToDecimal(labThreePriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        Global.OrderSell = false;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 4)
                {
                    if (NudPriceB.Value != StrToDecimal(labFourPriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        Global.OrderSell = false;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 5)
                {
                    if (NudPriceB.Value != StrToDecimal(labFivePriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        Global.OrderSell = false;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 6)
                {
                    if (NudPriceB.Value != StrToDecimal(labDownStop.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        Global.OrderSell = false;
                    }
                }
            }
            // State 3 uses the same level mapping as State 0 for the buy box. The early returns
            // leave the method, which has nothing left to run after this block.
            if ((int)State == 3)//追撤
            {
                if (IniData.GetInstance().DefaultBuyPrice == 1)
                {
                    if (NudPriceB.Value != StrToDecimal(labOnePriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        Global.OrderBuy = false;
                        return;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 2)
                {
                    if (NudPriceB.Value != StrToDecimal(labTwoPriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        Global.OrderBuy = false;
                        return;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 3)
                {
                    if (NudPriceB.Value != StrToDecimal(labThreePriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        Global.OrderBuy = false;
                        return;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 4)
                {
                    if (NudPriceB.Value != StrToDecimal(labFourPriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        Global.OrderBuy = false;
                        return;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 5)
                {
                    if (NudPriceB.Value != StrToDecimal(labFivePriceS.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        Global.OrderBuy = false;
                        return;
                    }
                }
                else if (IniData.GetInstance().DefaultBuyPrice == 6)
                {
                    if (NudPriceB.Value != StrToDecimal(labGrowStop.Text))
                    {
                        IniData.GetInstance().DefaultBuyPrice = 0;
                        Global.OrderBuy = false;
                    }
                }
            }
            #endregion
        }

        private void NudPriceS_ValueChanged(object sender, EventArgs e)
        {
            // The sell quantity is recalculated on every price change, with no enabled check like
            // the buy side has.
            UpdateNumS();    //更新可买卖数量

            #region 获得买卖选择的价格
            // Only State 3 checks the sell box against a level. DefaultSellPrice 1 to 5 maps to
            // the buy levels and 6 to labDownStop; on a mismatch the stored choice and
            // Global.OrderSell are cleared.
            if ((int)State == 3)//追撤
            {
                if (IniData.GetInstance().DefaultSellPrice == 1)
                {
                    if (NudPriceS.Value != StrToDecimal(labOnePriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        Global.OrderSell = false;
                        return;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 2)
                {
                    if (NudPriceS.Value != StrToDecimal(labTwoPriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        Global.OrderSell = false;
                        return;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 3)
                {
                    if (NudPriceS.Value != StrToDecimal(labThreePriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        Global.OrderSell = false;
                        return;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 4)
                {
                    if (NudPriceS.Value != StrToDecimal(labFourPriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        Global.OrderSell = false;
                        return;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 5)
                {
                    if (NudPriceS.Value != StrToDecimal(labFivePriceB.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        Global.OrderSell = false;
                        return;
                    }
                }
                else if (IniData.GetInstance().DefaultSellPrice == 6)
                {
                    if (NudPriceS.Value != StrToDecimal(labDownStop.Text))
                    {
                        IniData.GetInstance().DefaultSellPrice = 0;
                        Global.OrderSell = false;
                    }
                }
            }
            #endregion
        }
        #endregion

        #region 界面背景绘制 如 当ToGrid时 当买进时背景 以及边框
        /// <summary>
        /// 绘制买方背景
        /// </summary>
        private void panelB_Paint(object sender, PaintEventArgs e)
        {
            //追撤
            if ((int)State == 3)
            {
                // In State 3 the active buy panel gets a red frame. In every other state nothing
                // is drawn on the panel.
                if (isPanelBBorder)
                {
                    DrawLabelBorder(sender, Color.Red);
                }
            }
            // The input controls are redrawn after the panel, so the panel painting does not leave
            // them hidden.
            cobComCodeB.Refresh();
            NudNumB.Refresh();
            NudPriceB.Refresh();
        }

        /// <summary>
        /// 绘制卖方背景
        /// </summary>
        private void panelS_Paint(object sender, PaintEventArgs e)
        {
            //追撤
            if ((int)State == 3)
            {
                // The sell panel gets a blue frame only in State 3 while isPanelSBorder is set.
                if (isPanelSBorder)
                {
                    DrawLabelBorder(sender, Color.Blue);
                }
            }
            // Redraws the sell input controls on top of the panel, as on the buy side.
            CobComCodeS.Refresh();
            NudNumS.Refresh();
            NudPriceS.Refresh();
        }
        #endregion

        #region 键盘焦点控制
        /// <summary>
        /// 重写键盘事件
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While lbmain is hidden, the six navigation keys go to SetFocus and all other keys go
            // through normal handling.
            bool result = false;
            // While lbmain is shown, keys are forwarded to the KeyDown handler of whichever code
            // or name combo has focus, with a null sender. They then still pass through base
            // handling, so each key is handled twice.
            if (!lbmain.Visible)
            {
                switch (keyData)
                {
                    case Keys.Return:
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Left:
                    case Keys.Right:
                    case Keys.Tab:
                        {
                            // SetFocus returns true for Return and the arrow keys even when no
                            // listed control has focus, so those keys are always consumed here.
                            // Only Tab can return false and fall through to the usual tab order.
                            result = SetFocus(ref msg, keyData);
                        }
                        break;
                    default:
                        {
                            result = base.ProcessCmdKey(ref msg, keyData);
                        }
                        break;
                }
            }
            else
            {
                if (cobComCodeB.Focused)
                {
                    cobComCodeB_KeyDown(null, new KeyEventArgs(keyData));
                }
                else if (cobComNameB.Focused)
                {
                    cobComNameB_KeyDown(null, new KeyEventArgs(keyData));
                }
                else if (CobComCodeS.Focused)
                {
                    CobComCodeS_KeyDown(null, new KeyEventArgs(keyData));
                }
                else if (cobComNameS.Focused)
                {
                    cobComNameS_KeyDown(null, new KeyEventArgs(keyData));
                }
                // Runs after the forwarded KeyDown call in every case, including when none of the
                // four combos has focus.
                result = base.ProcessCmdKey(ref msg, keyData);
            }
            return result;
        }

        /// <summary>
        /// 设置聚焦的位置
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        private bool SetFocus(ref Message msg, Keys keyData)
        {
            // The result stays true (key handled) unless a Tab press finds neither reset button
            // focused.
            bool result = true;
            // Tab wraps from each reset button back to that side's code combo. Any other Tab is
            // left to the usual tab order.
            if (keyData == Keys.Tab)
            {
                //重置买 
                if (BtnReset.Focused)
                {
                    cobComCodeB.Focus();
                }//重置卖
                else if (BtnResetS.Focused)
                {
                    CobComCodeS.Focus();
                }
                else
                {
                    result = false;
                }
            }
            else if (keyData == Keys.Return || keyData == Keys.Down)
            {
                //买方向下
                if (cobComCodeB.Focused)
                {
                    cobComNameB.Focus();
                }
                else if (cobComNameB.Focused)
                {
                    NudPriceB.Focus();
                }
                else if (NudPriceB.Focused)
                {
                    NudNumB.Focus();
                }
                else if (NudNumB.Focused)
                {
                    BtnB.Focus();
                }
                else if (BtnB.Focused && keyData == Keys.Return)
                {
                    // The click handler is called directly with a null EventArgs, so it must not
                    // read from e.
                    BtnB_Click(BtnB, null);
                }//方向向下并且未选择
                else if (BtnB.Focused && keyData == Keys.Down)
                {
                    cobComCodeB.Focus();
                }
                else if (BtnReset.Focused && keyData == Keys.Return)
                {
                    // Return on a reset button runs that side's reset handler in the same direct
                    // way.
                    BtnReset_Click(BtnReset, null);
                }
                //卖方向下
                else if (CobComCodeS.Focused)
                {
                    cobComNameS.Focus();
                }
                else if (cobComNameS.Focused)
                {
                    NudPriceS.Focus();
                }
                else if (NudPriceS.Focused)
                {
                    NudNumS.Focus();
                }
                else if (NudNumS.Focused)
                {
                    BtnS.Focus();
                }
                else if (BtnS.Focused && keyData == Keys.Return)
                {
                    BtnS_Click(BtnS, null);
                }
                else if (BtnS.Focused && keyData == Keys.Down)
                {
                    CobComCodeS.Focus();
                }
                else if (BtnResetS.Focused && keyData == Keys.Return)
                {
                    BtnResetS_Click(BtnResetS, null);
                }
            }
            else if (keyData == Keys.Up)
            {
                //买方向上
                if (BtnB.Focused)
                {
                    NudNumB.Focus();
                }
                else if (NudNumB.Focused)
                {
                    NudPriceB.Focus();
                }
                else if (NudPriceB.Focused)
                {
                    cobComNameB.Focus();
                }
                else if (cobComNameB.Focused)
                {
                    cobComCodeB.Focus();
                }
                else if (cobComCodeB.Focused)
                {
                    BtnB.Focus();
                }
                //卖方向上
                else if (BtnS.Focused)
                {
                    NudNumS.Focus();
                }
                else if (NudNumS.Focused)
                {
                    NudPriceS.Focus();
                }
                else if (NudPriceS.Focused)
                {
                    cobComNameS.Focus();
                }
                else if (cobComNameS.Focused)
                {
                    CobComCodeS.Focus();
                }
                else if (CobComCodeS.Focused)
                {
                    BtnS.Focus();
                }
            }
            else if (keyData == Keys.Left || keyData == Keys.Right)
            {
                //买方
                if (BtnB.Focused)
                {
                    BtnReset.Focus();
                }
                else if (BtnReset.Focused)
                {
                    BtnB.Focus();
                }
                //卖方
                else if (BtnResetS.Focused)
                {
                    BtnS.Focus();
                }
                else if (BtnS.Focused)
                {
                    BtnResetS.Focus();
                }
                else if (NudPriceB.Focused)
                {
                    SetPosition(NudPriceB, keyData);
                }
                else if (NudNumB.Focused)
                {
                    SetPosition(NudNumB, keyData);
                }
                else if (NudPriceS.Focused)
                {
                    SetPosition(NudPriceS, keyData);
                }
                else if (NudNumS.Focused)
                {
                    SetPosition(NudNumS, keyData);
                }
            }
            return result;
        }

        /// <summary>
        /// 控制Nud控件聚焦光标位置
        /// </summary>
        /// <param name="NudPriceB"></param>
        /// <param name="keyData"></param>
        private void SetPosition(NumericUpDown NudPriceB, Keys keyData)
        {
            // Inside this method, NudPriceB is the parameter, which hides the field of the same
            // name, so any of the four numeric boxes can be passed in.
            int position = 0;
            if (NudPriceB != null)
            {
                NumericUpDown Num = (NumericUpDown)NudPriceB;
                // The code takes the box's second child control to be its text editor; another
                // child order would make this cast fail.
                TextBox box = (TextBox)(Num.Controls[1]);
                // When the whole text is selected, the caret is treated as sitting at the end. So
                // with "12.50" fully selected, Left moves it to 4 and Right keeps it at 5.
                if (box.SelectedText == Num.Text)
                    position = Num.Text.Length;
                else
                    position = box.SelectionStart;
                // The position is kept between 0 and the text length. For example, with the caret
                // at 2 in "12.50", Right gives 3 and Left gives 1.
                if (keyData == Keys.Right)
                {
                    position++;
                    if (position > NudPriceB.Text.Length)
                        position = NudPriceB.Text.Length;
                }
                else if (keyData == Keys.Left)
                {
                    position--;
                    if (position < 0)
                        position = 0;
                }
                // Selecting zero characters at the position clears any selection and leaves just
                // the caret there.
                Num.Select(position, 0);
            }
        }
        #endregion

        #region 判断梯形图中选择的是否是当前判断的品种
        /// <summary>
        /// 接收从行情消息中传过来的相关数据
        /// </summary>
        /// <param name="CommodityCode"></param>
        /// <param name="BuyPrice"></param>
        /// <param name="SellPrice"></param>
        /// 梯形图的数据展示
        public void SetComText(string CommodityCode, float BuyPrice, float SellPrice)
        {
            #region 追撤
            // The code is replaced only where it differs, so pushing the same code twice does
            // nothing. ConnectHQ is cleared before Text is assigned, so it is already false when
            // any handler raised by the text change runs.
            if ((int)State == 3)
            {
                //追撤买方
                if (cobComCodeB.Text != CommodityCode && isPanelBBorder == true)
                {
                    ConnectHQ = false;
                    cobComCodeB.Text = CommodityCode;
                }
                
                //追撤卖方
                if (CobComCodeS.Text != CommodityCode && isPanelSBorder == true)
                {
                    ConnectHQ = false;
                    CobComCodeS.Text = CommodityCode;
                }
            }
            #endregion
            //不是追撤界面
            else 
            {
                // Outside State 3 only the buy combo follows the pushed code, and the sell combo
                // is left alone.
                if (cobComCodeB.Text != CommodityCode)
                {
                    ConnectHQ = false;
                    cobComCodeB.Text = CommodityCode;
                }
            }
        }
        #endregion

        #region 刷新
        /// <summary>
        /// 刷新界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRefresh_MouseDown(object sender, MouseEventArgs e)
        {
            // 图片旋转180度
            BtnRefresh.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            // 偏移
            BtnRefresh.Location = new Point(BtnRefresh.Location.X + 1, BtnRefresh.Location.Y + 1);
        }

        /// <summary>
        /// 恢复图片180度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRefresh_MouseUp(object sender, MouseEventArgs e)
        {
            // 图片旋转180度
            BtnRefresh.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            // 偏移
            BtnRefresh.Location = new Point(BtnRefresh.Location.X - 1, BtnRefresh.Location.Y - 1);
        }

        /// <summary>
        /// 界面重新刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // The flag allows only one fund-info request until it is set true again. It is not set
            // back anywhere in this file.
            if (isRefreshFlag == true)
            {
                operationManager.orderOperator.GetFundInfo();
                isRefreshFlag = false;
            }
        }
        #endregion

        #region 交易品种委托面板参考价格区域
        /// <summary>
        /// 将参考值填入交易系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labFiveNumS_Click(object sender, EventArgs e)
        {
            // Each quantity label click, on either side, goes through SetNumWithHQ. The side
            // clicked does not pick the target box; State and the sell border flag do.
            SetNumWithHQ(sender as Label);
        }

        private void labFourNumS_Click(object sender, EventArgs e)
        {
            SetNumWithHQ(sender as Label);
        }

        private void labThreeNumS_Click(object sender, EventArgs e)
        {
            SetNumWithHQ(sender as Label);
        }

        private void labTwoNumS_Click(object sender, EventArgs e)
        {
            SetNumWithHQ(sender as Label);
        }

        private void labOneNumS_Click(object sender, EventArgs e)
        {
            SetNumWithHQ(sender as Label);
        }

        private void labOneNumB_Click(object sender, EventArgs e)
        {
            SetNumWithHQ(sender as Label);
        }

        private void labTwoNumB_Click(object sender, EventArgs e)
        {
            SetNumWithHQ(sender as Label);
        }

        private void labThreeNumB_Click(object sender, EventArgs e)
        {
            SetNumWithHQ(sender as Label);
        }

        private void labFourNumB_Click(object sender, EventArgs e)
        {
            SetNumWithHQ(sender as Label);
        }

        private void labFiveNumB_Click(object sender, EventArgs e)
        {
            SetNumWithHQ(sender as Label);
        }

        /// <summary>
        /// 设置买 or 卖数量
        /// </summary>
        /// <param name="label"></param>
        private void SetNumWithHQ(Label label)
        {
            // Only State 3 with the sell panel active fills the sell quantity box; every other
            // case fills the buy quantity box.
            if (State == 3 && isPanelSBorder)
            {
                try
                {
                    // Text that cannot be converted, such as the "-" shown for an empty level,
                    // throws. A null label or a value outside the box's range throws too. Each of
                    // these is caught and the box is set to 0.
                    NudNumS.Value = Convert.ToDecimal(label.Text);
                }
                catch
                {
                    NudNumS.Value = 0;
                }
            }
            else
            {
                try
                {
                    NudNumB.Value = Convert.ToDecimal(label.Text);
                }
                catch
                {
                    NudNumB.Value = 0;
                }
            }
        }

        /// <summary>
        /// 设置买 or 卖价格
        /// </summary>
        /// <param name="label"></param>
        private void SetPriceWithHQ(Label label)
        {
            // The price target is chosen the same way as in SetNumWithHQ: the sell price box only
            // in State 3 with the sell panel active, otherwise the buy price box.
            if (State == 3 && isPanelSBorder)
            {
                try
                {
                    // A dash, an empty label or a value outside the box's range ends in the catch,
                    // which sets the price to 0. A successful set raises ValueChanged and so the
                    // price-change handling above.
                    NudPriceS.Value = Convert.ToDecimal(label.Text);
                }
                catch
                {
                    NudPriceS.Value = 0;
                }
            }
            else
            {
                try
                {
                    NudPriceB.Value = Convert.ToDecimal(label.Text);
                }
                catch
                {
                    NudPriceB.Value = 0;
                }
            }
        }

        /// <summary>
        /// 设置价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labFivePriceS_Click(object sender, EventArgs e)
        {
            // Every price label click, on either side and including the latest-price, limit-up and
            // limit-down labels, fills the price box chosen by SetPriceWithHQ.
            SetPriceWithHQ(sender as Label);
        }

        private void labFourPriceS_Click(object sender, EventArgs e)
        {
            SetPriceWithHQ(sender as Label);
        }

        private void labThreePriceS_Click(object sender, EventArgs e)
        {
            SetPriceWithHQ(sender as Label);
        }

        private void labTwoPriceS_Click(object sender, EventArgs e)
        {
            SetPriceWithHQ(sender as Label);
        }

        private void labOnePriceS_Click(object sender, EventArgs e)
        {
            SetPriceWithHQ(sender as Label);
        }

        private void labNewest_Click(object sender, EventArgs e)
        {
            // The latest-price label feeds the price box just like a depth level does.
            SetPriceWithHQ(sender as Label);
        }

        private void labOnePriceB_Click(object sender, EventArgs e)
        {
            SetPriceWithHQ(sender as Label);
        }

        private void labTwoPriceB_Click(object sender, EventArgs e)
        {
            SetPriceWithHQ(sender as Label);
        }

        private void labThreePriceB_Click(object sender, EventArgs e)
        {
            SetPriceWithHQ(sender as Label);
        }

        private void labFourPriceB_Click(object sender, EventArgs e)
        {
            SetPriceWithHQ(sender as Label);
        }

        private void labFivePriceB_Click(object sender, EventArgs e)
        {
            SetPriceWithHQ(sender as Label);
        }

        private void labGrowStop_Click(object sender, EventArgs e)
        {
            // The labGrowStop and labDownStop labels fill the price box like any level. They are
            // also the labels matched when a stored default price choice is 6.
            SetPriceWithHQ(sender as Label);
        }

        private void labDownStop_Click(object sender, EventArgs e)
        {
            SetPriceWithHQ(sender as Label);
        }
        #endregion
    }
}
