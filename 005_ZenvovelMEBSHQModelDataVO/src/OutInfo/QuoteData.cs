namespace Zenvovel.MEBS.HQModel.OutInfo
{
    /// <summary>
    /// One bill (tick) record of the quote server's reply.
    /// </summary>
    public class BillDataVO
    {
        public int date;
        public int time;
        public long number;
        public int reserveCount;
        public float buyPrice;
        public float curPrice;
        public float sellPrice;
        public long totalAmount;
        public double totalMoney;
        public int openAmount;
        public int closeAmount;
        public float balancePrice;
        public string tradeCue;
        public bool isKLineCalc;
    }

    /// <summary>
    /// One K-line record of the quote server's reply.
    /// </summary>
    public class KLineData
    {
        public long date;
        public float highPrice;
        public float lowPrice;
        public float openPrice;
        public float closePrice;
        public long totalAmount;
        public double totalMoney;
        public float balancePrice;
        public long reserveCount;
    }
}
