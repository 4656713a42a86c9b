/*
 * Builds the order list's columns: a semicolon-separated list of shown field keys, and a map from
 * each key to its localized header and width. The constructor fills the defaults, renames headers
 * from the "OrderItemNameSS" config entry, then swaps in the "OrderItemsSS" list when that entry
 * is non-empty. Both entries must be present, since a null value throws.
 */
using System;
using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
	//委托列表的表头、字段信息
	public class stop1s
	{
		public string			m_strItems;
		public Hashtable		m_htItemInfo;
		public Hashtable		m_htItemInfoRevorke;
		public stop1s()
		{
			initAllItem();
		}
		//订阅的所有字段信息
		private void initAllItem()
		{
			m_strItems = "OrderNo;OrderPrice;TotalPendingQty;BalancePendingQty;PendingUserID;PendingUserName;OrderTime;Operate;";
			
			//所有可能的字段，及其显示
			m_htItemInfo = new Hashtable();
			m_htItemInfoRevorke = new Hashtable();
			
			// The resource key is the field key itself, and widths differ per column, from 100 to
			// 130.
			m_htItemInfo.Add("OrderNo",				new ColItemInfo(GlobalPend.M_ResourceManager.GetString("OrderNo"), 110, "", 0));
			m_htItemInfo.Add("OrderPrice",			new ColItemInfo(GlobalPend.M_ResourceManager.GetString("OrderPrice"), 100, "", 0));
			m_htItemInfo.Add("TotalPendingQty",		new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TotalPendingQty"), 110, "", 0));
			m_htItemInfo.Add("BalancePendingQty",	new ColItemInfo(GlobalPend.M_ResourceManager.GetString("BalancePendingQty"), 110, "", 0));
			m_htItemInfo.Add("PendingUserID",		new ColItemInfo(GlobalPend.M_ResourceManager.GetString("PendingUserID"), 110, "", 0));
			m_htItemInfo.Add("PendingUserName",		new ColItemInfo(GlobalPend.M_ResourceManager.GetString("PendingUserName"), 100, "", 0));
			m_htItemInfo.Add("OrderTime",			new ColItemInfo(GlobalPend.M_ResourceManager.GetString("OrderTime"), 130, "", 0));
			m_htItemInfo.Add("Operate",				new ColItemInfo(GlobalPend.M_ResourceManager.GetString("Operate"), 100, "", 0));

			{
				string	cfgs = (string)GlobalPend.HTConfig["OrderItemNameSS"];		//用户配置的字段显示别名
				string [] cfg = cfgs.Split(';');
				for(int i=0; i<cfg.Length; i++)						//逐个字段配置，建立配置的item的头信息
				{
					string [] pair = cfg[i].Split(':');
					// For example, "OrderNo:No.;Operate" sets OrderNo's header to "No." and skips
					// "Operate", which has no alias.
					if(pair.Length == 2 && pair[1].Length > 0)
					{
						// A key absent from m_htItemInfo yields null and is ignored.
						ColItemInfo	itm = (ColItemInfo)m_htItemInfo[pair[0]];
						if(itm != null)
						{
							itm.name = pair[1];
						}
					}
				}
			}
			//每个交易员订阅什么字段
			{
				string strItem = (string)GlobalPend.HTConfig["OrderItemsSS"];			//用户配置的表格显示字段
				// An empty string keeps the eight default columns.
				if(strItem.Length > 0)
				{
					m_strItems = strItem;
				}
			}
		}
	}
}
