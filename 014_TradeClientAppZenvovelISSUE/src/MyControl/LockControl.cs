using System;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// The lock screen laid over the trading window: the trader's password unlocks it; after
    /// IniData.WrongCount wrong tries the program is ended.
    /// </summary>
    public class LockControl : UserControl
    {
        public delegate void LockFormCallBack(bool isLock);
        public delegate void ProgrameExitCallBack();

        public LockFormCallBack lockFormCallBack;
        public ProgrameExitCallBack programeExitCallBack;
        public Panel panelLock = new Panel();
        private Label lbInfo = new Label();
        private Label lbMessage = new Label();
        private TextBox tbPassword = new TextBox();
        private Button btnUnLock = new Button();
        private int wrongCount = 0;

        public LockControl()
        {
            panelLock.Size = new Size(300, 120);
            panelLock.BorderStyle = BorderStyle.FixedSingle;
            lbInfo.Text = "交易界面已锁定，请输入密码解锁：";
            lbInfo.SetBounds(10, 10, 280, 20);
            tbPassword.PasswordChar = '*';
            tbPassword.SetBounds(10, 36, 180, 20);
            tbPassword.KeyDown += new KeyEventHandler(tbPassword_KeyDown);
            btnUnLock.Text = "解锁";
            btnUnLock.SetBounds(200, 34, 80, 24);
            btnUnLock.Click += new EventHandler(btnUnLock_Click);
            lbMessage.ForeColor = Color.Red;
            lbMessage.SetBounds(10, 68, 280, 40);
            panelLock.Controls.AddRange(new Control[] { lbInfo, tbPassword, btnUnLock, lbMessage });
            Controls.Add(panelLock);
        }

        /// <summary>The message shown before the program ends after too many wrong passwords.</summary>
        public string SecretWrongMessage
        {
            get { return "密码错误次数超过" + IniData.GetInstance().WrongCount + "次，程序将退出！"; }
        }

        /// <summary>Locking clears the password box and the count of wrong tries.</summary>
        public void LockSet(bool isLock)
        {
            tbPassword.Text = string.Empty;
            lbMessage.Text = string.Empty;
            wrongCount = 0;
        }

        /// <summary>
        /// Mono docks no child of an AutoSize form (as MainForm is), so the lock screen takes its
        /// parent's size itself when shown; the password box then takes the input.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                Size = Parent.ClientSize;
                tbPassword.Focus();
            }
        }

        private void tbPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnUnLock_Click(sender, e);
            }
        }

        private void btnUnLock_Click(object sender, EventArgs e)
        {
            if (tbPassword.Text == GlobalPend.Password)
            {
                if (lockFormCallBack != null)
                {
                    lockFormCallBack(false);
                }
                return;
            }
            wrongCount++;
            tbPassword.Text = string.Empty;
            if (wrongCount >= IniData.GetInstance().WrongCount && programeExitCallBack != null)
            {
                programeExitCallBack();
                return;
            }
            lbMessage.Text = "密码错误，请重新输入！";
        }
    }
}
