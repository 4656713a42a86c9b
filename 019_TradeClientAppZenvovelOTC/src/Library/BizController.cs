using System;
using TradeInterface.Zenvovel.OTC.DataVO;

namespace TradeClientApp.Zenvovel.OTC.Library
{
    /// <summary>
    /// The funds formulas of the window.
    /// </summary>
    public static class BizController
    {
        /// <summary>Balance = initial funds + deposits/withdrawals - fees + transferred P/L.</summary>
        public static double CalculateBalance(double initFund, double inOutFund, double fee, double yesterdayBail, double transferPL)
        {
            return initFund + inOutFund - fee + transferPL;
        }

        /// <summary>Equity = balance + floating P/L.</summary>
        public static double CalculateInitFund(double balance, double floatingPL)
        {
            return balance + floatingPL;
        }

        /// <summary>Usable funds = equity - used margin - order-frozen funds - other used funds.</summary>
        public static double CalculateRealFund(double equity, double currentBail, double orderFrozenFund, double usingFund)
        {
            return equity - currentBail - orderFrozenFund - usingFund;
        }

        /// <summary>Held funds = used margin + order-frozen funds + other frozen funds.</summary>
        public static double CalculateHoldingFund(double currentBail, double orderFrozenFund, double otherFrozenFund)
        {
            return currentBail + orderFrozenFund + otherFrozenFund;
        }

        /// <summary>Risk rate = equity / held funds (0 when nothing is held).</summary>
        public static double CalculateFundRisk(double equity, double holdingFund)
        {
            return holdingFund == 0 ? 0 : equity / holdingFund;
        }

        /// <summary>Margin an order freezes: quantity x price x contract size x margin rate.</summary>
        public static double CalculateFrozenFund(double quantity, double price, double ctrtSize, double marginValue)
        {
            return quantity * price * ctrtSize * marginValue;
        }

        /// <summary>The number of decimals of the commodity's minimum price step (0.01 gives 2).</summary>
        public static int GetMinSpreadPriceCount(CommodityInfo commodityInfo)
        {
            string step = ((decimal)commodityInfo.MinSpreadPrice).ToString(System.Globalization.CultureInfo.InvariantCulture);
            return step.IndexOf('.') < 0 ? 0 : step.Length - step.IndexOf('.') - 1;
        }
    }
}
