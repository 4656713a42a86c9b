using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// The ISSUE trading window's shared state. The Pending_Trade plug-in (008) sets the settings,
    /// resources, user and trade library before it creates MainForm; the window's parts read and
    /// set the rest.
    /// </summary>
    public class GlobalPend
    {
        /// <summary>The plug-in's "Trade" settings section.</summary>
        public static Hashtable HTConfig;
        public static ResourceManager M_ResourceManager;
        public static string UserID = string.Empty;
        public static string Password = string.Empty;
        public static string RegisterWord = string.Empty;
        public static TradeInterface.Zenvovel.ISSUE.Interface.ITradeLibrary TradeLibrary;
        public static bool IsWriteLog = false;
        /// <summary>The plug-in's settings folder; the commodity and pre-order files live there.</summary>
        public static string ConfigPath = string.Empty;
        public static int screenWidth;
        public static int screenHight;

        /// <summary>The firm of the user (from GetFirmInfo); customer IDs are the firm ID plus "00".</summary>
        public static string FirmID = string.Empty;
        public static string MarketID = string.Empty;
        /// <summary>The market chosen to filter the query pages; empty for all.</summary>
        public static string queryMarketID = string.Empty;
        public static Hashtable MarketHT = new Hashtable();
        public static DateTime ServerTime = DateTime.Now;
        public static DateTime IdleStartTime = DateTime.Now;

        public static string CommCodeXml = "ISSUE_Commodity.xml";
        public static string PreDelegateXml = "ISSUE_PreDelegate.xml";
        public static XmlDataSet XmlCommodity;
        public static DataSet dsCommodity;
        public static XmlDataSet XmlPreDelegate;
        public static DataSet dsPreDelegate;
        public static int PreOrderCount = 0;
        public static int PreOrderMaxCount = 10;

        /// <summary>Commodity parameters by commodity ID (CommodityInfo), filled by DataProcess.GetCommodity.</summary>
        public static Hashtable ht_CommodityInfo = new Hashtable();
        /// <summary>Codes shown in the order boxes, with their names.</summary>
        public static Hashtable ht_EnableCommodityInfo = new Hashtable();
        public static List<string> commodityList = new List<string>();
        public static List<string> myCommodityList = new List<string>();
        /// <summary>Custom quantity presets, each "name up/down".</summary>
        public static List<string> list = new List<string>();
        public static bool IsSetCustom = false;

        /// <summary>Whether the market allows buying; without it the Buy page is removed.</summary>
        public static bool isHaveBuyWay = true;
        public static bool isFirstLogin = true;
        public static bool OrderBuy = true;
        public static bool OrderSell = true;
        /// <summary>Sort direction of the last grid header click, shared by all grids.</summary>
        public static string m_order = " ASC ";
        public static bool Revorke = false;

        public static bool IsOrderRefresh = true;
        public static bool IsRevokeRefresh = true;
        public static bool IsDayOrderRefresh = true;
        public static bool IsDayPickOrderRefresh = true;
        public static bool IsTraderRefresh = true;
        public static bool IsPickTraderRefresh = true;
        public static bool IsTraderSumRefresh = true;
        public static bool IsHoldingRefresh = true;
        public static bool IsHoldingSumRefresh = true;
        public static bool IsFundInfoRefresh = true;
        public static bool IsInvestorsRefresh = true;
        /// <summary>Ticks of timerTrade since the last reload of a tree page, a tab, a button.</summary>
        public static int treeViewWaitTime = 0;
        public static int tabWaitTime = 0;
        public static int buttonWaitTime = 0;

        public static string formatMoney = "n2";
        public static Color ErrorColor = Color.Red;
        public static Color RightColor = Color.Blue;
        public static Color LightColor = Color.Black;
        public static Color HighColor = Color.Red;
        public static Color LowColor = Color.Green;
        public static Color EqualsColor = Color.Black;

        /// <summary>Text of a BuySell code: 1 buy, 2 sell.</summary>
        public static string[] BuySellStrArr = new string[] { "", "买入", "卖出" };
        /// <summary>Text of a SettleBasis code: 1 open, 2 close.</summary>
        public static string[] SettleBasisStrArr = new string[] { "", "订立", "转让" };
        /// <summary>Order states; 1 and 2 are the ones that can still be withdrawn.</summary>
        public static string[] OrderStatusStrArr = new string[] { "", "已委托", "部分成交", "全部成交", "已撤单", "部分成交后撤单", "委托失败" };
        public static string[] CloseModeStrArr = new string[] { "", "指定时间平仓", "指定价格平仓" };
        public static string[] TimeFlagStrArr = new string[] { "平今仓", "平历史仓" };
        public static string[] FirmStatusStrArr = new string[] { "正常", "禁止交易", "注销" };

        /// <summary>
        /// Called first by MainForm's constructor: a new window starts with every page due for a
        /// reload and empty commodity tables.
        /// </summary>
        public static void Initialization()
        {
            ht_CommodityInfo = new Hashtable();
            ht_EnableCommodityInfo = new Hashtable();
            commodityList = new List<string>();
            myCommodityList = new List<string>();
            list = new List<string>();
            MarketHT = new Hashtable();
            isFirstLogin = true;
            IdleStartTime = DateTime.Now;
            IsOrderRefresh = IsRevokeRefresh = IsDayOrderRefresh = IsDayPickOrderRefresh = true;
            IsTraderRefresh = IsPickTraderRefresh = IsTraderSumRefresh = IsHoldingRefresh = true;
            IsHoldingSumRefresh = IsFundInfoRefresh = IsInvestorsRefresh = true;
            treeViewWaitTime = tabWaitTime = buttonWaitTime = 0;
        }

        /// <summary>A number already formatted for display, as a grid or list cell shows it.</summary>
        public static string BuilderString(string value)
        {
            return value;
        }

        /// <summary>"12.5%" gives 0.125; a plain number is taken as it is.</summary>
        public static double PercentToDouble(string value)
        {
            value = value.Trim();
            if (value.EndsWith("%"))
            {
                return ToolsLibrary.util.Tools.StrToDouble(value.TrimEnd('%')) / 100.0;
            }
            return ToolsLibrary.util.Tools.StrToDouble(value);
        }

        /// <summary>The code of a display text: its index in the array.</summary>
        public static short StrToShort(string[] strArr, string value)
        {
            return (short)Array.IndexOf(strArr, value);
        }
    }
}
