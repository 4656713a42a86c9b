/*
 * Shows a modal dialog like MessageBox, but with button captions chosen by the caller. Show maps
 * the buttons choice to its result values and builds a fixed-size form with a label and one button
 * per result. It then returns the result of the button that was clicked.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ToolsLibrary
{
    /// <summary>
    /// A message box whose buttons carry the captions given (in the order of the MessageBoxButtons
    /// choice), e.g. "重新登录(&amp;O)" and "取消(&amp;C)" for OKCancel.
    /// </summary>
    public static partial class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, string[] buttonTitles, MessageBoxIcon icon)
        {
            DialogResult[] results;
            // Each array lists the results in the order that captions are matched to them. Any
            // other choice, OK included, gets a single OK button.
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: results = new DialogResult[] { DialogResult.OK, DialogResult.Cancel }; break;
                case MessageBoxButtons.YesNo: results = new DialogResult[] { DialogResult.Yes, DialogResult.No }; break;
                case MessageBoxButtons.YesNoCancel: results = new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                case MessageBoxButtons.RetryCancel: results = new DialogResult[] { DialogResult.Retry, DialogResult.Cancel }; break;
                case MessageBoxButtons.AbortRetryIgnore: results = new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
                default: results = new DialogResult[] { DialogResult.OK }; break;
            }
            using (Form form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = false;
                form.ClientSize = new Size(320, 120);
                Label label = new Label();
                label.Text = text;
                label.SetBounds(12, 12, 296, 60);
                form.Controls.Add(label);
                for (int i = 0; i < results.Length; i++)
                {
                    Button button = new Button();
                    // A null or short caption array falls back to the result's enum name, such as
                    // "Cancel".
                    button.Text = buttonTitles != null && i < buttonTitles.Length ? buttonTitles[i] : results[i].ToString();
                    button.DialogResult = results[i];
                    // Buttons are right-aligned, 100 pixels apart and 90 wide. With two buttons,
                    // the first starts at x 120 and the second at x 220.
                    button.SetBounds(320 - (results.Length - i) * 100, 84, 90, 25);
                    form.Controls.Add(button);
                    if (i == 0)
                    {
                        // Enter picks the first button. No CancelButton is set, so closing from
                        // the title bar returns Cancel.
                        form.AcceptButton = button;
                    }
                }
                // A form shown with ShowDialog is not disposed on close, so the using block
                // disposes it after the result is read.
                return form.ShowDialog();
            }
        }
    }
}
