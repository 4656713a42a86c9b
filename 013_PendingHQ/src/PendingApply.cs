/*
 * Shows one pending order taken from a grid row and lets the user take part or all of its
 * remaining quantity. The constructor stores the row, main form and side, then applies colors and
 * font-based scaling; on Load, AddData copies the row's cells into the value labels and reads the
 * minimum change quantity from the main form's sell commodity dictionary. Those labels are the
 * shared state: on OK, DataValidate checks the typed quantity against them, and the request's
 * order number, price and commodity are parsed back from their text. The order call runs on a
 * thread-pool thread, and its result is marshalled to the UI thread through the main form's
 * synchronization context.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using PendingHQ.DataVO;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeInterface;
using ToolsLibrary;
using ToolsLibrary.Handle;
using PendingHQ.DataVO.InterFace;
using ToolsLibrary.util;

namespace PendingHQ
{
    public partial class PendingApply : Form
    {
        /// <summary>
        /// Source row from the pending order grid; null makes AddData fill every value label with
        /// "-".
        /// </summary>
        private DataGridViewRow dataRow;
        /// <summary>
        /// Supplies the commodity dictionary, the UI synchronization context and the PendingSuccess
        /// notification.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Side of the pending order; btnOK_Click sends the opposite side, so 1 here produces a
        /// sell request.
        /// </summary>
        private short curBS = 1;//买卖属性


        /// <summary>
        /// 选择商品代码
        /// </summary>
        public event CommodityInfoEventHander MultiQuoteMouseEvent;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="row"></param>
        /// <param name="form"></param>
        /// <param name="BS"></param>
        public PendingApply(DataGridViewRow row, MainForm form, short BS)
        {
            // Must run first, because every control touched below is created in
            // InitializeComponent.
            InitializeComponent();
            dataRow = row;
            mainForm = form;
            curBS = BS;
            // Replaces the caption set in InitializeComponent.
            this.Text = "摘单信息";
            SetColor();
            SetControl();
            this.Icon = (System.Drawing.Icon)Config.resourceManager.GetObject("Logo.ico");
        }



        /// <summary>
        /// 设置界面颜色
        /// </summary>
        private void SetColor()
        {
            this.BackColor = SysColors.BackColor;
            this.ForeColor = SysColors.ForeColor;

            ControlColorSet.SetColor(tbPendingValue);

            btnPending.BackColor = SysColors.RefreshButtonBackColor;
            btnPending.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
            btnPending.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;

            btnCancel.ForeColor = SysColors.ForeColor;
            btnOK.ForeColor = SysColors.ForeColor;
            btnPending.ForeColor = SysColors.ForeColor;
        }

        /// <summary>
        /// 设置界面控件位置，大小等
        /// </summary>
        private void SetControl()
        {
            this.Font = FormStyleConfig.FirmFont;
            // Layout entries are looked up by the form's Name and then by each control's Name, so
            // a renamed control needs a matching style entry.
            FormStyleConfig.SetControlLocationAndSize(this, FormStyleConfig.controlStyleDic[this.Name][this.Name + ".Location"]);
            FormStyleConfig.SetControlLocationAndSize(pnlContext, FormStyleConfig.controlStyleDic[this.Name][pnlContext.Name]);
            FormStyleConfig.SetSubControlSize(pnlContext, FormStyleConfig.controlStyleDic[this.Name], FormStyleConfig.firmFontScaleX);

            // Keeps each control's X and moves only its Y, so the text box and its button line up
            // with the quantity label after resizing.
            tbPendingValue.Location = new System.Drawing.Point(tbPendingValue.Location.X, FormStyleConfig.CalculateY(lbPendingNum, tbPendingValue.Height));
            btnPending.Location = new System.Drawing.Point(btnPending.Location.X, FormStyleConfig.CalculateY(lbPendingNum, btnPending.Height));

            // The truncating cast floors the result: with a scale of 1.25, a width of 531 becomes
            // 663, not 664.
            this.Width = (int)(this.Width * FormStyleConfig.firmFontScaleX);
            this.Height = (int)(this.Height * FormStyleConfig.firmFontScaleX);
            // Applied after SetSubControlSize, so the panel height is scaled once more on top of
            // that layout.
            pnlContext.Height = (int)(pnlContext.Height * FormStyleConfig.firmFontScaleX);
        }



        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IssurPurchaseApply_Load(object sender, EventArgs e)
        {
            AddData(dataRow);
        }

        /// <summary>
        /// 绑定信息到订购面板
        /// </summary>
        /// <param name="dataRow"></param>
        private void AddData(DataGridViewRow dataRow)
        {
            if (dataRow == null)
            {
                this.lbPendingNoValue.Text = "-";
                this.lbCommodityIDValue.Text = "-";
                this.lbCommodityNameValue.Text = "-";
                this.lbPendingPriceValue.Text = "-";
                this.lbPendingTotalCountValue.Text = "-";
                this.lbPendingLastCountValue.Text = "-";
                this.lbPendingUserIDValue.Text = "-";
                this.lbPendingTimeValue.Text = "-";
                this.lbMinQtyValue.Text = "-";
                return;
            }
            // Each named column must exist and hold a non-null value, or ToString throws here.
            this.lbPendingNoValue.Text = dataRow.Cells["OrderNo"].Value.ToString();
            this.lbCommodityIDValue.Text = dataRow.Cells["CommodityID"].Value.ToString();
            this.lbCommodityNameValue.Text = dataRow.Cells["CommodityName"].Value.ToString();
            this.lbPendingPriceValue.Text = dataRow.Cells["OrderPrice"].Value.ToString();
            this.lbPendingTotalCountValue.Text = dataRow.Cells["TotalPendingQty"].Value.ToString();
            this.lbPendingLastCountValue.Text = dataRow.Cells["BalancePendingQty"].Value.ToString();
            this.lbPendingUserIDValue.Text = dataRow.Cells["PendingUserID"].Value.ToString();
            this.lbPendingTimeValue.Text = dataRow.Cells["OrderTime"].Value.ToString();
            // Uses the commodity ID just written to the label as the key, so this must follow the
            // line above; an ID missing from the dictionary fails the lookup.
            this.lbMinQtyValue.Text = mainForm.sellCommodityInfosDic[this.lbCommodityIDValue.Text].MinQty.ToString();
        }



        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();

        }

        /// <summary>
        /// 确定摘单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Any failed check has already shown its own message and focused the text box, so
            // nothing else happens here.
            if (DataValidate())
            {
                string msgFormater = "商品代码：{0}\r\n商品名称：{1}\r\n挂单价格：{2}\r\n摘单数量：{3}\r\n确定要摘单吗？";
                string message = string.Format(msgFormater, this.lbCommodityIDValue.Text, this.lbCommodityNameValue.Text, this.lbPendingPriceValue.Text,
                    this.tbPendingValue.Text.ToString());
                if (DialogResult.OK == MessageBox.Show(message, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                {
                    OrderRequestVO request = new OrderRequestVO();
                    // Appends the literal "00" to the firm ID, so firm 8801 becomes customer
                    // 880100.
                    request.CustomerID = CommonMemoryData.firmID + "00";
                    request.UserID = CommonMemoryData.userID;
                    request.CommodityID = this.lbCommodityIDValue.Text;
                    // Order number and price come back from label text, not from the grid row.
                    request.PendingNo = Tools.StrToLong(this.lbPendingNoValue.Text);
                    request.Quantity = Tools.StrToLong(this.tbPendingValue.Text.ToString());
                    request.Price = Tools.StrToDouble(this.lbPendingPriceValue.Text);
                    // Taking a buy order (1) sends a sell (2) with settle basis 2 and close mode
                    // 1; any other side sends a buy with settle basis 1 and leaves CloseMode
                    // unset.
                    if (curBS == 1)
                    {
                        request.BuySell = 2; //卖
                        request.SettleBasis = 2;
                        request.CloseMode = 1;
                    }
                    else
                    {
                        request.BuySell = 1;
                        request.SettleBasis = 1;
                    }
                    request.OrderOperaterType = 2;

                    // Queued so the network call does not block the UI thread; the dialog stays
                    // open until GetOrderInfo closes it.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(OrderCallback), request);
                }
            }
        }



        /// <summary>
        /// 订单委托回调方法
        /// </summary>
        /// <param name="o">订单请求VO</param>
        private void OrderCallback(object o)
        {
            try
            {
                OrderRequestVO request = o as OrderRequestVO;
                ResponseVO responseVO = Config.TradeLibrary.Order(request);

                SendOrPostCallback sendOrPostCallback = new SendOrPostCallback(GetOrderInfo);
                // Send blocks this worker until GetOrderInfo has finished on the UI thread.
                mainForm.synchronizationContext.Send(sendOrPostCallback, responseVO);
            }
            catch (Exception ex)
            {
                // As in PendingApplyAll, the user is told on the UI thread.
                mainForm.synchronizationContext.Post(delegate
                {
                    // Posted rather than sent, so the worker thread does not wait for the message
                    // box to be dismissed.
                    MessageBox.Show("挂单请求异常，请查询确认挂单结果：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }, null);
            }
        }

        /// <summary>
        /// 摘单
        /// </summary>
        /// <param name="o"></param>
        private void GetOrderInfo(object o)
        {
            // Runs on the UI thread; a null response is reported as a timeout.
            ResponseVO responseVO = o as ResponseVO;
            if (responseVO == null)
            {
                MessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (responseVO.RetCode != 0)
            {
                MessageBox.Show(responseVO.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (responseVO.RetCode == 0)
            {
                MessageBox.Show("摘单指令提交成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Set before Close, so a ShowDialog caller receives OK.
                this.DialogResult = DialogResult.OK;
                //刷新数据
                PendingInfoVO pendingInfoVO = new PendingInfoVO();
                pendingInfoVO.OrderNo = responseVO.OrderNo.ToString();
                CommodityInfoEventArgs args = new CommodityInfoEventArgs(pendingInfoVO);

                mainForm.PendingSuccess(this, args);
                this.Close();
                return;
            }
        }



        /// <summary>
        /// 数据验证
        /// </summary>
        /// <returns></returns>
        private bool DataValidate()
        {
            #region 数据合法性验证

            if (string.IsNullOrEmpty(tbPendingValue.Text))
            {
                MessageBox.Show("摘单数量不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbPendingValue.Focus();
                return false;
            }


            // "2.5" fails the whole-number test, and "0", "-3" or a value outside the int range
            // fail the positive-int test.
            if (!TrustCountValidate() || !IsIntegerPositive())
            {
                MessageBox.Show("摘单数量必须为大于0的整数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbPendingValue.Focus();
                return false;
            }

            double pendingValue = Tools.StrToDouble(tbPendingValue.Text);
            // Compared against the remaining pending quantity label, not the total: with 50
            // remaining, 60 is rejected and 50 passes.
            double TotalPendingQty = Tools.StrToDouble(this.lbPendingLastCountValue.Text);

            if (pendingValue > TotalPendingQty)
            {
                MessageBox.Show("摘单数量不能超过剩余挂单量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbPendingValue.Focus();
                return false;
            }

            // The quantity must be a multiple of the minimum change quantity: with a minimum of
            // 10, 35 leaves 5 and is rejected, while 30 passes. If the minimum is 0, the double
            // remainder is NaN, which is not equal to 0, so the input is rejected.
            if (pendingValue % Tools.StrToLong(this.lbMinQtyValue.Text) != 0)
            {
                MessageBox.Show("摘单数量不在此商品最小变动数量范围内", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbPendingValue.Focus();
                return false;
            }
            #endregion
            return true;
        }

        /// <summary>
        /// 判断是否为正整数
        /// </summary>
        /// <returns></returns>
        public bool IsIntegerPositive()
        {
            int num = 0;
            // Parses as a 32-bit int, so quantities above int.MaxValue fail here even if they are
            // whole numbers.
            if ((int.TryParse(tbPendingValue.Text, out num))
                && (num >= 1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///判断是否为整数
        /// </summary>
        /// <returns></returns>
        private bool TrustCountValidate()
        {
            double outNum = Tools.StrToDouble(tbPendingValue.Text);
            // Any fractional part makes the value differ from its truncated long.
            if (outNum != (long)outNum)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 全部摘单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubscribeAll_Click(object sender, EventArgs e)
        {
            // Fills in the whole remaining quantity; it still passes through DataValidate on OK,
            // so it must be a multiple of the minimum quantity.
            tbPendingValue.Text = this.lbPendingLastCountValue.Text;
        }
    }
}
