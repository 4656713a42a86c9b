/*
 * Request carrying a user ID and a password for the payment-password check. Each property reads
 * and writes its own private field without validation.
 */
namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    public class CheckPayPWDRequestVO
    {
        private string USER_ID;
        private string PASSWORD;

        #region Public
        public string UserID
        {
            get { return USER_ID; }
            set { USER_ID = value; }
        }

        public string Password
        {
            get { return PASSWORD; }
            set { PASSWORD = value; }
        }
        #endregion
    }
}
