/*
 * Polls the trading server for its clock and status through GetSysTime, then turns the reply into
 * form state and UI work. refreshTime runs off the UI thread and is guarded by refreshTimeFlag so
 * that two polls never overlap. Each UI change is queued with BeginInvoke after a HandleCreated
 * call, so no control is touched from the worker thread. The reply updates, in order: the
 * connection status, the server time, the trade day, system notices, new-fill pop-ups with tab
 * refreshes, and the system status. DelegateRefresh marks the tab pages for reload when auto
 * refresh is enabled.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;

using TradeInterface.Zenvovel.OTC;
using TradeInterface.Zenvovel.OTC.DataVO;


using ToolsLibrary.util;
using System.Threading;
using TradeClientApp.Zenvovel.OTC.Library;
using MELNOTOR.Log;
using System.Net.Sockets;

namespace TradeClientApp.Zenvovel.OTC
{
    public partial class TMainForm : Form
    {

        
        #region 定时刷新服务器时间
        /// <summary>
        /// Parameterless delegate type. The PlayMessageEvent handler is posted to the UI thread
        /// through BeginInvoke when a newer system notice arrives.
        /// </summary>
        public delegate void EventPlayMessage();

        /// <summary>
        /// 刷新服务器时间
        /// </summary>
        /// <param name="obj"></param>
        private void refreshTime(object obj)
        {
            // A poll that starts while an earlier one has not finished leaves at once. This exit
            // comes before the try block, so the semaphore, stoptime and firstRefreshTime are all
            // left unchanged on this path.
            if (!refreshTimeFlag)
            {
                return;
            }
            refreshTimeFlag = false;
            // Counts each call that gets past the guard.
            stoptime++;
            
            AutoResetEvent semaphores = null;
            
            try
            {
                Logger.wirte(MsgType.Info, "refreshTime线程启动 1");
                // If obj is not a ThreadPoolParameter, the cast throws and the outer catch logs
                // the exception. semaphores is still null then, so nothing is set in finally.
                ThreadPoolParameter p = (ThreadPoolParameter)obj;
                semaphores = p.Semaphores;
                // Puts the event into the non-signalled state, so anything waiting on it blocks
                // until the finally block calls Set.
                semaphores.Reset();

                DateTime dt = new DateTime();


                SysTimeQueryRequestVO svo = new SysTimeQueryRequestVO();
                svo.UserID = Global.UserID;

                // Agency sessions send the stored agency number and phone password along with the
                // user ID. Other sessions send empty strings in both fields.
                if (dataProcess.IsAgency)
                {
                    svo.AgencyNo = Global.AgencyNo;
                    svo.AgencyPhonePassword = Global.AgencyPhonePassword;
                }
                else
                {
                    svo.AgencyNo = string.Empty;
                    svo.AgencyPhonePassword = string.Empty;
                }

                // RetCode 0 means success. Any other code goes to the connection-error branch at
                // the bottom.
                SysTimeQueryResponseVO vo = dataProcess.TradeLibrary.GetSysTime(svo);
                Logger.wirte(MsgType.Info, "refreshTime线程 2");
                if (vo.RetCode == 0)
                {
                    // The status bar is refreshed only on a change into Normal, not on every
                    // successful poll.
                    if (connectStatus != ConnectStatus.Normal)
                    {
                        connectStatus = ConnectStatus.Normal;
                        Logger.wirte(MsgType.Info, "refreshTime线程 2");

                        WaitCallback wc = new WaitCallback(SetStatus);
                        Logger.wirte(MsgType.Info, "refreshTime线程 3");

                        HandleCreated();
                        // The argument array is passed explicitly as { null }, so SetStatus
                        // receives a single null argument instead of no arguments.
                        this.BeginInvoke(wc, new object[] { null });
                        Logger.wirte(MsgType.Info, "refreshTime线程 4");
                    }
                    string strTime = string.Empty;
                    string strDate = string.Empty;

                    // The clock is updated only when both date and time strings are non-empty.
                    // Otherwise Global.ServerTime and strcurTradeDay keep their previous values.
                    if (!vo.CurrentDate.Equals("") && !vo.CurrentTime.Equals(""))//粗略计算系统服务器时间
                    {
                        strDate = vo.CurrentDate;
                        strTime = vo.CurrentTime;
                        try
                        {
                            // Date and time are joined with a space and parsed with the current
                            // culture. If that fails, the local clock is used, so ServerTime is
                            // always set inside this branch.
                            dt = DateTime.Parse(strDate + " " + strTime);
                        }
                        catch
                        {
                            dt = DateTime.Now;
                        }

                        Global.ServerTime = dt;
                        Logger.wirte(MsgType.Info, "refreshTime线程 5");
                        // The first poll, where strcurTradeDay is still null or empty, only
                        // records the trade day. f is invoked only when a later reply carries a
                        // different trade day from the stored one.
                        if (strcurTradeDay != null && strcurTradeDay.Length >0 && !strcurTradeDay.Equals(vo.TradeDay))
                        {           
                            Logger.wirte(MsgType.Info, "refreshTime线程 6");
                            f.Invoke();
                            Logger.wirte(MsgType.Info, "refreshTime线程 7");

                        }
                        strcurTradeDay = vo.TradeDay;
                    }
                    // Notices are tracked only outside agency mode. -1 means the server has no
                    // notice, and only a strictly larger ID triggers anything. Example: stored 5,
                    // reply 7 gives LastID 7 and one display; a next reply of 7 is ignored.
                    if (!dataProcess.IsAgency && vo.LastID != -1 && LastID < vo.LastID)
                    {
                        LastID = vo.LastID;

                        Logger.wirte(MsgType.Info, "refreshTime线程 8");
                        StringObjCallback soc = new StringObjCallback(displayMessage);
                        HandleCreated();
                        // LastID is boxed and passed as the single argument to displayMessage on
                        // the UI thread.
                        this.BeginInvoke(soc, vo.LastID);

                        HandleCreated();
                        if (PlayMessageEvent != null)
                        {
                            this.BeginInvoke(PlayMessageEvent);
                        }
                        Logger.wirte(MsgType.Info, "refreshTime线程 9");
                        // The new LastID is saved to the INI file under
                        // SystemMessage/LastIdControl. A write failure is logged as fatal but does
                        // not stop the rest of the poll.
                        ToolsLibrary.util.IniFile file = new ToolsLibrary.util.IniFile(IniFileName);
                        try
                        {
                            file.IniWriteValue("SystemMessage", "LastIdControl", LastID.ToString());
                        }
                        catch (Exception e)
                        {
                            Logger.wirte(MsgType.Fatal, "系统公告写入失败！" + e.ToString());
                        }
                    }
                    // Fill pop-ups and tab refreshes need the server's NewTrade marker and a
                    // finished earlier poll, because firstRefreshTime is set only in finally.
                    // Fills reported on the first poll are therefore not shown.
                    if (vo.NewTrade == 1 && firstRefreshTime == true)
                    {
                        if (vo.TradeMessageList != null && vo.TradeMessageList.Count > 0)
                        {
                            // Merges fills by order number. The list is walked from the end so
                            // that RemoveAt(j) only shifts entries already visited. Example: [A×2,
                            // B×1, A×3] stores A as 3 and B as 1. At j=0 A becomes 5 and that
                            // entry is removed, leaving [B, A] with A shown as 5.
                            Hashtable tmpTradeMessageTable = new Hashtable();
                            int num = vo.TradeMessageList.Count - 1;
                            for (int j = num; j >= 0; j--)
                            {
                                TradeMessage tmpTradeMessage1 = vo.TradeMessageList[j];
                                // Entries with order number 0 are never merged or removed. Because
                                // they are not in the table, the loop below uses them as they are.
                                if (tmpTradeMessage1.OrderNO != 0)
                                {
                                    if (!tmpTradeMessageTable.ContainsKey(tmpTradeMessage1.OrderNO))
                                    {
                                        Logger.wirte(MsgType.Info, "refreshTime线程 10");
                                        //添加一笔交易
                                        TradeMessage tmptm = new TradeMessage();
                                        tmptm.CommodityID = tmpTradeMessage1.CommodityID;
                                        tmptm.MarketID = tmpTradeMessage1.MarketID;
                                        tmptm.OrderNO = tmpTradeMessage1.OrderNO;
                                        tmptm.TradeQuatity = tmpTradeMessage1.TradeQuatity;
                                        tmptm.SettleBasis = tmpTradeMessage1.SettleBasis;
                                        tmptm.BuySell = tmpTradeMessage1.BuySell;
                                        tmptm.TradeType = tmpTradeMessage1.TradeType;
                                        tmpTradeMessageTable.Add(tmptm.OrderNO, tmptm);
                                        Logger.wirte(MsgType.Info, "refreshTime线程 11");
                                    }
                                    else
                                    {
                                        TradeMessage tempTradeMessage2 = (TradeMessage)tmpTradeMessageTable[tmpTradeMessage1.OrderNO];
                                        tempTradeMessage2.TradeQuatity = tempTradeMessage2.TradeQuatity + tmpTradeMessage1.TradeQuatity;
                                        Logger.wirte(MsgType.Info, "refreshTime线程 12");
                                        vo.TradeMessageList.RemoveAt(j);
                                    }
                                }
                            }
                            // One builder is reused and cleared at the start of each pass, so
                            // every queued pop-up holds exactly one trade.
                            StringBuilder strMessage = new StringBuilder(256);
                            foreach (TradeMessage tm in vo.TradeMessageList)
                            {
                                TradeMessage tmpTm = new TradeMessage();
                                strMessage.Remove(0, strMessage.Length);
                                // Merged orders take their summed copy from the table. Entries
                                // with order number 0 use the list item itself.
                                if (tmpTradeMessageTable.ContainsKey(tm.OrderNO))
                                {
                                    tmpTm = (TradeMessage)tmpTradeMessageTable[tm.OrderNO];
                                }
                                else
                                {
                                    tmpTm = tm;
                                }
                                // There are four text layouts: agency or own account, times
                                // whether the commodity ID is non-blank and known in the matching
                                // dictionary. Agency texts start with the agency number. Unknown
                                // commodities leave out the commodity name line.
                                if (dataProcess.IsAgency == true)
                                {
                                    if (tmpTm.CommodityID.Trim().Length > 0 && Global.AgencyCommodityData.ContainsKey(tmpTm.CommodityID))
                                    {
                                        // Trade types 1, 2, 6 and 7 are shown as an order fill
                                        // with its order number. Type 3 takes its label from the
                                        // TRADEOPERATETYPE resource. Every other type uses
                                        // TRADEDEALTYPE.
                                        if (tmpTm.TradeType == 1 || tmpTm.TradeType == 2 || tmpTm.TradeType == 6 || tmpTm.TradeType == 7)
                                        {
                                            //委托成交提示
                                            strMessage.AppendFormat("客户{5}\n\n{0}号委托成交\n{1} {2}{3}{4}手\n", tmpTm.OrderNO,
                                                Global.AgencyCommodityData[tmpTm.CommodityID.ToString().Trim()].CommodityName.ToString(),
                                                Global.GetEnumtoResourcesString("SETTLEBASIS", tmpTm.SettleBasis), Global.GetEnumtoResourcesString("BUYSELL", tmpTm.BuySell), tmpTm.TradeQuatity,Global.AgencyNo);
                                        }
                                        else if (tmpTm.TradeType == 3)
                                        {
                                            // Format slot {0} is the operation-type label here,
                                            // not the order number. The agency number fills slot
                                            // {5}.
                                            strMessage.AppendFormat("客户{5}\n\n{0}成交\n{1} {2}{3}{4}手\n",
                                                      Global.GetEnumtoResourcesString("TRADEOPERATETYPE", tmpTm.TradeType),
                                                Global.AgencyCommodityData[tmpTm.CommodityID.ToString().Trim()].CommodityName.ToString(),
                                                Global.GetEnumtoResourcesString("SETTLEBASIS", tmpTm.SettleBasis),
                                                Global.GetEnumtoResourcesString("BUYSELL", tmpTm.BuySell), tmpTm.TradeQuatity,Global.AgencyNo);
                                        }
                                        else
                                        {
                                            // Same layout as the type 3 text, but the label comes
                                            // from the TRADEDEALTYPE resource table.
                                            strMessage.AppendFormat("客户{5}\n\n{0}成交\n{1} {2}{3}{4}手\n",
                                                Global.GetEnumtoResourcesString("TRADEDEALTYPE", tmpTm.TradeType),
                                                Global.AgencyCommodityData[tmpTm.CommodityID.ToString().Trim()].CommodityName.ToString(),
                                                Global.GetEnumtoResourcesString("SETTLEBASIS", tmpTm.SettleBasis),
                                                Global.GetEnumtoResourcesString("BUYSELL", tmpTm.BuySell), tmpTm.TradeQuatity,Global.AgencyNo);
                                        }
                                    }
                                    else
                                    {
                                        // No commodity name is included, so the slots shift down
                                        // by one and the agency number fills {4}.
                                        if (tmpTm.TradeType == 1 || tmpTm.TradeType == 2 || tmpTm.TradeType == 6 || tmpTm.TradeType == 7)
                                        {
                                            //委托成交提示
                                            strMessage.AppendFormat("客户{4}\n\n{0}号委托成交{1}{2}{3}手\n", tmpTm.OrderNO,
                                              Global.GetEnumtoResourcesString("SETTLEBASIS", tmpTm.SettleBasis),
                                              Global.GetEnumtoResourcesString("BUYSELL", tmpTm.BuySell), tmpTm.TradeQuatity, Global.AgencyNo);
                                        }
                                        else if (tmpTm.TradeType == 3)
                                        {
                                            // Type 3 text without a commodity name. The label
                                            // comes from TRADEOPERATETYPE.
                                            strMessage.AppendFormat("客户{4}\n\n{0}成交{1}{2}{3}手\n",
                                              Global.GetEnumtoResourcesString("TRADEOPERATETYPE", tmpTm.TradeType),
                                              Global.GetEnumtoResourcesString("SETTLEBASIS", tmpTm.SettleBasis),
                                              Global.GetEnumtoResourcesString("BUYSELL", tmpTm.BuySell), tmpTm.TradeQuatity, Global.AgencyNo);
                                        }
                                        else
                                        {
                                            // Text for the remaining trade types without a
                                            // commodity name. The label comes from TRADEDEALTYPE.
                                            strMessage.AppendFormat("客户{4}\n\n{0}成交{1}{2}{3}手\n",
                                                  Global.GetEnumtoResourcesString("TRADEDEALTYPE", tmpTm.TradeType),
                                                  Global.GetEnumtoResourcesString("SETTLEBASIS", tmpTm.SettleBasis),
                                                  Global.GetEnumtoResourcesString("BUYSELL", tmpTm.BuySell), tmpTm.TradeQuatity,Global.AgencyNo);
                                        }
                                    }
                                }
                                else
                                {
                                    // Own-account texts look the commodity up in
                                    // Global.CommodityData instead of the agency dictionary and
                                    // carry no client prefix.
                                    if (tmpTm.CommodityID.Trim().Length > 0 && Global.CommodityData.ContainsKey(tmpTm.CommodityID))
                                    {
                                        // Order-fill text for trade types 1, 2, 6 and 7, with the
                                        // order number in {0} and the commodity name in {1}.
                                        if (tmpTm.TradeType == 1 || tmpTm.TradeType == 2 || tmpTm.TradeType == 6 || tmpTm.TradeType == 7)
                                        {
                                            //委托成交提示
                                            strMessage.AppendFormat("{0}号委托成交\n{1} {2}{3}{4}手\n", tmpTm.OrderNO,
                                                Global.CommodityData[tmpTm.CommodityID.ToString().Trim()].CommodityName.ToString(),
                                                Global.GetEnumtoResourcesString("SETTLEBASIS", tmpTm.SettleBasis), Global.GetEnumtoResourcesString("BUYSELL", tmpTm.BuySell), tmpTm.TradeQuatity);
                                        }
                                        else if (tmpTm.TradeType == 3)
                                        {
                                            // Type 3 own-account text. The operation-type label
                                            // replaces the order number.
                                            strMessage.AppendFormat("{0}成交\n{1} {2}{3}{4}手\n",
                                                      Global.GetEnumtoResourcesString("TRADEOPERATETYPE", tmpTm.TradeType),
                                                Global.CommodityData[tmpTm.CommodityID.ToString().Trim()].CommodityName.ToString(),
                                                Global.GetEnumtoResourcesString("SETTLEBASIS", tmpTm.SettleBasis),
                                                Global.GetEnumtoResourcesString("BUYSELL", tmpTm.BuySell), tmpTm.TradeQuatity);
                                        }
                                        else
                                        {
                                            // Own-account text for all other trade types, labelled
                                            // from TRADEDEALTYPE.
                                            strMessage.AppendFormat("{0}成交\n{1} {2}{3}{4}手\n",
                                                Global.GetEnumtoResourcesString("TRADEDEALTYPE", tmpTm.TradeType),
                                                Global.CommodityData[tmpTm.CommodityID.ToString().Trim()].CommodityName.ToString(),
                                                Global.GetEnumtoResourcesString("SETTLEBASIS", tmpTm.SettleBasis),
                                                Global.GetEnumtoResourcesString("BUYSELL", tmpTm.BuySell), tmpTm.TradeQuatity);
                                        }
                                    }
                                    else
                                    {
                                        // Own-account order-fill text when the commodity is
                                        // unknown or blank, so only the order number and
                                        // quantities appear.
                                        if (tmpTm.TradeType == 1 || tmpTm.TradeType == 2 || tmpTm.TradeType == 6 || tmpTm.TradeType == 7)
                                        {
                                            //委托成交提示
                                            strMessage.AppendFormat("{0}号委托成交{1}{2}{3}手\n", tmpTm.OrderNO,
                                              Global.GetEnumtoResourcesString("SETTLEBASIS", tmpTm.SettleBasis),
                                              Global.GetEnumtoResourcesString("BUYSELL", tmpTm.BuySell), tmpTm.TradeQuatity);
                                        }
                                        else if (tmpTm.TradeType == 3)
                                        {
                                            // Type 3 own-account text without a commodity name.
                                            strMessage.AppendFormat("{0}成交{1}{2}{3}手\n",
                                              Global.GetEnumtoResourcesString("TRADEOPERATETYPE", tmpTm.TradeType),
                                              Global.GetEnumtoResourcesString("SETTLEBASIS", tmpTm.SettleBasis),
                                              Global.GetEnumtoResourcesString("BUYSELL", tmpTm.BuySell), tmpTm.TradeQuatity);
                                        }
                                        else
                                        {
                                            // Fallback own-account text for other trade types
                                            // without a commodity name.
                                            strMessage.AppendFormat("{0}成交{1}{2}{3}手\n",
                                                  Global.GetEnumtoResourcesString("TRADEDEALTYPE", tmpTm.TradeType),
                                                  Global.GetEnumtoResourcesString("SETTLEBASIS", tmpTm.SettleBasis),
                                                  Global.GetEnumtoResourcesString("BUYSELL", tmpTm.BuySell), tmpTm.TradeQuatity);
                                        }
                                    }
                                }
                                Logger.wirte(MsgType.Info, "refreshTime线程 13");
                                StringObjCallback soc1 = new StringObjCallback(displayTradeInfo);
                                // Reset to 0 before each pop-up is queued. The value is shared
                                // form state read elsewhere.
                                refreshHoldingDetailInfo = 0;
                                HandleCreated();
                                // Each trade gets its own BeginInvoke, so several fills in one
                                // reply produce several displayTradeInfo calls in list order.
                                this.BeginInvoke(soc1, strMessage.ToString());
                                Logger.wirte(MsgType.Info, "refreshTime线程 14");
                            }

                        }
                        // The tab flags are set before the tab refresh is queued, so the
                        // visible tab reloads the fill.
                        DelegateRefresh();
                        // This tab refresh runs whenever NewTrade is 1 after the first poll, even
                        // when the message list was null or empty.
                        UpdataEvent UE = new UpdataEvent(UpDataTabCtrl);
                        DelegateLoadHIF6();
                        HandleCreated();
                        this.BeginInvoke(UE);
                        Logger.wirte(MsgType.Info, "refreshTime线程 15");
                    }

                    #region "系统状态及异常处理"

                    // The shared status is copied under the lock, so the comparisons below do not
                    // hold the lock. Other threads write it under the same object.
                    SystemStatus tempCurrentSystemStatus;
                    lock (_CurrentSystemStatusObject)
                    {
                        tempCurrentSystemStatus = this._CurrentSystemStatus;
                    }

                    // A change to Trade or NoTrade only stores the new value. Repeating the same
                    // status does nothing here.
                    if ((vo.SystemStatus == (short)SystemStatus.Trade || vo.SystemStatus == (short)SystemStatus.NoTrade)
                        && (short)tempCurrentSystemStatus != vo.SystemStatus)
                    {
                        lock (_CurrentSystemStatusObject)
                        {
                            // Enum.Parse on the numeric string gives the enum member with that
                            // underlying value.
                            this._CurrentSystemStatus = (SystemStatus)Enum.Parse(typeof(SystemStatus), vo.SystemStatus.ToString());
                        }
                    }
                    else if (vo.SystemStatus == (short)SystemStatus.Close && (short)tempCurrentSystemStatus != vo.SystemStatus)
                    {

                        // Removing with new delegate instances works because delegate equality
                        // compares target and method. The five quote handlers then stop receiving
                        // HQRefreashed updates.
                        HQRefreashed -= new RefreshHQHanlder(UpDataHoldingDetailInfoHQ);
                        HQRefreashed -= new RefreshHQHanlder(UpDataHoldingDetailInfoF5HQ);
                        HQRefreashed -= new RefreshHQHanlder(FillHoldingInfoFloatingPrice);
                        HQRefreashed -= new RefreshHQHanlder(UpdateCustomerOrderF10HQ);
                        HQRefreashed -= new RefreshHQHanlder(UpdateMemberFundPrice);

                        lock (_CurrentSystemStatusObject)
                        {
                            this._CurrentSystemStatus = (SystemStatus)Enum.Parse(typeof(SystemStatus), vo.SystemStatus.ToString());
                        }
                        //需重新登陆
                        UpdataEvent UE = new UpdataEvent(UpDataTabCtrl);
                        HandleCreated();
                        this.BeginInvoke(UE);
                    }
                    // The status label is updated on every successful poll. Close shows the Close
                    // text, and every other non-error status, NoTrade included, shows the Trade
                    // text.
                    if (vo.SystemStatus != (short)SystemStatus.TradeError)
                    {

                        UpdataCurrentSystemStatus USS = new UpdataCurrentSystemStatus(UpdataSystemStatus);
                        HandleCreated();
                        if (vo.SystemStatus == (short)SystemStatus.Close)
                            this.BeginInvoke(USS, string.Format("系统状态：{0}", Global.GetEnumtoResourcesString("SYSTEMSTATUS", (short)SystemStatus.Close)));
                        else
                            this.BeginInvoke(USS, string.Format("系统状态：{0}", Global.GetEnumtoResourcesString("SYSTEMSTATUS", (short)SystemStatus.Trade)));
                    }
                    else
                    {
                        HandleCreated();
                        UpdataCurrentSystemStatus USS = new UpdataCurrentSystemStatus(UpdataSystemStatus);
                        // A TradeError reply clears the status label by passing an empty string.
                        this.BeginInvoke(USS, string.Empty);
                    }

                    #endregion 系统状态及异常处理
                }
                else
                {
                    // Failure path. The code is logged, and connectStatus is chosen from it: -201
                    // gives QZDisconnect, -2001 gives TimeOut, and anything else gives Disconnect.
                    Logger.wirte(MsgType.Error, string.Format("主窗体获取服务器系统时间错误：{0} {1}", vo.RetCode, vo.RetMessage));
                    if (vo != null && vo.RetCode == -201)
                    {
                        Logger.wirte(MsgType.Error, "ConnectStatus.QZDisconnect");
                        connectStatus = ConnectStatus.QZDisconnect;
                    }
                    else if (vo != null && vo.RetCode == -2001)
                    {
                        Logger.wirte(MsgType.Error, "ConnectStatus.TimeOut");
                        connectStatus = ConnectStatus.TimeOut;
                    }
                    else
                    {
                        Logger.wirte(MsgType.Error, "ConnectStatus.Disconnect");
                        connectStatus = ConnectStatus.Disconnect;
                        // Only the Disconnect case calls h, with both arguments null, and only
                        // when it is assigned.
                        if (h != null)
                        {
                            h(null, null);
                        }
                    }
                    Logger.wirte(MsgType.Info, "refreshTime线程 16");
                    // SetStatus is queued for every failure code, so the status bar reflects the
                    // new connectStatus each time.
                    WaitCallback wc = new WaitCallback(SetStatus);
                    HandleCreated();
                    this.BeginInvoke(wc, new object[] { null });
                    Logger.wirte(MsgType.Info, "refreshTime线程 17");
                }
                // Re-opens the guard on the normal path. finally sets it again so that an
                // exception cannot leave later polls locked out.
                refreshTimeFlag = true;

                
            }
            catch (Exception ee)
            {
                // Exceptions are logged and swallowed, so the caller never sees a failed poll
                // apart from the log.
                Logger.wirte(ee);
            }
            finally
            {
                if (semaphores != null)
                {
                    // Signals waiters on every path that reached the try block, whether the poll
                    // succeeded or failed.
                    semaphores.Set();
                }
                refreshTimeFlag = true;
                // From now on, NewTrade replies produce fill pop-ups and tab refreshes.
                firstRefreshTime = true;
            }
            Logger.wirte(MsgType.Info, "refreshTime线程结束 ");
        }

        /// <summary>
        /// Parameterless delegate type used for reload callbacks.
        /// </summary>
        public delegate void ReLoadHanlder();
        /// <summary>
        /// Marks each tab page flag for reload when the AutoRefresh setting is on. refreshFlag is
        /// cleared whether or not the setting is on.
        /// </summary>
        internal void DelegateRefresh()
        {
            // Reads the setting from the IniData singleton each time, so a change takes effect on
            // the next call.
            if (IniData.GetInstance().AutoRefresh)
            {
                F2Flag = true;
                F3Flag = true;
                F4Flag = true;
                F5Flag = true;
                F6Flag = true;
                F7Flag = true;
                F8Flag = true;
                F10Flag = true;
            }
            // Cleared on both paths, so an earlier request to refresh is dropped even when auto
            // refresh is off.
            refreshFlag = false;
        }
        #endregion 刷新服务器时间

    }
}
