/*
 * Builds a fixed-size about dialog in code: a label with the version of AboutForm's own assembly,
 * and an OK button.
 */
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// The about box: the product's name and version.
    /// </summary>
    public class AboutForm : Form
    {
        public AboutForm()
        {
            Text = "关于";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(260, 90);
            Label label = new Label();
            label.Text = "OTC 交易客户端 " + typeof(AboutForm).Assembly.GetName().Version;
            label.SetBounds(12, 12, 236, 40);
            Button ok = new Button();
            ok.Text = "确定";
            ok.SetBounds(173, 56, 75, 25);
            // With this result and AcceptButton set, clicking OK or pressing Enter closes the
            // dialog when it is shown with ShowDialog.
            ok.DialogResult = DialogResult.OK;
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
