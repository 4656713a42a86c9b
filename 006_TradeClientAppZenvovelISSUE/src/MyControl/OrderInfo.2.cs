/*
 * Switches one order-entry control between trading modes and keeps its layout, label text, label
 * colours and event wiring in step with the chosen mode. Each public ChangeTo method sets a
 * numeric State (0 buy, 1 sell, 2 cancel, 3 two-way, 4 and 5 market, 6 to 9 hidden query views, 10
 * pre-order), sets the width and visibility, and then calls the shared private helpers. The
 * vertical 24-pixel shift of the left-side controls is tracked by isNeedMoveUp, so each shift
 * happens once per direction. A ListBox built in code, lbmain, lets the user pick a value that is
 * copied into currentComboBox. The lock-price and quantity menus take their default item index
 * from IniData, chosen by State.
 */
using System;

using System.Collections.Generic;

using System.Drawing;

using System.Text;

using System.Windows.Forms;

using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using ToolsLibrary.util;
using TradeInterface_ISSUE;




namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class OrderInfo : UserControl

    {
        #region 构造函数

        /// <summary>
        /// Builds the ListBox in code rather than through the designer, so its Click and KeyDown
        /// handlers are attached here, after InitializeComponent and InitializeText have run.
        /// </summary>
        public OrderInfo()

        {

            InitializeComponent();
            InitializeText();
            lbmain = new ListBox();
            this.lbmain.Click += new System.EventHandler(this.lbmain_Click);
            this.lbmain.KeyDown += new KeyEventHandler(lbmain_KeyDown);
        }

        /// <summary>
        /// Copies the chosen ListBox entry into currentComboBox and then hides the list; it returns
        /// early when nothing is selected, so SelectedItem is never read as null.
        /// </summary>
        void lbmain_Click(object sender, EventArgs e)
        {
            var value = sender as ListBox;

            if (lbmain.SelectedItems.Count == 0)
            {
                //没选中任何项

                return;
            }

            //存储所选择的值

            string selectItemTest = lbmain.SelectedItem.ToString();

            // Assigning Text on a ListBox selects the item whose text matches, so the selection is
            // reasserted before its position is looked up.
            value.Text = selectItemTest;

            //光标转到找到的位置关联到品种代码文本框上

            int pos = value.FindStringExact(selectItemTest);

            // FindStringExact returns -1 when no entry matches exactly; in that case
            // currentComboBox is left untouched, but the list is still hidden below.
            if (pos != -1)
            {
                // Focus is moved to the combo box before its text is set, so the value lands in
                // the control that now has focus.
                currentComboBox.Focus();

                currentComboBox.Text = selectItemTest;

            }

            lbmain.Visible = false;

        }
        /// <summary>
        /// Moves the ListBox selection one step per key press; PageUp and PageDown also move only
        /// one item, not a page. Both directions are clamped: with five items at index 4, Down
        /// tests 4 &lt; 4 and stays put. With no selection (-1), Down gives index 0, while Up does
        /// nothing because -1 is not greater than 0.
        /// </summary>
        void lbmain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.PageUp) // lock key "↑" or "←" or "PageUp"
            {
                if (this.lbmain.SelectedIndex > 0)
                {
                    this.lbmain.SelectedIndex = this.lbmain.SelectedIndex - 1;
                }
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.PageDown) // lock key "↓" or "→" or "PageDown"
            {
                if (this.lbmain.SelectedIndex < this.lbmain.Items.Count - 1)
                {
                    this.lbmain.SelectedIndex = this.lbmain.SelectedIndex + 1;
                }
            }
        }
        #endregion

        #region 函数

        #region 界面切换

        //状态默认为 0 买入 1 卖出

        OperationManager operationManager = OperationManager.GetInstance();

        /// <summary>
        /// Keeps a reference to the IniData singleton, although the methods here call
        /// IniData.GetInstance() again each time.
        /// </summary>
        private IniData iniData = IniData.GetInstance();
        private List<ToolStripMenuItem> ListItemS = new List<ToolStripMenuItem>();
        private List<ToolStripMenuItem> ListItem = new List<ToolStripMenuItem>();
        private bool isRefreshFlag = true;

        private bool isFirstLogon = true;//判断系统登陆是否第一次加载

        /// <summary>
        /// When false, every buy, sell and two-way switch calls NumCheck to re-mark the default
        /// quantity item in the quantity menu.
        /// </summary>
        bool CustomNum = true;

        //行情刷新时间 和 资金刷新时间

        double timerRefresh = Tools.StrToDouble(Global.HTConfig["HqRefreshTime"].ToString()) *1000;

        /// <summary>
        /// Like timerRefresh, the configured value is multiplied by 1000, so a parsed setting of 2
        /// becomes 2000.
        /// </summary>
        double MinFundRefreshTime = Tools.StrToDouble(Global.HTConfig["MinFundRefreshTime"].ToString()) *1000;
        int fundRefreshCount = 5000;
        int timerRefreshCount = 5000;

        /// <summary>
        /// Holds the commodity code read from cobComCodeB each time a buy, sell, market or
        /// pre-order panel is shown, just before RefreshGN runs.
        /// </summary>
        string currentCobComCode = string.Empty;

        bool refreshGNFlag = true;// 初始化或是切换页面的时候立即刷行挂牌数量变化，以后的话就根据品种的改变而改变

        /// <summary>
        /// True means the left-side controls sit at their lower, pre-order position. Buy, sell,
        /// two-way and market modes move them up and clear the flag; pre-order moves them down and
        /// sets it again. This keeps the offset at either 0 or -24 pixels.
        /// </summary>
        bool isNeedMoveUp = true;

        bool ConnectHQ = true;

        #region 上移，下移
        //将控件全部上移
        private void ControlMoveUp()
        {
            // Every field control shifts by the same 24 pixels so their spacing is kept; the
            // header label labComOrderB is not moved. Callers gate this with isNeedMoveUp, because
            // a second call would leave a 48-pixel shift.
            labComCodeB.Location = new Point(labComCodeB.Location.X, labComCodeB.Location.Y - 24);
            cobComCodeB.Location = new Point(cobComCodeB.Location.X, cobComCodeB.Location.Y - 24);
            labComNameB.Location = new Point(labComNameB.Location.X, labComNameB.Location.Y - 24);
            labPriceB.Location = new Point(labPriceB.Location.X, labPriceB.Location.Y - 24);
            NudPriceB.Location = new Point(NudPriceB.Location.X, NudPriceB.Location.Y - 24);
            BtnLockPriceB.Location = new Point(BtnLockPriceB.Location.X, BtnLockPriceB.Location.Y - 24);
            labMaxNum.Location = new Point(labMaxNum.Location.X, labMaxNum.Location.Y - 24);
            cobComNameB.Location = new Point(cobComNameB.Location.X, cobComNameB.Location.Y - 24);
            labNumB.Location = new Point(labNumB.Location.X, labNumB.Location.Y - 24);
            NudNumB.Location = new Point(NudNumB.Location.X, NudNumB.Location.Y - 24);
            BtnLockNumB.Location = new Point(BtnLockNumB.Location.X, BtnLockNumB.Location.Y - 24);
            BtnReset.Location = new Point(BtnReset.Location.X, BtnReset.Location.Y - 24);
            BtnB.Location = new Point(BtnB.Location.X, BtnB.Location.Y - 24);
            lbAssignPrice.Location = new Point(lbAssignPrice.Location.X, lbAssignPrice.Location.Y - 24);
            NudAssignPrice.Location = new Point(NudAssignPrice.Location.X, NudAssignPrice.Location.Y - 24);
            gbTimeFlag.Location = new Point(gbTimeFlag.Location.X, gbTimeFlag.Location.Y - 24);
        }
        //将控件全部下移
        private void ControlMoveDown()
        {
            // Moves exactly the same set of controls as ControlMoveUp, so one up-move followed by
            // one down-move returns each control to where it started.
            labComCodeB.Location = new Point(labComCodeB.Location.X, labComCodeB.Location.Y + 24);
            cobComCodeB.Location = new Point(cobComCodeB.Location.X, cobComCodeB.Location.Y + 24);
            labComNameB.Location = new Point(labComNameB.Location.X, labComNameB.Location.Y + 24);
            labPriceB.Location = new Point(labPriceB.Location.X, labPriceB.Location.Y + 24);
            NudPriceB.Location = new Point(NudPriceB.Location.X, NudPriceB.Location.Y + 24);
            BtnLockPriceB.Location = new Point(BtnLockPriceB.Location.X, BtnLockPriceB.Location.Y + 24);
            labMaxNum.Location = new Point(labMaxNum.Location.X, labMaxNum.Location.Y + 24);
            cobComNameB.Location = new Point(cobComNameB.Location.X, cobComNameB.Location.Y + 24);
            labNumB.Location = new Point(labNumB.Location.X, labNumB.Location.Y + 24);
            NudNumB.Location = new Point(NudNumB.Location.X, NudNumB.Location.Y + 24);
            BtnLockNumB.Location = new Point(BtnLockNumB.Location.X, BtnLockNumB.Location.Y + 24);
            BtnReset.Location = new Point(BtnReset.Location.X, BtnReset.Location.Y + 24);
            BtnB.Location = new Point(BtnB.Location.X, BtnB.Location.Y + 24);
            lbAssignPrice.Location = new Point(lbAssignPrice.Location.X, lbAssignPrice.Location.Y + 24);
            NudAssignPrice.Location = new Point(NudAssignPrice.Location.X, NudAssignPrice.Location.Y + 24);
            gbTimeFlag.Location = new Point(gbTimeFlag.Location.X, gbTimeFlag.Location.Y + 24);
        }
        //设置左集合控件标签字体颜色
        private void SetControlColorL(Color color)
        {
            // Applies one colour to every left-side label, including lbAssignPrice.
            labComOrderB.ForeColor = color;
            labComNameB.ForeColor = color;
            labComCodeB.ForeColor = color;
            labPriceB.ForeColor = color;
            labMaxNum.ForeColor = color;
            labNumB.ForeColor = color;
            lbAssignPrice.ForeColor = color;
        }
        //设置右集合控件标签字体颜色
        private void SetControlColorR(Color color)
        {
            // Sets the right-side labels to blue, and lbAssignPrice as well; in
            // ChangeToTwoWayTrust this runs after SetControlColorL(Red), so lbAssignPrice ends up
            // blue there.
            labComOrderS.ForeColor = System.Drawing.Color.Blue;
            labComNameS.ForeColor = System.Drawing.Color.Blue;
            labComCodeS.ForeColor = System.Drawing.Color.Blue;
            labPriceS.ForeColor = System.Drawing.Color.Blue;
            labMaxNumS.ForeColor = System.Drawing.Color.Blue;
            labNumS.ForeColor = System.Drawing.Color.Blue;
            lbAssignPrice.ForeColor = System.Drawing.Color.Blue;
        }
        //让左集合控件显示买入文本
        private void SetBuyControlTextL()
        {
            // Sets labComOrderB to the TradeStr_BuyCommodity text, which button1_Click compares
            // against to choose sell-side lock labels.
            this.BtnB.Text = Global.M_ResourceManager.GetString("TradeStr_Buy");
            this.labComNameB.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityName");
            this.labComOrderB.Text = Global.M_ResourceManager.GetString("TradeStr_BuyCommodity");
            this.labComCodeB.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            this.labPriceB.Text = Global.M_ResourceManager.GetString("TradeStr_BuyPrice");
            this.labMaxNum.Text = Global.M_ResourceManager.GetString("TradeStr_CanBuyNum");
            this.labNumB.Text = Global.M_ResourceManager.GetString("TradeStr_BuyNum");
        }
        //让左集合控件显示卖出文本
        private void SetSellControlTextL()
        {
            // Sets labComOrderB to the TradeStr_SellCommodity text, which button1_Click matches to
            // choose buy-side lock labels.
            this.BtnB.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboBSOrderItems2"); ;//卖出
            this.labComNameB.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityName");
            this.labComOrderB.Text = Global.M_ResourceManager.GetString("TradeStr_SellCommodity");
            this.labComCodeB.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            this.labPriceB.Text = Global.M_ResourceManager.GetString("TradeStr_SellPrice");
            this.labMaxNum.Text = Global.M_ResourceManager.GetString("TradeStr_CanSellNum");//可卖数量
            this.labNumB.Text = Global.M_ResourceManager.GetString("TradeStr_SellNum");//卖出数量
        }
        //让右集合控件显示卖出文本
        private void SetSellControlTextR()
        {

            // Also rewrites labComOrderB to the F1 buy text, replacing what SetBuyControlTextL
            // set, so in two-way mode this must run after it. button1_Click has a separate branch
            // that matches this F1 text.
            this.BtnS.Text = Global.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboBSOrderItems2"); //卖出
            this.labComOrderS.Text = Global.M_ResourceManager.GetString("TradeStr_SellCommodityF2");
            this.labComNameS.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityName");
            this.labComCodeS.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            this.labPriceS.Text = Global.M_ResourceManager.GetString("TradeStr_SellPrice");
            this.labMaxNumS.Text = Global.M_ResourceManager.GetString("TradeStr_CanSellNum");//可卖数量
            this.labNumS.Text = Global.M_ResourceManager.GetString("TradeStr_SellNum");//卖出数量

            labComOrderB.Text = Global.M_ResourceManager.GetString("TradeStr_BuyCommodityF1");//默认
        }
        //设置左集合控件事件
        private void SetBuyEventL()
        {
            // Each handler is removed before it is added, so repeated mode switches leave one
            // subscription rather than stacking duplicates; removing a delegate that was never
            // added does nothing. The panel Enter and Click handlers used only by two-way mode are
            // detached.
            this.labComOrderB.MouseEnter -= new EventHandler(labFiveS_MouseEnter);
            this.labComOrderB.MouseLeave -= new EventHandler(labFiveS_MouseLeave);
            this.labComOrderB.MouseEnter += new EventHandler(labFiveS_MouseEnter);
            this.labComOrderB.MouseLeave += new EventHandler(labFiveS_MouseLeave);
            this.labComOrderB.Click -= new EventHandler(labComOrderB_Click);
            this.labComOrderB.Click += new EventHandler(labComOrderB_Click);

            this.panelB.Enter -= new EventHandler(panel2_Click);
            this.panelS.Enter -= new EventHandler(panel6_Click);
            this.panelB.Click -= new EventHandler(panel2_Click);
            this.panelS.Click -= new EventHandler(panel6_Click);
        }
        //设置市价单右边集合控件事件
        private void SetMarketBuyEvent()
        {
            // Only removes handlers, so in market and pre-order modes the header label has no
            // hover or click behaviour and the panels do not react to Enter or Click.
            this.labComOrderB.MouseEnter -= new EventHandler(labFiveS_MouseEnter);
            this.labComOrderB.MouseLeave -= new EventHandler(labFiveS_MouseLeave);
            this.labComOrderB.Click -= new EventHandler(labComOrderB_Click);

            this.panelB.Enter -= new EventHandler(panel2_Click);
            this.panelS.Enter -= new EventHandler(panel6_Click);
            this.panelB.Click -= new EventHandler(panel2_Click);
            this.panelS.Click -= new EventHandler(panel6_Click);
        }
        //设置预埋单文本显示
        private void SetPreControlText()
        {
            // Starts the pre-order form with buy wording; the two pre-order radio buttons later
            // swap the price and quantity labels.
            this.BtnB.Text = Global.M_ResourceManager.GetString("TradeStr_Add"); ;
            this.labComOrderB.Text = Global.M_ResourceManager.GetString("TradeStr_PrePay");
            this.labComNameB.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityName");
            this.labComCodeB.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            this.labComCodeB.Focus();
            this.labPriceB.Text = Global.M_ResourceManager.GetString("TradeStr_BuyPrice");
            this.labMaxNum.Text = Global.M_ResourceManager.GetString("TradeStr_CanBuyNum");
            this.labNumB.Text = Global.M_ResourceManager.GetString("TradeStr_BuyNum");
        }
        //设置双向交易事件
        private void SetTwoWayEvent()
        {
            // Detaches the header-label handlers, then removes and re-adds the panel Enter and
            // Click handlers so each fires once, however many times two-way mode is entered.
            this.labComOrderB.MouseEnter -= new EventHandler(labFiveS_MouseEnter);
            this.labComOrderB.MouseLeave -= new EventHandler(labFiveS_MouseLeave);
            this.labComOrderB.Click -= new EventHandler(labComOrderB_Click);

            this.panelB.Enter -= new EventHandler(panel2_Click);
            this.panelS.Enter -= new EventHandler(panel6_Click);
            this.panelB.Click -= new EventHandler(panel2_Click);
            this.panelS.Click -= new EventHandler(panel6_Click);
            this.panelB.Enter += new EventHandler(panel2_Click);
            this.panelS.Enter += new EventHandler(panel6_Click);
            this.panelB.Click += new EventHandler(panel2_Click);
            this.panelS.Click += new EventHandler(panel6_Click);
        }
        //清空文本框的内容
        private void ClearContext()
        {
            // Setting SelectedIndex to -1 clears both commodity selections; the reset button
            // handlers are then called directly with null sender and arguments.
            this.cobComCodeB.SelectedIndex = -1;
            this.CobComCodeS.SelectedIndex = -1;
            this.BtnReset_Click(null, null);
            this.BtnResetS_Click(null, null);

        }
        #endregion
        //转成左集合买入面板
        public void ChangeToBuyPanel()
        {
            // Single-panel buy mode at width 419 with price entry and lock buttons enabled. The
            // order matters: the code is captured into currentCobComCode before RefreshGN, and the
            // first switch after login skips clearing because Global.isFirstLogin is only set to
            // false at the end. Among the shown methods, only this one sets Global.OrderBuy.
            this.Visible = true;
            panelFundInfo.Visible = true;
            this.panelS.Visible = false;
            this.NudPriceB.Enabled = true;
            this.BtnLockPriceB.Show();
            this.BtnLockNumB.Show();
            this.radPrePayB.Hide();
            this.radPrePayS.Hide();
            this.Width = 419;
            if (this.isNeedMoveUp)
            {
                this.ControlMoveUp();
                this.isNeedMoveUp = false;
            }
            this.SetBuyControlTextL();
            this.SetControlColorL(Color.Red);
            DrawLabelBorder(this.panelB, this.BackColor);
            this.SetBuyEventL();
            State = 0;
            //查询资金信息的时候用到
            currentCobComCode = cobComCodeB.Text;
            RefreshGN();
            Global.OrderBuy = true;
            DefaultSet();

            // The context is cleared only after the first switch following login, and only when
            // the TabClearYN setting is 1; otherwise the defaults applied by DefaultSet stay in
            // place.
            if (!Global.isFirstLogin )
            {
                if (IniData.GetInstance().TabClearYN == 1)
                {
                    ClearContext(); // 清空内容
                }
            }
            // 不是自定义输入下刷新数量
            if (!CustomNum)
            {
                NumCheck();
            }
            Global.isFirstLogin = false;
            // Focus goes to the commodity code box last, after any clearing, so the user can type
            // a code straight away.
            cobComCodeB.Focus();
        }
        //转成左集合卖出面板
        public void ChangeToSellPanel()
        {
            // Mirrors ChangeToBuyPanel with State 1, blue labels and sell wording; the same
            // first-login and TabClearYN rules decide whether the fields are cleared. It leaves
            // Global.OrderBuy unchanged.
            this.Visible = true;
            panelFundInfo.Visible = true;
            this.panelS.Visible = false;
            this.NudPriceB.Enabled = true;
            this.BtnLockPriceB.Show();
            this.BtnLockNumB.Show();
            this.radPrePayB.Hide();
            this.radPrePayS.Hide();
            this.Width = 419;
            this.SetControlColorL(Color.Blue);
            this.SetSellControlTextL();
            if (this.isNeedMoveUp)
            {
                this.ControlMoveUp();
                this.isNeedMoveUp = false;
            }
            this.SetBuyEventL();
            State = 1;
            currentCobComCode = cobComCodeB.Text;
            RefreshGN();
            DefaultSet();
            if (!Global.isFirstLogin )
            {
                //页签是否恢复默认   0 是
                if (IniData.GetInstance().TabClearYN == 1)  
                {
                    ClearContext();
                }
            }
            if (!CustomNum)
            {
                NumCheck();
            }
            Global.isFirstLogin = false;
            cobComCodeB.Focus();
        }
        //转到撤单面板
        public void ChangeToInvoke()
        {
            // Hides the control without touching layout or isNeedMoveUp; clearing the first-login
            // flag means the next visible panel may clear its fields.
            this.State = 2;
            this.Visible = false;

            Global.isFirstLogin = false;
        }
        //左右都是两边面板
        public void ChangeToTwoWayTrust()
        {
            // Shows both panels at width 609 and sets the left labels to buy wording and the right
            // labels to sell wording. Unlike buy and sell mode, it does not update
            // currentCobComCode or call RefreshGN.
            this.Visible = true;
            panelFundInfo.Visible = true;
            this.panelS.Visible = true;
            this.NudPriceB.Enabled = true;
            this.BtnLockPriceB.Show();
            this.BtnLockNumB.Show();
            this.radPrePayB.Hide();
            this.radPrePayS.Hide();
            this.Width = 609;
            if (this.isNeedMoveUp)
            {
                this.ControlMoveUp();
                this.isNeedMoveUp = false;
            }

            this.SetBuyControlTextL();
            this.SetControlColorL(Color.Red);
            this.SetSellControlTextR();
            this.SetControlColorR(Color.Blue);
            this.SetTwoWayEvent();

            this.State = 3;
            // After the first login, TabClearYN 1 clears the fields instead of applying
            // DefaultSet; on the first switch only DefaultSet runs.
            if (!Global.isFirstLogin)
            {
                if (IniData.GetInstance().TabClearYN == 1)
                {
                    ClearContext(); // 清空内容
                }
                else
                {
                    DefaultSet();
                }
            }
            else
            {
                DefaultSet();
            }
            // isPanelSBorder picks which side is marked as selected, by calling that side's panel
            // handler directly.
            if (!isPanelSBorder)

            {
                //左为选中

                panel2_Click(panelB, null);
            }
            else

            {

                //右为选中

                panel6_Click(panelS, null);
            }
            // 不是自定义输入下刷新数量
            if (!CustomNum)
            {
                NumCheck();
            }
            Global.isFirstLogin = false;
        }
        //转到市价单一侧
        public void ChangeToMarketOrderBuy()
        {
            // Market mode disables price entry and hides both lock buttons, so price-lock menus
            // cannot be opened. Unlike the limit modes, TabClearYN 1 clears only the left
            // commodity selection, even on the first switch. This method does not touch
            // Global.isFirstLogin or call NumCheck.
            this.Visible = true;
            panelFundInfo.Visible = true;
            this.panelS.Visible = false;
            this.NudPriceB.Enabled = false;
            this.BtnLockPriceB.Hide();
            this.BtnLockNumB.Hide();
            this.radPrePayB.Hide();
            this.radPrePayS.Hide();
            this.Width = 419;
            if (this.isNeedMoveUp)
            {
                this.ControlMoveUp();
                this.isNeedMoveUp = false;
            }
            this.SetBuyControlTextL();
            this.SetControlColorL(Color.Red);
            DrawLabelBorder(this.panelB, this.BackColor);
            this.SetMarketBuyEvent();
            State = 4;
            currentCobComCode = cobComCodeB.Text;
            RefreshGN();
            DefaultSet();
            if (IniData.GetInstance().TabClearYN == 1)
            {
                this.cobComCodeB.SelectedIndex = -1;
            }
        }
        //转成市价单另一侧
        public void ChangeToMarketOrderSell()
        {
            // Same as market buy but with sell wording, blue labels and State 5; button1_Click and
            // NumCheck therefore use the buy defaults in this state.
            this.Visible = true;
            panelFundInfo.Visible = true;
            this.panelS.Visible = false;
            this.NudPriceB.Enabled = false;
            this.BtnLockPriceB.Hide();
            this.BtnLockNumB.Hide();
            this.radPrePayB.Hide();
            this.radPrePayS.Hide();
            this.Width = 419;
            if (this.isNeedMoveUp)
            {
                this.ControlMoveUp();
                this.isNeedMoveUp = false;
            }
            this.SetSellControlTextL();
            this.SetControlColorL(Color.Blue);
            DrawLabelBorder(this.panelB, this.BackColor);
            this.SetMarketBuyEvent();
            State = 5;
            currentCobComCode = cobComCodeB.Text;
            RefreshGN();
            DefaultSet();
            if (IniData.GetInstance().TabClearYN == 1)
            {
                this.cobComCodeB.SelectedIndex = -1;
            }
        }
        //转成当日委托
        public void ChangeToDayTrust()
        {
            // Hides the order entry while the day-order view is active; layout and flags stay as
            // they were.
            State = 6;
            this.Visible = false;
        }
        //转入成交查询
        public void ChangeToTrader()
        {
            // Hides the order entry for the trade query view and records State 7.
            State = 7;
            this.Visible = false;
        }
        //转到持仓查询
        public void ChangeToHolding()
        {
            // Hides the order entry for the holdings view and records State 8.
            State = 8;
            this.Visible = false;
        }
        //转到客户信息
        public void ChangeToInvestorsInfo()
        {
            // Hides the order entry for the client information view and records State 9.
            State = 9;
            this.Visible = false;
        }
        //转到预埋单面板
        public void ChangeToPrePay()
        {
            // Pre-order mode hides the fund panel and lock buttons and shows the buy and sell
            // radio buttons. It is the only mode that moves the controls back down. TabClearYN 1
            // clears both sides here without checking the first-login flag.
            this.Visible = true;
            panelFundInfo.Visible = false;
            this.NudPriceB.Enabled = true;
            this.Width = 419;
            this.panelS.Visible = false;
            this.BtnLockPriceB.Hide();
            this.BtnLockNumB.Hide();
            this.radPrePayB.Show();
            this.radPrePayS.Show();
            SetPreControlText();
            this.SetControlColorL(Color.Black);
            // The header label is set to green after SetControlColorL(Black), which had just made
            // it black.
            this.labComOrderB.ForeColor = Color.Green;
            // isNeedMoveUp is false only when an earlier mode has moved the controls up, so this
            // undoes that shift exactly once.
            if (!this.isNeedMoveUp)
            {
                this.ControlMoveDown();
                this.isNeedMoveUp = true;
            }
            DrawLabelBorder(this.panelB, this.BackColor);
            this.SetMarketBuyEvent();
            State = 10;
            currentCobComCode = cobComCodeB.Text;
            RefreshGN();
            DefaultSet();
            if (IniData.GetInstance().TabClearYN == 1) // 页签清空或恢复默认
            {
                this.ClearContext();
            }
        }
        #endregion

        #region 按钮单击

        /// <summary>
        /// Changes the pre-order price, quantity and maximum labels to buy wording; the handler
        /// does not read the radio button's Checked value.
        /// </summary>
        private void radPrePayB_CheckedChanged(object sender, EventArgs e)
        {
            labPriceB.Text = Global.M_ResourceManager.GetString("TradeStr_BuyPrice");
            this.labNumB.Text = Global.M_ResourceManager.GetString("TradeStr_BuyNum");
            this.labMaxNum.Text = Global.M_ResourceManager.GetString("TradeStr_CanBuyNum");
        }
        /// <summary>
        /// Changes the same three pre-order labels to sell wording; like the buy handler, it does
        /// not look at the Checked value.
        /// </summary>
        private void radPrePayS_CheckedChanged(object sender, EventArgs e)
        {
            labPriceB.Text = Global.M_ResourceManager.GetString("TradeStr_SellPrice");
            this.labNumB.Text = Global.M_ResourceManager.GetString("TradeStr_SellNum");
            this.labMaxNum.Text = Global.M_ResourceManager.GetString("TradeStr_CanSellNum");
        }
        #endregion

        /// <summary>
        /// Opens the price-lock menu under BtnLockPriceB (x offset 0, y offset 21). The default
        /// item index comes from DefaultSellPrice only when State is 1, and from DefaultBuyPrice in
        /// every other state. The index must be inside the menu's item range, or the indexer
        /// throws.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (State == 1)
            {
                AddCheck(contextMenuStripLock, contextMenuStripLock.Items[IniData.GetInstance().DefaultSellPrice] as ToolStripMenuItem); 
            }
            else
            {
                AddCheck(contextMenuStripLock, contextMenuStripLock.Items[IniData.GetInstance().DefaultBuyPrice] as ToolStripMenuItem); 
            }
            contextMenuStripLock.Show(BtnLockPriceB, 0, 21);
            // The menu items are relabelled by comparing the header text, so the menu needs at
            // least seven items. In buy mode the items read unlock, lock sell one to five, then
            // the top-limit item. In sell mode they read lock buy one to five, then limit-down.
            // The pre-order header matches no branch, so the previous labels stay.
            if (labComOrderB.Text == Global.M_ResourceManager.GetString("TradeStr_BuyCommodity"))
            {
                contextMenuStripLock.Items[0].Text = Global.M_ResourceManager.GetString("TradeStr_Unlock");
                contextMenuStripLock.Items[1].Text = Global.M_ResourceManager.GetString("TradeStr_LockSellOne");
                contextMenuStripLock.Items[2].Text = Global.M_ResourceManager.GetString("TradeStr_LockSellTwo");
                contextMenuStripLock.Items[3].Text = Global.M_ResourceManager.GetString("TradeStr_LockSellThree");
                contextMenuStripLock.Items[4].Text = Global.M_ResourceManager.GetString("TradeStr_LockSellFour");
                contextMenuStripLock.Items[5].Text = Global.M_ResourceManager.GetString("TradeStr_LockSellFive");
                contextMenuStripLock.Items[6].Text = Global.M_ResourceManager.GetString("TradeStr_LockHarden");
            }
            if (labComOrderB.Text == Global.M_ResourceManager.GetString("TradeStr_SellCommodity"))
            {
                contextMenuStripLock.Items[0].Text = Global.M_ResourceManager.GetString("TradeStr_Unlock");
                contextMenuStripLock.Items[1].Text = Global.M_ResourceManager.GetString("TradeStr_LockBuyOne");
                contextMenuStripLock.Items[2].Text = Global.M_ResourceManager.GetString("TradeStr_LockBuyTwo");
                contextMenuStripLock.Items[3].Text = Global.M_ResourceManager.GetString("TradeStr_LockBuyThree");
                contextMenuStripLock.Items[4].Text = Global.M_ResourceManager.GetString("TradeStr_LockBuyFour");
                contextMenuStripLock.Items[5].Text = Global.M_ResourceManager.GetString("TradeStr_LockBuyFive");
                contextMenuStripLock.Items[6].Text = Global.M_ResourceManager.GetString("TradeStr_LockLimitDown");
            }
            // In two-way mode SetSellControlTextR leaves the header showing the F1 buy text, so
            // this branch gives the same sell-side labels as plain buy mode.
            if (labComOrderB.Text == Global.M_ResourceManager.GetString("TradeStr_BuyCommodityF1"))
            {
                contextMenuStripLock.Items[0].Text = Global.M_ResourceManager.GetString("TradeStr_Unlock");
                contextMenuStripLock.Items[1].Text = Global.M_ResourceManager.GetString("TradeStr_LockSellOne");
                contextMenuStripLock.Items[2].Text = Global.M_ResourceManager.GetString("TradeStr_LockSellTwo");
                contextMenuStripLock.Items[3].Text = Global.M_ResourceManager.GetString("TradeStr_LockSellThree");
                contextMenuStripLock.Items[4].Text = Global.M_ResourceManager.GetString("TradeStr_LockSellFour");
                contextMenuStripLock.Items[5].Text = Global.M_ResourceManager.GetString("TradeStr_LockSellFive");
                contextMenuStripLock.Items[6].Text = Global.M_ResourceManager.GetString("TradeStr_LockHarden");
            }

        }

        /// <summary>
        /// Marks the default quantity item in contextMenuStripNum using the same State rule as the
        /// price menu: DefaultSellCount only in State 1, otherwise DefaultBuyCount. The configured
        /// index must be within the menu's items.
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
        #endregion
    }
}
