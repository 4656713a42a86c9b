/*
 * Read-only response model for an actual-price query: a result object carrying a return code and
 * message, plus a list of per-record entries. Every value is held as a raw string in a private
 * field and converted by a Tools helper each time its property is read, so no parsed value is
 * cached. None of these classes has a setter, so the properties only expose what the fields
 * already hold.
 */
using System;
using System.Collections.Generic;
using ToolsLibrary.util;

namespace HttpTrade.Zenvovel.ISSUE.VO
{
    public class ActualPriceQueryRepVO : RepVO
    {
        private ActualPriceQueryRepResult RESULT;
        private ActualPriceInfoResultList RESULTLIST;
        public ActualPriceQueryRepResult Result
        {
            get { return RESULT; }
        }
        public ActualPriceInfoResultList ResultList
        {
            get { return RESULTLIST; }
        }

    }

    public class ActualPriceQueryRepResult
    {
        private string RETCODE;
        private string MESSAGE;

        /// <summary>
        /// Converts the raw RETCODE string on every read, so callers comparing codes get the
        /// Tools.StrToLong result, not the original text.
        /// </summary>
        public long RetCode
        {
            get
            {
                return Tools.StrToLong(RETCODE);
            }
        }

        public string RetMessage
        {
            get
            {
                return MESSAGE;
            }
        }
    }

    public class ActualPriceInfoResultList
    {
        private List<M_ActualPriceInfo> REC;
        public List<M_ActualPriceInfo> ActualPriceInfoList
        {
            get { return REC; }
        }

    }

    public class M_ActualPriceInfo
    {
        private string F_IN;
        private string F_OUT;
        private string T_H;
        private string T_B;
        private string AP;
        private string HK;

        /// <summary>
        /// 入金款
        /// </summary>
        public double FundsIn
        {
            get { return Tools.StrToDouble(F_IN); }
        }

        /// <summary>
        /// 出金款
        /// </summary>
        public double FundsOut
        {
            get { return Tools.StrToDouble(F_OUT); }
        }

        /// <summary>
        /// 合计持仓数量
        /// </summary>
        public Int64 TotalHoldQty
        {
            get { return Tools.StrToLong(T_H); }
        }

        /// <summary>
        /// 合计挂单数量
        /// </summary>
        public Int64 TotalBillQty
        {
            get { return Tools.StrToLong(T_B); }
        }

        /// <summary>
        /// 实际持仓均价
        /// </summary>
        public double ActualPrice
        {
            // Average price of the actual holding, parsed from AP with Tools.StrToDouble on each
            // access.
            get { return Tools.StrToDouble(AP); }
        }

        /// <summary>
        /// 货款
        /// </summary>
        public double Payment
        {
            get { return Tools.StrToDouble(HK); }
        }

    }
}
