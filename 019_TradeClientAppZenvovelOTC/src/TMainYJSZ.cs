using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// The alert settings dialog: a new alert, or, with TYJSZFLAG set, the alert whose ID is
    /// TYJSZHH.
    /// </summary>
    public partial class TMainYJSZ : Form
    {
        private TMainForm mainForm;
        public short TYJSZHH;
        public bool TYJSZFLAG;

        public TMainYJSZ(TMainForm mainForm)
        {
            this.mainForm = mainForm;
            Text = "预警设置";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
