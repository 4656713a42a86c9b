/*
 * Shows a trading firm's funds as a grid of label and value cells, whose rows and column pairs
 * come from a layout string held by the shared OperationManager. The constructor registers
 * FillFundsInfo as the funds-query callback and forces the window handle to exist. When the
 * callback fires, FillFundsInfo waits for that handle and uses Invoke to run FillFunds on the
 * thread that owns the control. On Load, AddFundTitle creates two columns for each '|' group in
 * fundsItemInfo.m_strItems. FillFunds later walks the same string, turning each ';'-separated key
 * into a label from fundsItemInfo.m_htItemInfo and a value read from the FirmInfoResponseVO, so
 * both methods must see the same layout for rows and columns to line up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Operator.Select;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeClientApp.Zenvovel.ISSUE.Library;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class FundInfo : UserControl
    {
        /// <summary>
        /// Has the same signature as FillFunds, so Invoke can be given a typed delegate with the
        /// response object as its only argument.
        /// </summary>
        public delegate void FundsInfoFill(FirmInfoResponseVO firmInfoResponseVO);
        /// <summary>
        /// Replaced on every FillFundsInfo call, so it holds whichever delegate was most recently
        /// passed to Invoke.
        /// </summary>
        public FundsInfoFill fundsInfoFill;

        /// <summary>
        /// Shared singleton. It provides the callback slot in selectFundsInfo and the layout data
        /// in fundsItemInfo (m_strItems and m_htItemInfo) that both AddFundTitle and FillFunds
        /// read.
        /// </summary>
        OperationManager operationManager = OperationManager.GetInstance();
        /// <summary>
        /// Connects the control to the funds query as soon as it is built, before it is ever shown.
        /// </summary>
        public FundInfo()
        {
            // Creates lstVFunds and hooks the Load event to FundInforW_Load. It must run before
            // the callback is registered, because FillFunds writes into lstVFunds.
            InitializeComponent();
            // Plain assignment replaces any earlier handler, so only the most recently constructed
            // FundInfo receives funds responses.
            operationManager.selectFundsInfo.firmInfoCallBack = new TradeClientApp.Zenvovel.ISSUE.Operator.Select.SelectFundsInfo.FirmInfoCallBack(FillFundsInfo);
            // Forces the window handle to exist now. Invoke in FillFundsInfo needs a handle, so
            // without this a response that arrives before the control is displayed would leave
            // HandleCreated polling until the control is shown.
            CreateHandle();
        }
        //填充表格
        public void FillFundsInfo(FirmInfoResponseVO firmInfoResponseVO)
        {
            // Because the work is marshalled through Invoke, this callback can be called from any
            // thread.
            try
            {
                // Binds to FillFunds, the method that actually rebuilds the rows.
                fundsInfoFill = new FundsInfoFill(FillFunds);
                //使用Invoke相当于线程同步
                HandleCreated();
                // Invoke runs FillFunds on the thread that owns the handle and blocks the caller
                // until it returns, so the response is rendered before this callback completes.
                this.Invoke(fundsInfoFill, firmInfoResponseVO);
            }
            catch (Exception ex)
            {
                // Failures of the marshalling itself end up here, for example Invoke on a control
                // that was disposed while HandleCreated was waiting. Exceptions thrown in
                // FillFunds before its own try block, such as one from FirmName.Trim() or from the
                // CDS loop, travel back through Invoke and are logged here too.
                WriteLog.WriteMsg("填充资金信息错误：" + ex.Message);
            }
        }
        //加载数据 表头
        private void FundInforW_Load(object sender, EventArgs e)
        {
            //动态添加表头
            AddFundTitle();
        }

        /// <summary>
        /// 添加表头
        /// </summary>
        private void AddFundTitle()
        {
            // Same layout string that FillFunds parses. Only the number of '|' groups matters
            // here. Split is called on it directly, so it must be non-null when Load fires.
            string testTest = operationManager.fundsItemInfo.m_strItems;

            // Example: "A;B;C|D;E" splits into two groups, so two column pairs are added. An empty
            // string still gives one group and therefore one pair.
            string[] arrTestTest = testTest.Split('|');
            // The columns are created once, on Load. FillFunds later clears only the rows, so the
            // number of groups has to stay the same between Load and each fill.
            for (int i = 0; i < arrTestTest.Length; i++)
            {
                // Each group gets a left-aligned label column followed by a right-aligned value
                // column, both 140 pixels wide. In group j, FillFunds puts itemInfo.name into the
                // label column and the formatted value into the value column.
                lstVFunds.Columns.Add("项目", 140, HorizontalAlignment.Left);
                // Right alignment suits the numeric values that fill this column in most rows.
                lstVFunds.Columns.Add("项目值", 140, HorizontalAlignment.Right);
            }
        }
        /// <summary>
        /// 成功请求资金后 在资金列表中显示数据
        /// </summary>
        /// <param name="firmInfoResponseVO"></param>
        public void FillFunds(FirmInfoResponseVO firmInfoResponseVO)
        {
            // In Details view the row height follows the small image height. This 1x15 image list
            // therefore makes each row 15 pixels tall, while the 1-pixel width leaves almost no
            // indent before the label text. A new list is made on every fill.
            ImageList m = new ImageList();
            m.ImageSize = new System.Drawing.Size(1, 15);
            lstVFunds.SmallImageList = m;
            // Collects every code in the response into one display string, which becomes the value
            // of the Code row.
            string allCD = string.Empty;
            for (int cdNumber = 0; cdNumber < firmInfoResponseVO.CDS.Count; cdNumber++)
            {
                // Each CDS entry is expected to be a Code. codeObj.CD is read without a check, so
                // the loop depends on that.
                Code codeObj = firmInfoResponseVO.CDS[cdNumber] as Code;
                // Codes "A" and "B" give "A/B/", including the trailing slash. An empty CDS leaves
                // allCD empty, and that later suppresses the Code row entirely.
                allCD += codeObj.CD + "/";
            }
            // Value of the FirmID row: the firm id followed by the trimmed firm name in
            // parentheses, for example "1001(name)". FirmName must be non-null, because Trim is
            // called on it.
            string firInfo = firmInfoResponseVO.FirmID + "(" + firmInfoResponseVO.FirmName.Trim() + ")";

            // Only the rows are removed. The column pairs from AddFundTitle stay, and every fill
            // rebuilds all rows from scratch.
            lstVFunds.Items.Clear();

            //资金面项目
            try
            {
                // Read again on every fill, so the rows always follow the current layout string,
                // while the columns keep the shape it had at Load.
                string testTest = operationManager.fundsItemInfo.m_strItems;

                string[] arrTestTest = testTest.Split('|');
               
                // j walks the column groups. Group 0 creates the rows, and each later group
                // appends one more label/value pair to the rows that already exist.
                for (int j = 0; j < arrTestTest.Length; j++)
                {
                    // One group: the ';'-separated keys for one column pair, from top row to
                    // bottom row.
                    string str = arrTestTest[j];
                    string[] strrr = str.Split(';');
                    // s is the row position inside the group. Example, "FirmID;Margin|Status;Fee":
                    // group 0 creates row 0 (FirmID) and row 1 (Margin). Group 1 then appends
                    // Status to row 0 and Fee to row 1, as sub-items in the third and fourth
                    // columns.
                    for (int s = 0; s < strrr.Length; s++)
                    {
                        // Stays null when no row exists yet at position s. The branch that matches
                        // the key then creates the row instead of appending to it.
                        ListViewItem item = null;
                        // A row is reused only if one already exists at index s. Keys that match
                        // no branch add nothing, so the rows of the first group close up: with
                        // "X;FirmID", FirmID becomes row 0. If a later group has more keys than
                        // there are rows, the extra keys create new rows, and their cells land in
                        // the first column pair.
                        if (s < lstVFunds.Items.Count)
                        {
                            item = lstVFunds.Items[s] as ListViewItem;
                        }
                        // Fetched from m_htItemInfo under the same key as the layout token. name
                        // is the label text and format is the numeric format string. If a key is
                        // missing from the table, the cast or the name access throws, and the
                        // catch at the end shows the message.
                        ColItemInfo itemInfo;
                        // Every branch below follows one pattern: the label goes either into a new
                        // row or as the next sub-item of row s, and then the value cell is added.
                        // The keys are all distinct, so each token matches at most one branch.
                        if (strrr[s].Equals("FirmID"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["FirmID"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }

                            // The value here is text, the firm id and name built above, rather
                            // than a formatted number.
                            item.SubItems.Add(firInfo);
                        }
                        if (strrr[s].Equals("Jysqy"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["Jysqy"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }

                            // Jysqy shows InitFund with GlobalPend.formatMoney passed through
                            // GlobalPend.BuilderString, ignoring itemInfo.format. The InitFund key
                            // further down shows the same field using the table's format.
                            item.SubItems.Add(GlobalPend.BuilderString(firmInfoResponseVO.InitFund.ToString(GlobalPend.formatMoney)));
                        }
                        if (strrr[s].Equals("HoldGain"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["HoldGain"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // HoldGain shows YesterdayBail, formatted with the format from its
                            // table entry.
                            item.SubItems.Add(firmInfoResponseVO.YesterdayBail.ToString(itemInfo.format));

                        }
                        if (strrr[s].Equals("DynRight"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["DynRight"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // DynRight shows YesterdayFL, formatted with the table's format.
                            item.SubItems.Add(firmInfoResponseVO.YesterdayFL.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("Margin"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["Margin"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // Margin shows CurrentBail, which is also the divisor of the Zjaql
                            // percentage below.
                            item.SubItems.Add(firmInfoResponseVO.CurrentBail.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("Lfpl"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["Lfpl"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // Lfpl shows CurrentFL, formatted with the table's format.
                            item.SubItems.Add(firmInfoResponseVO.CurrentFL.ToString(itemInfo.format));

                        }
                        if (strrr[s].Equals("FreezFund"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["FreezFund"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // FreezFund shows OrderFrozenFund in money format. The OrderFrozenFund
                            // key shows the same field, but only when isHaveBuyWay is set.
                            item.SubItems.Add(GlobalPend.BuilderString(firmInfoResponseVO.OrderFrozenFund.ToString(GlobalPend.formatMoney)));
                        }
                        if (strrr[s].Equals("FreezComm"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["FreezComm"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // FreezComm shows OtherFrozenFund in money format. The OtherFrozenFund
                            // key shows the same field, under the same isHaveBuyWay condition.
                            item.SubItems.Add(GlobalPend.BuilderString(firmInfoResponseVO.OtherFrozenFund.ToString(GlobalPend.formatMoney)));
                        }
                        if (strrr[s].Equals("RealFunds"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["RealFunds"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // RealFunds shows RealFund in money format. RealFund is also part of
                            // the numerator of the Zjaql ratio.
                            item.SubItems.Add(GlobalPend.BuilderString(firmInfoResponseVO.RealFund.ToString(GlobalPend.formatMoney)));
                        }
                        if (strrr[s].Equals("Comm"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["Comm"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // The Comm key shows the Fee field, not Comm. The ServiceFee key is
                            // the one that shows the Comm field.
                            item.SubItems.Add(GlobalPend.BuilderString(firmInfoResponseVO.Fee.ToString(GlobalPend.formatMoney)));
                        }
                        if (strrr[s].Equals("SellAboutM"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["SellAboutM"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // SellAboutM reads the field of the same name, in money format.
                            item.SubItems.Add(GlobalPend.BuilderString(firmInfoResponseVO.SellAboutM.ToString(GlobalPend.formatMoney)));
                        }
                        if (strrr[s].Equals("TransLiqpl"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["TransLiqpl"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // TransLiqpl shows TransferPL, formatted with the table's format.
                            item.SubItems.Add(firmInfoResponseVO.TransferPL.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("CollectionPL"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["CollectionPL"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // CollectionPL reads the field of the same name, formatted with the
                            // table's format.
                            item.SubItems.Add(firmInfoResponseVO.CollectionPL.ToString(itemInfo.format));
                        }

                        if (strrr[s].Equals("AddFund"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["AddFund"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // AddFund shows CurrentRight in money format. The CurrentRight key
                            // near the end shows the same field with the table's format.
                            item.SubItems.Add(GlobalPend.BuilderString(firmInfoResponseVO.CurrentRight.ToString(GlobalPend.formatMoney)));
                        }
                        if (strrr[s].Equals("Ioamt"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["Ioamt"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // Ioamt shows InOutFund in money format.
                            item.SubItems.Add(GlobalPend.BuilderString(firmInfoResponseVO.InOutFund.ToString(GlobalPend.formatMoney)));
                        }
                        if (strrr[s].Equals("MarginAmt"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["MarginAmt"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // MarginAmt shows HoldingPL, formatted with the table's format.
                            item.SubItems.Add(firmInfoResponseVO.HoldingPL.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("ChkFund"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["ChkFund"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // ChkFund shows OtherChange in money format. The OtherChange key shows
                            // it again with the table's format.
                            item.SubItems.Add(GlobalPend.BuilderString(firmInfoResponseVO.OtherChange.ToString(GlobalPend.formatMoney)));
                        }
                        if (strrr[s].Equals("Empty"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["Empty"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // Empty gives a labelled row whose value cell is blank, which keeps
                            // the label/value pair aligned. The "null" key at the end is
                            // different: it adds a row with no label at all.
                            item.SubItems.Add("");
                        }
                        if (strrr[s].Equals("GoodsFund"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["GoodsFund"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // GoodsFund, IssueFund, CurrentFund and CommodityValue each read the
                            // field of the same name, in money format.
                            item.SubItems.Add(GlobalPend.BuilderString(firmInfoResponseVO.GoodsFund.ToString(GlobalPend.formatMoney)));
                        }
                        if (strrr[s].Equals("IssueFund"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["IssueFund"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            item.SubItems.Add(GlobalPend.BuilderString(firmInfoResponseVO.IssueFund.ToString(GlobalPend.formatMoney)));
                        }
                        if (strrr[s].Equals("CurrentFund"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["CurrentFund"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            item.SubItems.Add(GlobalPend.BuilderString(firmInfoResponseVO.CurrentFund.ToString(GlobalPend.formatMoney)));
                        }
                        if (strrr[s].Equals("CommodityValue"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["CommodityValue"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            item.SubItems.Add(GlobalPend.BuilderString(firmInfoResponseVO.CommodityValue.ToString(GlobalPend.formatMoney)));
                        }
                        if (strrr[s].Equals("ServiceFee"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["ServiceFee"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // ServiceFee shows the Comm field in money format, while the Comm key
                            // shows Fee.
                            item.SubItems.Add(GlobalPend.BuilderString(firmInfoResponseVO.Comm.ToString(GlobalPend.formatMoney)));
                        }
                        if (strrr[s].Equals("RegWarHoseFee"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["RegWarHoseFee"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // RegWarHoseFee reads the field of the same name in money format. It
                            // is a different key from WareHouseRegFee below, which uses the
                            // table's format.
                            item.SubItems.Add(GlobalPend.BuilderString(firmInfoResponseVO.RegWarHoseFee.ToString(GlobalPend.formatMoney)));
                        }
                        if (strrr[s].Equals("Status"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["Status"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // Status is used as an index into GlobalPend.FirmStatusStrArr. A value
                            // outside that array throws, which stops the fill at this row and
                            // leads to the message box.
                            item.SubItems.Add(GlobalPend.FirmStatusStrArr[(int)firmInfoResponseVO.Status]);
                        }

                        if (strrr[s].Equals("Cur_Open"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["Cur_Open"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // Cur_Open shows CurrentOpen with a plain ToString(), ignoring
                            // itemInfo.format.
                            item.SubItems.Add(firmInfoResponseVO.CurrentOpen.ToString());
                        }
                        if (strrr[s].Equals("Virtual_Open"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["Virtual_Open"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // Virtual_Open shows CurMHolding, also with a plain ToString().
                            item.SubItems.Add(firmInfoResponseVO.CurMHolding.ToString());
                        }
                        if (strrr[s].Equals("Zjaql"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["Zjaql"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }

                            // Zjaql is the percentage ratio of RealFund plus CurrentBail to
                            // CurrentBail.
                            double a = 0;
                            // A CurrentBail of zero or below would divide by zero or flip the sign
                            // of the ratio, so that case is shown as the cap 999.99 instead.
                            if (firmInfoResponseVO.CurrentBail <= 0)
                                a = 999.99;
                            else
                                a = ((firmInfoResponseVO.RealFund + firmInfoResponseVO.CurrentBail) * 100) / firmInfoResponseVO.CurrentBail;
                            // Values above 999.999 show as 999.99. A value strictly between 99.99
                            // and 100, such as 99.995, is forced to 99.99. Example: RealFund 500
                            // and CurrentBail 1000 give 1500*100/1000 = 150. RealFund 20000 with
                            // CurrentBail 1000 gives 2100, which shows as 999.99.
                            if (a > 999.999)
                                a = 999.99;
                            else if (a > 99.99 && a < 100)
                                a = 99.99;
                            // The number is formatted with the table's format string, and then a
                            // literal "%" is appended.
                            item.SubItems.Add(a.ToString(itemInfo.format) + "%");
                        }
                        if (strrr[s].Equals("Code"))
                        {
                            // When the response carries no codes, the Code row is skipped
                            // altogether. In a group after the first, this leaves row s one pair
                            // short, and it shifts which rows the later keys of that group reach.
                            if (allCD.Length > 0)
                            {
                                itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["Code"];
                                if (item == null)
                                {
                                    item = new ListViewItem(itemInfo.name);
                                    lstVFunds.Items.Add(item);
                                }
                                else
                                {
                                    item.SubItems.Add(itemInfo.name);
                                }
                                // The value is the slash-joined code list built at the top of the
                                // method.
                                item.SubItems.Add(allCD);
                            }
                        }
                        if (strrr[s].Equals("FirmTpye"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["FirmTpye"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // FirmTpye, spelled that way in the layout and in the table key, shows
                            // FirmType formatted with itemInfo.format.
                            item.SubItems.Add(firmInfoResponseVO.FirmType.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("InitFund"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["InitFund"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // InitFund, InFund and OutFund each read the field of the same name,
                            // using the table's format.
                            item.SubItems.Add(firmInfoResponseVO.InitFund.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("InFund"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["InFund"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            item.SubItems.Add(firmInfoResponseVO.InFund.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("OutFund"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["OutFund"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            item.SubItems.Add(firmInfoResponseVO.OutFund.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("HKSell"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["HKSell"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // HKSell and HKBuy read the fields of the same name, using the table's
                            // format.
                            item.SubItems.Add(firmInfoResponseVO.HKSell.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("HKSellMinus"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["HKSellMinus"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // HKSellMinus shows exactly the same HKSell value. Only its label and
                            // format, taken from its own table entry, differ.
                            item.SubItems.Add(firmInfoResponseVO.HKSell.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("HKBuy"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["HKBuy"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            item.SubItems.Add(firmInfoResponseVO.HKBuy.ToString(itemInfo.format));
                        }

                        if (strrr[s].Equals("CurFreezeFund"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["CurFreezeFund"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // CurFreezeFund and CurUnfreezeFund read the fields of the same name,
                            // using the table's format.
                            item.SubItems.Add(firmInfoResponseVO.CurFreezeFund.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("CurFreezeFundMinus"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["CurFreezeFundMinus"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // CurFreezeFundMinus shows the same CurFreezeFund value, with its own
                            // label and format.
                            item.SubItems.Add(firmInfoResponseVO.CurFreezeFund.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("CurUnfreezeFund"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["CurUnfreezeFund"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            item.SubItems.Add(firmInfoResponseVO.CurUnfreezeFund.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("IssuanceFee"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["IssuanceFee"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // IssuanceFee and SGFreezeFund read the fields of the same name, using
                            // the table's format.
                            item.SubItems.Add(firmInfoResponseVO.IssuanceFee.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("SGFreezeFund"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["SGFreezeFund"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            item.SubItems.Add(firmInfoResponseVO.SGFreezeFund.ToString(itemInfo.format));
                        }
                        // The three frozen-fund keys appear only when GlobalPend.isHaveBuyWay is
                        // true. When it is false, the token is treated like an unknown key and
                        // adds no cell.
                        if (strrr[s].Equals("OrderFrozenFund") && GlobalPend.isHaveBuyWay)
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["OrderFrozenFund"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            item.SubItems.Add(firmInfoResponseVO.OrderFrozenFund.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("OrderFrozenFundMinus") && GlobalPend.isHaveBuyWay)
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["OrderFrozenFundMinus"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // OrderFrozenFundMinus shows the same OrderFrozenFund value, with its
                            // own label and format.
                            item.SubItems.Add(firmInfoResponseVO.OrderFrozenFund.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("OtherFrozenFund") && GlobalPend.isHaveBuyWay)
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["OtherFrozenFund"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            item.SubItems.Add(firmInfoResponseVO.OtherFrozenFund.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("Fee"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["Fee"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // Fee shows the Fee field with the table's format. The Comm key shows
                            // that same field in money format.
                            item.SubItems.Add(firmInfoResponseVO.Fee.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("WareHouseRegFee"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["WareHouseRegFee"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // WareHouseRegFee, WareHouseCancelFee, TransferFee, DistributionFee
                            // and OtherFee each read the field of the same name, using the table's
                            // format.
                            item.SubItems.Add(firmInfoResponseVO.WareHouseRegFee.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("WareHouseCancelFee"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["WareHouseCancelFee"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            item.SubItems.Add(firmInfoResponseVO.WareHouseCancelFee.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("TransferFee"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["TransferFee"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            item.SubItems.Add(firmInfoResponseVO.TransferFee.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("DistributionFee"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["DistributionFee"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            item.SubItems.Add(firmInfoResponseVO.DistributionFee.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("OtherFee"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["OtherFee"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            item.SubItems.Add(firmInfoResponseVO.OtherFee.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("OtherChange"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["OtherChange"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            item.SubItems.Add(firmInfoResponseVO.OtherChange.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("MarketValue"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["MarketValue"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // MarketValue reads the field of the same name, using the table's
                            // format.
                            item.SubItems.Add(firmInfoResponseVO.MarketValue.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("UsableFund"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["UsableFund"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // UsableFund reads the field of the same name, using the table's
                            // format.
                            item.SubItems.Add(firmInfoResponseVO.UsableFund.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("UsableFundAdd"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["UsableFundAdd"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // UsableFundAdd shows the same UsableFund value, with its own label
                            // and format.
                            item.SubItems.Add(firmInfoResponseVO.UsableFund.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("DesirableFund"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["DesirableFund"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // DesirableFund reads the field of the same name, using the table's
                            // format.
                            item.SubItems.Add(firmInfoResponseVO.DesirableFund.ToString(itemInfo.format));
                        }
                        if (strrr[s].Equals("CurrentRight"))
                        {
                            itemInfo = (ColItemInfo)operationManager.fundsItemInfo.m_htItemInfo["CurrentRight"];
                            if (item == null)
                            {
                                item = new ListViewItem(itemInfo.name);
                                lstVFunds.Items.Add(item);
                            }
                            else
                            {
                                item.SubItems.Add(itemInfo.name);
                            }
                            // CurrentRight shows the same field that AddFund shows in money
                            // format, but here with the table's format.
                            item.SubItems.Add(firmInfoResponseVO.CurrentRight.ToString(itemInfo.format));
                        }
                        // The literal token "null" always appends a new blank row, even in later
                        // groups where row s already exists, so it works as a separator line. It
                        // needs no table entry.
                        if (strrr[s].Equals("null"))
                        {
                            item = new ListViewItem("");
                            lstVFunds.Items.Add(item);

                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure inside the loop, such as a missing table key or an out-of-range
                // status, is shown to the user. Rows added before the failure stay in the list.
                MessageBox.Show(e.Message);
            }

        }

        //判断是否创建句柄
        public void HandleCreated()
        {
            // Polls until the handle exists or the control is disposed. The disposed check stops
            // the loop from waiting forever on a control that can no longer get a handle. Because
            // the constructor calls CreateHandle, this normally returns at once.
            while (!this.IsHandleCreated && !this.IsDisposed)
            {
                // Blocks the calling thread for 100 ms between checks; the control's own message
                // loop is not involved in this wait.
                System.Threading.Thread.Sleep(100);
            }
        }


    }
}
