/*
 * Runs the four forward-trading list queries through one shared path: ListRequest sends a
 * UserReqVO carrying the protocol name, the trader's ID and the session saved by the last Logon,
 * and reads a ListRepVO of the matching record type. Each public method returns null when no reply
 * arrives; otherwise it copies RetCode and RetMessage with Fill and then maps every record into
 * the interface's DataVO type, adding it to the response's list in reply order. The records are
 * copied whatever RetCode says, so callers check the code themselves.
 */
using TradeInterface.Zenvovel;
using TradeInterface.Zenvovel.DataVO;
using HttpTrade.Zenvovel.MEBS.VO;

namespace HttpTrade.Zenvovel.MEBS.Lib
{
    /// <summary>
    /// The forward-trading client's queries: the trader's commodities and his firm's deliveries,
    /// neutral-warehouse declarations and warehouse receipts.
    /// </summary>
    public partial class TradeLibrary : ITradeLibrary
    {
        /// <summary>
        /// T picks the record class that the reply's REC elements are read into; the session is
        /// this instance's sessionID, so a query sent before Logon, or after Initialize, carries 0.
        /// </summary>
        private ListRepVO<T> ListRequest<T>(string name, string userID)
        {
            UserReqVO reqVO = new UserReqVO(name);
            reqVO.UserID = userID;
            reqVO.SessionID = sessionID;
            return Request<ListRepVO<T>>(reqVO);
        }

        /// <summary>
        /// 商品查询
        /// </summary>
        public CommodityQueryResponseVO CommodityQuery(CommodityQueryRequestVO req)
        {
            // Only the request's UserID is taken from req.
            ListRepVO<CommodityRec> repVO = ListRequest<CommodityRec>(ProtocolName.commodity_query, req.UserID);
            if (repVO == null)
            {
                return null;
            }
            // Fill returns the same object it was given, so the typed response is created, given
            // its result code and then filled with records.
            CommodityQueryResponseVO responseVO = Fill(new CommodityQueryResponseVO(), repVO.Result);
            foreach (CommodityRec rec in repVO.ResultList)
            {
                CommodityInfo info = new CommodityInfo();
                info.CommodityID = rec.CommodityID;
                info.CommodityName = rec.CommodityName;
                responseVO.CommodityList.Add(info);
            }
            return responseVO;
        }

        /// <summary>
        /// 交收信息查询
        /// </summary>
        public DeliveryInfoResponseVO DeliveryInfo(DeliveryInfoRequestVO req)
        {
            ListRepVO<DeliveryRec> repVO = ListRequest<DeliveryRec>(ProtocolName.delivery_query, req.UserID);
            if (repVO == null)
            {
                return null;
            }
            DeliveryInfoResponseVO responseVO = Fill(new DeliveryInfoResponseVO(), repVO.Result);
            foreach (DeliveryRec rec in repVO.ResultList)
            {
                // The type is written out in full because inside this class the simple name
                // DeliveryInfo refers to this method, not to the DataVO class; the same holds for
                // ReportInfo and WarehouseInfo below.
                TradeInterface.Zenvovel.DataVO.DeliveryInfo info = new TradeInterface.Zenvovel.DataVO.DeliveryInfo();
                info.CommodityID = rec.CommodityID;
                info.PairID = rec.PairID;
                // BuySell, Price and Number arrive already converted by the record's properties;
                // the other fields pass through as the reply's text.
                info.BuySell = rec.BuySell;
                info.Price = rec.Price;
                info.Number = rec.Number;
                info.PaymentGoods = rec.PaymentGoods;
                info.State = rec.State;
                info.FinancialResults = rec.FinancialResults;
                info.DeliveryState = rec.DeliveryState;
                info.FoundDate = rec.FoundDate;
                responseVO.DeliveryInfoList.Add(info);
            }
            return responseVO;
        }

        /// <summary>
        /// 中立仓申报信息查询
        /// </summary>
        public ReportInfoResponseVO ReportInfo(ReportInfoRequestVO req)
        {
            ListRepVO<ReportRec> repVO = ListRequest<ReportRec>(ProtocolName.report_query, req.UserID);
            if (repVO == null)
            {
                return null;
            }
            ReportInfoResponseVO responseVO = Fill(new ReportInfoResponseVO(), repVO.Result);
            foreach (ReportRec rec in repVO.ResultList)
            {
                TradeInterface.Zenvovel.DataVO.ReportInfo info = new TradeInterface.Zenvovel.DataVO.ReportInfo();
                info.CommodityID = rec.CommodityID;
                info.DeclareID = rec.DeclareID;
                info.BuySell = rec.BuySell;
                info.Price = rec.Price;
                info.Number = rec.Number;
                info.state = rec.State;
                info.ReportTime = rec.ReportTime;
                responseVO.ReportInfoList.Add(info);
            }
            return responseVO;
        }

        /// <summary>
        /// 仓单信息查询
        /// </summary>
        public WarehouseInfoResponseVO WarehouseInfo(WarehouseInfoRequestVO req)
        {
            ListRepVO<WarehouseRec> repVO = ListRequest<WarehouseRec>(ProtocolName.warehouse_query, req.UserID);
            if (repVO == null)
            {
                return null;
            }
            WarehouseInfoResponseVO responseVO = Fill(new WarehouseInfoResponseVO(), repVO.Result);
            foreach (WarehouseRec rec in repVO.ResultList)
            {
                TradeInterface.Zenvovel.DataVO.WarehouseInfo info = new TradeInterface.Zenvovel.DataVO.WarehouseInfo();
                info.WarehouseID = rec.WarehouseID;
                info.CommName = rec.CommName;
                info.WarehouseNumber = rec.WarehouseNumber;
                info.WarehouseName = rec.WarehouseName;
                info.WarehouseAdress = rec.WarehouseAdress;
                // Copied as a double, since WarehouseRec reads its quantity that way.
                info.Number = rec.Number;
                info.state = rec.State;
                info.FoundDate = rec.FoundDate;
                responseVO.WarehouseInfoList.Add(info);
            }
            return responseVO;
        }
    }
}
