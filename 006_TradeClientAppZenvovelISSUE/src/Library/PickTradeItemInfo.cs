/*
 * Builds the column definitions for the pick-trade grid: a Hashtable from column key to
 * ColItemInfo with localized caption, width, format string and trailing integer, and a semicolon
 * list choosing which keys are shown and in what order. The constructor fills the defaults, then
 * applies caption overrides from PickTradeItemName and a replacement column list from
 * PickTradeItems in Global.HTConfig, so both the resource manager and that config table must be
 * ready first.
 */
using System;
using System.Text;
using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    public class PickTradeItemInfo
    {
        public string m_strItems = null;
        public Hashtable m_htItemInfo = null;
        public PickTradeItemInfo()
        {
            initAllItem();
        }
        private void initAllItem()
        {
            // Default display list. CommodityName and Market have entries below but are not in it,
            // so they are selected only if PickTradeItems names them.
            m_strItems = "TradeNo;OrderNo;Time;TransactionsCode;CommodityID;B_S;O_L;Price;Qty;Liqpl;LPrice;Comm;OpponentTraderNO;Personal;";
            m_htItemInfo = new Hashtable();
            m_htItemInfo.Add("TradeNo", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_TradeNo"), 100, "", 0));
            m_htItemInfo.Add("OrderNo", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_PickOrderNo"), 100, "", 0));            
            // Only Time, Price, Liqpl and Comm get a non-empty format string; every other column
            // passes an empty one.
            m_htItemInfo.Add("Time", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_Time"), 100, "Time", 0));
            m_htItemInfo.Add("TransactionsCode", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_TransactionsCode"), 100, "", 0));
            m_htItemInfo.Add("CommodityID", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_CommodityID"), 100, "", 0));
            m_htItemInfo.Add("CommodityName", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_CommodityName"), 100, "", 0));
            m_htItemInfo.Add("B_S", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_B_S"), 100, "", 0));
            m_htItemInfo.Add("O_L", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_O_L"), 100, "", 0));
            m_htItemInfo.Add("Price", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_Price"), 100, "d2", 0));
            m_htItemInfo.Add("Qty", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_Qty"), 100, "", 0));
            m_htItemInfo.Add("Liqpl", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_Liqpl"), 100, "d2", 0));
            m_htItemInfo.Add("LPrice", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_LPrice"), 100, "", 0));
            m_htItemInfo.Add("Comm", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_Comm"), 100, "d2", 0));
            // Market, Personal and OpponentTraderNO pass 1 as the last argument, while all other
            // columns pass 0.
            m_htItemInfo.Add("Market", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_MarKet"), 100, "", 1));
            m_htItemInfo.Add("Personal", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_Personal"), 100, "", 1));
            m_htItemInfo.Add("OpponentTraderNO", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_OpponentTraderNO"), 100, "", 1));

            // Entries are key:caption pairs split on semicolons and then on a colon. For example,
            // "Comm:Fee;LPrice:" renames Comm to Fee and skips LPrice because its caption is
            // empty.
            string strChange = (string)Global.HTConfig["PickTradeItemName"];
            string[] strItemName = strChange.Split(';');
            for (int i = 0; i < strItemName.Length; i++)
            {
                string[] strName = strItemName[i].Split(':');
                // Pieces without exactly one colon, including the empty piece after a trailing
                // semicolon, are ignored.
                if (strName.Length == 2)
                {
                    if (strName[1].Length > 0)
                    {
                        // An unknown key returns null and is skipped. A known one has its caption
                        // replaced in place on the stored object.
                        ColItemInfo ci = (ColItemInfo)m_htItemInfo[strName[0]];
                        if (ci!=null)
                        {
                            ci.name = strName[1];
                        }
                    }
                }
            }

            // A non-empty value replaces the default list entirely, so it must name every column
            // that should be shown.
            string strItem = (string)Global.HTConfig["PickTradeItems"];
            if (strItem.Length>0)
                m_strItems = strItem;
        }
    }
}
