/*
 * Evaluates alert rules against firm data, throttles how often an alert may repeat, runs the F8
 * commodity-info query and the F10 firm holdings query, and recalculates floating profit on the
 * F10 grid. Threshold checks build the message text and current value, then hand off to
 * YuJingCfcs, which decides whether to record the trigger time and show the message. The F8 and
 * F10 queries follow one pattern: a UI-thread method queues a thread-pool worker with a
 * ThreadPoolParameter carrying a shared AutoResetEvent from DictionarySemaphore. The worker
 * fetches a DataSet through dataProcess and hands it back with BeginInvoke to a fill method, which
 * rebinds the grid while keeping the sort and selected row. The flags QueryCommodityInfoF8flag and
 * UpdateMemberFundPriceflag block overlapping runs, and the F10 fill, outside trading status,
 * schedules the floating-profit recalculation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;
using TradeInterface.Zenvovel.OTC.DataVO;
using TradeClientApp.Zenvovel.OTC.Library;
using TradeInterface.Zenvovel.OTC;

namespace TradeClientApp.Zenvovel.OTC
{
    public partial class TMainForm : Form
    {
        /// <summary>
        /// Decides whether the current rule row fires again, using the form-wide counter YuJingCs,
        /// the row's repeat limit CFCS, the window index XDSJD and the last trigger time ZJCFSJ.
        /// Each firing increments the counter, records the trigger time for row YuJingHH and shows
        /// the message built by the caller.
        /// </summary>
        private void YuJingCfcs(int YuJingHH)
        {
            try
            {
                // CFCS is the number of firings allowed inside one window; it is compared with
                // YuJingCs below, and a non-numeric value throws into the catch.
                string _YuJingNumber = _YuJingCurrentRow["CFCS"].ToString(); //预警默认次数
                // Window lengths in seconds, selected by the XDSJD index; an index outside 0 to 7
                // throws and the alert is skipped for this pass.
                string[] XuiDongShiJianDuan = { "10", "30", "60", "180", "300", "900", "1800", "3600" };
                string _XuiDongShiJianDuan = XuiDongShiJianDuan[Convert.ToInt16(_YuJingCurrentRow["XDSJD"])].ToString();  //震动时间段
                string _ZJCFSJ = _YuJingCurrentRow["ZJCFSJ"].ToString(); //最近触发时间
                // An empty last trigger time means the rule has never fired, so it fires with no
                // window check and the counter is incremented without a reset.
                if (_ZJCFSJ == "") //从来没有触发过预警
                {
                    YuJingCs++;
                    YuJingUpdateZJCFSJ(YuJingHH);
                    YuJingShowMessage();
                }
                else
                {
                    // The window end keeps only the time of day as "HH:mm:ss" (the first 8
                    // characters of the TimeSpan text). Example: last trigger 10:15:50 with window
                    // 30 gives "10:16:20", which Convert.ToDateTime reads as today at that time.
                    // The sum wraps past midnight, so 23:59:50 plus 30 gives "00:00:20".
                    string _ZJCFSJYH = Convert.ToDateTime(_ZJCFSJ).AddSeconds(Convert.ToInt16(_XuiDongShiJianDuan)).TimeOfDay.ToString().Substring(0, 8);
                    // Server time at or after the window end means a new window has begun.
                    if (DateTime.Compare(Convert.ToDateTime(_ServerTime), Convert.ToDateTime(_ZJCFSJYH))>=0)
                    {
                        //震动时间已过可直接报警
                        YuJingCs = 0;
                        // The reset to 0 followed by the increment starts the new window at a
                        // count of 1.
                        YuJingCs++;
                        YuJingUpdateZJCFSJ(YuJingHH);
                        YuJingShowMessage();
                    }
                    else
                    {
                        // Inside the window the alert fires only while the counter is below CFCS.
                        // With CFCS = 3, counts 1, 2 and 3 fire and any further evaluation in the
                        // same window is silent.
                        if (YuJingCs < Convert.ToInt16(_YuJingNumber))
                        {
                            YuJingCs++;
                            YuJingUpdateZJCFSJ(YuJingHH);
                            YuJingShowMessage();
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // Any failed conversion of the row's fields ends up here: the error is logged and
                // nothing is shown.
                MELNOTOR.Log.Logger.wirte(error);
            }
        }
        /// <summary>
        /// Compares the threshold YuJingFZ with the value in column dgvFirmInfoCol of the first
        /// dgvFirmInfo row, using the condition code YJTJ of _YuJingCurrentRow. On a match it
        /// stores the value in _dqz, builds _YuJingMessage from the YJX text of dvgYJInfoF9 row
        /// YuJingHH, the relation word and the threshold, and passes the row on to YuJingCfcs.
        /// </summary>
        private void YuJingTypeOfOther(string dgvFirmInfoCol, string YuJingFZ, string ShowText, int YuJingHH)
        {
            try
            {
                // An empty grid means there is no firm data yet, so no rule is evaluated.
                if (dgvFirmInfo.RowCount != 0)
                {
                    string YuJingFirmInfo = dgvFirmInfo.Rows[0].Cells[dgvFirmInfoCol].Value.ToString();
                    if (dgvFirmInfoCol == "FundRisk")
                    {
                        // FundRisk holds percentage text such as "85.5%", and the number before
                        // the sign is kept ("85.5"). Text without '%' gives IndexOf -1, so
                        // Substring throws and the catch logs it.
                        YuJingFirmInfo = YuJingFirmInfo.Substring(0, YuJingFirmInfo.IndexOf("%"));
                    }
                    switch (_YuJingCurrentRow["YJTJ"].ToString())
                    {
                        // Code "0" fires when the firm value exceeds the threshold. Example:
                        // threshold 80 and value 85.5 give 80 < 85.5, so it fires with the message
                        // "<YJX>大于80".
                        case "0"://大于门限值
                            if (Convert.ToDecimal(YuJingFZ) < Convert.ToDecimal(YuJingFirmInfo))
                            {
                                _dqz = YuJingFirmInfo;
                                _YuJingMessage = dvgYJInfoF9.Rows[YuJingHH].Cells["YJX"].Value.ToString() + "大于" + YuJingFZ.ToString();
                                YuJingCfcs(YuJingHH);
                            }
                            break;
                        case "1"://等于门限值
                            // Equality is an ordinal string match, not a numeric one, so "80" and
                            // "80.00" do not match.
                            if (YuJingFZ.Equals(YuJingFirmInfo))
                            {
                                _dqz = YuJingFirmInfo;
                                _YuJingMessage = dvgYJInfoF9.Rows[YuJingHH].Cells["YJX"].Value.ToString() + "等于" + YuJingFZ.ToString();
                                YuJingCfcs(YuJingHH);
                            }
                            break;
                        case "2": //小于门限值
                            // Code "2" fires when the firm value is below the threshold.
                            if (Convert.ToDecimal(YuJingFZ) > Convert.ToDecimal(YuJingFirmInfo))
                            {
                                _dqz = YuJingFirmInfo;
                                _YuJingMessage = dvgYJInfoF9.Rows[YuJingHH].Cells["YJX"].Value.ToString() + "小于" + YuJingFZ.ToString();
                                YuJingCfcs(YuJingHH);
                            }
                            break;
                        // Any other condition code never fires.
                        default:
                            break;
                    }
                }
            }
            catch (Exception error)
            {
                MELNOTOR.Log.Logger.wirte(error);
            }
        }
        /// <summary>
        /// Works like YuJingTypeOfOther but reads the cell at rownum/colnum of dgvqFirmInfo, and
        /// removes a percent sign from any column instead of only FundRisk.
        /// </summary>
        private void YuJingTypeOfOtherMember(int rownum, int colnum, string YuJingFZ, int YuJingHH)
        {
            try
            {
                if (dgvqFirmInfo.RowCount != 0)
                {
                    string YuJingFirmInfo = dgvqFirmInfo.Rows[rownum].Cells[colnum].Value.ToString();
                    if (YuJingFirmInfo != null)
                    {
                        // The sign is removed only when it appears after the first character, so
                        // "12.5%" becomes "12.5" and plain numbers pass through unchanged.
                        if (YuJingFirmInfo.IndexOf("%") > 0)
                        {
                            YuJingFirmInfo = YuJingFirmInfo.Substring(0, YuJingFirmInfo.IndexOf("%"));
                        }
                        // These are the same three condition codes and message formats as in
                        // YuJingTypeOfOther, so a change to one method should be copied to the
                        // other.
                        switch (_YuJingCurrentRow["YJTJ"].ToString())
                        {
                            case "0"://大于门限值
                                if (Convert.ToDecimal(YuJingFZ) < Convert.ToDecimal(YuJingFirmInfo))
                                {
                                    _dqz = YuJingFirmInfo;
                                    _YuJingMessage = dvgYJInfoF9.Rows[YuJingHH].Cells["YJX"].Value.ToString() + "大于" + YuJingFZ.ToString();
                                    YuJingCfcs(YuJingHH);
                                }
                                break;
                            case "1"://等于门限值
                                if (YuJingFZ.Equals(YuJingFirmInfo))
                                {
                                    _dqz = YuJingFirmInfo;
                                    _YuJingMessage = dvgYJInfoF9.Rows[YuJingHH].Cells["YJX"].Value.ToString() + "等于" + YuJingFZ.ToString();
                                    YuJingCfcs(YuJingHH);
                                }
                                break;
                            case "2": //小于门限值
                                if (Convert.ToDecimal(YuJingFZ) > Convert.ToDecimal(YuJingFirmInfo))
                                {
                                    _dqz = YuJingFirmInfo;
                                    _YuJingMessage = dvgYJInfoF9.Rows[YuJingHH].Cells["YJX"].Value.ToString() + "小于" + YuJingFZ.ToString();
                                    YuJingCfcs(YuJingHH);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception error)
            {
                MELNOTOR.Log.Logger.wirte(error);
            }
        }
        /// <summary>
        /// Appends one alert record to YJMessageFileName through _CreateXml, pairing node names
        /// with values by array position. Both arrays must keep the same length and order, so the
        /// YJTJ node receives the built message and DQZ receives the current value _dqz.
        /// </summary>
        private void WriteMessage()
        {
            try
            {
                string[] xmlnodes = { "ID", "YJLX", "YJX", "YJTJ", "DQZ", "CFSJ" };
                // _YuJingHH is treated as 1-based, because the type is read from dvgYJInfoF9 row
                // _YuJingHH - 1; a value of 0 gives index -1, which throws into the catch.
                string[] xmlnodevalues = { _YuJingHH.ToString(), (string)dvgYJInfoF9.Rows[_YuJingHH - 1].Cells["YJLX"].Value, "", _YuJingMessage, _dqz, _DateTime };
                new CreateXmlFile();
                _CreateXml.CreateFile(YJMessageFileName);
                _CreateXml.WriteXmlData(xmlnodes, xmlnodevalues);
            }
            catch (Exception error)
            {
                MELNOTOR.Log.Logger.wirte(error);
            }
        }
        /// <summary>
        /// Stores the double-clicked row index in _YuJingNum before UPDateYJ runs. A double-click
        /// on the column header gives RowIndex -1.
        /// </summary>
        private void dvgYJInfoF9_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            _YuJingNum = e.RowIndex;
            UPDateYJ();
        }

        #region F8查询部分
        /// <summary>
        /// Sets localized headers for the left and right project/value column pairs and turns off
        /// sorting on them. FillCommodityInfoDataGridF8 calls it after every rebinding.
        /// </summary>
        private void SetCIF8DataGridColText()
        {
            try
            {
                // The resource key takes the form "PMESStr_FI_PROJECT".
                dgvCommodityInfo.Columns["ProjectL"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_PROJECT"));
                dgvCommodityInfo.Columns["ProjectL"].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCommodityInfo.Columns["ProjectValL"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_PROJECTVAL"));
                dgvCommodityInfo.Columns["ProjectValL"].SortMode = DataGridViewColumnSortMode.NotSortable;

                // The right pair uses the same resource keys as the left pair, so both halves show
                // the same headers.
                dgvCommodityInfo.Columns["ProjectR"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_PROJECT"));
                dgvCommodityInfo.Columns["ProjectR"].SortMode = DataGridViewColumnSortMode.NotSortable;

                dgvCommodityInfo.Columns["ProjectValR"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FI_PROJECTVAL"));
                dgvCommodityInfo.Columns["ProjectValR"].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            catch (Exception error)
            {
                MELNOTOR.Log.Logger.wirte(error);
            }
        }
        /// <summary>  绑定行情信息下拉列表框
        /// </summary>
        private void InitCommodityInfoF8()
        {
            // Fills the commodity combo box with names and builds m_Commoditydata, which maps each
            // name to its commodity ID, from either the agency source or the normal source.
            // DelegateLoadCIF8 later uses that map to turn the selected name back into an ID.
            try
            {
                // The map is rebuilt on every call. If two commodities share a name, the combo
                // lists both, but the indexer keeps only the last ID.
                m_Commoditydata = new Dictionary<string, string>();
                //初始化
                gbCommodityInfo.Text = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "CI_GB_COMMODITYINFO"));
                LableCommodity.Text = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "LC_LABLECOMMODITY"));
                //代理交易
                if (dataProcess.IsAgency == true)
                {
                    // When the chosen source is missing the method returns after setting the
                    // labels, which leaves the combo and the map empty.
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

                // The agency flag is checked a second time so the same source that was
                // null-checked above is also the one enumerated.
                if (dataProcess.IsAgency == true)
                {
                    foreach (KeyValuePair<String, TradeInterface.Zenvovel.OTC.DataVO.CommodityInfo> _CommodityInfos in Global.AgencyCommodityData)
                    {
                        cbCommodityInfo.Items.Add(_CommodityInfos.Value.CommodityName);
                        m_Commoditydata[_CommodityInfos.Value.CommodityName] = _CommodityInfos.Value.CommodityID.ToString();
                    }
                }
                else
                {
                    foreach (KeyValuePair<String, TradeInterface.Zenvovel.OTC.DataVO.CommodityInfo> _CommodityInfos in Global.CommodityData)
                    {
                        cbCommodityInfo.Items.Add(_CommodityInfos.Value.CommodityName);
                        m_Commoditydata[_CommodityInfos.Value.CommodityName] = _CommodityInfos.Value.CommodityID.ToString();
                    }
                }
                // The first item becomes the displayed selection. An empty source dictionary makes
                // Items[0] throw, and the catch logs it.
                cbCommodityInfo.Text = cbCommodityInfo.Items[0].ToString();
            }
            catch (Exception error)
            {
                MELNOTOR.Log.Logger.wirte(error);
            }
        }
        /// <summary>
        /// Starts an F8 query from the UI thread. It disables the controls, gets or creates the
        /// AutoResetEvent under the key "DelegateLoadCIF8", packs the selected commodity ID into
        /// the parameter and queues QueryCommodityInfoF8 on the thread pool.
        /// </summary>
        private void DelegateLoadCIF8()
        {
            try
            {
                if (dataProcess.IsAgency == true)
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
                //加载数据
                callFillCommodityInfoF8DataGrid = new CallbackCommodityInfoF8DataGrid(FillCommodityInfoDataGridF8);
                // The controls are disabled before the query and re-enabled only by
                // FillCommodityInfoDataGridF8.
                EnableControls(false, "数据查询中");
                ThreadPoolParameter param = new ThreadPoolParameter();
                // The event is created once per key, in the signaled state, and reused by later
                // queries.
                if (DictionarySemaphore.ContainsKey("DelegateLoadCIF8"))
                {
                    param.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadCIF8"];
                    // The displayed name is mapped back to its ID through m_Commoditydata, which
                    // InitCommodityInfoF8 filled.
                    param.obj = m_Commoditydata[cbCommodityInfo.SelectedItem.ToString()];
                }
                else
                {
                    DictionarySemaphore.Add("DelegateLoadCIF8", new AutoResetEvent(true));
                    param.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadCIF8"];
                    param.obj = m_Commoditydata[cbCommodityInfo.SelectedItem.ToString()];
                }
                WaitCallback _WaitCallback = new WaitCallback(QueryCommodityInfoF8);
                // The network call runs on a pool thread so the UI thread stays responsive.
                ThreadPool.QueueUserWorkItem(_WaitCallback, param);
            }
            catch (Exception error)
            {
                MELNOTOR.Log.Logger.wirte(error);
            }
        }
        /// <summary>
        /// Pool-thread worker for F8. It fetches commodity details for the ID in the parameter and
        /// posts the DataSet to FillCommodityInfoDataGridF8 on the UI thread. The finally block
        /// always sets the event again and clears the flag.
        /// </summary>
        private void QueryCommodityInfoF8(object _CommodityID)
        {
            AutoResetEvent semaphore = null;
            bool fillQueued = false;
            try
            {
                // When a query is already running, the method returns at once. The finally block
                // still runs and posts a null fill.
                if (QueryCommodityInfoF8flag == true)
                {
                    return;
                }
                QueryCommodityInfoF8flag = true;
                ThreadPoolParameter param = (ThreadPoolParameter)_CommodityID;
                semaphore = param.Semaphores;
                // Reset marks the event as busy while the query runs, and Set in the finally block
                // releases it.
                semaphore.Reset();
                //网络数据
                DataSet CommodityInfo = dataProcess.GetCommodityInfo(param.obj.ToString());
                HandleCreated();
                // BeginInvoke posts the fill to the UI thread without waiting, passing the DataSet
                // as the delegate's single argument.
                this.BeginInvoke(callFillCommodityInfoF8DataGrid, CommodityInfo);
                // The flag is set only after the post succeeds, so the finally block knows whether
                // a fill is already queued.
                fillQueued = true;
            }
            catch (Exception error)
            {
                MELNOTOR.Log.Logger.wirte(error);
            }
            finally
            {
                // The event is null when the method returned early or failed before reading the
                // parameter.
                if (semaphore != null)
                {
                    semaphore.Set();
                }
                QueryCommodityInfoF8flag = false;
                // When no fill was queued, whether because of the busy return or a failure, a null
                // fill is posted so the UI thread still re-enables the controls.
                if (!fillQueued)
                {
                    try
                    {
                        HandleCreated();
                        // The null is wrapped in an object array because a bare null would be read
                        // as an empty argument list and would not match the delegate's one
                        // parameter.
                        this.BeginInvoke(callFillCommodityInfoF8DataGrid, new object[] { null });
                    }
                    catch (Exception error)
                    {
                        MELNOTOR.Log.Logger.wirte(error);
                    }
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread. It records the selected row and the sort column and direction,
        /// rebinds tCommodityInfo, rebuilds the scroll bar and height, resets the headers, then
        /// restores the sort and selection. A null DataSet leaves the data unchanged but still
        /// resets the headers and re-enables the controls.
        /// </summary>
        private void FillCommodityInfoDataGridF8(DataSet CommodityInfo)
        {
            try
            {
                int rowindex = -1;
                string currentcolumnname = string.Empty;
                SortOrder sort = SortOrder.None;
                ListSortDirection direction = ListSortDirection.Ascending;

                // The row of the first selected cell is remembered so the selection can be
                // restored after rebinding.
                if (dgvCommodityInfo.SelectedCells.Count != 0)
                {
                    rowindex = dgvCommodityInfo.SelectedCells[0].RowIndex;
                }
                if (dgvCommodityInfo.SortedColumn != null)
                {
                    currentcolumnname = dgvCommodityInfo.SortedColumn.Name;
                    sort = dgvCommodityInfo.SortOrder;
                    // Any order other than Ascending is restored as Descending.
                    if (sort == SortOrder.Ascending)
                    {
                        direction = ListSortDirection.Ascending;
                    }
                    else
                    {
                        direction = ListSortDirection.Descending;
                    }
                }
                MELNOTOR.Log.Logger.wirte(MELNOTOR.Log.MsgType.Log, "FillCommodityInfoDataGridF8线程启动1");
                if (CommodityInfo != null)
                {
                    DataView _CI_dataview = new DataView(CommodityInfo.Tables["tCommodityInfo"]);
                    // The grid binds to the underlying table, so the DataView adds no filter or
                    // sort.
                    dgvCommodityInfo.DataSource = _CI_dataview.Table;
                    AddScrollV(CommodityInfoScrollV, gbCommodityInfo, dgvCommodityInfo);
                    CalculateCommodityInfoHeight();
                    MELNOTOR.Log.Logger.wirte(MELNOTOR.Log.MsgType.Log, "FillCommodityInfoDataGridF8线程2");
                }

                SetCIF8DataGridColText();
                MELNOTOR.Log.Logger.wirte(MELNOTOR.Log.MsgType.Log, "FillCommodityInfoDataGridF8线程3");
                if (dgvCommodityInfo.Rows.Count != 0)
                {
                    if (currentcolumnname != string.Empty)
                    {
                        // The sort is reapplied by column name, because rebinding discards it.
                        dgvCommodityInfo.Sort(dgvCommodityInfo.Columns[currentcolumnname], direction);
                    }

                    // The selection is restored by position only when that position still exists.
                    // A saved row 7 with 5 new rows clears the selection, and a restored row may
                    // show a different record after the data changes.
                    if (rowindex > -1 && rowindex < dgvCommodityInfo.Rows.Count)
                    {
                        dgvCommodityInfo.CurrentCell = dgvCommodityInfo.Rows[rowindex].Cells[0];
                    }
                    else
                    {
                        dgvCommodityInfo.ClearSelection();
                    }
                }
            }
            catch (Exception error)
            {
                MELNOTOR.Log.Logger.wirte(error);
            }
            // This call is outside the try block, so the controls are re-enabled even when filling
            // fails.
            EnableControls(true, "数据查询完毕");
            MELNOTOR.Log.Logger.wirte(MELNOTOR.Log.MsgType.Log, "FillCommodityInfoDataGridF8线程完成");
        }
        /// <summary>
        /// Computes the total content height as the header height plus every row height, and the
        /// unit as the average row height. Example: a 25-pixel header and 4 rows of 22 give 113 and
        /// a unit of (113 − 25) / 4 = 22, which are passed to the custom scroll bar with the grid's
        /// visible height.
        /// </summary>
        private void CalculateCommodityInfoHeight()
        {
            CommodityInfoHeight = dgvCommodityInfo.ColumnHeadersHeight;
            // With no rows, only the header height is stored and the scroll bar is left unchanged,
            // which also avoids dividing by zero.
            if (dgvCommodityInfo.Rows.Count > 0)
            {
                for (int i = 0; i < dgvCommodityInfo.Rows.Count; i++)
                {
                    CommodityInfoHeight += dgvCommodityInfo.Rows[i].Height;
                }
                CommodityInfoHeightUnit = (CommodityInfoHeight - dgvCommodityInfo.ColumnHeadersHeight) / dgvCommodityInfo.Rows.Count;
                CommodityInfoScrollV.SetPosition(CommodityInfoHeight, CommodityInfoHeightUnit, dgvCommodityInfo.Height, 0);
            }
        }
        #endregion

        #region F10查询部分
        /// <summary>查询资金面板订单交易情况信息委托主线程
        /// </summary>
        private void DelegateLoadCOF10_2()
        {
            try
            {
                // This flag is shared with InvokeUpdateMemberFundPrice, so a refresh is skipped
                // while either a refresh or a recalculation is in progress.
                if (UpdateMemberFundPriceflag == true)
                {
                    return;
                }
                // The flag is set here on the UI thread and cleared when QueryFirmFundsF10
                // finishes.
                UpdateMemberFundPriceflag = true;
                FirmFundsInfoResponseVO firmFundsInfoResponseVO = new FirmFundsInfoResponseVO();
                callbackFirmFundsF10DataGrid = new CallbackFirmFundsF10DataGrid(FillFirmFundsDataGridF10);
                ThreadPoolParameter param = new ThreadPoolParameter();
                if (DictionarySemaphore.ContainsKey("DelegateLoadCOF10_2"))
                {
                    param.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadCOF10_2"];
                    // No argument is needed because the worker queries by Global.UserID.
                    param.obj = null;
                }
                else
                {
                    DictionarySemaphore.Add("DelegateLoadCOF10_2", new AutoResetEvent(true));
                    param.Semaphores = (AutoResetEvent)DictionarySemaphore["DelegateLoadCOF10_2"];
                    param.obj = null;
                }
                WaitCallback _WaitCallback = new WaitCallback(QueryFirmFundsF10);
                ThreadPool.QueueUserWorkItem(_WaitCallback, param);
            }
            catch (Exception error)
            {
                MELNOTOR.Log.Logger.wirte(error);
            }
        }
        /// <summary>
        /// Pool-thread worker for F10. It fetches the holding sums for Global.UserID and posts them
        /// to FillFirmFundsDataGridF10. A null parameter does nothing except clear the flag.
        /// </summary>
        private void QueryFirmFundsF10(object _FirmFunds)
        {
            AutoResetEvent semaphore = null;
            try
            {
                if (_FirmFunds != null)
                {
                    ThreadPoolParameter param = (ThreadPoolParameter)_FirmFunds;

                    semaphore = param.Semaphores;
                    // The event stays reset while the query runs and is set again in the finally
                    // block.
                    semaphore.Reset();
                    DataSet _DataSetFirmFundsInfo = dataProcess.GetFirmHoldSumQuery(Global.UserID);

                    HandleCreated();
                    this.BeginInvoke(callbackFirmFundsF10DataGrid, _DataSetFirmFundsInfo);
                }
            }
            catch (Exception error)
            {
                MELNOTOR.Log.Logger.wirte(error);
            }
            finally
            {
                if (semaphore != null)
                {
                    semaphore.Set();
                }
                // The flag is cleared when the worker finishes, which can happen before the posted
                // fill has run on the UI thread.
                UpdateMemberFundPriceflag = false;
            }
        }
        /// <summary>
        /// Runs on the UI thread. It keeps the sort and selected row across rebinding to
        /// tFirmHoldSumQuery, applies the column setup and, outside trading status, schedules the
        /// floating-profit recalculation.
        /// </summary>
        private void FillFirmFundsDataGridF10(DataSet dt)
        {
            try
            {
                int rowindex = -1;
                string currentcolumnname = string.Empty;
                SortOrder sort = SortOrder.None;
                ListSortDirection direction = ListSortDirection.Ascending;

                if (dgvCustomerOrderF10_2.SelectedCells.Count != 0)
                {
                    rowindex = dgvCustomerOrderF10_2.SelectedCells[0].RowIndex;
                }
                if (dgvCustomerOrderF10_2.SortedColumn != null)
                {
                    currentcolumnname = dgvCustomerOrderF10_2.SortedColumn.Name;
                    sort = dgvCustomerOrderF10_2.SortOrder;
                    if (sort == SortOrder.Ascending)
                    {
                        direction = ListSortDirection.Ascending;
                    }
                    else
                    {
                        direction = ListSortDirection.Descending;
                    }
                }
                MELNOTOR.Log.Logger.wirte(MELNOTOR.Log.MsgType.Log, "FillFirmFundsDataGridF10线程启动 1");
                if (dt != null)
                {
                    DataView _dataview = new DataView(dt.Tables["tFirmHoldSumQuery"]);
                    // This lock is on the same grid object that InvokeUpdateMemberFundPrice locks
                    // while it writes cells.
                    lock (dgvCustomerOrderF10_2)
                    {
                        dgvCustomerOrderF10_2.DataSource = _dataview.Table;
                    }
                    MELNOTOR.Log.Logger.wirte(MELNOTOR.Log.MsgType.Log, "FillFirmFundsDataGridF10线程 2");
                }
                SetColumnText();
                MELNOTOR.Log.Logger.wirte(MELNOTOR.Log.MsgType.Log, "FillFirmFundsDataGridF10线程 3");
                groupBox2.Text = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "GB_FIRMFUNDS"));
                if (dgvCustomerOrderF10_2.Rows.Count != 0)
                {
                    if (currentcolumnname != string.Empty)
                    {
                        dgvCustomerOrderF10_2.Sort(dgvCustomerOrderF10_2.Columns[currentcolumnname], direction);
                    }

                    if (rowindex > -1 && rowindex < dgvCustomerOrderF10_2.Rows.Count)
                    {
                        // The selection is restored on cell 1 of the row rather than cell 0.
                        dgvCustomerOrderF10_2.CurrentCell = dgvCustomerOrderF10_2.Rows[rowindex].Cells[1];
                    }
                    else
                    {
                        dgvCustomerOrderF10_2.ClearSelection();
                    }
                }
                MELNOTOR.Log.Logger.wirte(MELNOTOR.Log.MsgType.Log, "FillFirmFundsDataGridF10线程 4");
                // The flag is cleared before UpdateMemberFundPrice is called so the queued
                // recalculation is not stopped by its own guard.
                UpdateMemberFundPriceflag = false;
                SystemStatus _systemStatus;
                // The status is read under its lock. During _Trade the recalculation is not
                // scheduled from here.
                lock (_CurrentSystemStatusObject)
                {
                    _systemStatus = _CurrentSystemStatus;
                }
                if (_systemStatus != SystemStatus._Trade)
                {
                    UpdateMemberFundPrice();
                }
            }
            catch (Exception error)
            {
                MELNOTOR.Log.Logger.wirte(error);
            }
            MELNOTOR.Log.Logger.wirte(MELNOTOR.Log.MsgType.Log, "FillFirmFundsDataGridF10线程结束");
        }
        /// <summary>
        /// Runs on the UI thread through BeginInvoke. For each F10 row it recomputes the hedge
        /// floating value as the sum of FloatingPrice over the HDI rows for that commodity on both
        /// sides. It takes the customer floating value as the negated amount in
        /// _CustomerOrderHashtable and writes the net value as their sum, all formatted as "n2"
        /// text.
        /// </summary>
        private void InvokeUpdateMemberFundPrice()
        {
            try
            {
                if (UpdateMemberFundPriceflag == true)
                {
                    return;

                }
                UpdateMemberFundPriceflag = true;
                DataTable HDIDataTable = null;
                lock (LockDIDataTable)
                {
                    // The HDI table is copied under LockDIDataTable so the loop reads a stable
                    // snapshot while other code may update the original.
                    HDIDataTable = _HDIDataTable.Tables["HDIDetatable"].Copy();
                }
                if (HDIDataTable == null)
                {
                    UpdateMemberFundPriceflag = false;
                    return;
                }
                Hashtable CustomerOrderHashtable = null;
                lock (_CustomerOrderHashtable)
                {
                    // The hashtable is shallow-cloned under its own lock for the same reason.
                    CustomerOrderHashtable = (Hashtable)_CustomerOrderHashtable.Clone();
                }
                for (int i = 0; i < dgvCustomerOrderF10_2.RowCount; i++)
                {
                    string CommodityID = dgvCustomerOrderF10_2.Rows[i].Cells["CommodityID"].Value.ToString();
                    double CustomerFloatingPrice = 0.0, CPFloatingPrice = 0.0, MemberFloatingPrice = 0.0;
                    try
                    {
                        // A row whose CustomerJingTouCun cannot be converted to Int64, such as
                        // DBNull or non-numeric text, is skipped and keeps its old values.
                        Convert.ToInt64(dgvCustomerOrderF10_2.Rows[i].Cells["CustomerJingTouCun"].Value);
                    }
                    catch
                    {
                        continue;
                    }
                    try
                    {
                        // The grid's customer value is kept only when the commodity is missing
                        // from the hashtable.
                        CustomerFloatingPrice = Convert.ToDouble(dgvCustomerOrderF10_2.Rows[i].Cells["CustomerTradeFloating"].Value);
                    }
                    catch { }
                    try
                    {
                        Convert.ToInt64(dgvCustomerOrderF10_2.Rows[i].Cells["DuiChongJingTouCun"].Value);
                    }
                    catch { }
                    try
                    {
                        CPFloatingPrice = Convert.ToDouble(dgvCustomerOrderF10_2.Rows[i].Cells["DuiChongFloating"].Value);
                    }
                    catch { }
                    try
                    {
                        Convert.ToInt64(dgvCustomerOrderF10_2.Rows[i].Cells["MemberJingTouCun"].Value);
                    }
                    catch { }
                    try
                    {
                        MemberFloatingPrice = Convert.ToDouble(dgvCustomerOrderF10_2.Rows[i].Cells["HoldingNetFloating"].Value);
                    }
                    catch { }

                    // The filters match the commodity and the numeric value of the BuySell enum as
                    // text, one filter for the buy side and one for the sell side.
                    string mmfilter = string.Format(" CommodityID='{0}' and BuySell='{1}' ", CommodityID, BuySell.Buy.ToString("d"));
                    string mcfilter = string.Format(" CommodityID='{0}' and BuySell='{1}' ", CommodityID, BuySell.Sell.ToString("d"));

                    double buyFloatingPrice = 0;
                    double sellFloatingPrice = 0;
                    long buyqty = 0;
                    long sellqty = 0;

                    // A side with no matching rows contributes 0 to the value and quantity.
                    if (HDIDataTable.Select(mmfilter).Length > 0)
                    {
                        double.TryParse(HDIDataTable.Compute("Sum(FloatingPrice)", mmfilter).ToString(), out buyFloatingPrice);
                        long.TryParse(HDIDataTable.Compute("Sum(HoldingQuantity)", mmfilter).ToString(), out buyqty);
                    }
                    if (HDIDataTable.Select(mcfilter).Length > 0)
                    {
                        double.TryParse(HDIDataTable.Compute("Sum(FloatingPrice)", mcfilter).ToString(), out sellFloatingPrice);
                        long.TryParse(HDIDataTable.Compute("Sum(HoldingQuantity)", mcfilter).ToString(), out sellqty);
                    }

                    // Example: a buy sum of 120.5 and a sell sum of −30 give a hedge floating
                    // value of 90.50.
                    CPFloatingPrice = sellFloatingPrice + buyFloatingPrice;

                    if (CustomerOrderHashtable.ContainsKey(CommodityID))
                    {
                        // The customer amount is negated. Continuing the example, a stored 45
                        // gives −45 and a net value of 90.5 − 45 = 45.50.
                        CustomerFloatingPrice = -Convert.ToDouble(CustomerOrderHashtable[CommodityID]);
                    }
                    MemberFloatingPrice = CPFloatingPrice + CustomerFloatingPrice;

                    DataGridViewCellStyle _DGVCS = new DataGridViewCellStyle();
                    lock (dgvCustomerOrderF10_2)
                    {
                        dgvCustomerOrderF10_2.Rows[i].Cells["CustomerTradeFloating"].Value = CustomerFloatingPrice.ToString("n2");
                        dgvCustomerOrderF10_2.Rows[i].Cells["DuiChongFloating"].Value = CPFloatingPrice.ToString("n2");
                        dgvCustomerOrderF10_2.Rows[i].Cells["HoldingNetFloating"].Value = MemberFloatingPrice.ToString("n2");
                    }
                }
                UpdateMemberFundPriceflag = false;
            }
            catch (Exception error)
            {
                UpdateMemberFundPriceflag = false;
                MELNOTOR.Log.Logger.wirte(error);
            }
            finally
            {
                // The finally block clears the flag on every exit so later refreshes are not
                // blocked.
                UpdateMemberFundPriceflag = false;
            }
        }
        /// <summary>
        /// Maps a value's sign to a display color: positive is red, negative is green, and zero is
        /// black. Text that cannot be converted also gives black, and null converts to 0, so it
        /// gives black as well. Example: "-3.2" gives green.
        /// </summary>
        private Color GetColumnColor(object number)
        {
            try
            {
                if (Convert.ToDouble(number) > 0)
                {
                    return Color.Red;
                }
                else
                {
                    if (Convert.ToDouble(number) < 0)
                    {
                        return Color.Green;
                    }
                    else
                    {
                        return Color.Black;
                    }
                }

            }
            catch (Exception)
            {
                return Color.Black;

            }

        }
        /// <summary>
        /// 异步调用方法
        /// </summary>
        private void UpdateMemberFundPrice()
        {
            // Posts InvokeUpdateMemberFundPrice to the UI message queue and returns at once. When
            // called from the F10 fill, the recalculation runs after that fill has finished.
            callbackUpdateMemberFundPrice = new CallbackUpdateMemberFundPrice(InvokeUpdateMemberFundPrice);
            HandleCreated();
            this.BeginInvoke(callbackUpdateMemberFundPrice);
        }
        /// <summary>
        /// Applies localized headers, right alignment for numeric columns and "n2" format for the
        /// three floating columns. CommodityID is hidden but must stay in the grid, because
        /// InvokeUpdateMemberFundPrice reads it for every row. A missing column throws, and every
        /// setting after it is skipped.
        /// </summary>
        private void SetColumnText()
        {
            try
            {
           
                dgvCustomerOrderF10_2.Columns["CommodityID"].HeaderText = "1111";
                dgvCustomerOrderF10_2.Columns["CommodityID"].Visible = false;
                dgvCustomerOrderF10_2.Columns["CommodityName"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FH_COMMODITYNAME"));
                dgvCustomerOrderF10_2.Columns["CommodityName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCustomerOrderF10_2.Columns["MaxHolding"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FH_MAX_HOLD"));
                dgvCustomerOrderF10_2.Columns["MaxHolding"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10_2.Columns["MemberJingTouCun"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FH_MEMBERJINGTOUCUN"));
                dgvCustomerOrderF10_2.Columns["MemberJingTouCun"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10_2.Columns["CustomerJingTouCun"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FH_CUSTOMERJINGTOUCUN"));
                dgvCustomerOrderF10_2.Columns["CustomerJingTouCun"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10_2.Columns["DuiChongJingTouCun"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FH_DUICHONGJINGTOUCUN"));
                dgvCustomerOrderF10_2.Columns["DuiChongJingTouCun"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10_2.Columns["HoldingNetFloating"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FH_HOLDINGNETFLOATING"));
                dgvCustomerOrderF10_2.Columns["HoldingNetFloating"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The format applies only to numeric cell values. The recalculation writes text
                // that is already formatted.
                dgvCustomerOrderF10_2.Columns["HoldingNetFloating"].DefaultCellStyle.Format = "n2";
                dgvCustomerOrderF10_2.Columns["CustomerTradeFloating"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FH_CUSTOMERTRADEFLOATING"));
                dgvCustomerOrderF10_2.Columns["CustomerTradeFloating"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10_2.Columns["CustomerTradeFloating"].DefaultCellStyle.Format = "n2";
                dgvCustomerOrderF10_2.Columns["DuiChongFloating"].HeaderText = Global.m_PMESResourceManager.GetString(string.Format("{0}_{1}", "PMESStr", "FH_DUICHONGFLOATING"));
                dgvCustomerOrderF10_2.Columns["DuiChongFloating"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCustomerOrderF10_2.Columns["DuiChongFloating"].DefaultCellStyle.Format = "n2";
            }
            catch (Exception error)
            {
                MELNOTOR.Log.Logger.wirte(error);
            }
        }
        /// <summary>
        /// On a right-click it clears the selection, converts the cursor to grid coordinates,
        /// updates the items of contextMenuStripF7 through SetMenuDisenable and shows that menu at
        /// the cursor.
        /// </summary>
        private void dgvCustomerOrderF10_2_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    dgvCustomerOrderF10_2.ClearSelection();
                    Point p = dgvCustomerOrderF10_2.PointToClient(Cursor.Position);
                    SetMenuDisenable("contextMenuStripF7");
                    contextMenuStripF7.Show(dgvCustomerOrderF10_2, p);
                }
            }
            catch (Exception error)
            {
                MELNOTOR.Log.Logger.wirte(error);
            }
        }
        #endregion
    }
}
