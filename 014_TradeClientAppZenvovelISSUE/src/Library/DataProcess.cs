/*
 * Turns trade-library replies into what the window shows. Most queries follow one pattern: call a
 * method of GlobalPend.TradeLibrary, give null when the reply is missing or RetCode is not 0,
 * otherwise copy each list entry into a row of a table made by NewTable and wrap it with
 * ToDataSet. Code numbers for side, settle basis and status become display text through Text and
 * GlobalPend's string arrays. GetCommodity and GetFirmInfoList store their results in GlobalPend
 * instead of returning them, and GetCommodity also rewrites the commodity settings file. Order,
 * WithDrawOrder, CheckPayPWD and GetInvestorInfo pass the request straight to the library and
 * return its reply unchecked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ToolsLibrary;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeInterface.Zenvovel.ISSUE.Model;
using TradeInterface.Zenvovel.ISSUE.Request;
using TradeInterface.Zenvovel.ISSUE.Response;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// Asks the trade library (GlobalPend.TradeLibrary) for the window's data and turns the replies
    /// into what the pages show: tables named after the page ("Order", "Trade", "TradeSum",
    /// "Holding", "HoldingDetail", "ActualPrice", "orderSS") whose columns are the keys of the
    /// pages' column tables, and the shared commodity and market tables of GlobalPend.
    /// </summary>
    public class DataProcess
    {
        /// <summary>
        /// Columns are created as strings. A caller that needs another type, as OrderTable does for
        /// OrderNo, must change DataType before adding rows, because a column's type cannot change
        /// once it holds data.
        /// </summary>
        private static DataTable NewTable(string name, params string[] columns)
        {
            DataTable table = new DataTable(name);
            foreach (string column in columns)
            {
                table.Columns.Add(column);
            }
            return table;
        }

        /// <summary>
        /// Wraps the single table so that callers receive a DataSet whose only table carries the
        /// page's name.
        /// </summary>
        private static DataSet ToDataSet(DataTable table)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        /// <summary>
        /// A bounds-checked lookup. For a three-entry array, index 1 gives the second name, while
        /// index 5 or -1 gives "5" or "-1", so an unknown code still shows as its number.
        /// </summary>
        private static string Text(string[] strArr, int index)
        {
            return index >= 0 && index < strArr.Length ? strArr[index] : index.ToString();
        }

        /// <summary>
        /// Loads the commodities of all markets into GlobalPend.ht_CommodityInfo and adds the new
        /// ones to the commodity settings file (CommCodeXml, not in the own list). Returns how many there are.
        /// </summary>
        public int GetCommodity()
        {
            CommodityQueryRequestVO requestVO = new CommodityQueryRequestVO();
            requestVO.UserID = GlobalPend.UserID;
            CommodityQueryResponseVO responseVO = GlobalPend.TradeLibrary.CommodityQuery(requestVO);
            // On failure the method logs, returns 0 and leaves the previous
            // GlobalPend.ht_CommodityInfo in place.
            if (responseVO == null || responseVO.RetCode != 0)
            {
                WriteLog.WriteMsg("查询商品信息错误：" + (responseVO == null ? string.Empty : responseVO.RetMessage));
                return 0;
            }
            Hashtable ht = new Hashtable();
            foreach (CommodityInfo info in responseVO.CommodityInfoList)
            {
                // The indexer is used instead of Add, so a repeated CommodityID overwrites the
                // earlier entry instead of throwing.
                ht[info.CommodityID] = info;
            }
            // The whole table is replaced in one assignment, so readers see either the old set or
            // the new one, never a half-filled table.
            GlobalPend.ht_CommodityInfo = ht;

            string path = GlobalPend.ConfigPath + GlobalPend.CommCodeXml;
            DataSet ds = new DataSet("ISSUE_Custom");
            if (File.Exists(path))
            {
                ds.ReadXml(path, XmlReadMode.ReadSchema);
            }
            // The table is created when the file is missing or held no tables; otherwise the first
            // table read from the file is used as it stands.
            if (ds.Tables.Count == 0)
            {
                DataTable table = ds.Tables.Add("Commodity");
                table.Columns.Add("commodityCode");
                table.Columns.Add("commodityName");
                table.Columns.Add("Flag", typeof(bool));
            }
            DataTable commodities = ds.Tables[0];
            foreach (CommodityInfo info in responseVO.CommodityInfoList)
            {
                // Single quotes in the ID are doubled so the filter stays valid: an ID of A'1
                // becomes 'A''1'.
                if (commodities.Select("commodityCode = '" + info.CommodityID.Replace("'", "''") + "'").Length == 0)
                {
                    // New commodities enter with Flag false; rows already in the file keep their
                    // Flag.
                    commodities.Rows.Add(info.CommodityID, info.CommodityName, false);
                }
            }
            // The file is rewritten with its schema so that the next ReadXml with ReadSchema
            // restores the Flag column as bool.
            ds.WriteXml(path, XmlWriteMode.WriteSchema);
            // The count is of list entries, so an ID that appears twice is counted twice even
            // though the table keeps it once.
            return responseVO.CommodityInfoList.Count;
        }

        /// <summary>Takes the user's firm from the firm information.</summary>
        public void GetFirmInfoList()
        {
            FirmInfoResponseVO responseVO = GlobalPend.TradeLibrary.GetFirmInfo(GlobalPend.UserID);
            // On a missing or failed reply, FirmID and the CommonMemoryData fields keep their
            // earlier values; nothing is logged.
            if (responseVO != null && responseVO.RetCode == 0)
            {
                GlobalPend.FirmID = responseVO.FirmID;
                // CommonMemoryData.firmID and userID are the names BatchCommodity reads when
                // building its take orders.
                CommonMemoryData.firmID = responseVO.FirmID;
                CommonMemoryData.userID = GlobalPend.UserID;
            }
        }

        /// <summary>The markets by MarketID (MarkeInfo); empty when the query fails.</summary>
        public Hashtable QueryMarketInfo(MarketQueryRequestVO requestVO)
        {
            Hashtable ht = new Hashtable();
            MarketQueryResponseVO responseVO = GlobalPend.TradeLibrary.MarketQuery(requestVO);
            if (responseVO != null && responseVO.RetCode == 0)
            {
                foreach (MarkeInfo info in responseVO.MarkeInfoList)
                {
                    // A later market with the same MarketID replaces the earlier one.
                    ht[info.MarketID] = info;
                }
            }
            return ht;
        }

        public FirmInfoResponseVO QueryFundsInfo()
        {
            FirmInfoResponseVO responseVO = GlobalPend.TradeLibrary.GetFirmInfo(GlobalPend.UserID);
            // Only a non-null failing reply is logged. The reply is returned unchanged either way,
            // so callers must check it for null and RetCode themselves.
            if (responseVO != null && responseVO.RetCode != 0)
            {
                WriteLog.WriteMsg("会员信息查询错误：" + responseVO.RetMessage);
            }
            return responseVO;
        }

        public InvestorInfoResponseVO GetInvestorInfo()
        {
            return GlobalPend.TradeLibrary.GetInvestorInfo(GlobalPend.UserID);
        }

        public ResponseVO CheckPayPWD(CheckPayPWDRequestVO requestVO)
        {
            return GlobalPend.TradeLibrary.CheckPayPWD(requestVO);
        }

        public ResponseVO Order(OrderRequestVO requestVO)
        {
            return GlobalPend.TradeLibrary.Order(requestVO);
        }

        public ResponseVO WithDrawOrder(WithDrawOrderRequestVO requestVO)
        {
            return GlobalPend.TradeLibrary.WithDrawOrder(requestVO);
        }

        /// <summary>The user's orders of today, as table "Order"; null when the query fails.</summary>
        private List<OrderQueryInfo> QueryOrders(OrderQueryRequestVO requestVO)
        {
            // Returns the raw list, or null when the reply is missing or failed; the callers turn
            // it into a table or a state.
            OrderQueryResponseVO responseVO = GlobalPend.TradeLibrary.OrderQuery(requestVO);
            if (responseVO == null || responseVO.RetCode != 0)
            {
                return null;
            }
            return responseVO.OrderInfoList;
        }

        /// <summary>Orders of type 1 (listed) or 2 (taken) or all (0), optionally only those that can still be withdrawn.</summary>
        private DataSet OrderTable(OrderQueryRequestVO requestVO, int orderType, bool onlyOpen)
        {
            List<OrderQueryInfo> orders = QueryOrders(requestVO);
            if (orders == null)
            {
                return null;
            }
            DataTable table = NewTable("Order", "OrderNo", "Time", "TransactionsCode", "CommodityID", "CommodityName", "B_S", "O_L", "Price", "Qty", "Balance", "Status", "Market");
            // OrderNo is typed long so the grid sorts numerically: 100 after 99, not before it.
            table.Columns["OrderNo"].DataType = typeof(long);
            foreach (OrderQueryInfo order in orders)
            {
                // orderType 0 keeps every type, and onlyOpen keeps only status 1 or 2. For
                // example, QueryOrderInfo drops a type-1 order of status 3 and keeps one of status
                // 2.
                if ((orderType != 0 && order.OrderType != orderType) || (onlyOpen && order.Status != 1 && order.Status != 2))
                {
                    continue;
                }
                // TransactionsCode holds the customer, O_L the settle-basis text, and Market the
                // market ID.
                table.Rows.Add(order.OrderNo, order.Time, order.CustomerID, order.CommodityID, order.CommodityName,
                    Text(GlobalPend.BuySellStrArr, order.BuySell), Text(GlobalPend.SettleBasisStrArr, order.SettleBasis),
                    order.Price, order.Quantity, order.Balance, Text(GlobalPend.OrderStatusStrArr, order.Status), order.MarketID);
            }
            return ToDataSet(table);
        }

        public DataSet QueryTodayOrderInfo(OrderQueryRequestVO requestVO)
        {
            // All type-1 orders are kept whatever their status; which day they cover is up to the
            // request.
            return OrderTable(requestVO, 1, false);
        }

        /// <summary>Orders that can still be withdrawn, for the revoke page.</summary>
        public DataSet QueryOrderInfo(OrderQueryRequestVO requestVO)
        {
            return OrderTable(requestVO, 1, true);
        }

        /// <summary>Today's take orders.</summary>
        public DataSet QueryPickOrderInfo(OrderQueryRequestVO requestVO)
        {
            return OrderTable(requestVO, 2, false);
        }

        /// <summary>1 when the order is filled, 2 when it was withdrawn, 0 otherwise or when it is not found.</summary>
        public int QueryOrderState(OrderQueryRequestVO requestVO, string orderNo)
        {
            List<OrderQueryInfo> orders = QueryOrders(requestVO);
            if (orders != null)
            {
                foreach (OrderQueryInfo order in orders)
                {
                    // The match is on the number's text: order 1203 matches "1203" but not
                    // "01203".
                    if (order.OrderNo.ToString() == orderNo)
                    {
                        // Status 3 maps to 1, status 4 or 5 to 2, and any other status to 0.
                        return order.Status == 3 ? 1 : (order.Status == 4 || order.Status == 5 ? 2 : 0);
                    }
                }
            }
            // A failed query also returns 0, so a caller cannot tell it from an order that is
            // still open.
            return 0;
        }

        /// <summary>Trades of type 1 (listed) or 2 (taken), as table "Trade".</summary>
        public DataSet QueryTradeInfo(TradeQueryRequestVO requestVO, int orderType)
        {
            TradeQueryResponseVO responseVO = GlobalPend.TradeLibrary.TradeQuery(requestVO);
            if (responseVO == null || responseVO.RetCode != 0)
            {
                return null;
            }
            DataTable table = NewTable("Trade", "TradeNo", "OrderNo", "Time", "TransactionsCode", "CommodityID", "CommodityName", "B_S", "O_L", "Price", "Qty", "Comm", "Liqpl", "LPrice", "Market", "Personal", "OpponentTraderNO");
            // Qty is typed int so the Trade grid sorts quantities as numbers.
            table.Columns["Qty"].DataType = typeof(int);
            foreach (TradeInfo trade in responseVO.TradeInfoList)
            {
                // Unlike OrderTable, no value selects all trades: orderType 0 keeps only trades
                // whose OrderType is 0.
                if (trade.OrderType != orderType)
                {
                    continue;
                }
                // LPrice is always 0 and Personal is always empty; the reply supplies neither.
                table.Rows.Add(trade.TradeNo, trade.OrderNo, trade.Time, trade.CustomerID, trade.CommodityID, trade.CommodityName,
                    Text(GlobalPend.BuySellStrArr, trade.BuySell), Text(GlobalPend.SettleBasisStrArr, trade.SettleBasis),
                    trade.Price, trade.Quantity, trade.Comm, trade.Liqpl, 0, trade.MarketID, string.Empty, trade.OpponentTraderNO);
            }
            return ToDataSet(table);
        }

        /// <summary>Trade totals by commodity and side, as table "TradeSum".</summary>
        public DataSet QueryTradeSumInfo(TradeSumQueryRequestVO requestVO)
        {
            TradeSumQueryResponseVO responseVO = GlobalPend.TradeLibrary.TradeSumQuery(requestVO);
            if (responseVO == null || responseVO.RetCode != 0)
            {
                return null;
            }
            DataTable table = NewTable("TradeSum", "CommodityID", "CommodityName", "B_S", "Qty", "Price", "Comm", "Liqpl");
            foreach (TradeSumInfo sum in responseVO.TradeSumInfoList)
            {
                // Each commodity gives at most two rows. BuyQty 10 with SellQty 0 gives one buy
                // row, and a commodity with both at 0 gives no row.
                if (sum.BuyQty > 0)
                {
                    // Indexes 1 and 2 of BuySellStrArr name the buy and sell rows, so the array
                    // needs at least three entries.
                    table.Rows.Add(sum.CommodityID, sum.CommodityName, GlobalPend.BuySellStrArr[1], sum.BuyQty, sum.BuyAvg, sum.BuyComm, 0);
                }
                if (sum.SellQty > 0)
                {
                    table.Rows.Add(sum.CommodityID, sum.CommodityName, GlobalPend.BuySellStrArr[2], sum.SellQty, sum.SellAvg, sum.SellComm, 0);
                }
            }
            return ToDataSet(table);
        }

        /// <summary>Holdings by commodity, as table "Holding"; TransactionsCode (the customer) is a sort key of the grid's totals.</summary>
        public DataSet QueryHoldingInfo(HoldingQueryRequestVO requestVO)
        {
            HoldingQueryResponseVO responseVO = GlobalPend.TradeLibrary.HoldingQuery(requestVO);
            if (responseVO == null || responseVO.RetCode != 0)
            {
                return null;
            }
            DataTable table = NewTable("Holding", "CommodityID", "CommodityName", "BuyVHolding", "GoodsQty", "Price", "NewPriceLP", "MarketValue", "Margin", "LPRatio", "TransactionsCode");
            foreach (HoldingInfo holding in responseVO.HoldingInfoList)
            {
                // For example, BuyPrice 10 and BuyHolding 50 give a cost of 500; a FloatingLP of
                // 25 then gives a ratio of 0.05, shown as 5.00% in the current culture's percent
                // format.
                double cost = holding.BuyPrice * holding.BuyHolding;
                // Price takes BuyPrice and NewPriceLP takes FloatingLP. A cost of 0 or below gives
                // a ratio of 0 instead of a division by zero.
                table.Rows.Add(holding.CommodityID, holding.CommodityName, holding.BuyVHolding, holding.GoodsQty, holding.BuyPrice,
                    holding.FloatingLP, holding.MarketValue, holding.Margin, (cost > 0 ? holding.FloatingLP / cost : 0).ToString("p2"), holding.CustomerID);
            }
            return ToDataSet(table);
        }

        /// <summary>Holding details, as table "HoldingDetail"; the reply names no customer, but the grid's totals sort on TransactionsCode.</summary>
        public DataSet QueryHoldingDetailInfo(HoldingDetailRequestVO requestVO)
        {
            HoldingDetailResponseVO responseVO = GlobalPend.TradeLibrary.HoldingDetailQuery(requestVO);
            if (responseVO == null || responseVO.RetCode != 0)
            {
                return null;
            }
            DataTable table = NewTable("HoldingDetail", "CommodityID", "CommodityName", "Cur_Open", "GoodsQty", "Price", "Margin", "Time", "TransactionsCode");
            foreach (HoldingDetailInfo detail in responseVO.HoldingDetailInfoList)
            {
                // Seven values fill the first seven columns, so TransactionsCode stays empty;
                // Cur_Open and GoodsQty both take the detail's Quantity.
                table.Rows.Add(detail.CommodityID, detail.CommodityName, detail.Quantity, detail.Quantity, detail.Price, detail.Margin, detail.Time);
            }
            return ToDataSet(table);
        }

        /// <summary>The actual-price figures, as table "ActualPrice".</summary>
        public DataSet QueryActualPriceInfo(ActualPriceQueryRequestVO requestVO)
        {
            ActualPriceQueryResponseVO responseVO = GlobalPend.TradeLibrary.ActualPriceQuery(requestVO);
            if (responseVO == null || responseVO.RetCode != 0)
            {
                return null;
            }
            DataTable table = NewTable("ActualPrice", "FundsIn", "FundsOut", "TotalHoldQty", "TotalBillQty", "ActualPrice", "Payment");
            foreach (ActualPriceInfo info in responseVO.ActualPriceInfoList)
            {
                // One row per entry, in the reply's order, with no filtering.
                table.Rows.Add(info.FundsIn, info.FundsOut, info.TotalHoldQty, info.TotalBillQty, info.ActualPrice, info.Payment);
            }
            return ToDataSet(table);
        }

        /// <summary>The pending orders that match the prompt's order, as table "orderSS".</summary>
        public DataSet QueryPendingOrderSS(PendingOrderQuerySSRequestVO requestVO)
        {
            PendingOrderQuerySSResponseVO responseVO = GlobalPend.TradeLibrary.PendingOrderQuerySS(requestVO);
            if (responseVO == null || responseVO.RetCode != 0)
            {
                return null;
            }
            DataTable table = NewTable("orderSS", "OrderNo", "OrderPrice", "TotalPendingQty", "BalancePendingQty", "PendingUserID", "PendingUserName", "OrderTime", "Operate");
            foreach (OrderSS order in responseVO.orrders)
            {
                // Every row's Operate cell holds the fixed text 摘单.
                table.Rows.Add(order.Orderid, order.Price, order.Num, order.Renum, order.Nameid, order.Name, order.Time, "摘单");
            }
            return ToDataSet(table);
        }
    }
}
