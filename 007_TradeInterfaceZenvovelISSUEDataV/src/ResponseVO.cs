namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 返回结果：返回码（0 成功）与提示信息
    /// </summary>
    public class ResponseVO
    {
        public long RetCode;
        public string RetMessage = string.Empty;
        /// <summary>
        /// 委托号（委托的返回）
        /// </summary>
        public long OrderNo;
    }

    /// <summary>
    /// 带记录集的返回结果
    /// </summary>
    public class RecResponseVO : ResponseVO
    {
    }
}
