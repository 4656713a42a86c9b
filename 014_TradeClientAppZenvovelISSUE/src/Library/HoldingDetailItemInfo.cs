/*
 * Builds the column table for holding detail rows: each of the seven names in m_strItems gets a
 * caption from resource key "TradeStr_" plus the name and width argument 100, added in the same
 * order as the layout string lists them.
 */
using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// Column table for the holding details: every column it can show, keyed by name, and which of them to
    /// show in what order.
    /// </summary>
    public class HoldingDetailItemInfo
    {
        /// <summary>
        /// Ends with ';', so splitting on ';' leaves an empty last name, which has no entry in
        /// m_htItemInfo and must be skipped.
        /// </summary>
        public string m_strItems = "CommodityID;CommodityName;Cur_Open;GoodsQty;Price;Margin;Time;";
        public Hashtable m_htItemInfo = new Hashtable();

        public HoldingDetailItemInfo()
        {
            m_htItemInfo.Add("CommodityID", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityID"), 100, "", 1));
            m_htItemInfo.Add("CommodityName", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityName"), 100, "", 1));
            m_htItemInfo.Add("Cur_Open", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Cur_Open"), 100, "", 1));
            m_htItemInfo.Add("GoodsQty", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_GoodsQty"), 100, "", 1));
            // Price and Margin take GlobalPend.formatMoney as it stands when the table is built;
            // the other five columns pass an empty format string.
            m_htItemInfo.Add("Price", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Price"), 100, GlobalPend.formatMoney, 1));
            m_htItemInfo.Add("Margin", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Margin"), 100, GlobalPend.formatMoney, 1));
            m_htItemInfo.Add("Time", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Time"), 100, "", 1));
        }
    }
}
