using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FuturesTrade.Zenvovel.BLL.Manager;
using FuturesTrade.Zenvovel.Library;
using FuturesTrade.Zenvovel.UI.Modules.Query;
using TradeClientApp.Library;

namespace TradeClientApp
{
    /// <summary>
    /// The forward-trading window that the Trade plug-in opens: a toolbar whose buttons raise the
    /// chart, lock and change-server events, and the three query panels F10 delivery, F11 report
    /// and F12 warehouse. It reads Global, which the plug-in sets before creating it.
    /// </summary>
    public class MainForm : Form
    {
        public event InterFace.CommodityInfoEventHander MinLineEvent;
        public event InterFace.CommodityInfoEventHander KLineEvent;
        public event EventHandler LockFormEvent;
        public event EventHandler ChangeServerEvent;

        public ToolStrip toolStrip = new ToolStrip();
        private TabControl tabQuery = new TabControl();
        private DeliveryInfo deliveryInfo = new DeliveryInfo();
        private ReportInfo reportInfo = new ReportInfo();
        private WarehouseInfo warehouseInfo = new WarehouseInfo();
        private OperationManager operationManager = OperationManager.GetInstance();
        /// <summary>The commodity last named by SetOrderInfo(s); the chart requests are for it.</summary>
        private string commodityCode = string.Empty;

        public MainForm()
        {
            Text = "远期交易";
            KeyPreview = true;
            AddButton("K线图", delegate { ChartEvent(KLineEvent, "KLineEvent"); });
            AddButton("分时图", delegate { ChartEvent(MinLineEvent, "MinLineEvent"); });
            AddButton("锁定", delegate { if (LockFormEvent != null) LockFormEvent(this, EventArgs.Empty); });
            AddButton("更换服务器", delegate { if (ChangeServerEvent != null) ChangeServerEvent(this, EventArgs.Empty); });
            // The last button stands for the stand-alone client's minute-chart window, which this
            // window has not; the Trade plug-in removes it (the host shows the charts).
            AddButton("分时图窗口", null);
            AddPanel(deliveryInfo, "F10 交收信息");
            AddPanel(reportInfo, "F11 中立仓申报");
            AddPanel(warehouseInfo, "F12 仓单信息");
            tabQuery.Dock = DockStyle.Fill;
            tabQuery.SelectedIndexChanged += delegate { QueryLoad(); };
            Controls.Add(tabQuery);
            Controls.Add(toolStrip);
            KeyDown += MainForm_KeyDown;
            Load += MainForm_Load;
        }

        private void AddButton(string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.Click += click;
            toolStrip.Items.Add(button);
        }

        private void AddPanel(UserControl panel, string text)
        {
            TabPage page = new TabPage(text);
            panel.Dock = DockStyle.Fill;
            page.Controls.Add(panel);
            tabQuery.TabPages.Add(page);
        }

        private void ChartEvent(InterFace.CommodityInfoEventHander chartEvent, string eventInfo)
        {
            if (chartEvent != null)
            {
                chartEvent(this, new InterFace.CommodityInfoEventArgs(commodityCode, eventInfo));
            }
        }

        /// <summary>
        /// Hands the trader's commodities to the panels' filters (first entry: all); each panel
        /// queries when it is first shown.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            TradeInterface.Zenvovel.DataVO.CommodityQueryRequestVO request = new TradeInterface.Zenvovel.DataVO.CommodityQueryRequestVO();
            request.UserID = Global.UserID;
            TradeInterface.Zenvovel.DataVO.CommodityQueryResponseVO response = Global.TradeLibrary.CommodityQuery(request);
            List<string> commodityIDList = new List<string>();
            commodityIDList.Add("全部");
            if (response != null)
            {
                foreach (TradeInterface.Zenvovel.DataVO.CommodityInfo commodity in response.CommodityList)
                {
                    commodityIDList.Add(commodity.CommodityID);
                }
            }
            if (operationManager.SetComboCommodityEvent != null)
            {
                operationManager.SetComboCommodityEvent(commodityIDList);
            }
            // A commodity picked before the window was first shown is selected now.
            SetOrderInfo(commodityCode, 0, 0);
            operationManager.queryDeliveryInfoOperation.SetQueryUnOrderFlag(true);
            operationManager.queryReportInfoOperation.SetQueryUnOrderFlag(true);
            operationManager.queryWarehouseInfoOperation.SetQueryUnOrderFlag(true);
            QueryLoad();
        }

        private void QueryLoad()
        {
            switch (tabQuery.SelectedIndex)
            {
                case 0: operationManager.queryDeliveryInfoOperation.QueryDeliveryInfoLoad(); break;
                case 1: operationManager.queryReportInfoOperation.QueryReportInfoLoad(); break;
                case 2: operationManager.queryWarehouseInfoOperation.QueryWarehouseInfoLoad(); break;
            }
        }

        /// <summary>F10, F11, F12 show the delivery, report and warehouse panels.</summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode >= Keys.F10 && e.KeyCode <= Keys.F12)
            {
                tabQuery.SelectedIndex = e.KeyCode - Keys.F10;
                e.Handled = true;
            }
        }

        /// <summary>Selects the commodity in the panels' commodity filters (from the quotes' pick).</summary>
        public void SetOrderInfos(string CommodityCode, string CommodityName, string BuySell)
        {
            SetOrderInfo(CommodityCode, 0, 0);
        }

        /// <summary>Selects the commodity in the panels' commodity filters (from the quotes' pick).</summary>
        public void SetOrderInfo(string CommodityCode, float BuyPrice, float SellPrice)
        {
            commodityCode = CommodityCode;
            foreach (Control combo in new Control[] { deliveryInfo.Controls.Find("comboCommodityF10", true)[0], reportInfo.Controls.Find("comboCommodityF11", true)[0] })
            {
                int index = ((ComboBox)combo).Items.IndexOf(CommodityCode);
                if (index >= 0)
                {
                    ((ComboBox)combo).SelectedIndex = index;
                }
            }
        }

        /// <summary>Closes the window; its panels stop taking commodity lists.</summary>
        public void CloseMainForm()
        {
            operationManager.SetComboCommodityEvent = null;
            this.Dispose();
        }
    }
}
