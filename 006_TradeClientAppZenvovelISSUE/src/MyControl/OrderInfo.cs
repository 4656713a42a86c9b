/*
 * Holds the fields and native imports behind an order-entry user control with a buy side and a
 * sell side. Each side has code and name combo boxes, price and quantity inputs, lock buttons with
 * their context menus, and five-level quote labels for prices, quantities and ratios. Alongside
 * these sit labels for limit-up, limit-down, newest price and growth, fund labels, a quote refresh
 * timer, and delegate fields the owner can assign. Fields mostly come in B/S pairs, so a change on
 * one side usually needs its twin on the other. Dispose releases the components container before
 * handing off to the base control.
 */
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// oderinfo
    /// </summary>
    public partial class OrderInfo : System.Windows.Forms.UserControl
    {
        #region DLL区
        /// <summary>
        /// Win32 keybd_event synthesizes one key press or release, and the flags argument picks
        /// which (the key-up flag gives a release), so a full keystroke takes two calls, down then
        /// up.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        private static extern void keybd_event(
            byte bVk,    // virtual-key code
            byte bScan,   // hardware scan code
            int dwFlags,  // flags specifying various function options
            int dwExtraInfo   // additional data associated with keystroke
        );

        /// <summary>
        /// Bound by the exported name SendData; with no CharSet given, the two strings are
        /// marshalled as ANSI, and both IntPtr arguments are passed as raw values with no checking
        /// on this side.
        /// </summary>
        [DllImport("SendMessage.dll", EntryPoint = "SendData")]
        private static extern void SendData(string id, string market, IntPtr Handle, IntPtr hqHandle);
        #endregion
        #region 全局变量
        /// <summary>
        /// Container for components owned by this control; Dispose below releases it only when it
        /// is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 报单状态名称
        /// </summary>
        private Label labComOrderB;


        /// <summary>
        /// Reset button for the buy side; BtnResetS is its sell-side twin.
        /// </summary>
        private ButtonTemp BtnReset;
        /// <summary>
        /// Public, unlike the other buttons, so code outside the control can reach the buy button
        /// directly.
        /// </summary>
        public ButtonTemp BtnB;
        private System.Windows.Forms.TableLayoutPanel TlpOrderData;
        private System.Windows.Forms.Panel panelDataS;
        private System.Windows.Forms.Label lbOneS;
        /// <summary>
        /// 卖五份额
        /// </summary>
        private System.Windows.Forms.Label lbTwoS;

        /// <summary>
        /// 卖四份额
        /// </summary>
        private System.Windows.Forms.Label lbThreeS;

        /// <summary>
        /// 卖三份额
        /// </summary>
        private System.Windows.Forms.Label lbFourS;

        /// <summary>
        /// 卖二份额
        /// </summary>
        private System.Windows.Forms.Label lbFiveS;

        /// <summary>
        /// 表示一个标签，该标签显示有效交易量
        /// </summary>
        private System.Windows.Forms.Label labMaxNum;

        /// <summary>
        /// 表示一个标签，该标签显示买入手数
        /// </summary>
        private System.Windows.Forms.Label labNumB;
        /// <summary>
        /// 买入价格
        /// </summary>
        private System.Windows.Forms.Label labPriceB;
        /// <summary>
        /// 显示买入币种名称
        /// </summary>
        private System.Windows.Forms.Label labComNameB;
        /// <summary>
        /// 显示买入币种代码
        /// </summary>
        private System.Windows.Forms.Label labComCodeB;
        /// <summary>
        /// 买入面板
        /// </summary>
        private System.Windows.Forms.Panel panelB;
        /// <summary>
        /// /买入手数
        /// </summary>
        private NumericUpDownEx NudNumB;
        /// <summary>
        /// 买入价格
        /// </summary>
        private NumericUpDownEx NudPriceB;
        /// <summary>
        /// 买入商品代码
        /// </summary>
        private ComboBoxEx cobComCodeB;
        /// <summary>
        /// 买入十档行情面板
        /// </summary>
        private System.Windows.Forms.Panel panelBDataB;
        /// <summary>
        /// 买1
        /// </summary>
        private System.Windows.Forms.Label lbFiveB;
        /// <summary>
        /// 买2
        /// </summary>
        private System.Windows.Forms.Label lbFourB;
        /// <summary>
        /// 买3
        /// </summary>
        private System.Windows.Forms.Label lbThreeB;
        /// <summary>
        /// 买4
        /// </summary>
        private System.Windows.Forms.Label lbTwoB;
        /// <summary>
        /// 买5
        /// </summary>
        private System.Windows.Forms.Label lbOneB;
        /// <summary>
        /// 涨跌 数据面板
        /// </summary>
        private System.Windows.Forms.Panel panelIncrease;
        /// <summary>
        /// 当前价
        /// </summary>
        private System.Windows.Forms.Label lbNewest;
        /// <summary>
        /// 涨跌面板
        /// </summary>
        private System.Windows.Forms.Panel panelUpAndDown;
        /// <summary>
        /// 涨停板
        /// </summary>
        private System.Windows.Forms.Label lbUpStop;
        /// <summary>
        /// 卖十档行情 卖五
        /// </summary>
        private System.Windows.Forms.Label labOneNumS;
        /// <summary>
        /// 卖四
        /// </summary>
        private System.Windows.Forms.Label labTwoNumS;
        /// <summary>
        /// 卖三
        /// </summary>
        private System.Windows.Forms.Label labThreeNumS;
        /// <summary>
        /// 卖二
        /// </summary>
        private System.Windows.Forms.Label labFourNumS;
        /// <summary>
        /// 卖一
        /// </summary>
        private System.Windows.Forms.Label labFiveNumS;
        /// <summary>
        /// 卖5价格
        /// </summary>
        private System.Windows.Forms.Label labOnePriceS;
        /// <summary>
        /// 卖4价格
        /// </summary>
        private System.Windows.Forms.Label labTwoPriceS;
        /// <summary>
        /// 卖3价格
        /// </summary>
        private System.Windows.Forms.Label labThreePriceS;
        /// <summary>
        /// 卖2价格
        /// </summary>
        private System.Windows.Forms.Label labFourPriceS;
        /// <summary>
        /// 卖1价格
        /// </summary>
        private System.Windows.Forms.Label labFivePriceS;
        /// <summary>
        /// 买1手数
        /// </summary>
        private System.Windows.Forms.Label labFiveNumB;
        /// <summary>
        /// 买2手数
        /// </summary>
        private System.Windows.Forms.Label labFourNumB;
        /// <summary>
        /// 买3手数
        /// </summary>
        private System.Windows.Forms.Label labThreeNumB;
        /// <summary>
        /// 买4 手数
        /// </summary>
        private System.Windows.Forms.Label labTwoNumB;
        /// <summary>
        /// /买5 手数
        /// </summary>
        private System.Windows.Forms.Label labOneNumB;
        /// <summary>
        /// 买1价格
        /// </summary>
        private System.Windows.Forms.Label labFivePriceB;
        /// <summary>
        /// 买二价格
        /// </summary>
        private System.Windows.Forms.Label labFourPriceB;
        /// <summary>
        /// 买3价格
        /// </summary>
        private System.Windows.Forms.Label labThreePriceB;
        /// <summary>
        /// 买4价格
        /// </summary>
        private System.Windows.Forms.Label labTwoPriceB;
        /// <summary>
        /// 买5价格
        /// </summary>
        private System.Windows.Forms.Label labOnePriceB;
        /// <summary>
        /// 涨幅
        /// </summary>
        private System.Windows.Forms.Label labGrowDegree;
        /// <summary>
        /// 涨跌 涨
        /// </summary>
        private System.Windows.Forms.Label lbIncrease;
        /// <summary>
        /// 当前价标签
        /// </summary>
        private System.Windows.Forms.Label labNewest;
        /// <summary>
        /// 跌 跌停板
        /// </summary>
        private System.Windows.Forms.Label labDownStop;
        /// <summary>
        /// /跌 跌停板
        /// </summary>
        private System.Windows.Forms.Label lbDownStop;
        /// <summary>
        /// 卖出十档行情面版
        /// </summary>
        private System.Windows.Forms.Panel panelS;
        /// <summary>
        /// 卖出商品代码
        /// </summary>
        private ComboBoxEx CobComCodeS;
        /// <summary>
        /// 卖出商品名称
        /// </summary>
        private System.Windows.Forms.Label labComOrderS;
        /// <summary>
        /// 卖出手数
        /// </summary>
        private NumericUpDownEx NudNumS;
        /// <summary>
        /// Sell-side price input, paired with NudNumS the way NudPriceB pairs with NudNumB.
        /// </summary>
        private NumericUpDownEx NudPriceS;
        /// <summary>
        /// 表示一个标签，该标签显示卖商品代码
        /// </summary>
        private System.Windows.Forms.Label labComCodeS;
        /// <summary>
        /// 表示一个标签，该标签显示卖商品名称
        /// </summary>
        private System.Windows.Forms.Label labComNameS;
        /// <summary>
        /// 卖出
        /// </summary>
        private ButtonTemp BtnS;

        /// <summary>
        /// Sell-side twin of BtnReset.
        /// </summary>
        private ButtonTemp BtnResetS;
        /// <summary>
        /// 表示一个标签，该标签显示卖出价格
        /// </summary>
        private System.Windows.Forms.Label labPriceS;
        /// <summary>
        /// 表示一个标签，该标签显示卖出手数
        /// </summary>
        private System.Windows.Forms.Label labNumS;

        /// <summary>
        /// 表示一个标签，该标签显示有效交易量
        /// </summary>
        private System.Windows.Forms.Label labMaxNumS;
        /// <summary>
        /// Sell-side radio button; radPrePayB below is its buy-side twin, so a change to one option
        /// usually needs the same change in the other.
        /// </summary>
        private RadioButton radPrePayS;
        private RadioButton radPrePayB;
        /// <summary>
        /// Lock buttons, one for price and one for quantity on each side; the Lock and Num context
        /// menus below, and their S twins, carry the choices.
        /// </summary>
        private ButtonTemp BtnLockPriceB;
        private ButtonTemp BtnLockNumB;
        private ButtonTemp BtnLockNumS;
        private ButtonTemp BtnLockPriceS;
        /// <summary>
        /// Price-lock menu with items for no lock, levels one to five and the limit-up price;
        /// contextMenuStripLockS mirrors it item for item.
        /// </summary>
        private ContextMenuStrip contextMenuStripLock;
        private ToolStripMenuItem TsmNotLock;
        private ToolStripMenuItem TsmOne;
        private ToolStripMenuItem TsmTwo;
        private ToolStripMenuItem TsmThree;
        private ToolStripMenuItem TsmFour;
        private ToolStripMenuItem TsmFive;
        private ToolStripMenuItem TsmUpStop;
        /// <summary>
        /// Quantity-lock menu with eight choices: no lock, full, half, third, quarter, fifth, sixth
        /// and a user-defined amount; contextMenuStripNumS mirrors it.
        /// </summary>
        private ContextMenuStrip contextMenuStripNum;
        private ToolStripMenuItem TsmNumNotLock;
        private ToolStripMenuItem TsmNumFull;
        private ToolStripMenuItem TsmNumHalf;
        private ToolStripMenuItem TsmNumThird;
        private ToolStripMenuItem TsmNumQuarter;
        private ToolStripMenuItem TsmNumFifth;
        private ToolStripMenuItem TsmNumSixth;
        private ToolStripMenuItem TsmNumDefine;
        private Label labGrowStop;
        /// <summary>
        /// A plain NumericUpDown, not the NumericUpDownEx used for the main price and quantity
        /// inputs; NudAssignPriceS with lbAssignPriceS is the sell-side pair.
        /// </summary>
        private NumericUpDown NudAssignPrice;
        private Label lbAssignPrice;
        private NumericUpDown NudAssignPriceS;
        private Label lbAssignPriceS;

        /// <summary>
        /// Starts at 0 before any change has been flagged.
        /// </summary>
        private short State = 0;//状态标识用来判断做何种更改
        /// <summary>
        /// Starts at 0, like State.
        /// </summary>
        private short B_SType = 0;
        //新加入的控件
        private GroupBox gbTimeFlag;
        /// <summary>
        /// Today/history pair for gbTimeFlag; rbTodaySR and rbHistorySR form the same pair for
        /// gbTimeFlagR.
        /// </summary>
        private RadioButton rbHistoryS;
        private RadioButton rbTodayS;
        private GroupBox gbTimeFlagR;
        private RadioButton rbHistorySR;
        private RadioButton rbTodaySR;
        /// <summary>
        /// Sell-side copy of contextMenuStripLock with the same item set suffixed S, so a new lock
        /// level has to be added to both menus.
        /// </summary>
        private ContextMenuStrip contextMenuStripLockS;
        private ToolStripMenuItem TsmNotLockS;
        private ToolStripMenuItem TsmOneS;
        private ToolStripMenuItem TsmTwoS;
        private ToolStripMenuItem TsmThreeS;
        private ToolStripMenuItem TsmFourS;
        private ToolStripMenuItem TsmFiveS;
        private ToolStripMenuItem TsmUpStopS;
        /// <summary>
        /// Sell-side copy of contextMenuStripNum; both menus hold the same eight quantity choices.
        /// </summary>
        private ContextMenuStrip contextMenuStripNumS;
        private ToolStripMenuItem TsmNumNotLockS;
        private ToolStripMenuItem TsmNumFullS;
        private ToolStripMenuItem TsmNumHalfS;
        private ToolStripMenuItem TsmNumThirdS;
        private ToolStripMenuItem TsmNumQuarterS;
        private ToolStripMenuItem TsmNumFifthS;
        private ToolStripMenuItem TsmNumSixthS;
        private ToolStripMenuItem TsmNumDefineS;
        #endregion
        #region 属性

        /// <summary>
        /// Public so the owner can start, stop or retime it; a Windows Forms timer raises Tick on
        /// the UI thread, so its handler may update these labels without Invoke.
        /// </summary>
        public System.Windows.Forms.Timer timerRefreshHQ;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Five ratio labels for the sell levels; the B set below matches them for the buy levels.
        /// </summary>
        private System.Windows.Forms.Label labFourRatioS;
        private System.Windows.Forms.Label labFiveRatioS;
        private System.Windows.Forms.Label labThreeRatioS;
        private System.Windows.Forms.Label labOneRatioS;
        private System.Windows.Forms.Label labTwoRatioS;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label labFiveRatioB;
        private System.Windows.Forms.Label labFourRatioB;
        private System.Windows.Forms.Label labThreeRatioB;
        private System.Windows.Forms.Label labOneRatioB;
        private System.Windows.Forms.Label labTwoRatioB;
        private ButtonTemp BtnRefresh;
        /// <summary>
        /// Fund labels come in pairs whose names differ by a trailing s, one pair each for usable,
        /// enabled, held and sum funds; panelFundInfo is declared among them.
        /// </summary>
        private System.Windows.Forms.Label lbEnableUseFund;
        private System.Windows.Forms.Label lbEnableFund;
        private System.Windows.Forms.Label lbHoldFund;
        private System.Windows.Forms.Label lbEnableUseFunds;
        private System.Windows.Forms.Label lbEnableFunds;
        private System.Windows.Forms.Label lbHoldFunds;
        private System.Windows.Forms.Panel panelFundInfo;
        private System.Windows.Forms.Label lbSumFunds;
        private System.Windows.Forms.Label lbSumFund;
        /// <summary>
        /// A ListBox, even though the lb prefix elsewhere marks labels.
        /// </summary>
        private ListBox lbmain;
        /// <summary>
        /// Name combo boxes, one per side, alongside the code combo boxes cobComCodeB and
        /// CobComCodeS.
        /// </summary>
        private ComboBoxEx cobComNameB;
        private ComboBoxEx cobComNameS;
        /// <summary>
        /// Starts as null and holds no combo box until one is assigned, so any read of it needs a
        /// null check.
        /// </summary>
        private ComboBoxEx currentComboBox = null;
        /// <summary>
        /// 三种状态下，可用手数的最大值
        /// </summary>
        private int maxNumberL = 0;
        /// <summary>
        /// Counterpart of maxNumberL, also starting at zero.
        /// </summary>
        private int maxNumberR = 0;

        /// <summary>
        /// 设置查询状态栏的参数委托
        /// </summary>
        public SetStatusStrip setStatusStrip;

        /// <summary>
        /// 设置查询报单信息的参数委托
        /// </summary>
        private SetOrderInfo SetOrderInfos;

        /// <summary>
        /// 设置查询资金信息的参数委托
        /// </summary>
        private SetFundInfo SetFundsInfo;

        /// <summary>
        /// 获取商品信息代理指针
        /// </summary>
        private CommdityInfoCallback commdityInfo;

        /// <summary>
        /// 获取手数设置的代理指针
        /// </summary>
        private NumericQtyInfoCallback numericQtyInfo;

        /// <summary>
        /// 查询最后一次查询右移动态码的时间，如果在几秒以内不做查询
        /// </summary>
        private long querytimeR = 0;

        /// <summary>
        /// Counterpart of querytimeR, also zero until a query time is stored.
        /// </summary>
        private long querytimeL = 0;

        /// <summary>
        /// 异形买入查询代理
        /// </summary>
        private StringObjCallback fillGNText;

        /// <summary>
        /// Per-panel flags for panelB and panelS, both false at start.
        /// </summary>
        private bool isPanelBBorder=false;

        private bool isPanelSBorder=false;
        #endregion

        /// <summary>
        /// Public delegate field for the owner to assign; calling it while unassigned throws
        /// NullReferenceException, so every invocation needs a null check.
        /// </summary>
        public LinkageCallBack linkageCallBack;

        /// <summary>
        /// Standard Control dispose pattern: disposing is true when called through Dispose() and
        /// false when called from the finalizer, when managed objects must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when no owned component was added, hence the check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both branches so the base control releases its handle and child controls.
            base.Dispose(disposing);
        }
        
    }
}
