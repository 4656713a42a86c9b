/*
 * Drives the trading main window. It opens order and close-position dialogs from trade-control
 * events, binds and refreshes the HQ price grid, lays out the account labels and tracks connection
 * state. A tick on timerHQ runs RefreshGNCommodity, which counts ticks to decide when to re-query
 * all GN commodity prices into Global.HQCommData or Global.AgencyHQCommData, when to post
 * refreshes to the UI thread through BeginInvoke, and when to queue QuerySysTime. UPDataHQDataGrid
 * reads those same globals under their locks, so new prices show only after a query has stored
 * them. The grid and the close dialog both choose agency or non-agency data from
 * dataProcess.IsAgency. SetStatus turns Connect and the F2Flag to F10Flag fields on or off, and
 * stops the timers when the link drops.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


using TradeInterface.Zenvovel.OTC;
using TradeInterface.Zenvovel.OTC.DataVO;
using TradeClientApp.Zenvovel.OTC.Library;
using TradeControlLib.Zenvovel.OTC;
using System.Data;
using MELNOTOR.Log;


namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// ??????
    /// </summary>
    public partial class TMainForm : Form
    {
        #region ???????
        /// <summary>
        /// ???????
        /// </summary>
        /// <param name="_tradeMenu"></param>
        /// <param name="_commodityID"></param>
        /// <param name="_buySell"></param>
        void TradeCtrlEvent(TradeControlLib.Zenvovel.OTC.TradeMenu _tradeMenu, string _commodityID, bool _buySell)
        {
            try
            {
                // Each case shows a modal dialog. Only when the dialog reports
                // IsCloseButtonOKOrCancel does it call DelegateRefresh, DelegateLoadHIF6 and
                // UpDataTabCtrl, so the grids reflect the new order or close. An exception from a
                // dialog or from reading grid cells is logged, and the event ends with no refresh.
                switch (_tradeMenu)
                {
                    case TradeControlLib.Zenvovel.OTC.TradeMenu.BUY: //?????
                        Ordersform = new NewOrdersform(this);
                        // The flag is inverted when mapped: _buySell true opens the dialog on
                        // BuySell.Sell and false opens it on BuySell.Buy. The value is passed as
                        // the enum's Int16 value in string form.
                        Ordersform.CurrentBuySell = _buySell ? Convert.ToInt16(BuySell.Sell).ToString() : Convert.ToInt16(BuySell.Buy).ToString();
                        Ordersform.CurrentCommodityId = _commodityID;
                        // This case is the same dialog as FIXPRICEBUY, except that it uses
                        // TradeType.MATCH where the other uses TradeType.NO_MATCH.
                        Ordersform.OpenTradeType = TradeType.MATCH;
                        Ordersform.ShowDialog();
                        if (Ordersform.IsCloseButtonOKOrCancel)  //??OK ? Cancel
                        {
                            DelegateRefresh(); //????????
                            DelegateLoadHIF6(); //??????F6???
                            UpDataTabCtrl(); //???????
                        }
                        break;
                    case TradeControlLib.Zenvovel.OTC.TradeMenu.FIXPRICEBUY: //???????
                        Ordersform = new NewOrdersform(this);
                        Ordersform.CurrentBuySell = _buySell ? Convert.ToInt16(BuySell.Sell).ToString() : Convert.ToInt16(BuySell.Buy).ToString();
                        Ordersform.CurrentCommodityId = _commodityID;
                        Ordersform.OpenTradeType = TradeType.NO_MATCH;
                        Ordersform.ShowDialog();
                        if (Ordersform.IsCloseButtonOKOrCancel)  //??OK ? Cancel
                        {
                            DelegateRefresh(); //????????
                            DelegateLoadHIF6(); //??????F6???
                            UpDataTabCtrl(); //???????
                        }
                        break;
                    case TradeControlLib.Zenvovel.OTC.TradeMenu.CLOSE: //???
                        // Without the commodity dictionary for the current mode there is nothing
                        // to list. The break then leaves the switch, and no close dialog opens.
                        if (dataProcess.IsAgency)//?????
                        {
                            if (Global.AgencyCommodityData == null) break;
                        }
                        else//?????
                        {
                            if (Global.CommodityData == null) break;
                        }

                        // A new form is created for each event and gets the same inverted buy/sell
                        // mapping as the order dialogs.
                        pWarehouseForm = new PWarehouseForm(this);
                        pWarehouseForm.CloseTradeType = TradeType.MATCH;
                        pWarehouseForm.CurrentCommodityId = _commodityID;
                        pWarehouseForm.IsCloseSpecificOrder = false; //???
                        pWarehouseForm.CurrentBuySell = _buySell ? Convert.ToInt16(BuySell.Sell).ToString() : Convert.ToInt16(BuySell.Buy).ToString();
                        // Builds one CloseCommodityInfo per commodity in the dictionary, keyed by
                        // commodity ID. Its limits come from matching rows of dgvHoldingInfoF6. A
                        // commodity with no holding row still gets an entry, with only CommodityID
                        // set here.
                        if (dataProcess.IsAgency)//?????
                        {
                            foreach (KeyValuePair<string, CommodityInfo> item in TradeClientApp.Zenvovel.OTC.Library.Global.AgencyCommodityData)
                            {
                                CloseCommodityInfo closeCommodityInfo = new CloseCommodityInfo();
                                closeCommodityInfo.CommodityID = item.Key;

                                // Every holding row is scanned for each commodity, so the work
                                // grows with commodities times rows.
                                foreach (DataGridViewRow rows in dgvHoldingInfoF6.Rows)
                                {
                                    if (rows.Cells["CommodityID"].Value.ToString().Equals(closeCommodityInfo.CommodityID))
                                    {
                                        // The side is swapped. A Buy holding's Qty sets
                                        // CloseMaxSellQty and a Sell holding's Qty sets
                                        // CloseMaxBuyQty, so a Buy row with Qty 5 gives
                                        // CloseMaxSellQty = 5. If several rows match the same
                                        // side, the last one wins.
                                        if (rows.Cells["BuySell"].Value.ToString().Equals(Convert.ToInt16(BuySell.Buy).ToString()))
                                        {
                                            closeCommodityInfo.CloseMaxSellQty = Convert.ToInt64(rows.Cells["Qty"].Value);
                                        }
                                        else if (rows.Cells["BuySell"].Value.ToString().Equals(Convert.ToInt16(BuySell.Sell).ToString()))
                                        {
                                            closeCommodityInfo.CloseMaxBuyQty = Convert.ToInt64(rows.Cells["Qty"].Value);
                                        }
                                    }
                                }
                                pWarehouseForm.CloseCommodityInfoList.Add(item.Key, closeCommodityInfo);
                            }
                        }
                        else//?????
                        {
                            // Same construction as the agency branch, built from
                            // Global.CommodityData.
                            foreach (KeyValuePair<string, CommodityInfo> item in TradeClientApp.Zenvovel.OTC.Library.Global.CommodityData)
                            {
                                CloseCommodityInfo closeCommodityInfo = new CloseCommodityInfo();
                                closeCommodityInfo.CommodityID = item.Key;
                                foreach (DataGridViewRow rows in dgvHoldingInfoF6.Rows)
                                {
                                    if (rows.Cells["CommodityID"].Value.ToString().Equals(closeCommodityInfo.CommodityID))
                                    {
                                        if (rows.Cells["BuySell"].Value.ToString().Equals(Convert.ToInt16(BuySell.Buy).ToString()))
                                        {
                                            closeCommodityInfo.CloseMaxSellQty = Convert.ToInt64(rows.Cells["Qty"].Value);
                                        }
                                        else if (rows.Cells["BuySell"].Value.ToString().Equals(Convert.ToInt16(BuySell.Sell).ToString()))
                                        {
                                            closeCommodityInfo.CloseMaxBuyQty = Convert.ToInt64(rows.Cells["Qty"].Value);
                                        }
                                    }
                                }
                                pWarehouseForm.CloseCommodityInfoList.Add(item.Key, closeCommodityInfo);
                            }
                        }

                        pWarehouseForm.ShowDialog();
                        if (pWarehouseForm.IsCloseButtonOKOrCancel)  //??OK ? Cancel
                        {
                            DelegateRefresh(); //????????
                            DelegateLoadHIF6(); //??????F6???
                            UpDataTabCtrl(); //???????
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        #endregion

        private void HandleCreated()
        {
            // Polls every 100 ms until the form's handle exists, so it must not be called on the
            // UI thread before the handle is created, or it never returns. A closed (disposed)
            // form gets no handle again, so it stops waiting then.
            while (!this.IsHandleCreated && !this.IsDisposed)
                Thread.Sleep(100);
        }

        /// <summary>
        /// The argument must be a ThreadPoolParameter that carries an AutoResetEvent and a DataSet
        /// holding an "HQ" table. A full rebind runs only when the grid is empty or isUpdateHQ is
        /// set. Otherwise the existing rows are updated in place.
        /// </summary>
        private void FillDataGrid(object dataTable)
        {
            AutoResetEvent Semaphores = null;
            DataSet dataTable1 = null;
            try
            {

                //?????4????????????iSelecttab==0

                if (HQ_DataGrid.RowCount == 0 || isUpdateHQ)
                {
                    // The flag is cleared first, so the next call takes the in-place path unless
                    // something sets it again.
                    isUpdateHQ = false;//?????? ?????
                    ThreadPoolParameter parameter = (ThreadPoolParameter)dataTable;
                    Semaphores = (AutoResetEvent)parameter.Semaphores;
                    // The event is reset here and set in the finally block. A thread waiting on it
                    // stays blocked until this binding ends, and is released even if the binding
                    // throws.
                    Semaphores.Reset();
                    dataTable1 = (DataSet)parameter.obj;
                    DataView dataView = new DataView(dataTable1.Tables["HQ"]);
                    // The table itself is bound, and the DataView applies no filter or sort.
                    HQ_DataGrid.DataSource = dataView.Table;
                    AddHQDataScrollV();

                    // The running total starts at the header height, and the loop adds each row's
                    // height to it.
                    HQDataHeight = (int)HQ_DataGrid.ColumnHeadersHeight;
                    HQ_DataGrid.ClearSelection(); //?????? ???? ??2013-05-02
                    SetHQDataGridColText();
                    if (HQ_DataGrid.Rows.Count != 0)
                    {
                        for (int rec = 0; rec < HQ_DataGrid.Rows.Count; rec++)
                        {
                            HQDataHeight += (int)HQ_DataGrid.Rows[rec].Height;
                            HQ_DataGrid.Rows[rec].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            String key = (string)HQ_DataGrid.Rows[rec].Cells["CommodityID"].Value;
                            // A commodity with a control in m_MyTradeCtrl gets that control's text
                            // colour on both price cells and its state image in ColImage. Other
                            // rows keep the default style.
                            if (m_MyTradeCtrl.ContainsKey(key))
                            {
                                TradeControlLib.Zenvovel.OTC.TradeCtrl item = m_MyTradeCtrl[key];
                                item.m_rm = Global.m_PMESResourceManager;
                                DataGridViewCellStyle blueStyle = new DataGridViewCellStyle();
                                blueStyle.ForeColor = item.m_crsText;
                                HQ_DataGrid.Rows[rec].Cells["SellPrice"].Style = blueStyle;
                                HQ_DataGrid.Rows[rec].Cells["BuyPrice"].Style = blueStyle;
                                HQ_DataGrid.Rows[rec].Cells["ColImage"].Value = item.m_imgState;
                            }
                        }
                        // This is the average row height. A 25-pixel header and four 22-pixel rows
                        // give HQDataHeight 113 and (113 - 25) / 4 = 22. The total and the unit
                        // then position the custom vertical scroll bar. The code only runs when
                        // rows exist, so the division never uses zero.
                        HQDataHeightUnit = (int)((HQDataHeight - HQ_DataGrid.ColumnHeadersHeight) / HQ_DataGrid.Rows.Count);
                        HQDataGridScrollV.SetPosition(HQDataHeight, HQDataHeightUnit, HQDataGridScrollV.Height, 0);
                    }
                }
                else
                {
                    // dataTable1 is still null on this path. UPDataHQDataGrid takes its prices
                    // from the global dictionaries, not from this DataSet.
                    UPDataHQDataGrid(dataTable1);
                    //???????????????
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                // The event is null when the in-place path ran or when the cast failed before it
                // was read.
                if (Semaphores != null)
                {
                    Semaphores.Set();
                }
            }
        }
        /// <summary>
        /// ???????
        /// </summary>
        /// <param name="dataTable"></param>
        private void UPDataHQDataGrid(DataSet dataTable)
        {
            try
            {
                Dictionary<string, CommData> HQCommData = null;
                Dictionary<string, CommodityInfo> CommodityData = null;

                // Only existing rows are updated, so an empty grid must first be filled by
                // FillDataGrid.
                if (HQ_DataGrid == null)
                {
                    return;
                }
                if (HQ_DataGrid.RowCount == 0)
                {
                    return;
                }

                #region ?????????Copy
                // Only references to the shared dictionaries are taken while the locks are held.
                // The loop below reads them without locking.
                if (dataProcess.IsAgency)//????
                {
                    lock (Global.AgencyHQCommDataLock)
                    {
                        if (Global.AgencyHQCommData == null)
                            HQCommData = null;
                        else
                            HQCommData = Global.gAgencyHQCommData;
                    }

                    lock (Global.AgencyCommodityData)
                    {
                        if (Global.AgencyCommodityData == null)
                            CommodityData = null;
                        else
                            CommodityData = Global.AgencyCommodityData;
                    }
                }
                else//????
                {
                    lock (Global.HQCommDataLock)
                    {
                        if (Global.HQCommData == null)
                            HQCommData = null;
                        else
                            HQCommData = Global.gHQCommData;
                    }
                    lock (Global.CommodityData)
                    {
                        if (Global.CommodityData == null)
                            CommodityData = null;
                        else
                            CommodityData = Global.CommodityData;
                    }
                }

                #endregion


                // Without price data for the current mode, the grid keeps its current values.
                if (HQCommData == null)
                {
                    return;
                }

                int rowCount = HQ_DataGrid.RowCount;
                // A row whose commodity has no entry in the price dictionary keeps its previous
                // values.
                for (int i = 0; i < rowCount; i++)//????????? ????????
                {
                    HQ_DataGrid.Rows[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    string commodityID = HQ_DataGrid.Rows[i].Cells["CommodityID"].Value.ToString();
                    if (HQCommData.ContainsKey(commodityID))
                    {
                        // Decimal places default to 2, or come from
                        // BizController.GetMinSpreadPriceCount when the commodity is known. For
                        // example, a count of 3 builds the format "F3", so 1234.5 shows as
                        // "1234.500".
                        int minSpreadCount = 2;
                        if ((CommodityData != null) && (CommodityData.ContainsKey(commodityID)))
                            minSpreadCount = BizController.GetMinSpreadPriceCount(CommodityData[commodityID]);
                        HQ_DataGrid.Rows[i].Cells["SellPrice"].Value = HQCommData[commodityID].SellPrice.ToString(string.Format("F{0}", minSpreadCount));
                        //??????????
                        HQ_DataGrid.Rows[i].Cells["BuyPrice"].Value = HQCommData[commodityID].BuyPrice.ToString(string.Format("F{0}", minSpreadCount));
                        //??????????
                        HQ_DataGrid.Rows[i].Cells["HightPrice"].Value = HQCommData[commodityID].High.ToString(string.Format("F{0}", minSpreadCount));
                        //??????????
                        HQ_DataGrid.Rows[i].Cells["LowPrice"].Value = HQCommData[commodityID].Low.ToString(string.Format("F{0}", minSpreadCount));
                        //??????????
                        HQ_DataGrid.Rows[i].Cells["PriceTime"].Value = HQCommData[commodityID].UpdateTime.ToString();

                        //??????ctrl?? ??
                        String key = (string)HQ_DataGrid.Rows[i].Cells["CommodityID"].Value;
                        // The same colour and image styling as FillDataGrid is applied again on
                        // each refresh. Changes to a trade control's colour or image therefore
                        // reach the grid.
                        if (m_MyTradeCtrl.ContainsKey(key))
                        {
                            TradeControlLib.Zenvovel.OTC.TradeCtrl item = m_MyTradeCtrl[key];
                            item.m_rm = Global.m_PMESResourceManager;
                            DataGridViewCellStyle blueStyle = new DataGridViewCellStyle();
                            blueStyle.ForeColor = item.m_crsText;
                            HQ_DataGrid.Rows[i].Cells["SellPrice"].Style = blueStyle;
                            HQ_DataGrid.Rows[i].Cells["BuyPrice"].Style = blueStyle;
                            HQ_DataGrid.Rows[i].Cells["ColImage"].Value = item.m_imgState;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }


        /// <summary>
        /// Stacks seven title/value label pairs at the titles' current X, spaced by the system font
        /// height. Each value sits 1.2 heights below its title, and pairs are 3 heights apart. With
        /// a font height of 12, the first title lands at Y 7, its value at 21 and the next title at
        /// 43, because the int cast truncates fractions.
        /// </summary>
        private void InitFirmInfoPosition()
        {
            int fontheight = SysFont.Height;
            int XplaceLabel = lblInitFundTitle.Location.X;

            this.lblInitFundTitle.Location = new System.Drawing.Point(XplaceLabel, (int)(fontheight * 0.6));
            this.lblInitFundValue.Location = new System.Drawing.Point(XplaceLabel, (int)(fontheight * 1.8));
            this.lblCurrentFLTitle.Location = new System.Drawing.Point(XplaceLabel, (int)(fontheight * 3.6));
            this.lblCurrentFLValue.Location = new System.Drawing.Point(XplaceLabel, (int)(fontheight * 4.8));
            this.lblRealFundTitle.Location = new System.Drawing.Point(XplaceLabel, (int)(fontheight * 6.6));
            this.lblRealFundValue.Location = new System.Drawing.Point(XplaceLabel, (int)(fontheight * 7.8));
            this.lblCurrentBailTitle.Location = new System.Drawing.Point(XplaceLabel, (int)(fontheight * 9.6));
            this.lblCurrentBailValue.Location = new System.Drawing.Point(XplaceLabel, (int)(fontheight * 10.8));
            this.lblOrderFrozenFundTitle.Location = new System.Drawing.Point(XplaceLabel, (int)(fontheight * 12.6));
            this.lblOrderFrozenFundValue.Location = new System.Drawing.Point(XplaceLabel, (int)(fontheight * 13.8));
            this.lblOrderFrozenFeeTitle.Location = new System.Drawing.Point(XplaceLabel, (int)(fontheight * 15.6));
            this.lblOrderFrozenFeeValue.Location = new System.Drawing.Point(XplaceLabel, (int)(fontheight * 16.8));
            this.lblFundRiskTitle.Location = new System.Drawing.Point(XplaceLabel, (int)(fontheight * 18.6));
            this.lblFundRiskValue.Location = new System.Drawing.Point(XplaceLabel, (int)(fontheight * 19.8));
        }

        /// <summary>
        /// ??????
        /// </summary>
        private void TMainForm_Load(object sender, EventArgs e)
        {
            try
            {
                //--------------- ??? ---------------
                SysFont = Global.GetIniFont(); //???????
                topMenu.Font = SysFont;
                panelFirmInfo.Font = SysFont;
                float scale = SysFont.Size;
                // Scales the shared trade-control size from a 9-point base. At 9 points the size
                // is 106 by 170. At 12 points assign is 0.75, which gives 141 by 226. The fields
                // are static, so every TradeCtrl uses them.
                float assign = 9.0f / scale;
                TradeControlLib.Zenvovel.OTC.TradeCtrl.m_iHeight = (int)(106 / assign); //106
                TradeControlLib.Zenvovel.OTC.TradeCtrl.m_iWidth = (int)(170 / assign); //170

                // Members lose Panel1 of splitContainer3 and customers lose Panel2. Customers also
                // lose tabPage10.
                splitContainer3.Panel1Collapsed = dataProcess.sIdentity == Identity.Member;
                splitContainer3.Panel2Collapsed = dataProcess.sIdentity == Identity.Customer;
                splitContainer5.Panel2Collapsed = true;
                splitContainer6.Panel2Collapsed = true;
                if (dataProcess.sIdentity == Identity.Customer)
                {
                    tabTMain.TabPages.Remove(tabPage10);                   
                }

                //????

                InitFirmInfoPosition();
                InitTaskbarNotifier();
                InitToolBarText();
                InitMenuText();
                InitDataGridTitle();
                InitCommodityInfo();
                InitComboxLable();
                InitScrollDel();
                InitPanelLock();

                // The label text is the resource string "PMESStr_SS_USERNAME", then the user ID, a
                // space and the firm name.
                user.Text = new StringBuilder().Append(Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "SS_USERNAME"))).Append(Global.UserID.ToString()).Append(" ").Append(Global.FirmInfoData.FirmName.ToString()).ToString();

                FillTradeCtrl();
                UpDataCommodityInfoCtrl();
                QuerySysTime();
                StartLock();


                #region ??????????
                // The form font is set after the Init calls, just before ReLayoutControl lays the
                // controls out.
                this.Font = SysFont;
                ReLayoutControl();
                #endregion

                AgencyLoadForm();
                UpdataSystemEnvironment();


                // Vertical style shows the first panel of splitContainer8, hides that of
                // splitContainer7, and splits the HQ area in half. Any other style does the
                // reverse.
                if (CurrentStyleTrader == ShowStyle.Vertical)
                {
                    splitContainer7.Panel1Collapsed = true;
                    splitContainer8.Panel1Collapsed = false;

                    //???
                    splitContainerHQ.SplitterDistance = splitContainerHQ.Width / 2;
                }
                else
                {
                    splitContainer7.Panel1Collapsed = false;
                    splitContainer8.Panel1Collapsed = true;
                }
                
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void AgencyLoadForm()
        {
            try
            {
                if (dataProcess.IsAgency)
                {
                    // In agency mode, tabPage8 is removed and YuJingNotifier no longer runs on
                    // HQRefreashed. Removing a handler that was never added has no effect.
                    this.tabTMain.Controls.Remove(tabPage8);
                    HQRefreashed -= new RefreshHQHanlder(YuJingNotifier);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        /// <summary>
        /// ????????
        /// </summary>
        /// <param name="enable">??true</param>
        /// <param name="messageInfo">???????????</param>
        private void EnableControls(bool enable, string messageInfo)
        {
            try
            {
                // The text is stored in both cases. enable false shows the message label on top of
                // other controls, and true hides it.
                this.messageInfomation = messageInfo;
                this.MessageInfo.Text = messageInfo;
                this.MessageInfo.BringToFront();
                MessageInfo.Visible = !enable;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// Each tick forwards to RefreshGNCommodity with the current marketID. Errors are logged so
        /// they do not leave the handler.
        /// </summary>
        private void timerHQ_Tick(object sender, EventArgs e)
        {
            try
            {
                RefreshGN(); //??????????
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        private void RefreshGN()
        {
            try
            {
                RefreshGNCommodity(marketID); //??????????
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// ????????()???
        /// </summary>
        /// <param name="market"></param>
        private void RefreshGNCommodity(object market)
        {
            try
            {
                // Re-entrancy guard: a tick that arrives while a run is still working returns at
                // once. The finally block sets the flag back, so one exception cannot stop every
                // later refresh.
                if (!refreshGNFlag)
                {
                    return;
                }
                refreshGNFlag = false;

                int lngLockCount = 0;
                lock (LocktimerLockCount) lngLockCount = timerLockCount;
                // The ratio of timerLockRefresh to timerHQ.Interval is the number of ticks between
                // heavy refreshes. With 30000 and 1000 that is 30. Once timerLockCount reaches 30
                // the block runs and resets the count to 0, and the increment at the end makes it
                // 1. The next run therefore comes 30 ticks later.
                if (timerLockRefresh / timerHQ.Interval <= lngLockCount) //?30?
                {
                    // Holding details are reloaded only when refreshHoldingDetailInfo is 0 and the
                    // selected tab index is not 0.
                    if (refreshHoldingDetailInfo == 0 && iSelecttab != 0) //??F6???? //???????????
                    {
                        //???????????????
                        UpdataHDIEvent updataHDIEvent = new UpdataHDIEvent(DelegateLoadHDI);
                        // BeginInvoke needs a window handle, so HandleCreated waits for one before
                        // each post. The posted delegates run later on the UI thread.
                        HandleCreated();
                        this.BeginInvoke(updataHDIEvent, new object[] { true });
                    }

                    lock (LocktimerLockCount) timerLockCount = 0;
                    HandleCreated();
                    // status_DoubleClick is posted to the UI thread on every heavy refresh.
                    Checkstatus statusEvent = new Checkstatus(status_DoubleClick);
                    this.BeginInvoke(statusEvent, new object[] { this, null });

                    #region ???????
                    // Prices are queried only while Connect is true. The result, even null,
                    // replaces the dictionary for the current mode.
                    if (Connect)
                    {
                        if (dataProcess.IsAgency)//??????
                        {
                            Dictionary<string, CommData> agencyHQCommData = dataProcess.QueryAllGNCommodityInfo((string)market);
                            if (agencyHQCommData != null)
                                Global.AgencyHQCommData = agencyHQCommData;
                            else
                                Global.AgencyHQCommData = null;
                        }
                        else//????????
                        {
                            Dictionary<string, CommData> HQCommData = dataProcess.QueryAllGNCommodityInfo((string)market);
                            if (HQCommData != null)
                                Global.HQCommData = HQCommData;
                            else
                                Global.HQCommData = null;
                        }
                    }
                    #endregion

                    if (b != null)
                    {
                        b(); //????? 
                    }
                }

                int lngQuerySysCount = 0;
                lock (LockQuerySysCount) lngQuerySysCount = QuerySysCount;
                // The system time query uses the same counting. If timerQuerySys /
                // timerHQ.Interval is 60, QuerySysTime runs when QuerySysCount reaches 60 and the
                // count restarts at 0. The tick that fires does not increment, so runs are 61
                // ticks apart.
                if (timerQuerySys / timerHQ.Interval <= lngQuerySysCount)
                {
                    QuerySysTime();
                    lock (LockQuerySysCount) QuerySysCount = 0;
                }
                else
                {
                    lock (LockQuerySysCount) QuerySysCount += 1;
                }
                lock (LocktimerLockCount) timerLockCount += 1;
                refreshGNFlag = true;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                refreshGNFlag = true;
            }
        }

        /// <summary>
        /// ?????????
        /// </summary>
        private void QuerySysTime()
        {
            try
            {
                ThreadPoolParameter parameter = new ThreadPoolParameter();
                // One AutoResetEvent is kept in DictionarySemaphore under the key "QuerySysTime"
                // and created signalled on first use. Every queued refreshTime call gets that same
                // event.
                if (this.DictionarySemaphore.ContainsKey("QuerySysTime"))
                {
                    parameter.Semaphores = (AutoResetEvent)this.DictionarySemaphore["QuerySysTime"];
                    parameter.obj = null;
                }
                else
                {
                    this.DictionarySemaphore.Add("QuerySysTime", new AutoResetEvent(true));
                    parameter.Semaphores = (AutoResetEvent)this.DictionarySemaphore["QuerySysTime"];
                    parameter.obj = null;
                }
                WaitCallback callback = new WaitCallback(refreshTime);
                // refreshTime runs on a thread pool thread, so this method returns before the time
                // query finishes.
                ThreadPool.QueueUserWorkItem(callback, (object)parameter);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

        /// <summary>
        /// ???????
        /// </summary>
        /// <param name="o">???</param>
        private void SetStatus(object o)
        {
            try
            {
                // TEST and CONNECTED only change the indicator, the flags, Connect and the message
                // overlay. QZDisconnect and TimeOut also stop both timers and call
                // status_DoubleClick directly. Any other state changes nothing.
                if (connectStatus == ConnectStatus.TEST)
                {
                    status.BackColor = Color.Red;
                    status.Text = "断开";
                    F2Flag = false;
                    F3Flag = false;
                    F4Flag = false;
                    F5Flag = false;
                    F6Flag = false;
                    F7Flag = false;
                    F8Flag = false;
                    F10Flag = false;
                    // With Connect false, RefreshGNCommodity stops querying prices, but its tick
                    // counters keep running.
                    this.Connect = false; //??????
                    EnableControls(false, "设置连接状态中");
                }
                else if (connectStatus == ConnectStatus.QZDisconnect || connectStatus == ConnectStatus.TimeOut)
                {
                    status.BackColor = Color.Red;
                    status.Text = "下线";
                    F2Flag = false;
                    F3Flag = false;
                    F4Flag = false;
                    F5Flag = false;
                    F6Flag = false;
                    F7Flag = false;
                    F8Flag = false;
                    F10Flag = false;
                    this.Connect = false; //??????//

                    // Stopping timerHQ ends the ticks that drive RefreshGNCommodity and the
                    // periodic QuerySysTime until the timer is started again.
                    timerHQ.Stop();
                    timerLock.Stop();

                    if (connectStatus == ConnectStatus.QZDisconnect)
                    {
                        Logger.wirte(MsgType.Error, "定时器停止， QZDisconnect");
                    }
                    else if (connectStatus == ConnectStatus.TimeOut)
                    {
                        Logger.wirte(MsgType.Error, "定时器停止， TimeOut");
                    }
                    // Unlike the TEST branch, this branch does not call EnableControls, so the
                    // message overlay stays as it was.
                    status_DoubleClick(this, null);
                }
                else if (connectStatus == ConnectStatus.CONNECTED)
                {
                    status.BackColor = Color.Lime;
                    status.Text = "连接";
                    F2Flag = true;
                    F3Flag = true;
                    F4Flag = true;
                    F5Flag = true;
                    F6Flag = true;
                    F7Flag = true;
                    F8Flag = true;
                    F10Flag = true;
                    // Re-enables the flags and hides the message overlay through
                    // EnableControls(true, ...).
                    this.Connect = true; //??????
                    EnableControls(true, "设置连接状态中");
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
    }
}
