namespace TradeInterface.Zenvovel.OTC.DataVO
{
    public partial class FirmInfoResponseVO
    {
        /// <summary>A copy the caller can read while the shared record is replaced.</summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
