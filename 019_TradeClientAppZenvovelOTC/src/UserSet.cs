using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// The user settings dialog (TradeClientApp.Zenvovel.OTC.Library.IniData's values).
    /// </summary>
    public partial class UserSet : Form
    {
        private TMainForm mainForm;

        public UserSet(TMainForm mainForm)
        {
            this.mainForm = mainForm;
            Text = "用户设置";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
