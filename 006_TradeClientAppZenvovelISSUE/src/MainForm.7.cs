/*
 * Fills the main form's funds list view and its two position grids, and handles the filter,
 * view-switch and cell-click events on them. Each position query follows one path: a Load method
 * stores the fill delegate in a field, disables the controls and queues a worker on the thread
 * pool. The worker gets a DataSet from dataProcess and uses Invoke to run the fill method on the
 * UI thread. The fill method binds a filtered DataView, appends a 合计 totals row, applies column
 * settings from holdingItemInfo or holdingDetailItemInfo and re-enables the controls. Later filter
 * changes rebuild the RowFilter on that bound view and recompute the totals row.
 */
using System;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Library.InterFace;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 交易客户资金账户刷新绑定数据
        /// </summary>
        /// <param name="_firmInfoResponseVO"></param>
        private void LstVFundsFill(object _firmInfoResponseVO)
        {
            // In details view, rows take their height from the small image list, so a 1 by 15
            // image size makes each row 15 pixels tall without a visible icon.
            ImageList smallImageList = new ImageList();
            smallImageList.ImageSize = new Size(1, 15);
            lstVFunds.SmallImageList = smallImageList;

            // The parameter is typed object, so the cast is checked only at run time. A value that
            // is not a FirmInfoResponseVO throws here, before the try block, and then
            // EnableControls at the end is never reached.
            FirmInfoResponseVO firmInfoResponseVO = (FirmInfoResponseVO)_firmInfoResponseVO;

            // Only the name is trimmed. For example, FirmID 1001 with FirmName " Main " gives
            // "1001(Main)". This text is the value cell for the FirmID token. A null FirmName
            // throws here, outside the try block.
            string firmIDName = firmInfoResponseVO.FirmID + "(" + firmInfoResponseVO.FirmName.Trim() + ")";

            // Clear removes the columns as well as the items, so every refresh rebuilds both from
            // the layout string below.
            lstVFunds.Clear();
            try
            {
                string[] arri;
                // m_strItems holds the layout: '|' separates column blocks and ';' separates the
                // rows inside a block. For "FirmID;InitFund|UsableFund;null" there are two blocks
                // and four columns. Row 0 holds FirmID and then UsableFund, and row 1 holds
                // InitFund and then two blank cells.
                arri = fundsItemInfo.m_strItems.Split('|');

                int k;
                for (k = 0; k < arri.Length; k++)
                {
                    // Each block adds a left-aligned label column of 140 pixels and a
                    // right-aligned value column of 190 pixels, so k blocks give 2k columns.
                    lstVFunds.Columns.Add("项目", 140, HorizontalAlignment.Left);
                    lstVFunds.Columns.Add("项目值", 190, HorizontalAlignment.Right);

                    // The group box widens by 354 pixels per block, which is 24 more than the 330
                    // of one column pair. After the second block it is 708 wide.
                    groupBoxMoney.Width = 354 * (k + 1);
                    //item与subItem都是用ListViewItem
                    string[] arr;
                    // Row index i is shared by all blocks. The first block that reaches index i
                    // creates that row, and each later block appends its label and value to it as
                    // two more sub-items.
                    arr = arri[k].Split(';');
                    int i;
                    for (i = 0; i < arr.Length; i++)
                    {
                        ListViewItem lsv = null;

                        // If an earlier block already created row i, that row is reused. Otherwise
                        // lsv stays null and the matching branch below creates the row, with the
                        // label as its item text.
                        if (i < lstVFunds.Items.Count)
                        {
                            lsv = lstVFunds.Items[i];
                        }
                        // The literal token "null" fills its slot with an empty label and an empty
                        // value, which keeps the later cells of this row under the right columns.
                        // A token that matches none of the names below adds no cells and creates
                        // no row.
                        if (arr[i].Equals("null"))
                        {
                            if (lsv == null)
                            {
                                lsv = new ListViewItem("");
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add("");
                            }
                            lsv.SubItems.Add("");
                        }
                        if (arr[i].Equals("FirmID"))
                        {
                            // The label and format come from fundsItemInfo.m_htItemInfo, under the
                            // same key as the token. If the key has no entry, the lookup or the
                            // read of cc.name throws, and the catch below reports it.
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["FirmID"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            // Unlike the other tokens, FirmID shows the combined id and name text
                            // built above, not a formatted field.
                            lsv.SubItems.Add(firmIDName);
                        }
                        if (arr[i].Equals("FirmTpye"))
                        {
                            // The token and its table key are both spelled FirmTpye. A layout
                            // string using any other spelling matches no branch, so no cells are
                            // added for it.
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["FirmTpye"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            // Each value is formatted with the format string configured for its
                            // token. Changing cc.format changes only how the value is displayed.
                            lsv.SubItems.Add(firmInfoResponseVO.FirmType.ToString(cc.format));
                        }

                        if (arr[i].Equals("InitFund"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["InitFund"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.InitFund.ToString(cc.format));
                        }
                        if (arr[i].Equals("InFund"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["InFund"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.InFund.ToString(cc.format));
                        }
                        if (arr[i].Equals("OutFund"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["OutFund"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.OutFund.ToString(cc.format));
                        }
                        if (arr[i].Equals("HKSell"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["HKSell"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.HKSell.ToString(cc.format));
                        }

                        // HKSellMinus reads the same HKSell field as the HKSell token; only the
                        // label and format string come from the HKSellMinus entry.
                        if (arr[i].Equals("HKSellMinus"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["HKSellMinus"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.HKSell.ToString(cc.format));
                        }
                        if (arr[i].Equals("HKBuy"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["HKBuy"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.HKBuy.ToString(cc.format));
                        }
                        if (arr[i].Equals("CurFreezeFund"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["CurFreezeFund"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.CurFreezeFund.ToString(cc.format));
                        }
                        // CurFreezeFundMinus shows the CurFreezeFund field, with the label and
                        // format configured under its own key.
                        if (arr[i].Equals("CurFreezeFundMinus"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["CurFreezeFundMinus"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.CurFreezeFund.ToString(cc.format));
                        }
                        if (arr[i].Equals("CurUnfreezeFund"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["CurUnfreezeFund"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.CurUnfreezeFund.ToString(cc.format));
                        }

                        if (arr[i].Equals("IssuanceFee"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["IssuanceFee"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.IssuanceFee.ToString(cc.format));
                        }
                        if (arr[i].Equals("SGFreezeFund"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["SGFreezeFund"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.SGFreezeFund.ToString(cc.format));
                        }
                        if (arr[i].Equals("OrderFrozenFund"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["OrderFrozenFund"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.OrderFrozenFund.ToString(cc.format));
                        }
                        // OrderFrozenFundMinus shows the OrderFrozenFund field, with the label and
                        // format configured under its own key.
                        if (arr[i].Equals("OrderFrozenFundMinus"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["OrderFrozenFundMinus"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.OrderFrozenFund.ToString(cc.format));
                        }
                        if (arr[i].Equals("OtherFrozenFund"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["OtherFrozenFund"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.OtherFrozenFund.ToString(cc.format));
                        }
                        if (arr[i].Equals("Fee"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["Fee"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.Fee.ToString(cc.format));
                        }
                        if (arr[i].Equals("WareHouseRegFee"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["WareHouseRegFee"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.WareHouseRegFee.ToString(cc.format));
                        }
                        if (arr[i].Equals("WareHouseCancelFee"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["WareHouseCancelFee"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.WareHouseCancelFee.ToString(cc.format));
                        }
                        if (arr[i].Equals("TransferFee"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["TransferFee"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.TransferFee.ToString(cc.format));
                        }

                        if (arr[i].Equals("DistributionFee"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["DistributionFee"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.DistributionFee.ToString(cc.format));
                        }
                        if (arr[i].Equals("OtherFee"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["OtherFee"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.OtherFee.ToString(cc.format));
                        }
                        if (arr[i].Equals("OtherChange"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["OtherChange"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.OtherChange.ToString(cc.format));
                        }
                        if (arr[i].Equals("MarketValue"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["MarketValue"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.MarketValue.ToString(cc.format));
                        }

                        if (arr[i].Equals("UsableFund"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["UsableFund"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.UsableFund.ToString(cc.format));
                        }
                        // UsableFundAdd shows the UsableFund field, with the label and format
                        // configured under its own key.
                        if (arr[i].Equals("UsableFundAdd"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["UsableFundAdd"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.UsableFund.ToString(cc.format));
                        }
                        if (arr[i].Equals("DesirableFund"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["DesirableFund"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.DesirableFund.ToString(cc.format));
                        }
                        if (arr[i].Equals("CurrentRight"))
                        {
                            ColItemInfo cc = (ColItemInfo)fundsItemInfo.m_htItemInfo["CurrentRight"];

                            if (lsv == null)
                            {
                                lsv = new ListViewItem(cc.name);
                                lstVFunds.Items.Add(lsv);
                            }
                            else
                            {
                                lsv.SubItems.Add(cc.name);
                            }
                            lsv.SubItems.Add(firmInfoResponseVO.CurrentRight.ToString(cc.format));
                        }
                    }
                }
                
            }
            catch (Exception err)
            {
                // Any exception in the layout loop, such as a missing table entry, is shown in a
                // message box. The columns and rows built up to that point stay on screen.
                MessageBox.Show(err.Message);
            }

            // This runs on both the success path and the error path. Only an exception thrown
            // before the try block skips it.
            EnableControls(true,"数据查询完毕");
        }

        /// <summary>
        /// 出入金更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFundsTransfer_Click(object sender, EventArgs e)
        {
            // Global.HtForm keeps one funds transfer window under the key "fundsTransfer". The
            // first click creates it with the AddressTransfer setting from Global.HTConfig, shows
            // it and registers it. Later clicks reuse the registered instance.
            if (Global.HtForm["fundsTransfer"] == null)
            {
                fundsTransfer = new FundsTransfer((String)Global.HTConfig["AddressTransfer"]); 
                fundsTransfer.Show();
                Global.HtForm.Add("fundsTransfer", fundsTransfer);
            }
            else
            {
                fundsTransfer = (FundsTransfer)Global.HtForm["fundsTransfer"];
                // The window is restored from a minimized state before it is activated, so the
                // user can see it.
                fundsTransfer.WindowState = FormWindowState.Normal;
                fundsTransfer.Activate();
            }
        }

        #region  持仓查询界面方法
        /// <summary>
        /// 持仓查询界面初始化
        /// </summary>
        private void QueryHoldingInfoLoad()
        {
            // IsFTime records that the detail query has not yet run for this load. The view-switch
            // handler runs the detail query on the first switch to detail view and only refilters
            // after that.
            IsFTime = true;

            // Every load starts in summary view, so the radio buttons and grid visibility are set
            // to match before the data arrives.
            radioHdCollect.Checked = true;

            radioHdDetail.Checked = false;

            dgHoldingCollect.Visible = true;

            dgHoldingDetail.Visible = false;

            HoldingQueryRequestVO _holdingQueryRequestVO = new HoldingQueryRequestVO();

            _holdingQueryRequestVO.UserID = Global.UserID;

            // The delegate field must be set before the worker is queued, because the worker
            // invokes it when the data arrives.
            dgHoldingFill = new DateSetCallback(DgHoldingFill);

            // The controls stay disabled until DgHoldingFill re-enables them on the UI thread.
            EnableControls(false, "数据查询中");

            WaitCallback _ThreadChartData =
                new WaitCallback(QueryHoldingInfo);

            // The query runs on a thread-pool thread so the form stays responsive. The request
            // object travels to it as the work-item state.
            ThreadPool.QueueUserWorkItem(_ThreadChartData, _holdingQueryRequestVO);
        }

        /// <summary>
        /// 查询客户持仓汇总响应
        /// </summary>
        /// <param name="_holdingQueryRequestVO"></param>
        private void QueryHoldingInfo(Object _holdingQueryRequestVO)
        {
            // This runs on a thread-pool thread. It only fetches the data and touches no control
            // directly.
            HoldingQueryRequestVO _holdingQueryRequest = (HoldingQueryRequestVO)_holdingQueryRequestVO;

            DataSet holdingDataSet = dataProcess.QueryHoldingInfo(_holdingQueryRequest);

            // HandleCreated is called before Invoke, and Invoke needs the form's window handle to
            // marshal the call to the UI thread.
            HandleCreated();

            // Invoke runs DgHoldingFill on the UI thread with the fetched DataSet and blocks this
            // worker until the fill returns.
            Invoke(dgHoldingFill, holdingDataSet);
        }

        /// <summary>
        /// 持仓明细信息查询初始化
        /// </summary>
        private void QueryHoldingDetailInfoLoad()
        {
            // The combo is rebuilt on every detail load. Index 0 means no buy/sell filter, and
            // indexes 1 and 2 select Global.BuySellStrArr[1] and [2] in the detail filters.
            comboB_SF5.Items.Clear();

            comboB_SF5.Items.Add("全部");

            // Index 0 is selected while it is the only entry, so the combo starts on the no-filter
            // choice before the buy and sell entries are added.
            comboB_SF5.SelectedIndex = 0;

            comboB_SF5.Items.Add("买入");

            comboB_SF5.Items.Add("卖出");

            HoldingDetailRequestVO _holdingDetailRequestVO = new HoldingDetailRequestVO();

            _holdingDetailRequestVO.UserID = Global.UserID;

            // The steps follow the summary load: the fill delegate is stored before the worker
            // that invokes it is queued.
            dgHoldingDetailFill = new DateSetCallback(DgHoldDetailFill);

            WaitCallback _ThreadChartData =
                new WaitCallback(QueryHoldingDetailInfo);

            // The controls are disabled here and re-enabled by DgHoldDetailFill once the detail
            // data is bound.
            EnableControls(false, "数据查询中");

            ThreadPool.QueueUserWorkItem(_ThreadChartData, _holdingDetailRequestVO);
        }

        /// <summary>
        /// 查询客户持仓明细信息
        /// </summary>
        private void QueryHoldingDetailInfo(Object _holdingDetailRequestVO)
        {
            // This runs on a thread-pool thread and only fetches the detail data.
            HoldingDetailRequestVO _holdingDetailRequest = (HoldingDetailRequestVO)_holdingDetailRequestVO;

            DataSet holdingDetailDataSet = dataProcess.QueryHoldingDetailInfo(_holdingDetailRequest);

            HandleCreated();

            // Invoke runs DgHoldDetailFill on the UI thread and waits for it to return.
            Invoke(dgHoldingDetailFill, holdingDetailDataSet);
        }

        /// <summary>
        /// 填充客户持仓信息列表
        /// </summary>
        /// <param name="holdingDataSet"></param>
        private void DgHoldingFill(DataSet holdingDataSet)
        {
            // The grid is bound to a new DataView over the Holding table. Later filter changes and
            // the totals row work on this same view through the grid's DataSource.
            DataView dataView = new DataView(holdingDataSet.Tables["Holding"]);

            // Starting with the always-true 1=1 lets every condition be appended with "and". For
            // example, commodity AG with code T01 gives 1=1 and CommodityID = 'AG' and
            // TransactionsCode= 'T01'.
            string RowFilter = " 1=1 ";

            // Index 0 of each combo means no restriction. Any other index filters on the text the
            // combo shows.
            if (comboCommodityF4.SelectedIndex != 0)
            {
                RowFilter = RowFilter + " and CommodityID = '" + comboCommodityF4.Text + "'";
            }
            if (comboTrancF4.SelectedIndex != 0)
            {
                RowFilter = RowFilter + " and TransactionsCode= '" + comboTrancF4.Text + "'";
            }

            dataView.RowFilter = RowFilter;

            // The view is bound before the totals are added, so the totals row sums exactly the
            // filtered rows that the grid shows.
            dgHoldingCollect.DataSource = dataView;

            DataViewAddHoldingSum(dataView);

            for (int i = 0; i < dgHoldingCollect.Columns.Count; i++)
            {
                // Each grid column is looked up by name in holdingItemInfo. A column with no entry
                // keeps its generated header, width and format, and stays visible.
                ColItemInfo cc = (ColItemInfo)holdingItemInfo.m_htItemInfo[dgHoldingCollect.Columns[i].Name];

                if (cc != null)
                {
                    dgHoldingCollect.Columns[i].HeaderText = cc.name;
                    // The configured width serves as both the minimum width and the fill weight,
                    // so a wider configured column also takes a larger share of extra space in
                    // fill mode.
                    dgHoldingCollect.Columns[i].MinimumWidth = cc.width;
                    dgHoldingCollect.Columns[i].FillWeight = cc.width;
                    dgHoldingCollect.Columns[i].DefaultCellStyle.Format = cc.format;

                    // Only sortID 1 lets the user sort by clicking the header; every other value
                    // makes the column unsortable.
                    if (cc.sortID == 1)
                    {
                        dgHoldingCollect.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    else
                    {
                        dgHoldingCollect.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    // This Contains is a substring test on the whole m_strItems text. A configured
                    // column stays visible whenever its name appears anywhere in that text, even
                    // inside a longer name; otherwise it is hidden.
                    if ((holdingItemInfo.m_strItems.Contains(dgHoldingCollect.Columns[i].Name)))
                    {

                    }
                    else
                    {
                        dgHoldingCollect.Columns[i].Visible = false;
                    }
                }
            }
            // Re-enables the controls that QueryHoldingInfoLoad disabled before queuing the query.
            EnableControls(true, "数据查询完毕");
        }
 
        /// <summary>
        /// 填充客户持仓明细列表数据
        /// </summary>
        /// <param name="holdingDetailDataSet"></param>
        private void DgHoldDetailFill(DataSet holdingDetailDataSet)
        {
            // The steps match DgHoldingFill, but over the HoldingDetail table, with
            // holdingDetailItemInfo for the column settings and an extra buy/sell condition.
            DataView dataView = new DataView(holdingDetailDataSet.Tables["HoldingDetail"]);

            string RowFilter = " 1=1 ";

            if (comboCommodityF4.SelectedIndex != 0)
            {
                RowFilter = RowFilter + " and CommodityID = '" + comboCommodityF4.Text + "'";
            }
            if (comboTrancF4.SelectedIndex != 0)
            {
                RowFilter = RowFilter + " and TransactionsCode= '" + comboTrancF4.Text + "'";
            }
            // Combo index 1 or 2 picks the entry of Global.BuySellStrArr at the same index and
            // matches it against B_S. Index 0 leaves B_S unfiltered.
            if (comboB_SF5.SelectedIndex == 1)
            {
                RowFilter = RowFilter + " and B_S = '" + TradeClientApp.Zenvovel.ISSUE.Library.Global.BuySellStrArr[1] + "' ";
            }
            else if (comboB_SF5.SelectedIndex == 2)
            {
                RowFilter = RowFilter + " and B_S = '" + TradeClientApp.Zenvovel.ISSUE.Library.Global.BuySellStrArr[2] + "' ";
            }

            dataView.RowFilter = RowFilter;

            dgHoldingDetail.DataSource = dataView;

            // The totals row is added after binding, so it covers only the rows the filter kept.
            DataViewAddDetailHoldingSum(dataView);

            for (int i = 0; i < dgHoldingDetail.Columns.Count; i++)
            {
                ColItemInfo cc = (ColItemInfo)holdingDetailItemInfo.m_htItemInfo[dgHoldingDetail.Columns[i].Name];

                if (cc != null)
                {
                    dgHoldingDetail.Columns[i].HeaderText = cc.name;
                 
                    dgHoldingDetail.Columns[i].MinimumWidth = cc.width;
                    
                    dgHoldingDetail.Columns[i].FillWeight = cc.width;
                   
                    dgHoldingDetail.Columns[i].DefaultCellStyle.Format = cc.format;

                    if (cc.sortID == 1)
                    {
                        dgHoldingDetail.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    else
                    {
                        dgHoldingDetail.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    // As in the summary grid, this is a substring test on the whole m_strItems
                    // text.
                    if ((holdingDetailItemInfo.m_strItems.Contains(dgHoldingDetail.Columns[i].Name)))
                    {
                        
                    }
                    else
                    {
                        dgHoldingDetail.Columns[i].Visible = false;
                    }
                }
            }
            
            // Re-enables the controls that QueryHoldingDetailInfoLoad disabled.
            EnableControls(true, "数据查询完毕");
        }

        /// <summary>
        /// 过滤器
        /// </summary>
        private void QueryF4()
        {
            string RowFilter = " 1=1 ";

            // With no commodity chosen, the filter drops the totals row by its 合计 marker in
            // CommodityID. Choosing a commodity replaces this clause, because equality with a real
            // commodity already leaves the totals row out.
            string colname = " and CommodityID <> '合计' ";

            if (comboCommodityF4.SelectedIndex != 0)
            {
                colname = " and CommodityID = '" + comboCommodityF4.Text + "'";
            }

            RowFilter += colname;

            if (comboTrancF4.SelectedIndex != 0)
            {
                RowFilter = RowFilter + " and TransactionsCode= '" + comboTrancF4.Text + "'";
            }

            // This refilters the view already bound to the summary grid. Before DgHoldingFill has
            // bound one, the method returns without doing anything.
            DataView dataView = (DataView)dgHoldingCollect.DataSource;

            if (dataView == null)
            {
                return;
            }
            // With more than one row any totals row is deleted before refiltering. A new totals
            // row is then added for the new filter.
            if (dataView.Count > 1)
            {
                dataView.AllowDelete = true;

                // Deleting from the end keeps the indexes of the rows not yet visited unchanged.
                for (int i = dataView.Count - 1; i >= 0; i--)
                {
                    if (dataView[i].Row["CommodityID"].ToString() == "合计")
                    {
                        dataView.Delete(i);
                    }
                }
            }

            // The new filter is applied before the totals are recomputed, so the new totals row
            // sums only the rows the filter keeps.
            dataView.RowFilter = RowFilter;

            DataViewAddHoldingSum(dataView);
        }

        /// <summary>
        /// 过滤器
        /// </summary>
        private void QueryDetailF4()
        {
            // Builds the same filter as DgHoldDetailFill. Removing and re-adding the totals row is
            // left to DataViewAddDetailHoldingSum.
            string RowFilter = " 1=1 ";

            if (comboCommodityF4.SelectedIndex != 0)
            {
                RowFilter = RowFilter + " and CommodityID = '" + comboCommodityF4.Text + "'";
            }

            if (comboTrancF4.SelectedIndex != 0)
            {
                RowFilter = RowFilter + " and TransactionsCode= '" + comboTrancF4.Text + "'";
            }

            if (comboB_SF5.SelectedIndex == 1)
            {
                RowFilter = RowFilter + " and B_S='" + TradeClientApp.Zenvovel.ISSUE.Library.Global.BuySellStrArr[1] + "' ";
            }
            else if (comboB_SF5.SelectedIndex == 2)
            {
                RowFilter = RowFilter + " and B_S='" + TradeClientApp.Zenvovel.ISSUE.Library.Global.BuySellStrArr[2] + "' ";
            }

            DataView dataView = (DataView)dgHoldingDetail.DataSource;

            // Nothing happens until DgHoldDetailFill has bound the detail grid.
            if (dataView != null)
            {
                dataView.RowFilter = RowFilter;

                DataViewAddDetailHoldingSum(dataView);
            }
        }

        private void comboCommodityF4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Commodity changes are ignored while LoadFlag or QueryHoldingInfoFlag is set.
            // Otherwise the view chosen by the radio buttons is refiltered.
            if (!LoadFlag && !QueryHoldingInfoFlag)
            {
                if (radioHdCollect.Checked)
                {
                    QueryF4();
                }
                else if (radioHdDetail.Checked)
                {
                    QueryDetailF4();
                }
            }
        }

        /// <summary>
        /// 托盘切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DtatViewIsVisible_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching views is ignored while LoadFlag or QueryHoldingInfoFlag is set.
            if (!LoadFlag && !QueryHoldingInfoFlag)
            {
                if (radioHdCollect.Checked)
                {
                    // Switching to summary resets the commodity choice to index 0, meaning no
                    // commodity restriction, before refiltering.
                    comboCommodityF4.SelectedIndex = 0;

                    QueryF4();

                    dgHoldingCollect.Visible = true;

                    dgHoldingDetail.Visible = false;
                    
                    labelB_SF5.Visible = false;

                    comboB_SF5.Visible = false;
                }
                else if (radioHdDetail.Checked)
                {
                    // The first switch to detail runs the detail query, and later switches only
                    // refilter the loaded data. QueryHoldingInfoLoad sets IsFTime back to true, so
                    // after a new summary load the next switch queries again.
                    if (IsFTime == true)
                    {
                        QueryHoldingDetailInfoLoad();
                        IsFTime = false;
                    }
                    else
                    {
                        QueryDetailF4();
                    }
                    // The buy/sell label and combo apply only to the detail view, so they are
                    // shown here and hidden in the summary branch.
                    dgHoldingCollect.Visible = false;

                    dgHoldingDetail.Visible = true;

                    labelB_SF5.Visible = true;

                    comboB_SF5.Visible = true;
                    
                    
                }
            }
        }

        /// <summary>
        /// 添加持仓信息合计
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddHoldingSum(DataView dataView)
        {
            // Any previous totals row is removed first. If more than one row is in view and the
            // last carries the 合计 marker, only that row is deleted. Otherwise every visible row is
            // scanned for the marker.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityID"].ToString() == "合计")
            {
                dataView.AllowDelete = true;

                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityID"].ToString() == "合计")
                    {
                        // DataView.Delete throws unless AllowDelete is true, so it is switched on
                        // before each deletion.
                        dataView.AllowDelete = true;

                        dataView.Delete(i);
                    }
                }
            }
            // Totals are added only when more than one data row remains; a view with zero or one
            // row gets no totals row.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;

                int AvaliableQty = 0;

                double Margin = 0;

                double NewPriceLP = 0;

                double MarketValue = 0;

                // AutoID is added to the table once and reused on later calls. Below it serves
                // only as the first sort key.
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }

                for (int i = 0; i < dataView.Count; i++)
                {
                    // Data rows get AutoID 1 and the totals row gets 100, so sorting on AutoID
                    // first puts the totals row last. Ties among data rows fall back to
                    // TransactionsCode and then CommodityID.
                    dataView[i].Row["AutoID"] = 1;

                    // Values are summed from their text form: BuyHolding with int.Parse and the
                    // other three with double.Parse. An empty or non-numeric cell makes the parse
                    // throw before the totals row is added.
                    AvaliableQty += int.Parse(dataView[i].Row["BuyHolding"].ToString());

                    Margin += double.Parse(dataView[i].Row["Margin"].ToString());

                    NewPriceLP += double.Parse(dataView[i].Row["NewPriceLP"].ToString());

                    MarketValue += double.Parse(dataView[i].Row["MarketValue"].ToString());
                }

                // The row added by AddNew appears in the view, so Count now includes it and Count
                // - 1 is the number of data rows. With 3 data rows, the code column reads 共3条.
                DataRowView drv = dataView.AddNew();

                drv["CommodityID"] = "合计";

                drv["TransactionsCode"] = "共" + (dataView.Count - 1) + "条";

                drv["BuyHolding"] = AvaliableQty ;

                // The "n" format adds group separators and two decimals. Under en-US, for example,
                // a Margin sum of 1500.5 is written as 1,500.50.
                drv["Margin"] = Margin.ToString("n");
                
                drv["NewPriceLP"] = NewPriceLP.ToString("n");

                drv["MarketValue"] = MarketValue.ToString("n");

                drv["AutoID"] = 100;

                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;

                // The sort is set after the totals row is in place, so the grid shows the totals
                // row at the bottom.
                dataView.Sort = " AutoID ASC,  TransactionsCode ASC,  CommodityID ASC ";

                // HjF5 is given the summary grid only when a totals row was added.
                HjF5(dgHoldingCollect);
            }
        }

        /// <summary>
        /// 添加持仓明细信息合计
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddDetailHoldingSum(DataView dataView)
        {
            // The steps match DataViewAddHoldingSum, except that GoodsQty and Cur_Open are summed
            // as integers and Margin as a double.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityID"].ToString() == "合计")
            {
                dataView.AllowDelete = true;

                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityID"].ToString() == "合计")
                    {
                        dataView.AllowDelete = true;

                        dataView.Delete(i);
                    }
                }
            }
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;

                int GoodsQty = 0;

                int Cur_Open = 0;

                double Margin = 0;

                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }

                for (int i = 0; i < dataView.Count; i++)
                {
                    dataView[i].Row["AutoID"] = 1;

                    // An empty or non-integer GoodsQty or Cur_Open cell makes int.Parse throw
                    // before the totals row is added.
                    GoodsQty += int.Parse(dataView[i].Row["GoodsQty"].ToString());

                    Cur_Open += int.Parse(dataView[i].Row["Cur_Open"].ToString());

                    Margin += double.Parse(dataView[i].Row["Margin"].ToString());
                }

                DataRowView drv = dataView.AddNew();

                drv["CommodityID"] = "合计";

                // The new row is already counted in the view, so with 5 data rows this reads 共5条.
                drv["TransactionsCode"] = "共" + (dataView.Count - 1) + "条";

                drv["Cur_Open"] = Cur_Open;

                drv["GoodsQty"] = GoodsQty;

                drv["Margin"] = Margin.ToString("n");

                drv["AutoID"] = 100;

                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;

                // As in the summary totals, AutoID 100 sorts the totals row after the data rows
                // with AutoID 1.
                dataView.Sort = " AutoID ASC,  TransactionsCode ASC,  CommodityID ASC ";

                // HjF5 is given the detail grid only when a totals row was added.
                HjF5(dgHoldingDetail);
            }
        }
        #endregion 持仓查询界面方法

        private void dgHoldingCollect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Columns 2 and 3 show the highest-bid hint, and columns 4 and 5 the lowest-ask hint,
            // in displayInfo with Global.RightColor. Clicks on other columns show nothing, and the
            // row index is not checked.
            if (e.ColumnIndex > 0)
            {
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    FillInfoText("双击可以市场最高买价产生该商品的卖出信息", Global.RightColor, displayInfo);
                }
                else if (e.ColumnIndex == 4 || e.ColumnIndex == 5)
                {
                    FillInfoText("双击可以市场最低卖价产生该商品的卖出信息", Global.RightColor, displayInfo);
                }
            }
        }
    }
}
