/*
 * Builds the delivery report as a DataSet holding one table named DeliveryInfo. When given a
 * request, it fetches the rows from the trade library; when the request is null, it reuses the
 * list cached in TradeDataInfo.deliveryInfoList. QueryDeliveryInfoOperation passes a filled
 * request on load but null from DeliveryInfoSort and DeliveryInfoScreen, so re-sorting or
 * filtering rebuilds the table from the cache without a new trade library call. The table gets the
 * same ten columns on every path, so callers can bind and sort by name even when the query reports
 * an error.
 */
using System;
using System.Data;
using FuturesTrade.Zenvovel.Library;
using MELNOTOR.Log;
using TradeInterface.Zenvovel;
using TradeInterface.Zenvovel.DataVO;

namespace FuturesTrade.Zenvovel.DBService.Query
{
	/// <summary>
	/// 查询类,提供查询的相关服务
	/// </summary>
	public class QueryDelivery
    {
        /// <summary>
		/// 查询交收信息
        /// </summary>
        /// <param name="queryDeliveryInfoRequestVO">交收信息查询VO</param>
        /// <returns></returns>
        public DataSet QueryDeliveryInfo(object queryDeliveryInfoRequestVO)
        {
            // The parameter is typed as object, so a non-null value of any other type throws
            // InvalidCastException on this cast, while null passes through and selects the cached
            // path.
            DeliveryInfoRequestVO deliveryDeliveryInfoRequestVO = (DeliveryInfoRequestVO)queryDeliveryInfoRequestVO;
            DeliveryInfoResponseVO deliveryInfoResponse=null;

            if (deliveryDeliveryInfoRequestVO != null)
            {
                deliveryInfoResponse = Global.TradeLibrary.DeliveryInfo(
                    deliveryDeliveryInfoRequestVO);
                // The fetched list goes into shared static state so that later null-request calls,
                // and any other code reading TradeDataInfo, see the same rows.
                TradeDataInfo.deliveryInfoList = deliveryInfoResponse.DeliveryInfoList;
            }

            DataSet ds = new DataSet("deliveryInfoDataSet");
            DataTable dt = new DataTable("DeliveryInfo");

            DataColumn CommodityIDCol = new DataColumn("CommodityID");
            DataColumn PairIDCol = new DataColumn("PairID");
            DataColumn BSCol = new DataColumn("B_S");
            // Only Number, Price and PaymentGoods are given types, so sorts and sums on them are
            // numeric; the columns created without a type default to string and sort as text.
            DataColumn NumberCol = new DataColumn("Number", System.Type.GetType("System.Int32"));
            DataColumn PriceCol = new DataColumn("Price", System.Type.GetType("System.Double"));
            DataColumn PaymentGoodsCol = new DataColumn("PaymentGoods", System.Type.GetType("System.Double"));
            DataColumn StateCol = new DataColumn("State");
            DataColumn FinancialResCol = new DataColumn("FinancialResults");
            DataColumn DeliveryStateCol = new DataColumn("DeliveryState");
            DataColumn FoundDateCol = new DataColumn("FoundDate");

            dt.Columns.Add(CommodityIDCol);
            dt.Columns.Add(PairIDCol);
            dt.Columns.Add(BSCol);
            dt.Columns.Add(NumberCol);
            dt.Columns.Add(PriceCol);
            dt.Columns.Add(PaymentGoodsCol);
            dt.Columns.Add(StateCol);
            dt.Columns.Add(FinancialResCol);
            dt.Columns.Add(DeliveryStateCol);
            dt.Columns.Add(FoundDateCol);
            ds.Tables.Add(dt);

            // A non-zero RetCode is logged and the empty but fully shaped table is returned, so
            // callers show no rows instead of failing on a missing column.
            if (deliveryInfoResponse != null && deliveryInfoResponse.RetCode != 0)
            {
                Logger.wirte(MsgType.Error, "交收信息查询错误：" + deliveryInfoResponse.RetMessage);
                return ds;
            }

            //加入每行数据
            DataRow dr;
            for (int i = 0; i < TradeDataInfo.deliveryInfoList.Count; i++)
            {
                DeliveryInfo deliveryInfo = TradeDataInfo.deliveryInfoList[i];
                dr = dt.NewRow();
                dr["CommodityID"] = deliveryInfo.CommodityID;
                dr["PairID"] = deliveryInfo.PairID;
                dr["Price"] = deliveryInfo.Price;
                // BuySell is used as an index into Global.BuySellStrArr, so the row holds display
                // text rather than the raw buy/sell code.
                dr["B_S"] = Global.BuySellStrArr[deliveryInfo.BuySell];
								
                dr["Number"] = deliveryInfo.Number;
                dr["PaymentGoods"] = deliveryInfo.PaymentGoods;
                dr["State"] = deliveryInfo.State;
                dr["FinancialResults"] = deliveryInfo.FinancialResults;
                dr["DeliveryState"] = deliveryInfo.DeliveryState;
                dr["FoundDate"] = deliveryInfo.FoundDate;

                dt.Rows.Add(dr);
            }
            return ds;
        }  
	}
}
