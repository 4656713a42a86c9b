/*
 * Shows a dialog that asks for the trading password, hashes it with the firm ID and asks the trade
 * library to check it. The outcome is reported through DialogResult: OK when the check passes, No
 * on cancel or failure. The text box shows placeholder text while empty, and its Enter and Leave
 * handlers swap between the placeholder and masked input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using PendingHQ.SubForm;
using System.Security.Cryptography;

namespace PendingHQ.SubForm
{
    public partial class CheckPayPWD : Form
    {
      
        public CheckPayPWD()
        {
            InitializeComponent();
        }

        #region 窗体绘制方法
        private void CustomAdd_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 取消按钮点击方法
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Cancel reports No, the same value set when the check fails.
            this.DialogResult = DialogResult.No;
            this.Close();
        }
        /// <summary>
        /// 确定按钮点击方法
        /// </summary>
        private void BtnSure_Click(object sender, EventArgs e)
        {            
            // Empty input or the placeholder text is ignored, so Sure does nothing until a
            // password is typed.
            if (!this.txtPayPWD.Text.Contains("请输入交易密码")&&!string.IsNullOrEmpty(this.txtPayPWD.Text))
            {
                CheckPayPassword(this.txtPayPWD.Text);
            }
       }

        /// <summary>
        /// 校验交易密码
        /// </summary>
        /// <param name="passord"></param>
        public void CheckPayPassword(string passord)
        {
            // The hashed text is the firm ID followed by the password, encoded with the system
            // default code page.
            byte[] source = System.Text.Encoding.Default.GetBytes(ToolsLibrary.CommonMemoryData.firmID + passord);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // BitConverter gives uppercase hex pairs joined by dashes, such as "0A-1B-…"; removing
            // the dashes leaves a 32-character string.
            passord = BitConverter.ToString(md5.ComputeHash(source)).Replace("-", "");

            CheckPayPWDRequestVO checkPayPWDRequestVO = new CheckPayPWDRequestVO();
            checkPayPWDRequestVO.UserID = ToolsLibrary.CommonMemoryData.firmID;
            checkPayPWDRequestVO.Password = passord;

            ResponseVO UpdatePayPasswordResponseVO = Config.TradeLibrary.CheckPayPWD(checkPayPWDRequestVO);
            // RetCode 0 is the only result that closes the form with OK.
            if (UpdatePayPasswordResponseVO.RetCode == 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(UpdatePayPasswordResponseVO.RetMessage, "提示", MessageBoxButtons.OK);
                // On a form shown with ShowDialog, assigning No also closes it once the message
                // box is dismissed.
                this.DialogResult = DialogResult.No;
            }
        }
        #endregion

        /// <summary>
        /// 文本框进入事件，主要用来显示提示符
        /// </summary>
        private void txtPayPWD_Enter(object sender, EventArgs e)
        {
            // The placeholder is cleared and masking turned on; real input is selected instead, so
            // typing replaces it.
            if (this.txtPayPWD.Text.Contains("请输入交易密码"))
            {
                this.txtPayPWD.Text = "";
                this.txtPayPWD.PasswordChar= '*';
            }
            else
                this.txtPayPWD.SelectAll();
        }
        /// <summary>
        /// 文本框离开事件，主要用来还原密码格式
        /// </summary>
        private void txtPayPWD_Leave(object sender, EventArgs e)
        {
            if (this.txtPayPWD.Text == "")
            {
                this.ForeColor = Color.DarkGray;
                // Masking is turned off so the restored placeholder reads as plain text.
                this.txtPayPWD.PasswordChar = '\0';
                this.txtPayPWD.Text = "请输入交易密码";
            }
        }

        private void CheckPayPWD_Shown(object sender, EventArgs e)
        {
            // Focus goes to Cancel so the text box keeps its placeholder until the user clicks
            // into it.
            this.BtnCancel.Focus();
            this.BtnCancel.ForeColor = this.BtnSure.ForeColor;
        }
   }
}
