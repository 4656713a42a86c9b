/*
 * Holds the OTC client's process-wide state as static fields: logon details, configuration paths,
 * a resource manager, and the loaded market and account data, with a separate Agency copy beside
 * each data set. The commodity, quote, account and holding fields start null and are filled by
 * queries elsewhere. The paired lock objects are there for code that reads or replaces the quote
 * and account data across threads. GetEnumtoResourcesString turns enum values into display text,
 * and GetIniFont takes the per-user font from IniData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using TradeInterface.Zenvovel.OTC.DataVO;

namespace TradeClientApp.Zenvovel.OTC.Library
{
    /// <summary>
    /// The OTC window's shared values: the logon, the configuration, the resources and the data
    /// that the queries load (commodities, quotes, funds, holdings).
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Looks up strings in this assembly's embedded PMES resources, and
        /// GetEnumtoResourcesString depends on it.
        /// </summary>
        public static ResourceManager m_PMESResourceManager = new ResourceManager("TradeClientApp.Zenvovel.OTC.Resources.PMES", typeof(Global).Assembly);
        public static Hashtable HTConfig = new Hashtable();
        /// <summary>
        /// Defaults to a config folder under the application base directory and ends in a
        /// separator, so file names can be appended directly. OtcWindow.Open replaces it with the
        /// working folder.
        /// </summary>
        public static string ConfigPath = AppDomain.CurrentDomain.BaseDirectory + "config" + System.IO.Path.DirectorySeparatorChar;
        public static string CurrentDirectory = Environment.CurrentDirectory;
        public static Icon SystamIcon;
        public static Color RightColor = Color.Black;

        public static string UserID = string.Empty;
        public static string Password = string.Empty;
        public static string RegisterWord = string.Empty;
        public static string AgencyNo = string.Empty;
        public static string AgencyPhonePassword = string.Empty;
        public static MemberType sMemberType;
        public static MemberType sAgencyMemberType;
        public static MemberStatus sMemberStatus;
        /// <summary>
        /// Starts as the local clock at class load, not as a value from the server.
        /// </summary>
        public static DateTime ServerTime = DateTime.Now;
        public static bool broadcastFlag = true;
        public static bool YuJingFlag;

        /// <summary>
        /// These dictionaries and lists stay null until a query assigns them, so readers must check
        /// for null, as NewOrdersform.ShowPrice does with the quote dictionaries.
        /// </summary>
        public static Dictionary<string, CommodityInfo> CommodityData;
        public static Dictionary<string, CommodityInfo> AgencyCommodityData;
        public static object HQCommDataLock = new object();
        public static object AgencyHQCommDataLock = new object();
        public static Dictionary<string, CommData> HQCommData;
        public static Dictionary<string, CommData> AgencyHQCommData;
        public static object FirmInfoDataLock = new object();
        public static object AgencyFirmInfoDataLock = new object();
        public static FirmInfoResponseVO FirmInfoData;
        public static FirmInfoResponseVO AgencyFirmInfoData;
        public static List<HoldingInfo> HoldingInfoList;
        public static List<HoldingInfo> AgencyHoldingInfoList;
        public static List<string> EspecialMemberList;
        public static List<string> AllEspecialMemberList;
        public static List<string> AgencyEspecialMemberList;
        public static ArrayList MyCommDataHQ = new ArrayList();
        public static ArrayList MyCommDataReal = new ArrayList();

        /// <summary>The quotes as last loaded (HQCommData).</summary>
        public static Dictionary<string, CommData> gHQCommData
        {
            // Returns the same dictionary instance as HQCommData, not a copy.
            get { return HQCommData; }
        }

        public static Dictionary<string, CommData> gAgencyHQCommData
        {
            get { return AgencyHQCommData; }
        }

        /// <summary>
        /// The display text of an enum value: the resource PMESStr_{enumName}_{value}, or the
        /// value itself when there is none.
        /// </summary>
        public static string GetEnumtoResourcesString(string enumName, int value)
        {
            // For enumName BuySell and value 1 the key is PMESStr_BuySell_1. When that key is
            // absent, GetString yields null and the text falls back to "1".
            string text = m_PMESResourceManager.GetString(string.Format("PMESStr_{0}_{1}", enumName, value));
            return text ?? value.ToString();
        }

        /// <summary>The font of the user's settings (IniData), or the default font.</summary>
        public static Font GetIniFont()
        {
            return IniData.GetInstance().SysFont ?? SystemFonts.DefaultFont;
        }
    }
}
