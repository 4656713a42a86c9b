/*
 * Declares the holding queries: a summary request filtered by CommodityID and its reply list of
 * HoldingInfo rows. It also declares two requests that carry only UserID, one for holding details
 * and one for today's orders. The replies for those two are declared with the other query replies.
 */
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 持仓查询请求（CommodityID 为空查询全部）
    /// </summary>
    public class HoldingQueryRequestVO
    {
        public string UserID = string.Empty;
        public string CommodityID = string.Empty;
    }

    public class HoldingQueryResponseVO : RecResponseVO
    {
        /// <summary>
        /// Starts empty, so a reply with no holdings gives an empty list, not null.
        /// </summary>
        public List<HoldingInfo> HoldingInfoList = new List<HoldingInfo>();
    }

    /// <summary>
    /// 持仓汇总（每客户每商品一行）
    /// </summary>
    public class HoldingInfo
    {
        public string CustomerID = string.Empty;
        public string CommodityID = string.Empty;
        public string CommodityName = string.Empty;
        public long BuyHolding;
        /// <summary>
        /// 可用（未冻结）买持仓
        /// </summary>
        public long BuyVHolding;
        /// <summary>
        /// Only an available sell count is kept; there is no separate total sell holding field.
        /// </summary>
        public long SellVHolding;
        /// <summary>
        /// 持仓均价
        /// </summary>
        public double BuyPrice;
        public double Margin;
        public long GoodsQty;
        public double MarketValue;
        /// <summary>
        /// 浮动盈亏（按最新价）
        /// </summary>
        public double FloatingLP;
    }

    /// <summary>
    /// 持仓明细查询请求
    /// </summary>
    public class HoldingDetailRequestVO
    {
        public string UserID = string.Empty;
    }

    /// <summary>
    /// 当日委托查询请求
    /// </summary>
    public class OrderQueryRequestVO
    {
        public string UserID = string.Empty;
    }
}
