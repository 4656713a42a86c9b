using System;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 挂单查询请求VO
    /// </summary>
    public class PendingOrderQueryRequestVO
    {
        /// <summary>
        /// 商品品种
        /// </summary>    
        public string COI;
        /// <summary>
        /// 买入卖出标识
        /// </summary>    
        public string BS;
        /// <summary>
        /// 开始数
        /// </summary>    
        public String SN;
        /// <summary>
        /// 从页头开始检索的行数
        /// </summary>    
        public String EN;
        /// <summary>
        /// 排序
        /// </summary>    
        public String ST;
    }
}
