using System.Drawing;
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// A message box whose buttons carry the caller's texts (one per button of the
    /// MessageBoxButtons kind, in order).
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, string[] buttonTexts, MessageBoxIcon icon)
        {
            DialogResult[] results = buttons == MessageBoxButtons.OKCancel ? new DialogResult[] { DialogResult.OK, DialogResult.Cancel } : new DialogResult[] { DialogResult.OK };
            using (Form form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ClientSize = new Size(320, 110);
                Label label = new Label();
                label.Text = text;
                label.SetBounds(12, 12, 296, 50);
                form.Controls.Add(label);
                for (int i = 0; i < results.Length; i++)
                {
                    Button button = new Button();
                    button.Text = i < buttonTexts.Length ? buttonTexts[i] : results[i].ToString();
                    button.DialogResult = results[i];
                    button.SetBounds(320 - (results.Length - i) * 100, 72, 90, 25);
                    form.Controls.Add(button);
                }
                return form.ShowDialog();
            }
        }
    }
}
