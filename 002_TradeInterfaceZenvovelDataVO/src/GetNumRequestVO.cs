/*
 * Request data holding only a customer code as a string, exposed through a get/set property over a
 * private field.
 */
using System;

namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 获取最新委托号或成交号请求参数VO
    /// </summary>
    public class GetNumRequestVO
    {
        /// <summary>
        /// 客户代码
        /// </summary>
        public String UserID
        {
            get { return mUserID; }
            set { mUserID = value; }
        }
        /// <summary>
        /// Starts as an empty string, so an unset code reads as empty rather than null.
        /// </summary>
        private String mUserID = String.Empty;

    }
}
