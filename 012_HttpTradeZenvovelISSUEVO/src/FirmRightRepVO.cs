/*
 * Response model for the multi-customer permission query: a result with return code and message,
 * plus a record list of M_FirmRightInfo entries that each hold one commodity id. Codes are parsed
 * from text on each read, and the list property returns the same List instance stored in REC.
 */
using System.Collections.Generic;
using HttpTrade.Zenvovel.ISSUE.Lib;
using ToolsLibrary.util;

namespace HttpTrade.Zenvovel.ISSUE.VO
{
    public class FirmRightRepVO : RepVO
    {
        private FirmRightResult RESULT;
        private FirmRightResultList RESULTLIST;

        public FirmRightResult Result
        {
            get { return RESULT; }
            set { RESULT = value; }
        }

        public FirmRightResultList ResultList
        {
            get { return RESULTLIST; }
            set { RESULTLIST = value; }
        }
    }

    public class FirmRightResult
    {
        private string RETCODE;
        private string MESSAGE;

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

    /// <summary>
    /// Recordset映射类。 
    /// </summary>
    public class FirmRightResultList
    {
        private List<M_FirmRightInfo> REC;

        /// <summary>
        /// Despite its name, this returns the M_FirmRightInfo records of this response, each
        /// carrying a commodity id.
        /// </summary>
        public List<M_FirmRightInfo> HoldingDetailInfoList
        {
            get { return REC; }
        }
    }

    public class M_FirmRightInfo
    {
        private string CO_I;

        /// <summary>
        /// 交易品种id
        /// </summary>
        public string CommodityID
        {
            get { return CO_I; }
            set { CO_I = value; }
        }
    }
}
