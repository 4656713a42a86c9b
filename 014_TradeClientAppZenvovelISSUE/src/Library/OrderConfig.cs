/*
 * Holds one order's fields as plain public members, deriving the customer ID from the global firm
 * ID.
 */
namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    public class OrderConfig
    {
        public string commodityID;
        public string commodityName;
        public double price;
        public int number;
        public short bySell;
        public short timeFlag;
        /// <summary>
        /// 限价
        /// </summary>
        public double LPrice;

        /// <summary>
        /// Recomputed on every read as GlobalPend.FirmID with "00" appended, so a FirmID of "123"
        /// yields "12300".
        /// </summary>
        public string CustomerID
        {
            get { return GlobalPend.FirmID + "00"; }
            set { }
        }

    }
}
