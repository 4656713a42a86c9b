namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 商品详细行情VO
    /// </summary>
    public class HisPriceDataVO
    {
        /// <summary>
        /// 时间
        /// </summary>    
        public string D;
        /// <summary>
        /// 成交价格
        /// </summary>        
        public double P;
        /// <summary>
        /// 成交数量(手)
        /// </summary>        
        public long Q;
    }
}
