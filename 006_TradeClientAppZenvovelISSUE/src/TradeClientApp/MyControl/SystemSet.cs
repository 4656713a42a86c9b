/*
 * Backs a four-tab settings panel for the trading client. SystemSet_Load fills each combo box with
 * fixed choices, selects the index held by the IniData singleton and copies numeric settings into
 * text boxes. UseSet later reads the controls back, updates IniData and writes each value under
 * section "Set" of ISSUE_Trade.ini in Global.ConfigPath. Each combo setting is stored as its
 * selected item index, so the item order built in the load handler is also the storage format. The
 * Enter and MouseDown handlers only give focus feedback: the label of the row being edited turns
 * colEnter, the other labels on that tab turn colLeave, and most label clicks move focus to the
 * paired editor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using TradeClientApp.Zenvovel.ISSUE.Library;

namespace TradeClientApp.MyControl
{
    public partial class SystemSet : UserControl
    {
        /// <summary>
        /// Highlight given to the label of the row whose editor has focus or whose label was just
        /// clicked.
        /// </summary>
        private System.Drawing.Color colEnter = Color.SkyBlue;
        /// <summary>
        /// Resting label color. It matches the WhiteSmoke the designer gives every label, so
        /// resetting a label to it restores its first look.
        /// </summary>
        private System.Drawing.Color colLeave = Color.WhiteSmoke;

        /// <summary>
        /// InitializeComponent builds the controls and wires every Enter, MouseDown and Load
        /// handler in this class. The combo boxes stay empty until the Load event runs
        /// SystemSet_Load.
        /// </summary>
        public SystemSet()
        {
            InitializeComponent();
        }

        #region 鼠标进出事件
        #region Enter
        //计算可买数量作为参考
        private void cobCalculationBuyCountYN_Enter(object sender, EventArgs e)
        {
            // Each Enter handler on the System tab marks its own label and resets the other two,
            // so after it runs only one of the three labels has colEnter. labInputKey and
            // labAutoFreshenFund are hidden by the designer, but their colors are still kept in
            // step.
            labCalculationBuyCountYN.BackColor = colEnter;
            labAutoFreshenFund.BackColor = colLeave;
            labInputKey.BackColor = colLeave;
        }

        //是否自动刷资金资产
        private void cobAutoFreshenFund_Enter(object sender, EventArgs e)
        {
            // Same three-label group as above, with the fund auto-refresh label as the highlighted
            // one.
            labAutoFreshenFund.BackColor = colEnter;
            labCalculationBuyCountYN.BackColor = colLeave;
            labInputKey.BackColor = colLeave;
        }

        //输入代码使用键盘精灵
        private void cobInputKey_Enter(object sender, EventArgs e)
        {
            labInputKey.BackColor = colEnter;
            labCalculationBuyCountYN.BackColor = colLeave;
            labAutoFreshenFund.BackColor = colLeave;
        }

        //默认买入价格
        private void cobDefaultBuyPrice_Enter(object sender, EventArgs e)
        {
            // The Trade tab's five rows form one group: entering either price combo, either
            // quantity combo or txtSingleCap highlights that row's label and resets the other
            // four. A new row on this tab needs its label added to the reset list of all five
            // handlers, and of the matching MouseDown handlers too.
            labDefaultBuyPrice.BackColor = colEnter;
            labDefaultBuyCount.BackColor = colLeave;
            labDefaultSellPrice.BackColor = colLeave;
            labDefaultSellCount.BackColor = colLeave;
            labSingleCap.BackColor = colLeave;
        }

        //默认买入数量
        private void cobDefaultBuyCount_Enter(object sender, EventArgs e)
        {
            labDefaultBuyCount.BackColor = colEnter;
            labDefaultBuyPrice.BackColor = colLeave;
            labDefaultSellPrice.BackColor = colLeave;
            labDefaultSellCount.BackColor = colLeave;
            labSingleCap.BackColor = colLeave;
        }

        //默认卖出价格
        private void cobDefaultSellPrice_Enter(object sender, EventArgs e)
        {
            labDefaultSellPrice.BackColor = colEnter;
            labDefaultBuyCount.BackColor = colLeave;
            labDefaultBuyPrice.BackColor = colLeave;
            labDefaultSellCount.BackColor = colLeave;
            labSingleCap.BackColor = colLeave;
        }

        //默认卖出数量
        private void cobDefaultSellCount_Enter(object sender, EventArgs e)
        {
            labDefaultSellCount.BackColor = colEnter;
            labDefaultSellPrice.BackColor = colLeave;
            labDefaultBuyCount.BackColor = colLeave;
            labDefaultBuyPrice.BackColor = colLeave;
            labSingleCap.BackColor = colLeave;
        }

        //委托单笔上限
        private void txtSingleCap_Enter(object sender, EventArgs e)
        {
            labSingleCap.BackColor = colEnter;
            labDefaultSellCount.BackColor = colLeave;
            labDefaultSellPrice.BackColor = colLeave;
            labDefaultBuyCount.BackColor = colLeave;
            labDefaultBuyPrice.BackColor = colLeave;

            // Selecting the whole cap on entry makes a typed number replace the shown value
            // instead of being inserted into it.
            txtSingleCap.SelectAll();
        }

        //登录后默认页面
        private void coblabLogDefaultPag_Enter(object sender, EventArgs e)
        {
            // The Interface tab has seven rows. Each handler in this group sets one label to
            // colEnter and the other six to colLeave, even though the rows for labHeadForm and
            // labUserTagShow are hidden by the designer.
            labLogDefaultPag.BackColor = colEnter;
            labHeadForm.BackColor = colLeave;
            labDoubleSwith.BackColor = colLeave;
            labUserTagShow.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;
        }

        //下单窗口总是在最前
        private void cobHeadForm_Enter(object sender, EventArgs e)
        {
            labHeadForm.BackColor = colEnter;
            labLogDefaultPag.BackColor = colLeave;
            labDoubleSwith.BackColor = colLeave;
            labUserTagShow.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;
        }

        //买入双击切换到卖出
        private void cobDoubleSwith_Enter(object sender, EventArgs e)
        {
            labDoubleSwith.BackColor = colEnter;
            labHeadForm.BackColor = colLeave;
            labLogDefaultPag.BackColor = colLeave;
            labUserTagShow.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;
        }

        //精简模式总是显示标签
        private void cobUserTagShow_Enter(object sender, EventArgs e)
        {
            labUserTagShow.BackColor = colEnter;
            labDoubleSwith.BackColor = colLeave;
            labHeadForm.BackColor = colLeave;
            labLogDefaultPag.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;
        }

        //查询界面自动刷新时间
        private void txtSelFormAutoRrefren_Enter(object sender, EventArgs e)
        {
            labSelFormAutoRrefren.BackColor = colEnter;
            labWrongCount.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labUserTagShow.BackColor = colLeave;
            labDoubleSwith.BackColor = colLeave;
            labHeadForm.BackColor = colLeave;
            labLogDefaultPag.BackColor = colLeave;
        }

        //界面不操作超时时间
        private void labNoOperate_Enter(object sender, EventArgs e)
        {
            // Sets only this label's color and leaves the other labels on the tab as they are. The
            // literal SkyBlue is the same color as colEnter.
            labNoOperate.BackColor = System.Drawing.Color.SkyBlue;

            txtNoOperate.SelectAll();
        }

        //界面不操作超时时间
        private void txtNoOperate_Enter(object sender, EventArgs e)
        {
            labNoOperate.BackColor = colEnter;
            labUserTagShow.BackColor = colLeave;
            labDoubleSwith.BackColor = colLeave;
            labHeadForm.BackColor = colLeave;
            labLogDefaultPag.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;

            // Whole-text selection on entry, as for txtSingleCap, so a new number overwrites the
            // timeout in minutes.
            txtNoOperate.SelectAll();
        }

        //解锁密码连续几次错误，程序退出
        private void txtWrongCount_Enter(object sender, EventArgs e)
        {
            labWrongCount.BackColor = colEnter;
            labNoOperate.BackColor = colLeave;
            labUserTagShow.BackColor = colLeave;
            labDoubleSwith.BackColor = colLeave;
            labHeadForm.BackColor = colLeave;
            labLogDefaultPag.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;

            // Same whole-text selection, here for the count of wrong unlock passwords.
            txtWrongCount.SelectAll();
        }

        //自动弹出窗口停留时间
        private void txtPopStay_Enter(object sender, EventArgs e)
        {
            // The Quick Trading tab groups nine labels, including labSetFocus, whose handlers sit
            // at the end of the class. Entering txtPopStay highlights labPopStay and resets the
            // other eight. Each label is set exactly once, so the order of these assignments does
            // not matter.
            labSetFocus.BackColor = colLeave;
            labPopStay.BackColor = colEnter;
            labBSFormSet.BackColor = colLeave;
            labTradeReturn.BackColor = colLeave;
            labPriceChangeYN.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colLeave;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave;           
        }

        //买卖后界面设置
        private void cobBSFormSet_Enter(object sender, EventArgs e)
        {
            labSetFocus.BackColor = colLeave;
            labBSFormSet.BackColor = colEnter;
            labPopStay.BackColor = colLeave;
            labTradeReturn.BackColor = colLeave;
            labPriceChangeYN.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colLeave;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave;           
        }

        //是否弹出成交回报提示窗口
        private void cobTradeReturn_Enter(object sender, EventArgs e)
        {
            labSetFocus.BackColor = colLeave;
            labTradeReturn.BackColor = colEnter;
            labPopStay.BackColor = colLeave;
            labBSFormSet.BackColor = colLeave;
            labPriceChangeYN.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colLeave;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave;             
        }

        //委托价格是否跟随买卖盘变化
        private void cobPriceChangeYN_Enter(object sender, EventArgs e)
        {
            labPriceChangeYN.BackColor = colEnter;
            labTradeReturn.BackColor = colLeave;
            labPopStay.BackColor = colLeave;
            labBSFormSet.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colLeave;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave; 
        }

        //撤单前是否需要确认
        private void cobRevorkeConfirmYN_Enter(object sender, EventArgs e)
        {
            labSetFocus.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colEnter;
            labPriceChangeYN.BackColor = colLeave;
            labTradeReturn.BackColor = colLeave;
            labPopStay.BackColor = colLeave;
            labBSFormSet.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colLeave;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave; 

        }

        //委托前是否需要确认
        private void cobDelegateConfirmYN_Enter(object sender, EventArgs e)
        {
            // Confirm-before-order row. UseSet saves this combo's index under the ShowDialog key,
            // not under a key named after the control.
            labSetFocus.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colEnter;
            labRevorkeConfirmYN.BackColor = colLeave;
            labPriceChangeYN.BackColor = colLeave;
            labTradeReturn.BackColor = colLeave;
            labPopStay.BackColor = colLeave;
            labBSFormSet.BackColor = colLeave;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave;
        }

        //委托成功后是否弹出对话框
        private void cobDelegateSucessConfirmYN_Enter(object sender, EventArgs e)
        {
            // Success-popup row, saved by UseSet as DelegateSucessConfirmYN.
            labSetFocus.BackColor = colLeave;
            labDelegateSucessConfirmYN.BackColor = colEnter;
            labDelegateConfirmYN.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colLeave;
            labPriceChangeYN.BackColor = colLeave;
            labTradeReturn.BackColor = colLeave;
            labPopStay.BackColor = colLeave;
            labBSFormSet.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave; 

        }

        //是否清空代码
        private void cobTabClearYN_Enter(object sender, EventArgs e)
        {
            // Row for clearing the code when switching pages. Its item list starts with No, unlike
            // the other yes/no rows.
            labSetFocus.BackColor = colLeave;
            labTabClearYN.BackColor = colEnter;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colLeave;
            labPriceChangeYN.BackColor = colLeave;
            labTradeReturn.BackColor = colLeave;
            labPopStay.BackColor = colLeave;
            labBSFormSet.BackColor = colLeave;
        }
        #endregion

        #region Down
        //计算可买数量作为参考
        private void labCalculationBuyCountYN_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking a label applies the same colors as the paired combo's Enter handler, then
            // calls Focus on the combo. When focus really moves, that Enter handler runs and sets
            // the same colors again, so both handlers must keep identical color lists.
            labCalculationBuyCountYN.BackColor = colEnter;
            labAutoFreshenFund.BackColor = colLeave;
            labInputKey.BackColor = colLeave;
            // Moving focus lets the user pick Yes or No with the keyboard right after clicking the
            // label text.
            cobCalculationBuyCountYN.Focus();
        }

        //是否自动刷资金资产
        private void labAutoFreshenFund_MouseDown(object sender, MouseEventArgs e)
        {
            labAutoFreshenFund.BackColor = colEnter;
            labCalculationBuyCountYN.BackColor = colLeave;
            labInputKey.BackColor = colLeave;
            cobAutoFreshenFund.Focus();
        }

        //输入代码使用键盘精灵
        private void labInputKey_MouseDown(object sender, MouseEventArgs e)
        {
            labInputKey.BackColor = colEnter;
            labAutoFreshenFund.BackColor = colLeave;
            labCalculationBuyCountYN.BackColor = colLeave;
            cobInputKey.Focus();
        }

        //默认买入价格
        private void labDefaultBuyPrice_MouseDown(object sender, MouseEventArgs e)
        {
            labDefaultBuyPrice.BackColor = colEnter;
            labDefaultBuyCount.BackColor = colLeave;
            labDefaultSellPrice.BackColor = colLeave;
            labDefaultSellCount.BackColor = colLeave;
            labSingleCap.BackColor = colLeave;
            // Focus on cobDefaultBuyPrice raises its Enter event, which repeats these five color
            // assignments.
            cobDefaultBuyPrice.Focus();
        }

        //默认买入数量
        private void labDefaultBuyCount_MouseDown(object sender, MouseEventArgs e)
        {
            labDefaultBuyCount.BackColor = colEnter;
            labDefaultBuyPrice.BackColor = colLeave;
            labDefaultSellPrice.BackColor = colLeave;
            labDefaultSellCount.BackColor = colLeave;
            labSingleCap.BackColor = colLeave;
            cobDefaultBuyCount.Focus();
        }

        //默认卖出价格
        private void labDefaultSellPrice_MouseDown(object sender, MouseEventArgs e)
        {
            labDefaultSellPrice.BackColor = colEnter;
            labDefaultBuyCount.BackColor = colLeave;
            labDefaultBuyPrice.BackColor = colLeave;
            labDefaultSellCount.BackColor = colLeave;
            labSingleCap.BackColor = colLeave;
            cobDefaultSellPrice.Focus();
        }

        //默认卖出数量
        private void labDefaultSellCount_MouseDown(object sender, MouseEventArgs e)
        {
            labDefaultSellCount.BackColor = colEnter;
            labDefaultSellPrice.BackColor = colLeave;
            labDefaultBuyCount.BackColor = colLeave;
            labDefaultBuyPrice.BackColor = colLeave;
            labSingleCap.BackColor = colLeave;
            cobDefaultSellCount.Focus();
        }

        //委托单笔上限
        private void labSingleCap_MouseDown(object sender, MouseEventArgs e)
        {
            labSingleCap.BackColor = colEnter;
            labDefaultSellCount.BackColor = colLeave;
            labDefaultSellPrice.BackColor = colLeave;
            labDefaultBuyCount.BackColor = colLeave;
            labDefaultBuyPrice.BackColor = colLeave;

            txtSingleCap.SelectAll();
        }

        //登录后默认页
        private void labLogDefaultPag_MouseDown(object sender, MouseEventArgs e)
        {
            labLogDefaultPag.BackColor = colEnter;
            labHeadForm.BackColor = colLeave;
            labDoubleSwith.BackColor = colLeave;
            labUserTagShow.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;
            // Moves focus to the login page combo. UseSet stores that combo's index, 0 to 3, as
            // LogDefaultPag.
            coblabLogDefaultPag.Focus();
        }

        //下单窗口总是在最前
        private void labHeadForm_MouseDown(object sender, MouseEventArgs e)
        {
            labHeadForm.BackColor = colEnter;
            labLogDefaultPag.BackColor = colLeave;
            labDoubleSwith.BackColor = colLeave;
            labUserTagShow.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;
            cobHeadForm.Focus();
        }

        //买入双击切换到卖出
        private void labDoubleSwith_MouseDown(object sender, MouseEventArgs e)
        {
            labDoubleSwith.BackColor = colEnter;
            labHeadForm.BackColor = colLeave;
            labLogDefaultPag.BackColor = colLeave;
            labUserTagShow.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;
            // Focus on the double-click switch combo. UseSet stores its index as DoubleSwith,
            // where 0 is yes and 1 is no.
            cobDoubleSwith.Focus();
        }

        //精简模式总是显示标签
        private void labUserTagShow_MouseDown(object sender, MouseEventArgs e)
        {
            labUserTagShow.BackColor = colEnter;
            labDoubleSwith.BackColor = colLeave;
            labHeadForm.BackColor = colLeave;
            labLogDefaultPag.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;
            cobUserTagShow.Focus();
        }

        //界面不操作超时
        private void labNoOperate_MouseDown(object sender, MouseEventArgs e)
        {
            labNoOperate.BackColor = colEnter;
            labUserTagShow.BackColor = colLeave;
            labDoubleSwith.BackColor = colLeave;
            labHeadForm.BackColor = colLeave;
            labLogDefaultPag.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;

            txtNoOperate.SelectAll();
        }

        //解锁密码连续几次错误程序退出
        private void labWrongCount_MouseDown(object sender, MouseEventArgs e)
        {
            labWrongCount.BackColor = colEnter;
            labNoOperate.BackColor = colLeave;
            labUserTagShow.BackColor = colLeave;
            labDoubleSwith.BackColor = colLeave;
            labHeadForm.BackColor = colLeave;
            labLogDefaultPag.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;

            txtWrongCount.SelectAll();
        }

        //查询界面自动刷新时间
        private void labSelFormAutoRrefren_MouseDown(object sender, MouseEventArgs e)
        {
            labSelFormAutoRrefren.BackColor = colEnter;
            labWrongCount.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labUserTagShow.BackColor = colLeave;
            labDoubleSwith.BackColor = colLeave;
            labHeadForm.BackColor = colLeave;
            labLogDefaultPag.BackColor = colLeave;
        }

        /// <summary>
        /// 买卖后界面设置
        /// </summary>
        private void labBSFormSet_MouseDown(object sender, MouseEventArgs e)
        {
            labSetFocus.BackColor = colLeave;
            labBSFormSet.BackColor = colEnter;
            labPopStay.BackColor = colLeave;
            labTradeReturn.BackColor = colLeave;
            labPriceChangeYN.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colLeave;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave;
            // Focus on cobBSFormSet. Following the item text added in SystemSet_Load, index 0
            // clears the form after a buy or sell and index 1 keeps price and quantity.
            cobBSFormSet.Focus();
        }

        /// <summary>
        /// 自动弹出窗口停留时间
        /// </summary>
        private void labPopStay_MouseDown(object sender, MouseEventArgs e)
        {
            labSetFocus.BackColor = colLeave;
            labPopStay.BackColor = colEnter;
            labBSFormSet.BackColor = colLeave;
            labTradeReturn.BackColor = colLeave;
            labPriceChangeYN.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colLeave;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave;           
        }

        //是否弹出成交回报提示窗口
        private void labTradeReturn_MouseDown(object sender, MouseEventArgs e)
        {
            labSetFocus.BackColor = colLeave;
            labTradeReturn.BackColor = colEnter;
            labPopStay.BackColor = colLeave;
            labBSFormSet.BackColor = colLeave;
            labPriceChangeYN.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colLeave;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave;   
            // Focus on the fill-report popup combo. Its Enter handler repeats the nine-label reset
            // above.
            cobTradeReturn.Focus();
        }

        //委托价格是否跟随买卖盘变化
        private void labPriceChangeYN_MouseDown(object sender, MouseEventArgs e)
        {
            labPriceChangeYN.BackColor = colEnter;
            labTradeReturn.BackColor = colLeave;
            labPopStay.BackColor = colLeave;
            labBSFormSet.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colLeave;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave; 
            cobPriceChangeYN.Focus();
        }

        //撤单前是否需要确认
        private void labRevorkeConfirmYN_MouseDown(object sender, MouseEventArgs e)
        {
            labSetFocus.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colEnter;
            labPriceChangeYN.BackColor = colLeave;
            labTradeReturn.BackColor = colLeave;
            labPopStay.BackColor = colLeave;
            labBSFormSet.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colLeave;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave; 
            // Focus on the confirm-before-cancel combo, whose index UseSet saves as
            // RevorkeConfirmYN.
            cobRevorkeConfirmYN.Focus();
        }

        //委托前是否需要确认
        private void labDelegateConfirmYN_MouseDown(object sender, MouseEventArgs e)
        {
            labSetFocus.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colEnter;
            labRevorkeConfirmYN.BackColor = colLeave;
            labPriceChangeYN.BackColor = colLeave;
            labTradeReturn.BackColor = colLeave;
            labPopStay.BackColor = colLeave;
            labBSFormSet.BackColor = colLeave;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave; 
            // Focus on cobDelegateConfirmYN, whose index UseSet saves under the ShowDialog key.
            cobDelegateConfirmYN.Focus();
        }

        //委托成功后是否弹出对话框
        private void labDelegateSucessConfirmYN_MouseDown(object sender, MouseEventArgs e)
        {
            labSetFocus.BackColor = colLeave;
            labDelegateSucessConfirmYN.BackColor = colEnter;
            labDelegateConfirmYN.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colLeave;
            labPriceChangeYN.BackColor = colLeave;
            labTradeReturn.BackColor = colLeave;
            labPopStay.BackColor = colLeave;
            labBSFormSet.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave;   
            // Focus on the success-popup combo. Its Enter handler gives the same nine colors.
            cobDelegateSucessConfirmYN.Focus();
        }

        //是否清空代码
        private void labTabClearYN_MouseDown(object sender, MouseEventArgs e)
        {
            labSetFocus.BackColor = colLeave;
            labTabClearYN.BackColor = colEnter;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colLeave;
            labPriceChangeYN.BackColor = colLeave;
            labTradeReturn.BackColor = colLeave;
            labPopStay.BackColor = colLeave;
            labBSFormSet.BackColor = colLeave;
            // Focus on cobTabClearYN. Index 0 there means No, because its list is built No first.
            cobTabClearYN.Focus();
        }
        #endregion
        #endregion

        #region 业务功能
        /// <summary>
        /// Copies the panel's choices into the IniData singleton and the ini file, one setting at a
        /// time in a fixed order. Combo settings are written only when the selected index differs
        /// from the value in IniData; text-box settings are parsed and written on every call. Call
        /// it after SystemSet_Load has filled the combos, or their indexes are -1.
        /// </summary>
        public void UseSet()
        {
            // One IniFile serves the whole pass. Every value goes under section "Set", keyed by
            // the IniData property name.
            TradeClientApp.Zenvovel.ISSUE.Library.IniFile ini = new IniFile(Global.ConfigPath + "ISSUE_Trade.ini");
            #region 计算可买数量作为参考
            // The class field i holds the stored value for each comparison in turn and is reused
            // by every section below. For yes/no settings 0 means yes and 1 means no, matching the
            // item order in SystemSet_Load.
            i = IniData.GetInstance().CalculationBuyCountYN;
            if (i != cobCalculationBuyCountYN.SelectedIndex)//0:是 1:否
            {
                // Any index other than 0, including -1 when nothing is selected, stores 1 (no).
                if (cobCalculationBuyCountYN.SelectedIndex == 0)//是
                {
                    IniData.GetInstance().CalculationBuyCountYN = 0;
                }
                else//否
                {
                    IniData.GetInstance().CalculationBuyCountYN = 1;
                }
                // The file is written only inside the changed branch. Example: stored 0 with "否"
                // (index 1) selected gives i = 0 and index 1, so IniData becomes 1 and "1" is
                // written.
                ini.IniWriteValue("Set", "CalculationBuyCountYN", IniData.GetInstance().CalculationBuyCountYN.ToString());
            }
            #endregion

            #region 委托前是否需要确认
            i = IniData.GetInstance().ShowDialog;
            if (i != cobDelegateConfirmYN.SelectedIndex)//0:是 1:否
            {
                if (cobDelegateConfirmYN.SelectedIndex == 0)//是
                {
                    IniData.GetInstance().ShowDialog = 0;
                }
                else//否
                {
                    IniData.GetInstance().ShowDialog = 1;
                }
                ini.IniWriteValue("Set", "ShowDialog", IniData.GetInstance().ShowDialog.ToString());
            }
            #endregion

            #region 默认买入价格
            // Index 0 to 6 maps to empty, ask levels one to five and the limit-up price. An index
            // outside 0..6, such as -1, matches no branch, so IniData keeps its old value but that
            // value is still written to the file.
            i = IniData.GetInstance().DefaultBuyPrice;
            if (i != cobDefaultBuyPrice.SelectedIndex)
            {
                if (cobDefaultBuyPrice.SelectedIndex == 0)
                {
                    IniData.GetInstance().DefaultBuyPrice = 0;
                }
                else if (cobDefaultBuyPrice.SelectedIndex == 1)
                {
                    IniData.GetInstance().DefaultBuyPrice = 1;
                }
                else if (cobDefaultBuyPrice.SelectedIndex == 2)
                {
                    IniData.GetInstance().DefaultBuyPrice = 2;
                }
                else if (cobDefaultBuyPrice.SelectedIndex == 3)
                {
                    IniData.GetInstance().DefaultBuyPrice = 3;
                }
                else if (cobDefaultBuyPrice.SelectedIndex == 4)
                {
                    IniData.GetInstance().DefaultBuyPrice = 4;
                }
                else if (cobDefaultBuyPrice.SelectedIndex == 5)
                {
                    IniData.GetInstance().DefaultBuyPrice = 5;
                }
                else if (cobDefaultBuyPrice.SelectedIndex == 6)
                {
                    IniData.GetInstance().DefaultBuyPrice = 6;
                }
                ini.IniWriteValue("Set", "DefaultBuyPrice", IniData.GetInstance().DefaultBuyPrice.ToString());
            }
            #endregion

            #region 默认买入数量
            // Example: with two entries in Global.list the combo holds nine items, and indexes 7
            // and 8 select those entries. The number stored is the index, never the shown name.
            i = IniData.GetInstance().DefaultBuyCount;
            if (i != cobDefaultBuyCount.SelectedIndex)
            {
                // Indexes 0 to 5 are listed one by one; "1/6" at index 6 and the names taken
                // from Global.list after it are stored by their index as well.
                if (cobDefaultBuyCount.SelectedIndex == 0)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultBuyCount = 0;
                }
                else if (cobDefaultBuyCount.SelectedIndex == 1)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultBuyCount = 1;
                }
                else if (cobDefaultBuyCount.SelectedIndex == 2)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultBuyCount = 2;
                }
                else if (cobDefaultBuyCount.SelectedIndex == 3)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultBuyCount = 3;
                }
                else if (cobDefaultBuyCount.SelectedIndex == 4)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultBuyCount = 4;
                }
                else if (cobDefaultBuyCount.SelectedIndex == 5)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultBuyCount = 5;
                }
                else if (cobDefaultBuyCount.SelectedIndex > 5)
                {
                    // Every index above 5 is copied as it stands, so this one branch covers "1/6"
                    // and all appended names.
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultBuyCount = cobDefaultBuyCount.SelectedIndex;
                }
                ini.IniWriteValue("Set", "DefaultBuyCount", TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultBuyCount.ToString());
            }
            #endregion

            #region 默认卖出价格
            // Sell price mirrors buy price: 0 is empty, 1 to 5 are bid levels one to five and 6 is
            // the limit-down price.
            i = IniData.GetInstance().DefaultSellPrice;
            if (i != cobDefaultSellPrice.SelectedIndex)
            {
                if (cobDefaultSellPrice.SelectedIndex == 0)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultSellPrice = 0;
                }
                else if (cobDefaultSellPrice.SelectedIndex == 1)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultSellPrice = 1;
                }
                else if (cobDefaultSellPrice.SelectedIndex == 2)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultSellPrice = 2;
                }
                else if (cobDefaultSellPrice.SelectedIndex == 3)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultSellPrice = 3;
                }
                else if (cobDefaultSellPrice.SelectedIndex == 4)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultSellPrice = 4;
                }
                else if (cobDefaultSellPrice.SelectedIndex == 5)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultSellPrice = 5;
                }
                else if (cobDefaultSellPrice.SelectedIndex == 6)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultSellPrice = 6;
                }
                ini.IniWriteValue("Set", "DefaultSellPrice", IniData.GetInstance().DefaultSellPrice.ToString());
            }
            #endregion

            #region 默认卖出数量
            i = IniData.GetInstance().DefaultSellCount;
            if (i != cobDefaultSellCount.SelectedIndex)
            {
                // Same as the buy quantity: "1/6" and the names from Global.list are stored by
                // their index.
                if (cobDefaultSellCount.SelectedIndex == 0)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultSellCount = 0;
                }
                else if (cobDefaultSellCount.SelectedIndex == 1)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultSellCount = 1;
                }
                else if (cobDefaultSellCount.SelectedIndex == 2)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultSellCount = 2;
                }
                else if (cobDefaultSellCount.SelectedIndex == 3)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultSellCount = 3;
                }
                else if (cobDefaultSellCount.SelectedIndex == 4)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultSellCount = 4;
                }
                else if (cobDefaultSellCount.SelectedIndex == 5)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultSellCount = 5;
                }
                else if (cobDefaultSellCount.SelectedIndex > 5)
                {
                    TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().DefaultSellCount = cobDefaultSellCount.SelectedIndex;
                }
                ini.IniWriteValue("Set", "DefaultSellCount", IniData.GetInstance().DefaultSellCount.ToString());
            }
            #endregion

            #region 委托单笔上限
            // Empty, non-numeric or out-of-range text keeps the cap as it was, so the settings
            // after it are still saved. Unlike the combo settings, this value is written to the
            // file on every call, even when it has not changed.
            int billCountUp;
            if (int.TryParse(txtSingleCap.Text.Trim(), out billCountUp))
                TradeClientApp.Zenvovel.ISSUE.Library.IniData.GetInstance().BillCountUp = billCountUp;
            ini.IniWriteValue("Set", "BillCountUp", IniData.GetInstance().BillCountUp.ToString());
            #endregion

            #region 买卖后界面设置
            // Two choices, 0 clear and 1 keep price and quantity. Any other index leaves IniData
            // unchanged but still writes it.
            i = IniData.GetInstance().BSFormSet;
            if (i != cobBSFormSet.SelectedIndex)
            {
                if (cobBSFormSet.SelectedIndex == 0)
                {
                    IniData.GetInstance().BSFormSet = 0;
                }
                else if (cobBSFormSet.SelectedIndex == 1)
                {
                    IniData.GetInstance().BSFormSet = 1;
                }

                ini.IniWriteValue("Set", "BSFormSet", IniData.GetInstance().BSFormSet.ToString());
            }
            #endregion

            #region 是否弹出成交回报提示窗口
            // TradeReturn 0 shows the fill-report popup and 1 does not, following the Yes/No item
            // order.
            i = IniData.GetInstance().TradeReturn;
            if (i != cobTradeReturn.SelectedIndex)
            {
                if (cobTradeReturn.SelectedIndex == 0)
                {
                    IniData.GetInstance().TradeReturn = 0;
                }
                else if (cobTradeReturn.SelectedIndex == 1)
                {
                    IniData.GetInstance().TradeReturn = 1;
                }

                ini.IniWriteValue("Set", "TradeReturn", IniData.GetInstance().TradeReturn.ToString());
            }
            #endregion

            #region 自动弹出窗口停留时间
            // PopStay is read with int.Parse, not TryParse, so text that is not a whole number
            // raises an exception here and none of the later sections run.
            IniData.GetInstance().PopStay = int.Parse(txtPopStay.Text.Trim());
            ini.IniWriteValue("Set", "PopStay", IniData.GetInstance().PopStay.ToString());
            #endregion

            #region 委托成功后是否弹出对话框
            // Same change test and 0/1 mapping as the other yes/no settings.
            i = IniData.GetInstance().DelegateSucessConfirmYN;
            if (i != cobDelegateSucessConfirmYN.SelectedIndex)
            {
                if (cobDelegateSucessConfirmYN.SelectedIndex == 0)
                {
                    IniData.GetInstance().DelegateSucessConfirmYN = 0;
                }
                else if (cobDelegateSucessConfirmYN.SelectedIndex == 1)
                {
                    IniData.GetInstance().DelegateSucessConfirmYN = 1;
                }

                ini.IniWriteValue("Set", "DelegateSucessConfirmYN", IniData.GetInstance().DelegateSucessConfirmYN.ToString());
            }
            #endregion

            #region 查询界面自动刷新时间

            // The refresh time is a double, so fractional seconds are accepted: "0.5" fails the
            // check below, while "1.5" passes and is stored as 1.5.
            double RefrenTime = double.Parse(txtSelFormAutoRrefren.Text.Trim());
            if (RefrenTime < 1)
            {
                MessageBox.Show("刷新时间不能为0，至少为1", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here skips LockTime, LogDefaultPag, RevorkeConfirmYN, TabClearYN,
                // DoubleSwith, WrongCount and SetFocus. Every setting handled above is already
                // written to IniData and the file.
                return;
            }

            // The text is parsed a second time instead of reusing RefrenTime. Both parses read the
            // same trimmed text, so the stored value equals the one just checked.
            IniData.GetInstance().SelFormAutoRrefren = double.Parse(txtSelFormAutoRrefren.Text.Trim());
            ini.IniWriteValue("Set", "SelFormAutoRrefren", IniData.GetInstance().SelFormAutoRrefren.ToString());
            #endregion

            #region 无操作界面锁定时间
            // Inactivity timeout in minutes, as the Interface tab label says. It is parsed with
            // int.Parse, so the text must be a whole number.
            IniData.GetInstance().LockTime = int.Parse(txtNoOperate.Text.Trim());
            ini.IniWriteValue("Set", "LockTime", IniData.GetInstance().LockTime.ToString());
            #endregion

            #region 登录后默认页面
            // Index 0 opens the buy page, 1 sell, 2 cancel and 3 the two-way order page after
            // login.
            i = IniData.GetInstance().LogDefaultPag;
            if (i != coblabLogDefaultPag.SelectedIndex)
            {
                if (coblabLogDefaultPag.SelectedIndex == 0)
                {
                    IniData.GetInstance().LogDefaultPag = 0;
                }
                else if (coblabLogDefaultPag.SelectedIndex == 1)
                {
                    IniData.GetInstance().LogDefaultPag = 1;
                }
                else if (coblabLogDefaultPag.SelectedIndex == 2)
                {
                    IniData.GetInstance().LogDefaultPag = 2;
                }
                else if (coblabLogDefaultPag.SelectedIndex == 3)
                {
                    IniData.GetInstance().LogDefaultPag = 3;
                }
                ini.IniWriteValue("Set", "LogDefaultPag", IniData.GetInstance().LogDefaultPag.ToString());
            }
            #endregion

            #region 撤单前是否需要确认
            i = IniData.GetInstance().RevorkeConfirmYN;
            if (i != cobRevorkeConfirmYN.SelectedIndex)
            {
                if (cobRevorkeConfirmYN.SelectedIndex == 0)
                {
                    IniData.GetInstance().RevorkeConfirmYN = 0;
                }
                else if (cobRevorkeConfirmYN.SelectedIndex == 1)
                {
                    IniData.GetInstance().RevorkeConfirmYN = 1;
                }
                ini.IniWriteValue("Set", "RevorkeConfirmYN", IniData.GetInstance().RevorkeConfirmYN.ToString());
            }
            #endregion

            #region 是否清空代码
            // TabClearYN is the only yes/no combo listed No first, so 0 here means do not clear
            // the code and 1 means clear it. The stored value is still just the index.
            i = IniData.GetInstance().TabClearYN;
            if (i != cobTabClearYN.SelectedIndex)
            {
                if (cobTabClearYN.SelectedIndex == 0)
                {
                    IniData.GetInstance().TabClearYN = 0;
                }
                else if (cobTabClearYN.SelectedIndex == 1)
                {
                    IniData.GetInstance().TabClearYN = 1;
                }
                ini.IniWriteValue("Set", "TabClearYN", IniData.GetInstance().TabClearYN.ToString());
            }
            #endregion

            #region 买入双击切换到卖出
            // DoubleSwith uses the usual order, 0 yes and 1 no.
            i = IniData.GetInstance().DoubleSwith;
            if (i != cobDoubleSwith.SelectedIndex)
            {
                if (cobDoubleSwith.SelectedIndex == 0)
                {
                    IniData.GetInstance().DoubleSwith = 0;
                }
                else if (cobDoubleSwith.SelectedIndex == 1)
                {
                    IniData.GetInstance().DoubleSwith = 1;
                }
                ini.IniWriteValue("Set", "DoubleSwith", IniData.GetInstance().DoubleSwith.ToString());
            }
            #endregion

            #region 解锁密码错误次数
            // Number of consecutive wrong unlock passwords, as the label describes. Like the other
            // text fields it is rewritten on every call.
            IniData.GetInstance().WrongCount = int.Parse(txtWrongCount.Text.Trim());
            ini.IniWriteValue("Set", "WrongCount", IniData.GetInstance().WrongCount.ToString());
            #endregion

            #region 下单后界面设置
            // SetFocus index 0 is the resource-text item, 1 price and 2 quantity, as added in
            // SystemSet_Load. Any other index leaves IniData as it was.
            i = IniData.GetInstance().SetFocus;
            if (i != cobSetFocus.SelectedIndex)
            {
                if (cobSetFocus.SelectedIndex == 0)
                {
                    IniData.GetInstance().SetFocus = 0;
                }
                else if (cobSetFocus.SelectedIndex == 1)
                {
                    IniData.GetInstance().SetFocus = 1;
                }
                else if (cobSetFocus.SelectedIndex == 2)
                {
                    IniData.GetInstance().SetFocus = 2;
                }
                ini.IniWriteValue("Set", "SetFocus", IniData.GetInstance().SetFocus.ToString());
            }
            #endregion

        }
        #endregion

        /// <summary>
        /// Runs on the control's Load event. Each combo is cleared, filled in the order that
        /// defines its stored values, and only then given its SelectedIndex from IniData; before
        /// the items exist any index above -1 would be out of range. ComboBox.SelectedIndex accepts
        /// only -1 to Count-1, so each stored value must fit its list. The rows hidden by the
        /// designer are not filled here, and UseSet does not read them.
        /// </summary>
        private void SystemSet_Load(object sender, EventArgs e)
        {
            #region 界面计算可买数量作为参考
            cobCalculationBuyCountYN.Items.Clear();
            cobCalculationBuyCountYN.Items.Add("是");
            cobCalculationBuyCountYN.Items.Add("否");
            // Example: a stored value of 1 selects "否" (no).
            cobCalculationBuyCountYN.SelectedIndex = IniData.GetInstance().CalculationBuyCountYN;
            #endregion

            #region 界面委托确认
            cobDelegateConfirmYN.Items.Clear();
            cobDelegateConfirmYN.Items.Add("是");
            cobDelegateConfirmYN.Items.Add("否");
            cobDelegateConfirmYN.SelectedIndex = IniData.GetInstance().ShowDialog;
            #endregion

            #region 默认买入价格
            cobDefaultBuyPrice.Items.Clear();
            cobDefaultBuyPrice.Items.Add("空");
            cobDefaultBuyPrice.Items.Add("卖一价");
            cobDefaultBuyPrice.Items.Add("卖二价");
            cobDefaultBuyPrice.Items.Add("卖三价");
            cobDefaultBuyPrice.Items.Add("卖四价");
            cobDefaultBuyPrice.Items.Add("卖五价");
            cobDefaultBuyPrice.Items.Add("涨停价");
            // A stored DefaultBuyPrice of 6 selects the limit-up item. This list has seven items,
            // so 7 or more is out of range.
            cobDefaultBuyPrice.SelectedIndex = IniData.GetInstance().DefaultBuyPrice;
            #endregion

            #region 默认买入数量
            cobDefaultBuyCount.Items.Clear();
            cobDefaultBuyCount.Items.Add("空");
            cobDefaultBuyCount.Items.Add("全仓");
            cobDefaultBuyCount.Items.Add("1/2");
            cobDefaultBuyCount.Items.Add("1/3");
            cobDefaultBuyCount.Items.Add("1/4");
            cobDefaultBuyCount.Items.Add("1/5");
            cobDefaultBuyCount.Items.Add("1/6");
            // This loop declares its own i, which hides the class field i used by UseSet for the
            // length of the loop.
            for (int i = 0; i < TradeClientApp.Zenvovel.ISSUE.Library.Global.list.Count; i++)
            {
                string str = TradeClientApp.Zenvovel.ISSUE.Library.Global.list[i];
                // Only the text before the first space is shown: an entry "A B" adds "A", and an
                // entry with no space is added whole.
                string name = str.Split(new char[] { ' ' })[0];
                cobDefaultBuyCount.Items.Add(name);
            }
            // Set after the loop, so stored values of 7 and up can reach the appended entries. The
            // valid range is 0 to 6 plus Global.list.Count.
            cobDefaultBuyCount.SelectedIndex = IniData.GetInstance().DefaultBuyCount;
            #endregion

            #region 默认卖出价格
            cobDefaultSellPrice.Items.Clear();
            cobDefaultSellPrice.Items.Add("空");
            cobDefaultSellPrice.Items.Add("买一价");
            cobDefaultSellPrice.Items.Add("买二价");
            cobDefaultSellPrice.Items.Add("买三价");
            cobDefaultSellPrice.Items.Add("买四价");
            cobDefaultSellPrice.Items.Add("买五价");
            cobDefaultSellPrice.Items.Add("跌停价");
            cobDefaultSellPrice.SelectedIndex = IniData.GetInstance().DefaultSellPrice;
            #endregion

            #region 默认卖出数量
            cobDefaultSellCount.Items.Clear();
            cobDefaultSellCount.Items.Add("空");
            cobDefaultSellCount.Items.Add("全仓");
            cobDefaultSellCount.Items.Add("1/2");
            cobDefaultSellCount.Items.Add("1/3");
            cobDefaultSellCount.Items.Add("1/4");
            cobDefaultSellCount.Items.Add("1/5");
            cobDefaultSellCount.Items.Add("1/6");
            // Same list and the same first-word names as the buy quantity, so both combos give the
            // appended entries the same indexes.
            for (int i = 0; i < TradeClientApp.Zenvovel.ISSUE.Library.Global.list.Count; i++)
            {
                string str = TradeClientApp.Zenvovel.ISSUE.Library.Global.list[i];
                string name = str.Split(new char[] { ' ' })[0];
                cobDefaultSellCount.Items.Add(name);
            }
            cobDefaultSellCount.SelectedIndex = IniData.GetInstance().DefaultSellCount;
            #endregion

            #region 委托单笔上限
            // Shows BillCountUp as text. UseSet reads it back with TryParse and keeps the old cap
            // if the text does not parse.
            txtSingleCap.Text = IniData.GetInstance().BillCountUp.ToString();
            #endregion

            #region 买卖后界面设置
            cobBSFormSet.Items.Clear();
            cobBSFormSet.Items.Add("清空");
            cobBSFormSet.Items.Add("保留价格数量");
            cobBSFormSet.SelectedIndex = IniData.GetInstance().BSFormSet;
            #endregion

            #region 是否弹出成交回报提示窗口
            cobTradeReturn.Items.Clear();
            cobTradeReturn.Items.Add("是");
            cobTradeReturn.Items.Add("否");
            cobTradeReturn.SelectedIndex = IniData.GetInstance().TradeReturn;
            #endregion

            #region 自动弹出窗口停留时间
            // Pop-up stay time in seconds. UseSet reads this box back with int.Parse.
            txtPopStay.Text = IniData.GetInstance().PopStay.ToString();
            #endregion

            #region 委托成功后是否弹出确认对话框
            cobDelegateSucessConfirmYN.Items.Clear();
            cobDelegateSucessConfirmYN.Items.Add("是");
            cobDelegateSucessConfirmYN.Items.Add("否");
            cobDelegateSucessConfirmYN.SelectedIndex = IniData.GetInstance().DelegateSucessConfirmYN;
            #endregion

            #region 查询界面自动刷新时间
            // double.ToString here and double.Parse in UseSet both use the current culture, so a
            // value shown with that culture's decimal separator parses back unchanged.
            txtSelFormAutoRrefren.Text = IniData.GetInstance().SelFormAutoRrefren.ToString();
            #endregion

            #region 无操作界面锁定时间
            txtNoOperate.Text = IniData.GetInstance().LockTime.ToString();
            #endregion

            #region 登录后默认页面
            coblabLogDefaultPag.Items.Clear();
            coblabLogDefaultPag.Items.Add("买入");
            coblabLogDefaultPag.Items.Add("卖出");
            coblabLogDefaultPag.Items.Add("撤单");
            coblabLogDefaultPag.Items.Add("双向委托");
            coblabLogDefaultPag.SelectedIndex = IniData.GetInstance().LogDefaultPag;
            #endregion

            #region 撤单前是否需要确认
            cobRevorkeConfirmYN.Items.Clear();
            cobRevorkeConfirmYN.Items.Add("是");
            cobRevorkeConfirmYN.Items.Add("否");
            cobRevorkeConfirmYN.SelectedIndex = IniData.GetInstance().RevorkeConfirmYN;
            #endregion

            #region 是否清空代码
            cobTabClearYN.Items.Clear();
            // No is added first, the reverse of the other yes/no lists, so a stored 0 selects "否".
            cobTabClearYN.Items.Add("否");
            cobTabClearYN.Items.Add("是");
            cobTabClearYN.SelectedIndex = IniData.GetInstance().TabClearYN;
            #endregion

            #region 买入双击切换到卖出
            cobDoubleSwith.Items.Clear();
            cobDoubleSwith.Items.Add("是");
            cobDoubleSwith.Items.Add("否");
            cobDoubleSwith.SelectedIndex = IniData.GetInstance().DoubleSwith;
            #endregion

            #region 解锁密码错误次数
            txtWrongCount.Text = IniData.GetInstance().WrongCount.ToString();
            #endregion

            #region 下单后界面设置
            cobSetFocus.Items.Clear();
            // The first item's text comes from Global.M_ResourceManager under
            // "TradeStr_CommodityID". ComboBox.Items.Add rejects null, so that resource has to
            // resolve.
            cobSetFocus.Items.Add(Global.M_ResourceManager.GetString("TradeStr_CommodityID"));
            cobSetFocus.Items.Add("价格");
            cobSetFocus.Items.Add("数量");
            cobSetFocus.SelectedIndex = IniData.GetInstance().SetFocus;
            #endregion

        }

        #region 点击焦点
        //点击文本框全选
        private void txtPopStay_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking in the text box selects its whole content, matching the select-all in its
            // Enter handler.
            txtPopStay.SelectAll();
        }
        private void txtSelFormAutoRrefren_MouseDown(object sender, MouseEventArgs e)
        {
            txtSelFormAutoRrefren.SelectAll();
        }
        private void txtNoOperate_MouseDown(object sender, MouseEventArgs e)
        {
            txtNoOperate.SelectAll();
        }
        private void txtSingleCap_MouseDown(object sender, MouseEventArgs e)
        {
            txtSingleCap.SelectAll();
        }
        /// <summary>
        /// 下单后界面设置
        /// </summary>
        private void labSetFocus_MouseDown(object sender, MouseEventArgs e)
        {
            // Belongs to the Quick Trading group: labSetFocus is highlighted, the other eight
            // labels are reset, and focus then moves to cobSetFocus, whose Enter handler below
            // sets the same colors.
            labSetFocus.BackColor = colEnter;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colLeave;
            labPriceChangeYN.BackColor = colLeave;
            labTradeReturn.BackColor = colLeave;
            labPopStay.BackColor = colLeave;
            labBSFormSet.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave;           
            cobSetFocus.Focus();
        }

        /// <summary>
        /// Enter handler for the after-order focus combo. Its reset list matches
        /// labSetFocus_MouseDown, so click and keyboard entry leave the same colors.
        /// </summary>
        private void cobSetFocus_Enter(object sender, EventArgs e)
        {
            labSetFocus.BackColor = colEnter;
            labTabClearYN.BackColor = colLeave;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colLeave;
            labPriceChangeYN.BackColor = colLeave;
            labTradeReturn.BackColor = colLeave;
            labPopStay.BackColor = colLeave;
            labBSFormSet.BackColor = colLeave;
        }

        #endregion
    }
}
