using System.Windows.Forms;

namespace PendingTradePlugin
{
    /// <summary>
    /// A plain form; the plug-in asks the screen for the working area around it.
    /// </summary>
    public class Form1 : Form
    {
    }
}
