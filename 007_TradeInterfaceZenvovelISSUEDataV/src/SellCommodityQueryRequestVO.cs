namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 卖出商品查询请求VO
    /// </summary>
    public class SellCommodityQueryRequestVO
    {
        /// <summary>
        /// 商品品<p>
        /// 如果为空查询卖出所有商品<p>
        /// 可为空
        /// </summary>    
        public string C;
    }
}
