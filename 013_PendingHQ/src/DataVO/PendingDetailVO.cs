namespace PendingHQ.DataVO
{
    /// <summary>
    /// A row of the pending-order page (JSON of the reply's DataApage): order number, price,
    /// quantity, remaining quantity, the poster and the time. A row with ON 0 carries only a new SQ.
    /// </summary>
    public class PendingDetailVO
    {
        public long ON;
        public string OP;
        public long OQ;
        public double SQ;
        public string BI;
        public string BN;
        public string OT;
    }
}
