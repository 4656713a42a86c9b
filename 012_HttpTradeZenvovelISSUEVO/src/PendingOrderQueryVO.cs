using ToolsLibrary.util;
using HttpTrade.Zenvovel.ISSUE.Lib;

namespace HttpTrade.Zenvovel.ISSUE.VO
{
    /// <summary>
    /// 挂单查询请求报文: one page (rows SN to EN) of a commodity's listed orders on one side;
    /// ST is the snapshot time of the page the client holds.
    /// </summary>
    public class PendingOrderQueryReqVO : ReqVO
    {
        private string USER_ID;
        private string SESSION_ID;
        private string COI;
        private string BS;
        private string SN;
        private string EN;
        private string ST;

        public PendingOrderQueryReqVO()
        {
            Name = ProtocolName.issue_pending_order_query;
        }

        public string UserID { get { return USER_ID; } set { USER_ID = value; } }
        public long SessionID { get { return Tools.StrToLong(SESSION_ID); } set { SESSION_ID = value.ToString(); } }
        public string CommodityID { get { return COI; } set { COI = value; } }
        public string BuySell { get { return BS; } set { BS = value; } }
        public string StartNo { get { return SN; } set { SN = value; } }
        public string EndNo { get { return EN; } set { EN = value; } }
        public string SnapshotsTime { get { return ST; } set { ST = value; } }
    }

    /// <summary>
    /// 挂单查询返回结果: DA is the page, a JSON array of the orders.
    /// </summary>
    public class PendingOrderQueryRepResult : RepResult
    {
        private string COI;
        private string CON;
        private string TTLREC;
        private string ST;
        private string DA;
        private string IC;
        private string BS;
        private string SN;
        private string EN;

        public string CommodityID { get { return COI; } }
        public string CommodityName { get { return CON; } }
        public long TotalRecord { get { return Tools.StrToLong(TTLREC); } }
        public string SnapshotsTime { get { return ST; } }
        public string DataApage { get { return DA; } }
        public short IsChange { get { return Tools.StrToShort(IC); } }
        public short BuySell { get { return Tools.StrToShort(BS); } }
        public string StartNo { get { return SN; } }
        public string EndNo { get { return EN; } }
    }
}
