/*
 * Order response that adds order time, bank URL and payment type to the base response. Each
 * property reads and writes its own private field without checks.
 */
namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    public class OrderResponseVO : ResponseVO
    {
        private string mOrderTime;
        private string mBankUrl;
        private int mPayType;

        /// <summary>
        /// The time is kept as a string, so no date parsing happens here.
        /// </summary>
        public string OrderTime
        {
            get { return mOrderTime; }
            set { mOrderTime = value; }
        }

        public string BankUrl
        {
            get { return mBankUrl; }
            set { mBankUrl = value; }
        }

        public int PayType
        {
            get { return mPayType; }
            set { mPayType = value; }
        }
    }
}
