/*
 * Builds and refreshes the main form's per-commodity trade controls and quote grid, and sends
 * toolbar buttons to their click handlers. Commodity data comes from the agency dictionaries or
 * the normal ones, chosen by dataProcess.IsAgency on each call. UpdateCommodityPanel clears and
 * refills m_MyTradeCtrl, keyed by CommodityID, and UpdataTradeCtrl later looks controls up there,
 * so the panel must be built before prices are pushed. Quote updates are marshalled to the UI
 * thread with BeginInvoke, each carrying a named AutoResetEvent kept in DictionarySemaphore. The
 * order and close buttons open modal dialogs and refresh the views only when the dialog's
 * IsCloseButtonOKOrCancel flag is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Resources;
using System.Diagnostics;
using System.Windows.Forms;
using TradeInterface.Zenvovel.OTC.DataVO;
using TradeInterface.Zenvovel.OTC;
using TPME.Log;
using TradeClientApp.Zenvovel.OTC.Library;
using Thread = System.Threading.Thread;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using TradeClientApp.Zenvovel.OTC.ToolsBar;
using TradeControlLib.Zenvovel.OTC;

namespace TradeClientApp.Zenvovel.OTC
{
    public partial class TMainForm : Form
    {
        /// <summary>
        /// Creates one TradeCtrl for a commodity, puts it on the given panel and registers it in
        /// m_MyTradeCtrl. The control is parented before it is registered, so it is already on the
        /// panel if a later step throws.
        /// </summary>
        private void AddTradeCtrl(string strName, int x, int y, string CommodityID, Panel panel)
        {
            try
            {
                TradeCtrl tmpTradeCtrl = new TradeCtrl();
                tmpTradeCtrl.m_rm = Global.m_PMESResourceManager;
                tmpTradeCtrl.Parent = panel;
                // Visibility follows isShowCommodity: with an empty MyCommDataReal every commodity
                // is shown, otherwise only the IDs in that list.
                if (isShowCommodity(CommodityID))
                {
                    tmpTradeCtrl.Visible = true;
                }
                else
                {
                    tmpTradeCtrl.Visible = false;
                }
                // Dictionary.Add throws when the ID is already a key; the catch below then logs it
                // and the init, label and event steps are skipped for this control.
                // UpdateCommodityPanel clears the dictionary before each rebuild so a normal
                // rebuild does not hit this.
                m_MyTradeCtrl.Add(CommodityID, tmpTradeCtrl);        //添加到字典
                m_MyTradeCtrl[CommodityID].InitTradeCtrl();
                m_MyTradeCtrl[CommodityID].SetTradeNameLable(strName);
                m_MyTradeCtrl[CommodityID].CommodityID = CommodityID;
                // Routes the control's TradeRefreashed event to TradeCtrlEvent and its _ShowMenu
                // event to SetMenuDisenable on this form; each new control gets one subscription
                // of each.
                m_MyTradeCtrl[CommodityID].TradeRefreashed += new TradeControlLib.Zenvovel.OTC.TradeCtrl.TradeHanlder(TradeCtrlEvent);
                m_MyTradeCtrl[CommodityID]._ShowMenu += new TradeControlLib.Zenvovel.OTC.TradeCtrl.ShowMenu(SetMenuDisenable);
                m_MyTradeCtrl[CommodityID].Invalidate();
            }
            catch (Exception exp)
            {
                Logger.wirte(exp);
            }
        }

        #region 初始化显示相关 Style
        /// <summary>
        /// 初始化界面元素
        /// </summary>
        public void InitMenuText()
        {
            try
            {
                // The withdraw item's text is a fixed prefix plus the same resource string used
                // for gbOrderInfo, so both captions follow that one resource entry.
                toolStripMenuItemXP.Text = Global.m_PMESResourceManager.GetString("PMESStr_PF_TRADETYPESTRARR");
                gbOrderInfo.Text = Global.m_PMESResourceManager.GetString("PMESStr_TM_MESSAGEFORM");
                toolStripMenuItemXO.Text = Global.m_PMESResourceManager.GetString("PMESStr_TM_XO_TEXT");
                toolStripMenuItemWithdrawOrder.Text = string.Format("撤销{0}", Global.m_PMESResourceManager.GetString("PMESStr_TM_MESSAGEFORM"));
            }
            catch (Exception exp)
            { 
                Logger.wirte(exp);
            }
        }
        #endregion

        /// <summary>
        /// Calls each handler with null sender and args. The Alarm button goes to MenuAlarm_Click,
        /// not tbAlarm_Click, and that handler passes the nulls on to
        /// NEWToolStripMenuItemYJF9_Click_1. Enum values with no case do nothing.
        /// </summary>
        public void ToolsBarButtonClick(ToolsBarButton toolsBarButton)
        {
            switch (toolsBarButton)
            {
                case ToolsBarButton.CreateWareHoust://新建库单
                    tbCreatWareHouse_Click(null, null);
                    break;
                case ToolsBarButton.PWareHouse://请款
                    tbPWareHouse_Click(null, null);
                    break;
                case ToolsBarButton.Alarm://个性通知
                    MenuAlarm_Click(null, null);
                    break;
                case ToolsBarButton.SetUp://设置
                    tbSetUp_Click(null, null);
                    break;
                case ToolsBarButton.Lock://锁定
                    tbLock_Click(null, null);
                    break;
                case ToolsBarButton.Calc://计算器
                    tbCalc_Click(null, null);
                    break;
                case ToolsBarButton.logOut://退出
                    tblogOut_Click(null, null);
                    break;
                case ToolsBarButton.Help://帮助
                    tbHelp_Click(null, null);
                    break;
                case  ToolsBarButton.CommoditySet :
                    tbCommoditySet_Click(null, null);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 新开仓
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbCreatWareHouse_Click(object sender, EventArgs e)
        {
            try
            {
                // When identitystatus returns false no dialog is opened and nothing is refreshed.
                if (!this.identitystatus())
                {
                    return;
                }
                // A new dialog is created on each click and kept in the Ordersform field;
                // ShowDialog blocks until it closes.
                Ordersform = new NewOrdersform(this);
                Ordersform.ShowDialog();
                // Quotes, the HIF6 data and the tab control are reloaded only when the dialog sets
                // IsCloseButtonOKOrCancel; otherwise the views stay as they were.
                if (Ordersform.IsCloseButtonOKOrCancel)
                {
                    DelegateRefresh();
                    DelegateLoadHIF6();

                    UpDataTabCtrl();
                }
            }
            catch (Exception exp)
            {
                Logger.wirte(exp);
            }
        }
        /// <summary>
        /// 平仓
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPWareHouse_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.identitystatus())
                {
                    return;
                }
                // The close dialog is built from the commodity dictionary for the current mode; if
                // that dictionary is null the handler returns before creating the form.
                if (dataProcess.IsAgency)
                {
                    if (Global.AgencyCommodityData == null)
                        return;
                }
                else
                {
                    if (Global.CommodityData == null)
                    return;
                }
                PWarehouseForm PWareHouse = new PWarehouseForm(this);
                // The form starts as a close order with the buy side selected; the side is passed
                // as the numeric enum value in string form.
                PWareHouse.CloseTradeType = TradeType.Close;
                PWareHouse.CurrentBuySell = ((int)BuySell.Buy).ToString("d");
                // One CloseCommodityInfo is built per commodity, with its maximum close quantities
                // taken from the holdings list of the same mode.
                if (dataProcess.IsAgency)
                {
                    foreach (KeyValuePair<string, CommodityInfo> kp in  Global.AgencyCommodityData)
                    {                        
                        CloseCommodityInfo CloseCommodityInfo_EX = new CloseCommodityInfo();
                        CloseCommodityInfo_EX.CommodityID = kp.Key;
                        if (dataProcess.IsAgency)
                        {
                            // When the holdings list is null or empty, continue skips the Add
                            // below, so this commodity gets no entry in CloseCommodityInfoList;
                            // with no holdings at all the dialog receives an empty list.
                            if (Global.AgencyHoldingInfoList == null || Global.AgencyHoldingInfoList.Count == 0)
                            { continue; }
                            foreach (HoldingInfo HoldingInfo in Global.AgencyHoldingInfoList)
                            {
                                if (HoldingInfo.CommodityID.Equals(CloseCommodityInfo_EX.CommodityID))
                                {
                                    // A holding of TradeType 1 sets CloseMaxSellQty and one of
                                    // TradeType 2 sets CloseMaxBuyQty; other types are ignored.
                                    // The value is assigned, not summed, so with two TradeType 1
                                    // holdings of 5 and then 3 for the same commodity,
                                    // CloseMaxSellQty ends as 3.
                                    if (HoldingInfo.TradeType == 1)
                                    { CloseCommodityInfo_EX.CloseMaxSellQty = Convert.ToInt64(HoldingInfo.Qty); }
                                    else if (HoldingInfo.TradeType == 2)
                                    { CloseCommodityInfo_EX.CloseMaxBuyQty = Convert.ToInt64(HoldingInfo.Qty); }
                                }
                            }
                        }
                        else
                        {
                            if (Global.HoldingInfoList == null || Global.HoldingInfoList.Count == 0)
                            { continue; }
                            foreach (HoldingInfo HoldingInfo in Global.HoldingInfoList)
                            {
                                if (HoldingInfo.CommodityID.Equals(CloseCommodityInfo_EX.CommodityID))
                                {
                                    if (HoldingInfo.TradeType == 1)
                                    { CloseCommodityInfo_EX.CloseMaxSellQty = Convert.ToInt64(HoldingInfo.Qty); }
                                    else if (HoldingInfo.TradeType == 2)
                                    { CloseCommodityInfo_EX.CloseMaxBuyQty = Convert.ToInt64(HoldingInfo.Qty); }
                                }
                            }
                        }
                        // Keyed by commodity ID; since each dictionary key appears once per loop,
                        // every Add here uses a fresh key on this new form.
                        PWareHouse.CloseCommodityInfoList.Add(kp.Key, CloseCommodityInfo_EX);
                    }
                }
                else
                {
                    // Same building steps as the agency branch, driven by Global.CommodityData.
                    foreach (KeyValuePair<string, CommodityInfo> kp in Global.CommodityData)
                    {
                        CloseCommodityInfo CloseCommodityInfo_EX = new CloseCommodityInfo();
                        CloseCommodityInfo_EX.CommodityID = kp.Key;
                        if (dataProcess.IsAgency)
                        {
                            if (Global.AgencyHoldingInfoList == null || Global.AgencyHoldingInfoList.Count == 0)
                            { continue; }
                            foreach (HoldingInfo HoldingInfo in Global.AgencyHoldingInfoList)
                            {
                                if (HoldingInfo.CommodityID.Equals(CloseCommodityInfo_EX.CommodityID))
                                {
                                    if (HoldingInfo.TradeType == 1)
                                    { CloseCommodityInfo_EX.CloseMaxSellQty = Convert.ToInt64(HoldingInfo.Qty); }
                                    else if (HoldingInfo.TradeType == 2)
                                    { CloseCommodityInfo_EX.CloseMaxBuyQty = Convert.ToInt64(HoldingInfo.Qty); }
                                }
                            }
                        }
                        else
                        {
                            if (Global.HoldingInfoList == null || Global.HoldingInfoList.Count == 0)
                            { continue; }
                            foreach (HoldingInfo HoldingInfo in Global.HoldingInfoList)
                            {
                                if (HoldingInfo.CommodityID.Equals(CloseCommodityInfo_EX.CommodityID))
                                {
                                    if (HoldingInfo.TradeType == 1)
                                    { CloseCommodityInfo_EX.CloseMaxSellQty = Convert.ToInt64(HoldingInfo.Qty); }
                                    else if (HoldingInfo.TradeType == 2)
                                    { CloseCommodityInfo_EX.CloseMaxBuyQty = Convert.ToInt64(HoldingInfo.Qty); }
                                }
                            }
                        }
                        PWareHouse.CloseCommodityInfoList.Add(kp.Key, CloseCommodityInfo_EX);
                    }
                }
                // After the modal close dialog, the same three refresh calls as the order dialog
                // run, again only when IsCloseButtonOKOrCancel is set.
                PWareHouse.ShowDialog();
                if (PWareHouse.IsCloseButtonOKOrCancel)
                {
                    DelegateRefresh();
                    DelegateLoadHIF6();

                    UpDataTabCtrl();
                }
            }
            catch (Exception exp)
            {
                Logger.wirte(exp);
            }
        }

        /// <summary>
        /// 点击此按钮，取消显示通知条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbNotice_Click(object sender, EventArgs e)
        {
            // Only clears Global.broadcastFlag; the notice bar itself is not touched here.
            Global.broadcastFlag = false;
        }

        void tbAlarm_Click(object sender, EventArgs e)
        {
            // Switches the main tab control to the page at index 7.
            this.tabTMain.SelectedIndex = 7;
        }
        void MenuAlarm_Click(object sender, EventArgs e)
        {
            // Selects the same tab page as tbAlarm_Click, then runs the menu handler with the same
            // sender and args.
            this.tabTMain.SelectedIndex = 7;
            NEWToolStripMenuItemYJF9_Click_1(sender, e);
        }

        void tbSetUp_Click(object sender, EventArgs e)
        {
            // A new UserSet is created on each click and kept in the userSet field; TopMost keeps
            // it above other windows while it is shown modally.
            userSet = new UserSet(this);
            userSet.TopMost = true;
            userSet.ShowDialog();
        }

        void tbLock_Click(object sender, EventArgs e)
        {
            LockSet(false);
        }

        //设置计算器的状态
        void tbCalc_Click(object sender, EventArgs e)      
        {
            // Toggles the calculator: with no process stored it starts one; otherwise it tries to
            // kill the stored one.
            if (m_pCalc == null)
            {
                m_pCalc = Process.Start("Calc.exe");
            }
            else
            {
                try
                {
                    // m_pCalc is not cleared after Kill, so a later click calls Kill on the same
                    // Process object again; if Kill throws, a new calculator is started and stored
                    // in its place.
                    m_pCalc.Kill();
                }
                catch (Exception)
                {
                    m_pCalc = Process.Start("Calc.exe");
                }
            }
        }

        void tbHelp_Click(object sender, EventArgs e)
        { }

        private void MenuLimitCreatWarehouse_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 帮助菜单下的“关于” 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuAbout_Click(object sender, EventArgs e)
        {
            // Shows the stored About form modally only when m_fAbout has been created; otherwise
            // the click does nothing.
            if (m_fAbout != null)
                m_fAbout.ShowDialog();
        }
        void tbCommoditySet_Click(object sender, EventArgs e)
        {
            // A new CommoditySet dialog is created and shown modally on each click; nothing is
            // refreshed here after it closes.
            CommoditySet commoditySet = new CommoditySet(this);
            commoditySet.ShowDialog();
        }
        #region 类初始化控制

        private void InitDataGridTitle()
        {
            // Both labels use the same resource key. gbOrderInfo is also set by InitMenuText from
            // another key, so its caption comes from whichever method runs last.
            lbRTBS.Text = Global.m_PMESResourceManager.GetString("PMESStr_HQ_BS");
            lbRTBSH.Text = Global.m_PMESResourceManager.GetString("PMESStr_HQ_BS");
            HqTitle.Text = Global.m_PMESResourceManager.GetString("PMESStr_HQ_QUOTE_GB_TEXT");
            gbHoldingDetailInfo.Text = Global.m_PMESResourceManager.GetString("PMESStr_GB_HDI");
            gbOrderInfo.Text = Global.m_PMESResourceManager.GetString("PMESStr_GB_OI");
            gbFirmInfo.Text =Global.m_PMESResourceManager.GetString("PMESStr_FI_GB_FIRMINFO_TEXT");
        }

        private void SetHQDataGridColText()
        {
            // With AutoGenerateColumns off, only the columns already defined on the grid are
            // shown; every column named below must exist.
            HQ_DataGrid.ReadOnly = true;
            HQ_DataGrid.AutoGenerateColumns = false;
            HQ_DataGrid.Columns["ColImage"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            HQ_DataGrid.Columns["ColImage"].HeaderText = Global.m_PMESResourceManager.GetString("");
            HQ_DataGrid.Columns["ColImage"].Width = 17;
            HQ_DataGrid.Columns["ColImage"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            HQ_DataGrid.Columns["CommodityName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            HQ_DataGrid.Columns["CommodityName"].Width = 120;
            HQ_DataGrid.Columns["CommodityName"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HQ_DGV_GOODS_NAME");   //  "品种";
            // dgvs is the column's own DefaultCellStyle, so setting Alignment changes that style
            // directly; the following assignment or ApplyStyle puts it back on the same column.
            // Price and time columns are right-aligned.
            DataGridViewCellStyle dgvs = HQ_DataGrid.Columns["SellPrice"].DefaultCellStyle;
            dgvs.Alignment = DataGridViewContentAlignment.MiddleRight;
            HQ_DataGrid.Columns["SellPrice"].DefaultCellStyle.ApplyStyle(dgvs);
            HQ_DataGrid.Columns["SellPrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HQ_DGV_SELL_PRICE");     //  "卖价";
            dgvs = HQ_DataGrid.Columns["BuyPrice"].DefaultCellStyle;
            dgvs.Alignment = DataGridViewContentAlignment.MiddleRight;
            HQ_DataGrid.Columns["BuyPrice"].DefaultCellStyle = dgvs;
            HQ_DataGrid.Columns["BuyPrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HQ_DGV_BUY_PRICE");   //  "买价";
            dgvs = HQ_DataGrid.Columns["HightPrice"].DefaultCellStyle;
            dgvs.Alignment = DataGridViewContentAlignment.MiddleRight;
            HQ_DataGrid.Columns["HightPrice"].DefaultCellStyle =dgvs;
            HQ_DataGrid.Columns["HightPrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HQ_DGV_HIGHT_PRICE");   //  "最高价";
            dgvs = HQ_DataGrid.Columns["LowPrice"].DefaultCellStyle;
            dgvs.Alignment = DataGridViewContentAlignment.MiddleRight;
            HQ_DataGrid.Columns["LowPrice"].DefaultCellStyle = dgvs;
            HQ_DataGrid.Columns["LowPrice"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HQ_DGV_LOW_PRICE");   //  "最低价";
            dgvs = HQ_DataGrid.Columns["PriceTime"].DefaultCellStyle;
            dgvs.Alignment = DataGridViewContentAlignment.MiddleRight;
            HQ_DataGrid.Columns["PriceTime"].DefaultCellStyle = dgvs;
            HQ_DataGrid.Columns["PriceTime"].Width = 120;
            HQ_DataGrid.Columns["PriceTime"].HeaderText = Global.m_PMESResourceManager.GetString("PMESStr_HQ_DGV_PRICE_TIME");  //  "报价时间";
            HQ_DataGrid.Columns["CommodityID"].HeaderText = "CommodityID";
            // The CommodityID column stays in the grid but is hidden from the user.
            HQ_DataGrid.Columns["CommodityID"].Visible = false;
        }

        public void InitCommodityInfo()
        {
            try
            {
                Dictionary<string, CommodityInfo> dicCommodityInfo;
                // Picks the agency or normal commodity dictionary each time it is called, so a
                // change in dataProcess.IsAgency takes effect on the next rebuild.
                if (dataProcess.IsAgency)
                {
                    dicCommodityInfo = Global.AgencyCommodityData;
                }
                else
                {
                    dicCommodityInfo = Global.CommodityData;
                }
                // With no commodity data the panels are not cleared, so the existing trade
                // controls remain.
                if (dicCommodityInfo == null)
                {
                    return;
                }
                UpdateCommodityPanel(dicCommodityInfo); 
            }
            catch (Exception exp)
            {
                Logger.wirte(exp);
            }
        }

        private void UpdateCommodityPanel(Dictionary<string, CommodityInfo> tmpCommodityInfo)
        {
            int i = 0;
            int j = 0;
            // Both panels and the dictionary are cleared whatever the style, so after a style
            // switch no stale controls remain on the unused panel, and re-adding the same IDs does
            // not collide in m_MyTradeCtrl.
            PanelTradeCtrl.Controls.Clear();
            panelTrade.Controls.Clear();
            m_MyTradeCtrl.Clear();
            foreach (KeyValuePair<string, CommodityInfo> kp in tmpCommodityInfo)
            {
                Rectangle r = new Rectangle(m_iTradeCtrl * 2 * (i + 1) + TradeCtrl.m_iWidth * i, m_iTradeCtrl * 2 * (j + 1) + j * TradeCtrl.m_iHeight, TradeCtrl.m_iWidth, TradeCtrl.m_iHeight);
                // The large style puts the controls on PanelTradeCtrl; any other style uses
                // panelTrade.
                if (CurrentStyle == ShowStyle.BiGSTYLE)     //用户选择大盘
                {
                    AddTradeCtrl(kp.Value.CommodityName, r.X, r.Y, kp.Value.CommodityID,PanelTradeCtrl);
                }
                else
                {
                    AddTradeCtrl(kp.Value.CommodityName, r.X, r.Y, kp.Value.CommodityID, panelTrade);
                }                    
            }

            // Controls are arranged only after all of them are added, on the same panel that
            // received them, and RefreshGN runs last.
            if (CurrentStyle == ShowStyle.BiGSTYLE)
            {
                MoveTradeCtrl(PanelTradeCtrl);
            }
            else
            {
                MoveTradeCtrl(panelTrade);
            }
            RefreshGN();
        }

        /// <summary>
        /// Each flag triggers its own step in this order: quote-grid list, trade-panel list, then
        /// sync. If isUpdateCommodityReal and isSYNC are both true, the sync step overwrites
        /// MyCommDataReal and the panel is rebuilt twice.
        /// </summary>
        public void UpdateMyCommdity(bool isSYNC,bool isUpdateCommodityHQ, bool isUpdateCommodityReal)
        {            
            //跟新行情表格
            if (isUpdateCommodityHQ)
            {
                // The user's quote-grid selection is reloaded and then pruned of IDs that are not
                // keys in Global.CommodityData.
                Global.MyCommDataHQ = myCommodityHQ.GetMyCommodity();
                for (int index = 0; index < Global.MyCommDataHQ.Count; index++)
                {
                    if (!Global.CommodityData.ContainsKey(Global.MyCommDataHQ[index].ToString()))
                    {
                        Global.MyCommDataHQ.RemoveAt(index);
                        // Stepping back after RemoveAt keeps the next item from being skipped: for
                        // [A, B, C] with B unknown, B is removed at index 1, index drops to 0, the
                        // loop raises it to 1 and C is checked.
                        index = index - 1;
                    }
                }
                // isUpdateHQ is set before the grid refresh is queued.
                this.isUpdateHQ = true;
                UpDataCommodityInfoCtrl();
            }
            if (isUpdateCommodityReal)
            {
                // The trade-panel list is reloaded and pruned the same way; InitCommodityInfo then
                // rebuilds the panel so isShowCommodity sees the new list.
                Global.MyCommDataReal = myCommodityReal.GetMyCommodity();
                for (int index = 0; index < Global.MyCommDataReal.Count; index++)
                {
                    if (!Global.CommodityData.ContainsKey(Global.MyCommDataReal[index].ToString()))
                    {
                        Global.MyCommDataReal.RemoveAt(index);
                        index = index - 1;
                    }
                }
                //更新合约管理   
                InitCommodityInfo();
            }

            // Sync fills MyCommDataReal from the quote-grid selection, so the trade panel shows
            // the same commodities as the grid, then prunes and rebuilds it.
            if (isSYNC)
            {          
                //同步显示设置
                Global.MyCommDataReal = myCommodityHQ.GetMyCommodity();
                for (int index = 0; index < Global.MyCommDataReal.Count; index++)
                {
                    if (!Global.CommodityData.ContainsKey(Global.MyCommDataReal[index].ToString()))
                    {
                        Global.MyCommDataReal.RemoveAt(index);
                        index = index - 1;
                    }
                }
                //更新合约管理   
                InitCommodityInfo();
            }            
        }

        /// <summary>
        /// 取行情信息 用于刷新表格显示数据
        /// </summary>
        private void UpDataCommodityInfoCtrl()
        {
            try
            {
                // The quote DataSet is fetched on the calling thread; only the grid fill is sent
                // to the UI thread.
                DataSet Dataset = dataProcess.GetCommodityHQInfo();
                HandleCreated();
                ThreadPoolParameter t = new ThreadPoolParameter();
                // One AutoResetEvent per name is created on the first call, already signaled, and
                // reused on later calls; it travels to the UI method in the ThreadPoolParameter
                // along with the payload.
                if (DictionarySemaphore.ContainsKey("UpDataCommodityInfoCtrl"))
                {
                    t.Semaphores = (AutoResetEvent)DictionarySemaphore["UpDataCommodityInfoCtrl"];
                    t.obj = Dataset;
                }
                else
                {
                    DictionarySemaphore.Add("UpDataCommodityInfoCtrl", new AutoResetEvent(true));
                    t.Semaphores = (AutoResetEvent)DictionarySemaphore["UpDataCommodityInfoCtrl"];
                    t.obj = Dataset;
                }
                FillHQDataGrid fhqd = new FillHQDataGrid(FillDataGrid);
                // BeginInvoke returns at once; FillDataGrid runs later on the UI thread with t as
                // its only argument.
                this.BeginInvoke(fhqd, new object[] { t});
            }
            catch (Exception exp)
            {
                Logger.wirte(exp);
            }           
        }

        private void FillTradeCtrl()
        {
            try
            {                
                // Same pattern as UpDataCommodityInfoCtrl under the name FillTradeCtrl, with no
                // payload, since UpdataTradeCtrl reads the shared quote dictionaries itself.
                HandleCreated();
                ThreadPoolParameter t = new ThreadPoolParameter();
                if (DictionarySemaphore.ContainsKey("FillTradeCtrl"))
                {
                    t.Semaphores = (AutoResetEvent)DictionarySemaphore["FillTradeCtrl"];
                    t.obj = null;
                }
                else
                {
                    DictionarySemaphore.Add("FillTradeCtrl", new AutoResetEvent(true));
                    t.Semaphores = (AutoResetEvent)DictionarySemaphore["FillTradeCtrl"];
                    t.obj = null;
                }
                FillHQCtrl fhqd = new FillHQCtrl(UpdataTradeCtrl);
                this.BeginInvoke(fhqd, new object[] { t });                
            }
            catch (Exception exp)
            {
                Logger.wirte(exp);
            }            
        }

        /// <summary>
        /// Runs on the UI thread and writes high, low, buy and sell prices into each commodity's
        /// trade control.
        /// </summary>
        private void UpdataTradeCtrl(object obj)
        {
            AutoResetEvent Semaphores = null;
            try
            {
                ThreadPoolParameter tpp = (ThreadPoolParameter)obj;
                Semaphores = tpp.Semaphores;
                // The event is reset on entry and set again in the finally block, so it stays
                // unsignaled only while this update runs.
                Semaphores.Reset();
                if (dataProcess.IsAgency)
                {
                    // An early return here still reaches the finally block, which sets the event
                    // again.
                    if (Global.AgencyCommodityData == null) 
                        return;
                }
                else
                {
                    if (Global.CommodityData == null) 
                        return;
                }
                HandleCreated();

                Dictionary<String, CommData> dic_Temp = null;
                if (dataProcess.IsAgency)
                {
                    // The lock covers only fetching the dictionary reference; the reads in the
                    // loops below happen after it is released.
                    lock (Global.AgencyHQCommDataLock)
                    {
                        if (Global.AgencyHQCommData == null)
                        {
                            dic_Temp = null;
                        }
                        else
                        {
                            dic_Temp = Global.gAgencyHQCommData;
                        }
                    }
                }
                else
                {
                    lock (Global.HQCommDataLock)
                    {
                        if (Global.HQCommData == null)
                        {
                            dic_Temp = null;
                        }
                        else
                        {
                            dic_Temp = Global.gHQCommData;
                        }
                    }
                }
           
                if (dataProcess.IsAgency)
                {
                    foreach (KeyValuePair<string, CommodityInfo> kp in Global.AgencyCommodityData)
                    {
                        // A commodity without a quote, or with no quote dictionary at all, shows
                        // "--" in all four fields.
                        if (dic_Temp == null || !dic_Temp.ContainsKey(kp.Key))
                        {
                            // Controls are looked up by CommodityID; if one has no entry in
                            // m_MyTradeCtrl, the lookup throws, the catch logs it and the
                            // remaining commodities are not updated.
                            this.m_MyTradeCtrl[kp.Value.CommodityID].SetHightPrice("--");
                            this.m_MyTradeCtrl[kp.Value.CommodityID].SetLowPrice("--");
                            this.m_MyTradeCtrl[kp.Value.CommodityID].SetCurrentPriceSell("--");
                            this.m_MyTradeCtrl[kp.Value.CommodityID].SetCurrentPriceBuy("--");
                            this.m_MyTradeCtrl[kp.Value.CommodityID].Invalidate();
                        }
                        else
                        {
                            // High and low use a fixed-point format with as many decimals as
                            // GetMinSpreadPriceCount returns; with 2, a high of 1234.5 is shown as
                            // "1234.50".
                            int SpreadPriceCount = BizController.GetMinSpreadPriceCount(Global.AgencyCommodityData[kp.Key]);
                            this.m_MyTradeCtrl[kp.Value.CommodityID].SetHightPrice(dic_Temp[kp.Key].High.ToString(string.Format("f{0}", SpreadPriceCount)));
                            this.m_MyTradeCtrl[kp.Value.CommodityID].SetLowPrice(dic_Temp[kp.Key].Low.ToString(string.Format("f{0}", SpreadPriceCount)));
                            // Buy and sell prices use the default ToString, so unlike high and low
                            // they do not get the fixed decimal count.
                            string sBuy = dic_Temp[kp.Key].BuyPrice.ToString();
                            string sSell = dic_Temp[kp.Key].SellPrice.ToString();
                            this.m_MyTradeCtrl[kp.Value.CommodityID].SetCurrentPriceSell(sSell);
                            this.m_MyTradeCtrl[kp.Value.CommodityID].SetCurrentPriceBuy(sBuy);
                            this.m_MyTradeCtrl[kp.Value.CommodityID].Invalidate();
                        }
                    }
                }
                else
                {
                    // Same updates as the agency branch, driven by Global.CommodityData and the
                    // normal quote dictionary.
                    foreach (KeyValuePair<string, CommodityInfo> kp in Global.CommodityData)
                    {
                        if (dic_Temp == null || !dic_Temp.ContainsKey(kp.Key))
                        {
                            this.m_MyTradeCtrl[kp.Value.CommodityID].SetHightPrice("--");
                            this.m_MyTradeCtrl[kp.Value.CommodityID].SetLowPrice("--");
                            this.m_MyTradeCtrl[kp.Value.CommodityID].SetCurrentPriceSell("--");
                            this.m_MyTradeCtrl[kp.Value.CommodityID].SetCurrentPriceBuy("--");
                            this.m_MyTradeCtrl[kp.Value.CommodityID].Invalidate();
                        }
                        else
                        {
                            int SpreadPriceCount = BizController.GetMinSpreadPriceCount(Global.CommodityData[kp.Key]);
                            this.m_MyTradeCtrl[kp.Value.CommodityID].SetHightPrice(dic_Temp[kp.Key].High.ToString(string.Format("f{0}", SpreadPriceCount)));
                            this.m_MyTradeCtrl[kp.Value.CommodityID].SetLowPrice(dic_Temp[kp.Key].Low.ToString(string.Format("f{0}", SpreadPriceCount)));
                            string sBuy = dic_Temp[kp.Key].BuyPrice.ToString();
                            string sSell = dic_Temp[kp.Key].SellPrice.ToString();
                            this.m_MyTradeCtrl[kp.Value.CommodityID].SetCurrentPriceSell(sSell);
                            this.m_MyTradeCtrl[kp.Value.CommodityID].SetCurrentPriceBuy(sBuy);
                            this.m_MyTradeCtrl[kp.Value.CommodityID].Invalidate();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.wirte(exp);
            }
            finally
            {
                // Semaphores is null only if the cast or the field read failed before it was
                // assigned; in every other case the event is set again here.
                if (Semaphores != null)
                {
                    Semaphores.Set();
                }
            }
        }

        #endregion 
        private bool isShowCommodity(string commodityId)
        {
            // An empty MyCommDataReal shows every commodity. With ["A", "B"], ID "A" is shown and
            // "C" is hidden.
            if (Global.MyCommDataReal.Count > 0)
            {
                if (Global.MyCommDataReal.Contains(commodityId))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
    }
}
