/*
 * Builds the trade-list column catalogue in the same way as the order list. Each key maps to a
 * ColItemInfo with a localized title, a width and two further settings, and m_strItems lists the
 * keys to show, separated by semicolons. The constructor fills the defaults first. It then renames
 * columns from the PickTradeItemName config entry and finally lets a non-empty PickTradeItems
 * entry replace the visible list.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
	public class PickTradeItemInfo
	{
		/// <summary>
		/// The default shows OpponentTraderNO and Personal, but not CommodityName or Market,
		/// although all four are in the table.
		/// </summary>
		public string m_strItems;//成交需要显示的项
		public Hashtable m_htItemInfo;//所有成交的项
		public PickTradeItemInfo()
		{
			initAllItem();
		}
		private void initAllItem()
		{
			m_strItems="TradeNo;OrderNo;Time;TransactionsCode;CommodityID;B_S;O_L;Price;Qty;Liqpl;LPrice;Comm;OpponentTraderNO;Personal;";
			m_htItemInfo=new Hashtable();			
			// Every column here is 100 wide, and a repeated key would make Hashtable.Add throw.
			m_htItemInfo.Add("TradeNo",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_TradeNo"), 100,"",0));
			m_htItemInfo.Add("OrderNo",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_PickOrderNo"), 100,"",0));
			m_htItemInfo.Add("Time",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Time"), 100,"Time",0));
			m_htItemInfo.Add("TransactionsCode",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_TransactionsCode"), 100,"",0));
			m_htItemInfo.Add("CommodityID",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityID"), 100,"",0));
			m_htItemInfo.Add("CommodityName",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityName"), 100,"",0));
			m_htItemInfo.Add("B_S",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_B_S"), 100,"",0));
			m_htItemInfo.Add("O_L",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_O_L"), 100,"",0));
			// Price, Liqpl and Comm pass "d2" as the third argument and Time passes "Time",
			// whereas the order table passes GlobalPend.formatMoney for Price.
			m_htItemInfo.Add("Price",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Price"), 100,"d2",0));
			m_htItemInfo.Add("Qty",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Qty"), 100,"",0));
			m_htItemInfo.Add("Liqpl",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Liqpl"), 100,"d2",0));			
			m_htItemInfo.Add("LPrice",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_LPrice"), 100,"",0));
			m_htItemInfo.Add("Comm",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Comm"), 100,"d2",0));
			m_htItemInfo.Add("Market",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_MarKet"), 100,"",1));
			m_htItemInfo.Add("Personal",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Personal"), 100,"",1));
			m_htItemInfo.Add("OpponentTraderNO",new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_OpponentTraderNO"), 100,"",1));//对手交易员
			
			//修改显示标题
			string strNameString=(string)GlobalPend.HTConfig["PickTradeItemName"];
			// Each key:title pair renames one existing column. For "Comm:Fee;Qty:;Zzz:W", only
			// Comm becomes Fee. Qty is skipped because its title is empty, and Zzz is skipped
			// because the lookup returns null. A missing config entry makes Split throw
			// NullReferenceException.
			foreach(string strName in strNameString.Split(';'))
			{
				string[] nameAry=strName.Split(':');
				if(nameAry.Length==2)
				{
					if(nameAry[1].Length>0)
					{
						ColItemInfo info=(ColItemInfo)m_htItemInfo[nameAry[0]];
						if(info!=null)
						{
							info.name=nameAry[1];
						}
					}
				}

			}
			// When PickTradeItems is non-empty it replaces the whole default list, and an empty
			// value leaves the default in place.
			string strHTConfig=(string)GlobalPend.HTConfig["PickTradeItems"];
			if(strHTConfig.Length>0)
				m_strItems=strHTConfig;
		}
	}
}
