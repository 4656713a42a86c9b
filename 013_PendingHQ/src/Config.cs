/*
 * Static settings for the pending-order module. The resource manager is created the first time
 * Config is used, and it supplies header texts and button images. InitConfig reads the
 * "PendingConfig" section of PendingConfig.xml into the static fields. Until InitConfig runs, and
 * for any key the section lacks, the field initializers below stay in force. Code such as
 * DataGridViewHandle.SetDgvStyle reads PerPage, so InitConfig has to run before grids are styled
 * if the configured value is to apply.
 */
using System;
using System.Resources;
using System.Collections;
using System.Windows.Forms;
using ToolsLibrary.Handle;
using ToolsLibrary.util;
using ToolsLibrary.XmlUtil;
using TradeInterface;
using TradeInterface.Zenvovel.ISSUE.Interface;

namespace PendingHQ
{
    public class Config
    {
        #region 字段
        /// <summary>
        /// Holds the parsed PendingConfig.xml after InitConfig. It stays null if InitConfig has not
        /// run or the constructor threw.
        /// </summary>
        internal static Configuration config;
        /// <summary>
        /// Reads the file-based resources named "Zenvovel.PEND.ch" from the module's config folder;
        /// grid header texts and button images come from here.
        /// </summary>
        internal static ResourceManager resourceManager = System.Resources.ResourceManager.CreateFileBasedResourceManager("Zenvovel.PEND.ch", XmlParse.GetXmlFullPath("Modules/PENDModule/Config/"), null);

        #region WIndows配置信息
        #region 通用配置
        public static ITradeLibrary TradeLibrary;
        #endregion
        #region 单节点配置中心
        internal static string PendingOwnComm = string.Empty;
        internal static string PendingDetailComm = string.Empty;
        /// <summary>
        /// Rows per grid page. It becomes the page size of each grid through SetDgvStyle.
        /// </summary>
        internal static int PerPage = 15;
        public static bool isBuyEnable = true;
        /// <summary>
        /// Together with TipCount, this is set only from the "IsTip" key.
        /// </summary>
        internal static bool IsTip = false;
        internal static int TipCount = 1;
        internal static string CommodityInfoAddress = string.Empty;
        #endregion
        #endregion


        #endregion

        public static void InitConfig()
        {
            #region 初始化windows.config
            try
            {
                string configPath = XmlParse.GetXmlFullPath("Modules/PENDModule/Config/PendingConfig.xml");

                config = new Configuration(configPath);
                // Each key is tested with Contains before it is read, so an absent key leaves its
                // field at the default.
                Hashtable htConfig = config.GetSection("PendingConfig");
                if (htConfig.Contains("PendingOwnComm"))
                {
                    PendingOwnComm = htConfig["PendingOwnComm"].ToString();
                }
                if (htConfig.Contains("PendingDetailComm"))
                {
                    PendingDetailComm = htConfig["PendingDetailComm"].ToString();
                }
                if (htConfig.Contains("PerPage"))
                {
                    // The number is converted with Tools.StrToInt.
                    PerPage = Tools.StrToInt(htConfig["PerPage"].ToString());
                }
                if (htConfig.Contains("CommodityInfoAddress"))
                {
                    CommodityInfoAddress = htConfig["CommodityInfoAddress"].ToString();
                }

                if (htConfig.Contains("IsBuyEnable"))
                {
                    // Only the exact text "1" turns buying on. Any other value, such as "0" or
                    // "true", turns it off.
                    if (htConfig["IsBuyEnable"].ToString() == "1")
                    {
                        isBuyEnable = true;
                    }
                    else
                    {
                        isBuyEnable = false;
                    }
                }
                //空单税手续费是否提醒
                if (htConfig.Contains("IsTip"))
                {
                    if (htConfig["IsTip"].ToString() == "1")
                    {
                        Config.IsTip = true;
                        // TipCount is read only when IsTip is "1"; otherwise it keeps its previous
                        // value.
                        TipCount = Tools.StrToInt(htConfig["TipCount"].ToString());
                    }
                    else
                    {
                        Config.IsTip = false;
                    }
                }

            }
            catch (Exception)
            {

            }
            #endregion
        }

    }
}
