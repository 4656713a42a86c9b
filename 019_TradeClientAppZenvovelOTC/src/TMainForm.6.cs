/*
 * Builds and maintains the order-info (F3) grid, withdraws orders in the background, fills the
 * query filter combo boxes and sets up the customer-order (F10) grid. For the F3 grid,
 * DataViewAddQueryF3Sum appends a "Total" row tagged with AutoID 100000, and DataTableSort and the
 * column-header sort put AutoID first so that row sorts after the others. A withdrawal goes from
 * the context-menu handler (confirm, commodity lookup, W_D_T_P permission check) to
 * WithdrawOrderX(request). That method pairs the request with a named AutoResetEvent from
 * DictionarySemaphore and queues the object overload on the thread pool. The worker calls
 * TradeLibrary.WithDrawOrder and uses BeginInvoke to hand the response to WithdrawOrderMessage on
 * the UI thread. DelegateLoadCOF10 queues the F10 query the same way and uses a busy flag to skip
 * overlapping requests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.OTC.Library;
using TradeInterface.Zenvovel.OTC;
using TradeInterface.Zenvovel.OTC.DataVO;
using MELNOTOR.Log;
using ToolsLibrary;
using ToolsLibrary.util;

namespace TradeClientApp.Zenvovel.OTC
{
    public partial class TMainForm : Form
    {
        #region 定义函数
        /// <summary>
        /// Adds the column header height to every row's height to get the grid's content height,
        /// then averages the row heights into a scroll unit for OrderInfoF3ScrollV. Example: a 24
        /// px header and three 22 px rows give 90, and the unit is (90 - 24) / 3 = 22. With no
        /// rows, only the height is reset to the header height; the unit and the scroll bar are
        /// left as they were.
        /// </summary>
        private void CalculateOrderInfoF3Height()
        {
            OrderInfoF3Height = dgvOrderInfoF3.ColumnHeadersHeight;
            if (dgvOrderInfoF3.Rows.Count > 0)
            {
                for (int i = 0; i < dgvOrderInfoF3.Rows.Count; i++)
                {
                    OrderInfoF3Height += dgvOrderInfoF3.Rows[i].Height;
                }
                // The header is subtracted first so the unit is the average row height only.
                OrderInfoF3HeightUnit = (OrderInfoF3Height - dgvOrderInfoF3.ColumnHeadersHeight) / dgvOrderInfoF3.Rows.Count;
                OrderInfoF3ScrollV.SetPosition(OrderInfoF3Height, OrderInfoF3HeightUnit, dgvOrderInfoF3.Height, 0);
            }
        }

        /// <summary>
        /// Returns a new table holding the rows of dtable that match the filter in sql, in the
        /// requested order. The row tagged AutoID 100000 (the total row) is kept even when the
        /// filter would drop it. Because AutoID ASC is the first sort key, the total row comes
        /// after the rows with a lower or empty AutoID.
        /// </summary>
        private DataTable DataTableSort(DataTable dtable, string sql, string columnName, string sortFld)
        {
            
            DataRow[] drFilter;
            try
            {
                // If dtable has no AutoID column, this Select throws, and the catch repeats the
                // query with the plain filter and sort and no total-row handling.
                drFilter = dtable.Select(sql + " or AutoID='100000' ", " AutoID ASC, " + columnName + " " + sortFld);
            }
            catch (Exception)
            {
                drFilter = dtable.Select(sql, columnName + " " + sortFld);
            }


            // Clone copies only the schema, so the copy starts empty and gets exactly the selected
            // rows in their sorted order.
            DataTable dtableCopy = dtable.Clone();
            dtableCopy.Clear();
            for (int i = 0; i < drFilter.Length; i++)
            {
                // ImportRow copies each row's values into the copy, so the returned table does not
                // share rows with dtable.
                dtableCopy.ImportRow(drFilter[i]);
            }

            return dtableCopy;
        }

        /// <summary>
        /// Recomputes the total row of the F3 query view: it removes any existing "Total" row, then
        /// appends a fresh one when at least two data rows remain. The view is changed in place and
        /// also returned.
        /// </summary>
        private DataView DataViewAddQueryF3Sum(DataView dataView)
        {
            // Fast path: the total row normally sits last because of the AutoID sort, so only the
            // last row is checked. A view holding a single row falls through to the loop below,
            // which removes that row if it is a total.
            if (dataView.Count > 1 && Convert.ToString(dataView[dataView.Count - 1].Row["CommodityName"]) == Total)
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                // Scans every row for a total that is not in the last position; each Delete shifts
                // the following rows down by one index.
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (Convert.ToString(dataView[i].Row["CommodityName"]) == Total)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }
            // 添加汇总行
            if (dataView.Count > 1)
            {
                // A total row is only added for two or more data rows; a single row gets no total.
                dataView.AllowNew = true;
                long qtyTotal = 0;
                double frozenMarginTotal = 0;
                double frozenFeetotal = 0;
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    // Adds the AutoID helper column when it is missing, so DataTableSort and the
                    // header sort can order the total row last.
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int))); //增加辅助列
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    // The casts require TradeQuantity to hold long and FrozenMargin and FrozenFee
                    // to hold double. A DBNull or any other type throws InvalidCastException, and
                    // this method does not catch it.
                    qtyTotal += (long)dataView[i].Row["TradeQuantity"];
                    frozenMarginTotal += (double)dataView[i].Row["FrozenMargin"];
                    frozenFeetotal += (double)dataView[i].Row["FrozenFee"];
                }
                // Takes the "N rows" caption from resources and falls back to the built-in format
                // when the resource is missing or empty.
                string totalNumberFormat = Global.m_PMESResourceManager.GetString("PMESStr_TOTALNUM");
                if (totalNumberFormat == null || totalNumberFormat.Length == 0)
                {
                    totalNumberFormat = "共{0}条";
                }
                // The new row is counted in dataView.Count while it is pending, which is why the
                // caption below subtracts one. Example: three data rows make Count 4 after AddNew,
                // and the caption shows 3.
                DataRowView newRow = dataView.AddNew();
                newRow["CommodityName"] = Total;
                newRow["SellBuy"] = string.Format(totalNumberFormat, dataView.Count - 1);
                newRow["TradeQuantity"] = qtyTotal;
                newRow["FrozenMargin"] = frozenMarginTotal;
                newRow["FrozenFee"] = frozenFeetotal;
                // 100000 is the value DataTableSort matches in its filter to keep this row.
                newRow["AutoID"] = 100000; //辅助列，置最大值
                // A column mapped as Hidden is left out of the view's bindable properties, so a
                // grid bound to this view does not show AutoID.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            }
            return dataView;
        }

        /// <summary>
        /// 撤销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemWithdrawOrder_Click(object sender, EventArgs e)
        {
            //增加撤销提示(四种撤销--委托，限价止损，跟踪止损，止盈止损)
            if (!SubmitConfirm(string.Format("确定撤销{0}吗？", Global.m_PMESResourceManager.GetString("PMESStr_TM_MESSAGEFORM"))))
                return;

            // Any failure below, such as a stale context-menu row index or an empty cell, is
            // caught and logged, and no request is sent.
            try
            {
                // _XJGridContextMenuRowIndex is the dgvOrderInfo row the context menu was opened
                // on; its OrderNo, CommodityID and CommodityName cells drive the withdrawal.
                DataGridViewRow drv = dgvOrderInfo.Rows[_XJGridContextMenuRowIndex];
                long orderNo = Convert.ToInt64(drv.Cells["OrderNo"].Value);
                string commodityId = drv.Cells["CommodityID"].Value.ToString();
                string commodityName = drv.Cells["CommodityName"].Value.ToString();
                WithDrawOrderRequestVO withdrawOrderRequestVO = new WithDrawOrderRequestVO();
                // Agency sessions check permissions against AgencyCommodityData and other sessions
                // against CommodityData; both branches then do the same thing.
                if (dataProcess.IsAgency)
                {
                    //代客户端
                    if (Global.AgencyCommodityData != null && Global.AgencyCommodityData.ContainsKey(commodityId))
                    {
                        CommodityInfo commodityInfo = Global.AgencyCommodityData[commodityId];
                        // W_D_T_P is the per-commodity flag checked before a withdrawal; when it
                        // is false, an error dialog is shown and nothing is sent.
                        if (!commodityInfo.W_D_T_P)
                        {
                            MessageForm msgBox = new MessageForm("错误", string.Format("没有撤销{0}权限", Global.m_PMESResourceManager.GetString("PMESStr_TM_MESSAGEFORM")), 1, StatusBarType.Fail);
                            msgBox.Owner = this;
                            msgBox.ShowDialog();
                            msgBox.Dispose();
                            return;
                        }

                        // Sets only OrderNo and UserID, then queues the request; the server reply
                        // arrives later through WithdrawOrderMessage.
                        FillWithdrawOrderXRequestVO(withdrawOrderRequestVO, orderNo);
                        WithdrawOrderX(withdrawOrderRequestVO);
                    }
                    else
                    {
                        // The commodity is not in the loaded dictionary (or the dictionary is
                        // null), so the user only sees an error naming the commodity.
                        MessageForm msgBox = new MessageForm("错误", string.Format("无法找到商品\"{0}\"", commodityName), 1, StatusBarType.Fail);
                        msgBox.Owner = this;
                        msgBox.ShowDialog();
                        msgBox.Dispose();
                    }
                }
                else
                {
                    // Same checks as the agency branch, against the normal commodity dictionary.
                    if (Global.CommodityData != null && Global.CommodityData.ContainsKey(commodityId))
                    {
                        CommodityInfo commodityInfo = Global.CommodityData[commodityId];
                        if (!commodityInfo.W_D_T_P)
                        {
                            MessageForm msgBox = new MessageForm("错误", string.Format("没有撤销{0}权限", Global.m_PMESResourceManager.GetString("PMESStr_TM_MESSAGEFORM")), 1, StatusBarType.Fail);
                            msgBox.Owner = this;
                            msgBox.ShowDialog();
                            msgBox.Dispose();
                            return;
                        }

                        FillWithdrawOrderXRequestVO(withdrawOrderRequestVO, orderNo);
                        WithdrawOrderX(withdrawOrderRequestVO);
                    }
                    else
                    {
                        MessageForm msgBox = new MessageForm("错误", string.Format("无法找到商品\"{0}\"", commodityName), 1, StatusBarType.Fail);
                        msgBox.Owner = this;
                        msgBox.ShowDialog();
                        msgBox.Dispose();
                    }

                }
            }
            #region catch
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            #endregion

        }

        /// <summary>
        /// Runs on the UI thread. It takes the shared "WithdrawOrderX" event, creating it signalled
        /// on first use, and wraps it with the request in a ThreadPoolParameter. It then queues the
        /// object overload below on the thread pool, so the call returns at once.
        /// </summary>
        private void WithdrawOrderX(WithDrawOrderRequestVO withDrawOrderRequestVO)
        {
            try
            {
                Logger.wirte(MsgType.Normal, "下单线程提交，等待程序处理");
                ThreadPoolParameter parameter = new ThreadPoolParameter();
                if (DictionarySemaphore.ContainsKey("WithdrawOrderX"))
                {
                    if (DictionarySemaphore.ContainsKey("WithdrawOrderX"))
                    {
                        parameter.Semaphores = (AutoResetEvent)DictionarySemaphore["WithdrawOrderX"];
                    }
                    parameter.obj = withDrawOrderRequestVO;
                }
                else
                {
                    DictionarySemaphore.Add("WithdrawOrderX", new AutoResetEvent(true));
                    parameter.Semaphores = (AutoResetEvent)DictionarySemaphore["WithdrawOrderX"];
                    parameter.obj = withDrawOrderRequestVO;
                }
                // Because the argument type is object, the delegate binds to the
                // WithdrawOrderX(object) overload.
                WaitCallback waitCallback = new WaitCallback(WithdrawOrderX);
                ThreadPool.QueueUserWorkItem(waitCallback, parameter);
            }
            catch (Exception e)
            {
                Logger.wirte(e);
            }


        }


        /// <summary>
        /// Thread-pool worker. When WithdrawOrderXflag shows that another withdrawal is running, it
        /// returns and the request is not sent. Otherwise it sends the request and passes the
        /// response, including null, to WithdrawOrderMessage on the UI thread.
        /// </summary>
        private void WithdrawOrderX(object _withDrawOrderRequestVO)
        {
            AutoResetEvent Semaphores = null;
            {
                try
                {
                    if (WithdrawOrderXflag)
                    {
                        return;
                    }
                    WithdrawOrderXflag = true;
                    ThreadPoolParameter parameter = (ThreadPoolParameter)_withDrawOrderRequestVO;
                    Semaphores = parameter.Semaphores;
                    // The event stays unsignalled while the server call runs; the finally block
                    // signals it again whether or not the call succeeds.
                    Semaphores.Reset();
                    WithDrawOrderRequestVO withDrawOrderRequestVO = (WithDrawOrderRequestVO)parameter.obj;
                    // A blocking network call, which is why it runs on a pool thread and not on
                    // the UI thread.
                    ResponseVO responseVO = dataProcess.TradeLibrary.WithDrawOrder(withDrawOrderRequestVO);
                    ResponseVOWithdrawOrderCallback d = new ResponseVOWithdrawOrderCallback(WithdrawOrderMessage);
                    HandleCreated();
                    // BeginInvoke queues the callback on the form's UI thread, where the result
                    // dialog has to be shown; it needs the form's window handle to exist.
                    this.BeginInvoke(d, responseVO);
                }
                #region catch
                catch (Exception ex)
                {
                    Logger.wirte(ex);
                }
                #endregion
                finally
                {
                    if (Semaphores != null)
                        Semaphores.Set();
                    WithdrawOrderXflag = false;
                }
            }
        }

        /// <summary>
        /// 用消息方式响应回调函数
        /// </summary>
        /// <param name="responseVO"></param>
        private void WithdrawOrderMessage(ResponseVO responseVO)
        {
            // Runs on the UI thread. RetCode 0 counts as success: a confirmation is shown, and
            // after it closes the order and related lists reload. Any other code, or a null
            // response, shows an error only when FailShowDialog is enabled; otherwise the failure
            // is only logged by the trace lines.
            try
            {
                Logger.wirte(MsgType.Normal, "WithdrawOrderMessage线程启动1");
                if (responseVO != null && responseVO.RetCode == 0)
                {
                    MessageForm msgBox = new MessageForm("提示", "操作成功！", 1, StatusBarType.Ready);
                    msgBox.Owner = this;
                    msgBox.ShowDialog();
                    msgBox.Dispose();
                    Logger.wirte(MsgType.Normal, "WithdrawOrderMessage线程2");
                    DelegateLoadOI(true);
                    DelegateLoadFI(true);
                    Logger.wirte(MsgType.Normal, "WithdrawOrderMessage线程3");
                }
                else
                    if (IniData.GetInstance().FailShowDialog) //系统异常返回null
                    {
                        Logger.wirte(MsgType.Normal, "WithdrawOrderMessage线程2");
                        // A null response produces a generic system-error text, because there is
                        // no RetMessage to show.
                        MessageForm msgBox = new MessageForm("错误", responseVO != null ? responseVO.RetMessage : "系统异常", 1, StatusBarType.Fail);
                        msgBox.Owner = this;
                        msgBox.ShowDialog();
                        msgBox.Dispose();
                        Logger.wirte(MsgType.Normal, "WithdrawOrderMessage线程3");
                    }
            }
            #region catch
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            #endregion
            Logger.wirte(MsgType.Normal, "WithdrawOrderMessage线程完成");
        }

        /// <summary>
        /// 填充撤单
        /// </summary>
        /// <param name="req"></param>
        /// <param name="orderNo"></param>
        private void FillWithdrawOrderXRequestVO(WithDrawOrderRequestVO req, long orderNo)
        {
            // Only these two fields are set; the rest of the request keeps its defaults.
            req.OrderNo = orderNo;
            req.UserID = Global.UserID;
        }

        private void toolStripMenuItemXJCancel_Click(object sender, EventArgs e)
        {
            this.contextMenuStripXJ.Close();
        }

        /// <summary>
        /// Refreshing is allowed when F2Flag is set or when IdleOnMoudel has reached
        /// MaxIdleOnMoudel, with 5 passed as the fallback for that setting. Example: with the
        /// setting absent and IdleOnMoudel at 3 while F2Flag is false, the user gets the "too
        /// frequent" warning.
        /// </summary>
        private void toolStripMenuItemXJRefresh_Click(object sender, EventArgs e)
        {
            if (F2Flag || IdleOnMoudel >= ToolsLibrary.util.Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5))
            {
                UpDataTabCtrl();
                return;
            }
            MessageForm msgBox = new MessageForm("提示", "刷新频率过高请稍候重试！", 1, StatusBarType.Warn);
            msgBox.ShowDialog();
        }

        private void dgvOrderInfoF3_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// Each binder catches and logs its own exceptions, so a failure in one does not stop the
        /// others from filling their boxes.
        /// </summary>
        private void InitComboxLable()
        {
            try
            {
                BindCommodity();
                BindTradeType();
                BindOrderInfoState();
                BindBuySell();
                BindSettleBasis();
            }
            #region catch
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            #endregion
        }

        /// <summary>
        /// Fills the commodity filter with CommodityName as the text and CommodityID as the value,
        /// from the agency or normal dictionary depending on the session. The box is cleared first
        /// so repeated calls do not add duplicates. If the dictionary is null, the method returns
        /// with the box left empty, with no show-all entry and no selection.
        /// </summary>
        private void BindCommodity()
        {
            try
            {
                cbCommodity.Items.Clear();
                if (dataProcess.IsAgency)
                {
                    if (Global.AgencyCommodityData == null)
                    {
                        return;
                    }
                }
                else
                {
                    if (Global.CommodityData == null)
                    {
                        return;
                    }
                }
                string showText;
                string valueText;
                CBListItem cbListItem;

                if (dataProcess.IsAgency)
                {
                    foreach (KeyValuePair<string, CommodityInfo> info in Global.AgencyCommodityData)
                    {
                        showText = info.Value.CommodityName;
                        valueText = info.Value.CommodityID;
                        cbListItem = new CBListItem(valueText, showText);
                        cbCommodity.Items.Add(cbListItem);
                    }
                }
                else
                {
                    foreach (KeyValuePair<string, CommodityInfo> info in Global.CommodityData)
                    {
                        showText = info.Value.CommodityName;
                        valueText = info.Value.CommodityID;
                        cbListItem = new CBListItem(valueText, showText);
                        cbCommodity.Items.Add(cbListItem);
                    }
                }



                //在COMBOBOX增加全部ITEM
                {
                    // Show-all is inserted at index 0 with value "-2", so SelectedIndex 0 (also
                    // used by btReset_Click) means no commodity filter.
                    string showAll = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "DL_SHOWALL"));
                    cbListItem = new CBListItem("-2", showAll);
                    cbCommodity.Items.Insert(0, cbListItem);
                    //选择第一个ITEM
                    cbCommodity.SelectedIndex = 0;
                }
            }
            #region catch
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            #endregion
        }

        /// <summary>
        /// Client identity sees a single Common entry and no show-all item. Other identities get
        /// every TradeType value plus show-all at index 0. Either way index 0 is selected, so the
        /// default is Common for clients and show-all for everyone else.
        /// </summary>
        private void BindTradeType()
        {
            try
            {
                cbOrderInfoType.Items.Clear();
                string showText;
                string valueText;
                CBListItem cbListItem;
                if (dataProcess.sIdentity == Identity.Client)
                {
                    showText = Global.GetEnumtoResourcesString("TRADETYPE", (int)TradeType.Common);
                    valueText = string.Format("{0}", Convert.ToInt32(TradeType.Common));
                    cbListItem = new CBListItem(valueText, showText);
                    cbOrderInfoType.Items.Add(cbListItem);
                }
                else
                {
                    // Enum.GetValues returns the values sorted by their numeric value. Each one is
                    // shown through the "TRADETYPE" resource prefix and stored as its number in
                    // text form.
                    foreach (int i in Enum.GetValues(typeof(TradeType)))
                    {
                        showText = Global.GetEnumtoResourcesString("TRADETYPE", i);
                        valueText = string.Format("{0}", i);
                        cbListItem = new CBListItem(valueText, showText);
                        cbOrderInfoType.Items.Add(cbListItem);
                    }
                    //在COMBOBOX增加全部ITEM
                    {
                        string showAll = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "DL_SHOWALL"));
                        cbListItem = new CBListItem("-2", showAll);
                        cbOrderInfoType.Items.Insert(0, cbListItem);
                    }
                }
                cbOrderInfoType.SelectedIndex = 0;
            }
            #region catch
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            #endregion

        }
        /// <summary>
        /// Same pattern as the other enum filters: every OrderInfoState value, shown through the
        /// "ORDERINFOSTATE" resources, plus show-all "-2" at index 0, which is selected.
        /// </summary>
        private void BindOrderInfoState()
        {
            try
            {
                cbStatic.Items.Clear();
                string showText;
                string valueText;
                CBListItem cbListItem;
                foreach (int i in Enum.GetValues(typeof(OrderInfoState)))
                {
                    showText = Global.GetEnumtoResourcesString("ORDERINFOSTATE", i);
                    valueText = string.Format("{0}", i);
                    cbListItem = new CBListItem(valueText, showText);
                    cbStatic.Items.Add(cbListItem);
                }
                //在COMBOBOX增加全部ITEM
                {
                    string showAll = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "DL_SHOWALL"));
                    cbListItem = new CBListItem("-2", showAll);
                    cbStatic.Items.Insert(0, cbListItem);
                    //选择第一个ITEM
                    cbStatic.SelectedIndex = 0;
                }
            }
            #region catch
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            #endregion
        }

        /// <summary>
        /// Every BuySell value, shown through the "BUYSELL" resources, with show-all "-2" at index
        /// 0 selected.
        /// </summary>
        private void BindBuySell()
        {
            try
            {
                cbBuySell.Items.Clear();
                string showText;
                string valueText;
                CBListItem cbListItem;
                foreach (int i in Enum.GetValues(typeof(BuySell)))
                {
                    showText = Global.GetEnumtoResourcesString("BUYSELL", i);
                    valueText = string.Format("{0}", i);
                    cbListItem = new CBListItem(valueText, showText);
                    cbBuySell.Items.Add(cbListItem);
                }
                //在COMBOBOX增加全部ITEM
                {
                    string showAll = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "DL_SHOWALL"));
                    cbListItem = new CBListItem("-2", showAll);
                    cbBuySell.Items.Insert(0, cbListItem);
                    //选择第一个ITEM
                    cbBuySell.SelectedIndex = 0;
                }
            }
            #region catch
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            #endregion
        }

        /// <summary>
        /// Every SettleBasis value, shown through the "SETTLEBASIS" resources, with show-all "-2"
        /// at index 0 selected.
        /// </summary>
        private void BindSettleBasis()
        {
            try
            {
                cbSettleBasis.Items.Clear();
                string showText;
                string valueText;
                CBListItem cbListItem;
                foreach (int i in Enum.GetValues(typeof(SettleBasis)))
                {
                    showText = Global.GetEnumtoResourcesString("SETTLEBASIS", i);
                    valueText = string.Format("{0}", i);
                    cbListItem = new CBListItem(valueText, showText);
                    cbSettleBasis.Items.Add(cbListItem);
                }
                //在COMBOBOX增加全部ITEM
                {
                    string showAll = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "DL_SHOWALL"));
                    cbListItem = new CBListItem("-2", showAll);
                    cbSettleBasis.Items.Insert(0, cbListItem);
                    //选择第一个ITEM
                    cbSettleBasis.SelectedIndex = 0;
                }
            }
            #region catch
            catch (Exception ex)
            {
                Logger.wirte(ex);
            } 
            #endregion
        }

        /// <summary>
        /// Uses the same throttle as the context-menu refresh but checks F3Flag instead of F2Flag.
        /// Selectbt is disabled before UpDataTabCtrl runs so the query cannot be started twice from
        /// the button.
        /// </summary>
        private void Selectbt_Click(object sender, EventArgs e)
        {
            try
            {
                if (F3Flag || IdleOnMoudel >= ToolsLibrary.util.Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5))
                {
                    this.Selectbt.Enabled = false;
                    UpDataTabCtrl();
                }
                else
                {
                    MessageForm msgBox = new MessageForm("提示", "刷新频率过高请稍候重试！", 1, StatusBarType.Warn);
                    msgBox.ShowDialog();
                }
            }
            #region catch
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            #endregion
        }

        /// <summary>
        /// Sets every filter back to index 0. That is show-all for the boxes filled with it, and
        /// Common for the trade-type box of a Client identity.
        /// </summary>
        private void btReset_Click(object sender, EventArgs e)
        {
            this.cbCommodity.SelectedIndex = 0;
            this.cbOrderInfoType.SelectedIndex = 0;
            this.cbBuySell.SelectedIndex = 0;
            this.cbStatic.SelectedIndex = 0;
            this.cbSettleBasis.SelectedIndex = 0;
        }

  
        /// <summary>
        /// Sorts the bound view on the clicked column with the total row kept last, then flips
        /// m_order so the next click reverses the direction. Example: with m_order " ASC ", the
        /// column is sorted ascending, the glyph shows Ascending, and m_order becomes " Desc ".
        /// </summary>
        private void dgvOrderInfoF3_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DataView d = (DataView)dgvOrderInfoF3.DataSource;
                try
                {
                    try
                    {
                        // This fails when the table has no AutoID column, because no total row was
                        // ever added; the catch then sorts on the clicked column alone.
                        d.Sort = " AutoID ASC, " + dgvOrderInfoF3.Columns[e.ColumnIndex].Name.ToString() + m_order;
                    }
                    catch (Exception)
                    {
                        d.Sort = " " + dgvOrderInfoF3.Columns[e.ColumnIndex].Name.ToString() + m_order;
                    }
                }
                finally
                {
                    // Runs in finally, so the glyph and the toggle update even if the fallback
                    // sort throws.
                    if (m_order == " ASC ")
                    {
                        this.dgvOrderInfoF3.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                        m_order = " Desc ";
                    }
                    else
                    {
                        this.dgvOrderInfoF3.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        m_order = " ASC ";
                    }
                }
            }
        }

        /// <summary>
        /// Sets resource-based headers and display formats on the customer-order (F10) grid. "f2"
        /// shows average prices with two fixed decimals, and "n2" adds group separators to amounts
        /// and floating profit and loss. If any named column is missing, that statement throws and
        /// the columns after it stay unconfigured.
        /// </summary>
        private void SetCOF10DataGridColText()
        {
            try
            {
                dgvCustomerOrderF10.Columns["Commodity"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "CO_COMMODITYNAME"));
                dgvCustomerOrderF10.Columns["Commodity"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgvCustomerOrderF10.Columns["BuyAveragePrice"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "CO_BUYAVERAGEPRICE"));
                dgvCustomerOrderF10.Columns["BuyAveragePrice"].DefaultCellStyle.Format = "f2";
                dgvCustomerOrderF10.Columns["BuyAveragePrice"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["BuyHoldingAmount"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "CO_BUYHOLDINGAMOUNT"));
                dgvCustomerOrderF10.Columns["BuyHoldingAmount"].DefaultCellStyle.Format = "n2";
                dgvCustomerOrderF10.Columns["BuyHoldingAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["BuyQuantity"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "CO_BUYQUANTITY"));
                dgvCustomerOrderF10.Columns["BuyQuantity"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["BuyFloat"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "CO_BUYFLOAT"));
                dgvCustomerOrderF10.Columns["BuyFloat"].DefaultCellStyle.Format = "n2";
                dgvCustomerOrderF10.Columns["BuyFloat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvCustomerOrderF10.Columns["SellAveragePrice"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "CO_SELLAVERAGEPRICE"));
                dgvCustomerOrderF10.Columns["SellAveragePrice"].DefaultCellStyle.Format = "f2";
                dgvCustomerOrderF10.Columns["SellAveragePrice"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["SellHoldingAmount"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "CO_SELLHOLDINGAMOUNT"));
                dgvCustomerOrderF10.Columns["SellHoldingAmount"].DefaultCellStyle.Format = "n2";
                dgvCustomerOrderF10.Columns["SellHoldingAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["SellQuantity"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "CO_SELLQUANTITY"));
                dgvCustomerOrderF10.Columns["SellQuantity"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["SellFloat"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "CO_SELLFLOAT"));
                dgvCustomerOrderF10.Columns["SellFloat"].DefaultCellStyle.Format = "n2";
                dgvCustomerOrderF10.Columns["SellFloat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvCustomerOrderF10.Columns["JingTouCun"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "CO_JINGTOUCUN"));
                dgvCustomerOrderF10.Columns["JingTouCun"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10.Columns["Float"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "CO_FLOAT"));
                dgvCustomerOrderF10.Columns["Float"].DefaultCellStyle.Format = "n2";
                dgvCustomerOrderF10.Columns["Float"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // CommodityID stays in the grid's data but is hidden from the user.
                dgvCustomerOrderF10.Columns["CommodityID"].HeaderText = "CommodityID";
                dgvCustomerOrderF10.Columns["CommodityID"].Visible = false;
            }
            #region catch
            catch (Exception ex)
            {
                Logger.wirte(ex);
            } 
            #endregion
        }

        private void InitCustomerOrderF10()
        {
            try
            {
                gbCustomerOrderF10.Text = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "GB_CUSTOMERORDER"));
            }
            #region catch
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            #endregion
        }

        /// <summary>
        /// Queues the customer-order query on the thread pool, using the same semaphore pattern as
        /// WithdrawOrderX under the key "DelegateLoadCOF10". While UpdateCustomerOrderF10flag is
        /// true, later calls return without queuing, so refreshes that overlap are dropped rather
        /// than stacked.
        /// </summary>
        private void DelegateLoadCOF10()
        {
            try
            {
                if (UpdateCustomerOrderF10flag)
                {
                    return;
                }
                UpdateCustomerOrderF10flag = true;
                CustomerOrderQueryRequestVO req = new CustomerOrderQueryRequestVO();
                req.UserID = Global.UserID;
                // The fill callback is stored in a field before queuing so the worker can find it
                // when the query finishes.
                callbackCustomerOrderF10DataGrid = new CallbackCustomerOrderF10DataGrid(FillCustomerOrderDataGridF10);

                ThreadPoolParameter parameter = new ThreadPoolParameter();
                if (DictionarySemaphore.ContainsKey("DelegateLoadCOF10"))
                {

                    parameter.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadCOF10"];
                    parameter.obj = req;
                }
                else
                {
                    DictionarySemaphore.Add("DelegateLoadCOF10", new AutoResetEvent(true));
                    parameter.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadCOF10"];
                    parameter.obj = req;
                }
                WaitCallback waitCallback = new WaitCallback(QueryCustomerOrderF10);
                ThreadPool.QueueUserWorkItem(waitCallback, parameter);
            }
            #region catch
            catch (Exception e)
            {
                Logger.wirte(e);
            } 
            #endregion
        }

        #endregion

    }
}
