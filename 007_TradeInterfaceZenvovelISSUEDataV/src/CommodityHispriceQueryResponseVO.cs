using System;
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 返回的商品走势查询
    /// </summary>
    public class CommodityHispriceQueryResponseVO
    {
        /// <summary>
        /// 商品品种
        /// </summary>    
        public string COI = String.Empty;
        /// <summary>
        /// 结果集
        /// </summary>    
        public List<HisPriceDataVO> RESULTLIST = new List<HisPriceDataVO>();
    }
}
