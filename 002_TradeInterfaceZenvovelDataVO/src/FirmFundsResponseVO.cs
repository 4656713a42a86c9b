/*
 * Carries a firm identifier and two fund amounts as public fields, inheriting RecResponseVO.
 */
namespace TradeInterface.Zenvovel.DataVO
{
    public class FirmFundsResponseVO:RecResponseVO
    {
        public string FirmID;
        public double AmountMoney;
        public double RealFunds;

        public FirmFundsResponseVO()
        {
        }
    }
}
