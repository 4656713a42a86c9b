/*
 * A Windows Forms dialog that places a buy or sell pending order for the commodity chosen on the
 * main form. On load it fills in the commodity code, name and buy/sell captions. Entering the
 * quantity box queues a thread-pool query that computes a reference maximum quantity, from funds
 * and margin for a buy or from existing holdings for a sell, and marshals the result back with
 * Invoke. Submitting validates the price and quantity, asks the user to confirm, sends the order
 * on a worker thread and reports the response through the main form's synchronization context.
 * maxNumberR is written by the worker and read during validation, so a quantity query must finish
 * before OK can pass.
 */
using PendingHQ.DataVO;
using PendingHQ.DataVO.InterFace;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ToolsLibrary;
using ToolsLibrary.Handle;
using ToolsLibrary.util;
using TradeInterface.Zenvovel.ISSUE.DataVO;

namespace PendingHQ.SubForm {
  public class PendingApplyAll : Form {
    private MainForm mainForm;
    /// <summary>
    /// Commodity code for this order: the main form's pending commodity if set, otherwise its
    /// current commodity. It is also the key into sellCommodityInfosDic and
    /// GlobalPend.ht_CommodityInfo.
    /// </summary>
    private string curChooseCMDID;
    /// <summary>
    /// 1 means buy and any other value means sell. It drives the captions, the query types and the
    /// order's BuySell and SettleBasis.
    /// </summary>
    private short curChooseBS;
    /// <summary>
    /// Incremented on each entry into the quantity box, and each query carries its value as
    /// "Times". NumericQtyInfoS shows a result only when that value still equals this field, so a
    /// slower older reply cannot overwrite a newer one.
    /// </summary>
    private long querytimeR;
    /// <summary>
    /// Last maximum quantity from a worker query. It is assigned only when the price is within
    /// range, so otherwise it keeps its previous value. At its initial 0, DataValidate rejects
    /// every quantity of 1 or more.
    /// </summary>
    private long maxNumberR;
    /// <summary>
    /// Delegate instance that QtyS builds and passes to Invoke so that NumericQtyInfoS runs on the
    /// UI thread.
    /// </summary>
    private PendingApplyAll.NumericQtyInfoCallback numericQtyInfo;
    private IContainer components;
    private Panel pnlContext;
    private ButtonTemp btnCancel;
    private ButtonTemp btnOK;
    private ButtonTemp btnPending;
    private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbPendingValue;
    private Label lbPendingNum;
    private Label lbPendingUse;
    private Label lbPendingUseValue;
    private Label lbPendingUserIDValue;
    private Label lbPendingUserID;
    private Label lbPendingLastCount;
    private Label lbPendingLastCountValue;
    private Label lbPendingPrice;
    private Label lbPendingPriceValue;
    private Label lbCommodityName;
    private Label lbCommodityID;
    private Label lbCommodityNameValue;
    private Label lbCommodityIDValue;
    private Label lbMinQtyValue;
    private Label lbMinQty;
    private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox tbPendingPriceValue;
    /// <summary>
    /// Carries secondary hints such as the allowed price range or the tick size.
    /// </summary>
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel toolStripStatusLabel1;

    /// <summary>
    /// InitializeComponent must run first because SetColor and SetControl touch the created
    /// controls. Data filling waits for the Load event.
    /// </summary>
    public PendingApplyAll(MainForm form, short bs) {
      this.InitializeComponent();
      this.Text = "挂单信息";
      this.mainForm = form;
      this.curChooseBS = bs;
      this.SetColor();
      this.SetControl();
      this.Icon = (Icon) Config.resourceManager.GetObject("Logo");
      this.tbPendingPriceValue.Focus();
    }

    private void SetColor() {
      this.BackColor = SysColors.BackColor;
      this.ForeColor = SysColors.ForeColor;
      ControlColorSet.SetColor(this.tbPendingPriceValue);
      ControlColorSet.SetColor(this.tbPendingValue);
      this.btnPending.BackColor = SysColors.RefreshButtonBackColor;
      this.btnPending.FlatAppearance.MouseOverBackColor = SysColors.RefreshButtonMouseMoveBackColor;
      this.btnPending.FlatAppearance.MouseDownBackColor = SysColors.RefreshButtonBackColor;
      this.btnCancel.ForeColor = SysColors.ForeColor;
      this.btnOK.ForeColor = SysColors.ForeColor;
      this.btnPending.ForeColor = SysColors.ForeColor;
      this.statusStrip1.BackColor = SysColors.BackColor;
    }

    /// <summary>
    /// Position and size come from controlStyleDic, keyed by the form's Name. The quantity box and
    /// the fill button are then realigned vertically to the quantity label. Width, height and panel
    /// height are scaled by firmFontScaleX; for example, 1.25 × 531 gives 663.
    /// </summary>
    private void SetControl() {
      this.Font = FormStyleConfig.FirmFont;
      FormStyleConfig.SetControlLocationAndSize((Control) this, FormStyleConfig.controlStyleDic[this.Name][this.Name + ".Location"]);
      FormStyleConfig.SetControlLocationAndSize((Control) this.pnlContext, FormStyleConfig.controlStyleDic[this.Name][this.pnlContext.Name]);
      FormStyleConfig.SetSubControlSize((Control) this.pnlContext, FormStyleConfig.controlStyleDic[this.Name], FormStyleConfig.firmFontScaleX);
      this.tbPendingValue.Location = new Point(this.tbPendingValue.Location.X, FormStyleConfig.CalculateY(this.lbPendingNum, this.tbPendingValue.Height));
      this.btnPending.Location = new Point(this.btnPending.Location.X, FormStyleConfig.CalculateY(this.lbPendingNum, this.btnPending.Height));
      this.Width = (int) ((double) this.Width * (double) FormStyleConfig.firmFontScaleX);
      this.Height = (int) ((double) this.Height * (double) FormStyleConfig.firmFontScaleX);
      this.pnlContext.Height = (int) ((double) this.pnlContext.Height * (double) FormStyleConfig.firmFontScaleX);
    }

    private void btnCancel_Click(object sender, EventArgs e) {
      this.Close();
    }

    private void IssurPurchaseApply_Load(object sender, EventArgs e) {
      this.AddData();
    }

    /// <summary>
    /// The commodity name is read from sellCommodityInfosDic by the chosen code, so that code must
    /// be present there when the form loads.
    /// </summary>
    private void AddData() {
      if (string.IsNullOrEmpty(this.mainForm.currentPendCommodityID))
        this.curChooseCMDID = this.mainForm.currentCommodityID;
      else
        this.curChooseCMDID = this.mainForm.currentPendCommodityID;
      this.lbCommodityIDValue.Text = this.curChooseCMDID;
      this.lbCommodityNameValue.Text = this.mainForm.sellCommodityInfosDic[this.curChooseCMDID].CommodityName;
      if ((int) this.curChooseBS == 1) {
        this.lbPendingPrice.Text = "买入价格:";
        this.lbPendingNum.Text = "买入数量:";
        this.lbPendingUse.Text = "可买数量:";
      } else {
        this.lbPendingPrice.Text = "卖出价格:";
        this.lbPendingNum.Text = "卖出数量:";
        this.lbPendingUse.Text = "可卖数量:";
      }
    }

    /// <summary>
    /// Any exception from double.Parse yields defaultValue instead.
    /// </summary>
    private double StrToDouble(string s, double defaultValue) {
      try {
        return double.Parse(s);
      } catch {
        return defaultValue;
      }
    }

    /// <summary>
    /// Builds the query parameters on the UI thread and hands them to the thread pool. If the price
    /// text does not convert, the label and status show a price prompt and no query runs, so
    /// maxNumberR is left unchanged.
    /// </summary>
    private void tbPendingValue_Enter(object sender, EventArgs e) {
      try {
        this.querytimeR = this.querytimeR + 1L;
      } catch (Exception) {
        this.querytimeR = 0L;
      }
      // bsType and olType both follow curChooseBS. A buy therefore takes the funds-and-margin path
      // of CalculatLargestTradeNum, and a sell takes the holdings path.
      short bsType = 2;
      short olType = 2;
      if ((int) this.curChooseBS == 1) {
        bsType = (short) 1;
        olType = (short) 1;
      } else {
        bsType = (short) 2;
        olType = (short) 2;
      }
      Hashtable hashtable = new Hashtable();
      hashtable.Add((object) "Commodity", (object) this.curChooseCMDID);
      hashtable.Add((object) "B_SType", (object) bsType);
      hashtable.Add((object) "O_LType", (object) olType);
      try {
        hashtable.Add((object) "numericPrice", (object) Convert.ToDouble(this.tbPendingPriceValue.Text));
      } catch {
        this.lbPendingUseValue.ForeColor = GlobalPend.ErrorColor;
        this.lbPendingUseValue.Text = "请输入价格";
        this.toolStripStatusLabel1.Text = "请输入价格";
        return;
      }
      hashtable.Add((object) "numericPriceLen", (object) this.tbPendingPriceValue.Text.Length);
      // The holding lookup matches CustomerID against firmID with "00" appended, the customer ID
      // that order submission sends.
      hashtable.Add((object) "tbTranc_comboTranc", (object) (CommonMemoryData.firmID + "00"));
      hashtable.Add((object) "Times", (object) this.querytimeR);
      WaitCallback callBack = new WaitCallback(this.QtyS);
      ThreadPool.QueueUserWorkItem(callBack, (object) hashtable);
    }

    /// <summary>
    /// Runs on a thread-pool thread. If the commodity is not in ht_CommodityInfo it returns without
    /// touching the UI. For an out-of-range price tradeNum stays 0 and maxNumberR is kept, and the
    /// UI callback then shows the range error.
    /// </summary>
    private void QtyS(object o) {
      long tradeNum = 0;
      Hashtable hashtable = (Hashtable) o;
      long next = (long) hashtable[(object) "Times"];
      double numericPrice = (double) hashtable[(object) "numericPrice"];
      int numLen = (int) hashtable[(object) "numericPriceLen"];
      CommodityInfo commodityInfo = this.GetCommodityInfo((string) hashtable[(object) "Commodity"]);
      if (commodityInfo == null)
        return;
      if (numericPrice <= commodityInfo.SpreadUp && numericPrice >= commodityInfo.SpreadDown) {
        tradeNum = this.CalculatLargestTradeNum(commodityInfo, (double) hashtable[(object) "numericPrice"], (short) hashtable[(object) "B_SType"], (short) hashtable[(object) "O_LType"], 0, GlobalPend.MarketID, (string) hashtable[(object) "tbTranc_comboTranc"]);
        this.maxNumberR = tradeNum;
      }
      this.numericQtyInfo = new PendingApplyAll.NumericQtyInfoCallback(this.NumericQtyInfoS);
      // Control.Invoke needs a window handle, so the worker waits until one exists.
      this.HandleCreated();
      this.Invoke((Delegate) this.numericQtyInfo, (object) commodityInfo, (object) tradeNum, (object) next, (object) numericPrice, (object) numLen);
    }

    /// <summary>
    /// Polls every 100 ms and blocks the calling worker until the form has a handle.
    /// </summary>
    private void HandleCreated() {
      while (!this.IsHandleCreated)
        Thread.Sleep(100);
    }

    /// <summary>
    /// Runs on the UI thread. It sets the minimum-quantity label, which is hidden but read by
    /// DataValidate for the lot check. When the query number is stale, the reply is dropped without
    /// any change. A negative TradeNum clears the label instead of showing it.
    /// </summary>
    private void NumericQtyInfoS(CommodityInfo commodityInfo, long TradeNum, long ltimes, double lPrice, int lPriceLen) {
      if (commodityInfo != null) {
        this.lbMinQtyValue.Text = commodityInfo.MinQty.ToString();
        if (lPriceLen > 0) {
          if (lPrice <= commodityInfo.SpreadUp && lPrice >= commodityInfo.SpreadDown) {
            if (ltimes == this.querytimeR) {
              if (TradeNum >= 0L) {
                this.lbPendingUseValue.ForeColor = GlobalPend.LightColor;
                this.lbPendingUseValue.Text = "参考可" + ((int) this.curChooseBS != 1 ? "卖" : "买") + "量：" + TradeNum.ToString();
              } else
                this.lbPendingUseValue.Text = "";
            }
          } else {
            this.lbPendingUseValue.ForeColor = GlobalPend.ErrorColor;
            this.lbPendingUseValue.Text = "请输入正确的价格区间";
            this.toolStripStatusLabel1.Text = "价格区间:" + commodityInfo.SpreadDown.ToString() + "- " + commodityInfo.SpreadUp.ToString();
            this.tbPendingPriceValue.Focus();
          }
        } else {
          this.lbPendingUseValue.ForeColor = GlobalPend.ErrorColor;
          this.lbPendingUseValue.Text = "请输入价格";
          this.tbPendingPriceValue.Focus();
        }
      }
    }

    /// <summary>
    /// Only after validation and a confirmation answer of OK is the order built. Buy orders use
    /// SettleBasis 1. Sell orders use SettleBasis 2 with CloseMode 1. The request is sent on the
    /// thread pool so the UI does not block.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e) {
      if (!this.DataValidate())
        return;
      // The price shown comes from lbPendingPriceValue, which mirrors the price text box through
      // its TextChanged handler.
      string format = "商品代码：{0}\r\n商品名称：{1}\r\n挂单价格：{2}\r\n挂单数量：{3}\r\n确定挂单吗？";
      string message = string.Format(format, (object) this.lbCommodityIDValue.Text, (object) this.lbCommodityNameValue.Text, (object) this.lbPendingPriceValue.Text, (object) this.tbPendingValue.Text);
      if (DialogResult.OK != MessageBox.Show(message, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
        return;
      OrderRequestVO orderRequestVo = new OrderRequestVO();
      orderRequestVo.CustomerID = CommonMemoryData.firmID + "00";
      orderRequestVo.UserID = CommonMemoryData.userID;
      orderRequestVo.CommodityID = this.lbCommodityIDValue.Text;
      orderRequestVo.BuySell = this.curChooseBS;
      orderRequestVo.Quantity = Tools.StrToLong(this.tbPendingValue.Text);
      orderRequestVo.Price = Tools.StrToDouble(this.tbPendingPriceValue.Text);
      if ((int) this.curChooseBS == 1)
        orderRequestVo.SettleBasis = (short) 1;
      else {
        orderRequestVo.SettleBasis = (short) 2;
        orderRequestVo.CloseMode = (short) 1;
      }
      orderRequestVo.BillType = (short) 0;
      orderRequestVo.OrderOperaterType = (short) 1;
      WaitCallback callBack = new WaitCallback(this.OrderCallback);
      ThreadPool.QueueUserWorkItem(callBack, (object) orderRequestVo);
    }

    /// <summary>
    /// Send blocks the worker until GetOrderInfo has finished on the UI thread. The error path uses
    /// Post, so the worker does not wait for the message box, and ex is captured by the anonymous
    /// delegate.
    /// </summary>
    private void OrderCallback(object o) {
      try {
        OrderRequestVO order = o as OrderRequestVO;
        // Any exception from the order call or the UI callback is reported to the user on the UI
        // thread.
        ResponseVO responseVo = Config.TradeLibrary.Order(order);
        SendOrPostCallback pendingCallback = new SendOrPostCallback(this.GetOrderInfo);
        this.mainForm.synchronizationContext.Send(pendingCallback, (object) responseVo);
      } catch (Exception ex) {
        this.mainForm.synchronizationContext.Post(delegate {
          MessageBox.Show("挂单请求异常，请查询确认挂单结果：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }, (object) null);
      }
    }

    /// <summary>
    /// A null response shows a timeout message. A non-zero RetCode shows the server's RetMessage
    /// and keeps the form open. On RetCode 0 the user is told, DialogResult is set to OK, the main
    /// form is notified and the dialog closes.
    /// </summary>
    private void GetOrderInfo(object o) {
      ResponseVO responseVo = o as ResponseVO;
      if (responseVo == null) {
        MessageBox.Show("网络连接超时", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      } else {
        if (responseVo.RetCode != 0L) {
          MessageBox.Show(responseVo.RetMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        if (responseVo.RetCode != 0L)
          return;
        MessageBox.Show("摘单指令提交成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        this.DialogResult = DialogResult.OK;
        // The event argument wraps a new, empty PendingInfoVO, so the main form receives no order
        // details from here.
        PendingInfoVO info = new PendingInfoVO();
        CommodityInfoEventArgs commodityInfoEventArgs = new CommodityInfoEventArgs(info);
        this.mainForm.PendingSuccess((object) this, commodityInfoEventArgs);
        this.Close();
      }
    }

    /// <summary>
    /// Checks run in a fixed order, and the first failure shows its message, focuses the offending
    /// box and returns false. The quantity must not exceed maxNumberR and must be a multiple of the
    /// minimum quantity; for example, a minimum of 5 rejects 12 because 12 % 5 = 2.
    /// </summary>
    private bool DataValidate() {
      if (string.IsNullOrEmpty(this.tbPendingPriceValue.Text)) {
        MessageBox.Show("价格不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.tbPendingPriceValue.Focus();
        return false;
      }
      if (!this.IsNumberic(this.tbPendingPriceValue.Text)) {
        MessageBox.Show("价格最多输入两位小数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.tbPendingPriceValue.Focus();
        return false;
      }
      if (string.IsNullOrEmpty(this.tbPendingValue.Text)) {
        MessageBox.Show("挂单数量不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.tbPendingValue.Focus();
        return false;
      }
      if (!this.TrustCountValidate() || !this.IsIntegerPositive()) {
        MessageBox.Show("挂单数量必须为大于0的整数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.tbPendingValue.Focus();
        return false;
      }
      double quantity = Tools.StrToDouble(this.tbPendingValue.Text);
      if (quantity > (double) this.maxNumberR) {
        MessageBox.Show("挂单数量不能超过可用数量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.tbPendingValue.Focus();
        return false;
      }
      if (quantity % (double) Tools.StrToLong(this.lbMinQtyValue.Text) != 0.0) {
        MessageBox.Show("挂单数量不在此商品最小变动数量范围内", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.tbPendingValue.Focus();
        return false;
      }
      // A commodity missing from ht_CommodityInfo fails validation without any message.
      CommodityInfo commodityInfo = this.GetCommodityInfo(this.curChooseCMDID);
      if (commodityInfo == null)
        return false;
      double price;
      try {
        price = Convert.ToDouble(this.tbPendingPriceValue.Text);
      } catch {
        price = 0.0;
      }
      // Scaling both values by 100000 and converting to long compares the price and the tick as
      // integers. For example, a price of 12.35 and a spread of 0.05 give 1235000 % 5000 = 0,
      // which passes. A price of 12.33 gives a remainder of 3000, which fails.
      if (Convert.ToInt64((decimal) price * 100000M) % Convert.ToInt64((decimal) commodityInfo.Spread * 100000M) != 0L) {
        this.lbPendingUseValue.ForeColor = GlobalPend.ErrorColor;
        this.lbPendingUseValue.Text = "价格不符合要求！";
        this.toolStripStatusLabel1.Text = "价格最小变动价位为【" + (object) commodityInfo.Spread + "】";
        this.tbPendingPriceValue.Focus();
        return false;
      }
      // The price is rounded to two decimals before it is compared with SpreadDown and SpreadUp,
      // both bounds inclusive.
      if (Convert.ToDouble(Math.Round(price, 2)) <= commodityInfo.SpreadUp && Convert.ToDouble(Math.Round(price, 2)) >= commodityInfo.SpreadDown)
        return true;
      this.lbPendingUseValue.ForeColor = GlobalPend.ErrorColor;
      this.lbPendingUseValue.Text = "请输入正确的价格区间";
      this.toolStripStatusLabel1.Text = "价格区间:" + commodityInfo.SpreadDown.ToString() + "- " + commodityInfo.SpreadUp.ToString();
      this.tbPendingPriceValue.Focus();
      return false;
    }

    /// <summary>
    /// "12", "12.5" and "12.50" match. "12.345" and ".5" do not, because at least one leading digit
    /// and at most two trailing digits are required.
    /// </summary>
    private bool IsNumberic(string message) {
      if (new Regex("(^[0-9]+(.[0-9]{1,2})?$)").IsMatch(message))
        return true;
      return false;
    }

    /// <summary>
    /// Uses int.TryParse, so values outside the int range fail along with zero, negatives and
    /// non-numbers.
    /// </summary>
    public bool IsIntegerPositive() {
      int result = 0;
      if (int.TryParse(this.tbPendingValue.Text, out result) && result >= 1)
        return true;
      return false;
    }

    /// <summary>
    /// Compares the parsed value with its truncation to long. "4" passes and "3.5" fails.
    /// </summary>
    private bool TrustCountValidate() {
      if (Tools.StrToDouble(this.tbPendingValue.Text) != (double) (long) Tools.StrToDouble(this.tbPendingValue.Text))
        return false;
      return true;
    }

    /// <summary>
    /// Copies the hidden remaining-count label, which is "0" from the designer, into the quantity
    /// box.
    /// </summary>
    private void btnSubscribeAll_Click(object sender, EventArgs e) {
      this.tbPendingValue.Text = this.lbPendingLastCountValue.Text;
    }

    /// <summary>
    /// Lets through ASCII digits, full-width digits, backspace and '.', and swallows every other
    /// key. Full-width digits are rewritten to ASCII before they reach the box.
    /// </summary>
    private void tbPendingPriceValue_KeyPress(object sender, KeyPressEventArgs e) {
      e.Handled = (e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar < '０' || e.KeyChar > '９') && e.KeyChar != '\b' && e.KeyChar != '.';
      if (e.KeyChar < '０' || e.KeyChar > '９')
        return;
      e.KeyChar = this.ChangeKeyChar(e.KeyChar);
    }

    /// <summary>
    /// Maps '０' through '９' to '0' through '9'. It is only called for characters in that range.
    /// </summary>
    protected char ChangeKeyChar(char keyChar) {
      char ch;
      switch (keyChar) {
        case '０':
          ch = '0';
          break;
        case '１':
          ch = '1';
          break;
        case '２':
          ch = '2';
          break;
        case '３':
          ch = '3';
          break;
        case '４':
          ch = '4';
          break;
        case '５':
          ch = '5';
          break;
        case '６':
          ch = '6';
          break;
        case '７':
          ch = '7';
          break;
        case '８':
          ch = '8';
          break;
        case '９':
          ch = '9';
          break;
        default:
          ch = '9';
          break;
      }
      return ch;
    }

    private void tbPendingPriceValue_TextChanged(object sender, EventArgs e) {
      this.lbPendingPriceValue.Text = this.tbPendingPriceValue.Text;
    }

    /// <summary>
    /// Returns null when the code is absent or maps to a null entry. Callers treat null as "stop".
    /// </summary>
    public CommodityInfo GetCommodityInfo(string commodityID) {
      CommodityInfo commodityInfo = (CommodityInfo) null;
      if (GlobalPend.ht_CommodityInfo.ContainsKey((object) commodityID) && GlobalPend.ht_CommodityInfo[(object) commodityID] != null)
        commodityInfo = (CommodityInfo) GlobalPend.ht_CommodityInfo[(object) commodityID];
      return commodityInfo;
    }

    /// <summary>
    /// When O_LType is 1 the result is available funds divided by the per-unit margin plus
    /// commission. Otherwise it is a holding quantity found for CustomerID. For example, price 100,
    /// CtrtSize 10, percentage margin 10 with 0 deduction, and percentage commission 0.5 give 100 +
    /// 5 = 105 per unit. Funds of 10500 then give 100.
    /// </summary>
    public long CalculatLargestTradeNum(CommodityInfo commodityInfo, double price, short B_SType, short O_LType, int prevClear, string MarketID, string CustomerID) {
      double largestNum = 0.0;
      if ((int) O_LType == 1) {
        double realFunds = 0.0;
        double numericPrice = price;
        short marginType = 1;
        double bmargin1 = 0.0;
        double smargin1 = 0.0;
        double bmarginG1 = 0.0;
        double smarginG1 = 0.0;
        short commType = 1;
        double ctrtSize = 0.0;
        // A non-zero RetCode leaves realFunds at 0, and the method then returns 0.
        FirmFundsResponseVO firmFunds = Config.TradeLibrary.GetFirmFunds(CommonMemoryData.userID);
        if (firmFunds.RetCode == 0L)
          realFunds = firmFunds.RealFunds;
        marginType = commodityInfo.MarginType;
        bmargin1 = commodityInfo.BMargin;
        smargin1 = commodityInfo.SMargin;
        bmarginG1 = commodityInfo.BMargin_g;
        smarginG1 = commodityInfo.SMargin_g;
        commType = commodityInfo.CommType;
        ctrtSize = commodityInfo.CtrtSize;
        if (realFunds <= 0.0)
          return 0;
        double bopenComm;
        try {
          bopenComm = commodityInfo.BOpenComm;
        } catch {
          bopenComm = 0.0;
        }
        double margin = 0.0;
        double commission = 0.0;
        // When the price, contract size or margin fails these guards, margin and commission stay
        // 0, and the zero unit cost leaves the result at 0.
        if (B_SType == (short) 1 && numericPrice > 0.0 && ctrtSize > 0.0 && (bmargin1 > 0.0 || bmargin1 == -1.0)) {
          // With MarginType 2, margin is a per-unit amount (BMargin minus BMargin_g). Otherwise it
          // is that percentage of price times contract size. A margin of -1 takes the full price
          // times contract size on both kinds.
          if (marginType == (short) 2)
            margin = !(bmargin1 == -1.0) ? bmargin1 - bmarginG1 : numericPrice * ctrtSize;
          else if (bmargin1 == -1.0)
            margin = numericPrice * ctrtSize;
          else
            margin = numericPrice * ctrtSize * (bmargin1 - bmarginG1) / 100.0;
          // With CommType 2, commission is BOpenComm per unit. Otherwise it is that percentage of
          // the notional. The sell branch also uses BOpenComm.
          commission = commType != (short) 2 ? numericPrice * ctrtSize * bopenComm / 100.0 : bopenComm;
        } else if (B_SType == (short) 2 && numericPrice > 0.0 && ctrtSize > 0.0 && (smargin1 > 0.0 || smargin1 == -1.0)) {
          if (marginType == (short) 2)
            margin = !(smargin1 == -1.0) ? smargin1 - smarginG1 : numericPrice * ctrtSize;
          else if (smargin1 == -1.0)
            margin = numericPrice * ctrtSize;
          else
            margin = numericPrice * ctrtSize * (smargin1 - smarginG1) / 100.0;
          commission = commType != (short) 2 ? numericPrice * ctrtSize * bopenComm / 100.0 : bopenComm;
        }
        // The quotient is truncated by the cast to long on return; for example, 10500 / 104 =
        // 100.96 becomes 100.
        double unitCost = margin + commission;
        if (unitCost > 0.0)
          largestNum = realFunds / unitCost;
      } else {
        // Takes the first holding whose CustomerID matches. A sell (B_SType 2) reads BuyVHolding,
        // and B_SType 1 reads SellVHolding. No match or a failed query returns 0.
        HoldingQueryRequestVO request = new HoldingQueryRequestVO();
        request.UserID = CommonMemoryData.userID;
        request.CommodityID = commodityInfo.CommodityID;
        HoldingQueryResponseVO holdingQueryResponseVo = Config.TradeLibrary.HoldingQuery(request);
        if (holdingQueryResponseVo.RetCode == 0L) {
          List<HoldingInfo> holdingInfoList = holdingQueryResponseVo.HoldingInfoList;
          int index = 0;
          while (index < holdingInfoList.Count) {
            HoldingInfo holdingInfo = holdingInfoList[index];
            if (holdingInfo.CustomerID.Equals(CustomerID)) {
              largestNum = (int) B_SType != 1 ? holdingInfo.BuyVHolding : holdingInfo.SellVHolding;
              break;
            }
            checked { ++index; }
          }
        }
      }
      return (long) largestNum;
    }

    protected override void Dispose(bool disposing) {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Several labels are hidden but still hold data: lbMinQtyValue, lbPendingPriceValue and
    /// lbPendingLastCountValue. Entering tbPendingValue starts the quantity query, and Load calls
    /// AddData. The Text set here is replaced by the constructor.
    /// </summary>
    private void InitializeComponent() {
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (PendingApplyAll));
      this.pnlContext = new Panel();
      this.statusStrip1 = new StatusStrip();
      this.toolStripStatusLabel1 = new ToolStripStatusLabel();
      this.tbPendingPriceValue = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
      this.lbMinQtyValue = new Label();
      this.lbMinQty = new Label();
      this.tbPendingValue = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
      this.lbPendingUseValue = new Label();
      this.lbPendingUserIDValue = new Label();
      this.lbPendingLastCountValue = new Label();
      this.lbPendingPriceValue = new Label();
      this.lbCommodityNameValue = new Label();
      this.lbCommodityIDValue = new Label();
      this.lbPendingNum = new Label();
      this.lbPendingUse = new Label();
      this.lbPendingUserID = new Label();
      this.lbPendingLastCount = new Label();
      this.lbPendingPrice = new Label();
      this.lbCommodityName = new Label();
      this.lbCommodityID = new Label();
      this.btnPending = new ButtonTemp();
      this.btnCancel = new ButtonTemp();
      this.btnOK = new ButtonTemp();
      this.pnlContext.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      this.SuspendLayout();
      this.pnlContext.Controls.Add((Control) this.statusStrip1);
      this.pnlContext.Controls.Add((Control) this.tbPendingPriceValue);
      this.pnlContext.Controls.Add((Control) this.lbMinQtyValue);
      this.pnlContext.Controls.Add((Control) this.lbMinQty);
      this.pnlContext.Controls.Add((Control) this.btnPending);
      this.pnlContext.Controls.Add((Control) this.tbPendingValue);
      this.pnlContext.Controls.Add((Control) this.lbPendingUseValue);
      this.pnlContext.Controls.Add((Control) this.lbPendingUserIDValue);
      this.pnlContext.Controls.Add((Control) this.lbPendingLastCountValue);
      this.pnlContext.Controls.Add((Control) this.lbPendingPriceValue);
      this.pnlContext.Controls.Add((Control) this.lbCommodityNameValue);
      this.pnlContext.Controls.Add((Control) this.lbCommodityIDValue);
      this.pnlContext.Controls.Add((Control) this.btnCancel);
      this.pnlContext.Controls.Add((Control) this.btnOK);
      this.pnlContext.Controls.Add((Control) this.lbPendingNum);
      this.pnlContext.Controls.Add((Control) this.lbPendingUse);
      this.pnlContext.Controls.Add((Control) this.lbPendingUserID);
      this.pnlContext.Controls.Add((Control) this.lbPendingLastCount);
      this.pnlContext.Controls.Add((Control) this.lbPendingPrice);
      this.pnlContext.Controls.Add((Control) this.lbCommodityName);
      this.pnlContext.Controls.Add((Control) this.lbCommodityID);
      this.pnlContext.Dock = DockStyle.Bottom;
      this.pnlContext.Location = new Point(0, 27);
      this.pnlContext.Name = "pnlContext";
      this.pnlContext.Padding = new Padding(5);
      this.pnlContext.Size = new Size(531, 466);
      this.pnlContext.TabIndex = 10;
      this.statusStrip1.Items.AddRange(new ToolStripItem[1]
      {
        (ToolStripItem) this.toolStripStatusLabel1
      });
      this.statusStrip1.Location = new Point(5, 439);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new Size(521, 22);
      this.statusStrip1.SizingGrip = false;
      this.statusStrip1.TabIndex = 180;
      this.statusStrip1.Text = "statusStrip1";
      this.toolStripStatusLabel1.Font = new Font("微软雅黑", 8f);
      this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      this.toolStripStatusLabel1.Size = new Size(475, 17);
      this.toolStripStatusLabel1.Spring = true;
      this.toolStripStatusLabel1.TextAlign = ContentAlignment.BottomLeft;
      this.tbPendingPriceValue.BorderColor = Color.LightGray;
      this.tbPendingPriceValue.BorderStyle = BorderStyle.FixedSingle;
      this.tbPendingPriceValue.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Decimal;
      this.tbPendingPriceValue.Location = new Point(297, 111);
      this.tbPendingPriceValue.Name = "tbPendingPriceValue";
      this.tbPendingPriceValue.Size = new Size(98, 21);
      this.tbPendingPriceValue.TabIndex = 150;
      this.tbPendingPriceValue.TextChanged += new EventHandler(this.tbPendingPriceValue_TextChanged);
      this.tbPendingPriceValue.KeyPress += new KeyPressEventHandler(this.tbPendingPriceValue_KeyPress);
      this.lbMinQtyValue.AutoSize = true;
      this.lbMinQtyValue.Location = new Point(277, 228);
      this.lbMinQtyValue.Name = "lbMinQtyValue";
      this.lbMinQtyValue.Size = new Size(17, 12);
      this.lbMinQtyValue.TabIndex = 179;
      this.lbMinQtyValue.Text = "--";
      this.lbMinQtyValue.Visible = false;
      this.lbMinQty.AutoSize = true;
      this.lbMinQty.Location = new Point(176, 228);
      this.lbMinQty.Name = "lbMinQty";
      this.lbMinQty.Size = new Size(77, 12);
      this.lbMinQty.TabIndex = 179;
      this.lbMinQty.Text = "最小变动量：";
      this.lbMinQty.Visible = false;
      this.tbPendingValue.BorderColor = Color.LightGray;
      this.tbPendingValue.BorderStyle = BorderStyle.FixedSingle;
      this.tbPendingValue.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Integer;
      this.tbPendingValue.Location = new Point(241, 301);
      this.tbPendingValue.Name = "tbPendingValue";
      this.tbPendingValue.Size = new Size(98, 21);
      this.tbPendingValue.TabIndex = 174;
      this.tbPendingValue.Enter += new EventHandler(this.tbPendingValue_Enter);
      this.lbPendingUseValue.AutoSize = true;
      this.lbPendingUseValue.Location = new Point(262, 265);
      this.lbPendingUseValue.Name = "lbPendingUseValue";
      this.lbPendingUseValue.Size = new Size(17, 12);
      this.lbPendingUseValue.TabIndex = 166;
      this.lbPendingUseValue.Text = "--";
      this.lbPendingUserIDValue.AutoSize = true;
      this.lbPendingUserIDValue.Location = new Point(262, 203);
      this.lbPendingUserIDValue.Name = "lbPendingUserIDValue";
      this.lbPendingUserIDValue.Size = new Size(11, 12);
      this.lbPendingUserIDValue.TabIndex = 168;
      this.lbPendingUserIDValue.Text = "0";
      this.lbPendingUserIDValue.Visible = false;
      this.lbPendingLastCountValue.AutoSize = true;
      this.lbPendingLastCountValue.Location = new Point(262, 173);
      this.lbPendingLastCountValue.Name = "lbPendingLastCountValue";
      this.lbPendingLastCountValue.Size = new Size(11, 12);
      this.lbPendingLastCountValue.TabIndex = 157;
      this.lbPendingLastCountValue.Text = "0";
      this.lbPendingLastCountValue.Visible = false;
      this.lbPendingPriceValue.AutoSize = true;
      this.lbPendingPriceValue.Location = new Point(262, 113);
      this.lbPendingPriceValue.Name = "lbPendingPriceValue";
      this.lbPendingPriceValue.Size = new Size(29, 12);
      this.lbPendingPriceValue.TabIndex = 163;
      this.lbPendingPriceValue.Text = "0.00";
      this.lbPendingPriceValue.Visible = false;
      this.lbCommodityNameValue.AutoSize = true;
      this.lbCommodityNameValue.Location = new Point(262, 85);
      this.lbCommodityNameValue.Name = "lbCommodityNameValue";
      this.lbCommodityNameValue.Size = new Size(17, 12);
      this.lbCommodityNameValue.TabIndex = 160;
      this.lbCommodityNameValue.Text = "--";
      this.lbCommodityIDValue.AutoSize = true;
      this.lbCommodityIDValue.Location = new Point(262, 57);
      this.lbCommodityIDValue.Name = "lbCommodityIDValue";
      this.lbCommodityIDValue.Size = new Size(17, 12);
      this.lbCommodityIDValue.TabIndex = 161;
      this.lbCommodityIDValue.Text = "--";
      this.lbPendingNum.AutoSize = true;
      this.lbPendingNum.Location = new Point(164, 300);
      this.lbPendingNum.Name = "lbPendingNum";
      this.lbPendingNum.Size = new Size(65, 12);
      this.lbPendingNum.TabIndex = 173;
      this.lbPendingNum.Text = "摘单数量：";
      this.lbPendingUse.AutoSize = true;
      this.lbPendingUse.Location = new Point(164, 265);
      this.lbPendingUse.Name = "lbPendingUse";
      this.lbPendingUse.Size = new Size(65, 12);
      this.lbPendingUse.TabIndex = 167;
      this.lbPendingUse.Text = "可买数量：";
      this.lbPendingUserID.AutoSize = true;
      this.lbPendingUserID.Location = new Point(176, 203);
      this.lbPendingUserID.Name = "lbPendingUserID";
      this.lbPendingUserID.Size = new Size(77, 12);
      this.lbPendingUserID.TabIndex = 169;
      this.lbPendingUserID.Text = "挂单方代码：";
      this.lbPendingUserID.Visible = false;
      this.lbPendingLastCount.AutoSize = true;
      this.lbPendingLastCount.Location = new Point(176, 173);
      this.lbPendingLastCount.Name = "lbPendingLastCount";
      this.lbPendingLastCount.Size = new Size(77, 12);
      this.lbPendingLastCount.TabIndex = 156;
      this.lbPendingLastCount.Text = "剩余挂单量：";
      this.lbPendingLastCount.Visible = false;
      this.lbPendingPrice.AutoSize = true;
      this.lbPendingPrice.Location = new Point(188, 113);
      this.lbPendingPrice.Name = "lbPendingPrice";
      this.lbPendingPrice.Size = new Size(71, 12);
      this.lbPendingPrice.TabIndex = 162;
      this.lbPendingPrice.Text = "价     格：";
      this.lbCommodityName.AutoSize = true;
      this.lbCommodityName.Location = new Point(188, 85);
      this.lbCommodityName.Name = "lbCommodityName";
      this.lbCommodityName.Size = new Size(65, 12);
      this.lbCommodityName.TabIndex = 164;
      this.lbCommodityName.Text = "商品名称：";
      this.lbCommodityID.AutoSize = true;
      this.lbCommodityID.Location = new Point(188, 57);
      this.lbCommodityID.Name = "lbCommodityID";
      this.lbCommodityID.Size = new Size(65, 12);
      this.lbCommodityID.TabIndex = 159;
      this.lbCommodityID.Text = "商品代码：";
      this.btnPending.AutoSize = true;
      this.btnPending.BackgroundImage = (Image) componentResourceManager.GetObject("btnPending.BackgroundImage");
      this.btnPending.BackgroundImageLayout = ImageLayout.Stretch;
      this.btnPending.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
      this.btnPending.FlatAppearance.BorderSize = 0;
      this.btnPending.FlatAppearance.MouseDownBackColor = Color.FromArgb(236, 243, 246);
      this.btnPending.FlatAppearance.MouseOverBackColor = Color.FromArgb(236, 243, 246);
      this.btnPending.FlatStyle = FlatStyle.Flat;
      this.btnPending.ForeColor = Color.White;
      this.btnPending.Location = new Point(354, 298);
      this.btnPending.Name = "btnPending";
      this.btnPending.Size = new Size(63, 22);
      this.btnPending.TabIndex = 176;
      this.btnPending.Text = "全部摘单";
      this.btnPending.UseVisualStyleBackColor = true;
      this.btnPending.Visible = false;
      this.btnPending.Click += new EventHandler(this.btnSubscribeAll_Click);
      this.btnCancel.AutoSize = true;
      this.btnCancel.BackColor = SystemColors.AppWorkspace;
      this.btnCancel.BackgroundImage = (Image) componentResourceManager.GetObject("btnCancel.BackgroundImage");
      this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
      this.btnCancel.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
      this.btnCancel.FlatAppearance.BorderSize = 0;
      this.btnCancel.FlatAppearance.MouseDownBackColor = Color.FromArgb(236, 243, 246);
      this.btnCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(236, 243, 246);
      this.btnCancel.FlatStyle = FlatStyle.Flat;
      this.btnCancel.ForeColor = Color.White;
      this.btnCancel.Location = new Point(262, 398);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(56, 22);
      this.btnCancel.TabIndex = 177;
      this.btnCancel.Text = "关 闭";
      this.btnCancel.UseVisualStyleBackColor = false;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      this.btnOK.AutoSize = true;
      this.btnOK.BackColor = SystemColors.AppWorkspace;
      this.btnOK.BackgroundImage = (Image) componentResourceManager.GetObject("btnOK.BackgroundImage");
      this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
      this.btnOK.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
      this.btnOK.FlatAppearance.BorderSize = 0;
      this.btnOK.FlatAppearance.MouseDownBackColor = Color.FromArgb(236, 243, 246);
      this.btnOK.FlatAppearance.MouseOverBackColor = Color.FromArgb(236, 243, 246);
      this.btnOK.FlatStyle = FlatStyle.Flat;
      this.btnOK.ForeColor = Color.White;
      this.btnOK.Location = new Point(176, 398);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(56, 22);
      this.btnOK.TabIndex = 178;
      this.btnOK.Text = "提 交";
      this.btnOK.UseVisualStyleBackColor = false;
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.AutoScaleMode = AutoScaleMode.None;
      this.ClientSize = new Size(531, 493);
      this.Controls.Add((Control) this.pnlContext);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (PendingApplyAll);
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "商品订购";
      this.Load += new EventHandler(this.IssurPurchaseApply_Load);
      this.pnlContext.ResumeLayout(false);
      this.pnlContext.PerformLayout();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Its signature matches NumericQtyInfoS, so QtyS can Invoke it with five boxed arguments.
    /// </summary>
    private delegate void NumericQtyInfoCallback(CommodityInfo commodityInfo, long TradeNum, long ltimes, double lPrice, int lPriceLen);
  }
}
