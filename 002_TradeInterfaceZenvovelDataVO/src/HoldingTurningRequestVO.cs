/*
 * Plain request carrying a customer ID, hold number and hold status, defaulting to empty or zero.
 */
namespace TradeInterface.Zenvovel.DataVO
{
    public class HoldingTurningRequestVO
    {
        public string CustomerID = string.Empty;
        public long HoldNO = 0L;
        public int HoldStatus = 0;
    }
}
