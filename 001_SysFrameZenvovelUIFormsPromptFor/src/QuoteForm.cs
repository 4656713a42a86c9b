using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PluginInterface;
using SysFrame.Zenvovel.Common.Library.Global;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace SysFrame
{
    /// <summary>
    /// Stand-in for the quote plug-in's window, which is not part of this program; the pending-order
    /// market (013 PendingHQ.MainForm) shows it on its all-commodities tab. It does that window's part
    /// and no more: it lists the pending-order market's commodities as the server gives them (market,
    /// code, name, best buy and sell price); choosing one (double-click or Enter) opens its page in the
    /// pending-order market and tells the plug-ins (HQSelCommodity); an order taken in the pending-order
    /// market goes on to the plug-ins as ISSUE_HQSelCommodity.
    /// </summary>
    public class QuoteForm : Form
    {
        private PluginHost host;
        private PendingHQ.MainForm pendForm;
        public ListView List = new ListView();

        public QuoteForm(PluginHost host)
        {
            this.host = host;
            List.View = View.Details;
            List.FullRowSelect = true;
            List.MultiSelect = false;
            List.Dock = DockStyle.Fill;
            foreach (string column in new string[] { "市场", "代码", "名称", "买价", "卖价" })
            {
                List.Columns.Add(column, 100);
            }
            List.ItemActivate += delegate { Choose(List.SelectedItems[0]); };
            Controls.Add(List);
            Load += QuoteForm_Load;
            VisibleChanged += delegate
            {
                if (Visible && pendForm != null)
                {
                    ListCommodities();
                }
            };
        }

        /// <summary>
        /// Shown on the pending-order market's tab (008 GetPendForm has set its trade library): joins
        /// that window. VisibleChanged, which follows Load, lists the commodities.
        /// </summary>
        private void QuoteForm_Load(object sender, EventArgs e)
        {
            pendForm = (PendingHQ.MainForm)Parent.FindForm();
            pendForm.PendingSuccessEvent += PendForm_PendingSuccessEvent;
        }

        /// <summary>
        /// Lists the commodities with the current prices of their listed orders; done each time the
        /// list is shown.
        /// </summary>
        private void ListCommodities()
        {
            List.Items.Clear();
            Dictionary<string, string> markets = new Dictionary<string, string>();
            CommodityQueryRequestVO request = new CommodityQueryRequestVO();
            request.UserID = host.SysLogonInfo.TraderID;
            foreach (CommodityInfo commodity in PendingHQ.Config.TradeLibrary.CommodityQuery(request).CommodityInfoList)
            {
                markets[commodity.CommodityID] = commodity.MarketID;
            }
            foreach (SellCommodityQueryCollection quote in PendingHQ.Config.TradeLibrary.SellCommodityQuery().SellCommodityQueryResultList)
            {
                List.Items.Add(new ListViewItem(new string[] { markets[quote.CommodityID], quote.CommodityID, quote.CommodityName,
                    quote.BuyHighPrice.ToString(), quote.LowPrice.ToString() }));
            }
        }

        /// <summary>Opens the commodity's page ("market_code") and tells the plug-ins of the choice.</summary>
        private void Choose(ListViewItem item)
        {
            pendForm.SetCommodityDetailInfo(item.Text + "_" + item.SubItems[1].Text);
            Send("HQSelCommodity", PluginInfoType.Data, "<COMMODITYID>" + item.SubItems[1].Text + "</COMMODITYID><BUYPRICE>"
                + item.SubItems[3].Text + "</BUYPRICE><SELLPRICE>" + item.SubItems[4].Text + "</SELLPRICE>");
        }

        private void PendForm_PendingSuccessEvent(object sender, PendingHQ.DataVO.InterFace.CommodityInfoEventArgs e)
        {
            Send("ISSUE_HQSelCommodity", PluginInfoType.Xml, "<OREDERNO>" + e.PendingInfo.OrderNo + "</OREDERNO>");
        }

        private void Send(string name, PluginInfoType type, string content)
        {
            PluginCommunicateInfo info = new PluginCommunicateInfo();
            info.InfoName = name;
            info.InfoType = type;
            info.InfoContent = "<ZENVOVEL>" + content + "</ZENVOVEL>";
            host.Feedback(info, null);
        }
    }
}
