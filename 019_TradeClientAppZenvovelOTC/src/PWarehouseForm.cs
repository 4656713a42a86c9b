/*
 * Builds the close-position dialog in code with the same OrderLayout as NewOrdersform, and sends a
 * closing OrderRequestVO through the main form's trade library. Before showing it, the caller
 * fills CloseCommodityInfoList keyed by commodity ID and sets CloseTradeType, CurrentCommodityId
 * and CurrentBuySell, plus IsCloseSpecificOrder, MaxCloseQty and OtherID where needed. Load builds
 * the list from those entries, locks the commodity and side for a specific position, and enables
 * the price and stop fields only for Consignment. ShowMaxQty keeps the closable amount and the
 * default quantity in step with the selection. OK validates against MaxQty, asks for confirmation,
 * sends the order and closes only on success.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MELNOTOR.Log;
using TradeClientApp.Zenvovel.OTC.Library;
using TradeInterface.Zenvovel.OTC.DataVO;

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// The close-position dialog: the commodities that can be closed (with their closable
    /// quantities), the close kind and the closing side preset by the caller; for a specific
    /// position (IsCloseSpecificOrder) the one entry holds its HoldingID, and for Consignment a
    /// limit price and the position's stop-loss/take-profit (ZS/ZY) can be set. OK checks the
    /// quantity against the closable one, asks 订单信息 first where 下单前确认 is set
    /// (SubmitConfirm), sends the closing order and closes on success.
    /// IsCloseButtonOKOrCancel (OK or Cancel closed it) tells the caller to refresh its views.
    /// </summary>
    public partial class PWarehouseForm : Form
    {
        private TMainForm mainForm;
        /// <summary>
        /// Only commodities keyed here are offered. The key is looked up again in MaxQty and on OK,
        /// while the request takes the entry's own CommodityID.
        /// </summary>
        public Dictionary<string, CloseCommodityInfo> CloseCommodityInfoList = new Dictionary<string, CloseCommodityInfo>();
        public TradeType CloseTradeType = TradeType.Close;
        public string CurrentCommodityId = string.Empty;
        public string CurrentBuySell = string.Empty;
        public bool IsCloseSpecificOrder;
        public bool IsCloseFromTotalHolding;
        /// <summary>
        /// When above 0, it replaces the per-side closable quantities for every commodity and side.
        /// </summary>
        public int MaxCloseQty;
        /// <summary>
        /// Passed unchanged into the request's OtherID.
        /// </summary>
        public string OtherID = string.Empty;
        public bool IsCloseButtonOKOrCancel;
        private ComboBox cbCommodity = new ComboBox();
        private RadioButton rbBuy = new RadioButton(), rbSell = new RadioButton();
        private Label lbMaxQty = new Label();
        private TextBox tbQuantity = new TextBox(), tbPrice = new TextBox(), tbStopLoss = new TextBox(), tbStopProfit = new TextBox();
        private Label lbMessage = new Label();
        private Button btnOK = new Button(), btnCancel = new Button();

        public PWarehouseForm(TMainForm mainForm)
        {
            this.mainForm = mainForm;
            Text = "平仓";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 280);
            OrderLayout.Row(this, 0, "商品", cbCommodity);
            OrderLayout.Row(this, 1, "方向", OrderLayout.Pair(rbBuy, "买", rbSell, "卖"));
            OrderLayout.Row(this, 2, "可平数量", lbMaxQty);
            OrderLayout.Row(this, 3, "数量", tbQuantity);
            OrderLayout.Row(this, 4, "限价", tbPrice);
            OrderLayout.Row(this, 5, "止损", tbStopLoss);
            OrderLayout.Row(this, 6, "止盈", tbStopProfit);
            OrderLayout.Buttons(this, lbMessage, btnOK, btnCancel);
            cbCommodity.DropDownStyle = ComboBoxStyle.DropDownList;
            Load += PWarehouseForm_Load;
            cbCommodity.SelectedIndexChanged += delegate { ShowMaxQty(); };
            // Checking Sell unchecks Buy, so this handler also follows side changes made through
            // rbSell.
            rbBuy.CheckedChanged += delegate { ShowMaxQty(); };
            btnOK.Click += btnOK_Click;
            btnCancel.Click += delegate { IsCloseButtonOKOrCancel = true; Close(); };
        }

        private void PWarehouseForm_Load(object sender, EventArgs e)
        {
            Dictionary<string, CommodityInfo> commodities = mainForm.dataProcess.IsAgency ? Global.AgencyCommodityData : Global.CommodityData;
            foreach (string commodityID in CloseCommodityInfoList.Keys)
            {
                // The display name comes from the agency or normal commodity data. A commodity
                // missing there is shown by its ID.
                cbCommodity.Items.Add(new CBListItem(commodityID, commodities != null && commodities.ContainsKey(commodityID) ? commodities[commodityID].CommodityName : commodityID));
                // Same rule as NewOrdersform: the first entry is selected, then replaced by the
                // one matching CurrentCommodityId.
                if (commodityID == CurrentCommodityId || cbCommodity.Items.Count == 1)
                {
                    cbCommodity.SelectedIndex = cbCommodity.Items.Count - 1;
                }
            }
            rbSell.Checked = CurrentBuySell == ((int)BuySell.Sell).ToString();
            rbBuy.Checked = !rbSell.Checked;
            // A specific position fixes both the commodity and the side, so neither can be changed
            // here.
            cbCommodity.Enabled = rbBuy.Enabled = rbSell.Enabled = !IsCloseSpecificOrder;
            // Only Consignment enables the limit price and stop fields. For other kinds these
            // boxes are never filled, so the stops parse to 0.
            tbPrice.Enabled = tbStopLoss.Enabled = tbStopProfit.Enabled = CloseTradeType == TradeType.Consignment;
            if (cbCommodity.SelectedItem != null && CloseTradeType == TradeType.Consignment)
            {
                // ZS and ZY are filled once, from the commodity selected at load.
                CloseCommodityInfo info = CloseCommodityInfoList[((CBListItem)cbCommodity.SelectedItem).Key];
                tbStopLoss.Text = info.ZS.ToString();
                tbStopProfit.Text = info.ZY.ToString();
            }
            ShowMaxQty();
        }

        /// <summary>What can be closed on the chosen side: MaxCloseQty when the caller gives it, else the commodity's quantity for the side.</summary>
        private long MaxQty()
        {
            if (cbCommodity.SelectedItem == null)
            {
                return 0;
            }
            CloseCommodityInfo info = CloseCommodityInfoList[((CBListItem)cbCommodity.SelectedItem).Key];
            // With MaxCloseQty 0, CloseMaxBuyQty 5 and CloseMaxSellQty 3, choosing Buy gives 5 and
            // Sell gives 3. With MaxCloseQty 2, both sides give 2.
            return MaxCloseQty > 0 ? MaxCloseQty : rbBuy.Checked ? info.CloseMaxBuyQty : info.CloseMaxSellQty;
        }

        private void ShowMaxQty()
        {
            lbMaxQty.Text = MaxQty().ToString();
            // Each change of commodity or side resets the quantity box to the full closable
            // amount, or clears it when that amount is 0.
            tbQuantity.Text = MaxQty() > 0 ? MaxQty().ToString() : string.Empty;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                long quantity;
                double price, stopLoss, stopProfit;
                if (tbQuantity.Text.Trim().Length == 0)
                {
                    lbMessage.Text = "请输入数量！";
                    return;
                }
                if (!long.TryParse(tbQuantity.Text.Trim(), out quantity) || quantity <= 0)
                {
                    lbMessage.Text = "数量必须为大于0的整数！";
                    return;
                }
                // When MaxQty is 0, every positive quantity fails here, so no order can be sent.
                if (quantity > MaxQty())
                {
                    lbMessage.Text = "平仓数量不能超过可平数量！";
                    return;
                }
                // A limit price that does not parse becomes 0.
                double.TryParse(tbPrice.Text.Trim(), out price);
                double.TryParse(tbStopLoss.Text.Trim(), out stopLoss);
                double.TryParse(tbStopProfit.Text.Trim(), out stopProfit);
                CloseCommodityInfo info = CloseCommodityInfoList[((CBListItem)cbCommodity.SelectedItem).Key];
                OrderRequestVO req = new OrderRequestVO();
                req.UserID = Global.UserID;
                req.CommodityID = info.CommodityID;
                req.BuySell = (short)(rbBuy.Checked ? BuySell.Buy : BuySell.Sell);
                // CloseOrder marks the order as closing, and its kind is CloseTradeType exactly as
                // the caller set it.
                req.SettleBasis = (short)SettleBasis.CloseOrder;
                req.TradeType = (short)CloseTradeType;
                req.Quantity = quantity;
                // Only an enabled box, that is Consignment, carries the limit price; every other
                // kind sends price 0.
                req.Price = tbPrice.Enabled ? price : 0;
                req.StopLoss = stopLoss;
                req.StopProfit = stopProfit;
                // HoldingID names one position only for a specific close and is 0 otherwise.
                req.HoldingID = IsCloseSpecificOrder ? info.HoldingID : 0;
                req.OtherID = OtherID;
                // The confirmation text adds " 限价" and the price only when the limit price box is
                // enabled. A false result leaves the dialog open.
                if (!mainForm.SubmitConfirm(string.Format("{0} 平仓{1}{2}手{3}\n确定下单吗？", cbCommodity.Text, rbBuy.Checked ? "买" : "卖", quantity, tbPrice.Enabled ? " 限价" + price : string.Empty)))
                {
                    return;
                }
                OrderResponseVO rep = mainForm.dataProcess.TradeLibrary.Order(req);
                // A refusal shows RetMessage and keeps the dialog open.
                if (rep.RetCode != 0)
                {
                    lbMessage.Text = rep.RetMessage;
                    return;
                }
                IsCloseButtonOKOrCancel = true;
                Close();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and shown in the dialog, which stays open.
                Logger.wirte(ex);
                lbMessage.Text = ex.Message;
            }
        }
    }
}
