/*
 * Plain field-only record holding a short type, a string code and a long quantity.
 */
using System;

namespace TradeInterface.Zenvovel.ISSUE.DataVO
{
    public class OppInfo {
        public short Type;
        public string Code;
        public long Qty;
    }
}
