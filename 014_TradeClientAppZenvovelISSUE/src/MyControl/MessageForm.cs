using System;
using System.Drawing;
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// The window's message box. Type 0 asks for confirmation (确定/取消), type 1 only informs
    /// (确定). isOK tells whether 确定 was pressed. Shown modeless, either button also closes it.
    /// </summary>
    public class MessageForm : Form
    {
        public bool isOK = false;
        private Label lbMessage = new Label();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public MessageForm(string title, string message, int type)
            : this(title, message, type, 0)
        {
        }

        /// <param name="defaultButton">0 makes 确定 the default button, 1 makes 取消 the default.</param>
        public MessageForm(string title, string message, int type, int defaultButton)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 120);
            lbMessage.Text = message;
            // Its own colour: unset, the label would ask this form's ForeColor, which asks the label.
            lbMessage.ForeColor = SystemColors.ControlText;
            lbMessage.SetBounds(12, 12, 276, 60);
            btnOK.Text = "确定";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Click += new EventHandler(CloseModeless);
            btnCancel.Visible = type == 0;
            btnOK.SetBounds(type == 0 ? 110 : 210, 84, 80, 25);
            btnCancel.SetBounds(210, 84, 80, 25);
            Controls.AddRange(new Control[] { lbMessage, btnOK, btnCancel });
            AcceptButton = defaultButton == 1 && type == 0 ? btnCancel : btnOK;
            CancelButton = type == 0 ? btnCancel : btnOK;
        }

        public override Color ForeColor
        {
            get { return lbMessage.ForeColor; }
            set { lbMessage.ForeColor = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            isOK = true;
            CloseModeless(sender, e);
        }

        /// <summary>A button's DialogResult closes a modal form alone.</summary>
        private void CloseModeless(object sender, EventArgs e)
        {
            if (!Modal)
            {
                Close();
            }
        }
    }
}
