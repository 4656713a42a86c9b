/*
 * Defines the warehouse stock grid columns: eight default keys in m_strItems and one ColItemInfo
 * per key in m_htItemInfo. Headers are renamed and the column list is replaced from the
 * WarehouseInfoName and WarehouseInfoItems entries of Global.HTConfig.
 */
using System;
using System.Collections;
using System.Resources;

namespace FuturesTrade.Zenvovel.Library
{
	/// <summary>
	/// 库存信息字段
	/// </summary>
	public class WarehouseInfoItemInfo
	{
		public string m_strItems;

		public Hashtable m_htItemInfo;
		
		public WarehouseInfoItemInfo()
		{
			initAllItem();		
		}

		private void initAllItem()
		{
			// Default order of the eight keys added to m_htItemInfo below.
			m_strItems = "WarehouseID;CommName;WarehouseNumber;WarehouseName;WarehouseAdress;Number;State;FoundDate";
			m_htItemInfo = new Hashtable();
			
			
			m_htItemInfo.Add("WarehouseID",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_WarehouseID"),10,"",0));
			m_htItemInfo.Add("CommName",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_CommName"),10,"",0));
			m_htItemInfo.Add("WarehouseNumber",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_WarehouseNumber"),10,"",0));
			m_htItemInfo.Add("WarehouseName",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_WarehouseName"),12,"",0));
			m_htItemInfo.Add("WarehouseAdress",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_WarehouseAdress"),15,"",0));
			// Number, State and FoundDate take their headers from resource keys of their own
			// rather than those used by the delivery and report grids, so the same column names
			// can carry different text here.
			m_htItemInfo.Add("Number",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_Numbers"),10,"",0));
			m_htItemInfo.Add("State",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_States"),10,"",0));
			m_htItemInfo.Add("FoundDate",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_FoundDates"),15,"",0));			

			// Renaming follows semicolon-separated key:name pairs; unknown keys and empty names
			// leave the defaults in place, and a missing config entry throws on Split.
			string newColNames = (string)Global.HTConfig["WarehouseInfoName"];
			string[] colInfos;
			foreach(string colInfo in newColNames.Split(';'))
			{
				colInfos = colInfo.Split(':');
				if(colInfos.Length==2 && colInfos[1].Length>0)
				{
					ColItemInfo colItem =(ColItemInfo) m_htItemInfo[colInfos[0]];
					if(colItem!=null)
						colItem.name = colInfos[1];
				}
			}

			{				
				// A non-empty value replaces the whole eight-key list, so it must name every
				// column that should stay visible.
				string newInfoItems = (string)Global.HTConfig["WarehouseInfoItems"];
				if(newInfoItems.Length>0)
					m_strItems = newInfoItems;
			}
		}
	}
}
