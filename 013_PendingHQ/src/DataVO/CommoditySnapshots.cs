/*
 * Holds one pair of buy and sell snapshot strings. The constructor always overwrites both "0"
 * defaults.
 */
using TradeInterface.Zenvovel.ISSUE.Model;

namespace PendingHQ.DataVO
{
    class CommoditySnapshots
    {
        internal string BuySnapshots = "0";
        internal string SellSnapshots = "0";
        internal CommoditySnapshots(string buy, string sell)
        {
            this.BuySnapshots = buy;
            this.SellSnapshots = sell;
        }
    }
}
