using System.Collections.Generic;
namespace TradeInterface.Zenvovel.DataVO
{
    /// <summary>
    /// 中立仓申报信息查询请求参数VO
    /// </summary>
    public class ReportInfoRequestVO
    {
        public string UserID = string.Empty;
    }

    /// <summary>
    /// 中立仓申报信息查询返回结果VO; the list starts empty.
    /// </summary>
    public class ReportInfoResponseVO : RecResponseVO
    {
        public List<ReportInfo> ReportInfoList = new List<ReportInfo>();
    }

    /// <summary>
    /// 一条申报信息; BuySell is 1 for buy, 2 for sell.
    /// </summary>
    public class ReportInfo
    {
        public string CommodityID = string.Empty;
        public string DeclareID = string.Empty;
        public short BuySell = 0;
        public double Price = 0.0;
        public int Number = 0;
        public string state = string.Empty;
        public string ReportTime = string.Empty;
    }
}
