/*
 * Loads the trading settings from section Set of ISSUE_Trade.ini into public fields and keeps them
 * as one shared object. The constructor reads each key with Tools.StrToInt, or Tools.StrToDouble
 * for the one double field, passing the field's initializer as the second argument. It then stores
 * itself as the static instance, so GetInstance builds an object only when none exists yet.
 * FailShowDialog and SuccessShowDialog turn two integer flags into booleans, and SetComm forwards
 * to whatever handler the order page has assigned.
 */
using ToolsLibrary.util;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// The user's trading settings, section [Set] of ISSUE_Trade.ini in the settings folder; the
    /// settings page writes both this object and the file. A key missing from the file keeps its default.
    /// </summary>
    public class IniData
    {
        /// <summary>
        /// Carries no arguments, so the handler must read what it needs from other objects itself.
        /// </summary>
        public delegate void SetComCodeLoad();

        /// <summary>Refills the order page's commodity boxes (set by OrderInfo).</summary>
        public SetComCodeLoad setCommCode;

        /// <summary>
        /// Stays null until the first IniData is built, then always holds the most recently
        /// constructed one.
        /// </summary>
        private static IniData instance;

        public int CalculationBuyCountYN = 0;
        public int ShowDialog = 0;
        public int DefaultBuyPrice = 0;
        public int DefaultBuyCount = 0;
        public int DefaultSellPrice = 0;
        public int DefaultSellCount = 0;
        public int BillCountUp = 1000;
        public int BSFormSet = 0;
        public int TradeReturn = 0;
        public int PopStay = 5;
        public int DelegateSucessConfirmYN = 0;
        /// <summary>
        /// The only double setting; it is parsed with StrToDouble, so values such as 2.5 are kept.
        /// </summary>
        public double SelFormAutoRrefren = 10;
        public int LockTime = 30;
        public int LogDefaultPag = 0;
        public int RevorkeConfirmYN = 0;
        public int TabClearYN = 0;
        public int DoubleSwith = 0;
        public int WrongCount = 3;
        public int SetFocus = 0;
        public int CloseMode = 1;

        /// <summary>Reads the file; the new settings become the shared instance.</summary>
        public IniData()
        {
            // ConfigPath is joined by plain string concatenation, so it must already end with a
            // path separator.
            IniFile file = new IniFile(GlobalPend.ConfigPath + "ISSUE_Trade.ini");
            // The field's current value, its initializer, is passed as the second argument:
            // BillCountUp, for example, goes in as 1000.
            CalculationBuyCountYN = Tools.StrToInt(file.IniReadValue("Set", "CalculationBuyCountYN"), CalculationBuyCountYN);
            ShowDialog = Tools.StrToInt(file.IniReadValue("Set", "ShowDialog"), ShowDialog);
            DefaultBuyPrice = Tools.StrToInt(file.IniReadValue("Set", "DefaultBuyPrice"), DefaultBuyPrice);
            DefaultBuyCount = Tools.StrToInt(file.IniReadValue("Set", "DefaultBuyCount"), DefaultBuyCount);
            DefaultSellPrice = Tools.StrToInt(file.IniReadValue("Set", "DefaultSellPrice"), DefaultSellPrice);
            DefaultSellCount = Tools.StrToInt(file.IniReadValue("Set", "DefaultSellCount"), DefaultSellCount);
            BillCountUp = Tools.StrToInt(file.IniReadValue("Set", "BillCountUp"), BillCountUp);
            BSFormSet = Tools.StrToInt(file.IniReadValue("Set", "BSFormSet"), BSFormSet);
            TradeReturn = Tools.StrToInt(file.IniReadValue("Set", "TradeReturn"), TradeReturn);
            PopStay = Tools.StrToInt(file.IniReadValue("Set", "PopStay"), PopStay);
            DelegateSucessConfirmYN = Tools.StrToInt(file.IniReadValue("Set", "DelegateSucessConfirmYN"), DelegateSucessConfirmYN);
            SelFormAutoRrefren = Tools.StrToDouble(file.IniReadValue("Set", "SelFormAutoRrefren"), SelFormAutoRrefren);
            LockTime = Tools.StrToInt(file.IniReadValue("Set", "LockTime"), LockTime);
            LogDefaultPag = Tools.StrToInt(file.IniReadValue("Set", "LogDefaultPag"), LogDefaultPag);
            RevorkeConfirmYN = Tools.StrToInt(file.IniReadValue("Set", "RevorkeConfirmYN"), RevorkeConfirmYN);
            TabClearYN = Tools.StrToInt(file.IniReadValue("Set", "TabClearYN"), TabClearYN);
            DoubleSwith = Tools.StrToInt(file.IniReadValue("Set", "DoubleSwith"), DoubleSwith);
            WrongCount = Tools.StrToInt(file.IniReadValue("Set", "WrongCount"), WrongCount);
            SetFocus = Tools.StrToInt(file.IniReadValue("Set", "SetFocus"), SetFocus);
            CloseMode = Tools.StrToInt(file.IniReadValue("Set", "CloseMode"), CloseMode);
            // Assigned only after every key is read, and on each construction, so building a new
            // IniData replaces the shared one. Code that holds the old reference keeps the old
            // values.
            instance = this;
        }

        public static IniData GetInstance()
        {
            if (instance == null)
            {
                // The result is discarded because the constructor has already stored itself in
                // instance.
                new IniData();
            }
            return instance;
        }

        /// <summary>Show the order result box on failure ("投弹出对话框" = 是).</summary>
        public bool FailShowDialog
        {
            // Zero means the dialog is shown, so any other value, such as 1, gives false.
            get { return ShowDialog == 0; }
        }

        /// <summary>Pop up fill and withdraw notices ("成交回报" = 是).</summary>
        public bool SuccessShowDialog
        {
            // Same convention as FailShowDialog: TradeReturn 0 gives true, anything else gives
            // false.
            get { return TradeReturn == 0; }
        }

        /// <summary>The commodity list changed: the order page reloads its boxes.</summary>
        public void SetComm()
        {
            // Does nothing until OrderInfo assigns setCommCode.
            if (setCommCode != null)
            {
                setCommCode();
            }
        }
    }
}
