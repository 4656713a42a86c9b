/*
 * Manages the order pages of the trading client's main form: refreshing them, loading today's
 * orders and matched trades into two grids, withdrawing an order on double-click, sorting by
 * header click and querying investor information. Each load follows the same path: the UI thread
 * stores a fill delegate in a field and may disable controls, a thread-pool worker calls
 * dataProcess, and the result is marshalled back with Invoke to a fill method that rebinds the
 * grids and re-enables the controls. Order loads are gated by refreshOTFlag, so only one order
 * query runs at a time. Before binding, a pink read-only "合计" total row is appended to each grid,
 * and an AutoID column keeps that row below the data rows when the user sorts.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ToolsLibrary.net;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Library.InterFace;
using TradeInterface.Zenvovel.ISSUE.DataVO;


namespace TradeClientApp.Zenvovel.ISSUE
{
    /// <summary>
    /// 商品交易客户端程序主程序。
    /// </summary>
    public partial class MainForm : Form
    {
        #region 私有成员变量
        //自动刷新相关变量
        private DateSetArrCallback dgOrderFill;
        //应用程序是否刷新标志
        internal bool refreshFlag = false;

        //投资者信息回调
        private StringObjCallback lstVInvestorFill;

        private bool ConnectHQ; //是否已经连接行情服务器
        private bool isDirectfirm;
        private int IdleOnMoudel = 0;//鼠标在功能区【一级、二级菜单】上停留的时刻
        private int IdleRefreshButton = 0;
        private double sPrice, bPrice;
        private Broadcast broadcast;//系统广播
        private int broadcastCount = 0;//未读系统广播数量
        private int MeInfoNum = 0;

        private PreOrder_CommdityInfoCallback preorder_commodityInfo;
        private Order_CommdityInfoCallback butOrderComm;
        //委托下单/立即报价界面相关的品种信息回调委托对象
        private CommdityInfoCallback commdityInfo;
        private NumericQtyInfoCallback numericQtyInfo;
  
        //品种列表构造时的回调委托对象
        private RFGetCommoityCallback rfgetcommodity;
        //委托下单界面物理品种列表的XML结构数据，在委托下单界面进行刷新，本界面只需要发送查询就行了
        public XmlDataSet XmlCommodity = new XmlDataSet();
        internal System.Data.DataSet dsCommodity;
        //委托下单界面成交类型列表的XML结构数据，在委托下单界面进行刷新，本界面只需要发送查询就行了
        internal XmlDataSet XmlTransactions = new XmlDataSet();
        internal System.Data.DataSet dsTransactions;

        private int connectStatus;     //连接状态

        private ListBox lbmain;
        private bool buttonClick = false;
        private double oldPrice, newPrice;//品种行情信息
        private long querytimes;
        private BillOrder billOrder;
        private FormOrder formOrder;
        private StringObjCallback fillGNText;
        #region 程序锁变量
        private int timerLockCount;        //计时器计数
        private int sysTimeCount = 10;     //行情更新计时器计数
        #endregion

        private LocalHook hook;
        #endregion

        #region 限价下单界面、立即报价界面、预订单界面相关变量
        /// <summary>
        /// Static, so this one handler list is shared by every MainForm instance rather than held
        /// per form.
        /// </summary>
        private static EventHandler CommodityRightChanged;     //品种事件处理
        private CommodityInfoEventHander CommodityRightChange;
        private CommodityInfoEventHander CommodityOrderChange;
        private EventHandler CommodityClear;     //品种事件处理
        private bool isAutoPrice;
        #endregion

        #region 条件单

        private ConditionOrder conditionOrder;

        #endregion

        #region 预订单相关数据设置
        /// <summary>
        /// Static, so the pre-order XML data is shared by all MainForm instances, as is its DataSet
        /// on the next line.
        /// </summary>
        private static XmlDataSet XmlPreDelegate;
        private static System.Data.DataSet dsPreDelegate;
        private string[] idColumns;
        #endregion

        #region 委托、持仓相关项目信息对象
        /// <summary>
        /// DgOrderFill uses its m_htItemInfo (column name to ColItemInfo) and m_strItems (listed
        /// column names) to set the width, header, format, sorting and visibility of the
        /// today-unmatched grid.
        /// </summary>
        private OrderItemInfo orderItemInfo;            //委托项目信息         
        /// <summary>
        /// Plays the same role as orderItemInfo, but for the today-matched grid dgTradeOrder.
        /// </summary>
        private TradeOrderItemInfo tradeOrderItemInfo;  //委托成交项目信息
        private AllOrderItemInfo allOrderItemInfo;      //历史委托

        private TradeItemInfo tradeItemInfo;            //成交项目信息
        private TradeSumItemInfo tradeSumItemInfo;      //成交总单项目信息

        private HoldingItemInfo holdingItemInfo;        //持仓项目信息
        private HoldingDetailItemInfo holdingDetailItemInfo;//持仓明细项目信息

        private FundsItemInfo fundsItemInfo;            //资金项目信息

        private InvestorItemInfo investorItemInfo;      //投资者信息 

        private CommodityItemInfo commodityItemInfo;    //品种相关信息

        private PreOrderItemInfo preOrderItemInfo;      //预订单相关项目信息
        #endregion

        //回调函数
        private StringObjCallback lstVCommodityFill;
        private StringObjCallback lstVFundsFill;

        private FundsTransfer fundsTransfer;

        private DateSetCallback dgHoldingFill;
        private DateSetCallback dgHoldingDetailFill;
        private bool IsFTime;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer tradeTime;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.GroupBox groupBoxOrder;
        private System.Windows.Forms.ComboBox comboCommodity;
        private System.Windows.Forms.NumericUpDown numericQty;
        private System.Windows.Forms.NumericUpDown numericPrice;
        private System.Windows.Forms.Label labQty;
        private System.Windows.Forms.Label labPrice;
        private System.Windows.Forms.Label labComCode;
        private System.Windows.Forms.ComboBox comboTranc;
        private System.Windows.Forms.Label labTrancCode;
        private System.Windows.Forms.GroupBox groupBoxB_S;
        private System.Windows.Forms.RadioButton radioS;
        private System.Windows.Forms.RadioButton radioB;
        private System.Windows.Forms.GroupBox groupBoxO_L;
        private System.Windows.Forms.RadioButton radioL;
        private System.Windows.Forms.RadioButton radioO;
        private System.Windows.Forms.Button buttonAddPre;
        private System.Windows.Forms.StatusStrip statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel info;
        private System.Windows.Forms.ToolStripStatusLabel user;
        private System.Windows.Forms.ToolStripStatusLabel status;
        private System.Windows.Forms.ToolStripStatusLabel time;
        private System.Windows.Forms.ContextMenuStrip MenuRefresh;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
        private System.Windows.Forms.TabPage TabPageF8;
        private System.Windows.Forms.GroupBox groupBoxF7;
        private System.Windows.Forms.DataGridView dgPreDelegate;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectFlag;
        private System.Windows.Forms.Button buttonDel;
        private System.Windows.Forms.Button selAll;
        private System.Windows.Forms.Button buttonSel;
        private System.Windows.Forms.ComboBox comTranc;
        private System.Windows.Forms.ComboBox comCommodity;
        private System.Windows.Forms.Label labelTrancF6;
        private System.Windows.Forms.Label labelCommodityF6;
        private System.Windows.Forms.TabPage TabPageF6;
        private System.Windows.Forms.GroupBox groupBoxMoney;
        private System.Windows.Forms.ListView lstVFunds;
        private System.Windows.Forms.TabPage TabPageF5;
        private System.Windows.Forms.GroupBox groupBoxF4;
        private System.Windows.Forms.DataGridView dgHoldingCollect;
        private System.Windows.Forms.ComboBox comboTrancF4;
        private System.Windows.Forms.ComboBox comboCommodityF4;
        private System.Windows.Forms.Label labelTrancF4;
        private System.Windows.Forms.Label labelCommodityF4;
        private System.Windows.Forms.Button buttonSelF4;
        private System.Windows.Forms.TabPage TabPageF4;
        private System.Windows.Forms.GroupBox groupBoxF3;
        private System.Windows.Forms.ComboBox comboB_S;
        private System.Windows.Forms.Label labelB_S;
        private System.Windows.Forms.DataGridView dgTrade;
        private System.Windows.Forms.ComboBox comboTrancF3;
        private System.Windows.Forms.ComboBox comboCommodityF3;
        private System.Windows.Forms.Label labelTrancF3;
        private System.Windows.Forms.Label labelCommodityF3;
        private System.Windows.Forms.Button buttonSelF3;
        private System.Windows.Forms.GroupBox groupBoxF3_1;
        private System.Windows.Forms.RadioButton radioLF3;
        private System.Windows.Forms.RadioButton radioAllF3;
        private System.Windows.Forms.TabPage TabPageF3;
        private System.Windows.Forms.GroupBox groupBoxF2;
        private System.Windows.Forms.ComboBox comboTrancF2;
        private System.Windows.Forms.ComboBox comboCommodityF2;
        private System.Windows.Forms.Label labelTrancF2;
        private System.Windows.Forms.Label labelCommodityF2;
        private System.Windows.Forms.Button buttonCancelF2;
        private System.Windows.Forms.Button buttonAllF2;
        private System.Windows.Forms.Button buttonSelF2;
        private System.Windows.Forms.GroupBox groupBoxF2_1;
        private System.Windows.Forms.RadioButton radioCancelF2;
        private System.Windows.Forms.RadioButton radioAllF2;
        private System.Windows.Forms.TabPage TabPageF2;
        private System.Windows.Forms.GroupBox groupBoxTrade;
        private System.Windows.Forms.GroupBox groupBoxUnTrade;
        /// <summary>
        /// Index 0 is the order page that DelegateRefresh and WithDrawMessage handle directly; any
        /// other index goes through the tab-change handler or the query page loader.
        /// </summary>
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.Button buttonSelFundsF4;
        private System.Windows.Forms.Timer timerLock;
        private System.Windows.Forms.Panel panelLock;
        private System.Windows.Forms.Button buttonUnLock;
        private System.Windows.Forms.Label labelPwd;
        private System.Windows.Forms.TextBox textBoxPwd;
        private System.Windows.Forms.Label labelPwdInfo;
        private System.Windows.Forms.GroupBox groupBoxGNCommodit;
        private System.Windows.Forms.Label labelGNInfo;
        private System.Windows.Forms.Label labelBP2;
        private System.Windows.Forms.Label labelSP2;
        private System.Windows.Forms.Label labelBV3;
        private System.Windows.Forms.Label labelSV1;
        private System.Windows.Forms.Label labelLimitUpV;
        private System.Windows.Forms.Label labelLimitUp;
        private System.Windows.Forms.Label labelBP3;
        private System.Windows.Forms.Label labelSP1;
        private System.Windows.Forms.Label labelB3;
        private System.Windows.Forms.Label labelS1;
        private System.Windows.Forms.Label labelBV1;
        private System.Windows.Forms.Label labelSV3;
        private System.Windows.Forms.Label labelLimitDown;
        private System.Windows.Forms.Label labelLast;
        private System.Windows.Forms.Label labelBP1;
        private System.Windows.Forms.Label labelSP3;
        private System.Windows.Forms.Label labelB1;
        private System.Windows.Forms.Label labelBV2;
        private System.Windows.Forms.Label labelS3;
        private System.Windows.Forms.Label labelLastP;
        private System.Windows.Forms.Label labelSV2;
        private System.Windows.Forms.Label labelB2;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.Label labelS2;
        private System.Windows.Forms.ComboBox comboMarKet;
        private System.Windows.Forms.Label labelMarKet;
        private System.Windows.Forms.ToolStripButton toolStripButtonLock;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        private System.Windows.Forms.ToolStripButton toolStripButtonAbout;
        private System.Windows.Forms.ToolStripButton toolStripButtonExit;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Label MessageInfo;
        private System.Windows.Forms.Label labelLargestTN;
        private System.Windows.Forms.NumericUpDown numericLPrice;
        private System.Windows.Forms.Label labelLPrice;
        private System.Windows.Forms.ToolStripButton toolStripButtonMsg;
        private System.Windows.Forms.SplitContainer splitOrder;
        private System.Windows.Forms.Label labelSpread;
        private System.Windows.Forms.Button butMinLine;
        private System.Windows.Forms.Button butKLine;
        public System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.Button buttonFundsTransfer;
        private System.Windows.Forms.SplitContainer m_splitContainer;
        private System.Windows.Forms.ToolStripButton toolStripButtonSet;
        private System.Windows.Forms.ToolStripButton toolStripButtonOrder;
        private System.Windows.Forms.TextBox tbTranc;
        private System.Windows.Forms.RadioButton radioOF3;
        /// <summary>
        /// Bound to the whole "Order" table. What it shows is set by the table's DefaultView, whose
        /// filter keeps the two selected statuses plus the "合计" row.
        /// </summary>
        private System.Windows.Forms.DataGridView dgUnTrade;
        /// <summary>
        /// Bound to the whole "Trade" table of the trade-order query, sorted by TradeNo descending,
        /// with a "合计" row appended.
        /// </summary>
        private System.Windows.Forms.DataGridView dgTradeOrder;
        private System.Windows.Forms.ComboBox comboB_SF3;
        private System.Windows.Forms.Label labelB_SF3;
        private System.Windows.Forms.DataGridView dgAllOrder;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectFlagF2;
        private System.Windows.Forms.GroupBox gbCloseMode;
        private System.Windows.Forms.RadioButton rbCloseH;
        private System.Windows.Forms.RadioButton rbCloseT;
        public System.Windows.Forms.Button buttonOrder;
        public System.Windows.Forms.Button buttonOrder6;
        private System.Windows.Forms.Button butConditionOrder;
        private System.Windows.Forms.ToolStripButton toolStripButtonBill;
        private System.Windows.Forms.Label labelB_SF5;
        private System.Windows.Forms.ComboBox comboB_SF5;
        private System.Windows.Forms.Panel groupBoxF4_1;
        private System.Windows.Forms.RadioButton radioHdCollect;
        private System.Windows.Forms.RadioButton radioHdDetail;
        private System.Windows.Forms.DataGridView dgHoldingDetail;
        private System.Windows.Forms.TabPage TabPageF9;
        private System.Windows.Forms.GroupBox groupBoxInvestor;
        private System.Windows.Forms.ListView listVInvestor;
        private System.Windows.Forms.Label labelLimitDownV;
        private System.Windows.Forms.Label labelCountV;
        private System.Windows.Forms.Label labelPrevClearV;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel SplitterPanel;
        private System.Windows.Forms.Timer timerSysTime;
        private System.Windows.Forms.RadioButton radioTradeSum;
        private System.Windows.Forms.RadioButton radioTradeDetail;
        private System.Windows.Forms.DataGridView dgTradeSum;

        private DateSetCallback dgTradeFill;
        private DateSetCallback dgTradeSumFill;
        private DateSetCallback dgAllOrderFill;

        /// <summary>
        /// 刷新应用程序
        /// </summary>
        internal void DelegateRefresh()
        {
            // With AutoRefresh off nothing is queried, but refreshFlag is still cleared at the end
            // of the method.
            if (IniData.GetInstance().AutoRefresh == true)
            {
                // When another tab is showing, every query flag and DelegateFlag are raised, and
                // the tab-change handler is called directly so the visible page is requeried the
                // same way a user tab switch would. That handler therefore has to accept a null
                // EventArgs.
                if (this.tabMain.SelectedIndex != 0)
                {
                    DelegateFlag = true;
                    QueryOrderInfoFlag = true;  //查询订单
                    QueryTradeInfoFlag = true;  //查询成交
                    QueryHoldingInfoFlag = true;  //查询盘后持仓
                    QueryFundsInfoFlag = true;  //查询资金
                    tabMain_SelectedIndexChanged(this, null);
                }
                else
                {
                    // On the order tab, the other pages are only flagged, while the order data is
                    // requeried at once on a pool thread. Unlike DelegateLoad, this path does not
                    // disable the controls first.
                    QueryOrderInfoFlag = true;  //查询订单
                    QueryTradeInfoFlag = true;  //查询成交
                    QueryHoldingInfoFlag = true;  //查询盘后持仓
                    QueryFundsInfoFlag = true;  //查询资金

                    OrderQueryRequestVO orderQueryRequestVO = new OrderQueryRequestVO();
                    orderQueryRequestVO.UserID = Global.UserID;
                    // The worker reads dgOrderFill when its query finishes, so the field must be
                    // assigned before the work item is queued.
                    dgOrderFill = new DateSetArrCallback(DgOrderFill);
                    WaitCallback queryController = new WaitCallback(QueryOrderInfo);
                    ThreadPool.QueueUserWorkItem(queryController, orderQueryRequestVO);
                }
            }
            // Cleared as soon as the query is queued, not when it completes, so it does not mean
            // the grids are already up to date.
            refreshFlag = false;
        }

        /// <summary>
        /// 委托下单加载
        /// </summary>
        private void DelegateLoad()
        {
            // Always-run variant of the order load: controls are disabled here and re-enabled by
            // DgOrderFill, which calls EnableControls(true) even when a data set comes back null.
            OrderQueryRequestVO orderQueryRequestVO = new OrderQueryRequestVO();
            orderQueryRequestVO.UserID = Global.UserID;
            dgOrderFill = new DateSetArrCallback(DgOrderFill);

            EnableControls(false, "数据查询中");
            WaitCallback queryController = new WaitCallback(QueryOrderInfo);
            ThreadPool.QueueUserWorkItem(queryController, orderQueryRequestVO);
        }

        /// <summary>
        /// 查询委托
        /// </summary>
        /// <param name="_orderQueryRequestVO"></param>
        private void QueryOrderInfo(object _orderQueryRequestVO)
        {
            // Acts as a gate: while one order query is in flight the flag is false, and any
            // further call returns without querying or filling.
            if (!refreshOTFlag)
            {
                return;
            }
            refreshOTFlag = false;
            OrderQueryRequestVO orderQueryRequestVO = (OrderQueryRequestVO)_orderQueryRequestVO;
            DataSet OrderDataSet;
            // Two service calls run in sequence on this pool thread, first the orders and then the
            // matched trades. The trade request reuses the MarketID carried by the order request.
            OrderDataSet = dataProcess.QueryOrderInfo(orderQueryRequestVO);
            TradeQueryRequestVO tradeQueryRequestVO = new TradeQueryRequestVO();
            tradeQueryRequestVO.UserID = Global.UserID;
            tradeQueryRequestVO.MarketID = orderQueryRequestVO.MarketID;
            DataSet TradeOrderDataSet;
            TradeOrderDataSet = dataProcess.QueryTradeOrderInfo(tradeQueryRequestVO);
            // Invoke needs the form's window handle, and every worker in this file calls
            // HandleCreated just before its Invoke.
            this.HandleCreated();
            // The delegate field is read once into a local, and that value is what the UI thread
            // runs.
            DateSetArrCallback orderFill = dgOrderFill;
            // Invoke blocks this pool thread until DgOrderFill has finished on the UI thread, so
            // the gate reopens on the next line only after the grids have been rebound.
            this.Invoke(orderFill, new object[2] { OrderDataSet, TradeOrderDataSet });
            refreshOTFlag = true;
        }

        /// <summary>
        /// 填充委托默认信息
        /// </summary>
        /// <param name="orderDataSet"></param>
        /// <param name="tradeOrderDataSet"></param>
        private void DgOrderFill(DataSet orderDataSet, System.Data.DataSet tradeOrderDataSet)
        {
            // Both data sets are required. If either is null the grids keep their old contents,
            // but the controls are still re-enabled at the end.
            if (orderDataSet != null && tradeOrderDataSet != null)
            {
                //当日委托信息
                System.Data.DataView dataViewUnTrade = new System.Data.DataView(orderDataSet.Tables["Order"]);
                // The filter keeps rows whose Status equals entry 1 or entry 2 of
                // Global.OrderStatusStrArr. For example, with entries X and Y it becomes
                // "Status='X' or Status='Y' ".
                dataViewUnTrade.RowFilter = "Status='" + Global.OrderStatusStrArr[1] + "' or Status='" + Global.OrderStatusStrArr[2] + "' ";
                // Totals are computed over this filtered view, so they cover only the rows with
                // those two statuses. The total row is added to the underlying table, and its
                // Status is null, so it falls out of this filtered view.
                DataViewAddQueryDgUnTradeSum(dataViewUnTrade);
                // The grid is bound to the table, not to the filtered view, so what it displays is
                // the table's DefaultView. That is why the filter and sort are set on DefaultView
                // next.
                dgUnTrade.DataSource = dataViewUnTrade.Table;
                // The " or Time='合计'" clause keeps the total row visible even though its Status
                // matches neither value.
                dataViewUnTrade.Table.DefaultView.RowFilter = dataViewUnTrade.RowFilter + " or Time='合计'";
                // The total row has no OrderNo, and a null sorts lowest in a DataView, so a
                // descending sort leaves it at the bottom, which is where HjF2 looks for it.
                dataViewUnTrade.Table.DefaultView.Sort = "  OrderNo desc ";

                //当日成交委托信息
                System.Data.DataView dataViewTraded = new System.Data.DataView(tradeOrderDataSet.Tables["Trade"]);
                // No row filter is applied here, so every matched trade row is counted in the
                // total.
                DataViewAddQueryF2Sum(dataViewTraded);
                dgTradeOrder.DataSource = dataViewTraded.Table;
                dataViewTraded.Table.DefaultView.Sort = " TradeNo desc ";

                //表头信息处理
                //——————————————————————对当日委托成交列表进行处理
                for (int i = 0; i < this.dgTradeOrder.Columns.Count; i++)
                {
                    // Columns with no entry in m_htItemInfo keep whatever settings the grid
                    // already had.
                    ColItemInfo itemInfo = (ColItemInfo)tradeOrderItemInfo.m_htItemInfo[dgTradeOrder.Columns[i].Name];
                    if (itemInfo != null)
                    {
                        // The configured width serves both as the minimum width and as the fill
                        // weight, so in fill mode the columns share the space in the configured
                        // proportions.
                        dgTradeOrder.Columns[i].MinimumWidth = itemInfo.width;
                        dgTradeOrder.Columns[i].FillWeight = itemInfo.width;
                        dgTradeOrder.Columns[i].HeaderText = itemInfo.name;
                        dgTradeOrder.Columns[i].DefaultCellStyle.Format = itemInfo.format;

                        // Only sortID 1 makes a column sortable by header click. Any other value
                        // makes it not sortable.
                        if (itemInfo.sortID == 1)
                        {
                            dgTradeOrder.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        else
                        {
                            dgTradeOrder.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }

                        // m_strItems holds column names each followed by ";", and the test is a
                        // substring match on name plus ";". This loop only ever hides columns; it
                        // never makes a column visible again.
                        if (!tradeOrderItemInfo.m_strItems.Contains(dgTradeOrder.Columns[i].Name + ";"))
                        {
                            dgTradeOrder.Columns[i].Visible = false;
                        }
                    }
                }
                //——————————————————————对当日未成交列表进行处理
                for (int i = 0; i < this.dgUnTrade.Columns.Count; i++)
                {
                    // Same configuration as the loop above, but read from orderItemInfo for the
                    // unmatched grid.
                    ColItemInfo itemInfo = (ColItemInfo)orderItemInfo.m_htItemInfo[dgUnTrade.Columns[i].Name];
                    if (itemInfo != null)
                    {
                        dgUnTrade.Columns[i].MinimumWidth = itemInfo.width;
                        dgUnTrade.Columns[i].FillWeight = itemInfo.width;
                        dgUnTrade.Columns[i].HeaderText = itemInfo.name;
                        dgUnTrade.Columns[i].DefaultCellStyle.Format = itemInfo.format;

                        if (itemInfo.sortID == 1)
                        {
                            dgUnTrade.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        else
                        {
                            dgUnTrade.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }

                        // Here the visibility test is a substring match on the bare column name,
                        // without the trailing ";".
                        if (orderItemInfo.m_strItems.Contains(dgUnTrade.Columns[i].Name) == false)
                        {
                            dgUnTrade.Columns[i].Visible = false;
                        }
                    }
                }
            }
            // Runs whether or not the grids were filled, ending the disabled state that
            // DelegateLoad set.
            EnableControls(true, "数据查询完毕");
        }

        /// <summary>
        /// 撤消当日未成交委托事项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void dgUnTrade_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row (RowIndex -1) is ignored.
            if (e.RowIndex != -1)
            {
                WithDrawOrderRequestVO withDrawOrderRequestVO = new WithDrawOrderRequestVO();
                withDrawOrderRequestVO.UserID = Global.UserID;
                // The order number is read from the grid's current row rather than from
                // e.RowIndex. A result of -1 stops the withdrawal without showing the dialog.
                withDrawOrderRequestVO.OrderNo = ToolsLibrary.util.Tools.StrToLong(dgUnTrade.Rows[dgUnTrade.CurrentRow.Index]
                                                       .Cells["OrderNo"].Value.ToString().Trim()); ;
                if (withDrawOrderRequestVO.OrderNo == -1)
                {
                    return;
                }
                string strMsg = "确定要撤消委托单号为【" + withDrawOrderRequestVO.OrderNo + "】的委托单吗？";
                // The modal confirmation is owned by this form. A withdrawal is queued only if the
                // user confirmed, which the dialog reports through isOK.
                MessageForm mf = new MessageForm("撤单操作", strMsg, 0);
                mf.textSize = new Size(230, 48);
                mf.Owner = this;
                mf.ShowDialog();
                mf.Dispose();

                if (mf.isOK)
                {
                    // Controls stay disabled until WithDrawMessage runs on the UI thread with the
                    // server's response.
                    this.EnableControls(false, "撤单数据提交中");
                    WaitCallback queryController = new WaitCallback(WithDrawOrder);
                    ThreadPool.QueueUserWorkItem(queryController, withDrawOrderRequestVO);
                }
            }
        }

        /// <summary>
        /// 撤销委托
        /// </summary>
        /// <param name="_withDrawOrderRequestVO"></param>
        private void WithDrawOrder(object _withDrawOrderRequestVO)
        {
            // Runs on a pool thread: the withdrawal request goes to the service, and the response
            // is marshalled back to WithDrawMessage.
            WithDrawOrderRequestVO withDrawOrderRequestVO = (WithDrawOrderRequestVO)_withDrawOrderRequestVO;
            ResponseVO responseVO = dataProcess.WithDrawOrder(withDrawOrderRequestVO);
            this.HandleCreated();
            ResponseVOCallback withDrawMessageCallBack = new ResponseVOCallback(WithDrawMessage);
            this.Invoke(withDrawMessageCallBack, new object[] { responseVO });
        }

        /// <summary>
        /// 撤销信息回显
        /// </summary>
        /// <param name="responseVO"></param>
        private void WithDrawMessage(ResponseVO responseVO)
        {
            // RetCode 0 means success, and any other code shows the server's RetMessage in error
            // colour.
            if (responseVO.RetCode == 0)
            {
                // On the order tab the order grids are reloaded at once, and QueryOrderInfoFlag is
                // raised for the query page. On any other tab the query page is reloaded, and
                // DelegateFlag is raised for the order page.
                if (tabMain.SelectedIndex == 0)
                {
                    this.DelegateLoad();
                    this.QueryOrderInfoFlag = true;  //查询订单
                }
                else
                {
                    this.QueryOrderInfoLoad();
                    this.DelegateFlag = true;
                }
                FillInfoText("撤单成功！", Global.RightColor, displayInfo);
            }
            else
            {
                FillInfoText(responseVO.RetMessage, Global.ErrorColor, displayInfo);
            }
            // This runs after the reload has only been queued. On the order tab, controls
            // therefore come back on before the new data arrives, and DgOrderFill enables them
            // again when it does.
            this.EnableControls(true, "撤单数据提交完毕");
        }

        /// <summary>
        /// Shows the double-click hint only while the pointer is over a data row, not over the
        /// header.
        /// </summary>
        protected void dgUnTrade_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                FillInfoText("双击可撤单！", Global.RightColor, displayInfo);
            }
        }

        /// <summary>
        /// Clears the hint when the pointer leaves a data row.
        /// </summary>
        protected void dgUnTrade_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                FillInfoText("", Global.RightColor, displayInfo);
            }
        }

        /// <summary>
        /// Restyles the total row after every binding. The sum method calls HjF2 before DgOrderFill
        /// assigns the new DataSource, so that earlier call may see the previous rows.
        /// </summary>
        private void dgUnTrade_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            HjF2(dgUnTrade);
        }
        private void dgTradeOrder_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            HjF2(dgTradeOrder);
        }

        /// <summary>
        /// 增加F2未成交页的合计
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddQueryDgUnTradeSum(System.Data.DataView dataView)
        {
            //刪除表中可能存在的合計行
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["Time"].ToString() == "合计")
            {  //由于服务器返回的数据考虑到界面的调整方便，因此把数据排列成倒序，故对返回的数据最后一行的时间进行判断
                // A total row left over from an earlier pass is removed first, so the new totals
                // do not count the old total. This branch needs Count > 1; a view holding only a
                // total row goes to the loop below.
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                // Scans the whole view for a total row that is not in the last position.
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["Time"].ToString() == "合计")
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            // A total row is added only when there are at least two rows. For example, a view with
            // one order or none shows no total.
            if (dataView.Count > 1)
            {
                //增加合計行
                dataView.AllowNew = true;
                // Qty and Balance are summed as int, parsing each cell's text with int.Parse, so
                // any non-integer text throws here.
                int qty = 0, balance = 0;
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    // Data rows leave AutoID null, while the total row gets 100000. Header sorting
                    // puts "AutoID ASC" first, so the null rows sort ahead of the total row.
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    qty += int.Parse(dataView[i].Row["Qty"].ToString());
                    balance += int.Parse(dataView[i].Row["Balance"].ToString());
                }
                // While the row is being added, Count already includes it. With 3 orders, Count is
                // 4 and the label reads "共3条".
                DataRowView dataRowView = dataView.AddNew();
                dataRowView["Time"] = "合计";
                dataRowView["TransactionsCode"] = "共" + (dataView.Count - 1) + "条";
                dataRowView["Qty"] = qty; dataRowView["Balance"] = balance;
                dataRowView["AutoID"] = 100000;
                dataRowView.EndEdit();
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                // The grid may still be bound to the previous table at this point, which is why
                // DataBindingComplete calls HjF2 again.
                HjF2(dgUnTrade);
            }
        }

        /// <summary>
        /// 增加F2成交页的合计
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddQueryF2Sum(System.Data.DataView dataView)
        {
            //刪除表中可能存在的合計行
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["OrderNo"].ToString() == "合计")
            {  //由于服务器返回的数据考虑到界面的调整方便，因此把数据排列成倒序，故对返回的数据最后一行进行判断
                // Same cleanup as the unmatched-order sum, except the total row is recognised by
                // "合计" in OrderNo instead of Time.
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["OrderNo"].ToString() == "合计")
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            // As before, a total row is added only for two or more rows. The AutoID column it
            // needs is created on first use.
            if (dataView.Count > 1)
            {
                //增加合計行
                dataView.AllowNew = true;
                int qty = 0;
                double comm = 0;
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                for (int i = 0; i < dataView.Count; i++)
                {
                    // Qty is cast directly to int, so the column has to hold int values. Comm is
                    // parsed from its text as double.
                    qty += (int)dataView[i].Row["Qty"];
                    comm += double.Parse(dataView[i].Row["Comm"].ToString());
                }
                DataRowView dataRowView = dataView.AddNew();
                dataRowView["OrderNo"] = "合计";
                dataRowView["TransactionsCode"] = "共" + (dataView.Count - 1) + "条";
                // The commission total is stored as text formatted with "n", which gives group
                // separators and two decimals; for example, 1234.5 becomes "1,234.50" in a culture
                // that uses commas.
                dataRowView["Qty"] = qty; dataRowView["Comm"] = comm.ToString("n");
                // This total row's AutoID is 1000000. Data rows keep a null AutoID, so "AutoID
                // ASC" sorts them above the total.
                dataRowView["AutoID"] = 1000000;
                dataRowView.EndEdit();
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                HjF2(dgTradeOrder);
            }
        }

        private void HjF2(DataGridView dg)
        {
            // The total row is recognised by "合计" in column index 1 of the last row, whichever
            // column sits there. A grid with fewer than two rows is left unstyled.
            if (dg.RowCount > 1 && dg.Rows[dg.RowCount - 1].Cells[1].Value.ToString().Trim() == "合计")
            {
                // Colours the total row pink and makes it read-only so it cannot be edited like a
                // data row.
                dg.Rows[dg.RowCount - 1].DefaultCellStyle.BackColor = Color.LightPink;
                dg.Rows[dg.RowCount - 1].ReadOnly = true;
            }
        }

        private void dgTradeOrder_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// Header sorting is applied to the bound table's DefaultView, with "AutoID ASC" placed
        /// first to keep the total row at the bottom.
        /// </summary>
        private void dgUnTrade_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            System.Data.DataTable dataTable = (System.Data.DataTable)dgUnTrade.DataSource;
            System.Data.DataView _tsort = dataTable.DefaultView;
            try
            {
                try
                {
                    // For example, with m_order " ASC " a click on Qty gives " AutoID ASC, Qty ASC
                    // ". If this throws, for instance when the table never got an AutoID column,
                    // the fallback sorts by the clicked column alone.
                    _tsort.Sort = " AutoID ASC, " + dgUnTrade.Columns[e.ColumnIndex].Name.ToString() + m_order;
                }
                catch (Exception e1)
                {
                    _tsort.Sort = " " + dgUnTrade.Columns[e.ColumnIndex].Name.ToString() + m_order;
                }
            }
            finally
            {
                // m_order flips on every click, even when both sorts failed. The field is shared
                // with dgTradeOrder, so a click on one grid changes the next direction on the
                // other.
                if (m_order == " ASC ") m_order = " Desc ";
                else m_order = " ASC ";
            }
        }
        /// <summary>
        /// Same sorting as the unmatched grid, applied to the matched-trade grid and toggling the
        /// same m_order field.
        /// </summary>
        private void dgTradeOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            System.Data.DataTable dataTable = (System.Data.DataTable)dgTradeOrder.DataSource;
            System.Data.DataView _tsort = dataTable.DefaultView;
            try
            {
                try
                {
                    _tsort.Sort = " AutoID ASC, " + dgTradeOrder.Columns[e.ColumnIndex].Name.ToString() + m_order;
                }
                catch (Exception e1)
                {
                    _tsort.Sort = " " + dgTradeOrder.Columns[e.ColumnIndex].Name.ToString() + m_order;
                }
            }
            finally
            {
                if (m_order == " ASC ") m_order = " Desc ";
                else m_order = " ASC ";
            }
        }
        #region 投资者信息查询

        /// <summary>
        /// Same pattern as the order load: store the fill delegate, disable controls, then query on
        /// a pool thread. No argument is passed to the worker.
        /// </summary>
        private void InvestorInfoLoad()
        {
            lstVInvestorFill = new StringObjCallback(lstInvestorFill);

            EnableControls(false, "数据查询中");
            WaitCallback queryController = new WaitCallback(QueryInvestorInfo);
            ThreadPool.QueueUserWorkItem(queryController, null);
        }

        /// <summary>
        /// 查询投资者信息
        /// </summary>
        /// <param name="userid"></param>
        private void QueryInvestorInfo(object userid)
        {
            // Runs on a pool thread, fetches the investor information from the service, then
            // marshals it to lstInvestorFill on the UI thread through Invoke.
            InvestorInfoResponseVO investorInfoResponseVO = dataProcess.GetInvestorInfo();
            this.HandleCreated();
            StringObjCallback fillListView = lstVInvestorFill;
            this.Invoke(fillListView, new object[] { investorInfoResponseVO });
        }
        #endregion
    }
}
