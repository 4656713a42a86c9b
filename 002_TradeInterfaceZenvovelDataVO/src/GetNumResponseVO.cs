/*
 * Extends ResponseVO with a single string result, Number, stored in a private field behind a
 * get/set property.
 */
using System;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 获取最新委托号或成交号返回结果VO
    /// </summary>
    public class GetNumResponseVO:ResponseVO
    {
        /// <summary>
        /// 成功时为最大编号
        /// </summary>
        public String Number
        {
            get { return mNumber; }
            set { mNumber = value; }
        }
        /// <summary>
        /// Defaults to an empty string, so a response whose number was never set reads as empty,
        /// not null.
        /// </summary>
        private String mNumber = String.Empty;
    }
}
