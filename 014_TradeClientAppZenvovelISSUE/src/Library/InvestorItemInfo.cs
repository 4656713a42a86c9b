/*
 * Describes the seven investor columns. Each is stored in m_htItemInfo under its key with a
 * ColItemInfo that carries a localized header from GlobalPend.M_ResourceManager, a width of 100,
 * an empty format and 1. m_strItems lists the keys in display order, separated by semicolons.
 */
using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// Column table for the investor data: every column it can show, keyed by name, and which of them to
    /// show in what order.
    /// </summary>
    public class InvestorItemInfo
    {
        /// <summary>
        /// The trailing semicolon means splitting on ';' yields an empty last entry. Every name
        /// must match a key added to m_htItemInfo.
        /// </summary>
        public string m_strItems = "Name;IDNum;Phone;Bank;Account;AgentPhoneOne;AgentPhoneTwo;";
        public Hashtable m_htItemInfo = new Hashtable();

        public InvestorItemInfo()
        {
            // Hashtable.Add throws on a duplicate key, so each column name may be added only once.
            m_htItemInfo.Add("Name", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Name"), 100, "", 1));
            m_htItemInfo.Add("IDNum", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_IDNum"), 100, "", 1));
            m_htItemInfo.Add("Phone", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Phone"), 100, "", 1));
            m_htItemInfo.Add("Bank", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Bank"), 100, "", 1));
            m_htItemInfo.Add("Account", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Account"), 100, "", 1));
            m_htItemInfo.Add("AgentPhoneOne", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_AgentPhoneOne"), 100, "", 1));
            m_htItemInfo.Add("AgentPhoneTwo", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_AgentPhoneTwo"), 100, "", 1));
        }
    }
}
