using System.Windows.Forms;
using TradeInterface.Zenvovel.OTC.DataVO;

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// The open-position dialog: commodity, side (BuySell value as text) and kind (market MATCH or
    /// fixed price NO_MATCH) preset by the caller. IsCloseButtonOKOrCancel tells the caller to
    /// refresh its views.
    /// </summary>
    public partial class NewOrdersform : Form
    {
        private TMainForm mainForm;
        public string CurrentCommodityId = string.Empty;
        public string CurrentBuySell = string.Empty;
        public TradeType OpenTradeType = TradeType.MATCH;
        public bool IsCloseButtonOKOrCancel;

        public NewOrdersform(TMainForm mainForm)
        {
            this.mainForm = mainForm;
            Text = "新开仓";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
