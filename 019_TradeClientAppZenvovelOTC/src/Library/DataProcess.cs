/*
 * Builds the client's data from the trade library. Commodity and quote dictionaries come back
 * keyed by commodity ID, and each grid query returns a DataSet holding a single table that
 * NewTable makes from a column list. IsAgency picks which of Global's commodity, quote, firm and
 * holdings stores are read and written, so it and TradeLibrary must be set before any query. Rows
 * keep display texts next to raw codes, and several money columns start at zero or at a copy of
 * another price.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using TradeInterface.Zenvovel.OTC.DataVO;
using TradeInterface.Zenvovel.OTC.Interface;

namespace TradeClientApp.Zenvovel.OTC.Library
{
    /// <summary>
    /// Turns the trade library's replies into the window's data: the shared dictionaries of
    /// Global and the DataSets its grids show (one named table each, with the grids' columns;
    /// codes are kept in *Val/BuySell columns and shown as resource texts).
    /// </summary>
    public class DataProcess
    {
        /// <summary>
        /// Every query goes through this library, and no method here checks it for null.
        /// </summary>
        public ITradeLibrary TradeLibrary;
        public Identity sIdentity;
        /// <summary>
        /// When true, commodity names, quotes, firm info and holdings are read from and stored in
        /// Global's Agency* members instead of the own-account ones.
        /// </summary>
        public bool IsAgency;

        /// <summary>
        /// Every request carries Global.UserID, and only the market ID varies; the
        /// GetEspecialMember calls pass an empty string or "ALL".
        /// </summary>
        private UserRequestVO User(string marketID)
        {
            UserRequestVO req = new UserRequestVO();
            req.UserID = Global.UserID;
            req.MarketID = marketID;
            return req;
        }

        /// <summary>
        /// Chooses the dictionary on each read, so a change of IsAgency takes effect on the next
        /// query.
        /// </summary>
        private Dictionary<string, CommodityInfo> Commodities
        {
            get { return IsAgency ? Global.AgencyCommodityData : Global.CommodityData; }
        }

        /// <summary>
        /// Falls back to the ID itself when the dictionary is null or lacks the commodity, so a row
        /// always gets some name text.
        /// </summary>
        private string CommodityName(string commodityID)
        {
            Dictionary<string, CommodityInfo> commodities = Commodities;
            return commodities != null && commodities.ContainsKey(commodityID) ? commodities[commodityID].CommodityName : commodityID;
        }

        /// <summary>
        /// Each comma-separated entry is "Name" or "Name Type", and the type is looked up as
        /// System.&lt;Type&gt;. So "OpenPrice Double" makes a double column, and "CommodityName"
        /// alone makes a string one.
        /// </summary>
        private static DataTable NewTable(string name, string columns)
        {
            DataTable table = new DataTable(name);
            foreach (string column in columns.Split(','))
            {
                string[] nameType = column.Trim().Split(' ');
                table.Columns.Add(nameType[0], nameType.Length > 1 ? Type.GetType("System." + nameType[1]) : typeof(string));
            }
            return table;
        }

        private static DataSet InSet(DataTable table)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        /// <summary>
        /// Used for the stop columns: zero is shown as "--", and anything else gets two decimals,
        /// so 12.5 gives "12.50".
        /// </summary>
        private static string Show(double value)
        {
            return value == 0 ? "--" : value.ToString("f2");
        }

        public Dictionary<string, CommodityInfo> QueryAllCommodityInfo(string marketID)
        {
            Dictionary<string, CommodityInfo> result = new Dictionary<string, CommodityInfo>();
            foreach (CommodityInfo info in TradeLibrary.GetCommodity(User(marketID)).CommodityInfoList)
            {
                // The indexer is used rather than Add, so a repeated commodity ID keeps the last
                // entry instead of throwing.
                result[info.CommodityID] = info;
            }
            return result;
        }

        /// <summary>The current quotes, by commodity; null when the server gives none.</summary>
        public Dictionary<string, CommData> QueryAllGNCommodityInfo(string marketID)
        {
            CommDataQueryResponseVO rep = TradeLibrary.GetCommData(User(marketID));
            // A reply with a nonzero RetCode counts as none too, so callers see null rather than
            // an empty dictionary.
            if (rep == null || rep.RetCode != 0)
            {
                return null;
            }
            Dictionary<string, CommData> result = new Dictionary<string, CommData>();
            foreach (CommData data in rep.CommDataList)
            {
                result[data.CommodityID] = data;
            }
            return result;
        }

        public List<string> GetEspecialMemberList()
        {
            return TradeLibrary.GetEspecialMember(User(string.Empty)).MemberList;
        }

        public List<string> GetAllEspecialMemberList()
        {
            // Sends "ALL" in place of a market ID, while the other two lists send an empty one.
            return TradeLibrary.GetEspecialMember(User("ALL")).MemberList;
        }

        public List<string> GetAgencyEspecialMemberList(string userID)
        {
            return TradeLibrary.GetEspecialMember(User(string.Empty)).MemberList;
        }

        /// <summary>Table "HQ": the quote board, for the chosen commodities (all when none is chosen).</summary>
        public DataSet GetCommodityHQInfo()
        {
            DataTable table = NewTable("HQ", "ColImage, CommodityName, SellPrice, BuyPrice, HightPrice, LowPrice, PriceTime, CommodityID");
            // Retyped before any row exists, because a column's type can't change once it holds
            // data.
            table.Columns["ColImage"].DataType = typeof(Image);
            Dictionary<string, CommodityInfo> commodities = Commodities;
            Dictionary<string, CommData> quotes = IsAgency ? Global.AgencyHQCommData : Global.HQCommData;
            if (commodities == null)
            {
                return InSet(table);
            }
            foreach (CommodityInfo info in commodities.Values)
            {
                // A nonempty MyCommDataHQ acts as a filter: commodities not in it are skipped,
                // whether or not they have quotes.
                if (Global.MyCommDataHQ.Count > 0 && !Global.MyCommDataHQ.Contains(info.CommodityID))
                {
                    continue;
                }
                // Prices use as many decimals as the minimum price step, so a step of 0.01 gives
                // "F2" and 3.5 prints as "3.50".
                int count = BizController.GetMinSpreadPriceCount(info);
                string format = "F" + count;
                if (quotes != null && quotes.ContainsKey(info.CommodityID))
                {
                    CommData q = quotes[info.CommodityID];
                    // ColImage is given null here, while high, low and update time come straight
                    // from the quote.
                    table.Rows.Add(null, info.CommodityName, q.SellPrice.ToString(format), q.BuyPrice.ToString(format), q.High.ToString(format), q.Low.ToString(format), q.UpdateTime.ToString(), info.CommodityID);
                }
                else
                {
                    // A commodity without a quote still gets a row, with "--" in every price and
                    // time cell.
                    table.Rows.Add(null, info.CommodityName, "--", "--", "--", "--", "--", info.CommodityID);
                }
            }
            return InSet(table);
        }

        /// <summary>Table "tCommodityInfo": the commodity's parameters as item/value pairs.</summary>
        public DataSet GetCommodityInfo(string commodityID)
        {
            DataTable table = NewTable("tCommodityInfo", "ProjectL, ProjectValL, ProjectR, ProjectValR");
            Dictionary<string, CommodityInfo> commodities = Commodities;
            // An unknown ID or a missing dictionary returns the table with no rows.
            if (commodities != null && commodities.ContainsKey(commodityID))
            {
                CommodityInfo info = commodities[commodityID];
                table.Rows.Add("商品代码", info.CommodityID, "商品名称", info.CommodityName);
                table.Rows.Add("合约单位", info.CtrtSize.ToString(), "最小变动价位", info.MinSpreadPrice.ToString());
                // Rates are fractions printed as percentages, so a margin value of 0.1 shows as
                // 10.00 with a percent sign.
                table.Rows.Add("保证金率", info.MarginValue.ToString("p2"), "手续费率", info.FeeRate.ToString("p2"));
            }
            return InSet(table);
        }

        private FirmInfoResponseVO QueryFirm()
        {
            FirmInfoResponseVO vo = TradeLibrary.GetFirmInfo(Global.UserID);
            // A reply with a nonzero RetCode is dropped, so Global ends up holding null, just as
            // when no reply came.
            if (vo != null && vo.RetCode != 0)
            {
                vo = null;
            }
            // The result, null included, replaces the matching copy in Global while that copy's
            // lock object is held.
            if (IsAgency)
            {
                lock (Global.AgencyFirmInfoDataLock) { Global.AgencyFirmInfoData = vo; }
            }
            else
            {
                lock (Global.FirmInfoDataLock) { Global.FirmInfoData = vo; }
            }
            return vo;
        }

        /// <summary>Table "tFirmInfo": one row of the account's funds (the window recalculates the live values).</summary>
        public DataSet GetFirmInfo()
        {
            DataTable table = NewTable("tFirmInfo", "FirmName, InitFund Double, CurrentRight Double, CurrentFL Double, RealFund Double, CurrentBail Double, OrderFrozenFund Double, OrderFrozenFee Double, FundRisk");
            FirmInfoResponseVO vo = QueryFirm();
            if (vo != null)
            {
                // Example: InitFund 10000, InOutFund 2000, Fee 50 and TransferPL 300 give a
                // balance of 12250; CurrentBail 3000, OrderFrozenFund 500 and UsingFund 0 then
                // leave RealFund at 8750.
                double balance = BizController.CalculateBalance(vo.InitFund, vo.InOutFund, vo.Fee, vo.YesterdayBail, vo.TransferPL);
                // CurrentRight starts equal to the balance and CurrentFL at 0, which is equity
                // with no floating P/L yet; FundRisk is stored as text in percent form.
                table.Rows.Add(vo.FirmName, balance, balance, 0, BizController.CalculateRealFund(balance, vo.CurrentBail, vo.OrderFrozenFund, vo.UsingFund),
                    vo.CurrentBail, vo.OrderFrozenFund, vo.OrderFrozenFee, vo.FundRisk.ToString("p2"));
            }
            return InSet(table);
        }

        /// <summary>Table "tFirmInfo" for F7: seven item/value pairs (left: the day's figures, right: the live ones).</summary>
        public DataSet GetAccountInfo()
        {
            DataTable table = NewTable("tFirmInfo", "ProjectL, ProjectValL, ProjectR, ProjectValR");
            FirmInfoResponseVO vo = QueryFirm();
            if (vo != null)
            {
                // The same balance as in GetFirmInfo, shown here with group separators ("n2")
                // while the other amounts use plain "f2".
                double balance = BizController.CalculateBalance(vo.InitFund, vo.InOutFund, vo.Fee, vo.YesterdayBail, vo.TransferPL);
                table.Rows.Add("账户", vo.FirmID, "名称", vo.FirmName);
                table.Rows.Add("占用保证金", vo.CurrentBail.ToString("f2"), "当前权益", balance.ToString("n2"));
                // The right-hand floating P/L, usable funds and used funds start as the text
                // "0.00".
                table.Rows.Add("平仓盈亏", vo.TransferPL.ToString("f2"), "浮动盈亏", "0.00");
                table.Rows.Add("手续费", vo.Fee.ToString("f2"), "可用资金", "0.00");
                table.Rows.Add("出入金", vo.InOutFund.ToString("f2"), "占用资金", "0.00");
                table.Rows.Add("冻结资金", vo.OrderFrozenFund.ToString("f2"), "其他冻结", vo.OtherFrozenFund.ToString("f2"));
                // The same FundRisk appears twice: as a plain four-decimal number on the left and
                // as a percentage on the right, so 0.1234 gives "0.1234" and 12.34 with a percent
                // sign.
                table.Rows.Add("风险率", vo.FundRisk.ToString("f4"), "风险率", vo.FundRisk.ToString("p2"));
            }
            return InSet(table);
        }

        /// <summary>
        /// Table "HDIDetatable": the positions; ClosePrice is filled from the quotes by the window,
        /// and the floating P/L columns follow from it.
        /// </summary>
        public DataSet QueryHoldingDetailInfo(HoldingDetailRequestVO req, SystemStatus status)
        {
            DataTable table = NewTable("HDIDetatable", "HoldingID Int64, CommodityName, BuySellText, OpenQuantity Int64, HoldingQuantity Int64, OpenPrice Double, HoldPrice Double, ClosePrice Double, "
                + "StopLoss Double, StopLossShow, StopProfit Double, StopProfitShow, HoldingFloat Double, FloatingPrice Double, TotalFloat Double, CommPrice Double, Bail Double, OrderTime, OtherID, AgentID, CommodityID, BuySell, UnitQty Double");
            HoldingDetailResponseVO rep = TradeLibrary.HoldPtByPrice(req);
            Dictionary<string, CommodityInfo> commodities = Commodities;
            foreach (HoldingDetailInfo h in rep.HoldingDetailInfoList)
            {
                // UnitQty is the commodity's contract size, or 1 when the commodity is unknown,
                // and it scales every P/L expression below.
                double unit = commodities != null && commodities.ContainsKey(h.CommodityID) ? commodities[h.CommodityID].CtrtSize : 1;
                // ClosePrice starts as HoldPrice, so the floating P/L is zero until a quote price
                // is written; BuySell keeps the side code as text for the expressions.
                table.Rows.Add(h.HoldingID, CommodityName(h.CommodityID), Global.GetEnumtoResourcesString("BUYSELL", h.BuySell), h.OpenQuantity, h.HoldingQuantity, h.OpenPrice, h.HoldPrice, h.HoldPrice,
                    h.StopLoss, Show(h.StopLoss), h.StopProfit, Show(h.StopProfit), 0, 0, 0, h.CommPrice, h.Bail, h.OrderTime, h.OtherID, h.AgentID, h.CommodityID, h.BuySell.ToString(), unit);
            }
            // The expressions are set after the rows are in, which turns these three columns into
            // computed ones that follow ClosePrice. Side '1' gains when the price rises: HoldPrice
            // 100, ClosePrice 102, HoldingQuantity 3 and UnitQty 10 give 60, and any other side
            // gives -60.
            table.Columns["FloatingPrice"].Expression = "IIF(BuySell='1', ClosePrice-HoldPrice, HoldPrice-ClosePrice)*HoldingQuantity*UnitQty";
            table.Columns["HoldingFloat"].Expression = "FloatingPrice";
            // TotalFloat measures from OpenPrice instead of HoldPrice, while HoldingFloat just
            // mirrors FloatingPrice.
            table.Columns["TotalFloat"].Expression = "IIF(BuySell='1', ClosePrice-OpenPrice, OpenPrice-ClosePrice)*HoldingQuantity*UnitQty";
            return InSet(table);
        }

        /// <summary>Table "Holding": the positions summed by commodity and side; also the holdings list of Global.</summary>
        public DataSet QueryHoldingInfo(HoldingQueryRequestVO req, SystemStatus status)
        {
            DataTable table = NewTable("Holding", "CommodityName, BuySellText, Qty Int64, OpenAveragePrice Double, HoldingAveragePrice Double, ClosePrice Double, FloatingLP Double, Bail Double, CommPrice Double, CommodityID, BuySell");
            List<HoldingInfo> list = TradeLibrary.GetHolding(req).HoldingInfoList;
            foreach (HoldingInfo h in list)
            {
                // ClosePrice and FloatingLP start at 0, and the side code goes to BuySell as text
                // next to its resource text.
                table.Rows.Add(CommodityName(h.CommodityID), Global.GetEnumtoResourcesString("BUYSELL", h.TradeType), h.Qty, h.OpenAveragePrice, h.HoldingAveragePrice, 0, 0, h.Bail, h.CommPrice, h.CommodityID, h.TradeType.ToString());
            }
            // Global keeps the library's list itself, not the table rows, and stores it without a
            // lock, unlike the firm info.
            if (IsAgency)
            {
                Global.AgencyHoldingInfoList = list;
            }
            else
            {
                Global.HoldingInfoList = list;
            }
            return InSet(table);
        }

        /// <summary>Table "Order": the orders of the day.</summary>
        public DataSet QueryOrderInfo(OrderQueryRequestVO req, SystemStatus status)
        {
            DataTable table = NewTable("Order", "OrderNo Int64, CommodityName, SellBuy, TradeQuantity Int64, OrderPrice Double, StopLoss Double, StopLossShow, StopProfit Double, StopProfitShow, FrozenMargin Double, FrozenFee Double, "
                + "Time, OrderInfoState, OrderType, SettleBasis, HoldingNo Int64, AgentID, CommodityID, OrderInfoStateVal, OrderTypeVal, BuySellVal, SettleBasisVal");
            foreach (OrderInfo o in TradeLibrary.GetOrder(req).OrderInfoList)
            {
                // Each coded field appears twice: as a resource text for display and as the raw
                // code string in a *Val or BuySell column.
                table.Rows.Add(o.OrderNo, CommodityName(o.CommodityID), Global.GetEnumtoResourcesString("BUYSELL", o.BuySell), o.TradeQuantity, o.OrderPrice, o.StopLoss, Show(o.StopLoss), o.StopProfit, Show(o.StopProfit),
                    o.FrozenMargin, o.FrozenFee, o.Time, Global.GetEnumtoResourcesString("ORDERINFOSTATE", o.OrderInfoState), Global.GetEnumtoResourcesString("TRADETYPE", o.OrderType),
                    Global.GetEnumtoResourcesString("SETTLEBASIS", o.SettleBasis), o.HoldingNo, o.AgentID, o.CommodityID, o.OrderInfoState.ToString(), o.OrderType.ToString(), o.BuySell.ToString(), o.SettleBasis.ToString());
            }
            return InSet(table);
        }

        /// <summary>Table "Trade": the trades of the day.</summary>
        public DataSet QueryTradeInfo(TradeQueryRequestVO req)
        {
            DataTable table = NewTable("Trade", "TradeNo Int64, OrderNo Int64, CommodityName, BuySell, SettleBasis, TradeQuantity Int64, OpenpRice Double, HoldPrice Double, ClosePrice Double, TransferPL Double, Fee Double, "
                + "OrderTime, TradeTime, CommodityID, BuySellVal, SettleBasisVal");
            foreach (TradeInfo t in TradeLibrary.GetTrade(req).TradeInfoList)
            {
                // Side and settle basis get the same text-plus-code pair as orders, and prices and
                // fees are kept as numbers.
                table.Rows.Add(t.TradeNo, t.OrderNo, CommodityName(t.CommodityID), Global.GetEnumtoResourcesString("BUYSELL", t.BuySell), Global.GetEnumtoResourcesString("SETTLEBASIS", t.SettleBasis),
                    t.TradeQuantity, t.OpenPrice, t.HoldPrice, t.ClosePrice, t.TransferPL, t.Fee, t.OrderTime, t.TradeTime, t.CommodityID, t.BuySell.ToString(), t.SettleBasis.ToString());
            }
            return InSet(table);
        }

        /// <summary>Table "tCustomerOrder": the customers' orders by commodity; the floating columns are filled from the quotes by the window.</summary>
        public DataSet QueryCustomerOrderInfo(CustomerOrderQueryRequestVO req)
        {
            DataTable table = NewTable("tCustomerOrder", "Commodity, BuyQuantity Double, BuyHoldingAmount Double, BuyAveragePrice Double, BuyFloat Double, SellQuantity Double, SellHoldingAmount Double, SellAveragePrice Double, SellFloat Double, JingTouCun Double, Float Double, CommodityID");
            foreach (CustomerOrderInfo c in TradeLibrary.GetCustomerOrder(req).CustomerOrderInfoList)
            {
                // JingTouCun is the net quantity, BuyQuantity - SellQuantity, so 5 bought and 8
                // sold give -3; the three floating columns start at 0.
                table.Rows.Add(CommodityName(c.CommodityID), c.BuyQuantity, c.BuyHoldingAmount, c.BuyAveragePrice, 0, c.SellQuantity, c.SellHoldingAmount, c.SellAveragePrice, 0, c.BuyQuantity - c.SellQuantity, 0, c.CommodityID);
            }
            return InSet(table);
        }

        /// <summary>Table "tFirmHoldSumQuery": the member's net positions and floating P/L by commodity.</summary>
        public DataSet GetFirmHoldSumQuery(string userID)
        {
            DataTable table = NewTable("tFirmHoldSumQuery", "CommodityName, MaxHolding Double, CustomerJingTouCun Double, DuiChongJingTouCun Double, MemberJingTouCun Double, CustomerTradeFloating Double, DuiChongFloating Double, HoldingNetFloating Double, CommodityID");
            // The request goes out for Global.UserID with an empty market ID, as built by User.
            foreach (FirmHoldSumInfo f in TradeLibrary.GetFirmHoldSum(User(string.Empty)).FirmHoldSumInfoList)
            {
                table.Rows.Add(CommodityName(f.CommodityID), f.MaxHolding, f.CustomerJingTouCun, f.DuiChongJingTouCun, f.MemberJingTouCun, f.CustomerTradeFloating, f.DuiChongFloating, f.HoldingNetFloating, f.CommodityID);
            }
            return InSet(table);
        }
    }
}
