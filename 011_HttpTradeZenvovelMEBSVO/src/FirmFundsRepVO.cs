/*
 * Holds the reply to a member funds query. The nested result keeps every reply value as a raw
 * string and converts it only when read, so RetCode, AmountMoney and RealFunds are parsed again on
 * each access through the Tools helpers.
 */
using System;
using ToolsLibrary.util;
using HttpTrade.Zenvovel.MEBS.Lib;

namespace HttpTrade.Zenvovel.MEBS.VO
{
    /// <summary>
    /// 会员资金查询返回类
    /// </summary>
	public class FirmFundsRepVO:RepVO
	{
        private FirmFundsRepResult RESULT;
        /// <summary>
        /// 查询结果
        /// </summary>
        public FirmFundsRepResult Result
        {
            get
            {
                // Returns the stored instance as is, with no copy and no null check.
                return RESULT;
            }
        }

        public class FirmFundsRepResult
        {
            private string RETCODE;
            /// <summary>
            /// 返回错误代码
            /// </summary>
            public Int64 RetCode
            {
                get
                {
                    // RETCODE is parsed on every read; the result for a null or non-numeric string
                    // is decided by Tools.StrToLong.
                    return Tools.StrToLong(RETCODE);
                }
            }

            private string MESSAGE;
            /// <summary>
            /// 错误结果提示信息
            /// </summary>
            public String RetMessage
            {
                get
                {
                    return MESSAGE;
                }
            }
            
            private string FI;
            /// <summary>
            /// 会员编号
            /// </summary>
            public String FirmID
            {
                get
                {
                    // Unlike the numeric fields, the member number is passed back as the raw
                    // string.
                    return FI;
                }
            }

            private string BF;
            /// <summary>
            /// 资金余额
            /// </summary>
            public double AmountMoney
            {
                get
                {
                    // BF and UF both stay strings, and Tools.StrToDouble parses them on each read.
                    return Tools.StrToDouble(BF);
                }
            }

            private string UF;
            /// <summary>
            /// 资金可用余额
            /// </summary>
            public double RealFunds
            {
                get
                {
                    return Tools.StrToDouble(UF);
                }
            }
        }
    }
}
