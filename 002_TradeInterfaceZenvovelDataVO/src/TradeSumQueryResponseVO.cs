/*
 * Response built on RecResponseVO that carries a list of TradeSumInfo rows; the list starts empty,
 * not null.
 */
using System.Collections.Generic;
namespace TradeInterface.Zenvovel.DataVO
{
    public class TradeSumQueryResponseVO : RecResponseVO
    {
        public List<TradeSumInfo> TradeSumInfoList = new List<TradeSumInfo>();
        public TradeSumQueryResponseVO()
        {
        }
    }

    /// <summary>
    /// Per-commodity totals with buy and sell Qty, Comm and Avg fields kept in matching pairs, all
    /// zero by default.
    /// </summary>
    public class TradeSumInfo
    {
        public string CommodityID = string.Empty;
        public long BuyQty = 0L;
        public double BuyComm = 0.0;
        public double BuyAvg = 0.0;
        public long SellQty = 0L;
        public double SellComm = 0.0;
        public double SellAvg = 0.0;
    }
}
