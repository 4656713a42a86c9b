/*
 * Handles the order-entry control's menu buttons, side panels, loading and callbacks that fill in
 * prices, quantities and funds. Loading points the order operator's callback delegates at this
 * control's setters, fills both code combo boxes and starts the quote refresh timer. It then
 * builds the quantity menus from the position list read from ISSUE_Custom.xml, so that list must
 * be loaded before AddMenuB and AddMenuS run. In both lock menus items 0 to 6 are fixed choices
 * and position entries are inserted from index 7, and the default indexes stored in IniData point
 * at these same positions. Clicking a panel sets isPanelBBorder/isPanelSBorder and
 * currentCobComCode to mark the active trade direction, and fund data from the operator is moved
 * onto the UI thread with Invoke before the labels are set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Operator.OrderOperate;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;
using TradeInterface.Zenvovel.ISSUE.DataVO;



namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 下单界面
    /// 把交易下单合为一个控件
    /// </summary>
    public partial class OrderInfo : UserControl
    {
        /// <summary>
        /// 买品种显示数量下拉框按钮
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void button2_Click(object sender, EventArgs e)
        {

            // When CustomNum is set, the stored default count index chooses which item of
            // contextMenuStripNum AddCheck marks: State 1 reads DefaultSellCount and any other
            // State reads DefaultBuyCount. conMenStripNum_ItemClicked clears CustomNum and writes
            // these indexes.
            if (CustomNum == true)
            {
                if (State == 1)
                {
                    contextMenuStripNumS.Show(BtnLockNumB, 0, 21);
                    AddCheck(contextMenuStripNum, contextMenuStripNum.Items[IniData.GetInstance().DefaultSellCount] as ToolStripMenuItem);
                }
                else
                {
                    contextMenuStripNum.Show(BtnLockNumB, 0, 21);
                    AddCheck(contextMenuStripNum, contextMenuStripNum.Items[IniData.GetInstance().DefaultBuyCount] as ToolStripMenuItem);
                }
            }
            // Item texts are reloaded from the resource manager on every open, so the seven fixed
            // entries follow the current language. Their order (unlock, whole, half, third,
            // quarter, fifth, sixth) matches the divisors DefaultNumber applies for stored indexes
            // 0 to 6.
            contextMenuStripNum.Show(BtnLockNumB, 0, 21);
            contextMenuStripNum.Items[0].Text = Global.M_ResourceManager.GetString("TradeStr_Unlock");
            contextMenuStripNum.Items[1].Text = Global.M_ResourceManager.GetString("TradeStr_LockNumOne");
            contextMenuStripNum.Items[2].Text = Global.M_ResourceManager.GetString("TradeStr_LockNumHalf");
            contextMenuStripNum.Items[3].Text = Global.M_ResourceManager.GetString("TradeStr_LockNumThird");
            contextMenuStripNum.Items[4].Text = Global.M_ResourceManager.GetString("TradeStr_LockNumQuarter");
            contextMenuStripNum.Items[5].Text = Global.M_ResourceManager.GetString("TradeStr_LockNumFifth");
            contextMenuStripNum.Items[6].Text = Global.M_ResourceManager.GetString("TradeStr_LockNumSixth");
            
        }
        /// <summary>
        /// Draws a one-pixel solid border straight onto the control's surface through
        /// CreateGraphics, so the border is not part of the control's own painting and disappears
        /// on its next repaint. Any exception, such as obj not being a Control, is caught and
        /// ignored, and then no border is drawn.
        /// </summary>
        void DrawLabelBorder(object obj, Color color)
        {
            try
            {
                Control c = (Control)obj;
                Graphics cg = c.CreateGraphics();
                ControlPaint.DrawBorder(cg, c.ClientRectangle, color, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }
        void labFiveS_MouseEnter(object sender, EventArgs e)
        {
            DrawLabelBorder(sender, Color.Red);
        }
        void labFiveS_MouseLeave(object sender, EventArgs e)
        {
            // Redrawing in the control's own back color hides the red hover border drawn on
            // MouseEnter.
            DrawLabelBorder(sender, this.BackColor);
        }
        /// <summary>
        /// 卖品种显示价格下拉框按钮
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void button3_Click(object sender, EventArgs e)
        {
            // The stored default price index selects which item gets the check mark before the
            // menu opens below the button, and an index outside the item range makes Items[]
            // throw. Items 1 to 5 pick the first to fifth price level and item 6 the limit-down
            // price, the same order DefaultSellPrice uses.
            AddCheck(contextMenuStripLockS, contextMenuStripLockS.Items[IniData.GetInstance().DefaultSellPrice] as ToolStripMenuItem);
            contextMenuStripLockS.Show(BtnLockPriceS, 0, 21);
            contextMenuStripLockS.Items[0].Text = Global.M_ResourceManager.GetString("TradeStr_Unlock");
            contextMenuStripLockS.Items[1].Text = Global.M_ResourceManager.GetString("TradeStr_LockBuyOne");
            contextMenuStripLockS.Items[2].Text = Global.M_ResourceManager.GetString("TradeStr_LockBuyTwo");
            contextMenuStripLockS.Items[3].Text = Global.M_ResourceManager.GetString("TradeStr_LockBuyThree");
            contextMenuStripLockS.Items[4].Text = Global.M_ResourceManager.GetString("TradeStr_LockBuyFour");
            contextMenuStripLockS.Items[5].Text = Global.M_ResourceManager.GetString("TradeStr_LockBuyFive");
            contextMenuStripLockS.Items[6].Text = Global.M_ResourceManager.GetString("TradeStr_LockLimitDown");

        }

        /// <summary>
        /// 卖品种显示数量下拉框按钮
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="eventargs"/> instance containing the event data.</param>
        private void button4_Click(object sender, EventArgs e)
        {
            // No default item is checked here; only the seven fixed texts are refreshed, while
            // position items inserted from index 7 by AddMenuS keep their own text.
            contextMenuStripNumS.Show(BtnLockNumS, 0, 21);
            contextMenuStripNumS.Items[0].Text = Global.M_ResourceManager.GetString("TradeStr_Unlock");
            contextMenuStripNumS.Items[1].Text = Global.M_ResourceManager.GetString("TradeStr_LockNumOne");
            contextMenuStripNumS.Items[2].Text = Global.M_ResourceManager.GetString("TradeStr_LockNumHalf");
            contextMenuStripNumS.Items[3].Text = Global.M_ResourceManager.GetString("TradeStr_LockNumThird");
            contextMenuStripNumS.Items[4].Text = Global.M_ResourceManager.GetString("TradeStr_LockNumQuarter");
            contextMenuStripNumS.Items[5].Text = Global.M_ResourceManager.GetString("TradeStr_LockNumFifth");
            contextMenuStripNumS.Items[6].Text = Global.M_ResourceManager.GetString("TradeStr_LockNumSixth");
        }

        /// <summary>
        /// 买品种显示按钮（按F9/F10切换激活下单界面）
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="eventargs"/> instance containing the event data.</param>
        private void labComOrderB_Click(object sender, EventArgs e)
        {
            // Acts only when DoubleSwith is 0. The label's current localized text decides which
            // key code is sent, as a press (flags 0) followed by a release (flags 2) through
            // keybd_event.
            if (IniData.GetInstance().DoubleSwith == 0)
            {
                if (labComOrderB.Text == Global.M_ResourceManager.GetString("TradeStr_BuyCommodity"))
                {
                    keybd_event(113, 0, 0, 0);
                    keybd_event(113, 0, 2, 0);
                }
                if (labComOrderB.Text == Global.M_ResourceManager.GetString("TradeStr_SellCommodity"))
                {
                    keybd_event(112, 0, 0, 0);
                    keybd_event(112, 0, 2, 0);
                }
            }
        }
        /// <summary>
        /// Only moves focus to the buy code box, without the border, direction and quote updates
        /// that panel2_Click performs.
        /// </summary>
        public void Panel2_Click()
        {
            cobComCodeB.Focus();
        }
        /// <summary>
        /// 设置买下单界面画板的边框颜色（这样和卖下单界面区分并选择交易方向）
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="eventargs"/> instance containing the event data.</param>
        public void panel2_Click(object sender, EventArgs e)
        {
            // These two flags record which side is active, and after either panel click exactly
            // one of them is true.
            isPanelBBorder = true;
            isPanelSBorder = false;

            // sender is expected to be the buy panel; the sell panel's border is painted over in
            // the back color so only one side looks selected.
            DrawLabelBorder(sender, Color.Red);
            DrawLabelBorder(panelS, this.BackColor);
            
            // currentCobComCode follows the buy code box. An empty code, or a code for which the
            // operator finds no CommodityInfo, sets ConnectHQ to false; a valid code leaves
            // ConnectHQ as it was, since nothing here sets it true.
            currentCobComCode = cobComCodeB.Text;
            RefreshGN();
            if (cobComCodeB.Text == "")
            {
                ConnectHQ = false;
            }
            else
            {
                CommodityInfo ci = operationManager.orderOperator.GetCommodityInfo(operationManager.orderOperator.GetCommodityID(cobComCodeB.Text));
                if (ci == null)
                {
                    ConnectHQ = false;
                }
            }
            // Re-runs the buy code box's selection handler with a null sender and null args, so
            // that handler must not depend on either.
            cobComCodeB_SelectedIndexChanged(null, null);

            cobComCodeB.Focus();
        }
        public void Panel6_Click()
        {
            CobComCodeS.Focus();
        }
        /// <summary>
        /// 设置卖下单界面画板的边框颜色（这样和买下单界面区分并选择交易方向）
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="eventargs"/> instance containing the event data.</param>
        public void panel6_Click(object sender, EventArgs e)
        {
            // Sell-side counterpart of panel2_Click with a blue border; here RefreshGN runs after
            // the selection handler instead of before the commodity check.
            isPanelBBorder = false;
            isPanelSBorder = true;
            DrawLabelBorder(sender, Color.Blue);
            DrawLabelBorder(panelB, this.BackColor);
            currentCobComCode = CobComCodeS.Text;
            if (CobComCodeS.Text == "")
            {
                ConnectHQ = false;
            }
            else
            {
                // As on the buy side, ConnectHQ is only ever cleared here: an empty sell code, or
                // one with no CommodityInfo, sets it to false.
                CommodityInfo ci = operationManager.orderOperator.GetCommodityInfo(operationManager.orderOperator.GetCommodityID(CobComCodeS.Text));
                if (ci == null)
                {
                    ConnectHQ = false;
                }
            }
            cobComCodeB_SelectedIndexChanged(null, null);
            RefreshGN();
            CobComCodeS.Focus();
        }

        /// <summary>
        /// 下单界面上的自选按钮加载界面
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="eventargs"/> instance containing the event data.</param>
        private void OrderInfo_Load(object sender, EventArgs e)
        {
            // Clears the price lock button's text so only the lock image set later by
            // SetLockControl shows.
            BtnLockPriceB.Text = null;
            // Each assignment replaces one of the operator's callbacks with a method of this
            // control, so the operator's error and order-info reports land in this control's
            // setters. The R-suffixed group is wired the same way, and any later assignment
            // elsewhere would redirect these reports.
            operationManager.orderOperator.getDelegateData = new GetDelegateData(operationManager.selectPreDelegate.QueryPreDelegateInfoLoad);      //绑定预埋单事件
            operationManager.orderOperator.SetConCommNotExist = new SetControlCommNotExist(this.SetControlCommNotExist);
            operationManager.orderOperator.SetConNumZero = new SetControlNumZero(this.SetControlNumZero);
            operationManager.orderOperator.SetConNumError = new SetControlNumError(this.SetControlNumError);
            operationManager.orderOperator.SetConPriceError = new SetControlPriceError(this.SetControlPriceError);
            operationManager.orderOperator.SetConOrderInfo = new SetControlOrderInfo(this.SetControlOrderInfo);
            operationManager.orderOperator.SetConOrderPre = new SetControlOrderPre(this.SetControlOrderPre);

            operationManager.orderOperator.SetConCommNotExistR = new SetControlCommNotExistR(this.SetControlCommNotExistR);
            operationManager.orderOperator.SetConNumZeroR = new SetControlNumZeroR(this.SetControlNumZeroR);
            operationManager.orderOperator.SetConNumErrorR = new SetControlNumErrorR(this.SetControlNumErrorR);
            operationManager.orderOperator.SetConPriceErrorR = new SetControlPriceErrorR(this.SetControlPriceErrorR);
            operationManager.orderOperator.SetConOrderInfoR = new SetControlOrderInfoR(this.SetControlOrderInfoR);

            // SetOrderInfos and SetFundsInfo are held as delegate fields so they can be passed to
            // Invoke; GetFundsInfo is the operator's entry point and forwards to SetOrderFundInfo.
            SetOrderInfos = new SetOrderInfo(SetOrdInfo);
            operationManager.orderOperator.getFundData = new GetFundData(GetFundsInfo);
            SetFundsInfo = new SetFundInfo(SetOrderFundInfo);

            operationManager.orderOperator.setOrderInfo = new TradeClientApp.Zenvovel.ISSUE.Operator.OrderOperate.SetOrderInfo(SetOrderData);

            // Both code boxes are filled before currentCobComCode is read, so the buy box's text
            // is already set when it is copied.
            this.CobComCodeLoad(this.cobComCodeB, this.cobComNameB);
            this.CobComCodeLoad(this.CobComCodeS, this.cobComNameS);
            currentCobComCode = cobComCodeB.Text;
            // The quote refresh timer starts here and keeps running after loading ends.
            timerRefreshHQ.Enabled = true;
            timerRefreshHQ.Start();
            Focus();
            // GetList fills Global.list, which AddMenuB and AddMenuS read, so it has to run first.
            // SetLockControl subscribes mouse handlers, and isFirstLogon is cleared only once all
            // of this setup has finished.
            GetList();
            AddMenuB();
            AddMenuS();
            SetLockControl();
            isFirstLogon = false;
        }

        /// <summary>
        /// 设置下单界面
        /// </summary>
        /// <param name="htOrderInfo"></param>
        private void SetOrderData(Hashtable htOrderInfo)
        {
            // A table with more than one entry carries selectItem, Num and an optional Price to
            // copy into the form; a one-entry table means the item is not in the combo box, and
            // that side is cleared with a status message. isTwoWay must be present in both cases,
            // or ToString on null throws; "true" routes to the sell controls, any other value to
            // the buy controls.
            if (htOrderInfo.Count > 1)
            {
                if (htOrderInfo["isTwoWay"].ToString() == "true")
                {
                    CobComCodeS.Text = htOrderInfo["selectItem"].ToString();
                    if (htOrderInfo["Price"] != null)
                    {
                        // A missing Price leaves the current price in place, but Num is parsed
                        // unconditionally, so a missing or non-numeric Num throws.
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
                    // Resets the sell side to no selection with zero price and quantity before
                    // reporting the error in the status strip.
                    CobComCodeS.SelectedIndex = -1;
                    NudPriceS.Value = 0;
                    NudNumS.Value = 0;
                    setStatusStrip("藏品下拉框中不存在该藏品，请在设置中添加！", Global.ErrorColor, true);
                }
                else
                {
                    // Same reset for the buy side when isTwoWay is not "true".
                    cobComCodeB.SelectedIndex = -1;
                    NudPriceB.Value = 0;
                    NudNumB.Value = 0;
                    setStatusStrip("藏品下拉框中不存在该藏品，请在设置中添加！", Global.ErrorColor, true);
                }
            }

        }

        private void GetFundsInfo(Hashtable htFundInfo)
        {
            // Invoke runs SetOrderFundInfo on the thread that owns this control and blocks the
            // caller until it finishes; it throws if the control's handle has not been created
            // yet.
            Invoke(SetFundsInfo, htFundInfo);
        }

        /// <summary>
        /// 设置下单界面资金
        /// </summary>
        /// <param name="htFundInfo"></param>
        private void SetOrderFundInfo(Hashtable htFundInfo)
        {
            // The F format gives fixed-point text with the current culture's default decimal
            // digits, and a missing key formats as an empty string. Example: UsableFund 1234.5
            // shows as 1234.50 where the default is two digits.
            lbEnableUseFunds.Text = string.Format("{0:F}", htFundInfo["UsableFund"]);   //可用资金
            lbEnableFunds.Text = string.Format("{0:F}", htFundInfo["DesirableFund"]);     //可取资金
            lbHoldFunds.Text = string.Format("{0:F}", htFundInfo["MarketValue"]);       //持仓市值
            lbSumFunds.Text = string.Format("{0:F}", htFundInfo["SumValue"]);           //总资产
        }

        /// <summary>
        /// 初始化锁定功能
        /// </summary>
        private void SetLockControl()
        {
            // Each lock button gets the same image, back color and border. Its MouseDown and
            // MouseUp both call RotateBackImage, so the image flips on press and flips back on
            // release; calling this method again would subscribe the handlers a second time.
            BtnLockPriceB.BackgroundImage = (Image)Global.M_ResourceManager.GetObject("TradeImg_Lock");
            BtnLockPriceB.BackColor = Color.FromArgb(236, 233, 216);
            BtnLockPriceB.FlatAppearance.BorderSize = 1;
            BtnLockPriceB.MouseDown += new MouseEventHandler(RotateBackImage);
            BtnLockPriceB.MouseUp += new MouseEventHandler(RotateBackImage);

            BtnLockNumB.BackgroundImage = (Image)Global.M_ResourceManager.GetObject("TradeImg_Lock");
            BtnLockNumB.BackColor = Color.FromArgb(236, 233, 216);
            BtnLockNumB.FlatAppearance.BorderSize = 1;
            BtnLockNumB.MouseDown += new MouseEventHandler(RotateBackImage);
            BtnLockNumB.MouseUp += new MouseEventHandler(RotateBackImage);

            BtnLockPriceS.BackgroundImage = (Image)Global.M_ResourceManager.GetObject("TradeImg_Lock");
            BtnLockPriceS.BackColor = Color.FromArgb(236, 233, 216);
            BtnLockPriceS.FlatAppearance.BorderSize = 1;
            BtnLockPriceS.MouseDown += new MouseEventHandler(RotateBackImage);
            BtnLockPriceS.MouseUp += new MouseEventHandler(RotateBackImage);

            BtnLockNumS.BackgroundImage = (Image)Global.M_ResourceManager.GetObject("TradeImg_Lock");
            BtnLockNumS.BackColor = Color.FromArgb(236, 233, 216);
            BtnLockNumS.FlatAppearance.BorderSize = 1;
            BtnLockNumS.MouseDown += new MouseEventHandler(RotateBackImage);
            BtnLockNumS.MouseUp += new MouseEventHandler(RotateBackImage);
        }

        /// <summary>
        /// 读取XML文件，获得头寸列表
        /// </summary>
        private void GetList()
        {
            // A null XmlResolver stops the document from resolving external resources while
            // loading. Load throws if the file is missing or malformed.
            XmlDocument XDoc = new XmlDocument();
            XDoc.XmlResolver = null;
            string cutompath = Global.ConfigPath + "ISSUE_Custom.xml";
            XDoc.Load(cutompath);
            XmlNodeList xnl = XDoc.GetElementsByTagName("Position");
            // Global.list is cleared first so a reload replaces the entries. Each Position becomes
            // "Name Rate/Ratew", for example PositionName Half, PositionRate 1 and PositionRatew 2
            // give "Half 1/2". A missing child element throws, and a name containing a space would
            // break the later Split(' ') parsing.
            Global.list.Clear();
            foreach (XmlNode node in xnl)
            {
                Global.list.Add(node.SelectSingleNode("PositionName").InnerText + " " + node.SelectSingleNode("PositionRate").InnerText + "/" + node.SelectSingleNode("PositionRatew").InnerText);
            }
        }

        /// <summary>
        /// 加载资金量分配菜单（卖系统）
        /// </summary>
        private void AddMenuS()
        {

            // Items added on an earlier call, tracked in ListItemS, are removed first so a rebuild
            // doesn't duplicate them; the seven fixed items stay.
            for (int i = 0; i < ListItemS.Count; i++)
            {
                contextMenuStripNumS.Items.Remove(ListItemS[i]);
            }
            ListItemS.Clear();
            for (int i = 0; i < Global.list.Count; i++)
            {

                // Position i is inserted at index 7 + i, right after the fixed items, with text
                // such as "Half  (1/2)"; contextMenuStripNumS_ItemClicked relies on the same 7 + i
                // mapping to check the clicked item.
                string name = Global.list[i].Split(' ')[0];
                ToolStripMenuItem n = new ToolStripMenuItem();
                n.Name = name;
                n.Text = Global.list[i].Split(' ')[0] + "  (" + Global.list[i].Split(' ')[1] + ")";
                contextMenuStripNumS.Items.Insert(7 + i, n);
                ListItemS.Add(n);
                contextMenuStripNumS.ItemClicked += new ToolStripItemClickedEventHandler(contextMenuStripNumS_ItemClicked);
            }
        }

        /// <summary>
        /// 取数量和金额值（卖系统）
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ToolStripItemClickedEventArgs"/> instance containing the event data.</param>
        void contextMenuStripNumS_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only items whose Name matches a position name act; the quantity becomes maxNumberR
            // times the rate fraction and the field is locked. Example: maxNumberR 600 and entry
            // "Half 1/2" give 600 * 1 / 2 = 300. A zero denominator gives an infinite double, and
            // the decimal cast then throws.
            string name = e.ClickedItem.Name;
            for (int i = 0; i < Global.list.Count; i++)
            {
                if (name == Global.list[i].Split(' ')[0])
                {
                    double x = double.Parse(Global.list[i].Split(' ')[1].Split('/')[0]);
                    double y = double.Parse(Global.list[i].Split(' ')[1].Split('/')[1]);
                    NudNumS.Value = (decimal)(maxNumberR * x / y);
                    NudNumS.Enabled = false;
                    AddCheck(contextMenuStripNumS, contextMenuStripNumS.Items[7 + i] as ToolStripMenuItem);
                }
            }
        }

        /// <summary>
        /// 加载资金量分配菜单（买系统）
        /// </summary>
        private void AddMenuB()
        {

            // Same rebuild as AddMenuS but for the buy menu, tracked in ListItem.
            for (int i = 0; i < ListItem.Count; i++)
            {
                contextMenuStripNum.Items.Remove(ListItem[i]);
            }
            ListItem.Clear();
            for (int i = 0; i < Global.list.Count; i++)
            {

                string name = Global.list[i].Split(' ')[0];
                ToolStripMenuItem n = new ToolStripMenuItem();
                n.Name = name;
                n.Text = Global.list[i].Split(' ')[0] + "  (" + Global.list[i].Split(' ')[1] + ")";
                contextMenuStripNum.Items.Insert(7 + i, n);
                ListItem.Add(n);
                contextMenuStripNum.ItemClicked += new ToolStripItemClickedEventHandler(conMenStripNum_ItemClicked);
            }
        }

        /// <summary>
        /// 取数量和金额值（买系统）
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ToolStripItemClickedEventArgs"/> instance containing the event data.</param>
        void conMenStripNum_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Clearing CustomNum makes button2_Click check the stored default item the next time
            // the menu opens. NudNumB_Enter runs before the value is set; the quantity then
            // becomes maxNumberL times the fraction, for example 900 * 1 / 3 = 300, and the field
            // is locked.
            string name = e.ClickedItem.Name;
            for (int i = 0; i < Global.list.Count; i++)
            {
                if (name == Global.list[i].Split(' ')[0])
                {
                    CustomNum = false;
                    double x = double.Parse(Global.list[i].Split(' ')[1].Split('/')[0]);
                    double y = double.Parse(Global.list[i].Split(' ')[1].Split('/')[1]);
                    NudNumB_Enter(null, null);
                    NudNumB.Value = (decimal)(maxNumberL * x / y);
                    NudNumB.Enabled = false;
                    // The chosen index 7 + i is saved as the default for the current direction:
                    // State 0 or 3 writes DefaultBuyCount, State 1 writes DefaultSellCount, and
                    // any other state saves nothing.
                    if (State == 0 || State == 3)
                    {
                        IniData.GetInstance().DefaultBuyCount = 7 + i;
                    }
                    else if (State == 1)
                    {
                        IniData.GetInstance().DefaultSellCount = 7 + i;
                    }
                    AddCheck(contextMenuStripNum, contextMenuStripNum.Items[7 + i] as ToolStripMenuItem);
                }
            }
        }

        /// <summary>
        /// 放大图标（已经是设计器上锁定按钮）
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void RotateBackImage(object sender, MouseEventArgs e)
        {
            // The cast uses as, so a sender that isn't a Button gives null and the next line
            // throws. Rotate180FlipX applied twice restores the original image, which the paired
            // MouseDown/MouseUp subscription relies on.
            Control c = sender as Button;
            c.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
        }

        /// <summary>
        /// 买系统默认价格
        /// </summary>
        private void DefaultSellPrice()
        {
            // Stored index 1 to 5 copies the first to fifth price label into the buy price, and 6
            // copies the limit-down label. Index 0, the menu's unlock item, or any other value
            // leaves the price unchanged.
            if (IniData.GetInstance().DefaultSellPrice == 1)
            {
                NudPriceB.Value = StrToDecimal(labOnePriceB.Text);
            }
            else if (IniData.GetInstance().DefaultSellPrice == 2)
            {
                NudPriceB.Value = StrToDecimal(labTwoPriceB.Text);
            }
            else if (IniData.GetInstance().DefaultSellPrice == 3)
            {
                NudPriceB.Value = StrToDecimal(labThreePriceB.Text);
            }
            else if (IniData.GetInstance().DefaultSellPrice == 4)
            {
                NudPriceB.Value = StrToDecimal(labFourPriceB.Text);
            }
            else if (IniData.GetInstance().DefaultSellPrice == 5)
            {
                NudPriceB.Value = StrToDecimal(labFivePriceB.Text);

            }
            else if (IniData.GetInstance().DefaultSellPrice == 6)
            {
                NudPriceB.Value = StrToDecimal(labDownStop.Text);

            }
        }

        /// <summary>
        /// 买系统默认数量
        /// </summary>
        private void DefaultNumber()
        {
            // Index 0 leaves the quantity editable, and 1 to 6 divide maxNumberR by that index and
            // lock the field; for example maxNumberR 600 with index 3 writes 200. Indexes from 7
            // up, which conMenStripNum_ItemClicked can store, change nothing here.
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
                NudNumB.Text = (maxNumberR / 2).ToString();
            }
            else if (IniData.GetInstance().DefaultSellCount == 3)
            {
                NudNumB.Enabled = false;
                NudNumB.Text = (maxNumberR / 3).ToString();
            }
            else if (IniData.GetInstance().DefaultSellCount == 4)
            {
                NudNumB.Enabled = false;
                NudNumB.Text = (maxNumberR / 4).ToString();
            }
            else if (IniData.GetInstance().DefaultSellCount == 5)
            {
                NudNumB.Enabled = false;
                NudNumB.Text = (maxNumberR / 5).ToString();
            }
            else if (IniData.GetInstance().DefaultSellCount == 6)
            {
                NudNumB.Enabled = false;
                NudNumB.Text = (maxNumberR / 6).ToString();
            }
        }

        /// <summary>
        /// 鼠标按下调用抽象方法
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void buttonReset_MouseDown(object sender, MouseEventArgs e)
        {
            // Passes the sender on as a Button, so a sender of any other type arrives as null.
            OperateWithMouseDown(sender as Button);
        }
    }
}
