using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// Takes a pending order chosen in the prompt dialog: shows it, asks for the quantity and sends
    /// an order that names the pending order (PendingNo) on the other side at its price.
    /// </summary>
    public class orderZ : Form
    {
        private List<string> order;
        private NumericUpDown nudQty = new NumericUpDown();
        private Label lbResult = new Label();

        /// <param name="order">The prompt grid's row: order number, price, total and left quantity, trader ID and name, time.</param>
        public orderZ(List<string> order)
        {
            this.order = order;
            Text = "摘单";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 150);
            Label lbOrder = new Label();
            lbOrder.Text = "挂单号：" + order[0] + "  价格：" + order[1] + "  剩余：" + order[3];
            lbOrder.SetBounds(12, 12, 276, 20);
            nudQty.SetBounds(12, 40, 120, 20);
            nudQty.Minimum = 1;
            nudQty.Maximum = Math.Max(1, ToolsLibrary.util.Tools.StrToLong(order[3]));
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.SetBounds(200, 112, 80, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            lbResult.SetBounds(12, 70, 276, 36);
            Controls.AddRange(new Control[] { lbOrder, nudQty, lbResult, btnOK });
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            OrderRequestVO requestVO = new OrderRequestVO();
            requestVO.UserID = GlobalPend.UserID;
            requestVO.CustomerID = GlobalPend.FirmID + "00";
            requestVO.MarketID = GlobalPend.MarketID;
            requestVO.CommodityID = OrderInfo.id;
            requestVO.BuySell = (short)(OrderInfo.Bully == 1 ? 1 : 2);
            requestVO.Price = ToolsLibrary.util.Tools.StrToDouble(order[1]);
            requestVO.Quantity = (long)nudQty.Value;
            requestVO.PendingNo = ToolsLibrary.util.Tools.StrToLong(order[0]);
            ResponseVO responseVO = OperationManager.GetInstance().dataProcess.Order(requestVO);
            if (responseVO != null && responseVO.RetCode == 0)
            {
                Close();
                return;
            }
            lbResult.Text = "摘单失败！" + (responseVO == null ? string.Empty : responseVO.RetMessage);
        }
    }
}
