/*
 * Builds the column table for the pre-set orders list. The constructor adds one ColItemInfo per
 * column name, giving each a header from the resource manager, width 100, a format string and 1.
 * m_strItems names the columns to show, semicolon-separated and in display order, and each of its
 * twelve names has a table entry.
 */
using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// Column table for the pre-set orders: every column it can show, keyed by name, and which of them to
    /// show in what order.
    /// </summary>
    public class PreOrderItemInfo
    {
        /// <summary>
        /// These names must match the table's keys exactly, case included, because the Hashtable
        /// compares them case-sensitively; "commodityCode" and "price" start lower-case.
        /// </summary>
        public string m_strItems = "ID;TransactionsCode;commodityCode;CommodityName;B_S;O_L;price;qty;MarKet;LPrice;CloseMode;TimeFlag;";
        public Hashtable m_htItemInfo = new Hashtable();

        public PreOrderItemInfo()
        {
            m_htItemInfo.Add("ID", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_ID"), 100, "", 1));
            m_htItemInfo.Add("TransactionsCode", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_TransactionsCode"), 100, "", 1));
            m_htItemInfo.Add("commodityCode", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityCode"), 100, "", 1));
            m_htItemInfo.Add("CommodityName", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityName"), 100, "", 1));
            m_htItemInfo.Add("B_S", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_B_S"), 100, "", 1));
            m_htItemInfo.Add("O_L", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_O_L"), 100, "", 1));
            // Only price and LPrice get GlobalPend.formatMoney; the other columns pass an empty
            // format.
            m_htItemInfo.Add("price", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Price"), 100, GlobalPend.formatMoney, 1));
            m_htItemInfo.Add("qty", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Qty"), 100, "", 1));
            m_htItemInfo.Add("MarKet", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_MarKet"), 100, "", 1));
            m_htItemInfo.Add("LPrice", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_LPrice"), 100, GlobalPend.formatMoney, 1));
            m_htItemInfo.Add("CloseMode", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CloseMode"), 100, "", 1));
            m_htItemInfo.Add("TimeFlag", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_TimeFlag"), 100, "", 1));
        }
    }
}
