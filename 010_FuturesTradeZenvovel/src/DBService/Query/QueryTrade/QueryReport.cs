/*
 * Builds the ReportInfo declaration report as a DataSet with one table named ReportInfo. It fills
 * the table from the trade library when a request is given and from the list cached in
 * TradeDataInfo.reportInfoList when the request is null. It follows the same steps as the delivery
 * query: a fixed seven-column schema, a RetCode check, then one row per cached item.
 */
using System;
using System.Data;
using FuturesTrade.Zenvovel.Library;
using MELNOTOR.Log;
using TradeInterface.Zenvovel;
using TradeInterface.Zenvovel.DataVO;

namespace FuturesTrade.Zenvovel.DBService.Query.QueryTrade
{
	/// <summary>
	/// 查询类,提供查询的相关服务
	/// </summary>
	public class QueryReport
    {
        /// <summary>
		/// 查询中立仓申报信息
        /// </summary>
        /// <param name="queryReportInfoRequestVO">中立仓申报信息查询VO</param>
        /// <returns></returns>
        public DataSet QueryReportInfo(object queryReportInfoRequestVO)
        {
            // A null request is allowed and skips the trade library call, while a value of any
            // other type throws InvalidCastException on this cast.
            ReportInfoRequestVO queryReportInfQueryPacket = (ReportInfoRequestVO)queryReportInfoRequestVO;

            ReportInfoResponseVO  reportInfoResponse=null;

            if (queryReportInfQueryPacket != null)
            {
                reportInfoResponse = Global.TradeLibrary.ReportInfo(
                    queryReportInfQueryPacket);
                // Caching the list here is what lets a later null-request call rebuild the table
                // without querying again.
                TradeDataInfo.reportInfoList = reportInfoResponse.ReportInfoList;
            }

            DataSet ds = new DataSet("reportInfoDataSet");
            DataTable dt = new DataTable("ReportInfo");
            

            DataColumn CommodityIDCol = new DataColumn("CommodityID");
            DataColumn DeclareIDCol = new DataColumn("DeclareID");
            DataColumn BSCol = new DataColumn("B_S");
            // Number is Int32 and Price is Double so they compare numerically, while DeclareID,
            // State and ReportTime stay strings.
            DataColumn NumberCol = new DataColumn("Number", System.Type.GetType("System.Int32"));
            DataColumn PriceCol = new DataColumn("Price", System.Type.GetType("System.Double"));
            DataColumn StateCol = new DataColumn("State");
            DataColumn ReportTimeCol = new DataColumn("ReportTime");

            dt.Columns.Add(CommodityIDCol);
            dt.Columns.Add(DeclareIDCol);
            dt.Columns.Add(BSCol);
            dt.Columns.Add(NumberCol);
            dt.Columns.Add(PriceCol);
            dt.Columns.Add(StateCol);
            dt.Columns.Add(ReportTimeCol);

            ds.Tables.Add(dt);

            // On a non-zero RetCode the message is logged and the empty table, with its columns
            // intact, is returned.
            if (reportInfoResponse != null && reportInfoResponse.RetCode != 0)
            {
                Logger.wirte(MsgType.Error, "中立仓申报信息查询错误：" + reportInfoResponse.RetMessage);
                return ds;
            }

            //加入每行数据
            DataRow dr;
            // Rows come from the shared cached list, so after a null request the table shows
            // whatever the last fetch stored there.
            for (int i = 0; i < TradeDataInfo.reportInfoList.Count; i++)
            {
                ReportInfo reportInfo = TradeDataInfo.reportInfoList[i];
                dr = dt.NewRow();
                dr["CommodityID"] = reportInfo.CommodityID;
                dr["DeclareID"] = reportInfo.DeclareID;
                dr["Price"] = reportInfo.Price;
                dr["B_S"] = Global.BuySellStrArr[reportInfo.BuySell];

                dr["Number"] = reportInfo.Number;
                dr["State"] = reportInfo.state;
                dr["ReportTime"] = reportInfo.ReportTime;
                

                dt.Rows.Add(dr);
            }
            return ds;
        }  
	}
}
