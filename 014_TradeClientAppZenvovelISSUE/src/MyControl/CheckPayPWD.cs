/*
 * A modal dialog that checks the trade password. Confirm hashes the firm ID followed by the typed
 * text with MD5 and sends the hex digest to dataProcess.CheckPayPWD. A RetCode of 0 closes the
 * dialog with OK; any other code shows RetMessage and leaves it open. Cancel closes with No. The
 * text box shows its placeholder text unmasked until it gets focus.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using ToolsLibrary;
using System.Security.Cryptography;
namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class CheckPayPWD : Form
    {
        private OperationManager operationManager = OperationManager.GetInstance();
        public CheckPayPWD()
        {
            InitializeComponent();
        }

        private void CustomAdd_Load(object sender, EventArgs e)
        {
            this.Icon = (Icon)GlobalPend.M_ResourceManager.GetObject("Logo.ico");
        }


        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void BtnSure_Click(object sender, EventArgs e)
        {
            // Text that contains the placeholder counts as no entry, so nothing is sent.
            if (!txtPayPWD.Text.Contains("请输入交易密码") && !string.IsNullOrEmpty(txtPayPWD.Text))
            {
                CheckPayPassword(txtPayPWD.Text);
            }
        }

        /// <summary>
        /// 验证交易密码
        /// </summary>
        /// <param name="passord">交易密码</param>
        public void CheckPayPassword(string passord)
        {
            // Encoding.Default uses the system ANSI code page. BitConverter gives "0A-1B-…", and
            // removing the dashes leaves 32 uppercase hex characters, which replace the plain text
            // in passord.
            byte[] data = System.Text.Encoding.Default.GetBytes(CommonMemoryData.firmID + passord);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] md5Data = md5.ComputeHash(data);
            passord = BitConverter.ToString(md5Data).Replace("-", "");

            CheckPayPWDRequestVO checkPayPWDRequestVO = new CheckPayPWDRequestVO();
            checkPayPWDRequestVO.UserID = CommonMemoryData.firmID;
            checkPayPWDRequestVO.Password = passord;
            ResponseVO responseVO = operationManager.dataProcess.CheckPayPWD(checkPayPWDRequestVO);
            if (responseVO.RetCode != 0)
            {
                MessageBox.Show(responseVO.RetMessage, "提示", MessageBoxButtons.OK);
                return;
            }
            else
            {
                 this.DialogResult = DialogResult.OK;
                 this.Close();
            }
        }

        private void txtPayPWD_Enter(object sender, EventArgs e)
        {
            // On entry, the placeholder is cleared and masking is switched on; real text is
            // selected instead.
            if (txtPayPWD.Text.Contains("请输入交易密码"))
            {
                txtPayPWD.Text = "";
                txtPayPWD.PasswordChar = '*';
            }
            else
                txtPayPWD.SelectAll();
        }

        private void txtPayPWD_Leave(object sender, EventArgs e)
        {
            // An empty box gets the placeholder back, with masking off.
            if (txtPayPWD.Text == "")
            {
                this.ForeColor = Color.DarkGray;
                txtPayPWD.PasswordChar = '\0';
                txtPayPWD.Text = "请输入交易密码";
            }
        }
           
        private void CheckPayPWD_Shown(object sender, EventArgs e)
        {
            // Focus starts on Cancel, so the placeholder stays until the user clicks into the box.
            BtnCancel.Focus();
            BtnCancel.ForeColor = BtnSure.ForeColor;
        }

    }
}
