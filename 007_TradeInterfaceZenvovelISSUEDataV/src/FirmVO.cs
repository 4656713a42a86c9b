/*
 * Declares two firm replies: a short one with a single RealFunds figure, and a long one with
 * identity, status, a list of codes and many amounts. Both derive from RecResponseVO, so each also
 * carries RetCode, RetMessage and OrderNo. Neither computes anything.
 */
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 交易商资金
    /// </summary>
    public class FirmFundsResponseVO : RecResponseVO
    {
        public string FirmID = string.Empty;
        /// <summary>
        /// 可用资金
        /// </summary>
        public double RealFunds;
    }

    /// <summary>
    /// 交易商信息（资金面）
    /// </summary>
    public class FirmInfoResponseVO : RecResponseVO
    {
        public string FirmID = string.Empty;
        public string FirmName = string.Empty;
        public short FirmType;
        /// <summary>
        /// 状态（FirmStatusStrArr 的下标）
        /// </summary>
        public short Status;
        /// <summary>
        /// 交易商的商品代码
        /// </summary>
        public List<Code> CDS = new List<Code>();
        /// <summary>
        /// The doubles from here through OtherFee hold amounts as delivered. Nothing in this class
        /// keeps them consistent with each other; for example, UsableFund is not derived from the
        /// frozen amounts here.
        /// </summary>
        public double InitFund;
        public double InFund;
        public double OutFund;
        public double InOutFund;
        public double YesterdayBail;
        public double YesterdayFL;
        public double CurrentBail;
        public double CurrentFL;
        public double OrderFrozenFund;
        public double OtherFrozenFund;
        public double RealFund;
        public double ImpawnFund;
        public double UsableFund;
        public double DesirableFund;
        public double MarketValue;
        public double CommodityValue;
        public double CurrentRight;
        public double CurrentFund;
        public double GoodsFund;
        public double IssueFund;
        public double Fee;
        public double Comm;
        public double SellAboutM;
        public double TransferPL;
        public double CollectionPL;
        public double HoldingPL;
        public double OtherChange;
        public double RegWarHoseFee;
        public double HKBuy;
        public double HKSell;
        public double CurFreezeFund;
        public double CurUnfreezeFund;
        public double IssuanceFee;
        public double SGFreezeFund;
        public double WareHouseRegFee;
        public double WareHouseCancelFee;
        public double TransferFee;
        public double DistributionFee;
        public double OtherFee;
        /// <summary>
        /// The last two counts are long integers, unlike the double amounts above.
        /// </summary>
        public long CurrentOpen;
        public long CurMHolding;
    }

    /// <summary>
    /// 商品代码
    /// </summary>
    public class Code
    {
        /// <summary>
        /// Wraps one code string, so CDS holds a list of objects instead of bare strings.
        /// </summary>
        public string CD = string.Empty;
    }
}
