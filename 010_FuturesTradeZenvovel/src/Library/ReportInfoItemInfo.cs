/*
 * Holds the column list and header definitions for the ReportInfo grid, built from resource
 * strings and then adjusted by the ReportInfoName and ReportInfoItems entries of Global.HTConfig,
 * in the same way as the delivery column set.
 */
using System;
using System.Collections;
using System.Resources;

namespace FuturesTrade.Zenvovel.Library
{
	/// <summary>
	/// 中立仓申报信息字段
	/// </summary>
	public class ReportInfoItemInfo
	{
		public string m_strItems;

		public Hashtable m_htItemInfo;
		
		public ReportInfoItemInfo()
		{
			initAllItem();		
		}

		private void initAllItem()
		{
			// Default order of the seven columns that QueryReport produces.
			m_strItems = "CommodityID;DeclareID;B_S;Price;Number;State;ReportTime";
			m_htItemInfo = new Hashtable();

			m_htItemInfo.Add("CommodityID",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_CommodityID"),17,"",0));
			m_htItemInfo.Add("DeclareID",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_DeclareID"),18,"",0));
			m_htItemInfo.Add("B_S",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_BuySell"),10,"",0));
			m_htItemInfo.Add("Price",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_Price"),15,"",0));
			m_htItemInfo.Add("Number",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_Number"),15,"",0));
			m_htItemInfo.Add("State",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_State"),10,"",0));
			m_htItemInfo.Add("ReportTime",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_ReportTime"),10,"",0));

			string newColNames = (string)Global.HTConfig["ReportInfoName"];
			string[] colInfos;
			// For example, ReportTime:Time renames that header, while ReportTime: or a:b:c is
			// skipped, because the name is empty or the split gives three parts.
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
				// An empty value keeps the default order, and both config keys must be present or
				// the string calls throw.
				string newInfoItems = (string)Global.HTConfig["ReportInfoItems"];
				if(newInfoItems.Length>0)
					m_strItems = newInfoItems;
			}
		}
	}
}
