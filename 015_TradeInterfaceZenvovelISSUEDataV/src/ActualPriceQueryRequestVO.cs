/*
 * Request data for a real-price query, holding only the user ID.
 */
namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 实价查询(查询用户头寸、冻结等数据,实时计算实际可用的成交价)（需要资金密码）
    /// </summary>
    public class ActualPriceQueryRequestVO
    {
        public string UserID = string.Empty;//交易员/客户ID 
    }
}
