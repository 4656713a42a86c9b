/*
 * Batch take dialog. Its Load handler runs BatchDetailQuery synchronously and fills one grid row
 * per returned order. The button builds one OrderRequestVO for each checked row and queues every
 * request on the thread pool. Each worker sends its order and passes the reply to the UI thread
 * through mainForm.synchronizationContext, where GetOrderInfo shows failures and counts the
 * answers. The fields sent and answered tie the two sides together: the dialog reports success and
 * closes only when the count of answers reaches the count of orders sent.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using PendingHQ.DataVO;
using PendingHQ.DataVO.InterFace;
using ToolsLibrary;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace PendingHQ.SubForm
{
    /// <summary>
    /// Batch take (opened by BatchApply): the listed orders of one side that the search found
    /// (BatchDetailQuery), each with a check box; "摘单" takes the searched quantity from every
    /// checked order, as PendingApply takes one (the opposite side, PendingNo = the order).
    /// </summary>
    public class BatchCommodity : Form
    {
        private BatchDetailQueryRequestVO query;
        private MainForm mainForm;
        private short currentBS;
        private DataGridView dgvDetail = new DataGridView();
        private Button btnOK = new Button();
        /// <summary>
        /// sent is set once per click to the number of queued orders. answered is counted up on the
        /// UI thread, one step per reply.
        /// </summary>
        private int sent;
        private int answered;

        public BatchCommodity(BatchDetailQueryRequestVO vo, MainForm form, short buySell, string text)
        {
            query = vo;
            mainForm = form;
            currentBS = buySell;
            Text = text;
            Font = FormStyleConfig.FirmFont;
            BackColor = ToolsLibrary.Handle.SysColors.BackColor;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(640, 400);
            dgvDetail.Dock = DockStyle.Fill;
            dgvDetail.AllowUserToAddRows = false;
            dgvDetail.RowHeadersVisible = false;
            dgvDetail.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // The check column is added first so that the leading false passed to Rows.Add in the
            // Load handler lands in it.
            dgvDetail.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Check", HeaderText = "" });
            foreach (string[] column in new[] { new[] { "ON", "挂单号" }, new[] { "OP", "价格" }, new[] { "OQ", "挂单量" },
                new[] { "SQ", "剩余量" }, new[] { "BI", "挂单方" }, new[] { "OT", "挂单时间" } })
            {
                dgvDetail.Columns.Add(new DataGridViewTextBoxColumn { Name = column[0], HeaderText = column[1], ReadOnly = true });
            }
            btnOK.Text = "摘单";
            btnOK.Dock = DockStyle.Bottom;
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.Add(dgvDetail);
            Controls.Add(btnOK);
            Load += new EventHandler(BatchCommodity_Load);
        }

        private void BatchCommodity_Load(object sender, EventArgs e)
        {
            // The query runs on the UI thread during Load, so the dialog waits for the reply
            // before it first shows. On failure the grid stays empty and the dialog stays open.
            BatchDetailQueryResponseVO response = Config.TradeLibrary.BatchDetailQuery(query);
            if (response.RetCode != 0)
            {
                MessageBox.Show(response.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // DecodeObject returns null for an empty DataApage; the null check then leaves the
            // grid empty instead of throwing.
            List<BatchDetailVO> list = JsonUtility.DecodeObject<List<BatchDetailVO>>(response.DataApage);
            if (list != null)
            {
                foreach (BatchDetailVO vo in list)
                {
                    dgvDetail.Rows.Add(false, vo.ON, vo.OP, vo.OQ, vo.SQ, vo.BI, vo.OT);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<OrderRequestVO> orders = new List<OrderRequestVO>();
            foreach (DataGridViewRow row in dgvDetail.Rows)
            {
                // A box the user never touched holds null, and Convert.ToBoolean reads null as
                // false, so such rows are skipped.
                if (Convert.ToBoolean(row.Cells["Check"].Value))
                {
                    OrderRequestVO request = new OrderRequestVO();
                    // The customer ID is the firm ID with "00" appended: firm "F1" gives "F100".
                    request.CustomerID = CommonMemoryData.firmID + "00";
                    request.UserID = CommonMemoryData.userID;
                    request.CommodityID = query.CommodityID;
                    request.PendingNo = ToolsLibrary.util.Tools.StrToLong(row.Cells["ON"].Value.ToString());
                    // Every checked order is sent the searched quantity query.Qty, not the row's
                    // own remaining quantity.
                    request.Quantity = query.Qty;
                    request.Price = ToolsLibrary.util.Tools.StrToDouble(row.Cells["OP"].Value.ToString());
                    // A search on side 1 sends side 2 with SettleBasis 2 and CloseMode 1. Any
                    // other side sends side 1 with SettleBasis 1 and leaves CloseMode at the
                    // request's default.
                    if (currentBS == 1)
                    {
                        request.BuySell = 2;
                        request.SettleBasis = 2;
                        request.CloseMode = 1;
                    }
                    else
                    {
                        request.BuySell = 1;
                        request.SettleBasis = 1;
                    }
                    request.OrderOperaterType = 2;
                    orders.Add(request);
                }
            }
            if (orders.Count == 0)
            {
                MessageBox.Show("请选择要摘的挂单", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            sent = orders.Count;
            answered = 0;
            // Disabling the button stops a second click from starting a new batch and resetting
            // sent and answered while replies are still arriving.
            btnOK.Enabled = false;
            foreach (OrderRequestVO request in orders)
            {
                // Each order is sent on its own pool thread, so replies can come back in any
                // order.
                ThreadPool.QueueUserWorkItem(new WaitCallback(OrderCallback), request);
            }
        }

        private void OrderCallback(object o)
        {
            ResponseVO responseVO = Config.TradeLibrary.Order((OrderRequestVO)o);
            // Send blocks the worker until GetOrderInfo has run on the UI thread, so answered is
            // only ever changed on that one thread.
            mainForm.synchronizationContext.Send(new SendOrPostCallback(GetOrderInfo), responseVO);
        }

        /// <summary>Reports a failed take; after the last answer, tells the main form and closes.</summary>
        private void GetOrderInfo(object o)
        {
            ResponseVO responseVO = o as ResponseVO;
            if (responseVO == null || responseVO.RetCode != 0)
            {
                MessageBox.Show(responseVO == null ? "网络连接超时" : responseVO.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // With sent = 3, the first two answers return here. The third raises the success event
            // and closes the dialog, whatever the individual results were; any failures have
            // already been shown one by one.
            if (++answered < sent)
            {
                return;
            }
            // A batch has several order numbers, so the event carries a PendingInfoVO whose
            // OrderNo stays empty.
            mainForm.PendingSuccess(this, new CommodityInfoEventArgs(new PendingInfoVO()));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
