using System;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 挂单查询响应VO
    /// </summary>
    public class PendingOrderQueryResponseVO : RecResponseVO
    {
        /// <summary>
        /// 商品品种
        /// </summary>
        public String CommodityID;
        /// <summary>
        /// 商品名字
        /// </summary>
        public String CommodityName;
        /// <summary>
        /// 记录总数
        /// </summary>
        public long TotalRecord;
        /// <summary>
        /// 行情快照当前时间
        /// </summary>
        public String SnapshotsTime;
        /// <summary>
        /// 返回信息(若无挂单数据，110012001|"无挂单数据"）
        /// </summary>
        public String DataApage;
        /// <summary>
        /// 数据更新标识 0: 不更新; 1: 卖出数据更新 ; 2:买入数据更新; 3:两者均更新
        /// </summary>
        public Int16 IsChange;
        /// <summary>
        /// 买入卖出标识
        /// </summary>
        public Int16 BuySell;
        /// <summary>
        /// 开始行数
        /// </summary>
        public String StartNo;
        /// <summary>
        /// 结束行数
        /// </summary>
        public String EndNo;
    }
}
