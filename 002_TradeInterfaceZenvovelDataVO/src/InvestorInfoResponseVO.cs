/*
 * Response that adds investor account, name, bank, phone and ID fields to the inherited ResponseVO
 * members; each string starts empty, not null.
 */
namespace TradeInterface.Zenvovel.DataVO
{
    public class InvestorInfoResponseVO : ResponseVO
    {
        public string Account = string.Empty;
        public string Name = string.Empty;
        public string Bank = string.Empty;
        public string Phone = string.Empty;
        public string IDNum = string.Empty;
        public InvestorInfoResponseVO()
        {
        }
    }
}
