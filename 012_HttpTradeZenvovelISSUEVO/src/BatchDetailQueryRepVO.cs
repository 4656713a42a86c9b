/*
 * Response model for a single pending-order detail query: the response wraps one
 * BatchDetailQueryResult, which carries the return code, message and the order's commodity,
 * direction and data fields. Values stay as strings in private fields; numeric properties parse on
 * read and setters format with ToString.
 */
using HttpTrade.Zenvovel.ISSUE.Lib;
using ToolsLibrary.util;

namespace HttpTrade.Zenvovel.ISSUE.VO
{
    public class BatchDetailQueryRepVO : RepVO
    {
        private BatchDetailQueryResult RESULT;


        public BatchDetailQueryResult Result
        {
            get { return RESULT; }
            set { RESULT = value; }
        }
    }
    /// <summary>
    /// 单条预埋 详情
    /// </summary>
    public class BatchDetailQueryResult
    {

        #region 成员方法

        private string RETCODE;
        private string MESSAGE;
        private string COI;
        private string CON;
        private string BS;
        private string DA;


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

        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }
        public string CommdityName
        {
            get { return CON; }
            set { CON = value; }
        }

        /// <summary>
        /// BS holds the direction as text; setting 1 stores "1", and reading parses it back with
        /// Tools.StrToShort.
        /// </summary>
        public short BuySell
        {
            get { return Tools.StrToShort(BS); }
            set { BS = value.ToString(); }
        }

        public string DataApage
        {
            get { return DA; }
            set { DA = value; }
        }

        #endregion
       
    }

}
