using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// The right side of the trading window: the order entry (panelOrder, on top) and below it
    /// (panelTab) the page of the tree node chosen: the four tabs of TabMain for the order pages,
    /// or the page of a query node. Each ChangeTo... sets the order entry's mode and shows the page.
    /// </summary>
    public class TreeNodeChange
    {
        public Panel panelOrder = new Panel();
        public Panel panelTab = new Panel();
        public OrderInfo orderInfo = new OrderInfo();
        public TabMain tabMain = new TabMain();
        public Holding holding = new Holding();
        private Revoke revoke = new Revoke();
        private DayOrder dayOrder = new DayOrder();
        private DayPickOrder dayPickOrder = new DayPickOrder();
        private Trader trader = new Trader();
        private PickTrader pickTrader = new PickTrader();
        private InvestorsInfor investorsInfor = new InvestorsInfor();
        private PreDelegate preDelegate = new PreDelegate();

        public TreeNodeChange(SplitContainer splitContainer)
        {
            panelOrder.Dock = DockStyle.Top;
            // The order entry is not docked: Mono gives an AutoSize panel no height from a child
            // docked Left, so docked Top (the full layout) the panel would keep no height.
            panelOrder.AutoSize = true;
            panelOrder.Controls.Add(orderInfo);
            panelTab.Dock = DockStyle.Fill;
            splitContainer.Panel2.Controls.Add(panelTab);
            splitContainer.Panel2.Controls.Add(panelOrder);
            ShowPage(tabMain, true);
        }

        /// <summary>Puts the page alone into panelTab; the order entry shows on the order pages only.</summary>
        private void ShowPage(Control page, bool showOrder)
        {
            if (!panelTab.Controls.Contains(page))
            {
                panelTab.Controls.Clear();
                page.Dock = DockStyle.Fill;
                panelTab.Controls.Add(page);
            }
            panelOrder.Visible = showOrder;
        }

        public void ChangeToBuyPanel()
        {
            orderInfo.ChangeToBuyPanel();
            ShowPage(tabMain, true);
        }

        public void ChangeToSellPanel()
        {
            orderInfo.ChangeToSellPanel();
            ShowPage(tabMain, true);
        }

        public void ChangeToTwoWayTrust()
        {
            orderInfo.ChangeToTwoWayTrust();
            ShowPage(tabMain, true);
        }

        public void ChangeToMarketOrderBuy()
        {
            orderInfo.ChangeToMarketOrderBuy();
            ShowPage(tabMain, true);
        }

        public void ChangeToMarketOrderSell()
        {
            orderInfo.ChangeToMarketOrderSell();
            ShowPage(tabMain, true);
        }

        public void ChangeToPrePay()
        {
            orderInfo.ChangeToPrePay();
            ShowPage(preDelegate, true);
        }

        public void ChangeToInvoke()
        {
            orderInfo.ChangeToInvoke();
            ShowPage(revoke, false);
        }

        public void ChangeToDayTrust()
        {
            orderInfo.ChangeToDayTrust();
            ShowPage(dayOrder, false);
        }

        public void ChangeToDayPickTrust()
        {
            orderInfo.ChangeToDayPickTrust();
            ShowPage(dayPickOrder, false);
        }

        public void ChangeToTrader()
        {
            orderInfo.ChangeToTrader();
            ShowPage(trader, false);
        }

        public void ChangeToPickTrader()
        {
            orderInfo.ChangeToPickTrader();
            ShowPage(pickTrader, false);
        }

        public void ChangeToHolding()
        {
            orderInfo.ChangeToHolding();
            ShowPage(holding, false);
        }

        public void ChangeToInvestorsInfo()
        {
            orderInfo.ChangeToInvestorsInfo();
            ShowPage(investorsInfor, false);
        }

        /// <summary>F1 on the two-way page: the buy side takes the input.</summary>
        public void GetF1()
        {
            orderInfo.Panel2_Click();
        }

        /// <summary>F2 on the two-way page: the sell side takes the input.</summary>
        public void GetF2()
        {
            orderInfo.Panel6_Click();
        }

        /// <summary>Other keys switch or act on the tabs when they are shown.</summary>
        public void GetKey(Keys keyData)
        {
            if (panelTab.Controls.Contains(tabMain))
            {
                tabMain.ChangTabSelect(keyData);
            }
        }
    }
}
