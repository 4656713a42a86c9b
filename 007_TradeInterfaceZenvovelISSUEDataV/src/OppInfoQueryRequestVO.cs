/*
 * Field-only query request carrying user, trade, customer and commodity IDs, plus a BuySell short,
 * a price and a quantity.
 */
namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    public class OppInfoQueryRequestVO
    {
        public string UserID;
        public string TradeID;
        public string CustomerID;
        public string CommodityID;
        public short BuySell;
        public double Price;
        public long Quantity;
    }
}
