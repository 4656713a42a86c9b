/*
 * Shows warehouse information in a read-only grid that is filled by the warehouse query operation
 * of the OperationManager instance. The constructor assigns WarehouseInfoFill as that operation's
 * fill callback and creates the window handle so that Invoke has a target before the control is
 * shown. Each DataTable given to the callback is passed to the UI thread, bound to the grid, and
 * the columns are set up from WarehouseInfoItemInfo once, on the first binding. The refresh button
 * and header clicks send reload and sort requests to the same operation, and its results come back
 * through the callback.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using MELNOTOR.Log;
using FuturesTrade.Zenvovel.BLL.Manager;
using FuturesTrade.Zenvovel.Library;
using FuturesTrade.Zenvovel.BLL.Query;
using System.Drawing.Drawing2D;

namespace FuturesTrade.Zenvovel.UI.Modules.Query
{
    public partial class WarehouseInfo : UserControl
    {
        private OperationManager operationManager = OperationManager.GetInstance();
        /// <summary>
        /// 检查Query是否第一次加载
        /// </summary>
        private bool isFirstLoad = true;

        /// <summary>
        /// 仓单信息表头是否加载
        /// </summary>
        private bool isWarehouseInfoHeaderLoad = false;

        /// <summary>
        /// m_htItemInfo maps column names to ColItemInfo entries; m_strItems holds the names that
        /// stay visible.
        /// </summary>
        private WarehouseInfoItemInfo warehouseInfoItemInfo = new WarehouseInfoItemInfo();

        private FillWarehouseInfo fillWarehouseInfo;

        /// <summary>
        /// 初始化窗体函数
        /// </summary>
        public WarehouseInfo()
        {
            InitializeComponent();

            //对实时通知的消息代理赋值
            operationManager.queryWarehouseInfoOperation.WarehouseInfoFill = new 
                QueryWarehouseInfoOperation.WarehouseInfoFillCallBack(
                WarehouseInfoFill);

            //创建句柄
            this.CreateHandle();
        }

        /// <summary>
        /// 异步填充WarehouseInfo
        /// </summary>
        private void WarehouseInfoFill(DataTable dTable)
        {
            // Exceptions from waiting, invoking or binding are logged and not rethrown.
            try
            {
                fillWarehouseInfo = new FillWarehouseInfo(dsWarehouseInfoFill);
                // Blocks until the handle exists or the control is disposed. Invoke follows in
                // either case, so when the wait ended by disposal, the exception Invoke raises
                // goes to the catch below.
                HandleCreated();
                //动态刷新仓单信息
                this.Invoke(fillWarehouseInfo, dTable);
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
            // Polls every 100 ms; only a created handle or finished disposal ends the wait.
            while (!this.IsHandleCreated && !this.IsDisposed)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        private delegate void FillWarehouseInfo(DataTable dt);

        /// <summary>
        /// 填充WarehouseInfoDataGridViewx信息
        /// </summary>
        /// <param name="dt"></param>
        private void dsWarehouseInfoFill(DataTable dt)
        {
            // Each fill replaces the bound table.
            dgWarehouseInfo.DataSource = dt;
            SetDataGridViewHeader();
        }

        /// <summary>
        /// 设置warehouseInfoItemInfo中的表头
        /// </summary>
        private void SetDataGridViewHeader()
        {
            // The columns are set up once; the flag stays true afterwards, so later bindings skip
            // this block.
            if (!isWarehouseInfoHeaderLoad)
            {
                for (int i = 0; i < dgWarehouseInfo.Columns.Count; i++)
                {
                    // A name with no entry gives null, and that column keeps its defaults.
                    ColItemInfo info = (ColItemInfo)warehouseInfoItemInfo.m_htItemInfo[dgWarehouseInfo.Columns[i].Name];
                    if (info != null)
                    {
                        dgWarehouseInfo.Columns[i].MinimumWidth = info.width;
                        // In Fill mode columns share the width in proportion to FillWeight, so
                        // widths 50 and 100 split it about 1:2, each no narrower than its width.
                        dgWarehouseInfo.Columns[i].FillWeight = info.width;
                        dgWarehouseInfo.Columns[i].HeaderText = info.name;
                        dgWarehouseInfo.Columns[i].DefaultCellStyle.Format = info.format;
                        dgWarehouseInfo.Columns[i].DefaultCellStyle.FormatProvider 
                            = Global.MyNumberFormatInfo;

                        // A sortID of 1 turns on the grid's built-in sorting; other values turn it
                        // off.
                        if (info.sortID == 1)
                        {
                            dgWarehouseInfo.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                        else
                        {
                            dgWarehouseInfo.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        } 
                        
                        // Columns that are described but not listed stay bound and hidden.
                        if (!warehouseInfoItemInfo.m_strItems.Contains(dgWarehouseInfo.Columns[i].Name))
                        {
                            dgWarehouseInfo.Columns[i].Visible = false;
                        }

                        if (i == 0)
                        {
                            dgWarehouseInfo.Columns[i].ReadOnly = false;
                        }
                        else
                        {
                            dgWarehouseInfo.Columns[i].ReadOnly = true;
                        }
                    }
                }
                isWarehouseInfoHeaderLoad = true;
            }
        }

        /// <summary>
        /// 窗体加载函数
        /// </summary>
        private void WarehouseInfo_Load(object sender, EventArgs e)
        {
            SetControlText();
        }

        /// <summary>
        /// 表头排序
        /// </summary>
        private void dgWarehouseInfo_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 0 sends no sort request; other clicks pass the column Name to
            // WarehouseInfoSort.
            if (e.ColumnIndex == 0)
            {
                return;
            }
            operationManager.queryWarehouseInfoOperation.WarehouseInfoSort(dgWarehouseInfo.Columns[e.ColumnIndex].Name.ToString());
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void buttonSelF10_Click(object sender, EventArgs e)
        {
            // The flag is set before QueryWarehouseInfoLoad runs, and IdleRefreshButton is cleared
            // after it.
            operationManager.queryWarehouseInfoOperation.ButtonRefreshFlag = 1;
            operationManager.queryWarehouseInfoOperation.QueryWarehouseInfoLoad();
            operationManager.IdleRefreshButton = 0;
        }

        private void SetControlText()
        {
            // Only the group box caption comes from resources; the button keeps its designer text.
            groupBoxF12.Text = Global.M_ResourceManager.GetString("TradeStr_groupBoxF12");
            
        }

    }
}
