/*
 * Builds a small fixed-size dialog in code with a message label and one or two buttons, and
 * records in isOK whether the user confirmed.
 */
using System.Drawing;
using System.Windows.Forms;
using TradeInterface.Zenvovel.OTC.DataVO;

namespace TradeClientApp.Zenvovel.OTC.Library
{
    /// <summary>
    /// The client's message box: a title, a message and, for buttons 0, OK and Cancel, else OK
    /// only. isOK tells whether OK closed it.
    /// </summary>
    public class MessageForm : Form
    {
        /// <summary>
        /// Only the OK button sets this; Cancel or closing the window any other way leaves it
        /// false.
        /// </summary>
        public bool isOK;

        /// <summary>
        /// Passes buttons 1, so only OK is shown.
        /// </summary>
        public MessageForm(string title, string message)
            : this(title, message, 1)
        {
        }

        public MessageForm(string title, string message, int buttons)
            : this(title, message, buttons, StatusBarType.Normal)
        {
        }

        public MessageForm(string title, string message, int buttons, StatusBarType type)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 120);
            Label label = new Label();
            label.Text = message;
            label.SetBounds(12, 12, 276, 60);
            // Error and Fail messages show in red, and every other type in black.
            label.ForeColor = type == StatusBarType.Error || type == StatusBarType.Fail ? Color.Red : Color.Black;
            Button ok = new Button();
            ok.Text = "确定";
            // When OK is alone it sits at the right edge (x 212). With buttons 0 it moves left to
            // 130 so that Cancel can take 212.
            ok.SetBounds(buttons == 0 ? 130 : 212, 84, 75, 25);
            ok.Click += delegate { isOK = true; Close(); };
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
            if (buttons == 0)
            {
                Button cancel = new Button();
                cancel.Text = "取消";
                cancel.SetBounds(212, 84, 75, 25);
                cancel.Click += delegate { Close(); };
                Controls.Add(cancel);
                // Esc closes through Cancel only in the two-button form, while Enter always
                // triggers OK through AcceptButton.
                CancelButton = cancel;
            }
        }
    }
}
