/*
 * Collects a batch pick-up request for one commodity and hands it to the BatchCommodity dialog.
 * The constructor stores the commodity code, main form, buy/sell side and title, then applies
 * colours and font-based layout scaling. On Load the read-only name box is filled from the main
 * form's commodity dictionary. On submit the price, quantity and sort fields are checked in order,
 * copied into a BatchDetailQueryRequestVO, and shown modally in BatchCommodity; this dialog closes
 * once that returns. A time sort direction is required, while a quantity sort direction is
 * optional.
 */
using PendingHQ.DataVO.InterFace;
using ToolsLibrary.util;
using System;
using System.Drawing;
using System.Windows.Forms;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace PendingHQ
{
    /// <summary>
    /// 摘单订购对话框
    /// </summary>
    public partial class BatchApply : Form
    {
        /// <summary>
        /// InitializeComponent must run first because SetColor, SetControl and the code box all
        /// touch designer-created controls. The buySell argument replaces the designer default of 2
        /// held in currentBS.
        /// </summary>
        public BatchApply(string code, MainForm form, short buySell,string _text)
        {
            InitializeComponent();
            commodityID = code;
            mainForm = form;
            currentBS = buySell;
            this.Text = _text;
            SetColor();
            SetControl();
            this.tbCode.Text = commodityID;
        }

        /// <summary>
        /// 设置界面颜色
        /// </summary>
        private void SetColor()
        {
            BackColor = ToolsLibrary.Handle.SysColors.BackColor;
            ForeColor = ToolsLibrary.Handle.SysColors.ForeColor;
            ControlColorSet.SetColor(tbQty);
            btnCancel.ForeColor = ToolsLibrary.Handle.SysColors.ForeColor;
            btnOK.ForeColor = ToolsLibrary.Handle.SysColors.ForeColor;

        }

        /// <summary>
        /// 设置控件分辨率
        /// </summary>
        private void SetControl()
        {
            this.Font = FormStyleConfig.FirmFont;

            // Layout entries are looked up by the form's Name ("BatchApply") and then by control
            // name, so renaming the form or panel changes which style entries apply.
            FormStyleConfig.SetControlLocationAndSize(this, FormStyleConfig.controlStyleDic[this.Name][this.Name + ".Location"]);
            FormStyleConfig.SetControlLocationAndSize(this.pnlContext, FormStyleConfig.controlStyleDic[this.Name][this.pnlContext.Name]);
                                                     
            FormStyleConfig.SetSubControlSize(this.pnlContext, FormStyleConfig.controlStyleDic[this.Name], FormStyleConfig.firmFontScaleX);
            // Runs after SetSubControlSize so the quantity box's Y is recomputed from the quantity
            // label's position, keeping the two on one row after rescaling.
            this.tbQty.Location = new System.Drawing.Point(this.tbQty.Location.X, FormStyleConfig.CalculateY(this.lbPendingNum, this.tbQty.Height));

            // Both dimensions use the horizontal font scale; for example, a 531-wide client at
            // scale 1.2 becomes 637.
            this.Width = (int)(this.Width * FormStyleConfig.firmFontScaleX);
            this.Height = (int)(this.Height * FormStyleConfig.firmFontScaleX);
            this.pnlContext.Height = (int)(this.pnlContext.Height * FormStyleConfig.firmFontScaleX);
        }

        /// <summary>
        /// 窗口加载的时候为文本框赋值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IssurPurchaseApply_Load(object sender, EventArgs e)
        {
            AddData();
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        private void AddData()
        {
            // The name is always read from sellCommodityInfosDic, whatever the value of currentBS.
            this.tbName.Text = mainForm.sellCommodityInfosDic[commodityID].CommodityName;
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 发送订购请求
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (DataValidate())
            {
                BatchDetailQueryRequestVO vo = new BatchDetailQueryRequestVO();            
                vo.CommodityID = commodityID;
                vo.BuySell = currentBS;
                vo.Price = Tools.StrToDouble(this.tbPrice.Text);
                vo.Qty = Tools.StrToLong(this.tbQty.Text);               
               
                // 1 means ascending and 2 descending. The click handlers keep at most one box of
                // each pair checked, so at most one branch per pair fires; with no quantity box
                // checked, SortQty keeps the VO's default.
                if (this.chbQtyAesc.Checked == true)
                {
                    vo.SortQty = 1;
                }
                if (this.chbQtyDesc.Checked == true)
                {
                    vo.SortQty = 2;
                }
                if (this.chbTimeAesc.Checked == true)
                {
                    vo.SortTime = 1;
                }
                if (this.chbTimeDesc.Checked == true)
                {
                    vo.SortTime = 2;
                }
               
                // The same side and title are passed on, and this dialog closes only after the
                // modal BatchCommodity dialog returns.
                SubForm.BatchCommodity frm = new SubForm.BatchCommodity(vo, mainForm, currentBS,this.Text);
                frm.ShowDialog();
                Close();
            }
        }

        /// <summary>
        /// 判断输入的值是否通过验证
        /// </summary>
        /// <returns></returns>
        private bool DataValidate()
        {
            // Checks stop at the first failure: the user sees an error box, the offending text box
            // gets focus, and false keeps btnOK_Click from building the request.
            if (!this.chbTimeAesc.Checked && !this.chbTimeDesc.Checked)
            {
                MessageBox.Show("时间排序不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrEmpty(this.tbPrice.Text))
            {
                MessageBox.Show("摘单价格不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tbPrice.Focus();
                return false;
            }
            // Both checks must pass. "12.5" fails TrustCountValidate (12.5 != 12), while "0", "-3"
            // and "12.0" fail IsIntegerPositive, because Int32.TryParse with default styles
            // rejects a decimal point.
            if (!TrustCountValidate(this.tbPrice.Text) || !IsIntegerPositive(this.tbPrice.Text))
            {
                MessageBox.Show("摘单价格必须为大于0的整数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tbPrice.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.tbQty.Text))
            {
                MessageBox.Show("摘单数量不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tbQty.Focus();
                return false;
            }
            if (!TrustCountValidate(this.tbQty.Text) || !IsIntegerPositive(this.tbQty.Text))
            {
                MessageBox.Show("摘单数量必须为大于0的整数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tbQty.Focus();
                return false;
            }
            return true;
        }

        #region 判断一个字符串是否为正整数
        public bool IsIntegerPositive(string value)
        {
            int s = 0;
            // The int is widened to double for the comparison, so this is the same as s >= 1; text
            // beyond Int32 range, such as "2147483648", fails TryParse.
            if (Int32.TryParse(value, out s) && s >= 1.0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 判断交割量是否都是整数
        /// <summary>
        /// 判断交割量是否都是整数
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool TrustCountValidate(string value)
        {
            double number = Tools.StrToDouble(value);
            // A fractional value differs from its truncated long; for example 3.7 truncates to 3,
            // so the method returns false.
            if (number != (long)number)//货数不为整数
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 发布时间排序
        private void chbTimeAesc_Click(object sender, EventArgs e)
        {
            // Each click sets the partner to the opposite state, so after any click exactly one
            // time direction is checked, and unchecking one checks the other.
            this.chbTimeDesc.Checked = !chbTimeAesc.Checked;
        }

        private void chbTimeDesc_Click(object sender, EventArgs e)
        {
            this.chbTimeAesc.Checked = !chbTimeDesc.Checked;
        }
        #endregion

        #region 交易数量排序
        private void chbQtyAesc_Click(object sender, EventArgs e)
        {
            // The partner is cleared only when this box becomes checked, so both boxes may end up
            // unchecked, which leaves quantity sorting unset.
            if (this.chbQtyAesc.Checked)
            {
                this.chbQtyDesc.Checked = !this.chbQtyAesc.Checked;
            }          
        }

        private void chbQtyDesc_Click(object sender, EventArgs e)
        {
            if (this.chbQtyDesc.Checked)
            {
                this.chbQtyAesc.Checked = !this.chbQtyDesc.Checked;
            }
        }
        #endregion
    }
}
