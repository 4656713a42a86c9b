/*
 * Request carrying seven string parameters for a pending-order query. Each parameter is exposed as
 * a property that reads and writes its own private field with no checks or conversion.
 */
namespace TradeInterface.Zenvovel.DataVO
{
    public class PendingOrderQueryRequestVO
    {
        /// <summary>
        /// These private fields are never initialized, so any property not set returns null rather
        /// than the empty string that the public-field request types default to.
        /// </summary>
        private string USER_ID;
        private string COI;
        private string PS;
        private string CNT;
        private string BS;
        private string SST;
        private string BST;
        public string UserID
        {
            get
            {
                return this.USER_ID;
            }
            set
            {
                this.USER_ID = value;
            }
        }
        public string CommodityID
        {
            get
            {
                return this.COI;
            }
            set
            {
                this.COI = value;
            }
        }
        public string Postion
        {
            get
            {
                return this.PS;
            }
            set
            {
                this.PS = value;
            }
        }
        /// <summary>
        /// Count is held as a string, so no numeric range or format is enforced at this point.
        /// </summary>
        public string Count
        {
            get
            {
                return this.CNT;
            }
            set
            {
                this.CNT = value;
            }
        }
        public string BuySell
        {
            get
            {
                return this.BS;
            }
            set
            {
                this.BS = value;
            }
        }
        /// <summary>
        /// SellSnapshot and BuySnapshot hold separate sell and buy values, stored exactly as given.
        /// </summary>
        public string SellSnapshot
        {
            get
            {
                return this.SST;
            }
            set
            {
                this.SST = value;
            }
        }
        public string BuySnapshot
        {
            get
            {
                return this.BST;
            }
            set
            {
                this.BST = value;
            }
        }
    }
}
