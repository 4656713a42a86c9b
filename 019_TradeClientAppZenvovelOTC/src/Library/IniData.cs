/*
 * Loads a user's display and confirmation settings from the [Set] section of a per-user INI file
 * into one lazily created shared instance. GetInstance builds and loads it on the first call.
 * DisposeInstance drops it, so the next call reads the file again, which matters because the file
 * name depends on Global.UserID at the time of loading.
 */
using System.Drawing;
using ToolsLibrary.util;

namespace TradeClientApp.Zenvovel.OTC.Library
{
    /// <summary>
    /// The user's settings, read from the [Set] section of {ConfigPath}{UserID}Trade.ini (the user
    /// settings dialog writes them); one shared instance until DisposeInstance.
    /// </summary>
    public class IniData
    {
        private static IniData instance;
        public ShowStyle StyleTrader;
        public bool AutoRefresh;
        public bool ShowDialog;
        public bool SuccessShowDialog;
        public bool FailShowDialog;
        public int FloatAlertWindowStayTime;
        public bool LockEnable;
        public double LockTime;
        public Font SysFont;

        public static IniData GetInstance()
        {
            if (instance == null)
            {
                instance = new IniData();
                instance.Load();
            }
            return instance;
        }

        public static void DisposeInstance()
        {
            instance = null;
        }

        public string FileName
        {
            // With UserID 1001 this is {ConfigPath}1001Trade.ini, so UserID must be set before the
            // first GetInstance.
            get { return Global.ConfigPath + Global.UserID + "Trade.ini"; }
        }

        private void Load()
        {
            IniFile ini = new IniFile(FileName);
            // Each key is read as text and converted with the fallback passed beside it:
            // ShowStyle.Other here, true for the dialog flags, 5 for the stay time, 10 for
            // LockTime.
            StyleTrader = (ShowStyle)Tools.StrToInt(ini.IniReadValue("Set", "StyleTrader"), (int)ShowStyle.Other);
            AutoRefresh = Tools.StrToBool(ini.IniReadValue("Set", "AutoRefresh"), true);
            ShowDialog = Tools.StrToBool(ini.IniReadValue("Set", "ShowDialog"), true);
            SuccessShowDialog = Tools.StrToBool(ini.IniReadValue("Set", "SuccessShowDialog"), true);
            FailShowDialog = Tools.StrToBool(ini.IniReadValue("Set", "FailShowDialog"), true);
            FloatAlertWindowStayTime = Tools.StrToInt(ini.IniReadValue("Set", "FloatAlertWindowStayTime"), 5);
            LockEnable = Tools.StrToBool(ini.IniReadValue("Set", "LockEnable"), false);
            LockTime = Tools.StrToDouble(ini.IniReadValue("Set", "LockTime"), 10);
            float size = Tools.StrToFloat(ini.IniReadValue("Set", "FontSize"), 9f);
            // Keeps the system default font family and changes only the size, with 9 as the
            // fallback passed for FontSize.
            SysFont = new Font(SystemFonts.DefaultFont.FontFamily, size);
        }
    }
}
