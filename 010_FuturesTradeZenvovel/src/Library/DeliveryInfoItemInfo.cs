/*
 * Describes the columns of the delivery report grid. m_strItems lists column keys in display
 * order, and m_htItemInfo maps each key to a ColItemInfo whose header text comes from the resource
 * manager. The constructor builds these defaults and then applies two overrides from
 * Global.HTConfig: one renames headers and the other replaces the column list.
 */
using System;
using System.Collections;
using System.Resources;

namespace FuturesTrade.Zenvovel.Library
{
	/// <summary>
	/// 交收信息字段
	/// </summary>
	public class DeliveryInfoItemInfo
	{
		/// <summary>
		/// Semicolon-separated keys that match the column names of the DeliveryInfo table built by
		/// QueryDelivery.
		/// </summary>
		public string m_strItems;

		public Hashtable m_htItemInfo;
		
		public DeliveryInfoItemInfo()
		{
			initAllItem();		
		}

		private void initAllItem()
		{
			m_strItems = "CommodityID;PairID;B_S;Price;Number;PaymentGoods;State;FinancialResults;DeliveryState;FoundDate";
			m_htItemInfo = new Hashtable();

			m_htItemInfo.Add("CommodityID",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_CommodityID"),17,"",0));
			m_htItemInfo.Add("PairID",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_PairID"),18,"",0));
			m_htItemInfo.Add("B_S",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_BuySell"),10,"",0));
			m_htItemInfo.Add("Price",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_Price"),15,"",0));
			m_htItemInfo.Add("Number",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_Number"),15,"",0));
			m_htItemInfo.Add("PaymentGoods",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_PaymentGoods"),15,"",0));
			m_htItemInfo.Add("State",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_State"),10,"",0));
			m_htItemInfo.Add("FinancialResults",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_FinancialResults"),10,"",0));
			m_htItemInfo.Add("DeliveryState",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_DeliveryState"),10,"",0));
			m_htItemInfo.Add("FoundDate",new ColItemInfo(Global.M_ResourceManager.GetString("TradeStr_FoundDate"),10,"",0));

			// DeliveryInfoName holds key:name pairs separated by semicolons, such as Price:Unit
			// price. An entry is ignored if it does not split into exactly two parts, if its name
			// is empty, or if its key is unknown. The config key must exist, because a missing
			// entry gives null and Split then throws NullReferenceException.
			string newColNames = (string)Global.HTConfig["DeliveryInfoName"];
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
				// Only a non-empty DeliveryInfoItems replaces the default list; an empty string
				// keeps all ten columns, and a missing key throws just as the name lookup above
				// does.
				string newInfoItems = (string)Global.HTConfig["DeliveryInfoItems"];
				if(newInfoItems.Length>0)
					m_strItems = newInfoItems;
			}
		}
	}
}
