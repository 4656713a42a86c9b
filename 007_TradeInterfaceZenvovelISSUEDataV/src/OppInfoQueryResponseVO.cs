/*
 * Adds to ResponseVO a list of OppInfo records, which starts empty rather than null.
 */
using System.Collections.Generic;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    /// <summary>
    /// 查询限超结果
    /// </summary>
    public class OppInfoQueryResponseVO : ResponseVO {
        public List<OppInfo> oppInfoList = new List<OppInfo>();
    }
}
