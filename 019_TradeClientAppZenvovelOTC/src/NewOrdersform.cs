/*
 * Builds the open-position dialog in code, lays it out with OrderLayout, and turns the entered
 * fields into an OrderRequestVO sent through the main form's trade library. The caller sets
 * CurrentCommodityId, CurrentBuySell and OpenTradeType before showing it. Load fills the commodity
 * list from the agency or normal commodity data and presets the side and kind, and ShowPrice keeps
 * the price box in step with the selected commodity and side. Validation errors and server
 * refusals go to the red message line and keep the dialog open. Only Cancel or a successful order
 * sets IsCloseButtonOKOrCancel.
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
    /// The open-position dialog: commodity, side (BuySell value as text) and kind (market MATCH or
    /// fixed price NO_MATCH) preset by the caller. OK checks the quantity (and the fixed price),
    /// asks 订单信息 first where 下单前确认 is set (SubmitConfirm), sends the order and closes on
    /// success; a refusal is shown in the dialog.
    /// IsCloseButtonOKOrCancel (OK or Cancel closed it) tells the caller to refresh its views.
    /// </summary>
    public partial class NewOrdersform : Form
    {
        private TMainForm mainForm;
        public string CurrentCommodityId = string.Empty;
        public string CurrentBuySell = string.Empty;
        /// <summary>
        /// Market is the default; NO_MATCH from the caller preselects the fixed-price option
        /// instead.
        /// </summary>
        public TradeType OpenTradeType = TradeType.MATCH;
        /// <summary>
        /// Stays false when the window is closed from its title bar.
        /// </summary>
        public bool IsCloseButtonOKOrCancel;
        private ComboBox cbCommodity = new ComboBox();
        private RadioButton rbBuy = new RadioButton(), rbSell = new RadioButton(), rbMarket = new RadioButton(), rbFixed = new RadioButton();
        private TextBox tbQuantity = new TextBox(), tbPrice = new TextBox(), tbStopLoss = new TextBox(), tbStopProfit = new TextBox();
        private Label lbMessage = new Label();
        private Button btnOK = new Button(), btnCancel = new Button();

        public NewOrdersform(TMainForm mainForm)
        {
            this.mainForm = mainForm;
            Text = "新开仓";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            // Must be set before the rows and buttons are laid out, because OrderLayout.Buttons
            // places the message line and buttons from ClientSize.
            ClientSize = new Size(300, 280);
            OrderLayout.Row(this, 0, "商品", cbCommodity);
            // Pair puts each two radio buttons in their own panel. Buy/sell and market/fixed
            // therefore form two separate groups, and checking one option unchecks only its
            // partner.
            OrderLayout.Row(this, 1, "方向", OrderLayout.Pair(rbBuy, "买", rbSell, "卖"));
            OrderLayout.Row(this, 2, "方式", OrderLayout.Pair(rbMarket, "市价", rbFixed, "指定价"));
            OrderLayout.Row(this, 3, "数量", tbQuantity);
            OrderLayout.Row(this, 4, "价格", tbPrice);
            OrderLayout.Row(this, 5, "止损", tbStopLoss);
            OrderLayout.Row(this, 6, "止盈", tbStopProfit);
            OrderLayout.Buttons(this, lbMessage, btnOK, btnCancel);
            cbCommodity.DropDownStyle = ComboBoxStyle.DropDownList;
            Load += NewOrdersform_Load;
            cbCommodity.SelectedIndexChanged += delegate { ShowPrice(); };
            // Checking Sell unchecks Buy, so this handler also catches side changes made through
            // rbSell. rbFixed covers rbMarket the same way.
            rbBuy.CheckedChanged += delegate { ShowPrice(); };
            rbFixed.CheckedChanged += delegate { ShowPrice(); };
            btnOK.Click += btnOK_Click;
            btnCancel.Click += delegate { IsCloseButtonOKOrCancel = true; Close(); };
        }

        private void NewOrdersform_Load(object sender, EventArgs e)
        {
            // IsAgency chooses which commodity set is listed, and ShowPrice and the order use the
            // matching quote set.
            foreach (KeyValuePair<string, CommodityInfo> kp in mainForm.dataProcess.IsAgency ? Global.AgencyCommodityData : Global.CommodityData)
            {
                cbCommodity.Items.Add(new CBListItem(kp.Key, kp.Value.CommodityName));
                // The first entry is selected at once and is then replaced by the entry matching
                // CurrentCommodityId. For keys A, B, C with CurrentCommodityId B, the index goes 0
                // then 1. With no match, the first entry stays selected.
                if (kp.Key == CurrentCommodityId || cbCommodity.Items.Count == 1)
                {
                    cbCommodity.SelectedIndex = cbCommodity.Items.Count - 1;
                }
            }
            // CurrentBuySell is compared with the numeric text of BuySell.Sell, so any other
            // value, including empty, presets Buy.
            rbSell.Checked = CurrentBuySell == ((int)BuySell.Sell).ToString();
            rbBuy.Checked = !rbSell.Checked;
            rbFixed.Checked = OpenTradeType == TradeType.NO_MATCH;
            rbMarket.Checked = !rbFixed.Checked;
            // Called explicitly because CheckedChanged fires only on a real change, and the
            // presets above may leave a button in the state it already had.
            ShowPrice();
        }

        /// <summary>The price of the side (the ask for a buy, the bid for a sell); editable only at a fixed price.</summary>
        private void ShowPrice()
        {
            tbPrice.Enabled = rbFixed.Checked;
            CBListItem item = (CBListItem)cbCommodity.SelectedItem;
            Dictionary<string, CommData> quotes = mainForm.dataProcess.IsAgency ? Global.AgencyHQCommData : Global.HQCommData;
            // When there is no quote for the commodity, the price box keeps whatever text it
            // already held.
            if (item != null && quotes != null && quotes.ContainsKey(item.Key))
            {
                tbPrice.Text = (rbBuy.Checked ? quotes[item.Key].BuyPrice : quotes[item.Key].SellPrice).ToString();
            }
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
                // The price is checked for market orders too, where the disabled box holds the
                // quote that ShowPrice wrote. With no quote for the commodity, a market order
                // therefore stops here.
                if (!double.TryParse(tbPrice.Text.Trim(), out price) || price <= 0)
                {
                    lbMessage.Text = "请输入正确的价格！";
                    return;
                }
                // A failed parse leaves stopLoss or stopProfit at 0, so empty boxes send 0.
                double.TryParse(tbStopLoss.Text.Trim(), out stopLoss);
                double.TryParse(tbStopProfit.Text.Trim(), out stopProfit);
                OrderRequestVO req = new OrderRequestVO();
                req.UserID = Global.UserID;
                req.CommodityID = ((CBListItem)cbCommodity.SelectedItem).Key;
                req.BuySell = (short)(rbBuy.Checked ? BuySell.Buy : BuySell.Sell);
                // OpenOrder marks this as an opening order; PWarehouseForm sends CloseOrder
                // instead.
                req.SettleBasis = (short)SettleBasis.OpenOrder;
                req.TradeType = (short)(rbMarket.Checked ? TradeType.MATCH : TradeType.NO_MATCH);
                req.Quantity = quantity;
                req.Price = price;
                req.StopLoss = stopLoss;
                req.StopProfit = stopProfit;
                // SubmitConfirm receives a summary such as "<commodity> 开仓买2手 价格3.5". A false
                // result returns without a message and leaves the dialog open.
                if (!mainForm.SubmitConfirm(string.Format("{0} 开仓{1}{2}手 价格{3}\n确定下单吗？", cbCommodity.Text, rbBuy.Checked ? "买" : "卖", quantity, price)))
                {
                    return;
                }
                OrderResponseVO rep = mainForm.dataProcess.TradeLibrary.Order(req);
                // A nonzero RetCode is a refusal: its message is shown and the dialog stays open
                // for another try.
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
                // Any exception, including one from the order call, is logged and shown in the
                // dialog instead of closing it.
                Logger.wirte(ex);
                lbMessage.Text = ex.Message;
            }
        }
    }

    /// <summary>The plain layout of the order dialogs: a caption and a field a row, a message line and OK/Cancel.</summary>
    internal static class OrderLayout
    {
        /// <summary>
        /// Rows are 28 pixels apart. Row 0 puts the caption at y 15 and the field at y 12, and row
        /// 6 puts them at 183 and 180, above the message line of a 280-high client area.
        /// </summary>
        public static void Row(Form form, int row, string caption, Control field)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(12, 15 + row * 28, 70, 20);
            field.SetBounds(90, 12 + row * 28, 190, 22);
            form.Controls.Add(label);
            form.Controls.Add(field);
        }

        /// <summary>
        /// Within the 190-wide field, the first button takes x 0 to 80 and the second starts at x
        /// 90.
        /// </summary>
        public static Panel Pair(ButtonBase first, string firstText, ButtonBase second, string secondText)
        {
            Panel panel = new Panel();
            first.Text = firstText;
            first.SetBounds(0, 0, 80, 22);
            second.Text = secondText;
            second.SetBounds(90, 0, 90, 22);
            panel.Controls.Add(first);
            panel.Controls.Add(second);
            return panel;
        }

        public static void Buttons(Form form, Label message, Button ok, Button cancel)
        {
            message.ForeColor = Color.Red;
            // In a 300 by 280 client area, the message line sits at y 220 and the buttons at y
            // 245, with OK at x 128 and Cancel at x 213.
            message.SetBounds(12, form.ClientSize.Height - 60, form.ClientSize.Width - 24, 20);
            ok.Text = "确定";
            ok.SetBounds(form.ClientSize.Width - 172, form.ClientSize.Height - 35, 75, 25);
            cancel.Text = "取消";
            cancel.SetBounds(form.ClientSize.Width - 87, form.ClientSize.Height - 35, 75, 25);
            form.Controls.Add(message);
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            // Enter triggers OK. No CancelButton is set, so the caller's Cancel handler runs only
            // on a click.
            form.AcceptButton = ok;
        }
    }
}
