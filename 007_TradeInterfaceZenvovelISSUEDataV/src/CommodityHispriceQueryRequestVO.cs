namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 查询商品详细行情VO
    /// </summary>
    public class CommodityHispriceQueryRequestVO
    {
        /// <summary>
        /// 商品品种
        /// </summary>  
        public string COI;
        /// <summary>
        /// 开始日期
        /// </summary>  
        public string SD;
        /// <summary>
        /// 向前向后标记,1为向前2为向后
        /// </summary>  
        public short BF;
        /// <summary>
        /// 获取最大数据量
        /// </summary>  
        public long CNT;

    }
}
