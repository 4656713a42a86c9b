using System.Collections.Generic;
using System.Text;

namespace TradeServer
{
    /// <summary>
    /// What the pending-order market window (013 PendingHQ) needs beyond Protocols.Issue.cs, whose
    /// protocols it uses (sell-commodity, pending-order page, commodity, order with PN, funds,
    /// holdings, batch detail, pay password): the commodity details page (PendingConfig.xml's
    /// CommodityInfoAddress; the page lists every ISSUE commodity's trading terms).
    /// </summary>
    public partial class Protocols
    {
        [Page("/issue/commodity.html")]
        public string IssueCommodityPage()
        {
            StringBuilder rows = new StringBuilder("<table border=\"1\"><tr><th>代码</th><th>名称</th><th>最小交易量</th><th>最小变动价位</th><th>价格区间</th></tr>");
            foreach (Dictionary<string, string> c in IssueCommodities())
            {
                rows.Append("<tr><td>" + c["id"] + "</td><td>" + c["name"] + "</td><td>" + State.Value(c, "minQty") + "</td><td>"
                    + State.Value(c, "spread") + "</td><td>" + State.Value(c, "spreadDown") + " - " + State.Value(c, "spreadUp") + "</td></tr>");
            }
            return Html("商品详情", rows.Append("</table>").ToString());
        }
    }
}
