/*
 * Response to the real-price query. It holds a list of entries, each with fund transfer totals,
 * frozen position and receipt quantities, and the computed real price and payment.
 */
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    public class ActualPriceQueryResponseVO:RecResponseVO
    {
        /// <summary>
        /// Starts as an empty list, so it is not null after construction.
        /// </summary>
        public List<ActualPriceInfo> ActualPriceInfoList = new List<ActualPriceInfo>();
    }

    public class ActualPriceInfo
    {
        public double FundsIn;//当前可用的可用资金转入总额
        public double FundsOut;//当前可用的可用资金转出总额
        public long TotalHoldQty; //当前用户总的冻结头寸量
        public long TotalBillQty;//当前用户总的冻结仓单量
        public double ActualPrice;//当前计算出的实价
        public double Payment;//当前计算出的实付
    }
}
