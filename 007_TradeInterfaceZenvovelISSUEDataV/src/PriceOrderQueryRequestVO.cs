using System;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 价格委托明细查询端VO
    /// </summary>
    public class PriceOrderQueryRequestVO
    {
        /// <summary>
        /// 商品品种
        /// </summary>    
        public string COI;
        /// <summary>
        /// 卖出商品查询PriceSell 买入商品查询PriceBuy
        /// </summary>
        public short PS;
        /// <summary>
        /// 买入卖出标志(0:买入;1:卖出)
        /// </summary>
        public short BS;
        /// <summary>
        /// 委托价格
        /// </summary>        
        public double P;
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
        ///  T委托时间、P价格、Q数量、PID委托ID、FQ剩余数量、SQ申请数量
        /// 正+号表示升序  -号表示降序
        /// </summary>        
        public String ST;
    }
}
