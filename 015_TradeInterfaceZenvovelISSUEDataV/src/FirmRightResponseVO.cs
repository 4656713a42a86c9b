/*
 * Response to a firm-rights query, holding a list of commodity codes as strings.
 */
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    public class FirmRightResponseVO:RecResponseVO
    {
        public List<string> CommCodeList = new List<string>();
    }
}
