/*
 * Shows the trading client's settings on a five-page tab control and saves them. SystemSet_Load
 * fills every combo box and text box from the IniData singleton. The public UseSet compares each
 * control with IniData, updates IniData and writes changed keys to the "Set" section of
 * ISSUE_Trade.ini under GlobalPend.ConfigPath. On the custom-code page, codes move between two
 * list boxes; each move sets commUpdateFlag, and the next UseSet that completes hands the lists to
 * SubmitCommUpdate, which updates an XML file. The many Enter and MouseDown handlers keep one
 * label highlighted per page and move focus to the matching input. The field i is scratch state
 * that every step of UseSet reuses.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using TradeClientApp.Zenvovel.ISSUE.Library;
using ToolsLibrary.util;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;

namespace TradeClientApp.MyControl
{
    /// <summary>
    /// 系统设置
    /// </summary>
    public class SystemSet : System.Windows.Forms.UserControl
    {
        #region"成员区"
        /// <summary>
        /// Owner-drawn tab control that fills the whole control. In order it holds the system,
        /// trade, display, quick-trade and custom-code pages. Each of the first four pages is a
        /// split container with labels docked top in the left panel and the matching inputs docked
        /// top in the right panel, so rows line up by position.
        /// </summary>
        private OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx tabControlEx2;
        private System.Windows.Forms.TabPage tabPageSystem;
        private System.Windows.Forms.ComboBox cobCalculationBuyCountYN;
        private System.Windows.Forms.TabPage tabPageTrade;
        private System.Windows.Forms.TabPage tabPageVisable;
        private System.Windows.Forms.TabPage tabPageQuick;
        /// <summary>
        /// System page: the buy-count reference row is the only visible pair; the designer hides
        /// the other two labels and combos.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ComboBox cobInputKey;
        private System.Windows.Forms.ComboBox cobAutoFreshenFund;
        /// <summary>
        /// Trade page: the designer hides the four default price and count rows and shows only the
        /// single-order cap row. UseSet still reads and saves the hidden combos, so the values Load
        /// put into them are written back unchanged unless they differ from IniData.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer2;
        //txtSingleCap("挂单数量单笔上限");
        private System.Windows.Forms.TextBox txtSingleCap;
        //cobDefaultSellCount("默认卖出数量");
        private System.Windows.Forms.ComboBox cobDefaultSellCount;
        //cobDefaultSellPrice("默认卖出价格");
        private System.Windows.Forms.ComboBox cobDefaultSellPrice;
        //cobDefaultBuyCount("默认买入数量");
        private System.Windows.Forms.ComboBox cobDefaultBuyCount;
        //cobDefaultBuyPrice("默认买入价格");
        private System.Windows.Forms.ComboBox cobDefaultBuyPrice;
        /// <summary>
        /// Display page: the refresh-time, idle-timeout and wrong-password rows are visible; the
        /// login-page, front-window, double-switch and user-tag rows are hidden in the designer.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer3;
        //txtWrongCount("密码错误次数");
        private System.Windows.Forms.TextBox txtWrongCount;
        //txtNoOperate("界面不操作超时时间（分）");
        private System.Windows.Forms.TextBox txtNoOperate;
        //txtSelFormAutoRrefren("查询界面自动刷新时间（秒）");
        private System.Windows.Forms.TextBox txtSelFormAutoRrefren;
        //cobUserTagShow("精简模式总是显示用户标签");
        private System.Windows.Forms.ComboBox cobUserTagShow;
        //cobDoubleSwith("买入双击切换到卖出");
        private System.Windows.Forms.ComboBox cobDoubleSwith;
        //cobHeadForm("下单窗口总在最前面");
        private System.Windows.Forms.ComboBox cobHeadForm;
        //coblabLogDefaultPag("登录后默认页面");
        private System.Windows.Forms.ComboBox coblabLogDefaultPag;
        /// <summary>
        /// Quick-trade page: every row is visible except the price-follow row, whose label and
        /// combo the designer hides.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer4;
        //cobPriceChangeYN("挂单价格是否跟随买卖盘变化");
        private System.Windows.Forms.ComboBox cobPriceChangeYN;
        //cobTradeReturn("是否弹出成交回报提示窗口");
        private System.Windows.Forms.ComboBox cobTradeReturn;
        //txtPopStay("自动弹出窗口停留时间") 
        private System.Windows.Forms.TextBox txtPopStay;
        //cobBSFormSet("买卖后界面设置");
        private System.Windows.Forms.ComboBox cobBSFormSet;
        //labCalculationBuyCountYN("是否计算可买数量作为参考");
        private System.Windows.Forms.Label labCalculationBuyCountYN;
        //labInputKey("输入代码使用键盘精灵");
        private System.Windows.Forms.Label labInputKey;
        //labAutoFreshenFund("自动刷新资产数据");
        private System.Windows.Forms.Label labAutoFreshenFund;
        private System.Windows.Forms.Label labSingleCap;
        private System.Windows.Forms.Label labDefaultSellCount;
        private System.Windows.Forms.Label labDefaultSellPrice;
        private System.Windows.Forms.Label labDefaultBuyCount;
        private System.Windows.Forms.Label labDefaultBuyPrice;
        private System.Windows.Forms.Label labWrongCount;
        private System.Windows.Forms.Label labNoOperate;
        private System.Windows.Forms.Label labSelFormAutoRrefren;
        private System.Windows.Forms.Label labUserTagShow;
        private System.Windows.Forms.Label labDoubleSwith;
        private System.Windows.Forms.Label labHeadForm;
        private System.Windows.Forms.Label labLogDefaultPag;
        private System.Windows.Forms.Label labPriceChangeYN;
        private System.Windows.Forms.Label labTradeReturn;
        private System.Windows.Forms.Label labPopStay;
        private System.Windows.Forms.Label labBSFormSet;
        private System.Windows.Forms.Label labTabClearYN;
        private System.Windows.Forms.Label labDelegateSucessConfirmYN;
        //弹出对话框
        private System.Windows.Forms.Label labDelegateConfirmYN;
        private System.Windows.Forms.Label labRevorkeConfirmYN;
        private System.Windows.Forms.Label labSetFocus;
        //挂单成功后是否弹出提示对话框
        private System.Windows.Forms.ComboBox cobDelegateSucessConfirmYN;
        //清空NA
        private System.Windows.Forms.ComboBox cobTabClearYN;
        /// <summary>
        /// Its index is saved as IniData.ShowDialog and the ini key ShowDialog. Index 0 is 是; any
        /// other index is saved as 1.
        /// </summary>
        private System.Windows.Forms.ComboBox cobDelegateConfirmYN;
        //弹出对话框
        private System.Windows.Forms.ComboBox cobRevorkeConfirmYN;
        /// <summary>
        /// Holds three entries: the resource string TradeStr_CommodityID, then 价格, then 数量. Its
        /// index 0–2 is stored as IniData.SetFocus.
        /// </summary>
        private System.Windows.Forms.ComboBox cobSetFocus;

        /// <summary>
        /// Highlight colour for the label of the input being edited. colLeave is the same
        /// WhiteSmoke the designer gives every label, so resetting a label restores its initial
        /// look.
        /// </summary>
        private System.Drawing.Color colEnter = System.Drawing.Color.SkyBlue;
        private System.Drawing.Color colLeave = System.Drawing.Color.WhiteSmoke;
        //值是否改变
        int i = 0;
        /// <summary>
        /// Container for designer components. InitializeComponent never assigns it, so it stays
        /// null, and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region"自定义代码列表设置"
        /// <summary>
        /// On the custom-code page, listCommodity holds the codes not chosen and listMyCommodity
        /// holds the chosen ones. Both are rebuilt from GlobalPend lists each time Load runs, so
        /// moves that UseSet has not yet submitted are lost on a reload.
        /// </summary>
        private TabPage tabPageSetComm;
        private Panel panel1;
        private Label lbMyCommList;
        private ListBox listMyCommodity;
        private Label lbCommList;
        private ListBox listCommodity;
        /// <summary>
        /// Shows "&gt;&gt;" and is wired to btnAdd_Click. btnCancel shows "&lt;&lt;" and is wired
        /// to btnDelete_Click, so the names describe neither action.
        /// </summary>
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// Set by either move button and cleared only by UseSet after SubmitCommUpdate. If UseSet
        /// returns early on the refresh-time check, the flag stays set and a later successful save
        /// still submits the moves.
        /// </summary>
        bool commUpdateFlag = false;
        #endregion

        #region"构造"
        /// <summary>
        /// Only builds the controls. Combo items and values are filled in the Load handler, so the
        /// combos are empty until Load has run.
        /// </summary>
        public SystemSet()
        {
            // 该调用是 Windows.Forms 窗体设计器所必需的。
            InitializeComponent();
        }
        /// <summary>
        /// Each Enter handler follows one pattern. The label paired with the focused input gets
        /// colEnter, and every other label on the same page gets colLeave, so at most one label per
        /// page stays highlighted. Adding a row to a page means adding its label to every handler
        /// of that page.
        /// </summary>
        private void cobCalculationBuyCountYN_Enter(object sender, System.EventArgs e)
        {
            labCalculationBuyCountYN.BackColor = colEnter;
            labAutoFreshenFund.BackColor = colLeave;
            labInputKey.BackColor = colLeave;
        }
        /// <summary>
        /// Hidden row on the system page; it resets the other two labels in the same way.
        /// </summary>
        private void cobAutoFreshenFund_Enter(object sender, System.EventArgs e)
        {
            labAutoFreshenFund.BackColor = colEnter;
            labCalculationBuyCountYN.BackColor = colLeave;
            labInputKey.BackColor = colLeave;
        }
        private void cobInputKey_Enter(object sender, System.EventArgs e)
        {
            labInputKey.BackColor = colEnter;
            labCalculationBuyCountYN.BackColor = colLeave;
            labAutoFreshenFund.BackColor = colLeave;
        }
        /// <summary>
        /// Trade page group: each handler highlights its own label and resets the other four,
        /// including the single-cap label.
        /// </summary>
        private void cobDefaultBuyPrice_Enter(object sender, System.EventArgs e)
        {
            labDefaultBuyPrice.BackColor = colEnter;
            labDefaultBuyCount.BackColor = colLeave;
            labDefaultSellPrice.BackColor = colLeave;
            labDefaultSellCount.BackColor = colLeave;
            labSingleCap.BackColor = colLeave;
        }
        private void cobDefaultBuyCount_Enter(object sender, System.EventArgs e)
        {
            labDefaultBuyCount.BackColor = colEnter;
            labDefaultBuyPrice.BackColor = colLeave;
            labDefaultSellPrice.BackColor = colLeave;
            labDefaultSellCount.BackColor = colLeave;
            labSingleCap.BackColor = colLeave;
        }
        private void cobDefaultSellPrice_Enter(object sender, System.EventArgs e)
        {
            labDefaultSellPrice.BackColor = colEnter;
            labDefaultBuyCount.BackColor = colLeave;
            labDefaultBuyPrice.BackColor = colLeave;
            labDefaultSellCount.BackColor = colLeave;
            labSingleCap.BackColor = colLeave;
        }
        private void cobDefaultSellCount_Enter(object sender, System.EventArgs e)
        {
            labDefaultSellCount.BackColor = colEnter;
            labDefaultSellPrice.BackColor = colLeave;
            labDefaultBuyCount.BackColor = colLeave;
            labDefaultBuyPrice.BackColor = colLeave;
            labSingleCap.BackColor = colLeave;
        }
        /// <summary>
        /// Highlights the cap label and selects the whole number, so typing replaces the value
        /// instead of inserting into it.
        /// </summary>
        private void txtSingleCap_Enter(object sender, System.EventArgs e)
        {
            labSingleCap.BackColor = colEnter;
            labDefaultSellCount.BackColor = colLeave;
            labDefaultSellPrice.BackColor = colLeave;
            labDefaultBuyCount.BackColor = colLeave;
            labDefaultBuyPrice.BackColor = colLeave;
            txtSingleCap.SelectAll();
        }
        /// <summary>
        /// Display page group: each handler highlights one of the seven labels and resets the other
        /// six, hidden ones included.
        /// </summary>
        private void coblabLogDefaultPag_Enter(object sender, System.EventArgs e)
        {
            labLogDefaultPag.BackColor = colEnter;
            labHeadForm.BackColor = colLeave;
            labDoubleSwith.BackColor = colLeave;
            labUserTagShow.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;

        }
        private void cobHeadForm_Enter(object sender, System.EventArgs e)
        {
            labHeadForm.BackColor = colEnter;
            labLogDefaultPag.BackColor = colLeave;
            labDoubleSwith.BackColor = colLeave;
            labUserTagShow.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;
        }
        private void cobDoubleSwith_Enter(object sender, System.EventArgs e)
        {
            labDoubleSwith.BackColor = colEnter;
            labHeadForm.BackColor = colLeave;
            labLogDefaultPag.BackColor = colLeave;
            labUserTagShow.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;
        }
        private void cobUserTagShow_Enter(object sender, System.EventArgs e)
        {
            labUserTagShow.BackColor = colEnter;
            labDoubleSwith.BackColor = colLeave;
            labHeadForm.BackColor = colLeave;
            labLogDefaultPag.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;
        }
        /// <summary>
        /// Highlights only; unlike the idle-timeout and wrong-count handlers, it does not select
        /// the text box content.
        /// </summary>
        private void txtSelFormAutoRrefren_Enter(object sender, System.EventArgs e)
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
        /// Hooked to the label's Enter event. It uses the literal SkyBlue, which equals colEnter,
        /// resets no other label, and selects the idle-timeout text.
        /// </summary>
        private void labNoOperate_Enter(object sender, System.EventArgs e)
        {
            labNoOperate.BackColor = System.Drawing.Color.SkyBlue;
            txtNoOperate.SelectAll();
        }
        /// <summary>
        /// Highlights the idle-timeout label, resets the rest of the page and selects the whole
        /// value for replacement.
        /// </summary>
        private void txtNoOperate_Enter(object sender, System.EventArgs e)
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
        private void txtWrongCount_Enter(object sender, System.EventArgs e)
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
        /// <summary>
        /// Quick-trade page group: each handler highlights its own label and sets colLeave on the
        /// other labels of the page, labSetFocus included.
        /// </summary>
        private void txtPopStay_Enter(object sender, System.EventArgs e)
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
        private void cobBSFormSet_Enter(object sender, System.EventArgs e)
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
        private void cobTradeReturn_Enter(object sender, System.EventArgs e)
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
        private void cobPriceChangeYN_Enter(object sender, System.EventArgs e)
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
        private void cobRevorkeConfirmYN_Enter(object sender, System.EventArgs e)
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
        private void cobDelegateConfirmYN_Enter(object sender, System.EventArgs e)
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
        }
        private void cobDelegateSucessConfirmYN_Enter(object sender, System.EventArgs e)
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
        }
        private void cobTabClearYN_Enter(object sender, System.EventArgs e)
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
        }
        /// <summary>
        /// Label MouseDown handlers repeat the colouring of the Enter handlers, then focus the
        /// paired input. That focus change raises the input's Enter event, which applies the same
        /// colours again.
        /// </summary>
        private void labCalculationBuyCountYN_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            labCalculationBuyCountYN.BackColor = colEnter;
            labAutoFreshenFund.BackColor = colLeave;
            labInputKey.BackColor = colLeave;
            cobCalculationBuyCountYN.Focus();
        }
        private void labAutoFreshenFund_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            labAutoFreshenFund.BackColor = colEnter;
            labCalculationBuyCountYN.BackColor = colLeave;
            labInputKey.BackColor = colLeave;
            this.cobAutoFreshenFund.Focus();
        }
        private void labInputKey_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            labInputKey.BackColor = colEnter;
            labAutoFreshenFund.BackColor = colLeave;
            labCalculationBuyCountYN.BackColor = colLeave;
            this.cobInputKey.Focus();
        }
        /// <summary>
        /// Same pattern for the trade page: colour the buy-price label, reset the other four, then
        /// focus the hidden buy-price combo.
        /// </summary>
        private void labDefaultBuyPrice_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

                labDefaultBuyPrice.BackColor = colEnter;
                labDefaultBuyCount.BackColor = colLeave;
                labDefaultSellPrice.BackColor = colLeave;
                labDefaultSellCount.BackColor = colLeave;
                labSingleCap.BackColor = colLeave;
                this.cobDefaultBuyPrice.Focus();


        }
        private void labDefaultBuyCount_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            labDefaultBuyCount.BackColor = colEnter;
            labDefaultBuyPrice.BackColor = colLeave;
            labDefaultSellPrice.BackColor = colLeave;
            labDefaultSellCount.BackColor = colLeave;
            labSingleCap.BackColor = colLeave;
            this.cobDefaultBuyCount.Focus();
        }
        private void labDefaultSellPrice_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            labDefaultSellPrice.BackColor = colEnter;
            labDefaultBuyCount.BackColor = colLeave;
            labDefaultBuyPrice.BackColor = colLeave;
            labDefaultSellCount.BackColor = colLeave;
            labSingleCap.BackColor = colLeave;
            this.cobDefaultSellPrice.Focus();
        }
        private void labDefaultSellCount_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            labDefaultSellCount.BackColor = colEnter;
            labDefaultSellPrice.BackColor = colLeave;
            labDefaultBuyCount.BackColor = colLeave;
            labDefaultBuyPrice.BackColor = colLeave;
            labSingleCap.BackColor = colLeave;
            this.cobDefaultSellCount.Focus();
        }
        /// <summary>
        /// Unlike the combo rows, this handler does not call Focus. It only colours the labels and
        /// selects all text in txtSingleCap.
        /// </summary>
        private void labSingleCap_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            labSingleCap.BackColor = colEnter;
            labDefaultSellCount.BackColor = colLeave;
            labDefaultSellPrice.BackColor = colLeave;
            labDefaultBuyCount.BackColor = colLeave;
            labDefaultBuyPrice.BackColor = colLeave;
            txtSingleCap.SelectAll();
        }
        private void labLogDefaultPag_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            labLogDefaultPag.BackColor = colEnter;
            labHeadForm.BackColor = colLeave;
            labDoubleSwith.BackColor = colLeave;
            labUserTagShow.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;
            this.coblabLogDefaultPag.Focus();
        }
        private void labHeadForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            labHeadForm.BackColor = colEnter;
            labLogDefaultPag.BackColor = colLeave;
            labDoubleSwith.BackColor = colLeave;
            labUserTagShow.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;
            this.cobHeadForm.Focus();
        }
        private void labDoubleSwith_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            labDoubleSwith.BackColor = colEnter;
            labHeadForm.BackColor = colLeave;
            labLogDefaultPag.BackColor = colLeave;
            labUserTagShow.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;
            this.cobDoubleSwith.Focus();
        }
        private void labUserTagShow_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            labUserTagShow.BackColor = colEnter;
            labDoubleSwith.BackColor = colLeave;
            labHeadForm.BackColor = colLeave;
            labLogDefaultPag.BackColor = colLeave;
            labSelFormAutoRrefren.BackColor = colLeave;
            labNoOperate.BackColor = colLeave;
            labWrongCount.BackColor = colLeave;
            this.cobUserTagShow.Focus();
        }
        /// <summary>
        /// Colours the labels and selects the idle-timeout text without moving focus to the text
        /// box.
        /// </summary>
        private void labNoOperate_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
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
        /// <summary>
        /// Colours the labels and selects the wrong-count text, again without calling Focus.
        /// </summary>
        private void labWrongCount_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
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
        /// <summary>
        /// Colours the labels only; it neither focuses nor selects the refresh-time text box.
        /// </summary>
        private void labSelFormAutoRrefren_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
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
        /// Highlights the after-trade form label, resets the other eight and focuses cobBSFormSet.
        /// </summary>
        private void labBSFormSet_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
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
            this.cobBSFormSet.Focus();
        }
        /// <summary>
        /// Colours the labels only; focus stays where it was, and the pop-up time text box is not
        /// selected.
        /// </summary>
        private void labPopStay_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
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
        private void labTradeReturn_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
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
            this.cobTradeReturn.Focus();
        }
        private void labPriceChangeYN_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            labPriceChangeYN.BackColor = colEnter;
            labTradeReturn.BackColor = colLeave;
            labPopStay.BackColor = colLeave;
            labBSFormSet.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colLeave;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave;
            this.cobPriceChangeYN.Focus();
        }
        /// <summary>
        /// Highlights the cancel-confirm label, resets the rest of the page and moves focus to its
        /// combo.
        /// </summary>
        private void labRevorkeConfirmYN_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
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
            this.cobRevorkeConfirmYN.Focus();


        }
        private void labDelegateConfirmYN_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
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
            this.cobDelegateConfirmYN.Focus();

        }
        private void labDelegateSucessConfirmYN_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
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
            cobDelegateSucessConfirmYN.Focus();

        }
        /// <summary>
        /// Highlights the tab-clear label, resets the other labels of the page and focuses
        /// cobTabClearYN.
        /// </summary>
        private void labTabClearYN_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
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
            cobTabClearYN.Focus();

        }
        /// <summary>
        /// 设置修改方法
        /// </summary>
        public void UseSet()
        {
            // Saves settings in a fixed order through one IniFile opened on ISSUE_Trade.ini. For
            // each combo, i gets the stored IniData value, and only when it differs from
            // SelectedIndex is the index mapped, IniData updated and that key written. Text-box
            // settings are parsed and written on every call. IniData is always changed before its
            // key is written, so the in-memory value and the file stay in step.
            IniFile oFile = new IniFile(GlobalPend.ConfigPath + @"ISSUE_Trade.ini");

            //投资者默认业绩单计算是否计算可买数量
            i = IniData.GetInstance().CalculationBuyCountYN;
            // Index 0 stores 0; any other index, including -1 when nothing is selected, stores 1.
            // For example, with stored 0 and 否 picked (index 1), 0 != 1, so IniData becomes 1 and
            // "1" is written.
            if (i != cobCalculationBuyCountYN.SelectedIndex)
            {
                if (cobCalculationBuyCountYN.SelectedIndex == 0)
                {
                    IniData.GetInstance().CalculationBuyCountYN = 0;
                }
                else
                {
                    IniData.GetInstance().CalculationBuyCountYN = 1;
                }
                oFile.IniWriteValue("Set", "CalculationBuyCountYN", IniData.GetInstance().CalculationBuyCountYN.ToString());
            }

            //投弹出对话框
            i = IniData.GetInstance().ShowDialog;
            // Same two-way mapping, kept under the IniData property and key ShowDialog.
            if (i != cobDelegateConfirmYN.SelectedIndex)
            {
                if (cobDelegateConfirmYN.SelectedIndex == 0)
                {
                    IniData.GetInstance().ShowDialog = 0;
                }
                else
                {
                    IniData.GetInstance().ShowDialog = 1;
                }
                oFile.IniWriteValue("Set", "ShowDialog", IniData.GetInstance().ShowDialog.ToString());
            }

            //默认购买价格
            i = IniData.GetInstance().DefaultBuyPrice;
            // In mode "3" the combo has only five entries, so index 4 (涨停价) is saved as 6, the
            // code that entry has in the seven-entry list. In other modes, indexes 0–6 are saved
            // as they are. For example, in mode "3" a stored 6 is shown at index 4; 6 != 4 enters
            // this block and writes 6 again. With index -1, no branch matches, so the old value is
            // kept and written.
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
                    if (OperationManager.GetInstance().SetHQTrading == "3")
                    {
                        IniData.GetInstance().DefaultBuyPrice = 6;
                    }
                    else
                    {
                        IniData.GetInstance().DefaultBuyPrice = 4;
                    }
                }
                else if (cobDefaultBuyPrice.SelectedIndex == 5)
                {
                    IniData.GetInstance().DefaultBuyPrice = 5;
                }
                else if (cobDefaultBuyPrice.SelectedIndex == 6)
                {
                    IniData.GetInstance().DefaultBuyPrice = 6;
                }
                oFile.IniWriteValue("Set", "DefaultBuyPrice", IniData.GetInstance().DefaultBuyPrice.ToString());
            }

            //默认购买数量
            i = IniData.GetInstance().DefaultBuyCount;
            // Every branch stores SelectedIndex itself. Indexes 0–6 are the fixed entries 空, 全仓,
            // 1/2 … 1/6, and from 7 on they are GlobalPend.list entries by position, so 8 means
            // GlobalPend.list[1]. A saved value above 6 therefore keeps its meaning only while
            // GlobalPend.list keeps its order.
            if (i != cobDefaultBuyCount.SelectedIndex)
            {
                if (cobDefaultBuyCount.SelectedIndex == 0)
                {
                    IniData.GetInstance().DefaultBuyCount = 0;
                }
                else if (cobDefaultBuyCount.SelectedIndex == 1)
                {
                    IniData.GetInstance().DefaultBuyCount = 1;
                }
                else if (cobDefaultBuyCount.SelectedIndex == 2)
                {
                    IniData.GetInstance().DefaultBuyCount = 2;
                }
                else if (cobDefaultBuyCount.SelectedIndex == 3)
                {
                    IniData.GetInstance().DefaultBuyCount = 3;
                }
                else if (cobDefaultBuyCount.SelectedIndex == 4)
                {
                    IniData.GetInstance().DefaultBuyCount = 4;
                }
                else
                {
                    IniData.GetInstance().DefaultBuyCount = cobDefaultBuyCount.SelectedIndex;
                }
                oFile.IniWriteValue("Set", "DefaultBuyCount", IniData.GetInstance().DefaultBuyCount.ToString());
            }

            //默认卖出价格
            i = IniData.GetInstance().DefaultSellPrice;
            // Mirror of the buy-price mapping: in mode "3", index 4 (跌停价) is saved as 6, and other
            // indexes are saved as they are.
            if (i != cobDefaultSellPrice.SelectedIndex)
            {
                if (cobDefaultSellPrice.SelectedIndex == 0)
                {
                    IniData.GetInstance().DefaultSellPrice = 0;
                }
                else if (cobDefaultSellPrice.SelectedIndex == 1)
                {
                    IniData.GetInstance().DefaultSellPrice = 1;
                }
                else if (cobDefaultSellPrice.SelectedIndex == 2)
                {
                    IniData.GetInstance().DefaultSellPrice = 2;
                }
                else if (cobDefaultSellPrice.SelectedIndex == 3)
                {
                    IniData.GetInstance().DefaultSellPrice = 3;
                }
                else if (cobDefaultSellPrice.SelectedIndex == 4)
                {
                    if (OperationManager.GetInstance().SetHQTrading == "3")
                    {
                        IniData.GetInstance().DefaultSellPrice = 6;
                    }
                    else
                    {
                        IniData.GetInstance().DefaultSellPrice = 4;
                    }
                }
                else if (cobDefaultSellPrice.SelectedIndex == 5)
                {
                    IniData.GetInstance().DefaultSellPrice = 5;
                }
                else if (cobDefaultSellPrice.SelectedIndex == 6)
                {
                    IniData.GetInstance().DefaultSellPrice = 6;
                }
                oFile.IniWriteValue("Set", "DefaultSellPrice", IniData.GetInstance().DefaultSellPrice.ToString());
            }

            //默认卖出数量
            i = IniData.GetInstance().DefaultSellCount;
            // Mirror of the buy count: the saved value equals SelectedIndex, and values above 6
            // point into GlobalPend.list by position.
            if (i != cobDefaultSellCount.SelectedIndex)
            {

                if (cobDefaultSellCount.SelectedIndex == 0)
                {
                    IniData.GetInstance().DefaultSellCount = 0;
                }
                else if (cobDefaultSellCount.SelectedIndex == 1)
                {
                    IniData.GetInstance().DefaultSellCount = 1;
                }
                else if (cobDefaultSellCount.SelectedIndex == 2)
                {
                    IniData.GetInstance().DefaultSellCount = 2;
                }
                else if (cobDefaultSellCount.SelectedIndex == 3)
                {
                    IniData.GetInstance().DefaultSellCount = 3;
                }
                else if (cobDefaultSellCount.SelectedIndex == 4)
                {
                    IniData.GetInstance().DefaultSellCount = 4;
                }
                else
                {
                    IniData.GetInstance().DefaultSellCount = cobDefaultSellCount.SelectedIndex;
                }
                oFile.IniWriteValue("Set", "DefaultSellCount", IniData.GetInstance().DefaultSellCount.ToString());
            }

            //默认挂单数量上限
            int billCountUp;
            // Written on every call. Text that is not a whole int, such as empty, "1.5" or a
            // number beyond int range, leaves BillCountUp unchanged, and the old value is written
            // back. No range check is made, so "0" or "-5" is stored as given.
            if (int.TryParse(txtSingleCap.Text.Trim(), out billCountUp))
                IniData.GetInstance().BillCountUp = billCountUp;
            oFile.IniWriteValue("Set", "BillCountUp", IniData.GetInstance().BillCountUp.ToString());
            //买卖后界面格式
            i = IniData.GetInstance().BSFormSet;
            // Index 0 is 清空 and 1 is 保留价格数量. Index -1 matches neither branch and rewrites the
            // stored value.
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
                oFile.IniWriteValue("Set", "BSFormSet", IniData.GetInstance().BSFormSet.ToString());
            }
            //成交回报提示

            i = IniData.GetInstance().TradeReturn;
            // Index 0 is 是 and 1 is 否, written under TradeReturn only when the index differs from
            // the stored value.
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
                oFile.IniWriteValue("Set", "TradeReturn", IniData.GetInstance().TradeReturn.ToString());
            }

            //设置提示窗口自动隐藏时间
            int popStay;
            // Same rule as the order cap: an unparsable entry keeps the old PopStay, and the key
            // is written every time.
            if (int.TryParse(txtPopStay.Text.Trim(), out popStay))
                IniData.GetInstance().PopStay = popStay;
            oFile.IniWriteValue("Set", "PopStay", IniData.GetInstance().PopStay.ToString());


            //挂单成功后是否弹出提示对话框
            i = IniData.GetInstance().DelegateSucessConfirmYN;
            // Index 0 is 是 and 1 is 否, compared with the stored value like the other yes/no
            // combos.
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
                oFile.IniWriteValue("Set", "DelegateSucessConfirmYN", IniData.GetInstance().DelegateSucessConfirmYN.ToString());
            }

            // 当前委托刷新时间
            double SFAR;
            // Parsed as a double, so "2.5" is accepted; unparsable text falls back to the stored
            // value, which then faces the same minimum check. A value below 1, such as "0" or
            // "0.5", shows the error and returns. By then every setting above is saved, but those
            // below and any custom-code moves are not, and commUpdateFlag stays set.
            if (!double.TryParse(txtSelFormAutoRrefren.Text.Trim(), out SFAR))
                SFAR = IniData.GetInstance().SelFormAutoRrefren;
            if (SFAR < 1)
            {
                MessageBox.Show("刷新时间不能为0，至少为1", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
            else
            {
                // The refresh time is updated in IniData and written only when it passes the
                // check, together with all the settings that follow inside this branch.
                IniData.GetInstance().SelFormAutoRrefren = SFAR;
                oFile.IniWriteValue("Set", "SelFormAutoRrefren", IniData.GetInstance().SelFormAutoRrefren.ToString());

                // LockTime is parsed from the text as whole minutes, so "1.5" is not accepted and
                // the stored value is kept rather than being rounded.
                int lockTime;
                if (int.TryParse(txtNoOperate.Text.Trim(), out lockTime))
                    IniData.GetInstance().LockTime = lockTime;
                oFile.IniWriteValue("Set", "LockTime", IniData.GetInstance().LockTime.ToString());

                //登录后默认页面
                i = IniData.GetInstance().LogDefaultPag;
                // Index 0 is 买入, 1 is 卖出 and 2 is 双向挂单, matching the three entries Load adds. Any
                // other index rewrites the stored value.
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
                    oFile.IniWriteValue("Set", "LogDefaultPag", IniData.GetInstance().LogDefaultPag.ToString());
                }
                //撤单前是否需要确认
                i = IniData.GetInstance().RevorkeConfirmYN;
                // Index 0 is 是 and 1 is 否, as the combo is filled in Load.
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
                    oFile.IniWriteValue("Set", "RevorkeConfirmYN", IniData.GetInstance().RevorkeConfirmYN.ToString());
                }
                //切换页面是否清空代码
                i = IniData.GetInstance().TabClearYN;
                // This combo lists 否 before 是, so 0 means no and 1 means yes here, the reverse of
                // the other yes/no combos on this control.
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
                    oFile.IniWriteValue("Set", "TabClearYN", IniData.GetInstance().TabClearYN.ToString());
                }
                //双开为“是”时，可双击切换页面
                i = IniData.GetInstance().DoubleSwith;
                // The combo is hidden, so it usually still holds the index Load set and the key is
                // left alone.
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
                    oFile.IniWriteValue("Set", "DoubleSwith", IniData.GetInstance().DoubleSwith.ToString());
                }
                //密码错误次数
                int wrongCount;
                // Same parse rule as the other text boxes: whole numbers only, the old value is
                // kept otherwise, and the key is written on every call.
                if (int.TryParse(txtWrongCount.Text.Trim(), out wrongCount))
                    IniData.GetInstance().WrongCount = wrongCount;
                oFile.IniWriteValue("Set", "WrongCount", IniData.GetInstance().WrongCount.ToString());

                //下单自动跳坐标
                i = IniData.GetInstance().SetFocus;

                // The check for index 2 is a separate if rather than an else-if. The index can
                // equal only one value, so the stored result is the same: 0 for the commodity ID,
                // 1 for price, 2 for quantity.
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
                    if (cobSetFocus.SelectedIndex == 2)
                    {
                        IniData.GetInstance().SetFocus = 2;

                    }
                    oFile.IniWriteValue("Set", "SetFocus", IniData.GetInstance().SetFocus.ToString());
                }

                //定制代码修改
                if (commUpdateFlag)
                {
                    // Runs only after all ini keys in this branch are saved. Clearing the flag
                    // afterwards means a second UseSet without new moves does not submit again.
                    SubmitCommUpdate();
                    commUpdateFlag = false;
                }
            }
        }

        /// <summary>
        /// 定制代码修改提交
        /// </summary>
        private void SubmitCommUpdate()
        {
            // Pushes the custom-code choice into the XML file at GlobalPend.ConfigPath plus
            // GlobalPend.CommCodeXml. Each UpdateXmlRow call passes strFind as the column to set
            // and a one-element true or false array as its value, while the last two arguments
            // give a column and value to match. The branch is chosen so that the row-by-row loop
            // always runs over the shorter list box.
            string[] strFind = new string[1] { "Flag" };
            string[] strSetTr = new string[1] { "true" };
            string[] strSetFa = new string[1] { "false" };
            bool flag = true;

            //处理配置xml文件          
            XmlDataSet myDS = new XmlDataSet(GlobalPend.ConfigPath + GlobalPend.CommCodeXml); ;

            //优化方法：判断增加或是减少代码数目进行对文件属性的处理，记录代码减少的个数
            if (listCommodity.Items.Count > listMyCommodity.Items.Count)
            {
                //代码减少
                myDS.UpdateXmlRow(strFind, strSetFa, "Flag", "True");
                // More codes remain unchosen than chosen. The call above matched Flag "True" and
                // set "false"; this loop sets Flag to "true" for each code in listMyCommodity. For
                // example, with 40 codes and 3 chosen, 37 > 3, so one bulk call is followed by
                // three row calls.
                for (int i = 0; i < listMyCommodity.Items.Count; i++)
                {
                    if (!myDS.UpdateXmlRow(strFind, strSetTr, "commodityCode", listMyCommodity.Items[i].ToString()))
                        flag = false;
                }
            }
            else
            {
                //代码增加
                myDS.UpdateXmlRow(strFind, strSetTr, "Flag", "False");
                // Otherwise, equal counts included, the bulk call above matched Flag "False" and
                // set "true"; this loop sets Flag back to "false" for each code still in
                // listCommodity.
                for (int i = 0; i < listCommodity.Items.Count; i++)
                {
                    if (!myDS.UpdateXmlRow(strFind, strSetFa, "commodityCode", listCommodity.Items[i].ToString()))
                        flag = false;
                }
            }

            // Called after the XML rows are updated, whichever branch ran.
            IniData.GetInstance().SetComm();

        }
        #endregion

        /// <summary>
        /// 系统设置初始化函数
        /// </summary>
        private void SystemSet_Load(object sender, System.EventArgs e)
        {
            #region"多语言处理"

           // Fills every input from IniData each time the control loads. Each SelectedIndex
           // assignment below needs the stored value to lie within the combo's item count, or
           // WinForms throws ArgumentOutOfRangeException. Only the custom-code page texts come
           // from GlobalPend.M_ResourceManager; other labels keep their designer text.
           tabPageSetComm.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_tabPageSetComm");
           lbCommList.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_lbCommList");
           lbMyCommList.Text = GlobalPend.M_ResourceManager.GetString("TradeStr_lbMyCommList");
           
            #endregion

            // Items are cleared first so that a repeated Load does not duplicate entries. The
            // order of the Add calls defines the index stored in IniData, so reordering entries
            // changes what saved values mean.
            cobCalculationBuyCountYN.Items.Clear();
            cobCalculationBuyCountYN.Items.Add("是");
            cobCalculationBuyCountYN.Items.Add("否");
            cobCalculationBuyCountYN.SelectedIndex = IniData.GetInstance().CalculationBuyCountYN;

            cobDelegateConfirmYN.Items.Clear();
            cobDelegateConfirmYN.Items.Add("是");
            cobDelegateConfirmYN.Items.Add("否");
            cobDelegateConfirmYN.SelectedIndex = IniData.GetInstance().ShowDialog;

            cobDefaultBuyPrice.Items.Clear();
            // Mode "3" offers only three depth levels plus the limit price, five entries in all;
            // other modes offer five levels plus the limit price, seven entries.
            if (OperationManager.GetInstance().SetHQTrading == "3")
            {
                cobDefaultBuyPrice.Items.Add("空");
                cobDefaultBuyPrice.Items.Add("卖一价");
                cobDefaultBuyPrice.Items.Add("卖二价");
                cobDefaultBuyPrice.Items.Add("卖三价");
                cobDefaultBuyPrice.Items.Add("涨停价");
            }
            else
            {
                cobDefaultBuyPrice.Items.Add("空");
                cobDefaultBuyPrice.Items.Add("卖一价");
                cobDefaultBuyPrice.Items.Add("卖二价");
                cobDefaultBuyPrice.Items.Add("卖三价");
                cobDefaultBuyPrice.Items.Add("卖四价");
                cobDefaultBuyPrice.Items.Add("卖五价");
                cobDefaultBuyPrice.Items.Add("涨停价");
            }
            // In mode "3", stored values above 4 are shifted down by 2, so the 6 that UseSet
            // writes for 涨停价 selects index 4, the last of the five entries. Stored values 0–4 are
            // used as indexes directly.
            if (OperationManager.GetInstance().SetHQTrading == "3" && IniData.GetInstance().DefaultBuyPrice > 4)
            {
                cobDefaultBuyPrice.SelectedIndex = IniData.GetInstance().DefaultBuyPrice - 2;
            }
            else
            {
                cobDefaultBuyPrice.SelectedIndex = IniData.GetInstance().DefaultBuyPrice;
            }


            cobDefaultBuyCount.Items.Clear();
            cobDefaultBuyCount.Items.Add("空");
            cobDefaultBuyCount.Items.Add("全仓");
            cobDefaultBuyCount.Items.Add("1/2");
            cobDefaultBuyCount.Items.Add("1/3");
            cobDefaultBuyCount.Items.Add("1/4");
            cobDefaultBuyCount.Items.Add("1/5");
            cobDefaultBuyCount.Items.Add("1/6");
            // Appends the text before the first space of each GlobalPend.list entry; an entry with
            // no space is added whole. These entries begin at index 7, after the seven fixed ones.
            for (int i = 0; i < GlobalPend.list.Count; i++)
            {
                string strTemp = GlobalPend.list[i];
                string strList = strTemp.Split(' ')[0];
                cobDefaultBuyCount.Items.Add(strList);
            }
            cobDefaultBuyCount.SelectedIndex = IniData.GetInstance().DefaultBuyCount;

            cobDefaultSellPrice.Items.Clear();
            if (OperationManager.GetInstance().SetHQTrading == "3")
            {
                cobDefaultSellPrice.Items.Add("空");
                cobDefaultSellPrice.Items.Add("买一价");
                cobDefaultSellPrice.Items.Add("买二价");
                cobDefaultSellPrice.Items.Add("买三价");
                cobDefaultSellPrice.Items.Add("跌停价");
            }
            else
            {
                cobDefaultSellPrice.Items.Add("空");
                cobDefaultSellPrice.Items.Add("买一价");
                cobDefaultSellPrice.Items.Add("买二价");
                cobDefaultSellPrice.Items.Add("买三价");
                cobDefaultSellPrice.Items.Add("买四价");
                cobDefaultSellPrice.Items.Add("买五价");
                cobDefaultSellPrice.Items.Add("跌停价");
            }
            // Same shift as the buy side: a stored 6 selects 跌停价 at index 4 in mode "3".
            if (OperationManager.GetInstance().SetHQTrading == "3" && IniData.GetInstance().DefaultSellPrice > 4)
            {
                cobDefaultSellPrice.SelectedIndex = IniData.GetInstance().DefaultSellPrice - 2;
            }
            else
            {
                cobDefaultSellPrice.SelectedIndex = IniData.GetInstance().DefaultSellPrice;
            }

            cobDefaultSellCount.Items.Clear();
            cobDefaultSellCount.Items.Add("空");
            cobDefaultSellCount.Items.Add("全仓");
            cobDefaultSellCount.Items.Add("1/2");
            cobDefaultSellCount.Items.Add("1/3");
            cobDefaultSellCount.Items.Add("1/4");
            cobDefaultSellCount.Items.Add("1/5");
            cobDefaultSellCount.Items.Add("1/6");
            // Same extra entries as the buy-count combo, so both count combos share one index
            // scheme.
            for (int i = 0; i < GlobalPend.list.Count; i++)
            {
                string strTemp = GlobalPend.list[i];
                string strList = strTemp.Split(' ')[0];
                cobDefaultSellCount.Items.Add(strList);
            }
            cobDefaultSellCount.SelectedIndex = IniData.GetInstance().DefaultSellCount;

            // Numbers are shown through ToString; UseSet parses this text back with int.TryParse.
            txtSingleCap.Text = IniData.GetInstance().BillCountUp.ToString();

            cobBSFormSet.Items.Clear();
            cobBSFormSet.Items.Add("清空");
            cobBSFormSet.Items.Add("保留价格数量");
            cobBSFormSet.SelectedIndex = IniData.GetInstance().BSFormSet;

            cobTradeReturn.Items.Clear();
            cobTradeReturn.Items.Add("是");
            cobTradeReturn.Items.Add("否");
            cobTradeReturn.SelectedIndex = IniData.GetInstance().TradeReturn;
            txtPopStay.Text = IniData.GetInstance().PopStay.ToString();


            cobDelegateSucessConfirmYN.Items.Clear();
            cobDelegateSucessConfirmYN.Items.Add("是");
            cobDelegateSucessConfirmYN.Items.Add("否");
            cobDelegateSucessConfirmYN.SelectedIndex = IniData.GetInstance().DelegateSucessConfirmYN;
            // The refresh time is a double, so a stored 2.5 shows as "2.5" and passes the UseSet
            // check unchanged.
            txtSelFormAutoRrefren.Text = IniData.GetInstance().SelFormAutoRrefren.ToString();
            txtNoOperate.Text = IniData.GetInstance().LockTime.ToString();

            coblabLogDefaultPag.Items.Clear();
            coblabLogDefaultPag.Items.Add("买入");
            coblabLogDefaultPag.Items.Add("卖出");
            coblabLogDefaultPag.Items.Add("双向挂单");
            //原留的值3已经不可用了
            if (IniData.GetInstance().LogDefaultPag == 3)
            {
                // Only the in-memory value changes here. The ini file keeps 3 until UseSet finds
                // the combo different from IniData, which after this remap happens only if the
                // user picks another page.
                IniData.GetInstance().LogDefaultPag = 2;
            }
            coblabLogDefaultPag.SelectedIndex = IniData.GetInstance().LogDefaultPag;

            cobRevorkeConfirmYN.Items.Clear();
            cobRevorkeConfirmYN.Items.Add("是");
            cobRevorkeConfirmYN.Items.Add("否");
            cobRevorkeConfirmYN.SelectedIndex = IniData.GetInstance().RevorkeConfirmYN;

            cobTabClearYN.Items.Clear();
            // 否 comes first here, so stored 0 shows 否, unlike the other yes/no combos.
            cobTabClearYN.Items.Add("否");
            cobTabClearYN.Items.Add("是");
            cobTabClearYN.SelectedIndex = IniData.GetInstance().TabClearYN;

            cobDoubleSwith.Items.Clear();
            cobDoubleSwith.Items.Add("是");
            cobDoubleSwith.Items.Add("否");
            cobDoubleSwith.SelectedIndex = IniData.GetInstance().DoubleSwith;
            txtWrongCount.Text = IniData.GetInstance().WrongCount.ToString();

            cobSetFocus.Items.Clear();
            // The first entry text comes from the resource manager; the other two are fixed
            // strings.
            cobSetFocus.Items.Add(GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityID"));
            cobSetFocus.Items.Add("价格");
            cobSetFocus.Items.Add("数量");
            cobSetFocus.SelectedIndex = IniData.GetInstance().SetFocus;
            #region "定制代码列表设置"

           // Both list boxes are cleared and refilled from GlobalPend.commodityList and
           // GlobalPend.myCommodityList, which drops any moves not yet submitted. commUpdateFlag
           // is not reset here.
           listCommodity.Items.Clear();
           listMyCommodity.Items.Clear();

           foreach (string strComm in GlobalPend.commodityList)
           {
               string strTemp = strComm;
               listCommodity.Items.Add(strTemp);
           }
           foreach (string strComm in GlobalPend.myCommodityList)
           {
               string strTemp = strComm;
               listMyCommodity.Items.Add(strTemp);
           }

            #endregion

        }

        /// <summary>
        /// The text box MouseDown handlers select the whole value so that typing replaces it.
        /// </summary>
        private void txtPopStay_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            txtPopStay.SelectAll();
        }

        private void txtSelFormAutoRrefren_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            txtSelFormAutoRrefren.SelectAll();
        }

        private void txtNoOperate_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            txtNoOperate.SelectAll();
        }

        private void txtSingleCap_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            txtSingleCap.SelectAll();
        }
        /// <summary>
        /// Highlights the focus-row label, resets the other eight labels on the quick-trade page
        /// and focuses cobSetFocus.
        /// </summary>
        private void labSetFocus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            labSetFocus.BackColor = colEnter;
            labDelegateSucessConfirmYN.BackColor = colLeave;
            labDelegateConfirmYN.BackColor = colLeave;
            labRevorkeConfirmYN.BackColor = colLeave;
            labPriceChangeYN.BackColor = colLeave;
            labTradeReturn.BackColor = colLeave;
            labPopStay.BackColor = colLeave;
            labBSFormSet.BackColor = colLeave;
            labTabClearYN.BackColor = colLeave;
            this.cobSetFocus.Focus();
        }
        /// <summary>
        /// Enter handler for the focus combo: it applies the same colours as the label MouseDown,
        /// so both paths leave the page in the same state.
        /// </summary>
        private void cobSetFocus_Enter(object sender, System.EventArgs e)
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


        /// <summary>
        /// Moves the selected code from listCommodity to listMyCommodity and keeps a selection near
        /// the removed row, so repeated clicks move neighbouring codes. For example, with A, B, C
        /// and C (index 2) selected, removal leaves 2 items, and 2 &gt;= 2 selects index 1 (B).
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // With nothing selected, it shows the TradeStr_UserSet_SelectGoodsId message and
            // changes nothing, including the flag.
            if (listCommodity.SelectedIndex == -1)
            {
                string strMsg = GlobalPend.M_ResourceManager.GetString("TradeStr_UserSet_SelectGoodsId");
                MessageBox.Show(strMsg);
                return;
            }
            
            // Marks the lists as changed; nothing is saved until UseSet runs and reaches its end.
            commUpdateFlag = true;

            // Text is the selected entry's text; it is appended at the end of listMyCommodity
            // because the list is not sorted.
            listMyCommodity.Items.Add(listCommodity.Text);

            int selectIndex = listCommodity.SelectedIndex;
            listCommodity.Items.RemoveAt(listCommodity.SelectedIndex);
            if (selectIndex > -1)
            {
                // When the removed row was the last one, the previous row is selected. With one
                // item left, index 0 >= count 0 sets SelectedIndex to -1, which clears the
                // selection.
                if (selectIndex >= listCommodity.Items.Count)
                {
                    listCommodity.SelectedIndex = selectIndex - 1;
                }
                else
                {
                    listCommodity.SelectedIndex = selectIndex;
                }

            }
        
        }

        /// <summary>
        /// Mirror of btnAdd_Click: moves the selected code back from listMyCommodity to the end of
        /// listCommodity and reselects the same or the previous row.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (listMyCommodity.SelectedIndex == -1)
            {
                string strMsg = GlobalPend.M_ResourceManager.GetString("TradeStr_UserSet_SelectGoodsId");
                MessageBox.Show(strMsg);
                return;
            }

            commUpdateFlag = true;

            listCommodity.Items.Add(listMyCommodity.Text);

            int selectIndex = listMyCommodity.SelectedIndex;
            listMyCommodity.Items.RemoveAt(listMyCommodity.SelectedIndex);
            if (selectIndex > -1)
            {
                // As in btnAdd_Click, removing the last row selects the previous one, and emptying
                // the list sets -1.
                if (selectIndex >= listMyCommodity.Items.Count)
                {
                    listMyCommodity.SelectedIndex = selectIndex - 1;
                }
                else
                {
                    listMyCommodity.SelectedIndex = selectIndex;
                }
            }

        }

        /// <summary>
        /// Press effect: Rotate180FlipX gives a vertical flip of the background image, and the
        /// button widens by one pixel. MouseUp applies the same flip again, which restores the
        /// image, and shrinks the button back. The image comes from the designer resources.
        /// </summary>
        private void btnOk_MouseDown(object sender, MouseEventArgs e)
        {
            btnOk.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            btnOk.Width += 1;
        }

        /// <summary>
        /// Undoes the MouseDown effect in reverse order; both steps assume a matching MouseDown
        /// came first.
        /// </summary>
        private void btnOk_MouseUp(object sender, MouseEventArgs e)
        {
            btnOk.Width -= 1;
            btnOk.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
        }

        /// <summary>
        /// Same press effect for the "&lt;&lt;" button.
        /// </summary>
        private void btnCancel_MouseDown(object sender, MouseEventArgs e)
        {
            btnCancel.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            btnCancel.Width += 1;
        }

        /// <summary>
        /// Restores the "&lt;&lt;" button's width and image.
        /// </summary>
        private void btnCancel_MouseUp(object sender, MouseEventArgs e)
        {
            btnCancel.Width -= 1;
            btnCancel.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
        }



        #region 组件设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned, so this check is what avoids a null call; base.Dispose
            // then disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSet));
            this.tabControlEx2 = new OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.labInputKey = new System.Windows.Forms.Label();
            this.labAutoFreshenFund = new System.Windows.Forms.Label();
            this.labCalculationBuyCountYN = new System.Windows.Forms.Label();
            this.cobInputKey = new System.Windows.Forms.ComboBox();
            this.cobAutoFreshenFund = new System.Windows.Forms.ComboBox();
            this.cobCalculationBuyCountYN = new System.Windows.Forms.ComboBox();
            this.tabPageTrade = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.labSingleCap = new System.Windows.Forms.Label();
            this.labDefaultSellCount = new System.Windows.Forms.Label();
            this.labDefaultSellPrice = new System.Windows.Forms.Label();
            this.labDefaultBuyCount = new System.Windows.Forms.Label();
            this.labDefaultBuyPrice = new System.Windows.Forms.Label();
            this.txtSingleCap = new System.Windows.Forms.TextBox();
            this.cobDefaultSellCount = new System.Windows.Forms.ComboBox();
            this.cobDefaultSellPrice = new System.Windows.Forms.ComboBox();
            this.cobDefaultBuyCount = new System.Windows.Forms.ComboBox();
            this.cobDefaultBuyPrice = new System.Windows.Forms.ComboBox();
            this.tabPageVisable = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.labWrongCount = new System.Windows.Forms.Label();
            this.labNoOperate = new System.Windows.Forms.Label();
            this.labSelFormAutoRrefren = new System.Windows.Forms.Label();
            this.labUserTagShow = new System.Windows.Forms.Label();
            this.labDoubleSwith = new System.Windows.Forms.Label();
            this.labHeadForm = new System.Windows.Forms.Label();
            this.labLogDefaultPag = new System.Windows.Forms.Label();
            this.txtWrongCount = new System.Windows.Forms.TextBox();
            this.txtNoOperate = new System.Windows.Forms.TextBox();
            this.txtSelFormAutoRrefren = new System.Windows.Forms.TextBox();
            this.cobUserTagShow = new System.Windows.Forms.ComboBox();
            this.cobDoubleSwith = new System.Windows.Forms.ComboBox();
            this.cobHeadForm = new System.Windows.Forms.ComboBox();
            this.coblabLogDefaultPag = new System.Windows.Forms.ComboBox();
            this.tabPageQuick = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.labSetFocus = new System.Windows.Forms.Label();
            this.labTabClearYN = new System.Windows.Forms.Label();
            this.labDelegateSucessConfirmYN = new System.Windows.Forms.Label();
            this.labDelegateConfirmYN = new System.Windows.Forms.Label();
            this.labRevorkeConfirmYN = new System.Windows.Forms.Label();
            this.labPriceChangeYN = new System.Windows.Forms.Label();
            this.labTradeReturn = new System.Windows.Forms.Label();
            this.labPopStay = new System.Windows.Forms.Label();
            this.labBSFormSet = new System.Windows.Forms.Label();
            this.cobSetFocus = new System.Windows.Forms.ComboBox();
            this.cobTabClearYN = new System.Windows.Forms.ComboBox();
            this.cobDelegateSucessConfirmYN = new System.Windows.Forms.ComboBox();
            this.cobDelegateConfirmYN = new System.Windows.Forms.ComboBox();
            this.cobRevorkeConfirmYN = new System.Windows.Forms.ComboBox();
            this.cobPriceChangeYN = new System.Windows.Forms.ComboBox();
            this.cobTradeReturn = new System.Windows.Forms.ComboBox();
            this.txtPopStay = new System.Windows.Forms.TextBox();
            this.cobBSFormSet = new System.Windows.Forms.ComboBox();
            this.tabPageSetComm = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lbMyCommList = new System.Windows.Forms.Label();
            this.listMyCommodity = new System.Windows.Forms.ListBox();
            this.lbCommList = new System.Windows.Forms.Label();
            this.listCommodity = new System.Windows.Forms.ListBox();
            this.tabControlEx2.SuspendLayout();
            this.tabPageSystem.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabPageTrade.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabPageVisable.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabPageQuick.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.tabPageSetComm.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlEx2
            // 
            this.tabControlEx2.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.tabControlEx2.Controls.Add(this.tabPageSystem);
            this.tabControlEx2.Controls.Add(this.tabPageTrade);
            this.tabControlEx2.Controls.Add(this.tabPageVisable);
            this.tabControlEx2.Controls.Add(this.tabPageQuick);
            this.tabControlEx2.Controls.Add(this.tabPageSetComm);
            this.tabControlEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx2.HeaderBackGroundImage = null;
            this.tabControlEx2.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx2.Name = "tabControlEx2";
            this.tabControlEx2.SelectedIndex = 0;
            this.tabControlEx2.SelectImage = null;
            this.tabControlEx2.Size = new System.Drawing.Size(397, 320);
            this.tabControlEx2.TabIndex = 4;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Controls.Add(this.splitContainer1);
            this.tabPageSystem.ForeColor = System.Drawing.Color.Black;
            this.tabPageSystem.Location = new System.Drawing.Point(4, 26);
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSystem.Size = new System.Drawing.Size(389, 290);
            this.tabPageSystem.TabIndex = 0;
            this.tabPageSystem.Text = "系统设置";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.labInputKey);
            this.splitContainer1.Panel1.Controls.Add(this.labAutoFreshenFund);
            this.splitContainer1.Panel1.Controls.Add(this.labCalculationBuyCountYN);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cobInputKey);
            this.splitContainer1.Panel2.Controls.Add(this.cobAutoFreshenFund);
            this.splitContainer1.Panel2.Controls.Add(this.cobCalculationBuyCountYN);
            this.splitContainer1.Size = new System.Drawing.Size(383, 284);
            this.splitContainer1.SplitterDistance = 175;
            this.splitContainer1.TabIndex = 0;
            // 
            // labInputKey
            // 
            this.labInputKey.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labInputKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labInputKey.Dock = System.Windows.Forms.DockStyle.Top;
            this.labInputKey.ForeColor = System.Drawing.Color.Black;
            this.labInputKey.Location = new System.Drawing.Point(0, 40);
            this.labInputKey.Name = "labInputKey";
            this.labInputKey.Size = new System.Drawing.Size(175, 20);
            this.labInputKey.TabIndex = 2;
            this.labInputKey.Text = "输入代码使用键盘精灵";
            this.labInputKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labInputKey.Visible = false;
            this.labInputKey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labInputKey_MouseDown);
            // 
            // labAutoFreshenFund
            // 
            this.labAutoFreshenFund.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labAutoFreshenFund.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labAutoFreshenFund.Dock = System.Windows.Forms.DockStyle.Top;
            this.labAutoFreshenFund.ForeColor = System.Drawing.Color.Black;
            this.labAutoFreshenFund.Location = new System.Drawing.Point(0, 20);
            this.labAutoFreshenFund.Name = "labAutoFreshenFund";
            this.labAutoFreshenFund.Size = new System.Drawing.Size(175, 20);
            this.labAutoFreshenFund.TabIndex = 1;
            this.labAutoFreshenFund.Text = "自动刷新资产数据";
            this.labAutoFreshenFund.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labAutoFreshenFund.Visible = false;
            this.labAutoFreshenFund.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labAutoFreshenFund_MouseDown);
            // 
            // labCalculationBuyCountYN
            // 
            this.labCalculationBuyCountYN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labCalculationBuyCountYN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labCalculationBuyCountYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.labCalculationBuyCountYN.ForeColor = System.Drawing.Color.Black;
            this.labCalculationBuyCountYN.Location = new System.Drawing.Point(0, 0);
            this.labCalculationBuyCountYN.Name = "labCalculationBuyCountYN";
            this.labCalculationBuyCountYN.Size = new System.Drawing.Size(175, 20);
            this.labCalculationBuyCountYN.TabIndex = 0;
            this.labCalculationBuyCountYN.Text = "是否计算可买数量作为参考";
            this.labCalculationBuyCountYN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labCalculationBuyCountYN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labCalculationBuyCountYN_MouseDown);
            // 
            // cobInputKey
            // 
            this.cobInputKey.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobInputKey.FormattingEnabled = true;
            this.cobInputKey.Location = new System.Drawing.Point(0, 40);
            this.cobInputKey.Name = "cobInputKey";
            this.cobInputKey.Size = new System.Drawing.Size(204, 20);
            this.cobInputKey.TabIndex = 3;
            this.cobInputKey.Visible = false;
            this.cobInputKey.Enter += new System.EventHandler(this.cobInputKey_Enter);
            // 
            // cobAutoFreshenFund
            // 
            this.cobAutoFreshenFund.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobAutoFreshenFund.FormattingEnabled = true;
            this.cobAutoFreshenFund.Location = new System.Drawing.Point(0, 20);
            this.cobAutoFreshenFund.Name = "cobAutoFreshenFund";
            this.cobAutoFreshenFund.Size = new System.Drawing.Size(204, 20);
            this.cobAutoFreshenFund.TabIndex = 2;
            this.cobAutoFreshenFund.Visible = false;
            this.cobAutoFreshenFund.Enter += new System.EventHandler(this.cobAutoFreshenFund_Enter);
            // 
            // cobCalculationBuyCountYN
            // 
            this.cobCalculationBuyCountYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobCalculationBuyCountYN.FormattingEnabled = true;
            this.cobCalculationBuyCountYN.Location = new System.Drawing.Point(0, 0);
            this.cobCalculationBuyCountYN.Name = "cobCalculationBuyCountYN";
            this.cobCalculationBuyCountYN.Size = new System.Drawing.Size(204, 20);
            this.cobCalculationBuyCountYN.TabIndex = 1;
            this.cobCalculationBuyCountYN.Enter += new System.EventHandler(this.cobCalculationBuyCountYN_Enter);
            // 
            // tabPageTrade
            // 
            this.tabPageTrade.Controls.Add(this.splitContainer2);
            this.tabPageTrade.ForeColor = System.Drawing.Color.Black;
            this.tabPageTrade.Location = new System.Drawing.Point(4, 26);
            this.tabPageTrade.Name = "tabPageTrade";
            this.tabPageTrade.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTrade.Size = new System.Drawing.Size(389, 290);
            this.tabPageTrade.TabIndex = 1;
            this.tabPageTrade.Text = "交易设置";
            this.tabPageTrade.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.labSingleCap);
            this.splitContainer2.Panel1.Controls.Add(this.labDefaultSellCount);
            this.splitContainer2.Panel1.Controls.Add(this.labDefaultSellPrice);
            this.splitContainer2.Panel1.Controls.Add(this.labDefaultBuyCount);
            this.splitContainer2.Panel1.Controls.Add(this.labDefaultBuyPrice);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.txtSingleCap);
            this.splitContainer2.Panel2.Controls.Add(this.cobDefaultSellCount);
            this.splitContainer2.Panel2.Controls.Add(this.cobDefaultSellPrice);
            this.splitContainer2.Panel2.Controls.Add(this.cobDefaultBuyCount);
            this.splitContainer2.Panel2.Controls.Add(this.cobDefaultBuyPrice);
            this.splitContainer2.Size = new System.Drawing.Size(383, 284);
            this.splitContainer2.SplitterDistance = 160;
            this.splitContainer2.TabIndex = 0;
            // 
            // labSingleCap
            // 
            this.labSingleCap.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labSingleCap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labSingleCap.Dock = System.Windows.Forms.DockStyle.Top;
            this.labSingleCap.ForeColor = System.Drawing.Color.Black;
            this.labSingleCap.Location = new System.Drawing.Point(0, 80);
            this.labSingleCap.Name = "labSingleCap";
            this.labSingleCap.Size = new System.Drawing.Size(160, 20);
            this.labSingleCap.TabIndex = 4;
            this.labSingleCap.Text = "挂单数量单笔上限";
            this.labSingleCap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labSingleCap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labSingleCap_MouseDown);
            // 
            // labDefaultSellCount
            // 
            this.labDefaultSellCount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labDefaultSellCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labDefaultSellCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.labDefaultSellCount.ForeColor = System.Drawing.Color.Black;
            this.labDefaultSellCount.Location = new System.Drawing.Point(0, 60);
            this.labDefaultSellCount.Name = "labDefaultSellCount";
            this.labDefaultSellCount.Size = new System.Drawing.Size(160, 20);
            this.labDefaultSellCount.TabIndex = 3;
            this.labDefaultSellCount.Text = "默认卖出数量";
            this.labDefaultSellCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDefaultSellCount.Visible = false;
            this.labDefaultSellCount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDefaultSellCount_MouseDown);
            // 
            // labDefaultSellPrice
            // 
            this.labDefaultSellPrice.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labDefaultSellPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labDefaultSellPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.labDefaultSellPrice.ForeColor = System.Drawing.Color.Black;
            this.labDefaultSellPrice.Location = new System.Drawing.Point(0, 40);
            this.labDefaultSellPrice.Name = "labDefaultSellPrice";
            this.labDefaultSellPrice.Size = new System.Drawing.Size(160, 20);
            this.labDefaultSellPrice.TabIndex = 2;
            this.labDefaultSellPrice.Text = "默认卖出价格";
            this.labDefaultSellPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDefaultSellPrice.Visible = false;
            this.labDefaultSellPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDefaultSellPrice_MouseDown);
            // 
            // labDefaultBuyCount
            // 
            this.labDefaultBuyCount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labDefaultBuyCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labDefaultBuyCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.labDefaultBuyCount.ForeColor = System.Drawing.Color.Black;
            this.labDefaultBuyCount.Location = new System.Drawing.Point(0, 20);
            this.labDefaultBuyCount.Name = "labDefaultBuyCount";
            this.labDefaultBuyCount.Size = new System.Drawing.Size(160, 20);
            this.labDefaultBuyCount.TabIndex = 1;
            this.labDefaultBuyCount.Text = "默认买入数量";
            this.labDefaultBuyCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDefaultBuyCount.Visible = false;
            this.labDefaultBuyCount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDefaultBuyCount_MouseDown);
            // 
            // labDefaultBuyPrice
            // 
            this.labDefaultBuyPrice.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labDefaultBuyPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labDefaultBuyPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.labDefaultBuyPrice.ForeColor = System.Drawing.Color.Black;
            this.labDefaultBuyPrice.Location = new System.Drawing.Point(0, 0);
            this.labDefaultBuyPrice.Name = "labDefaultBuyPrice";
            this.labDefaultBuyPrice.Size = new System.Drawing.Size(160, 20);
            this.labDefaultBuyPrice.TabIndex = 0;
            this.labDefaultBuyPrice.Text = "默认买入价格";
            this.labDefaultBuyPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDefaultBuyPrice.Visible = false;
            this.labDefaultBuyPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDefaultBuyPrice_MouseDown);
            // 
            // txtSingleCap
            // 
            this.txtSingleCap.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSingleCap.Location = new System.Drawing.Point(0, 80);
            this.txtSingleCap.Name = "txtSingleCap";
            this.txtSingleCap.Size = new System.Drawing.Size(219, 21);
            this.txtSingleCap.TabIndex = 4;
            this.txtSingleCap.Enter += new System.EventHandler(this.txtSingleCap_Enter);
            this.txtSingleCap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSingleCap_MouseDown);
            // 
            // cobDefaultSellCount
            // 
            this.cobDefaultSellCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobDefaultSellCount.FormattingEnabled = true;
            this.cobDefaultSellCount.Location = new System.Drawing.Point(0, 60);
            this.cobDefaultSellCount.Name = "cobDefaultSellCount";
            this.cobDefaultSellCount.Size = new System.Drawing.Size(219, 20);
            this.cobDefaultSellCount.TabIndex = 3;
            this.cobDefaultSellCount.Visible = false;
            this.cobDefaultSellCount.Enter += new System.EventHandler(this.cobDefaultSellCount_Enter);
            // 
            // cobDefaultSellPrice
            // 
            this.cobDefaultSellPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobDefaultSellPrice.FormattingEnabled = true;
            this.cobDefaultSellPrice.Location = new System.Drawing.Point(0, 40);
            this.cobDefaultSellPrice.Name = "cobDefaultSellPrice";
            this.cobDefaultSellPrice.Size = new System.Drawing.Size(219, 20);
            this.cobDefaultSellPrice.TabIndex = 2;
            this.cobDefaultSellPrice.Visible = false;
            this.cobDefaultSellPrice.Enter += new System.EventHandler(this.cobDefaultSellPrice_Enter);
            // 
            // cobDefaultBuyCount
            // 
            this.cobDefaultBuyCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobDefaultBuyCount.FormattingEnabled = true;
            this.cobDefaultBuyCount.Location = new System.Drawing.Point(0, 20);
            this.cobDefaultBuyCount.Name = "cobDefaultBuyCount";
            this.cobDefaultBuyCount.Size = new System.Drawing.Size(219, 20);
            this.cobDefaultBuyCount.TabIndex = 1;
            this.cobDefaultBuyCount.Visible = false;
            this.cobDefaultBuyCount.Enter += new System.EventHandler(this.cobDefaultBuyCount_Enter);
            // 
            // cobDefaultBuyPrice
            // 
            this.cobDefaultBuyPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobDefaultBuyPrice.FormattingEnabled = true;
            this.cobDefaultBuyPrice.Location = new System.Drawing.Point(0, 0);
            this.cobDefaultBuyPrice.Name = "cobDefaultBuyPrice";
            this.cobDefaultBuyPrice.Size = new System.Drawing.Size(219, 20);
            this.cobDefaultBuyPrice.TabIndex = 0;
            this.cobDefaultBuyPrice.Visible = false;
            this.cobDefaultBuyPrice.Enter += new System.EventHandler(this.cobDefaultBuyPrice_Enter);
            // 
            // tabPageVisable
            // 
            this.tabPageVisable.Controls.Add(this.splitContainer3);
            this.tabPageVisable.ForeColor = System.Drawing.Color.Black;
            this.tabPageVisable.Location = new System.Drawing.Point(4, 26);
            this.tabPageVisable.Name = "tabPageVisable";
            this.tabPageVisable.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVisable.Size = new System.Drawing.Size(389, 290);
            this.tabPageVisable.TabIndex = 2;
            this.tabPageVisable.Text = "界面设置";
            this.tabPageVisable.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.labWrongCount);
            this.splitContainer3.Panel1.Controls.Add(this.labNoOperate);
            this.splitContainer3.Panel1.Controls.Add(this.labSelFormAutoRrefren);
            this.splitContainer3.Panel1.Controls.Add(this.labUserTagShow);
            this.splitContainer3.Panel1.Controls.Add(this.labDoubleSwith);
            this.splitContainer3.Panel1.Controls.Add(this.labHeadForm);
            this.splitContainer3.Panel1.Controls.Add(this.labLogDefaultPag);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.txtWrongCount);
            this.splitContainer3.Panel2.Controls.Add(this.txtNoOperate);
            this.splitContainer3.Panel2.Controls.Add(this.txtSelFormAutoRrefren);
            this.splitContainer3.Panel2.Controls.Add(this.cobUserTagShow);
            this.splitContainer3.Panel2.Controls.Add(this.cobDoubleSwith);
            this.splitContainer3.Panel2.Controls.Add(this.cobHeadForm);
            this.splitContainer3.Panel2.Controls.Add(this.coblabLogDefaultPag);
            this.splitContainer3.Size = new System.Drawing.Size(383, 284);
            this.splitContainer3.SplitterDistance = 189;
            this.splitContainer3.TabIndex = 0;
            // 
            // labWrongCount
            // 
            this.labWrongCount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labWrongCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labWrongCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.labWrongCount.ForeColor = System.Drawing.Color.Black;
            this.labWrongCount.Location = new System.Drawing.Point(0, 120);
            this.labWrongCount.Name = "labWrongCount";
            this.labWrongCount.Size = new System.Drawing.Size(189, 20);
            this.labWrongCount.TabIndex = 6;
            this.labWrongCount.Text = "解锁密码连续几次错误程序退出";
            this.labWrongCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labWrongCount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labWrongCount_MouseDown);
            // 
            // labNoOperate
            // 
            this.labNoOperate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labNoOperate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labNoOperate.Dock = System.Windows.Forms.DockStyle.Top;
            this.labNoOperate.ForeColor = System.Drawing.Color.Black;
            this.labNoOperate.Location = new System.Drawing.Point(0, 100);
            this.labNoOperate.Name = "labNoOperate";
            this.labNoOperate.Size = new System.Drawing.Size(189, 20);
            this.labNoOperate.TabIndex = 5;
            this.labNoOperate.Text = "界面不操作超时时间（分）";
            this.labNoOperate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labNoOperate.Enter += new System.EventHandler(this.labNoOperate_Enter);
            this.labNoOperate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labNoOperate_MouseDown);
            // 
            // labSelFormAutoRrefren
            // 
            this.labSelFormAutoRrefren.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labSelFormAutoRrefren.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labSelFormAutoRrefren.Dock = System.Windows.Forms.DockStyle.Top;
            this.labSelFormAutoRrefren.ForeColor = System.Drawing.Color.Black;
            this.labSelFormAutoRrefren.Location = new System.Drawing.Point(0, 80);
            this.labSelFormAutoRrefren.Name = "labSelFormAutoRrefren";
            this.labSelFormAutoRrefren.Size = new System.Drawing.Size(189, 20);
            this.labSelFormAutoRrefren.TabIndex = 4;
            this.labSelFormAutoRrefren.Text = "查询界面自动刷新时间（秒）";
            this.labSelFormAutoRrefren.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labSelFormAutoRrefren.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labSelFormAutoRrefren_MouseDown);
            // 
            // labUserTagShow
            // 
            this.labUserTagShow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labUserTagShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labUserTagShow.Dock = System.Windows.Forms.DockStyle.Top;
            this.labUserTagShow.ForeColor = System.Drawing.Color.Black;
            this.labUserTagShow.Location = new System.Drawing.Point(0, 60);
            this.labUserTagShow.Name = "labUserTagShow";
            this.labUserTagShow.Size = new System.Drawing.Size(189, 20);
            this.labUserTagShow.TabIndex = 3;
            this.labUserTagShow.Text = "精简模式总是显示用户标签";
            this.labUserTagShow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labUserTagShow.Visible = false;
            this.labUserTagShow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labUserTagShow_MouseDown);
            // 
            // labDoubleSwith
            // 
            this.labDoubleSwith.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labDoubleSwith.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labDoubleSwith.Dock = System.Windows.Forms.DockStyle.Top;
            this.labDoubleSwith.ForeColor = System.Drawing.Color.Black;
            this.labDoubleSwith.Location = new System.Drawing.Point(0, 40);
            this.labDoubleSwith.Name = "labDoubleSwith";
            this.labDoubleSwith.Size = new System.Drawing.Size(189, 20);
            this.labDoubleSwith.TabIndex = 2;
            this.labDoubleSwith.Text = "买入双击切换到卖出";
            this.labDoubleSwith.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDoubleSwith.Visible = false;
            this.labDoubleSwith.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDoubleSwith_MouseDown);
            // 
            // labHeadForm
            // 
            this.labHeadForm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labHeadForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labHeadForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.labHeadForm.ForeColor = System.Drawing.Color.Black;
            this.labHeadForm.Location = new System.Drawing.Point(0, 20);
            this.labHeadForm.Name = "labHeadForm";
            this.labHeadForm.Size = new System.Drawing.Size(189, 20);
            this.labHeadForm.TabIndex = 1;
            this.labHeadForm.Text = "下单窗口总在最前面";
            this.labHeadForm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labHeadForm.Visible = false;
            this.labHeadForm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labHeadForm_MouseDown);
            // 
            // labLogDefaultPag
            // 
            this.labLogDefaultPag.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labLogDefaultPag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labLogDefaultPag.Dock = System.Windows.Forms.DockStyle.Top;
            this.labLogDefaultPag.ForeColor = System.Drawing.Color.Black;
            this.labLogDefaultPag.Location = new System.Drawing.Point(0, 0);
            this.labLogDefaultPag.Name = "labLogDefaultPag";
            this.labLogDefaultPag.Size = new System.Drawing.Size(189, 20);
            this.labLogDefaultPag.TabIndex = 0;
            this.labLogDefaultPag.Text = "登录后默认页面";
            this.labLogDefaultPag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labLogDefaultPag.Visible = false;
            this.labLogDefaultPag.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labLogDefaultPag_MouseDown);
            // 
            // txtWrongCount
            // 
            this.txtWrongCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWrongCount.Location = new System.Drawing.Point(0, 122);
            this.txtWrongCount.Name = "txtWrongCount";
            this.txtWrongCount.Size = new System.Drawing.Size(190, 21);
            this.txtWrongCount.TabIndex = 6;
            this.txtWrongCount.Enter += new System.EventHandler(this.txtWrongCount_Enter);
            // 
            // txtNoOperate
            // 
            this.txtNoOperate.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtNoOperate.Location = new System.Drawing.Point(0, 101);
            this.txtNoOperate.Name = "txtNoOperate";
            this.txtNoOperate.Size = new System.Drawing.Size(190, 21);
            this.txtNoOperate.TabIndex = 5;
            this.txtNoOperate.Enter += new System.EventHandler(this.txtNoOperate_Enter);
            this.txtNoOperate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtNoOperate_MouseDown);
            // 
            // txtSelFormAutoRrefren
            // 
            this.txtSelFormAutoRrefren.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSelFormAutoRrefren.Location = new System.Drawing.Point(0, 80);
            this.txtSelFormAutoRrefren.Name = "txtSelFormAutoRrefren";
            this.txtSelFormAutoRrefren.Size = new System.Drawing.Size(190, 21);
            this.txtSelFormAutoRrefren.TabIndex = 4;
            this.txtSelFormAutoRrefren.Enter += new System.EventHandler(this.txtSelFormAutoRrefren_Enter);
            this.txtSelFormAutoRrefren.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtSelFormAutoRrefren_MouseDown);
            // 
            // cobUserTagShow
            // 
            this.cobUserTagShow.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobUserTagShow.FormattingEnabled = true;
            this.cobUserTagShow.Location = new System.Drawing.Point(0, 60);
            this.cobUserTagShow.Name = "cobUserTagShow";
            this.cobUserTagShow.Size = new System.Drawing.Size(190, 20);
            this.cobUserTagShow.TabIndex = 3;
            this.cobUserTagShow.Visible = false;
            this.cobUserTagShow.Enter += new System.EventHandler(this.cobUserTagShow_Enter);
            // 
            // cobDoubleSwith
            // 
            this.cobDoubleSwith.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobDoubleSwith.FormattingEnabled = true;
            this.cobDoubleSwith.Location = new System.Drawing.Point(0, 40);
            this.cobDoubleSwith.Name = "cobDoubleSwith";
            this.cobDoubleSwith.Size = new System.Drawing.Size(190, 20);
            this.cobDoubleSwith.TabIndex = 2;
            this.cobDoubleSwith.Visible = false;
            this.cobDoubleSwith.Enter += new System.EventHandler(this.cobDoubleSwith_Enter);
            // 
            // cobHeadForm
            // 
            this.cobHeadForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobHeadForm.FormattingEnabled = true;
            this.cobHeadForm.Location = new System.Drawing.Point(0, 20);
            this.cobHeadForm.Name = "cobHeadForm";
            this.cobHeadForm.Size = new System.Drawing.Size(190, 20);
            this.cobHeadForm.TabIndex = 1;
            this.cobHeadForm.Visible = false;
            this.cobHeadForm.Enter += new System.EventHandler(this.cobHeadForm_Enter);
            // 
            // coblabLogDefaultPag
            // 
            this.coblabLogDefaultPag.Dock = System.Windows.Forms.DockStyle.Top;
            this.coblabLogDefaultPag.FormattingEnabled = true;
            this.coblabLogDefaultPag.Location = new System.Drawing.Point(0, 0);
            this.coblabLogDefaultPag.Name = "coblabLogDefaultPag";
            this.coblabLogDefaultPag.Size = new System.Drawing.Size(190, 20);
            this.coblabLogDefaultPag.TabIndex = 0;
            this.coblabLogDefaultPag.Visible = false;
            this.coblabLogDefaultPag.Enter += new System.EventHandler(this.coblabLogDefaultPag_Enter);
            // 
            // tabPageQuick
            // 
            this.tabPageQuick.Controls.Add(this.splitContainer4);
            this.tabPageQuick.ForeColor = System.Drawing.Color.Black;
            this.tabPageQuick.Location = new System.Drawing.Point(4, 26);
            this.tabPageQuick.Name = "tabPageQuick";
            this.tabPageQuick.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageQuick.Size = new System.Drawing.Size(389, 290);
            this.tabPageQuick.TabIndex = 3;
            this.tabPageQuick.Text = "快速交易";
            this.tabPageQuick.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(3, 3);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.labSetFocus);
            this.splitContainer4.Panel1.Controls.Add(this.labTabClearYN);
            this.splitContainer4.Panel1.Controls.Add(this.labDelegateSucessConfirmYN);
            this.splitContainer4.Panel1.Controls.Add(this.labDelegateConfirmYN);
            this.splitContainer4.Panel1.Controls.Add(this.labRevorkeConfirmYN);
            this.splitContainer4.Panel1.Controls.Add(this.labPriceChangeYN);
            this.splitContainer4.Panel1.Controls.Add(this.labTradeReturn);
            this.splitContainer4.Panel1.Controls.Add(this.labPopStay);
            this.splitContainer4.Panel1.Controls.Add(this.labBSFormSet);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.cobSetFocus);
            this.splitContainer4.Panel2.Controls.Add(this.cobTabClearYN);
            this.splitContainer4.Panel2.Controls.Add(this.cobDelegateSucessConfirmYN);
            this.splitContainer4.Panel2.Controls.Add(this.cobDelegateConfirmYN);
            this.splitContainer4.Panel2.Controls.Add(this.cobRevorkeConfirmYN);
            this.splitContainer4.Panel2.Controls.Add(this.cobPriceChangeYN);
            this.splitContainer4.Panel2.Controls.Add(this.cobTradeReturn);
            this.splitContainer4.Panel2.Controls.Add(this.txtPopStay);
            this.splitContainer4.Panel2.Controls.Add(this.cobBSFormSet);
            this.splitContainer4.Size = new System.Drawing.Size(383, 284);
            this.splitContainer4.SplitterDistance = 189;
            this.splitContainer4.TabIndex = 0;
            // 
            // labSetFocus
            // 
            this.labSetFocus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labSetFocus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labSetFocus.Dock = System.Windows.Forms.DockStyle.Top;
            this.labSetFocus.ForeColor = System.Drawing.Color.Black;
            this.labSetFocus.Location = new System.Drawing.Point(0, 160);
            this.labSetFocus.Name = "labSetFocus";
            this.labSetFocus.Size = new System.Drawing.Size(189, 20);
            this.labSetFocus.TabIndex = 8;
            this.labSetFocus.Text = "下单后界面设置";
            this.labSetFocus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labSetFocus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labSetFocus_MouseDown);
            // 
            // labTabClearYN
            // 
            this.labTabClearYN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labTabClearYN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labTabClearYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.labTabClearYN.ForeColor = System.Drawing.Color.Black;
            this.labTabClearYN.Location = new System.Drawing.Point(0, 140);
            this.labTabClearYN.Name = "labTabClearYN";
            this.labTabClearYN.Size = new System.Drawing.Size(189, 20);
            this.labTabClearYN.TabIndex = 7;
            this.labTabClearYN.Text = "切换页面是否清空代码";
            this.labTabClearYN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labTabClearYN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labTabClearYN_MouseDown);
            // 
            // labDelegateSucessConfirmYN
            // 
            this.labDelegateSucessConfirmYN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labDelegateSucessConfirmYN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labDelegateSucessConfirmYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.labDelegateSucessConfirmYN.ForeColor = System.Drawing.Color.Black;
            this.labDelegateSucessConfirmYN.Location = new System.Drawing.Point(0, 120);
            this.labDelegateSucessConfirmYN.Name = "labDelegateSucessConfirmYN";
            this.labDelegateSucessConfirmYN.Size = new System.Drawing.Size(189, 20);
            this.labDelegateSucessConfirmYN.TabIndex = 6;
            this.labDelegateSucessConfirmYN.Text = "挂单成功后是否弹出提示对话框";
            this.labDelegateSucessConfirmYN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDelegateSucessConfirmYN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDelegateSucessConfirmYN_MouseDown);
            // 
            // labDelegateConfirmYN
            // 
            this.labDelegateConfirmYN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labDelegateConfirmYN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labDelegateConfirmYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.labDelegateConfirmYN.ForeColor = System.Drawing.Color.Black;
            this.labDelegateConfirmYN.Location = new System.Drawing.Point(0, 100);
            this.labDelegateConfirmYN.Name = "labDelegateConfirmYN";
            this.labDelegateConfirmYN.Size = new System.Drawing.Size(189, 20);
            this.labDelegateConfirmYN.TabIndex = 5;
            this.labDelegateConfirmYN.Text = "挂单前是否需要确认";
            this.labDelegateConfirmYN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDelegateConfirmYN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labDelegateConfirmYN_MouseDown);
            // 
            // labRevorkeConfirmYN
            // 
            this.labRevorkeConfirmYN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRevorkeConfirmYN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labRevorkeConfirmYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.labRevorkeConfirmYN.ForeColor = System.Drawing.Color.Black;
            this.labRevorkeConfirmYN.Location = new System.Drawing.Point(0, 80);
            this.labRevorkeConfirmYN.Name = "labRevorkeConfirmYN";
            this.labRevorkeConfirmYN.Size = new System.Drawing.Size(189, 20);
            this.labRevorkeConfirmYN.TabIndex = 4;
            this.labRevorkeConfirmYN.Text = "撤单前是否需要确认";
            this.labRevorkeConfirmYN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labRevorkeConfirmYN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labRevorkeConfirmYN_MouseDown);
            // 
            // labPriceChangeYN
            // 
            this.labPriceChangeYN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labPriceChangeYN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labPriceChangeYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.labPriceChangeYN.ForeColor = System.Drawing.Color.Black;
            this.labPriceChangeYN.Location = new System.Drawing.Point(0, 60);
            this.labPriceChangeYN.Name = "labPriceChangeYN";
            this.labPriceChangeYN.Size = new System.Drawing.Size(189, 20);
            this.labPriceChangeYN.TabIndex = 3;
            this.labPriceChangeYN.Text = "挂单价格是否跟随买卖盘变化";
            this.labPriceChangeYN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labPriceChangeYN.Visible = false;
            this.labPriceChangeYN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labPriceChangeYN_MouseDown);
            // 
            // labTradeReturn
            // 
            this.labTradeReturn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labTradeReturn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labTradeReturn.Dock = System.Windows.Forms.DockStyle.Top;
            this.labTradeReturn.ForeColor = System.Drawing.Color.Black;
            this.labTradeReturn.Location = new System.Drawing.Point(0, 40);
            this.labTradeReturn.Name = "labTradeReturn";
            this.labTradeReturn.Size = new System.Drawing.Size(189, 20);
            this.labTradeReturn.TabIndex = 2;
            this.labTradeReturn.Text = "是否弹出成交回报提示窗口";
            this.labTradeReturn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labTradeReturn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labTradeReturn_MouseDown);
            // 
            // labPopStay
            // 
            this.labPopStay.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labPopStay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labPopStay.Dock = System.Windows.Forms.DockStyle.Top;
            this.labPopStay.ForeColor = System.Drawing.Color.Black;
            this.labPopStay.Location = new System.Drawing.Point(0, 20);
            this.labPopStay.Name = "labPopStay";
            this.labPopStay.Size = new System.Drawing.Size(189, 20);
            this.labPopStay.TabIndex = 1;
            this.labPopStay.Text = "自动弹出窗口停留时间（秒）";
            this.labPopStay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labPopStay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labPopStay_MouseDown);
            // 
            // labBSFormSet
            // 
            this.labBSFormSet.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labBSFormSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labBSFormSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.labBSFormSet.ForeColor = System.Drawing.Color.Black;
            this.labBSFormSet.Location = new System.Drawing.Point(0, 0);
            this.labBSFormSet.Name = "labBSFormSet";
            this.labBSFormSet.Size = new System.Drawing.Size(189, 20);
            this.labBSFormSet.TabIndex = 0;
            this.labBSFormSet.Text = "买卖后界面设置";
            this.labBSFormSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labBSFormSet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labBSFormSet_MouseDown);
            // 
            // cobSetFocus
            // 
            this.cobSetFocus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobSetFocus.FormattingEnabled = true;
            this.cobSetFocus.Location = new System.Drawing.Point(0, 161);
            this.cobSetFocus.Name = "cobSetFocus";
            this.cobSetFocus.Size = new System.Drawing.Size(190, 20);
            this.cobSetFocus.TabIndex = 8;
            this.cobSetFocus.Enter += new System.EventHandler(this.cobSetFocus_Enter);
            // 
            // cobTabClearYN
            // 
            this.cobTabClearYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobTabClearYN.FormattingEnabled = true;
            this.cobTabClearYN.Location = new System.Drawing.Point(0, 141);
            this.cobTabClearYN.Name = "cobTabClearYN";
            this.cobTabClearYN.Size = new System.Drawing.Size(190, 20);
            this.cobTabClearYN.TabIndex = 7;
            this.cobTabClearYN.Enter += new System.EventHandler(this.cobTabClearYN_Enter);
            // 
            // cobDelegateSucessConfirmYN
            // 
            this.cobDelegateSucessConfirmYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobDelegateSucessConfirmYN.FormattingEnabled = true;
            this.cobDelegateSucessConfirmYN.Location = new System.Drawing.Point(0, 121);
            this.cobDelegateSucessConfirmYN.Name = "cobDelegateSucessConfirmYN";
            this.cobDelegateSucessConfirmYN.Size = new System.Drawing.Size(190, 20);
            this.cobDelegateSucessConfirmYN.TabIndex = 6;
            this.cobDelegateSucessConfirmYN.Enter += new System.EventHandler(this.cobDelegateSucessConfirmYN_Enter);
            // 
            // cobDelegateConfirmYN
            // 
            this.cobDelegateConfirmYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobDelegateConfirmYN.FormattingEnabled = true;
            this.cobDelegateConfirmYN.Location = new System.Drawing.Point(0, 101);
            this.cobDelegateConfirmYN.Name = "cobDelegateConfirmYN";
            this.cobDelegateConfirmYN.Size = new System.Drawing.Size(190, 20);
            this.cobDelegateConfirmYN.TabIndex = 5;
            this.cobDelegateConfirmYN.Enter += new System.EventHandler(this.cobDelegateConfirmYN_Enter);
            // 
            // cobRevorkeConfirmYN
            // 
            this.cobRevorkeConfirmYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobRevorkeConfirmYN.FormattingEnabled = true;
            this.cobRevorkeConfirmYN.Location = new System.Drawing.Point(0, 81);
            this.cobRevorkeConfirmYN.Name = "cobRevorkeConfirmYN";
            this.cobRevorkeConfirmYN.Size = new System.Drawing.Size(190, 20);
            this.cobRevorkeConfirmYN.TabIndex = 4;
            this.cobRevorkeConfirmYN.Enter += new System.EventHandler(this.cobRevorkeConfirmYN_Enter);
            // 
            // cobPriceChangeYN
            // 
            this.cobPriceChangeYN.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobPriceChangeYN.FormattingEnabled = true;
            this.cobPriceChangeYN.Location = new System.Drawing.Point(0, 61);
            this.cobPriceChangeYN.Name = "cobPriceChangeYN";
            this.cobPriceChangeYN.Size = new System.Drawing.Size(190, 20);
            this.cobPriceChangeYN.TabIndex = 3;
            this.cobPriceChangeYN.Visible = false;
            this.cobPriceChangeYN.Enter += new System.EventHandler(this.cobPriceChangeYN_Enter);
            // 
            // cobTradeReturn
            // 
            this.cobTradeReturn.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobTradeReturn.FormattingEnabled = true;
            this.cobTradeReturn.Location = new System.Drawing.Point(0, 41);
            this.cobTradeReturn.Name = "cobTradeReturn";
            this.cobTradeReturn.Size = new System.Drawing.Size(190, 20);
            this.cobTradeReturn.TabIndex = 2;
            this.cobTradeReturn.Enter += new System.EventHandler(this.cobTradeReturn_Enter);
            // 
            // txtPopStay
            // 
            this.txtPopStay.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPopStay.Location = new System.Drawing.Point(0, 20);
            this.txtPopStay.Name = "txtPopStay";
            this.txtPopStay.Size = new System.Drawing.Size(190, 21);
            this.txtPopStay.TabIndex = 1;
            this.txtPopStay.Enter += new System.EventHandler(this.txtPopStay_Enter);
            this.txtPopStay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtPopStay_MouseDown);
            // 
            // cobBSFormSet
            // 
            this.cobBSFormSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.cobBSFormSet.FormattingEnabled = true;
            this.cobBSFormSet.Location = new System.Drawing.Point(0, 0);
            this.cobBSFormSet.Name = "cobBSFormSet";
            this.cobBSFormSet.Size = new System.Drawing.Size(190, 20);
            this.cobBSFormSet.TabIndex = 0;
            this.cobBSFormSet.Enter += new System.EventHandler(this.cobBSFormSet_Enter);
            // 
            // tabPageSetComm
            // 
            this.tabPageSetComm.Controls.Add(this.panel1);
            this.tabPageSetComm.ForeColor = System.Drawing.Color.Black;
            this.tabPageSetComm.Location = new System.Drawing.Point(4, 26);
            this.tabPageSetComm.Name = "tabPageSetComm";
            this.tabPageSetComm.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSetComm.Size = new System.Drawing.Size(389, 290);
            this.tabPageSetComm.TabIndex = 4;
            this.tabPageSetComm.Text = "自定义设置";
            this.tabPageSetComm.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.lbMyCommList);
            this.panel1.Controls.Add(this.listMyCommodity);
            this.panel1.Controls.Add(this.lbCommList);
            this.panel1.Controls.Add(this.listCommodity);
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(377, 279);
            this.panel1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(151, 163);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "<<";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCancel_MouseDown);
            this.btnCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCancel_MouseUp);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(153, 89);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(73, 23);
            this.btnOk.TabIndex = 18;
            this.btnOk.Text = ">>";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnOk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOk_MouseDown);
            this.btnOk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOk_MouseUp);
            // 
            // lbMyCommList
            // 
            this.lbMyCommList.AutoSize = true;
            this.lbMyCommList.Location = new System.Drawing.Point(232, 11);
            this.lbMyCommList.Name = "lbMyCommList";
            this.lbMyCommList.Size = new System.Drawing.Size(101, 12);
            this.lbMyCommList.TabIndex = 15;
            this.lbMyCommList.Text = "自定义商品代码：";
            // 
            // listMyCommodity
            // 
            this.listMyCommodity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listMyCommodity.FormattingEnabled = true;
            this.listMyCommodity.ItemHeight = 12;
            this.listMyCommodity.Location = new System.Drawing.Point(234, 37);
            this.listMyCommodity.Name = "listMyCommodity";
            this.listMyCommodity.Size = new System.Drawing.Size(120, 218);
            this.listMyCommodity.TabIndex = 14;
            // 
            // lbCommList
            // 
            this.lbCommList.AutoSize = true;
            this.lbCommList.Location = new System.Drawing.Point(23, 11);
            this.lbCommList.Name = "lbCommList";
            this.lbCommList.Size = new System.Drawing.Size(89, 12);
            this.lbCommList.TabIndex = 13;
            this.lbCommList.Text = "商品代码列表：";
            // 
            // listCommodity
            // 
            this.listCommodity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listCommodity.FormattingEnabled = true;
            this.listCommodity.ItemHeight = 12;
            this.listCommodity.Location = new System.Drawing.Point(25, 37);
            this.listCommodity.Name = "listCommodity";
            this.listCommodity.Size = new System.Drawing.Size(120, 218);
            this.listCommodity.TabIndex = 12;
            // 
            // SystemSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlEx2);
            this.Name = "SystemSet";
            this.Size = new System.Drawing.Size(397, 320);
            this.Load += new System.EventHandler(this.SystemSet_Load);
            this.tabControlEx2.ResumeLayout(false);
            this.tabPageSystem.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabPageTrade.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.tabPageVisable.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.tabPageQuick.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            this.tabPageSetComm.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
