/*
 * Request holding only a counter, which is zero when not set.
 */
namespace TradeInterface.Zenvovel.DataVO
{
    public class SellCommodityQueryRequestVO
    {
        public long Counter = 0L;
    }
}
