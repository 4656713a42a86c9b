using System.Windows.Forms;

namespace TradeClientApp
{
    /// <summary>
    /// A plain form; the plug-ins take the screen's working area from a new one.
    /// </summary>
    public class Form1 : Form
    {
    }
}
