using System.Windows.Forms;
using TradeClientApp.MyControl;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// The settings dialog of the trading window: it shows the SystemSet page; 确定 saves it
    /// (SystemSet.UseSet) and closes.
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
            Button btnSave = new Button();
            btnSave.Text = "确定";
            btnSave.Dock = DockStyle.Bottom;
            btnSave.Click += delegate { systemSet.UseSet(); Close(); };
            ClientSize = new System.Drawing.Size(systemSet.Width, systemSet.Height + btnSave.Height);
            systemSet.Dock = DockStyle.Fill;
            Controls.Add(systemSet);
            Controls.Add(btnSave);
            AcceptButton = btnSave;
        }
    }
}
