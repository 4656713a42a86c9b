using System;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 价格委托明细查询响应VO
    /// </summary>
    public class PriceOrderQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// 商品品种
        /// </summary>    
        public string COI;
        /// <summary>
        /// 商品品种名
        /// </summary>    
        public string CON;
        /// <summary>
        /// 价格
        /// </summary>    
        public double P;
        /// <summary>
        /// 开始行数
        /// </summary>    
        public String SN;
        /// <summary>
        /// 页面大小
        /// </summary>    
        public String EN;
        /// <summary>
        /// 更新标识
        /// </summary>    
        public Int16 IC;
        /// <summary>
        /// 记录总数
        /// </summary>    
        public long T;
        /// <summary>
        /// 排序
        /// </summary>    
        public String ST;
        /// <summary>
        /// 买入卖出标识 (0：买入; 1：卖出)
        /// </summary>    
        public Int16 BS;
        /// <summary>
        /// 卖出申报划分日期变更时间
        /// </summary>    
        public String PSDA;
        /// <summary>
        /// 委托划分日期
        /// </summary>    
        public String PDA;
    }
}
