/*
 * Extends ResponseVO with a single settable Number string carried by the response.
 */
using System;
using System.Windows.Forms;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    public class GetNumResponseVO:ResponseVO
    {
        /// <summary>
        /// Starts empty rather than null; the setter stores any value unchanged, including null.
        /// </summary>
        private String mNumber = String.Empty;
        public String Number
        {
            get { return mNumber; }
            set { mNumber = value; }
        }

        public GetNumResponseVO()
        {
            
        }
    }
}
