using System.Collections.Generic;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.OTC.Library;
using TradeInterface.Zenvovel.OTC.DataVO;

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// The close-position dialog: the commodities that can be closed (with their closable
    /// quantities), the close kind and side preset by the caller; for a specific position the
    /// caller also gives its quantity and counterparty. IsCloseButtonOKOrCancel tells the caller
    /// to refresh its views.
    /// </summary>
    public partial class PWarehouseForm : Form
    {
        private TMainForm mainForm;
        public Dictionary<string, CloseCommodityInfo> CloseCommodityInfoList = new Dictionary<string, CloseCommodityInfo>();
        public TradeType CloseTradeType = TradeType.Close;
        public string CurrentCommodityId = string.Empty;
        public string CurrentBuySell = string.Empty;
        public bool IsCloseSpecificOrder;
        public bool IsCloseFromTotalHolding;
        public int MaxCloseQty;
        public string OtherID = string.Empty;
        public bool IsCloseButtonOKOrCancel;

        public PWarehouseForm(TMainForm mainForm)
        {
            this.mainForm = mainForm;
            Text = "平仓";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
