using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.OTC.Library;
using TradeInterface.Zenvovel.OTC.DataVO;

namespace TradeClientApp.Zenvovel.OTC.ToolsBar
{
    /// <summary>
    /// The buttons of the window's toolbar.
    /// </summary>
    public enum ToolsBarButton
    {
        CreateWareHoust,
        PWareHouse,
        Alarm,
        SetUp,
        Lock,
        Calc,
        logOut,
        Help,
        CommoditySet
    }

    /// <summary>
    /// The window's top toolbar: one button per ToolsBarButton, reported through
    /// toolsBarButtonClick. It also works out the account's live funds (from the last funds query
    /// and the floating P/L) and hands them to the window's left panel through UpdateMainFormLeft.
    /// </summary>
    public class ToolsBarControl : UserControl
    {
        public delegate void ToolsBarButtonCallBack(ToolsBarButton toolsBarButton);
        public delegate void UpdateFirmInfo(Dictionary<string, string> firmInfo, Color foreColor);
        public ToolsBarButtonCallBack toolsBarButtonClick;
        public event UpdateFirmInfo UpdateMainFormLeft;
        /// <summary>The 帮助 button; the window's designer part puts its 关于 item under it.</summary>
        public ToolStripDropDownButton HelpButton = new ToolStripDropDownButton();
        private ToolStrip toolStrip = new ToolStrip();
        private DataSet firmInfo;

        public ToolsBarControl()
        {
            string[] texts = { "新开仓", "平仓", "预警", "设置", "锁定", "计算器", "退出", "帮助", "商品设置" };
            foreach (ToolsBarButton button in Enum.GetValues(typeof(ToolsBarButton)))
            {
                ToolsBarButton clicked = button;
                ToolStripItem item = button == ToolsBarButton.Help ? (ToolStripItem)HelpButton : new ToolStripButton();
                item.Text = texts[(int)button];
                item.Name = button.ToString();
                item.Click += delegate
                {
                    if (toolsBarButtonClick != null)
                    {
                        toolsBarButtonClick(clicked);
                    }
                };
                toolStrip.Items.Add(item);
            }
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Dock = DockStyle.Fill;
            Controls.Add(toolStrip);
            Height = toolStrip.Height;
        }

        /// <summary>Keeps the last funds query (table tFirmInfo) for CalculateFirmInfo.</summary>
        public void LoadFirmInfoDataGrid(DataSet FirmInfo)
        {
            firmInfo = FirmInfo;
        }

        /// <summary>
        /// The live funds from the account's record and the floating P/L: equity, floating P/L
        /// (red for a gain, green for a loss), used margin, usable funds, frozen funds and the
        /// risk rate.
        /// </summary>
        public void CalculateFirmInfo(double floatingPriceTotal)
        {
            FirmInfoResponseVO vo;
            lock (Global.FirmInfoDataLock)
            {
                vo = Global.FirmInfoData;
            }
            if (vo == null || UpdateMainFormLeft == null)
            {
                return;
            }
            double balance = BizController.CalculateBalance(vo.InitFund, vo.InOutFund, vo.Fee, vo.YesterdayBail, vo.TransferPL);
            double equity = BizController.CalculateInitFund(balance, floatingPriceTotal);
            double holdingFund = BizController.CalculateHoldingFund(vo.CurrentBail, vo.OrderFrozenFund, vo.OtherFrozenFund);
            Dictionary<string, string> values = new Dictionary<string, string>();
            values["InitFund"] = equity.ToString("n2");
            values["CurrentFL"] = floatingPriceTotal.ToString("n2");
            values["CurrentBail"] = vo.CurrentBail.ToString("n2");
            values["FundRisk"] = BizController.CalculateFundRisk(equity, holdingFund).ToString("p2");
            values["OrderFrozenFee"] = vo.OrderFrozenFee.ToString("n2");
            values["OrderFrozenFund"] = vo.OrderFrozenFund.ToString("n2");
            values["RealFund"] = BizController.CalculateRealFund(equity, vo.CurrentBail, vo.OrderFrozenFund, vo.UsingFund).ToString("n2");
            UpdateMainFormLeft(values, floatingPriceTotal > 0 ? Color.Red : floatingPriceTotal < 0 ? Color.Green : Color.Black);
        }

        /// <summary>Enables or disables every button (false while the window is locked).</summary>
        public void SetToolsBarEnable(bool enable)
        {
            foreach (ToolStripItem item in toolStrip.Items)
            {
                item.Enabled = enable;
            }
        }
    }
}
