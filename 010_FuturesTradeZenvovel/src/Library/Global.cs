using System.Collections;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using TradeInterface.Zenvovel;

namespace FuturesTrade.Zenvovel.Library
{
    /// <summary>
    /// The forward-trading client's shared state: set by the Trade plug-in (016) before it opens
    /// TradeClientApp.MainForm, read by the window and by the query panels.
    /// </summary>
    public class Global
    {
        /// <summary>The host's "Trade" configuration section.</summary>
        public static Hashtable HTConfig;
        public static ResourceManager M_ResourceManager;
        public static string UserID = string.Empty;
        public static string Password = string.Empty;
        public static string RegisterWord = string.Empty;
        public static ITradeLibrary TradeLibrary;
        public static bool IsWriteLog = false;
        public static int screenWidth;
        public static int screenHight;

        /// <summary>Text of a BuySell code: 1 buy, 2 sell.</summary>
        public static string[] BuySellStrArr = new string[] { "", "买入", "卖出" };

        public static NumberFormatInfo MyNumberFormatInfo = new NumberFormatInfo();

        /// <summary>
        /// Centres the buy/sell column of a query grid.
        /// </summary>
        public static void BSAlign(DataGridView dataGridView)
        {
            if (dataGridView.Columns.Contains("B_S"))
            {
                dataGridView.Columns["B_S"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
    }
}
