/*
 * Handles the trading form's keyboard and tab behaviour and sends orders. F2–F8 switch tabs, the
 * 1/2 keys and Enter/arrow keys drive the order-entry controls, and the tab-switch handler reloads
 * a page only when needed. The order button hands its work to the thread pool. State is shared
 * through form fields: buttonOrder_Click sets buttonClick so MainForm_KeyUp swallows the next
 * key-up, each page has a reload flag that the tab handler clears after loading, and IdleOnMoudel
 * forces a reload of the first five pages once it passes the configured limit. Helpers write three
 * XML schemas, show or hide the message overlay and wait for the window handle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ToolsLibrary.util;

using TradeInterface.Zenvovel.ISSUE.DataStructures;
using TradeInterface.Zenvovel.ISSUE.Object;
using TradeClientApp.Zenvovel.ISSUE.Library;

namespace TradeClientApp.Zenvovel.ISSUE
{
    /// <summary>
    /// 客户端显示界面(继承System.Windows.Forms.Form)
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region 写XML结构信息
        /// <summary>
        /// 写XML结构信息
        /// </summary>
        private void writeXsd()
        {
            // Writes the schema of each of the three XML-backed types in turn; nothing here
            // catches exceptions, so a failure in one call stops the calls after it.
            XmlCommodity.WriteXmlSchema();
            XmlTransactions.WriteXmlSchema();
            XmlPreDelegate.WriteXmlSchema();
        }
        #endregion

        #region 锁定操作区
        /// <summary>
        /// 是否锁定操作区

        /// </summary>
        /// <param name="enable">是否允许操作</param>
        private void EnableControls(bool enable, string messageInfo)
        {
            //解锁通知
            messageInfomation = messageInfo;

            // The text is kept both in the messageInfomation field and on the MessageInfo label.
            // BringToFront raises the label above the other controls, and the label is visible
            // only when enable is false. So EnableControls(false, text) shows the overlay and
            // EnableControls(true, text) hides it.
            MessageInfo.Text = messageInfo;
            MessageInfo.BringToFront();
            MessageInfo.Visible = !enable;
        }
        #endregion

        #region 提示信息

        private void FillInfoText(string infoMessage, Color color, bool display)
        {
            // When display is false the call changes nothing, and the info label keeps its
            // previous message and colour; otherwise the text is written with the fixed prefix.
            if (display == true)
            {
                info.ForeColor = color;
                info.Text = "信息提示：" + infoMessage;
            }
        }

        #endregion

        private void HandleCreated()
        {
            // Polls every 100 ms and returns only once the form's window handle exists, blocking
            // the calling thread until then; there is no timeout.
            while (!IsHandleCreated)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        #region 快捷键事件

        //快捷键
        private void MainForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // buttonClick is set by buttonOrder_Click. The first key-up after that is consumed
            // here and only resets the flag, so it neither switches tabs nor moves focus, and
            // displayInfo is left unchanged on this path.
            if (true == buttonClick)
            {
                buttonClick = false;
                return;
            }

            // F2 through F8 map in order to tab indices 0 through 6; setting SelectedIndex raises
            // tabMain_SelectedIndexChanged, which may reload that page.
            if (e.KeyCode == System.Windows.Forms.Keys.F2)
            {
                tabMain.SelectedIndex = 0;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F3)
            {
                tabMain.SelectedIndex = 1;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F4)
            {
                tabMain.SelectedIndex = 2;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F5)
            {
                tabMain.SelectedIndex = 3;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F6)
            {
                tabMain.SelectedIndex = 4;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F7)
            {
                tabMain.SelectedIndex = 5;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F8)
            {
                tabMain.SelectedIndex = 6;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.D1 || e.KeyCode == System.Windows.Forms.Keys.NumPad1)
            {
                // The 1 key, on the top row or the keypad, checks the first radio button of
                // whichever pair holds focus: radioB in the buy/sell pair, radioO in the
                // radioO/radioL pair, rbCloseT in the close-mode pair.
                if (radioB.Focused || radioS.Focused)
                {
                    radioB.Checked = true;
                }
                if (radioO.Focused || radioL.Focused)
                {
                    radioO.Checked = true;
                }
                if (rbCloseT.Focused || rbCloseH.Focused)
                {
                    rbCloseT.Checked = true;
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.D2 || e.KeyCode == System.Windows.Forms.Keys.NumPad2)
            {
                // The 2 key mirrors the 1 key and checks the second button of the focused pair.
                if (radioB.Focused || radioS.Focused)
                {
                    radioS.Checked = true;
                }
                if (radioO.Focused || radioL.Focused)
                {
                    radioL.Checked = true;
                }
                if (rbCloseT.Focused || rbCloseH.Focused)
                {
                    rbCloseH.Checked = true;
                }
            }
            else if (e.KeyValue == 13)//enter键
            {
                // Enter (key value 13) moves focus forward through the order fields: commodity,
                // buy/sell, price, quantity, order button, then back to commodity. A focused
                // buttonAddPre also returns to commodity.
                if (comboCommodity.Focused)
                {
                    radioB.Focus();
                }
                else if (radioB.Focused || radioS.Focused)
                {
                    numericPrice.Focus();
                }
                else if (numericPrice.Focused)
                {
                    numericQty.Focus();
                }
                else if (numericQty.Focused)
                {
                    buttonOrder.Focus();
                }
                else if (buttonOrder.Focused || buttonAddPre.Focused)
                {
                    comboCommodity.Focus();
                }
            }
            // Reached for every key-up not consumed by the buttonClick check, whether or not the
            // key matched a branch above.
            displayInfo = true;
        }

        //设置焦点
        private void SetFocus(Keys e)
        {
            //方向键右
            if (e == System.Windows.Forms.Keys.Right)
            {
                // Right and Left only move between the two buy/sell radios and between the order
                // and add buttons; from any other control they do nothing.
                if (radioB.Focused)
                {
                    radioS.Focus();
                }
                else if (buttonOrder.Focused)
                {
                    buttonAddPre.Focus();
                }
            }
            //方向键左
            else if (e == System.Windows.Forms.Keys.Left)
            {
                if (radioS.Focused)
                {
                    radioB.Focus();
                }
                else if (buttonAddPre.Focused)
                {
                    buttonOrder.Focus();
                }
            }
            //方向键上
            else if (e == System.Windows.Forms.Keys.Up)
            {
                // Up walks the Enter ring in reverse: commodity wraps to the order button, either
                // button goes to quantity, quantity to price, price to buy, and either buy/sell
                // radio to commodity.
                if (comboCommodity.Focused)
                {
                    buttonOrder.Focus();
                }
                else if (buttonOrder.Focused || buttonAddPre.Focused)
                {
                    numericQty.Focus();
                }
                else if (numericQty.Focused)
                {
                    numericPrice.Focus();
                }
                else if (numericPrice.Focused)
                {
                    radioB.Focus();
                }
                else if (radioB.Focused || radioS.Focused)
                {
                    comboCommodity.Focus();
                }
            }
            //方向键下
            else if (e == System.Windows.Forms.Keys.Down)
            {
                // Down follows exactly the Enter order, so from every field Down and Enter land on
                // the same control.
                if (comboCommodity.Focused)
                {
                    radioB.Focus();
                }
                else if (radioB.Focused || radioS.Focused)
                {
                    numericPrice.Focus();
                }
                else if (numericPrice.Focused)
                {
                    numericQty.Focus();
                }
                else if (numericQty.Focused)
                {
                    buttonOrder.Focus();
                }
                else if (buttonOrder.Focused || buttonAddPre.Focused)
                {
                    comboCommodity.Focus();
                }
            }
        }

        //防止标签的循环切换
        private void tabMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // While the form shows the wait cursor, every tab change is cancelled before it
            // happens, so tabMain_SelectedIndexChanged does not fire.
            if (this.Cursor == Cursors.WaitCursor)
            {
                e.Cancel = true;
            }
        }

        //切换标签
        private void tabMain_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                int selectedIndex = tabMain.SelectedIndex;
                switch (selectedIndex)
                {
                    case 0:
                        // Pages 0 to 4 reload when their flag is set or when IdleOnMoudel is above
                        // the MaxIdleOnMoudel setting, with 5 passed to Tools.StrToInt as the
                        // fallback. For example, with the setting at 5 and IdleOnMoudel at 6, page
                        // 0 reloads even though DelegateFlag is false. Each flag is cleared only
                        // after its load call returns.
                        if (DelegateFlag || IdleOnMoudel > Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5))
                        {
                            DelegateLoad();
                            DelegateFlag = false;
                        }
                        break;
                    case 1:
                        if (QueryOrderInfoFlag || IdleOnMoudel > Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5))
                        {
                            QueryOrderInfoLoad();
                            QueryOrderInfoFlag = false;
                        }
                        break;
                    case 2:
                        if (QueryTradeInfoFlag || IdleOnMoudel > Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5))
                        {
                            QueryTradeInfoLoad();
                            QueryTradeInfoFlag = false;
                        }
                        break;
                    case 3:
                        if (QueryHoldingInfoFlag || IdleOnMoudel > Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5))
                        {
                            QueryHoldingInfoLoad();
                            QueryHoldingInfoFlag = false;
                        }
                        break;
                    case 4:
                        if (QueryFundsInfoFlag || IdleOnMoudel > Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5))
                        {
                            QueryFundsInfoLoad();
                            QueryFundsInfoFlag = false;
                        }
                        break;
                    case 5:
                        // Pages 5 and 6 ignore the idle count and reload only when their own flag
                        // is set.
                        if (PreDelegateFlag)
                        {
                            PreDelegateLoad();
                            PreDelegateFlag = false;
                        }
                        break;
                    case 6:
                        if (InvestorFlag)
                        {
                            InvestorInfoLoad();
                            InvestorFlag = false;
                        }
                        break;
                }
                // The idle count restarts from zero after every switch, whether or not a page was
                // reloaded. If a load throws, execution jumps to the catch, skipping both this
                // reset and the flag clearing, so the page loads again on the next switch.
                IdleOnMoudel = 0;
            }
            catch (System.Exception ex)
            {
                // Exceptions are only logged, so the tab still changes even when its data failed
                // to load.
                WriteLog.WriteMsg("tabMain_SelectedIndexChanged异常：" + ex.Message);
            }
        }
        #endregion

        #region 委托功能

        #region  委托
        /// <summary>
        /// 委托
        /// </summary>
        private void buttonOrder_Click(object sender, System.EventArgs e)
        {
            // Price and quantity both need non-empty text before an order is sent. When both are
            // empty, the price error is the one reported.
            if (numericPrice.Text.Length > 0
                && numericQty.Text.Length > 0)
            {
                // The order buttons and the two toolbar buttons are disabled before the work item
                // is queued, so they cannot be clicked again until they are re-enabled.
                // buttonClick makes MainForm_KeyUp ignore the next key-up, such as the release of
                // a key that activated this button.
                buttonOrder.Enabled = false;
                buttonOrder6.Enabled = false;
                toolStripButtonOrder.Enabled = false;
                toolStripButtonBill.Enabled = false;
                buttonClick = true;
                // The commodity ID is resolved from the combo text here, on the UI thread, and
                // handed to ThreadO_CommodityInfo as its state argument.
                ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadO_CommodityInfo), GetCommodityID(comboCommodity.Text));
            }
            else if (numericPrice.Text.Length <= 0)
            {
                labelLargestTN.ForeColor = Global.ErrorColor;
                labelLargestTN.Text = "请输入正确的价格区间";
                numericPrice.Focus();
            }
            else
            {
                MessageBox.Show("请输入数量！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                numericQty.Focus();
            }
        }
        #endregion

        #endregion

    }
}
