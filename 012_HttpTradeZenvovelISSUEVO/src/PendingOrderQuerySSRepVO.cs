/*
 * Response model for the recommended-order query: a result carrying a return code, message and
 * total record count, plus a list of NeworderSS rows. Result fields are parsed through Tools
 * helpers, while each row parses its numbers and time with System.Convert on every property read.
 * Convert returns 0, or DateTime.MinValue for the time, when a field is null, and throws
 * FormatException when the text cannot be parsed.
 */
using System;
using System.Collections.Generic;
using ToolsLibrary.util;

namespace HttpTrade.Zenvovel.ISSUE.VO
{
	public class PendingOrderQuerySSRepVO: RepVO
	{
        private PendingOrderQuerySSResult RESULT;
        private OrserssList RESULTLIST;

        public PendingOrderQuerySSResult Result
        {
            get
            {
                return RESULT;
            }
        }

        public OrserssList ResultList
        {
            get
            {
                return RESULTLIST;
            }
        }
	}

    public class PendingOrderQuerySSResult
    {
        private string RETCODE;
        private string MESSAGE;
        private string TTLREC;

        /// <summary>
        /// Parsed from TTLREC with Tools.StrToInt; it is a separate value from the count of rows in
        /// ResultList.
        /// </summary>
        public int TotalRecord
        {
            get
            {
                return Tools.StrToInt(TTLREC);
            }
        }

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

    public class OrserssList
    {
        private List<NeworderSS> REC;
        public List<NeworderSS> orderss
        {
            get
            {
                return REC;
            }
        }
    }

    public class NeworderSS
    {
        private string COI;
        private string CON;
        private string BS;
        private string ON;
        private string OP;
        private string OQ;
        private string SQ;
        private string BI;
        private string BN;
        private string OT;

        public string CommodityID
        {
            get
            {
                return COI;
            }
        }

        public string Shoppname
        {
            get
            {
                return CON;
            }
        }

        public Int16 BuySell
        {
            get
            {
                // Convert.ToInt16 parses with the current culture; "1" gives 1, and a value
                // outside the Int16 range throws OverflowException.
                return Convert.ToInt16(BS);
            }
        }

        public string Orderid
        {
            get
            {
                return ON;
            }
        }

        public double Price
        {
            get
            {
                return Convert.ToDouble(OP);
            }
        }

        public int Num
        {
            get
            {
                return Convert.ToInt32(OQ);
            }
        }

        /// <summary>
        /// Parsed from SQ, next to Num from OQ; both use Convert.ToInt32 and throw on non-numeric
        /// text.
        /// </summary>
        public int Renum
        {
            get
            {
                return Convert.ToInt32(SQ);
            }
        }

        public string Nameid
        {
            get
            {
                return BI;
            }
        }

        public string Name
        {
            get
            {
                return BN;
            }
        }

        public DateTime Time
        {
            get
            {
                // Convert.ToDateTime parses OT with the current culture's date formats, so which
                // texts are accepted depends on the thread culture.
                return Convert.ToDateTime(OT);
            }
        }
    }
}
