/*
 * Handles shutdown, menu gating and layout for the main trading window. Closing runs through
 * CloseMainForm, which stops timers, disposes the child windows through DisposeMyForm and then
 * disposes the form itself. Context-menu items are enabled from the connection status kept in
 * _IdentityStatus, and are forced off while panelLock is visible. For Agency logins,
 * MemberMenuControl also hides some items. The trade tiles are placed in either PanelTradeCtrl or
 * panelTrade, chosen by isShowV. MoveTradeCtrl re-runs whenever the hosting panel resizes, and it
 * resizes the shared HQPanel2ScrollV bar to match.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;
using MELNOTOR.Log;
using ToolsLibrary.util;
using TradeClientApp.Zenvovel.OTC.Library;
using TradeClientApp.Zenvovel.OTC.ToolsBar;
using TradeControlLib.Zenvovel.OTC;
using TradeInterface.Zenvovel.OTC.DataVO;
using TradeInterface.Zenvovel.OTC;

namespace TradeClientApp.Zenvovel.OTC
{
    public partial class TMainForm : Form
    {
        /// <summary>
        /// Closes each child window that exists but keeps the references, so the same objects can
        /// still be reached afterwards; DisposeMyForm is the variant that also disposes and clears
        /// them.
        /// </summary>
        public void CloseMyForm()
        {
            if (Ordersform != null)
            {
                Ordersform.Close();
            }

            if (pWarehouseForm != null)
            {
                pWarehouseForm.Close();
            }

            if (userSet != null)
            {
                userSet.Close();
            }

            if (FromYJSZ!=null)
            {
                FromYJSZ.Close();
            }
            if (yujingmessage!=null)
            {
                yujingmessage.Close();
            }

            // Unlike the forms above, m_fAbout has no null check here, so it must still be set
            // when this runs. DisposeMyForm sets it to null, so calling this method after that
            // would throw. It is hidden, not closed: closing the never-shown box disposes it, and
            // the about menu could not show it again.
            m_fAbout.Hide();
        }
       
        /// <summary>
        /// Each child is closed, disposed and then set to null. After this runs, the null checks in
        /// CloseMyForm skip these windows, and nothing later touches the disposed objects through
        /// the fields.
        /// </summary>
        private void DisposeMyForm()
        {
            if (Ordersform != null)
            {
                Ordersform.Close();
                Ordersform.Dispose();
                Ordersform = null;
            }

            if (pWarehouseForm != null)
            {
                pWarehouseForm.Close();
                pWarehouseForm.Dispose();
                pWarehouseForm = null;
            }

            if (userSet != null)
            {
                userSet.Close();
                userSet.Dispose();
                userSet = null;
            }

            if (FromYJSZ!=null)
            {
                FromYJSZ.Close();
                FromYJSZ.Dispose();
                FromYJSZ = null;
            }

            if (m_fAbout != null)
            {
                m_fAbout.Close();
                m_fAbout.Dispose();
                m_fAbout = null;
            }

            if (yujingmessage != null)
            {
                yujingmessage.Close();
                yujingmessage.Dispose();
                yujingmessage = null;
            }
        }
        /// <summary>
        /// 关闭界面
        /// </summary>
        public void CloseMainForm()
        {
            // All shutdown steps share one try block. If any step throws, the remaining steps are
            // skipped and the exception is only logged. A second call finds timerLock already
            // null, so it throws at the first Stop and ends up here.
            try
            {
                /*设置关闭主窗体判断变量*/
                bCloseForm = true;
                /*停止锁屏定时器*/
                timerLock.Stop();
                // Each timer is stopped, then disposed, then its field is cleared, so a tick
                // cannot fire against the half-torn-down form.
                timerLock.Dispose();
                timerLock = null;
                /*停止获取行情定时器*/
                timerHQ.Stop();
                timerHQ.Dispose();
                Logger.wirte(MsgType.SHOW, "定时器停止， 窗体关闭");
                timerHQ = null;
                /*释放帮助提示栏*/
                helpProvider.Dispose();
                helpProvider = null;
                /*清空信号改变标志控制*/
                DictionarySemaphore.Clear();
                // bCloseForm was set at the start of this block, so TMainForm_VisibleChanged no
                // longer calls UpDataTabCtrl while the form is disposed below.
                Logger.wirte(MsgType.NORMAL, "DictionarySemaphore.Clear();结束");
                /*释放各窗口*/
                DisposeMyForm();
                // Child windows are released before this.Dispose(), while the owning form still
                // exists.
                Logger.wirte(MsgType.NORMAL, "DisposeMyForm;结束");

                //释放快捷键挂钩
                if (hook != null)
                {
                    hook.Stop();
                }
                Logger.wirte(MsgType.NORMAL, "hook.Stop();结束");
                //释放窗口资源
                Dispose();
                // IniData's shared instance is released only after the form itself is disposed, as
                // the last step of the block.
                Logger.wirte(MsgType.NORMAL, "this.Dispose();结束");
                IniData.DisposeInstance();
                Logger.wirte(MsgType.NORMAL, "radeClientApp.Library.IniData.DisposeInstance();结束");
            }
            catch(Exception e)
            {
                Logger.wirte(e);
            }
            // The calculator is handled in its own try, so it is attempted even if the main
            // shutdown block failed. If Kill throws for any reason, the exception is swallowed and
            // m_pCalc is cleared.
            try
            {
                /*退出计算器*/
                m_pCalc.Kill();
            }
            catch (Exception)
            {
                m_pCalc = null;
            }
        }
        /// <summary>
        /// 商品代码输入框内容更改事件
        /// </summary>
        /// <param name="sender">选项框</param>
        /// <param name="e">事件对象</param>
        private void cbCommodityInfo_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                // Refreshes only if F8Flag is set or IdleOnMoudel has reached the MaxIdleOnMoudel
                // value from Global.HTConfig (read through Tools.StrToInt with 5 passed as its
                // second argument). Otherwise a modal warning says the refresh rate is too high.
                if (F8Flag || IdleOnMoudel >= Tools.StrToInt((string)Library.Global.HTConfig["MaxIdleOnMoudel"], 5))
                {
                    // Even when the throttle check passes, the refresh happens only while tab
                    // index 6 is selected; on any other tab the selection change does nothing.
                    if (iSelecttab == 6)
                    {
                        UpDataTabCtrl();
                    }
                }
                else
                {
                    MessageForm messageFromTitle = new MessageForm("提示", "刷新频率过高请稍候重试！", 1, StatusBarType.Warn);
                    messageFromTitle.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// 预警F9 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NEWToolStripMenuItemYJF9_Click_1(Object sender, EventArgs e)
        {
            try
            {
                // A new TMainYJSZ is built on each click and stored in FromYJSZ, so CloseMyForm
                // and DisposeMyForm reach the most recent one.
                FromYJSZ = new TMainYJSZ(this);
                FromYJSZ.ShowDialog();
                // ShowDialog blocks until the dialog closes, so the F9 list is reloaded only after
                // the user has finished editing.
                DelegateLoadCIF9(); 
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        private void TMainForm_Resize(object sender, EventArgs e)
        {
            #region 锁定面板Location优化
            // Centres panelLock inside splitContainer1.Panel2 by halving both sizes with a right
            // shift. Example: a panel 800 wide and a lock panel 300 wide give x = 400 - 150 = 250.
            int iSelfWidth = panelLock.Width >> 1;
            int iSelfHeight = panelLock.Height >> 1;
            int iParentWidth = splitContainer1.Panel2.Width >> 1;
            int iParentHeight = splitContainer1.Panel2.Height >> 1;
            int x = iParentWidth - iSelfWidth;
            int y = iParentHeight - iSelfHeight;
            panelLock.SetBounds(x, y, panelLock.Width, panelLock.Height);
            #endregion
            #region 消息框按父窗体置中
            Size clientSize = ClientSize;
            int iParentWidth1 = clientSize.Width >> 1;
            int iParentHeight1 = clientSize.Height >> 1;
            int iSelfWidth1 = MessageInfo.Width >> 1;
            int iSelfHeight1 = MessageInfo.Height >> 1;
            // Unlike panelLock, MessageInfo is offset by this form's Bounds.Left/Top. Its position
            // is therefore in the same coordinates as the form's own bounds, not relative to the
            // client area.
            x = iParentWidth1 - iSelfWidth1 + Bounds.Left;
            y = iParentHeight1 - iSelfHeight1 + Bounds.Top;
            MessageInfo.SetBounds(x, y, MessageInfo.Width, MessageInfo.Height);
            #endregion
        }
        /// <summary>
        /// 状态栏尺寸变化事件
        /// </summary>
        /// <param name="sender">状态栏</param>
        /// <param name="e">事件对象</param>
        private void statusInfo_Resize(object sender, EventArgs e)
        {
            // Gives the info label whatever width the other status items leave, less 22. Example:
            // 1000 - 100 (user) - 80 (status) - 120 (time) - 60 (system) - 22 - 90 (environment) =
            // 528.
            info.Width = statusInfo.Width - user.Width - status.Width - time.Width - toolStripSystemStatus.Width - 22-toolStripStatusEnvironment.Width;
        }
        /// <summary>
        /// 鼠标左键双击修改F9
        /// </summary>
        /// <param name="sender">修改菜单</param>
        /// <param name="e">事件对象</param>
        private void MODToolStripMenuItemYJF9_Click(object sender, EventArgs e)
        {
           // The modify, delete and on/off menu items each forward straight to their F9 alert
           // routine (UPDateYJ, DelDataYJ, OnOffYJ) without further checks here.
           UPDateYJ();
        }

        /// <summary>
        /// 鼠标左键双击删除F9
        /// </summary>
        /// <param name="sender">删除菜单</param>
        /// <param name="e">事件对象</param>
        private void DELToolStripMenuItemYJF9_Click(object sender, EventArgs e)
        {
            DelDataYJ();
        }

        /// <summary>
        /// 启动关闭F9
        /// </summary>
        /// <param name="sender">停止菜单</param>
        /// <param name="e">事件对象</param>
        private void ONOFFToolStripMenuItemYJF9_Click(object sender, EventArgs e)
        { 
           OnOffYJ();
        }
        /// <summary>
        /// 点击解锁
        /// </summary>
        /// <param name="sender">密码输入框</param>
        /// <param name="e">事件对象</param>
        private void buttonUnLock_Click_1(object sender, EventArgs e)
        {
            // Compares with string.Equals, which is exact and case-sensitive. On success the box
            // is emptied and the prompt restored. On failure only the label changes, and the typed
            // text stays in the box.
            if (textBoxPwd.Text.Equals(Global.Password))
            {
                LockSet(true);
                textBoxPwd.Text = string.Empty;
                labelPwdInfo.Text = "请输入登录密码！";
            }
            else
            {
                labelPwdInfo.Text = "密码不正确！";
            }
        }

        /// <summary>
        /// 判断连接状态，是否允许操作
        /// </summary>
        /// <returns>否</returns>
        private bool identitystatus()
        {
            try
            {
                // Actions are refused while the lock panel is shown, before the connection status
                // is even checked.
                if (panelLock.Visible)
                {
                    return false;
                }
                // _IdentityStatus is created lazily on first use from dataProcess.IsAgency.
                // SetMenuDisenable does the same, so whichever runs first creates it.
                if (_IdentityStatus == null)
                    _IdentityStatus = new IdentityStatus(dataProcess.IsAgency);
                String strConnectStatus = string.Empty;
                // When the status check fails, the out message it returns becomes the text of a
                // modal error box owned by this form. The caller gets false, as it also does on
                // any exception.
                if (!_IdentityStatus.IdentityStatusToEnableMenu(connectStatus, out strConnectStatus))
                {
                    MessageForm MessageFormTitle = new MessageForm("错误", strConnectStatus, 1, StatusBarType.Error);
                    MessageFormTitle.Owner = this;
                    MessageFormTitle.ShowDialog();
                    MessageFormTitle.Dispose();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
                return false;
            }
            
        }

        public void TradeCtrlMenuEnabled()
        {

        }

        /// <summary>
        /// 委托IdentityStatusToEnableMenu(),判断是否可用菜单
        /// </summary>
        /// <returns>否</returns>
        private bool SetMenuDisenable(string menuname)
        {
            // Stays false if an exception is thrown before the status check returns, so a failure
            // leaves the caller with "disabled".
            bool bEnabled = false;
            try
            {
                if (_IdentityStatus == null)
                    _IdentityStatus = new IdentityStatus(dataProcess.IsAgency);

                //编辑项限制
                MemberMenuControl(menuname);

                //判断断线、初次连接状态
                String strConnectStatus = string.Empty;
                bEnabled = _IdentityStatus.IdentityStatusToEnableMenu(connectStatus, out strConnectStatus);

                // A visible lock panel overrides the connection result and disables every item in
                // the chosen menu.
                if (panelLock.Visible)
                {    
                    bEnabled = false;
                }
               

                // Only menu names matched here change any items. An unknown name changes nothing
                // but still returns the computed flag.
                switch (menuname)
                {
                    case "contextMenuStripHoldingDetail":
                        toolStripMenuItemSP.Enabled = bEnabled;
                        toolStripMenuItemXP.Enabled = bEnabled;
                        toolStripMenuItemStopLoss.Enabled = bEnabled;
                        toolStripMenuItemStopProfit.Enabled = bEnabled;
                        toolStripMenuItemRefresh.Enabled = bEnabled;
                        break;
                    case "contextMenuStripXJ":
                        toolStripMenuItemWithdrawOrder.Enabled = bEnabled;
                        toolStripMenuItemXJRefresh.Enabled = bEnabled;
                        break;
                    case "contextMenuStripHQ":
                        toolStripMenuItemSO.Enabled = bEnabled;
                        toolStripMenuItemSC.Enabled = bEnabled;
                        toolStripMenuItemXO.Enabled = bEnabled;
                        break;
                    case "contextMenuStripF6":
                        toolStripMenuItemF6SP.Enabled = bEnabled;
                        toolStripMenuItemF6Refresh.Enabled = bEnabled;
                        break;
                    case "contextMenuStripFirmInfo":
                        toolStripMenuItemFirmInfoRefresh.Enabled = bEnabled;
                        break;
                    case "TradeCtrl":
                        // For "TradeCtrl", every tile in m_MyTradeCtrl gets the same flag through
                        // its own contextMenuStripHQCtrlEnable.
                        foreach (KeyValuePair<string, TradeCtrl> item in m_MyTradeCtrl)
                        {
                            ((TradeCtrl)item.Value).contextMenuStripHQCtrlEnable(bEnabled);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            return bEnabled;
        }

        private void MemberMenuControl(string MenuName)
        {
            try
            {
                // Applies only when dataProcess.sIdentity is Identity.Agency. Items are only ever
                // set hidden here, never shown again, so they stay hidden for the life of the
                // menu.
                if (dataProcess.sIdentity == Identity.Agency)
                {
                    //编辑项限制
                    switch (MenuName)
                    {
                        case "contextMenuStripHoldingDetail":
                            // In the holding-detail menu, toolStripMenuItemSP and
                            // toolStripMenuItemRefresh stay visible; the other items and the
                            // separator are hidden.
                            toolStripMenuItemXP.Visible = false;
                            toolStripMenuItemStopLoss.Visible = false;
                            toolStripMenuItemStopProfit.Visible = false;
                            toolStripSeparator2.Visible = false;
                            break;
                        case "contextMenuStripHQ":
                            toolStripMenuItemXO.Visible = false;
                            toolStripSeparator5.Visible = false;
                            break;
                        case "contextMenuStripXJ":
                            toolStripMenuItemWithdrawOrder.Visible = false;
                            toolStripSeparator7.Visible = false;
                            break;
                        case "TradeCtrl":
                            foreach (KeyValuePair<string, TradeCtrl> item in m_MyTradeCtrl)
                            {
                                ((TradeCtrl)item.Value).contextMenuStripHQCtrlEnable();
                            }
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
       
       
        public void TradeCtrlShow(ShowStyle style)
        {
            // No-op when the requested style is already current. The relayout handlers catch and
            // log their own exceptions, so CurrentStyle is updated even if the relayout fails.
            if (style == CurrentStyle)
                return;
            if (style == ShowStyle.HightLight)
            {
                horizontalToolStripMenuItem_Click(null, null);
                CurrentStyle = style;
            }
            else
            {
                verticalToolStripMenuItem_Click(null, null);
                CurrentStyle = style;
            }
        }
        private void horizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // isShowV is set first because MoveTradeCtrl reads it to decide which panel the
                // shared scroll bar belongs to.
                isShowV = false;
                if (splitContainerAll.Panel2.Controls.Contains(HQPanel2ScrollV))
                {
                    splitContainerAll.Panel2.Controls.Remove(HQPanel2ScrollV);
                }
                // Collapses splitContainerAll's second panel and shows splitContainerHQ's, the
                // reverse of the vertical layout.
                splitContainerAll.Panel2Collapsed = true;
                splitContainerHQ.Panel2Collapsed = false;
                HQPanel2ScrollV.callBack = null;
                // The shared scroll bar is rebound to the handler for the panel that now hosts the
                // tiles.
                HQPanel2ScrollV.callBack = splitContainerHQ_Panel2_ScrollCallBack;
                foreach (KeyValuePair<string, TradeCtrl> item in m_MyTradeCtrl)
                {
                    // Setting Parent moves each tile out of panelTrade into PanelTradeCtrl before
                    // MoveTradeCtrl arranges them there.
                    item.Value.Parent = PanelTradeCtrl;
                }
                MoveTradeCtrl(PanelTradeCtrl);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void verticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                isShowV = true;
                splitContainerAll.Panel2Collapsed = false;
                splitContainerHQ.Panel2Collapsed = true;

                // panelTrade is sized from splitContainerAll.Panel2 right after that panel is
                // uncollapsed: 8 narrower than the panel, and reaching to 3 above the container's
                // bottom.
                panelTrade.Width = splitContainerAll.Panel2.Width - 8;
                panelTrade.Height = splitContainerAll.Height - panelTrade.Location.Y - 3;
                
                if (splitContainer1.Panel1.Controls.Contains(HQPanel2ScrollV))
                {
                    splitContainer1.Panel1.Controls.Remove(HQPanel2ScrollV);
                }
                HQPanel2ScrollV.callBack = null;
                HQPanel2ScrollV.callBack = splitContainerAll_Panel2_ScrollCallBack;

                int totalWidth = 0;
                foreach (KeyValuePair<string, TradeCtrl> item in m_MyTradeCtrl)
                {
                    item.Value.Parent = panelTrade;
                }
                // totalWidth always ends up equal to TradeCtrl_m_iWidth here, since it starts at 0
                // and is not changed by the loop.
                if (totalWidth != TradeCtrl_m_iWidth)
                {
                    totalWidth = TradeCtrl_m_iWidth;
                }
                // Leaves room for one tile column on the right. Example: form width 1400, tile
                // width 300, splitContainer8.Panel1 220 give 1400 - 300 - 220 - 80 = 800.
                splitContainerAll.SplitterDistance = this.Width - totalWidth - splitContainer8.Panel1.Width - 80;
                MoveTradeCtrl(panelTrade);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }


        public void TraderShow(ShowStyle style)
        {
            // Switches which of splitContainer7.Panel1 or splitContainer8.Panel1 is shown. The
            // non-highlight style also splits splitContainerHQ in half (a width of 900 gives 450).
            if (style == CurrentStyleTrader)
                return;
            if (style == ShowStyle.HightLight)
            {
                splitContainer7.Panel1Collapsed = false;
                splitContainer8.Panel1Collapsed = true;
                CurrentStyleTrader = style;
            }
            else
            {
                splitContainer7.Panel1Collapsed = true;
                splitContainer8.Panel1Collapsed =false;
                splitContainerHQ.SplitterDistance = splitContainerHQ.Width/2;
                CurrentStyleTrader = style;
            }
        }

        /// <summary>
        /// 提交时确认对话框
        /// </summary>
        /// <param name="message">订单信息</param>
        /// <returns>是/否</returns>
        internal bool SubmitConfirm(string message)
        {
            bool bres = false;
            try
            {
                // When the ShowDialog setting in IniData is off, the order is confirmed without
                // asking.
                if (IniData.GetInstance().ShowDialog)
                {
                    MessageForm MessageFormTitle = new MessageForm("订单信息", message, 0, StatusBarType.Tip);
                    MessageFormTitle.Owner = this;
                    MessageFormTitle.ShowDialog();
                    MessageFormTitle.Dispose();
                    // The answer is read from isOK after the modal form has closed. Any exception
                    // before this point leaves bres false, so the order is treated as not
                    // confirmed.
                    if (MessageFormTitle.isOK)
                    {
                        bres = true;
                    }
                    else
                    {
                        return bres;
                    }
                }
                else
                {
                    bres = true;
                    return bres;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);

            }
            return bres;
        }

        /// <summary>
        /// 资金与持仓信息刷新
        /// </summary>
        private void updataMember()
        {
            try
            {
                int temp = 0;
                // The selected tab index is copied under iSelecttablock and the lock is released
                // before the slower loads run.
                lock (iSelecttablock)
                {
                    temp = iSelecttab;
                }

                // Tab 0 reloads both F10 sets; tab 5 does the same and adds F7; tab 8 reloads only
                // the second F10 set. Any other tab reloads nothing.
                if (temp == 0)
                {
                    DelegateLoadCOF10();
                    DelegateLoadCOF10_2();

                    /*模拟用户打开F10信息按钮 */
                    F10Flag = false;
                }
                else if (temp == 5)
                {
                    DelegateLoadCOF10();
                    DelegateLoadCOF10_2();

                    /*模拟用户打开F10信息按钮 */
                    F10Flag = false;

                    DelegateLoadFIF7();
                    /*模拟用户打开F7信息按钮 */
                    F7Flag = false;
                }
                else if (temp == 8)
                {
                    DelegateLoadCOF10_2();

                    /*模拟用户打开F10信息按钮 */
                    F10Flag = false;
                }

            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void TMainForm_Shown(object sender, EventArgs e)
        {
            // The first VisibleChanged comes before Shown, so this flag keeps
            // TMainForm_VisibleChanged from refreshing during the initial display.
            isFormShown = true;
            
        }

        private void TMainForm_VisibleChanged(object sender, EventArgs e)
        {
            // Refreshes when the form becomes visible again after its first show, but not once
            // CloseMainForm has set bCloseForm.
            if (isFormShown && Visible && !bCloseForm)
            {
                UpDataTabCtrl();
            }
        }

        private void HQ_DataGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only a left double-click on a data row (RowIndex -1 is the header) in column 2
                // or 3 opens an order, and only if identitystatus allows it.
                if (e.ColumnIndex==2||e.ColumnIndex==3)
                {
                    if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
                    {
                        if (!identitystatus())
                        {
                            return;
                        }
                        // The clicked cell is stored in these fields first, so they hold this cell
                        // when toolStripMenuItemSO_Click runs.
                        _HQGridContextMenuRowIndex = e.RowIndex;
                        _HQGridContextMenuColumnIndex = e.ColumnIndex;
                        toolStripMenuItemSO_Click(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
           
        }

        /// <summary>
        /// 持仓详细比较
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHoldingDetailInfo_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {

        }

        /// <summary>
        /// 排序完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHoldingDetailInfo_Sorted(object sender, EventArgs e)
        {

        }

        private void HQ_DataGrid_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click clears the selection, so no row stays highlighted while the
                // context menu is open.
                HQ_DataGrid.ClearSelection();
            }
        }

        private void AgencyLogOff()
        {
            // The main form is shut down before AgencyLogOut is raised; the event is raised only
            // if a handler is attached.
            CloseMainForm();
            if (AgencyLogOut != null)
            {
                AgencyLogOut();
            }
        }

        private void tblogOut_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您确定要注销当前客户吗？", "电话下单注销", MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                AgencyLogOff();
            }
        }

        private void MoveTradeCtrl(Panel panel)
        {
            int count = 0;
            int Line = 0;

            int totalWidth = 0;
            // The panel is scrolled back to the top first, so the bounds computed below start from
            // the panel's top.
            panel.VerticalScroll.Value = 0;

            // Places visible children left to right in a grid. Each cell is TradeCtrl.m_iWidth by
            // m_iHeight, and the gap is 2*m_iTradeCtrl before each column and row. Non-TradeCtrl
            // children are placed too.
            foreach (Control temp in panel.Controls)
            {
                if (temp is TradeCtrl)
                {
                    TradeCtrl ctrl = (TradeCtrl)temp;
                    if (!ctrl.Visible)
                        continue;
                }
                Rectangle newbound = new Rectangle(m_iTradeCtrl * 2 * (count + 1) + TradeCtrl.m_iWidth * count, m_iTradeCtrl * 2 * (Line + 1) + Line * TradeCtrl.m_iHeight, TradeCtrl.m_iWidth, TradeCtrl.m_iHeight);


                // With a gap value of 3, a width of 200 and a panel 650 wide, columns start at x =
                // 6, 212 and 418. The fourth would end at 824, past 650, so it wraps to a new row
                // at x = 6, y = 112 (height 100).
                if (panel.Bounds.Width >= newbound.Right)
                {
                    count = count + 1;
                    temp.SetBounds(newbound.X, newbound.Y, newbound.Width, newbound.Height);
                }
                else
                {
                    // totalWidth counts the controls already placed, so a control that does not
                    // fit even as the first one starts at row 0 instead of opening an empty row.
                    if (totalWidth != 0 && count != 0)
                        Line = Line + 1;
                    count = 0;
                    temp.SetBounds(m_iTradeCtrl * 2 * (count + 1) + TradeCtrl.m_iWidth * count, m_iTradeCtrl * 2 * (Line + 1) + Line * TradeCtrl.m_iHeight, newbound.Width, newbound.Height);
                    count = count + 1;
                }
                totalWidth++;
                // Checked on every iteration, so the shared scroll bar is moved into the split
                // panel that matches the current layout as soon as the panel has any child.
                if (isShowV && !splitContainerAll.Panel2.Controls.Contains(HQPanel2ScrollV))
                {
                    AddHQPanel2ScrollV(splitContainerAll.Panel2);
                }
                else if (!isShowV && !splitContainerHQ.Panel2.Controls.Contains(HQPanel2ScrollV))
                {
                    AddHQPanel2ScrollV(splitContainerHQ.Panel2);
                }
            }
            if (isShowV)
            {
                HQPanel2ScrollV.Location = new Point(panelTrade.Location.X + panelTrade.Width - HQPanel2ScrollV.Width, panelTrade.Location.Y + 1);
                HQPanel2ScrollV.Height = panelTrade.Height;
            }
            else
            {
                HQPanel2ScrollV.Location = new Point(PanelTradeCtrl.Location.X + PanelTradeCtrl.Width - HQPanel2ScrollV.Width, PanelTradeCtrl.Location.Y + 1);
                HQPanel2ScrollV.Height = PanelTradeCtrl.Height;
            }


            // The content height covers every row used. With two rows (Line = 1), a height of 100
            // and a gap value of 3: 2 * (100 + 6) = 212, scrolled in steps of 10.
            HQPanel2Height = (Line + 1) * (TradeCtrl.m_iHeight + 2 * m_iTradeCtrl);
            HQPanel2HeightUnit = 10;

            HQPanel2ScrollV.SetPosition(HQPanel2Height, HQPanel2HeightUnit, HQPanel2ScrollV.Height, 1);
        }

        /// <summary>
        /// Both hosting panels re-run the tile layout on resize, so the number of tiles per row
        /// follows the width.
        /// </summary>
        private void splitContainerHQ_Panel2_Resize(object sender, EventArgs e)
        {
            MoveTradeCtrl(PanelTradeCtrl);
        }



        private void splitContainerAll_Panel2_Resize(object sender, EventArgs e)
        {
            MoveTradeCtrl(panelTrade);
        }

        private void TMainForm_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel2_SizeChanged(object sender, EventArgs e)
        {
        }

        private void ReLayoutControl()
        {
            #region 显示第二个panel
            // Shows splitContainer7's first panel, then lines up the F3, F4 and F8 filter rows.
            splitContainer7.Panel1Collapsed = false;
            #endregion
            ReLayoutF3();
            ReLayoutF4();
            ReLayoutF8();
            ChangeControlFont();
        }

        private void ChangeControlFont()
        {
        }

        private void ReLayoutF3()
        {
            int panelInterval = 4;
            int ctrlInterval = 8;
            int verticalInterval = 2;

            // Positions are chained left to right: label, 4 px, field, 8 px, next label.
            // cbCommodity and cbBuySell share a column, as do the two labels and two boxes after
            // them, giving two aligned rows.
            cbCommodity.Location = new Point(lbBuySell.Location.X + lbBuySell.Width + panelInterval, cbCommodity.Location.Y);
            cbBuySell.Location = new Point(lbBuySell.Location.X + lbBuySell.Width + panelInterval, cbBuySell.Location.Y);

            lbOrderInfoType.Location = new Point(cbCommodity.Location.X + cbCommodity.Width + ctrlInterval, lbOrderInfoType.Location.Y);
            lbSettleBasis.Location = new Point(cbCommodity.Location.X + cbCommodity.Width + ctrlInterval, lbSettleBasis.Location.Y);

            cbOrderInfoType.Location = new Point(lbOrderInfoType.Location.X + lbOrderInfoType.Width + panelInterval, cbOrderInfoType.Location.Y);
            cbSettleBasis.Location = new Point(lbOrderInfoType.Location.X + lbOrderInfoType.Width + panelInterval, cbSettleBasis.Location.Y);

            lbStatic.Location = new Point(cbOrderInfoType.Location.X + cbOrderInfoType.Width + ctrlInterval, lbStatic.Location.Y);
            cbStatic.Location = new Point(lbStatic.Location.X + lbStatic.Width + panelInterval, cbStatic.Location.Y);

            Selectbt.Location = new Point(cbStatic.Location.X + cbStatic.Width + ctrlInterval, Selectbt.Location.Y);
            btReset.Location = new Point(Selectbt.Location.X + Selectbt.Width + ctrlInterval, btReset.Location.Y);

            // Two field heights plus three 2 px gaps. A 21 px combo box gives 42 + 6 = 48.
            panel1.Height = cbCommodity.Height * 2 + verticalInterval * 3;

            dgvOrderInfoF3.Location = new Point(dgvOrderInfoF3.Location.X, panel1.Location.Y + panel1.Height + verticalInterval);
            // The grid sits 2 px below the filter panel and fills to the group box bottom, less
            // its padding and the grid's margin. Example: box at 0 and 300 high, grid at 60,
            // padding 3 and margin 3 give 234.
            dgvOrderInfoF3.Height = gbOrderInfoF3.Location.Y + gbOrderInfoF3.Height - dgvOrderInfoF3.Location.Y - gbOrderInfoF3.Padding.Bottom - dgvOrderInfoF3.Margin.Bottom;
        }

        private void ReLayoutF4()
        {
            int panelInterval = 4;
            int ctrlInterval = 8;
            int verticalInterval = 2;

            // Same chaining as F3, but on a single row, so panel2 only needs one field height plus
            // two 2 px gaps (21 gives 25).
            cbCommodityF4.Location = new Point(lbCommodityF4.Location.X + lbCommodityF4.Width + panelInterval, cbCommodityF4.Location.Y);
            lbSettleBasisF4F4.Location = new Point(cbCommodityF4.Location.X + cbCommodityF4.Width + ctrlInterval, lbSettleBasisF4F4.Location.Y);
            cbSettleBasisF4.Location = new Point(lbSettleBasisF4F4.Location.X + lbSettleBasisF4F4.Width + panelInterval, cbSettleBasisF4.Location.Y);
            lbBuySellF4.Location = new Point(cbSettleBasisF4.Location.X + cbSettleBasisF4.Width + ctrlInterval, lbBuySellF4.Location.Y);
            cbBuySellF4.Location = new Point(lbBuySellF4.Location.X + lbBuySellF4.Width + panelInterval, cbBuySellF4.Location.Y);

            btSelectF4.Location = new Point(cbBuySellF4.Location.X + cbBuySellF4.Width + ctrlInterval, btSelectF4.Location.Y);
            butReset.Location = new Point(btSelectF4.Location.X + btSelectF4.Width + ctrlInterval, butReset.Location.Y);

            panel2.Height = cbCommodityF4.Height + verticalInterval * 2;
            dvgTradeInfo.Location = new Point(dvgTradeInfo.Location.X, panel2.Location.Y + panel2.Height + verticalInterval);
            dvgTradeInfo.Height = gbTradeInfo.Location.Y + gbTradeInfo.Height - dvgTradeInfo.Location.Y - gbTradeInfo.Padding.Bottom - dvgTradeInfo.Margin.Bottom;
        }

        private void ReLayoutF8()
        {
            int panelInterval = 4;
            int verticalInterval = 2;

            // The grid starts 2 px below the commodity box. Unlike F3 and F4, the last term in its
            // height is the group box's own bottom margin.
            cbCommodityInfo.Location = new Point(LableCommodity.Location.X + LableCommodity.Width + panelInterval, cbCommodityInfo.Location.Y);
            dgvCommodityInfo.Location = new Point(dgvCommodityInfo.Location.X, cbCommodityInfo.Location.Y + cbCommodityInfo.Height + verticalInterval);
            dgvCommodityInfo.Height = gbCommodityInfo.Location.Y + gbCommodityInfo.Height
                                            - dgvCommodityInfo.Location.Y - gbCommodityInfo.Padding.Bottom - gbCommodityInfo.Margin.Bottom;
        }

        /// <summary>
        /// Each group box re-runs its own layout on resize, so the grid keeps filling the box.
        /// </summary>
        private void gbOrderInfoF3_SizeChanged(object sender, EventArgs e)
        {
            ReLayoutF3();
        }
        private void gbTradeInfo_SizeChanged(object sender, EventArgs e)
        {
            ReLayoutF4();
        }

        private void gbCommodityInfo_SizeChanged(object sender, EventArgs e)
        {
            ReLayoutF8();
        }
        
        private void glbtnCreatWareHouse_Click(object sender, System.EventArgs e)
        {
            // The toolbar buttons each forward a ToolsBarButton value to the shared
            // ToolsBarButtonClick dispatcher.
            ToolsBarButtonClick(ToolsBarButton.CreateWareHoust);
        }

        private void glbtnPWareHouse_Click(object sender, System.EventArgs e)
        {
            ToolsBarButtonClick(ToolsBarButton.PWareHouse);
        }

        private void glbtnAlarm_Click(object sender, System.EventArgs e)
        {
            ToolsBarButtonClick(ToolsBarButton.Alarm); 
        }

        private void glbtnSetUp_Click(object sender, System.EventArgs e)
        {
            ToolsBarButtonClick(ToolsBarButton.SetUp); 
        }

        private void glbtnLock_Click(object sender, System.EventArgs e)
        {
           ToolsBarButtonClick(ToolsBarButton.Lock);
        }

        private void glbtnCalc_Click(object sender, System.EventArgs e)
        {
           ToolsBarButtonClick(ToolsBarButton.Calc);
        }

        private void glbtnCommoditySet_Click(object sender, System.EventArgs e)
        {
            ToolsBarButtonClick(ToolsBarButton.CommoditySet);
        }

        private void UpdateFirmInfo(Dictionary<string, string> firmInfo, Color foreColore)
        {
            //可用资金
            lblInitFundValue.Text = firmInfo["InitFund"];
            // Only the CurrentFL value takes the passed colour. Each key is read with the
            // Dictionary indexer, so a missing key throws KeyNotFoundException, which this method
            // does not catch.
            lblCurrentFLValue.ForeColor = foreColore;
            lblCurrentFLValue.Text = firmInfo["CurrentFL"];
            lblCurrentBailValue.Text = firmInfo["CurrentBail"];
            lblFundRiskValue.Text = firmInfo["FundRisk"];
            // 被冻结的资金
            lblOrderFrozenFeeValue.Text = firmInfo["OrderFrozenFee"];
            lblOrderFrozenFundValue.Text = firmInfo["OrderFrozenFund"];
            lblRealFundValue.Text = firmInfo["RealFund"];
        }

        private void InitScrollDel()
        {
            // Wires each custom vertical scroll bar to the handler for its grid. HQPanel2ScrollV
            // starts bound to the horizontal-layout handler and is rebound whenever the layout
            // switches.
            HQDataGridScrollV.callBack = HQ_DataGrid_ScrollCallBack;
            HQPanel2ScrollV.callBack = splitContainerHQ_Panel2_ScrollCallBack;

            HoldingDetailScrollV.callBack = dgvHoldingDetailInfo_ScrollCallBack;
            OrderInfoScrollV.callBack = dgvOrderInfo_ScrollCallBack;
            OrderInfoF3ScrollV.callBack = dgvOrderInfoF3_ScrollCallBack;
            TradeInfoScrollV.callBack = dvgTradeInfo_ScrollCallBack;
            HoldingDetailInfoF5ScrollV.callBack = dgvHoldingDetailInfoF5_ScrollCallBack;
            HoldingInfoF6ScrollV.callBack = dgvHoldingInfoF6_ScrollCallBack;
            FirmInfoScrollV.callBack = dgvqFirmInfo_ScrollCallBack;
            CommodityInfoScrollV.callBack = dgvCommodityInfo_ScrollCallBack;
            YJInfoScrollV.callBack = dvgYJInfoF9_ScrollCallBack;
        }
        private void AddScrollV(Scroll.ScrollV scroll, Control dgvParent, DataGridView dgv)
        {
            // The position comes from dgv.Location, which is relative to dgv's parent, so the bar
            // lines up only when dgvParent is that parent. Example: a grid at X 10 and 400 wide
            // with a 17 px bar gives X = 394, overlapping the grid's right edge by 1 px.
            dgvParent.Controls.Add(scroll);
            scroll.Location = new Point(dgv.Location.X + dgv.Width - scroll.Width + 1, dgv.Location.Y + 1);
            scroll.Height = dgv.Height - 3;
            // BringToFront raises the bar in the z-order, so it draws over the grid's edge instead
            // of under it.
            scroll.BringToFront();
        }

        private void AddHQDataScrollV()
        {
            // Same placement as AddScrollV, applied to HQ_DataGrid in splitContainerHQ.Panel1.
            splitContainerHQ.Panel1.Controls.Add(HQDataGridScrollV);
            HQDataGridScrollV.Location = new Point(HQ_DataGrid.Location.X + HQ_DataGrid.Width - HQDataGridScrollV.Width + 1, HQ_DataGrid.Location.Y + 1);
            HQDataGridScrollV.Height = HQ_DataGrid.Height - 3;
            HQDataGridScrollV.BringToFront();
        }
    }
}
