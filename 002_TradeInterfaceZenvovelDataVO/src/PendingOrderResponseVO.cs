/*
 * Response for a pending-order query that adds eight string properties to the inherited ResponseVO
 * members. Each property reads and writes one private field directly, and every field starts null,
 * so unset values come back as null. The sell and buy sides are kept as parallel pairs of change
 * flag, snapshot and data, next to the commodity ID and name.
 */
namespace TradeInterface.Zenvovel.DataVO
{
    public class PendingOrderResponseVO : ResponseVO
    {
        /// <summary>
        /// Backing fields for the properties below, one per property and in the same order.
        /// </summary>
        private string COI;
        private string CON;
        private string SIC;
        private string BIC;
        private string SST;
        private string BST;
        private string SDA;
        private string BDA;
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
        public string CommodityName
        {
            get
            {
                return this.CON;
            }
            set
            {
                this.CON = value;
            }
        }
        /// <summary>
        /// The change flags are strings, not booleans, so whatever text is set is kept with no
        /// parsing.
        /// </summary>
        public string SellIsChange
        {
            get
            {
                return this.SIC;
            }
            set
            {
                this.SIC = value;
            }
        }
        public string BuyIsChange
        {
            get
            {
                return this.BIC;
            }
            set
            {
                this.BIC = value;
            }
        }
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
        public string SellData
        {
            get
            {
                return this.SDA;
            }
            set
            {
                this.SDA = value;
            }
        }
        public string BuyData
        {
            get
            {
                return this.BDA;
            }
            set
            {
                this.BDA = value;
            }
        }
    }
}
