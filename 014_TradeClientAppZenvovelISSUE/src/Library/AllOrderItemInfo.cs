using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// Column table for the order lists (today's orders, the revoke page and the order tab): every column it can show, keyed by name, and which of them to
    /// show in what order.
    /// </summary>
    public class AllOrderItemInfo
    {
        public string m_strItems = "OrderNo;Time;CommodityID;CommodityName;B_S;Price;Qty;Balance;Status;";
        public Hashtable m_htItemInfo = new Hashtable();
        public Hashtable m_htItemInfoRevorke;

        public AllOrderItemInfo()
        {
            m_htItemInfo.Add("OrderNo", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_OrderNo"), 100, "", 1));
            m_htItemInfo.Add("Time", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Time"), 100, "", 1));
            m_htItemInfo.Add("CommodityID", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityID"), 100, "", 1));
            m_htItemInfo.Add("CommodityName", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityName"), 100, "", 1));
            m_htItemInfo.Add("B_S", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_B_S"), 100, "", 1));
            m_htItemInfo.Add("Price", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Price"), 100, GlobalPend.formatMoney, 1));
            m_htItemInfo.Add("Qty", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Qty"), 100, "", 1));
            m_htItemInfo.Add("Balance", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Balance"), 100, "", 1));
            m_htItemInfo.Add("Status", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Status"), 100, "", 1));
            // The revoke page shows the same columns.
            m_htItemInfoRevorke = new Hashtable();
            foreach (DictionaryEntry entry in m_htItemInfo)
            {
                ColItemInfo info = (ColItemInfo)entry.Value;
                m_htItemInfoRevorke.Add(entry.Key, new ColItemInfo(info.name, info.width, info.format, info.sortID));
            }
        }
    }
}
