using System.Drawing;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;

namespace TradeClientApp.Zenvovel.ISSUE.Operator.Manager
{
    /// <summary>
    /// The parts of the shared holder that 014's pages use beyond 006's copy: the status line
    /// callback, the quote mode, the keyboard and button state of the order page, and the column
    /// tables and query of 014's own pages.
    /// </summary>
    public partial class OperationManager
    {
        public delegate void SetStatusStrip(string infoMessage, Color color, bool display);

        /// <summary>Writes a message into the window's status line (set by MainForm).</summary>
        public SetStatusStrip setStatusStrip;

        /// <summary>The "SetHQTrading" setting: how many quote levels the order page shows ("3" or "5").</summary>
        public string SetHQTrading = string.Empty;

        /// <summary>True while an input box of the order page has the keyboard, so the tab shortcuts are ignored.</summary>
        public bool KeyBoard = false;

        /// <summary>Set when the buy or sell button has the focus, so Return presses it.</summary>
        public bool ClickBtnB = false;
        public bool ClickBtnS = false;

        public PickOrderItemInfo pickOrderItemInfo = new PickOrderItemInfo();
        public PickTradeItemInfo pickTradeItemInfo = new PickTradeItemInfo();
        public ActualPriceItemInfo actualPriceItemInfo = new ActualPriceItemInfo();
        public stop1s stop1 = new stop1s();
        public SelectActualPrice selectActualPrice = new SelectActualPrice();
    }
}
