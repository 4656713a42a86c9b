using System.Windows.Forms;
using TradeClientApp.MyControl;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// The settings dialog of the trading window: it shows the SystemSet page.
    /// </summary>
    public class UserSet : Form
    {
        public UserSet()
        {
            Text = "用户设置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            SystemSet systemSet = new SystemSet();
            ClientSize = systemSet.Size;
            systemSet.Dock = DockStyle.Fill;
            Controls.Add(systemSet);
        }
    }
}
