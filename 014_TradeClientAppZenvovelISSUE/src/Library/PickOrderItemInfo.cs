/*
 * Builds the order-list column catalogue. Each key maps to a ColItemInfo built from a localized
 * resource title, a width and two further settings, and m_strItems holds the semicolon-separated
 * keys to show. After the defaults are filled in, the constructor applies two optional overrides
 * read from GlobalPend.HTConfig: first the per-column titles, then the whole visible-key list.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
	public class PickOrderItemInfo
	{
		/// <summary>
		/// Default visible keys. CommodityName, Market, CBasis and BillTradeType have entries in
		/// the table but are not in this default.
		/// </summary>
		public string m_strItems;//委托需要显示的项
		public Hashtable m_htItemInfoPick;//委托的项
		public PickOrderItemInfo()
		{
			initAllItem();
		}
		private void initAllItem()
		{			
			m_strItems="OrderNo;Time;TransactionsCode;CommodityID;B_S;O_L;Price;Qty;Status;";
			m_htItemInfoPick=new Hashtable();			
			// Keys must be distinct, because Hashtable.Add throws ArgumentException on a repeated
			// key.
			m_htItemInfoPick.Add("OrderNo",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_PickOrderNo"), 150,"",0));
			m_htItemInfoPick.Add("Time",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Time"), 150,"",0));
			m_htItemInfoPick.Add("TransactionsCode",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_TransactionsCode"), 150,"",0));
			m_htItemInfoPick.Add("CommodityID",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityID"), 150,"",0));
			m_htItemInfoPick.Add("CommodityName",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityName"), 150,"",0));
			m_htItemInfoPick.Add("B_S",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_B_S"), 100,"",0));
			m_htItemInfoPick.Add("O_L",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_O_L"), 100,"",0));
			m_htItemInfoPick.Add("Price",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_PickPrice"), 100,GlobalPend.formatMoney,0));
			m_htItemInfoPick.Add("Qty",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_PickQty"), 100,"",0));			
			m_htItemInfoPick.Add("Status",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Status"), 120,"",0));		
			m_htItemInfoPick.Add("Market",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_MarKet"), 132,"",1));
			m_htItemInfoPick.Add("CBasis",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CBasis"), 139, "", 0));
			m_htItemInfoPick.Add("BillTradeType",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_BillTradeType"), 139, "", 0));
			//修改显示标题
			string strNameString=(string)GlobalPend.HTConfig["PickOrderItemName"];
			// Entries look like key:title and are separated by ';'. For "Price:Bid;Qty:;X:Y",
			// Price gets the title Bid, Qty is skipped for its empty title, and X is skipped
			// because the Hashtable indexer returns null for an absent key. If the config entry is
			// absent, the cast yields null and Split throws NullReferenceException.
			foreach(string strName in strNameString.Split(';'))
			{
				string[] nameAry=strName.Split(':');
				// An entry with no colon or more than one, such as "A:B:C" or an empty piece after
				// a trailing ';', is ignored.
				if(nameAry.Length==2)
				{
					if(nameAry[1].Length>0)
					{
						ColItemInfo info=(ColItemInfo)m_htItemInfoPick[nameAry[0]];
						if(info!=null)
						{
							info.name=nameAry[1];
						}
					}
				}

			}
			foreach(string strName in strNameString.Split(';'))
			{
				string[] nameAry=strName.Split(':');
				if(nameAry.Length==2)
				{
					if(nameAry[1].Length>0)
					{
						ColItemInfo info=(ColItemInfo)m_htItemInfoPick[nameAry[0]];
						if(info!=null)
						{
							info.name=nameAry[1];
						}
					}
				}

			}
			// A non-empty PickOrderItems value replaces the default visible list wholesale, while
			// an empty one keeps it; a missing entry throws here as well.
			string strHTConfig=(string)GlobalPend.HTConfig["PickOrderItems"];
			if(strHTConfig.Length>0)
				m_strItems=strHTConfig;
		}
	}
}
