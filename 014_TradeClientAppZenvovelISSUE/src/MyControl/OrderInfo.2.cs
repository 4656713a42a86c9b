/*
 * A partial of the OrderInfo user control that switches the order panel between modes, builds and
 * shows the price and quantity lock menus, and draws focus borders around the buy and sell panels.
 * Each ChangeTo method except ChangeToPrePay only stores a numeric State code and hides the
 * control; ChangeToPrePay instead reshapes the buy panel and sets State to 10. OrderInfo_Load
 * registers this control's methods as callbacks on operationManager.orderOperator, loads both
 * commodity combos, and starts the quote refresh timer. It also reads the custom position-ratio
 * XML into GlobalPend.list. AddMenuS turns that list into menu entries inserted from index 7 of
 * the sell quantity menu. contextMenuStripNumS_ItemClicked reads the same list to compute a locked
 * sell quantity from maxNumberR.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Xml;

using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeInterface.Zenvovel.ISSUE.DataVO;

using ParseInfo = TradeClientApp.Zenvovel.ISSUE.Operator.OrderOperate;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class OrderInfo : UserControl
    {

        #region 点击遮罩
        public void ChangeToDayTrust()
        {
            // State codes set by these methods (6, 12, 7, 11, 8, 9) must stay distinct from 10,
            // which ChangeToPrePay uses, and from 1, which the lock menu handlers test to choose
            // sell-side defaults.
            State = 6;
            this.Visible = false;
        }

        public void ChangeToDayPickTrust()
        {
            State = 12;
            this.Visible = false;
        }

        public void ChangeToTrader()
        {
            State = 7;
            this.Visible = false;
        }

        public void ChangeToPickTrader()
        {
            State = 11;
            this.Visible = false;
        }

        public void ChangeToHolding()
        {
            State = 8;
            this.Visible = false;
        }

        public void ChangeToInvestorsInfo()
        {
            State = 9;
            this.Visible = false;
        }

        /// <summary>
        /// Reconfigures the control for prepayment: it becomes visible, is widened to 419 pixels,
        /// hides the sell panel and shows the two prepay radio buttons before State is set to 10.
        /// </summary>
        public void ChangeToPrePay()
        {
            this.Visible = true;
            this.NudPriceB.Enabled = true;
            this.Width = 419;
            panelS.Visible = false;
            radPrePayB.Show();
            radPrePayS.Show();
            SetPreControlText();
            SetControlColorL(Color.Black);
            this.labComOrderB.ForeColor = Color.Green;
            // isNeedMoveUp guards ControlMoveDown, so repeated calls shift the controls down only
            // once until the flag is cleared again.
            if (!isNeedMoveUp)
            {
                ControlMoveDown();
                isNeedMoveUp = true;
            }
            // Drawing the border in the background colour erases any red focus border left on the
            // buy panel.
            DrawLabelBorder(panelB, this.BackColor);
            SetMarketBuyEvent();
            State = 10;
            // currentCobComCode is taken from the buy combo before RefreshGN(2), the same order
            // panel2_Click uses.
            currentCobComCode = this.cobComCodeB.Text;
            RefreshGN(2);
            DefaultSet();
            // When TabClearYN is 1, the entered values are cleared after DefaultSet has applied
            // the defaults.
            if (IniData.GetInstance().TabClearYN == 1)
                ClearContext();
        }

        /// <summary>
        /// Runs on any change of the Checked state, whether it is set or cleared. It only relabels
        /// the shared price, quantity and maximum labels with buy wording.
        /// </summary>
        private void radPrePayB_CheckedChanged(object sender, EventArgs e)
        {
            labPriceB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_BuyPrice");
            labNumB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_BuyNum");
            labMaxNum.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_CanBuyNum");
        }

        /// <summary>
        /// Counterpart of radPrePayB_CheckedChanged that puts sell wording on the same three
        /// labels.
        /// </summary>
        private void radPrePayS_CheckedChanged(object sender, EventArgs e)
        {
            labPriceB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SellPrice");
            labNumB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SellNum");
            labMaxNum.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_CanSellNum");
        }
        #endregion

        #region 模拟右键
        /// <summary>
        /// Opens the buy-side price lock menu with the default entry checked, then relabels its
        /// seven fixed entries according to the direction text currently in labComOrderB.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // State 1 takes the default index from DefaultSellPrice and any other state from
            // DefaultBuyPrice. The value indexes Items directly, so it must lie between 0 and the
            // item count minus one, or the indexer throws ArgumentOutOfRangeException.
            if (State == 1)
            {
                AddCheck(contextMenuStripLock, contextMenuStripLock.Items[IniData.GetInstance().DefaultSellPrice] as ToolStripMenuItem);
            }
            else
            {
                AddCheck(contextMenuStripLock, contextMenuStripLock.Items[IniData.GetInstance().DefaultBuyPrice] as ToolStripMenuItem);
            }
            // The menu opens at offset (0, 21) relative to the lock button. The texts are assigned
            // after Show, so they change while the menu is already open.
            contextMenuStripLock.Show(BtnLockPriceB, 0, 21);
            // For the buy direction, entries 1 to 5 refer to sell levels one to five and entry 6
            // to the upper limit; if the label matches no known text, the previous texts remain.
            if (this.labComOrderB.Text == GlobalPend.M_ResourceManager.GetString("TradeStr_BuyCommodity"))
            {
                contextMenuStripLock.Items[0].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Unlock");
                contextMenuStripLock.Items[1].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockSellOne");
                contextMenuStripLock.Items[2].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockSellTwo");
                contextMenuStripLock.Items[3].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockSellThree");
                contextMenuStripLock.Items[4].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockSellFour");
                contextMenuStripLock.Items[5].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockSellFive");
                contextMenuStripLock.Items[6].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockHarden");

            }
            // For the sell direction, the entries refer to buy levels one to five and to the lower
            // limit.
            if (this.labComOrderB.Text == GlobalPend.M_ResourceManager.GetString("TradeStr_SellCommodity"))
            {
                contextMenuStripLock.Items[0].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Unlock");
                contextMenuStripLock.Items[1].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockBuyOne");
                contextMenuStripLock.Items[2].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockBuyTwo");
                contextMenuStripLock.Items[3].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockBuyThree");
                contextMenuStripLock.Items[4].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockBuyFour");
                contextMenuStripLock.Items[5].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockBuyFive");
                contextMenuStripLock.Items[6].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockLimitDown");
            }
           //预付款
            if (this.labComOrderB.Text == GlobalPend.M_ResourceManager.GetString("TradeStr_BuyCommodityF1"))
            {
                // The prepayment buy text gets the same sell-level entries as ordinary buying.
                contextMenuStripLock.Items[0].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Unlock");
                contextMenuStripLock.Items[1].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockSellOne");
                contextMenuStripLock.Items[2].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockSellTwo");
                contextMenuStripLock.Items[3].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockSellThree");
                contextMenuStripLock.Items[4].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockSellFour");
                contextMenuStripLock.Items[5].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockSellFive");
                contextMenuStripLock.Items[6].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockHarden");

            }
        }

        /// <summary>
        /// Checks the default entry of the buy quantity menu, using the sell default index when
        /// State is 1 and the buy default otherwise.
        /// </summary>
        private void NumCheck()
        {
            if (State == 1)
            {
                AddCheck(contextMenuStripNum, contextMenuStripNum.Items[IniData.GetInstance().DefaultSellCount] as ToolStripMenuItem);

            }
            else
            {
                AddCheck(contextMenuStripNum, contextMenuStripNum.Items[IniData.GetInstance().DefaultBuyCount] as ToolStripMenuItem);
            }
        }
        private void button2_Click(object sender, EventArgs e)
        {
            // Both custom ratio menus are rebuilt from GlobalPend.list before any menu opens, so
            // entries match the current list.
            AddMenuB();
            AddMenuS();
            // In custom-number mode the menu for the current direction is shown here; the B menu
            // below is shown only outside that mode.
            if (CustomNum)
            {
                if (State == 1)
                {
                    contextMenuStripNumS.Show(BtnLockNumB, 1, 21);

                    AddCheck(contextMenuStripNumS, contextMenuStripNumS.Items[IniData.GetInstance().DefaultSellCount] as ToolStripMenuItem);
                }
                else
                {
                    contextMenuStripNum.Show(BtnLockNumB, 1, 21);
                    AddCheck(contextMenuStripNum, contextMenuStripNum.Items[IniData.GetInstance().DefaultBuyCount] as ToolStripMenuItem);
                }
            }

            // Outside custom-number mode, the buy quantity menu opens without any default being
            // checked here.
            if (!CustomNum)
                contextMenuStripNum.Show(BtnLockNumB, 1, 21);
            // Fixed entries 0 to 6 are relabelled on every click; custom ratio entries come after
            // them.
            contextMenuStripNum.Items[0].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Unlock");
            contextMenuStripNum.Items[1].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockNumOne");
            contextMenuStripNum.Items[2].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockNumHalf");
            contextMenuStripNum.Items[3].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockNumThird");
            contextMenuStripNum.Items[4].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockNumQuarter");
            contextMenuStripNum.Items[5].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockNumFifth");
            contextMenuStripNum.Items[6].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockNumSixth");

        }
        #endregion

        /// <summary>
        /// Paints a one-pixel solid border straight onto the control's client area through
        /// CreateGraphics. Nothing keeps it, so the next repaint of the control wipes it, and
        /// drawing in the background colour is how a border is removed. Any exception, such as obj
        /// not being a Control, is swallowed.
        /// </summary>
        private void DrawLabelBorder(object obj, Color color)
        {
            try
            {
                Control control = (Control)obj;
                Graphics g = control.CreateGraphics();
                ControlPaint.DrawBorder(g, control.ClientRectangle, color, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Hover highlight: a red border on entry, painted over with the background colour on
        /// leave.
        /// </summary>
        private void labFiveS_MouseEnter(object sender, EventArgs e)
        {
            DrawLabelBorder(sender, Color.Red);
        }

        private void labFiveS_MouseLeave(object sender, EventArgs e)
        {
            DrawLabelBorder(sender, this.BackColor);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The sell-side price menu always checks the DefaultSellPrice entry, whatever State
            // holds, and labels its entries with buy levels and the lower limit.
            AddCheck(contextMenuStripLockS, contextMenuStripLockS.Items[IniData.GetInstance().DefaultSellPrice] as ToolStripMenuItem);
            contextMenuStripLockS.Show(BtnLockPriceS, 0, 21);
            contextMenuStripLockS.Items[0].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Unlock");
            contextMenuStripLockS.Items[1].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockBuyOne");
            contextMenuStripLockS.Items[2].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockBuyTwo");
            contextMenuStripLockS.Items[3].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockBuyThree");
            contextMenuStripLockS.Items[4].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockBuyFour");
            contextMenuStripLockS.Items[5].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockBuyFive");
            contextMenuStripLockS.Items[6].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockLimitDown");
        }
        private void button4_Click(object sender, EventArgs e)
        {
            // Opens without checking a default. Only the seven fixed entries are relabelled, and
            // custom entries inserted by AddMenuS keep their own text.
            contextMenuStripNumS.Show(BtnLockNumS, 0, 21);//更新 右键按钮位置
            contextMenuStripNumS.Items[0].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Unlock");
            contextMenuStripNumS.Items[1].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockNumOne");
            contextMenuStripNumS.Items[2].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockNumHalf");
            contextMenuStripNumS.Items[3].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockNumThird");
            contextMenuStripNumS.Items[4].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockNumQuarter");
            contextMenuStripNumS.Items[5].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockNumFifth");
            contextMenuStripNumS.Items[6].Text = GlobalPend.M_ResourceManager.GetString("TradeStr_LockNumSixth");
        }
        #region Double F1
        /// <summary>
        /// 方向切换，模拟键盘，可修改
        /// </summary>
        private void labComOrderB_Click(object sender, EventArgs e)
        {
            // Only when DoubleSwith is 0 does a click synthesise a press and release of F2 (label
            // shows the buy text) or F1 (label shows the sell text). The direction change is
            // therefore handled by whatever responds to those keys. Flag 2 of keybd_event is
            // KEYEVENTF_KEYUP.
            if (IniData.GetInstance().DoubleSwith == 0)
            {
                if (labComOrderB.Text == GlobalPend.M_ResourceManager.GetString("TradeStr_BuyCommodity"))
                {
                    keybd_event((byte)Keys.F2, 0, 0, 0); //KeyDown F2
                    keybd_event((byte)Keys.F2, 0, 2, 0); //KeyUp F2
                }
                if (labComOrderB.Text == GlobalPend.M_ResourceManager.GetString("TradeStr_SellCommodity"))
                {
                    keybd_event((byte)Keys.F1, 0, 0, 0); //KeyDown F1
                    keybd_event((byte)Keys.F1, 0, 2, 0); //KeyUp F1
                }
            }

        }


        #endregion

        #region Event Define
        /// <summary>
        /// Parameterless variant that only moves focus to the buy code combo, without the border,
        /// quote and ConnectHQ handling of panel2_Click.
        /// </summary>
        public void Panel2_Click()
        {
            this.cobComCodeB.Focus();
        }
        public void panel2_Click(object sender, EventArgs e)
        {
            // The two flags record which panel is active. The buy panel gets a red border and the
            // sell panel's border is erased.
            isPanelBBorder = true;
            isPanelSBorder = false;
            DrawLabelBorder(sender, Color.Red);
            DrawLabelBorder(panelS, this.BackColor);
            currentCobComCode = this.cobComCodeB.Text;
            RefreshGN(2);
            // An empty code, or a code whose commodity ID yields no CommodityInfo, sets ConnectHQ
            // to false. A known commodity leaves ConnectHQ as it was rather than setting it to
            // true.
            if (this.cobComCodeB.Text == "")
            {
                ConnectHQ = false;
            }
            else
            {
                CommodityInfo CommodityInfo = operationManager.orderOperator.GetCommodityInfo(operationManager.orderOperator.GetCommodityID(this.cobComCodeB.Text));
                if (CommodityInfo == null)
                {
                    ConnectHQ = false;
                }
            }
            this.cobComCodeB.Focus();
        }

        public void Panel6_Click()
        {
            this.CobComCodeS.Focus();
        }
        /// <summary>
        /// Mirror of panel2_Click for the sell panel with a blue border, except that RefreshGN(2)
        /// runs after the ConnectHQ checks instead of before them.
        /// </summary>
        public void panel6_Click(object sender, EventArgs e)
        {
            isPanelBBorder = false;
            isPanelSBorder = true;
            DrawLabelBorder(sender, Color.Blue);
            DrawLabelBorder(panelB, this.BackColor);
            currentCobComCode = this.CobComCodeS.Text;
            if (this.CobComCodeS.Text == "")
            {
                ConnectHQ = false;
            }
            else
            {
                CommodityInfo CommodityInfo = operationManager.orderOperator.GetCommodityInfo(operationManager.orderOperator.GetCommodityID(this.CobComCodeS.Text));
                if (CommodityInfo == null)
                {
                    ConnectHQ = false;
                }
            }
            RefreshGN(2);
            this.CobComCodeS.Focus();
        }
        #endregion

        #region 系统加载
        /// <summary>
        /// 产品设置-----价格锁定 
        /// </summary>

        private void OrderInfo_Load(object sender, EventArgs e)
        {
            //初始化大小锁定
            BtnLockPriceB.Text = null;
            // Every validation and result callback of the order operator (missing commodity, zero
            // or invalid quantity, price error or out of range, order info, pre-order) is routed
            // to this control. A separate R-suffixed set of the same callbacks is registered too.
            operationManager.orderOperator.getDelegateData = new ParseInfo.GetDelegateData(operationManager.selectPreDelegate.QueryPreDelegateInfoLoad);
            operationManager.orderOperator.SetConCommNotExist = new ParseInfo.SetControlCommNotExist(this.SetControlCommNotExist);
            operationManager.orderOperator.SetConNumZero = new ParseInfo.SetControlNumZero(this.SetControlNumZero);
            operationManager.orderOperator.SetConNumError = new ParseInfo.SetControlNumError(this.SetControlNumError);
            operationManager.orderOperator.SetConPriceError = new ParseInfo.SetControlPriceError(this.SetControlPriceError); ;
            operationManager.orderOperator.SetConPriceRegion = new ParseInfo.SetControlPriceRegion(this.SetConPriceRegion);
            operationManager.orderOperator.SetConOrderInfo = new ParseInfo.SetControlOrderInfo(this.SetControlOrderInfo);
            operationManager.orderOperator.SetConOrderPre = new ParseInfo.SetControlOrderPre(this.SetControlOrderPre);
            //撒销
            operationManager.orderOperator.SetConCommNotExistR = new ParseInfo.SetControlCommNotExistR(this.SetControlCommNotExistR);
            operationManager.orderOperator.SetConNumZeroR = new ParseInfo.SetControlNumZeroR(this.SetControlNumZeroR);
            operationManager.orderOperator.SetConNumErrorR = new ParseInfo.SetControlNumErrorR(this.SetControlNumErrorR);
            operationManager.orderOperator.SetConPriceRegionR = new ParseInfo.SetControlPriceRegionR(this.SetConPriceRegionR);
            operationManager.orderOperator.SetConPriceErrorR = new ParseInfo.SetControlPriceErrorR(this.SetControlPriceErrorR);
            operationManager.orderOperator.SetConOrderInfoR = new ParseInfo.SetControlOrderInfoR(this.SetControlOrderInfoR);

            // SetFundsInfo is a delegate target for Invoke in GetFundsInfo, so it must be assigned
            // before the operator can deliver fund data.
            SetOrderInfos = new SetOrderInfo(SetOrdInfo);
            operationManager.orderOperator.getFundData = new ParseInfo.GetFundData(this.GetFundsInfo);
            SetFundsInfo = new SetFundInfo(this.SetOrderFundInfo);
            operationManager.orderOperator.setOrderInfo = new ParseInfo.SetOrderInfo(this.SetOrderData);
            // Both combos are filled before currentCobComCode is read from the buy combo.
            CobComCodeLoad(cobComCodeB, cobComNameB);
            CobComCodeLoad(CobComCodeS, cobComNameS);
            currentCobComCode = this.cobComCodeB.Text;

            timerRefreshHQ.Enabled = true;     //开始刷行情定时器
            timerRefreshHQ.Start();
            this.Focus();

            //加载锁定大宗持仓比率配置文件信息
            GetList();
            // AddMenuB and AddMenuS read GlobalPend.list, so they must run after GetList has
            // filled it.
            AddMenuB();  //添加自定义菜单项目
            AddMenuS(); //

            //设置锁定控件图片
            SetLockControl();
            isFirstLogon = false;
            operationManager.SetHQTrading = GlobalPend.HTConfig["SetHQTrading"].ToString();
            // A SetHQTrading value of "3" cuts the depth display to three levels: SetLable hides
            // rows four and five and SetLock hides their lock menu entries.
            if (operationManager.SetHQTrading == "3")
            {
                SetLable();
                SetLock();
            }

            // label1 is stretched to the control's full height once loading is done.
            label1.Height = this.Height;

        }
        /// <summary>
        /// Hides levels four and five on both sides and closes the gap. Sell-side rows move up
        /// (level three by 30 pixels, level two by 15) and buy-side rows move down by the same
        /// amounts. Each call shifts the rows again, so it is meant to run once.
        /// </summary>
        private void SetLable()
        {
            lbFourS.Visible = false;
            labFourPriceS.Visible = false;
            labFourRatioS.Visible = false;
            labFourNumS.Visible = false;
            labFiveNumS.Visible = false;
            labFiveRatioS.Visible = false;
            labFivePriceS.Visible = false;
            lbFiveS.Visible = false;

            lbFourB.Visible = false;
            labFourPriceB.Visible = false;
            labFourRatioB.Visible = false;
            labFourNumB.Visible = false;
            labFiveNumB.Visible = false;
            labFiveRatioB.Visible = false;
            labFivePriceB.Visible = false;
            lbFiveB.Visible = false;
            //将第三档往上调 30  将第二档往上调 15
            lbThreeS.Top -= 30;
            labThreePriceS.Top -= 30;
            labThreeRatioS.Top -= 30;
            labThreeNumS.Top -= 30;

            lbTwoS.Top -= 15;
            labTwoPriceS.Top -= 15;
            labTwoRatioS.Top -= 15;
            labTwoNumS.Top -= 15;
            //买
            lbThreeB.Top += 30;
            labThreePriceB.Top += 30;
            labThreeRatioB.Top += 30;
            labThreeNumB.Top += 30;

            lbTwoB.Top += 15;
            labTwoPriceB.Top += 15;
            labTwoRatioB.Top += 15;
            labTwoNumB.Top += 15;

        }
        /// <summary>
        /// Hides the four lock menu items named for levels four and five on the buy and sell sides.
        /// </summary>
        public void SetLock()
        {
            TsmFour.Visible = false;
            TsmFiveS.Visible = false;
            TsmFourS.Visible = false;
            TsmFive.Visible = false;

        }

        //设置下拉框中的商品和价格
        private void SetOrderData(Hashtable htOrderInfo)
        {
            // With more than one entry, selectItem and Num must be present and Price is optional.
            // With a single entry, only isTwoWay is read and the chosen side is reset with an
            // error message.
            if (htOrderInfo.Count > 1)
            {
                // isTwoWay equal to "true" targets the sell controls; any other value targets the
                // buy controls.
                if (htOrderInfo["isTwoWay"].ToString() == "true")
                {
                    CobComCodeS.Text = htOrderInfo["selectItem"].ToString();
                    // A null Price leaves the current price untouched. decimal.Parse throws on
                    // non-numeric text, and NumericUpDown.Value throws ArgumentOutOfRangeException
                    // outside Minimum to Maximum.
                    if (htOrderInfo["Price"] != null)
                    {
                        NudPriceS.Value = decimal.Parse(htOrderInfo["Price"].ToString());
                    }
                    NudNumS.Value = decimal.Parse(htOrderInfo["Num"].ToString());
                }
                else
                {
                    cobComCodeB.Text = htOrderInfo["selectItem"].ToString();
                    if (htOrderInfo["Price"] != null)
                    {
                        NudPriceB.Value = decimal.Parse(htOrderInfo["Price"].ToString());
                    }
                    NudNumB.Value = decimal.Parse(htOrderInfo["Num"].ToString());
                }

            }
            else
            {
                if (htOrderInfo["isTwoWay"].ToString() == "true")
                {
                    // SelectedIndex -1 clears the selection. Price and quantity return to 0, then
                    // the status strip reports that the commodity is not in the dropdown and must
                    // be added in settings.
                    CobComCodeS.SelectedIndex = -1;
                    NudPriceS.Value = 0;
                    NudNumS.Value = 0;
                    setStatusStrip.Invoke("商品下拉框中不存在该商品，请在设置中添加！", GlobalPend.ErrorColor, true);
                }
                else
                {
                    cobComCodeB.SelectedIndex = -1;
                    NudPriceB.Value = 0;
                    NudNumB.Value = 0;
                    setStatusStrip.Invoke("商品下拉框中不存在该商品，请在设置中添加！", GlobalPend.ErrorColor, true);
                }
            }
        }

        private void GetFundsInfo(Hashtable htFundInfo)
        {
            // Invoke runs SetOrderFundInfo on the control's thread and waits for it, so the
            // operator may call this from another thread.
            this.Invoke(SetFundsInfo, new object[] { htFundInfo });
        }
        private void SetOrderFundInfo(Hashtable htFundInfo)
        {
            // N2 gives group separators and two decimals, e.g. 12345.6 shows as 12,345.60 under an
            // English culture. A missing key formats as empty text.
            lbEnableUseFunds.Text = string.Format("{0:N2}", htFundInfo["UsableFund"]); ;
            lbEnableFunds.Text = string.Format("{0:N2}", htFundInfo["DesirableFund"]); ;
            lbHoldFunds.Text = string.Format("{0:N2}", htFundInfo["MarketValue"]); ;
            lbSumFunds.Text = string.Format("{0:N2}", htFundInfo["SumValue"]); ;
        }
        //动态实现本地化
        private void SetLockControl()
        {
            // All four lock buttons get the same lock image, background RGB 236,233,216, a
            // one-pixel flat border, and RotateBackImage on both mouse down and mouse up. Handlers
            // are attached with +=, so each call adds them again.
            BtnLockPriceB.BackgroundImage = (Image)(GlobalPend.M_ResourceManager.GetObject("TradeImg_Lock"));
            BtnLockPriceB.BackColor = Color.FromArgb(236, 233, 216);
            BtnLockPriceB.FlatAppearance.BorderSize = 1;
            BtnLockPriceB.MouseDown += new MouseEventHandler(RotateBackImage);
            BtnLockPriceB.MouseUp += new MouseEventHandler(RotateBackImage);

            BtnLockNumB.BackgroundImage = (Image)(GlobalPend.M_ResourceManager.GetObject("TradeImg_Lock"));
            BtnLockNumB.BackColor = Color.FromArgb(236, 233, 216);
            BtnLockNumB.FlatAppearance.BorderSize = 1;
            BtnLockNumB.MouseDown += new MouseEventHandler(RotateBackImage);
            BtnLockNumB.MouseUp += new MouseEventHandler(RotateBackImage);

            BtnLockPriceS.BackgroundImage = (Image)(GlobalPend.M_ResourceManager.GetObject("TradeImg_Lock"));
            BtnLockPriceS.BackColor = Color.FromArgb(236, 233, 216);
            BtnLockPriceS.FlatAppearance.BorderSize = 1;
            BtnLockPriceS.MouseDown += new MouseEventHandler(RotateBackImage);
            BtnLockPriceS.MouseUp += new MouseEventHandler(RotateBackImage);

            BtnLockNumS.BackgroundImage = (Image)(GlobalPend.M_ResourceManager.GetObject("TradeImg_Lock"));
            BtnLockNumS.BackColor = Color.FromArgb(236, 233, 216);
            BtnLockNumS.FlatAppearance.BorderSize = 1;
            BtnLockNumS.MouseDown += new MouseEventHandler(RotateBackImage);
            BtnLockNumS.MouseUp += new MouseEventHandler(RotateBackImage);

        }
        //读取大宗持仓比率xml信息
        private void GetList()
        {
            XmlDocument myxmldoc = new XmlDocument();
            // A null XmlResolver stops external resources from being resolved during Load.
            myxmldoc.XmlResolver = null;
            String MyXmlFilePath = GlobalPend.ConfigPath + "ISSUE_Custom.xml";
            // Load throws if the file is missing or malformed, and nothing here catches it, so
            // OrderInfo_Load stops at this point in that case.
            myxmldoc.Load(MyXmlFilePath);
            XmlNodeList list = myxmldoc.GetElementsByTagName("Position");
            // The list is cleared first, so reloading replaces entries instead of appending to
            // them.
            GlobalPend.list.Clear();
            foreach (XmlNode node in list)
            {
                // Each Position becomes "Name Rate/Ratew", e.g. PositionName Half, PositionRate 1
                // and PositionRatew 2 give "Half 1/2". Later code splits on spaces and the slash,
                // so names must not contain a space. A Position missing any of the three children
                // throws NullReferenceException.
                GlobalPend.list.Add(node.SelectSingleNode("PositionName").InnerText + " " + node.SelectSingleNode("PositionRate").InnerText + "/" + node.SelectSingleNode("PositionRatew").InnerText);
            }
        }

        #endregion
        #region 添加锁定右键信息
        //添加自定义菜单信息
        private void AddMenuS()
        {
            // Items inserted last time are tracked in ListItemS and removed first, so repeated
            // calls do not duplicate entries.
            for (int i = 0; i < ListItemS.Count; i++)
            {
                contextMenuStripNumS.Items.Remove(ListItemS[i]);
            }
            ListItemS.Clear();
            for (int i = 0; i < GlobalPend.list.Count; i++)
            {
                string p = GlobalPend.list[i].Split(' ')[0];
                ToolStripMenuItem str = new ToolStripMenuItem();
                str.Name = p;
                // E.g. "Half 1/2" is shown as "Half  (1/2)". Name keeps only the position name,
                // which the click handler compares against.
                str.Text = GlobalPend.list[i].Split(' ')[0] + "  (" + GlobalPend.list[i].Split(' ')[1] + ")";
                // Custom items start at index 7, right after fixed entries 0 to 6, so list entry i
                // sits at 7 + i; the third entry goes to index 9.
                contextMenuStripNumS.Items.Insert(7 + i, str);
                ListItemS.Add(str);
            }
        }
        #endregion
        #region 锁定计算数量
        //锁定计算数量
        private void contextMenuStripNumS_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Fires for every item, fixed ones included; only an item whose name equals a list
            // entry's name has any effect. If names repeat, each match runs and the last one sets
            // the value.
            string str = e.ClickedItem.Name;
            for (int i = 0; i < GlobalPend.list.Count; i++)
            {
                if (str == GlobalPend.list[i].Split(' ')[0])
                {
                    // Example: "Half 1/2" with maxNumberR 300 gives rate 1 and rates 2, so the
                    // quantity becomes 300 * 1 / 2 = 150. A rates of 0 yields infinity, and the
                    // decimal cast then throws OverflowException.
                    double rate = double.Parse(GlobalPend.list[i].Split(' ')[1].Split('/')[0]);
                    double rates = double.Parse(GlobalPend.list[i].Split(' ')[1].Split('/')[1]);
                    NudNumS.Value = (decimal)(maxNumberR * rate / rates);
                    // Disabling the box keeps the computed quantity fixed until other code enables
                    // it again.
                    NudNumS.Enabled = false;
                    // The item at 7 + i is the one AddMenuS inserted for list entry i, which holds
                    // as long as the menu was rebuilt from the current list.
                    AddCheck(contextMenuStripNumS, (ToolStripMenuItem)contextMenuStripNumS.Items[7 + i]);

                }
            }

        }
        #endregion
    }
}
