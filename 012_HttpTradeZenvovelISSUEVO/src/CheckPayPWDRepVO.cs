/*
 * Response model for the pay-password check: it exposes only a result holding a return code,
 * parsed from text on each read, and the message.
 */
using ToolsLibrary.util;
using HttpTrade.Zenvovel.ISSUE.Lib;

namespace HttpTrade.Zenvovel.ISSUE.VO
{
    public class CheckPayPWDRepVO : RepVO
    {
        private CheckPayPWDRepResult RESULT;

        public CheckPayPWDRepResult Result
        {
            get
            {
                return RESULT;
            }
        }
    }

    public class CheckPayPWDRepResult
    {
        private string RETCODE;
        private string MESSAGE;

        public long RetCode
        {
            get
            {
                // Parsed with Tools.StrToLong on every read.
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

}
