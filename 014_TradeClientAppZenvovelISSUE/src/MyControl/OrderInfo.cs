/*
 * Drives an order-entry control that switches between buy, sell, two-way, market-buy and
 * market-sell layouts, and hides itself entirely in State 2. Each public ChangeTo method follows
 * the same path: it sets the width, shows or hides the right-hand sell panel, relabels and
 * recolours the left panel, rewires label and panel event handlers, records a numeric State, then
 * refreshes and resets the inputs. A single pop-up ListBox built in the constructor serves
 * whichever combo box is held in currentComboBox, writing the chosen item back into it. The
 * one-time layout shift is guarded by isNeedMoveUp. GlobalPend.isFirstLogin is read before it is
 * cleared, so the first switch after login skips the optional clearing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class OrderInfo : UserControl
    {
        #region 声明变量

        /// <summary>
        /// Imports the Win32 keybd_event API, which injects a synthetic keystroke into the system
        /// input stream as though it had been typed.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern void keybd_event(
        byte bVk, //虚拟键值
        byte bScan,// 一般为0
        int dwFlags,  //这里是整数类型  0 为按下，2为释放
        int dwExtraInfo  //这里是整数类型 一般情况下设成为 0
        );


        bool isFirstLogon = true;

        private bool isRefreshFlag = true;
        /// <summary>
        /// True until the first layout switch moves the left-panel controls up 24 pixels. It is
        /// then cleared, so later switches do not keep shifting them.
        /// </summary>
        private bool isNeedMoveUp = true;
        /// <summary>
        /// Mode code set by the ChangeTo methods: 0 buy, 1 sell, 2 hidden (ChangeToInvoke), 3
        /// two-way, 4 market buy, 5 market sell.
        /// </summary>
        private short State = 0;

        /// <summary>
        /// When false, the buy, sell and two-way switches each finish by calling NumCheck.
        /// </summary>
        private bool CustomNum = true;

        private short B_SType = 0;
        private SetOrderInfo SetOrderInfos;
        public SetStatusStrip setStatusStrip;
        private SetFundInfo SetFundsInfo;
        private CommdityInfoCallback commdityInfo;
        private NumericQtyInfoCallback numericQtyInfo;
        /// <summary>
        /// Suggestion list created in the constructor rather than by the designer. Its click and
        /// key handlers act on the combo box held in currentComboBox.
        /// </summary>
        private ListBox lbmain;
        /// <summary>
        /// Target of lbmain selections. It must be set before a list item is clicked, because
        /// lbmain_Click dereferences it without a null check.
        /// </summary>
        private ComboBoxEx currentComboBox;
        private StringObjCallback fillGNText;
        public LinkageCallBack linkageCallBack;

        bool isError = false;

        private Label labComOrderB;
        private ButtonTemp BtnReset;
        public ButtonTemp BtnB;
        private TableLayoutPanel TlpOrderData;
        private Panel panelDataS;
        private Label lbOneS;
        private Label lbTwoS;
        private Label lbThreeS;
        private Label lbFourS;
        private Label lbFiveS;

        long maxNumberL = 0;
        long maxNumberR = 0;

        private Label labMaxNum;
        private Label labNumB;
        private Label labPriceB;
        private Label labComNameB;
        private Label labComCodeB;
        private Panel panelB;
        private NumericUpDownEx NudNumB;
        private NumericUpDownEx NudPriceB;
        private ComboBoxEx cobComCodeB;
        private Panel panelBDataB;
        private Label lbFiveB;
        private Label lbFourB;
        private Label lbThreeB;
        private Label lbTwoB;
        private Label lbOneB;
        private Panel panelIncrease;
        private Label lbNewest;
        private Panel panelUpAndDown;
        private Label lbUpStop;
        private Label labOneNumS;
        private Label labTwoNumS;
        private Label labThreeNumS;
        private Label labFourNumS;
        private Label labFiveNumS;
        private Label labOnePriceS;
        private Label labTwoPriceS;
        private Label labThreePriceS;
        private Label labFourPriceS;
        private Label labFivePriceS;
        private Label labFiveNumB;
        private Label labFourNumB;
        private Label labThreeNumB;
        private Label labTwoNumB;
        private Label labOneNumB;
        private Label labFivePriceB;
        private Label labFourPriceB;
        private Label labThreePriceB;
        private Label labTwoPriceB;
        private Label labOnePriceB;
        private Label labGrowDegree;
        private Label lbIncrease;
        private Label labNewest;
        private Label labDownStop;
        private Label lbDownStop;
        private Panel panelS;
        private ComboBoxEx CobComCodeS;
        private Label labComOrderS;
        private NumericUpDownEx NudNumS;
        private NumericUpDownEx NudPriceS;
        private Label labComCodeS;
        private Label labComNameS;
        private ButtonTemp BtnS;
        private ButtonTemp BtnResetS;
        private Label labPriceS;
        private Label labNumS;
        private Label labMaxNumS;
        private RadioButton radPrePayS;
        private RadioButton radPrePayB;
        private ButtonTemp BtnLockPriceB;
        private ButtonTemp BtnLockNumB;
        private ButtonTemp BtnLockNumS;
        private ButtonTemp BtnLockPriceS;
        private ContextMenuStrip contextMenuStripLock;
        private ToolStripMenuItem TsmNotLock;
        private ToolStripMenuItem TsmOne;
        private ToolStripMenuItem TsmTwo;
        private ToolStripMenuItem TsmThree;
        private ToolStripMenuItem TsmFour;
        private ToolStripMenuItem TsmFive;
        private ToolStripMenuItem TsmUpStop;
        private ContextMenuStrip contextMenuStripNum;
        private ToolStripMenuItem TsmNumNotLock;
        private ToolStripMenuItem TsmNumFull;
        private ToolStripMenuItem TsmNumHalf;
        private ToolStripMenuItem TsmNumThird;
        private ToolStripMenuItem TsmNumQuarter;

        private ToolStripMenuItem TsmNumFifth;
        private ToolStripMenuItem TsmNumSixth;
        private ToolStripMenuItem TsmNumDefine;

        List<ToolStripMenuItem> ListItemS = new List<ToolStripMenuItem>();
        List<ToolStripMenuItem> ListItem = new List<ToolStripMenuItem>();
        private Label labGrowStop;
        private NumericUpDown NudAssignPrice;
        private Label lbAssignPrice;
        private NumericUpDown NudAssignPriceS;
        private Label lbAssignPriceS;
        private GroupBox gbTimeFlag;
        private RadioButton rbHistoryS;
        private RadioButton rbTodayS;
        private GroupBox gbTimeFlagR;
        private RadioButton rbHistorySR;
        private RadioButton rbTodaySR;
        private ContextMenuStrip contextMenuStripLockS;
        private ToolStripMenuItem TsmNotLockS;
        private ToolStripMenuItem TsmOneS;
        private ToolStripMenuItem TsmTwoS;
        private ToolStripMenuItem TsmThreeS;
        private ToolStripMenuItem TsmFourS;
        private ToolStripMenuItem TsmFiveS;
        private ToolStripMenuItem TsmUpStopS;
        private ContextMenuStrip contextMenuStripNumS;
        private ToolStripMenuItem TsmNumNotLockS;
        private ToolStripMenuItem TsmNumFullS;
        private ToolStripMenuItem TsmNumHalfS;
        private ToolStripMenuItem TsmNumThirdS;
        private ToolStripMenuItem TsmNumQuarterS;
        private ToolStripMenuItem TsmNumFifthS;
        private ToolStripMenuItem TsmNumSixthS;
        private ToolStripMenuItem TsmNumDefineS;
        public System.Windows.Forms.Timer timerRefreshHQ;
        private Panel panel2;
        private Label labFourRatioS;
        private Label labFiveRatioS;
        private Label labThreeRatioS;
        private Label labOneRatioS;
        private Label labTwoRatioS;
        private Panel panel6;
        private Label labFiveRatioB;
        private Label labFourRatioB;
        private Label labThreeRatioB;
        private Label labOneRatioB;
        private Label labTwoRatioB;
        private ComboBoxEx cobComNameB;
        private ComboBoxEx cobComNameS;
        private Label label1;
        private ButtonTemp BtnRefresh;
        private Label lbHoldFunds;
        private Label lbEnableUseFund;
        private Label lbSumFunds;
        private Label lbSumFund;
        private Label lbEnableFunds;
        private Label lbEnableFund;
        private Label lbEnableUseFunds;
        private Label lbHoldFund;

        private bool isPanelBBorder = false;
        /// <summary>
        /// Read by ChangeToTwoWayTrust to choose which side to reactivate: false selects the buy
        /// panel, true selects the sell panel.
        /// </summary>
        private bool isPanelSBorder = false;
        /// <summary>
        /// Field initialisers run before the constructor body, so both singletons are already
        /// available when InitializeComponent and the handler wiring run.
        /// </summary>
        private OperationManager operationManager = OperationManager.GetInstance();
        private IniData iniData = IniData.GetInstance();
        private long querytimeR = 0;
        private long querytimeL = 0;
        /// <summary>
        /// The configured HqRefreshTime text is parsed to a double and multiplied by 1000, so a
        /// setting of 2 becomes 2000.
        /// </summary>
        private double timerRefresh = ToolsLibrary.util.Tools.StrToDouble(GlobalPend.HTConfig["HqRefreshTime"].ToString()) * 1000;
        /// <summary>
        /// Same scaling as above: a MinFundRefreshTime setting of 5 becomes 5000.
        /// </summary>
        private double MinFundRefreshTime = ToolsLibrary.util.Tools.StrToDouble(GlobalPend.HTConfig["MinFundRefreshTime"].ToString()) * 1000;
        private int fundRefreshCount = 5000;
        private int timerRefreshCount = 5000;
        /// <summary>
        /// Snapshot of cobComCodeB's text, taken by each single-panel switch just before
        /// RefreshGN(2) runs.
        /// </summary>
        private string currentCobComCode = string.Empty;
        private bool refreshGNFlag = true;
        private bool ConnectHQ = true;
        private IContainer components = null;

        #endregion

        /// <summary>
        /// Designer controls are built first. After that, the shared suggestion list is created and
        /// IniData is given a callback into this instance.
        /// </summary>
        public OrderInfo()
        {
            InitializeComponent();
            InitializeText();

            // Here the list is only created and wired to its handlers; nothing in this constructor
            // places it inside a container.
            lbmain = new ListBox();
            lbmain.Click += new EventHandler(lbmain_Click);
            lbmain.KeyDown += new KeyEventHandler(lbmain_KeyDown);

            // Gives the IniData singleton a delegate to this instance's SetComCodeLoad, so the
            // singleton can push commodity-code loading back into this control.
            iniData.setCommCode = new IniData.SetComCodeLoad(SetComCodeLoad);
        }

        /// <summary>
        /// Copies the clicked suggestion into the active combo box and hides the list. A click that
        /// selects no item returns at once and leaves the list visible.
        /// </summary>
        void lbmain_Click(object sender, EventArgs e)
        {
            ListBox lb = lbmain;

            if (lbmain.SelectedItems.Count == 0)
            {
                return;
            }
            else
            {
                String tmp = lbmain.SelectedItem.ToString();
                lb.Text = tmp;
                // The text comes from the list itself, so the exact-match lookup normally
                // succeeds. Only then is the combo box focused and given the text.
                int index = lb.FindStringExact(tmp);
                if (index != -1)
                {
                    currentComboBox.Focus();
                    currentComboBox.Text = tmp;
                }
                // The list is hidden after any selection, whether or not the lookup found the
                // item.
                lbmain.Visible = false;
            }
        }

        /// <summary>
        /// Arrow and page keys move the selection one step at a time. Left and PageUp act like Up,
        /// and Right and PageDown act like Down.
        /// </summary>
        void lbmain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.PageUp)
            {
                // The selection stops at the first item. At index 0, pressing Up leaves it at 0.
                if (lbmain.SelectedIndex > 0)
                {
                    lbmain.SelectedIndex = lbmain.SelectedIndex - 1;
                }
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.PageDown)
            {
                // The selection stops at the last item. With 5 items and index 4, Down does
                // nothing. With index -1, Down selects 0. With an empty list, Count - 1 is -1, so
                // nothing happens.
                if (lbmain.SelectedIndex < (lbmain.Items.Count - 1))
                {
                    lbmain.SelectedIndex = lbmain.SelectedIndex + 1;
                }
            }
        }

        /// <summary>
        /// Shifts the left-panel labels, inputs, lock buttons, assign-price box and time-flag group
        /// 24 pixels up. BtnReset and BtnB are not in this set, so they keep their position.
        /// </summary>
        private void ControlMoveUp()
        {
            labComCodeB.Location = new Point(labComCodeB.Location.X, labComCodeB.Location.Y - 24);
            ((Control)cobComCodeB).Location = new Point(((Control)cobComCodeB).Location.X, ((Control)cobComCodeB).Location.Y - 24);
            labComNameB.Location = new Point(labComNameB.Location.X, labComNameB.Location.Y - 24);
            labPriceB.Location = new Point(labPriceB.Location.X, labPriceB.Location.Y - 24);
            ((Control)NudPriceB).Location = new Point(((Control)NudPriceB).Location.X, ((Control)NudPriceB).Location.Y - 24);
            BtnLockPriceB.Location = new Point(BtnLockPriceB.Location.X, BtnLockPriceB.Location.Y - 24);
            labMaxNum.Location = new Point(labMaxNum.Location.X, labMaxNum.Location.Y - 24);

            ((Control)cobComNameB).Location = new Point(((Control)cobComNameB).Location.X, ((Control)cobComNameB).Location.Y - 24);

            labNumB.Location = new Point(labNumB.Location.X, labNumB.Location.Y - 24);
            ((Control)NudNumB).Location = new Point(((Control)NudNumB).Location.X, ((Control)NudNumB).Location.Y - 24);
            BtnLockNumB.Location = new Point(BtnLockNumB.Location.X, BtnLockNumB.Location.Y - 24);
            lbAssignPrice.Location = new Point(lbAssignPrice.Location.X, lbAssignPrice.Location.Y - 24);
            NudAssignPrice.Location = new Point(NudAssignPrice.Location.X, NudAssignPrice.Location.Y - 24);
            gbTimeFlag.Location = new Point(gbTimeFlag.Location.X, gbTimeFlag.Location.Y - 24);
        }

        /// <summary>
        /// Moves the same controls 24 pixels down, and moves BtnReset and BtnB down by the same
        /// amount as well.
        /// </summary>
        private void ControlMoveDown()
        {
            labComCodeB.Location = new Point(labComCodeB.Location.X, labComCodeB.Location.Y + 24);
            ((Control)cobComCodeB).Location = new Point(((Control)cobComCodeB).Location.X, ((Control)cobComCodeB).Location.Y + 24);
            labComNameB.Location = new Point(labComNameB.Location.X, labComNameB.Location.Y + 24);
            labPriceB.Location = new Point(labPriceB.Location.X, labPriceB.Location.Y + 24);
            ((Control)NudPriceB).Location = new Point(((Control)NudPriceB).Location.X, ((Control)NudPriceB).Location.Y + 24);
            BtnLockPriceB.Location = new Point(BtnLockPriceB.Location.X, BtnLockPriceB.Location.Y + 24);
            labMaxNum.Location = new Point(labMaxNum.Location.X, labMaxNum.Location.Y + 24);

            ((Control)cobComNameB).Location = new Point(((Control)cobComNameB).Location.X, ((Control)cobComNameB).Location.Y + 24);

            labNumB.Location = new Point(labNumB.Location.X, labNumB.Location.Y + 24);
            ((Control)NudNumB).Location = new Point(((Control)NudNumB).Location.X, ((Control)NudNumB).Location.Y + 24);
            BtnLockNumB.Location = new Point(BtnLockNumB.Location.X, BtnLockNumB.Location.Y + 24);
            BtnReset.Location = new Point(BtnReset.Location.X, BtnReset.Location.Y + 24);
            BtnB.Location = new Point(BtnB.Location.X, BtnB.Location.Y + 24);
            lbAssignPrice.Location = new Point(lbAssignPrice.Location.X, lbAssignPrice.Location.Y + 24);
            NudAssignPrice.Location = new Point(NudAssignPrice.Location.X, NudAssignPrice.Location.Y + 24);
            gbTimeFlag.Location = new Point(gbTimeFlag.Location.X, gbTimeFlag.Location.Y + 24);
        }

        /// <summary>
        /// Recolours the left-panel labels with the given colour. The callers pass Red for buy
        /// modes and Blue for sell modes.
        /// </summary>
        private void SetControlColorL(Color color)
        {
            labComOrderB.ForeColor = color;
            labComNameB.ForeColor = color;
            labComCodeB.ForeColor = color;
            labPriceB.ForeColor = color;
            labMaxNum.ForeColor = color;
            labNumB.ForeColor = color;
            lbAssignPrice.ForeColor = color;
        }
        /// <summary>
        /// Paints every right-panel label blue.
        /// </summary>
        private void SetControlColorR(Color color)
        {
            labComOrderS.ForeColor = Color.Blue;
            labComNameS.ForeColor = Color.Blue;
            labComCodeS.ForeColor = Color.Blue;
            labPriceS.ForeColor = Color.Blue;
            labMaxNumS.ForeColor = Color.Blue;
            labNumS.ForeColor = Color.Blue;
            lbAssignPriceS.ForeColor = Color.Blue;
        }

        /// <summary>
        /// Loads the buy-side captions for the left panel from the resource manager, using the
        /// current UI culture.
        /// </summary>
        private void SetBuyControlTextL()
        {
            this.BtnB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Buy");
            this.labComNameB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityName");
            this.labComOrderB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_BuyCommodity");
            this.labComCodeB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityCode");
            this.labPriceB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_BuyPrice");
            this.labMaxNum.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_CanBuyNum");
            this.labNumB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_BuyNum");
        }
        /// <summary>
        /// Sell-side captions for the left panel. The button uses the same resource key that
        /// SetSellControlTextR uses for the right-hand sell button.
        /// </summary>
        private void SetSellControlTextL()
        {
            this.BtnB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboBSOrderItems2");
            this.labComNameB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityName");
            this.labComOrderB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SellCommodity");
            this.labComCodeB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityCode");
            this.labPriceB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SellPrice");
            this.labMaxNum.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_CanSellNum");
            this.labNumB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SellNum");
        }

        /// <summary>
        /// Captions for the right sell panel in two-way mode.
        /// </summary>
        private void SetSellControlTextR()
        {
            this.BtnS.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_ConditionOrder_comboBSOrderItems2");
            this.labComOrderS.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SellCommodityF2");
            this.labComNameS.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityName");
            this.labComCodeS.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityCode");
            this.labPriceS.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SellPrice");
            this.labMaxNumS.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_CanSellNum");
            this.labNumS.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_SellNum");
            // This also overwrites the left panel heading with the F1 buy variant. Because
            // ChangeToTwoWayTrust calls this after SetBuyControlTextL, the F1 heading is what
            // remains.
            this.labComOrderB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_BuyCommodityF1");
        }

        /// <summary>
        /// Attaches hover and click behaviour to the left heading label, and detaches the panel
        /// selection handlers that only two-way mode uses.
        /// </summary>
        private void SetBuyEventL()
        {
            // Removing before adding keeps exactly one subscription however often the mode is
            // switched. Removal with a fresh delegate works because delegates compare equal by
            // target and method.
            labComOrderB.MouseEnter -= new EventHandler(labFiveS_MouseEnter);
            labComOrderB.MouseLeave -= new EventHandler(labFiveS_MouseLeave);
            labComOrderB.MouseEnter += new EventHandler(labFiveS_MouseEnter);
            labComOrderB.MouseLeave += new EventHandler(labFiveS_MouseLeave);

            labComOrderB.Click -= new EventHandler(labComOrderB_Click);
            labComOrderB.Click += new EventHandler(labComOrderB_Click);

            // With these removed, single-panel modes do not react when focus enters a panel or a
            // panel is clicked.
            panelB.Enter -= new EventHandler(panel2_Click);
            panelS.Enter -= new EventHandler(panel6_Click);
            panelB.Click -= new EventHandler(panel2_Click);
            panelS.Click -= new EventHandler(panel6_Click);
        }

        /// <summary>
        /// 市价单界面转换时调用
        /// </summary>
        private void SetMarketBuyEvent()
        {
            // Only removes handlers, so in market-order modes the heading label has no hover or
            // click reaction and the panels have no selection behaviour.
            labComOrderB.MouseEnter -= new EventHandler(labFiveS_MouseEnter);
            labComOrderB.MouseLeave -= new EventHandler(labFiveS_MouseLeave);

            labComOrderB.Click -= new EventHandler(labComOrderB_Click);

            panelB.Enter -= new EventHandler(panel2_Click);
            panelS.Enter -= new EventHandler(panel6_Click);
            panelB.Click -= new EventHandler(panel2_Click);
            panelS.Click -= new EventHandler(panel6_Click);
        }

        /// <summary>
        /// Applies the prepay captions. Focus is moved to the code label while the captions are
        /// being set.
        /// </summary>
        private void SetPreControlText()
        {
            this.BtnB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_Add");
            this.labComOrderB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_PrePay");
            this.labComNameB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityName");
            this.labComCodeB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityCode");
            this.labComCodeB.Focus();
            this.labPriceB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_BuyPrice");
            this.labMaxNum.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_CanBuyNum");
            this.labNumB.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_BuyNum");
        }

        /// <summary>
        /// Switches to the single-panel buy layout and sets State 0.
        /// </summary>
        public void ChangeToBuyPanel()
        {
            this.Visible = true;
            panelS.Visible = false;
            NudPriceB.Enabled = true;
            radPrePayB.Hide();
            radPrePayS.Hide();
            // A width of 419 shows only the left panel; the two-way layout uses 609 to fit both
            // panels.
            this.Width = 419;

            if (isNeedMoveUp)
            {
                ControlMoveUp();
                isNeedMoveUp = false;
            }
            this.SetBuyControlTextL();
            this.SetControlColorL(Color.Red);
            // Draws the panel border in the control's own background colour.
            DrawLabelBorder(panelB, this.BackColor);
            this.SetBuyEventL();
            State = 0;

            currentCobComCode = this.cobComCodeB.Text;
            // Refreshes using the code just captured in currentCobComCode.
            RefreshGN(2);
            GlobalPend.OrderBuy = true;

            DefaultSet();
            // isFirstLogin is read here before it is cleared below. As a result, the first switch
            // after login never clears the fields, even when TabClearYN is 1.
            if (!GlobalPend.isFirstLogin && IniData.GetInstance().TabClearYN == 1)
            {
                ClearContext();
            }
            if (!CustomNum)
                NumCheck();

            // Cleared after use, so every later switch can apply the TabClearYN clearing.
            GlobalPend.isFirstLogin = false;
            // Puts the cursor in the code box so the user can start typing right away.
            cobComCodeB.Focus();
        }

        /// <summary>
        /// 清空页面上商品代码输入框，价格、数量文本框
        /// </summary>
        private void ClearContext()
        {
            // Deselects both code combo boxes, then runs both reset handlers to empty the price
            // and quantity inputs.
            cobComCodeB.SelectedIndex = -1;
            CobComCodeS.SelectedIndex = -1;
            // The reset handlers are called directly with a null sender and null event args.
            this.BtnReset_Click(null, null);
            this.BtnResetS_Click(null, null);
        }

        /// <summary>
        /// Sell counterpart of ChangeToBuyPanel: blue labels, sell captions and State 1, followed
        /// by the same refresh, default, clear and NumCheck sequence.
        /// </summary>
        public void ChangeToSellPanel()
        {
            this.Visible = true;
            panelS.Visible = false;
            NudPriceB.Enabled = true;
            radPrePayB.Hide();
            radPrePayS.Hide();
            this.Width = 419;
            this.SetControlColorL(Color.Blue);
            this.SetSellControlTextL();

            if (isNeedMoveUp)
            {
                ControlMoveUp();
                isNeedMoveUp = false;
            }
            this.SetBuyEventL();
            State = 1;

            currentCobComCode = this.cobComCodeB.Text;
            RefreshGN(2);
            DefaultSet();
            if (!GlobalPend.isFirstLogin && IniData.GetInstance().TabClearYN == 1)
            {
                ClearContext();
            }
            if (!CustomNum)
                NumCheck();
            GlobalPend.isFirstLogin = false;
            cobComCodeB.Focus();
        }

        /// <summary>
        /// Records State 2 and hides the whole control. Layout, captions and handlers are left as
        /// they were.
        /// </summary>
        public void ChangeToInvoke()
        {
            State = 2;
            this.Visible = false;
            GlobalPend.isFirstLogin = false;
        }

        /// <summary>
        /// Shows both panels side by side, with buy on the left and sell on the right, and sets
        /// State 3.
        /// </summary>
        public void ChangeToTwoWayTrust()
        {
            this.Visible = true;
            panelS.Visible = true;
            NudPriceB.Enabled = true;
            radPrePayB.Hide();
            radPrePayS.Hide();
            // The extra width fits the right sell panel next to the buy panel.
            this.Width = 609;
            if (isNeedMoveUp)
            {
                ControlMoveUp();
                isNeedMoveUp = false;
            }
            this.SetBuyControlTextL();
            this.SetControlColorL(Color.Red);
            // Called after SetBuyControlTextL, so the left heading ends up with the F1 caption set
            // inside this method.
            this.SetSellControlTextR();
            this.SetControlColorR(Color.Blue);
            this.SetTwoWayEvent();
            State = 3;

            // Unlike the single-panel switches, DefaultSet runs only when the fields are not
            // cleared.
            if (!GlobalPend.isFirstLogin && IniData.GetInstance().TabClearYN == 1)
            {
                ClearContext();
            }
            else
            {
                DefaultSet();
            }
            // Reactivates the side that was last selected by calling the panel handlers directly,
            // with a null event argument.
            if (!isPanelSBorder)
            {
                panel2_Click(panelB, null);
            }
            else
            {
                panel6_Click(panelS, null);
            }
            // Applies the same TabClearYN and CustomNum rules as the single-panel switches.
            if (!CustomNum)
                NumCheck();
            GlobalPend.isFirstLogin = false;
        }

        /// <summary>
        /// Removes and then re-adds the panel handlers, leaving one subscription each. Enter is
        /// wired as well as Click, so tabbing into a panel selects it just as a click does.
        /// </summary>
        private void SetTwoWayEvent() 
        {
            labComOrderB.MouseEnter -= new EventHandler(labFiveS_MouseEnter);
            labComOrderB.MouseLeave -= new EventHandler(labFiveS_MouseLeave);
            labComOrderB.Click -= new EventHandler(labComOrderB_Click);

            panelB.Enter -= new EventHandler(panel2_Click);
            panelS.Enter -= new EventHandler(panel6_Click);
            panelB.Click -= new EventHandler(panel2_Click);
            panelS.Click -= new EventHandler(panel6_Click);

            panelB.Enter += new EventHandler(panel2_Click);
            panelS.Enter += new EventHandler(panel6_Click);
            panelB.Click += new EventHandler(panel2_Click);
            panelS.Click += new EventHandler(panel6_Click);
        }

        /// <summary>
        /// Market buy layout with State 4. The price box is disabled, so the price is not entered
        /// in this mode.
        /// </summary>
        public void ChangeToMarketOrderBuy()
        {
            this.Visible = true;
            panelS.Visible = false;
            NudPriceB.Enabled = false;
            radPrePayB.Hide();
            radPrePayS.Hide();
            this.Width = 419;
            if (isNeedMoveUp)
            {
                ControlMoveUp();
                isNeedMoveUp = false;
            }

            this.SetBuyControlTextL();
            this.SetControlColorL(Color.Red);
            DrawLabelBorder(panelB, this.BackColor);

            // Strips the label and panel handlers instead of attaching them.
            this.SetMarketBuyEvent();

            State = 4;
            currentCobComCode = this.cobComCodeB.Text;
            RefreshGN(2);
            DefaultSet();
            // Unlike the limit-order switches, this check ignores isFirstLogin, clears only the
            // code selection, and does not run the reset handlers.
            if (IniData.GetInstance().TabClearYN == 1)
            {
                cobComCodeB.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Market sell layout with State 5. It mirrors ChangeToMarketOrderBuy apart from the sell
        /// captions and blue labels.
        /// </summary>
        public void ChangeToMarketOrderSell()
        {
            this.Visible = true;
            panelS.Visible = false;
            // The price box is disabled here just as in market buy.
            NudPriceB.Enabled = false;
            radPrePayB.Hide();
            radPrePayS.Hide();
            this.Width = 419;
            if (isNeedMoveUp)
            {
                ControlMoveUp();
                isNeedMoveUp = false;
            }
            this.SetSellControlTextL();
            this.SetControlColorL(Color.Blue);
            DrawLabelBorder(panelB, this.BackColor);

            this.SetMarketBuyEvent();
            // State is set after the handlers are stripped and before the refresh that uses the
            // captured code.
            State = 5;

            currentCobComCode = this.cobComCodeB.Text;
            RefreshGN(2);
            DefaultSet();
            if (IniData.GetInstance().TabClearYN == 1)
            {
                // Only the code box is deselected. The quantity input and the other fields keep
                // their values.
                cobComCodeB.SelectedIndex = -1;
            }
        }
    }
}
