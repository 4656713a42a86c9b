/*
 * Builds the column table for holdings summed by commodity: the constructor adds one entry per
 * name in m_strItems, in the same order, each with a caption from resource key "TradeStr_" plus
 * the name and width argument 100. GlobalPend.M_ResourceManager must be set first, or the first
 * Add throws NullReferenceException.
 */
using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// Column table for the holding totals by commodity: every column it can show, keyed by name, and which of them to
    /// show in what order.
    /// </summary>
    public class HoldingItemInfo
    {
        /// <summary>
        /// Nine names, then a trailing ';' that yields an empty last entry when split on ';'. A
        /// name added here needs a matching Add below, since the Hashtable indexer returns null for
        /// a missing key.
        /// </summary>
        public string m_strItems = "CommodityID;CommodityName;BuyVHolding;GoodsQty;Price;NewPriceLP;MarketValue;Margin;LPRatio;";
        public Hashtable m_htItemInfo = new Hashtable();

        public HoldingItemInfo()
        {
            m_htItemInfo.Add("CommodityID", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityID"), 100, "", 1));
            m_htItemInfo.Add("CommodityName", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityName"), 100, "", 1));
            m_htItemInfo.Add("BuyVHolding", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_BuyVHolding"), 100, "", 1));
            m_htItemInfo.Add("GoodsQty", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_GoodsQty"), 100, "", 1));
            // Price, NewPriceLP, MarketValue and Margin use the money format; the other five
            // columns, LPRatio included, pass an empty one.
            m_htItemInfo.Add("Price", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Price"), 100, GlobalPend.formatMoney, 1));
            m_htItemInfo.Add("NewPriceLP", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_NewPriceLP"), 100, GlobalPend.formatMoney, 1));
            m_htItemInfo.Add("MarketValue", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_MarketValue"), 100, GlobalPend.formatMoney, 1));
            m_htItemInfo.Add("Margin", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Margin"), 100, GlobalPend.formatMoney, 1));
            m_htItemInfo.Add("LPRatio", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_LPRatio"), 100, "", 1));
        }
    }
}
