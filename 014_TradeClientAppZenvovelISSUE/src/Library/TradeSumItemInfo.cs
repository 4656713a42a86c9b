using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// Column table for the trade totals by commodity: every column it can show, keyed by name, and which of them to
    /// show in what order.
    /// </summary>
    public class TradeSumItemInfo
    {
        public string m_strItems = "CommodityID;CommodityName;B_S;Qty;Price;Comm;Liqpl;";
        public Hashtable m_htItemInfo = new Hashtable();

        public TradeSumItemInfo()
        {
            m_htItemInfo.Add("CommodityID", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityID"), 100, "", 1));
            m_htItemInfo.Add("CommodityName", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityName"), 100, "", 1));
            m_htItemInfo.Add("B_S", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_B_S"), 100, "", 1));
            m_htItemInfo.Add("Qty", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Qty"), 100, "", 1));
            m_htItemInfo.Add("Price", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Price"), 100, GlobalPend.formatMoney, 1));
            m_htItemInfo.Add("Comm", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Comm"), 100, GlobalPend.formatMoney, 1));
            m_htItemInfo.Add("Liqpl", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Liqpl"), 100, GlobalPend.formatMoney, 1));
        }
    }
}
