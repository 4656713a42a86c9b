/*
 * Shows delivery information in a read-only grid that is filled by the delivery query operation of
 * the OperationManager instance. The constructor registers DeliveryInfoFill as that operation's
 * fill callback, subscribes to the commodity-list event, and then creates the window handle so
 * that later Invoke calls have a target. Each incoming DataTable is passed to the UI thread, bound
 * to the grid, and the columns are set up from DeliveryInfoItemInfo on the first binding only. The
 * commodity combo box, the refresh button and header clicks send filter, reload and sort requests
 * back to the same operation, and its results come back through the callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using MELNOTOR.Log;
using FuturesTrade.Zenvovel.BLL.Manager;
using FuturesTrade.Zenvovel.Library;
using FuturesTrade.Zenvovel.BLL.Query;

namespace FuturesTrade.Zenvovel.UI.Modules.Query
{
    public partial class DeliveryInfo : UserControl
    {
        /// <summary>
        /// WarehouseInfo gets its manager from the same GetInstance call, so both controls register
        /// their callbacks on what that method returns.
        /// </summary>
        private OperationManager operationManager = OperationManager.GetInstance();
        /// <summary>
        /// 检查Query是否第一次加载
        /// </summary>
        private bool isFirstLoad = true;

        /// <summary>
        /// 交收信息表头是否加载
        /// </summary>
        private bool isDeliveryInfoHeaderLoad = false;

        /// <summary>
        /// Column metadata: m_htItemInfo maps a column name to its ColItemInfo, and m_strItems
        /// lists the names that stay visible.
        /// </summary>
        private DeliveryInfoItemInfo deliveryInfoItemInfo = new DeliveryInfoItemInfo();

        private FillDeliveryInfo fillDeliveryInfo;

        /// <summary>
        /// 初始化窗体函数
        /// </summary>
        public DeliveryInfo()
        {
            InitializeComponent();

            //对实时通知的消息代理赋值
            operationManager.queryDeliveryInfoOperation.DeliveryInfoFill = new 
                QueryDeliveryInfoOperation.DeliveryInfoFillCallBack(
                DeliveryInfoFill);

            // The fill callback above is set with plain assignment, which replaces any earlier
            // one, while this line adds a subscription to the event. The handle is created right
            // away so that Invoke in DeliveryInfoFill can work before the control is shown.
            operationManager.SetComboCommodityEvent +=
               new OperationManager.SetComboCommodityCallBack(SetComboCommodityIDList); 
            
            //创建句柄
            this.CreateHandle();
        }

        /// <summary>
        /// 异步填充交收行情
        /// </summary>
        private void DeliveryInfoFill(DataTable dTable)
        {
            // Any exception from waiting, invoking or binding is logged and not rethrown.
            try
            {
                fillDeliveryInfo = new FillDeliveryInfo(dsDeliveryInfoFill);
                // Blocks the calling thread until the handle exists or the control is disposing or
                // disposed.
                HandleCreated();
                // Reached when the wait ended by disposal without a handle; the table is dropped
                // instead of being invoked.
                if (!this.IsHandleCreated)
                {
                    return;
                }
                //动态刷新交收信息
                this.Invoke(fillDeliveryInfo, dTable);
            }
            catch (Exception ex)
            {
                Logger.wirte(MsgType.Error, ex.StackTrace + ex.Message);
            }
        }

        /// <summary>
        /// 判断当前控件的句柄是否存在
        /// </summary>
        public void HandleCreated()
        {
            // Polls every 100 ms; only a created handle, Disposing or IsDisposed ends the wait.
            while (!this.IsHandleCreated && !this.IsDisposed && !this.Disposing)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        private delegate void FillDeliveryInfo(DataTable dt);

        /// <summary>
        /// 填充dataGridView信息
        /// </summary>
        /// <param name="dt"></param>
        private void dsDeliveryInfoFill(DataTable dt)
        {
            // Each fill replaces the bound table; DataBindingComplete then runs Global.BSAlign.
            dgDeliveryInfo.DataSource = dt;
            SetDataGridViewHeader();
                                          
        }

        /// <summary>
        /// 设置deliveryInfoItemInfo中的表头
        /// </summary>
        private void SetDataGridViewHeader()
        {
            // The setup runs once per control: the flag stays true after the first binding, so
            // later bindings skip it.
            if (!isDeliveryInfoHeaderLoad)
            {
                for (int i = 0; i < dgDeliveryInfo.Columns.Count; i++)
                {
                    // A column with no entry gives null and keeps the grid's default settings.
                    ColItemInfo info = (ColItemInfo)deliveryInfoItemInfo.m_htItemInfo[dgDeliveryInfo.Columns[i].Name];
                    if (info != null)
                    {
                        dgDeliveryInfo.Columns[i].MinimumWidth = info.width;
                        // In Fill mode columns divide the grid width in proportion to FillWeight,
                        // so widths 60 and 120 make the second column about twice as wide as the
                        // first, each no narrower than its width.
                        dgDeliveryInfo.Columns[i].FillWeight = info.width;
                        dgDeliveryInfo.Columns[i].HeaderText = info.name;
                        dgDeliveryInfo.Columns[i].DefaultCellStyle.Format = info.format;
                        dgDeliveryInfo.Columns[i].DefaultCellStyle.FormatProvider 
                            = Global.MyNumberFormatInfo;
                        

                        // A sortID of 1 turns on the grid's built-in click sorting; any other
                        // value turns it off.
                        if (info.sortID == 1)
                        {
                            dgDeliveryInfo.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        else
                        {
                            dgDeliveryInfo.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }

                        // Columns that are described but not listed in m_strItems stay bound but
                        // hidden.
                        if (!deliveryInfoItemInfo.m_strItems.Contains(dgDeliveryInfo.Columns[i].Name))
                        {
                            dgDeliveryInfo.Columns[i].Visible = false;
                        }

                        if (i == 0)
                        {
                            dgDeliveryInfo.Columns[i].ReadOnly = false;
                        }
                        else
                        {
                            dgDeliveryInfo.Columns[i].ReadOnly = true;
                        }
                    }
                }
                isDeliveryInfoHeaderLoad = true;
            }
        }

        #region 筛选商品信息

        /// <summary>
        /// 筛选商品
        /// </summary>
        private void comboCommodityF10_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes that come before the first commodity list, including the one caused
            // by setting SelectedIndex inside SetComboCommodityIDList, because the flag is cleared
            // only after that line.
            if (!isFirstLoad)
            {
                string sqlStr = DeliveryInfoSql();
                operationManager.queryDeliveryInfoOperation.DeliveryInfoScreen(sqlStr);
            }

        }

        /// <summary>
        /// 获取筛选条件
        /// </summary>
        /// <returns></returns>
        private string DeliveryInfoSql()
        {
            // Builds a filter expression; the always-true 1=1 lets a condition be added with and,
            // and index 0 adds none. Choosing cu gives " 1=1  and CommodityID = 'cu'", and a
            // single quote in the text is doubled, so a'b becomes 'a''b'.
            string kw = " 1=1 ";
            if (comboCommodityF10.SelectedIndex != 0)
            {
                kw = kw + " and CommodityID = '" + comboCommodityF10.Text.Replace("'", "''") + "'";
            }
            return kw;
        }

        public void SetComboCommodityIDList(List<string> commodityIDList)
        {
            // Setting SelectedIndex to 0 needs a non-empty list, otherwise it throws; index 0 is
            // the entry that DeliveryInfoSql leaves unfiltered.
            comboCommodityF10.Items.Clear();
            comboCommodityF10.Items.AddRange(commodityIDList.ToArray());
            comboCommodityF10.SelectedIndex = 0;
            isFirstLoad = false;
        }
        #endregion

        
        private void buttonSelF10_Click(object sender, EventArgs e)
        {
            // The flag is set before QueryDeliveryInfoLoad runs, and IdleRefreshButton is cleared
            // after it.
            operationManager.queryDeliveryInfoOperation.ButtonRefreshFlag = 1;
            operationManager.queryDeliveryInfoOperation.QueryDeliveryInfoLoad();
            operationManager.IdleRefreshButton = 0;
        }


        private void DeliveryInfo_Load(object sender, EventArgs e)
        {
            SetControlText();
        }

        private void SetControlText()
        {
            // Resource strings replace the designer captions; the button keeps its designer text.
            groupBoxF10.Text = Global.M_ResourceManager.GetString("TradeStr_groupBoxF10");
            labelCommodityF10.Text = Global.M_ResourceManager.GetString("TradeStr_labelCommodityF10");
            buttonSelF10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        }

        /// <summary>
        /// 表头排序
        /// </summary>
        private void dgDeliveryInfo_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 0 never sends a sort request; other columns pass their Name, not their header
            // text.
            if (e.ColumnIndex == 0)
            {
                return;
            }
            operationManager.queryDeliveryInfoOperation.DeliveryInfoSort(dgDeliveryInfo.Columns[e.ColumnIndex].Name.ToString());
        }


        private void dgDeliveryInfo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every binding, not only the first one.
            Global.BSAlign(dgDeliveryInfo);
        }

    }
}
