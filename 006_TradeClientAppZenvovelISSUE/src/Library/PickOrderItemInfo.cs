/*
 * Builds the column definitions for the pick-order grid. It fills a Hashtable that maps each
 * column key to a ColItemInfo holding a localized caption, a width, a format string and a trailing
 * integer, plus a semicolon list of keys that picks the columns and their order. Both are filled
 * once in the constructor and then may be overridden from Global.HTConfig.
 * Global.M_ResourceManager and that config table must therefore be loaded before an instance is
 * created.
 */
using System;
using System.Text;
using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    public class PickOrderItemInfo
    {
        /// <summary>
        /// Semicolon-terminated list of column keys in display order. The default names only nine
        /// of the thirteen keys in the table, so CommodityName, Market, CBasis and BillTradeType
        /// are defined but not selected.
        /// </summary>
        public string m_strItems = null;
        /// <summary>
        /// Maps each column key to its ColItemInfo. These keys are what m_strItems and the caption
        /// overrides refer to.
        /// </summary>
        public Hashtable m_htItemInfoPick = null;
        public PickOrderItemInfo()
        {
            initAllItem();
        }
        private void initAllItem()
        {
            m_strItems = "OrderNo;Time;TransactionsCode;CommodityID;B_S;O_L;Price;Qty;Status;";
            m_htItemInfoPick = new Hashtable();
            // Hashtable.Add throws on a repeated key, so each column key may be added only once in
            // this block.
            m_htItemInfoPick.Add("OrderNo", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_PickOrderNo"), 150, "", 0));
            m_htItemInfoPick.Add("Time", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_Time"), 150, "", 0));
            m_htItemInfoPick.Add("TransactionsCode", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_TransactionsCode"), 150, "", 0));
            m_htItemInfoPick.Add("CommodityID", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_CommodityID"), 150, "", 0));
            m_htItemInfoPick.Add("CommodityName", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_CommodityName"), 150, "", 0));
            m_htItemInfoPick.Add("B_S", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_B_S"), 100, "", 0));
            m_htItemInfoPick.Add("O_L", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_O_L"), 100, "", 0));
            m_htItemInfoPick.Add("Price", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_PickPrice"), 100, Global.formatMoney, 0));
            m_htItemInfoPick.Add("Qty", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_PickQty"), 100, "", 0));
            m_htItemInfoPick.Add("Status", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_Status"), 120, "", 0));
            m_htItemInfoPick.Add("Market", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_MarKet"), 132, "", 1));
            m_htItemInfoPick.Add("CBasis", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_CBasis"), 139, "", 0));
            m_htItemInfoPick.Add("BillTradeType", new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_BillTradeType"), 139, "", 0));

            // Caption overrides come as key:caption pairs separated by semicolons. For example,
            // "Price:Deal;Qty:" renames Price to Deal, while "Qty:" is skipped because its caption
            // is empty, as is the empty piece left by a trailing semicolon.
            string strChange = (string)Global.HTConfig["PickOrderItemName"];
            string[] strItemName = strChange.Split(';');
            for (int i = 0; i < strItemName.Length; i++)
            {
                string[] strName = strItemName[i].Split(':');
                // A piece with no colon, or with more than one, is ignored, so a caption cannot
                // itself contain a colon.
                if (strName.Length == 2)
                {
                    if (strName[1].Length>0)
                    {
                        // An unknown key gives null from the Hashtable indexer and is skipped.
                        // Otherwise the caption is changed on the ColItemInfo object stored in the
                        // table itself.
                        ColItemInfo ci = (ColItemInfo)m_htItemInfoPick[strName[0]];
                        if (ci!=null)
                        {
                            ci.name = strName[1];
                        }
                    }
                }
            }
            for (int i = 0; i < strItemName.Length; i++)
            {
                string[] strName = strItemName[i].Split(':');
                if (strName.Length == 2)
                {
                    if (strName[1].Length > 0)
                    {
                        ColItemInfo ci = (ColItemInfo)m_htItemInfoPick[strName[0]];
                        if (ci != null)
                        {
                            ci.name = strName[1];
                        }
                    }
                }
            }

            // A non-empty PickOrderItems value replaces the whole default column list instead of
            // merging with it.
            string strItem = (string)Global.HTConfig["PickOrderItems"];
            if (strItem.Length > 0)
                m_strItems = strItem;
        }
    }
}
