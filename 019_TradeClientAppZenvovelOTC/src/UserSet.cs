/*
 * Shows the stored user settings in a dialog built in code and writes the edited values back to
 * the INI file. The constructor lays out seven labelled rows and loads the check boxes and time
 * fields from the IniData instance. OK checks both times, writes each value under [Set], and drops
 * the cached instance afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ToolsLibrary.util;
using TradeClientApp.Zenvovel.OTC.Library;

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// The user settings dialog: the values of IniData (refresh after orders, order confirmation,
    /// fill and failure pop-ups and their stay time, the screen lock and its idle minutes). OK
    /// writes them to the [Set] section of IniData's file, and the next IniData.GetInstance reads
    /// them.
    /// </summary>
    public partial class UserSet : Form
    {
        private TMainForm mainForm;
        private CheckBox cbAutoRefresh = new CheckBox(), cbShowDialog = new CheckBox(), cbSuccessShowDialog = new CheckBox(), cbFailShowDialog = new CheckBox(), cbLockEnable = new CheckBox();
        private TextBox tbLockTime = new TextBox(), tbStayTime = new TextBox();
        private Label lbMessage = new Label();
        private Button btnOK = new Button(), btnCancel = new Button();

        /// <summary>
        /// The fields are filled from IniData.GetInstance at construction, so the dialog shows the
        /// values as they stood when it opened.
        /// </summary>
        public UserSet(TMainForm mainForm)
        {
            this.mainForm = mainForm;
            Text = "用户设置";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 280);
            OrderLayout.Row(this, 0, "刷新", Check(cbAutoRefresh, "下单后自动刷新"));
            OrderLayout.Row(this, 1, "确认", Check(cbShowDialog, "下单前确认"));
            OrderLayout.Row(this, 2, "成交", Check(cbSuccessShowDialog, "显示成交提示"));
            OrderLayout.Row(this, 3, "失败", Check(cbFailShowDialog, "显示失败提示"));
            OrderLayout.Row(this, 4, "提示(秒)", tbStayTime);
            OrderLayout.Row(this, 5, "锁屏", Check(cbLockEnable, "空闲时锁屏"));
            OrderLayout.Row(this, 6, "锁屏(分钟)", tbLockTime);
            OrderLayout.Buttons(this, lbMessage, btnOK, btnCancel);
            IniData data = IniData.GetInstance();
            cbAutoRefresh.Checked = data.AutoRefresh;
            cbShowDialog.Checked = data.ShowDialog;
            cbSuccessShowDialog.Checked = data.SuccessShowDialog;
            cbFailShowDialog.Checked = data.FailShowDialog;
            cbLockEnable.Checked = data.LockEnable;
            tbStayTime.Text = data.FloatAlertWindowStayTime.ToString();
            tbLockTime.Text = data.LockTime.ToString();
            btnOK.Click += btnOK_Click;
            btnCancel.Click += delegate { Close(); };
        }

        /// <summary>
        /// Sets a check box's caption and returns the box, so it can be passed inline to
        /// OrderLayout.Row.
        /// </summary>
        private static CheckBox Check(CheckBox box, string text)
        {
            box.Text = text;
            return box;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int stayTime;
            double lockTime;
            // Both times must parse and be above zero. The pop-up stay time is a whole number of
            // seconds; the lock time is in minutes and may have a fraction, such as 1.5. Nothing
            // is written if either check fails.
            if (!int.TryParse(tbStayTime.Text.Trim(), out stayTime) || stayTime <= 0 || !double.TryParse(tbLockTime.Text.Trim(), out lockTime) || lockTime <= 0)
            {
                lbMessage.Text = "请输入大于0的时间！";
                return;
            }
            IniFile ini = new IniFile(IniData.GetInstance().FileName);
            // Booleans are stored as the text True or False.
            ini.IniWriteValue("Set", "AutoRefresh", cbAutoRefresh.Checked.ToString());
            ini.IniWriteValue("Set", "ShowDialog", cbShowDialog.Checked.ToString());
            ini.IniWriteValue("Set", "SuccessShowDialog", cbSuccessShowDialog.Checked.ToString());
            ini.IniWriteValue("Set", "FailShowDialog", cbFailShowDialog.Checked.ToString());
            ini.IniWriteValue("Set", "FloatAlertWindowStayTime", stayTime.ToString());
            ini.IniWriteValue("Set", "LockEnable", cbLockEnable.Checked.ToString());
            ini.IniWriteValue("Set", "LockTime", lockTime.ToString());
            // Placed after all the writes, so the instance that the next GetInstance builds sees
            // every new value.
            IniData.DisposeInstance();
            Close();
        }
    }
}
