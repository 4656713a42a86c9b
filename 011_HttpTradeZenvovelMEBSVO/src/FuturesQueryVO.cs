/*
 * Defines the reply shapes of the forward-trading list queries: a generic list reply whose RESULT
 * holds the return code and whose RESULTLIST holds the records, and one record class each for
 * commodities, deliveries, neutral-warehouse declarations and warehouse receipts. Each record
 * keeps the reply's text in short upper-case fields and exposes it through read-only properties,
 * converting numeric fields with Tools as they are read. TradeLibrary copies these properties into
 * the interface's DataVO objects.
 */
using System.Collections.Generic;
using ToolsLibrary.util;
using HttpTrade.Zenvovel.MEBS.Lib;

namespace HttpTrade.Zenvovel.MEBS.VO
{
    /// <summary>
    /// 查询返回报文: RESULT with the return code, RESULTLIST with one REC a record.
    /// </summary>
    public class ListRepVO<T> : RepVO
    {
        private RepResult RESULT;
        /// <summary>
        /// Starts as an empty list, so a reply whose records leave it untouched gives zero rows
        /// rather than null.
        /// </summary>
        private List<T> RESULTLIST = new List<T>();

        public RepResult Result { get { return RESULT; } }
        public List<T> ResultList { get { return RESULTLIST; } }
    }

    /// <summary>
    /// 商品记录
    /// </summary>
    public class CommodityRec
    {
        private string CO_I, CO_N;

        public string CommodityID { get { return CO_I; } }
        public string CommodityName { get { return CO_N; } }
    }

    /// <summary>
    /// 交收信息记录
    /// </summary>
    public class DeliveryRec
    {
        private string CO_I, PA_I, BS, PR, NU, PG, ST, FR, DS, FD;

        public string CommodityID { get { return CO_I; } }
        public string PairID { get { return PA_I; } }
        /// <summary>
        /// Converted on every read; the codes follow Global.BuySellStrArr, where 1 is buy and 2 is
        /// sell.
        /// </summary>
        public short BuySell { get { return Tools.StrToShort(BS); } }
        public double Price { get { return Tools.StrToDouble(PR); } }
        public int Number { get { return Tools.StrToInt(NU); } }
        public double PaymentGoods { get { return Tools.StrToDouble(PG); } }
        public string State { get { return ST; } }
        public string FinancialResults { get { return FR; } }
        public string DeliveryState { get { return DS; } }
        public string FoundDate { get { return FD; } }
    }

    /// <summary>
    /// 中立仓申报记录
    /// </summary>
    public class ReportRec
    {
        private string CO_I, DE_I, BS, PR, NU, ST, RT;

        public string CommodityID { get { return CO_I; } }
        public string DeclareID { get { return DE_I; } }
        public short BuySell { get { return Tools.StrToShort(BS); } }
        public double Price { get { return Tools.StrToDouble(PR); } }
        public int Number { get { return Tools.StrToInt(NU); } }
        public string State { get { return ST; } }
        public string ReportTime { get { return RT; } }
    }

    /// <summary>
    /// 仓单记录
    /// </summary>
    public class WarehouseRec
    {
        private string WA_I, CO_N, WA_NU, WA_N, WA_A, NU, ST, FD;

        public string WarehouseID { get { return WA_I; } }
        public string CommName { get { return CO_N; } }
        public string WarehouseNumber { get { return WA_NU; } }
        public string WarehouseName { get { return WA_N; } }
        public string WarehouseAdress { get { return WA_A; } }
        /// <summary>
        /// Unlike the delivery and declaration records, the receipt quantity is read as a double,
        /// not an int.
        /// </summary>
        public double Number { get { return Tools.StrToDouble(NU); } }
        public string State { get { return ST; } }
        public string FoundDate { get { return FD; } }
    }
}
