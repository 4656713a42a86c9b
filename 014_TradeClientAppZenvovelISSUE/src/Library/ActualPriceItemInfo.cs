/*
 * Builds the live-price table's columns: a semicolon-separated list of shown field keys, and a map
 * from each key to its localized header and width. The constructor fills the defaults, renames
 * headers from the "ActualPriceName" config entry, then may replace the list with
 * "ActualPriceItems".
 */
using System;
using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
	//实时价格的表头、字段信息
	public class ActualPriceItemInfo
	{
		public string			m_strItems;
		public Hashtable		m_htItemInfo;
		public ActualPriceItemInfo()
		{
			initAllItem();
		}
		//订阅的所有字段信息
		private void initAllItem()
		{
			// GroupPrice has no entry in m_htItemInfo below, so a lookup for it returns null.
			m_strItems = "FundsIn;FundsOut;TotalHoldQty;TotalBillQty;ActualPrice;Payment;GroupPrice;";
			
			//所有可能的字段，及其显示
			m_htItemInfo = new Hashtable();
			
			m_htItemInfo.Add("FundsIn",				new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_FundsIn"), 150, "", 0));
			m_htItemInfo.Add("FundsOut",			new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_FundsOut"), 150, "", 0));
			m_htItemInfo.Add("TotalHoldQty",		new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_TotalHoldQty"), 150, "", 0));	
			m_htItemInfo.Add("TotalBillQty",		new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_TotalBillQty"), 150, "", 0));
			m_htItemInfo.Add("ActualPrice",			new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_ActualPrice"), 150, "", 0));
			m_htItemInfo.Add("Payment",				new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Payment"), 150, "", 0));
			
			{
				// This entry must be present: a null value would throw at Split.
				string	cfgs = (string)GlobalPend.HTConfig["ActualPriceName"];		//用户配置的字段显示别名
				string [] cfg = cfgs.Split(';');
				for(int i=0; i<cfg.Length; i++)						//逐个字段配置，建立配置的item的头信息
				{
					string [] pair = cfg[i].Split(':');
					// Only "key:alias" pairs with a non-empty alias count. For example,
					// "FundsIn:In;Payment:" renames FundsIn and skips Payment; "a:b:c" is also
					// skipped.
					if(pair.Length == 2 && pair[1].Length > 0)
					{
						ColItemInfo	itm = (ColItemInfo)m_htItemInfo[pair[0]];
						// Unknown keys are ignored, so config can rename columns but never add
						// them.
						if(itm != null)
						{
							itm.name = pair[1];
						}
					}
				}
			}
			//每个交易员订阅什么字段
			{
				string strItem = (string)GlobalPend.HTConfig["ActualPriceItems"];			//用户配置的表格显示字段
				// An empty value keeps the default list, but the entry must exist or .Length
				// throws.
				if(strItem.Length > 0)
				{
					m_strItems = strItem;
				}
			}
		}
	}
}
