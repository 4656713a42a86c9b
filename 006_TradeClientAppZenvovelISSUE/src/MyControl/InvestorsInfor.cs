/*
 * Shows one investor's details as name/value rows in a ListView. The constructor registers
 * FillInvestorInfo as the callback on the shared OperationManager's investor query. When a result
 * arrives, FillInvestorInfo waits until the control's window handle exists, then uses Invoke so
 * that FillInvestor rebuilds the list on the UI thread. FillInvestor takes its layout from
 * operationManager.investorItemInfo: m_strItems lists the field keys, and m_htItemInfo maps each
 * key to a display name. Errors in either step are written to the log rather than thrown.
 */
using System;
using System.Windows.Forms;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
using TradeClientApp.Zenvovel.ISSUE.Library;
using System.Threading;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class InvestorsInfor : UserControl
    {
        /// <summary>
        /// Shared instance; both the callback registration and the layout tables come from it.
        /// </summary>
        OperationManager operationManager = OperationManager.GetInstance();
        /// <summary>
        /// Invoke takes a Delegate, so FillInvestor is wrapped in this typed delegate before being
        /// marshalled.
        /// </summary>
        public delegate void InvestorFill(InvestorInfoResponseVO investorInfoResponseVO);
        public InvestorFill investorFill;


        public InvestorsInfor()
        {
            InitializeComponent();

            // Plain assignment replaces any callback set earlier, so only the InvestorsInfor built
            // most recently receives query results.
            operationManager.selectInvestorInfo.invsetorCallBack = new TradeClientApp.Zenvovel.ISSUE.Operator.Select.SelectInvestorInfo.InvestorCallBack(FillInvestorInfo);
            // Forces the window handle to exist now, so Invoke in FillInvestorInfo can succeed
            // even before the control is shown.
            this.CreateHandle();
        }

        //填充投资者信息，回调
        public void FillInvestorInfo(InvestorInfoResponseVO investorInfoResponseVO)
        {
            try
            {
                investorFill = FillInvestor;
                // Invoke needs a handle, so this blocks the calling thread until one exists.
                HandleCreated();//判断控件的句柄是否已创建 


                // Runs FillInvestor on the thread that owns the handle and blocks until it
                // returns. An exception raised before FillInvestor's own try block, such as a null
                // investorResponseVO, comes back through Invoke and is logged here.
                Invoke(investorFill, new object[] { investorInfoResponseVO });
            }
            catch (Exception ex)
            {
                WriteLog.WriteMsg("填充投资人信息" + ex.Message);
            }
        }

        //写入显示投资者信息ListView
        public void FillInvestor(InvestorInfoResponseVO investorResponseVO)
        {
            string Account = string.Empty;
            Account = investorResponseVO.Account;

            // Clear removes both the items and the columns, so every call rebuilds the whole view
            // from the layout string.
            this.lstInvestors.Clear();
            try
            {
                // '|' separates groups and ';' separates field keys within a group. Each group
                // adds a pair of columns, and the j-th key of every group lands on ListView item
                // j. For example, "Account;Name|Bank" gives item 0 = Account name, account, Bank
                // name, bank and item 1 = Name name, name, in four columns.
                string[] strRow = operationManager.investorItemInfo.m_strItems.Split('|');
                for (int i = 0; i < strRow.Length; i++)
                {
                    //设置列头
                    this.lstInvestors.Columns.Add("项目", 150, HorizontalAlignment.Left);
                    this.lstInvestors.Columns.Add("项目值", 180, HorizontalAlignment.Right);

                    string[] strCell = strRow[i].Split(';');
                    for (int j = 0; j < strCell.Length; j++)
                    {
                        ListViewItem lvItem = null;
                        {
                            // From the second group on, an item already exists at index j, so the
                            // name and value are appended as two more subitems instead of starting
                            // a new row.
                            if (j < this.lstInvestors.Items.Count)
                                lvItem = this.lstInvestors.Items[j];

                        }

                        // Keys are matched exactly and case-sensitively; a key that matches none
                        // of the six cases adds nothing at index j.
                        if (strCell[j].Equals("Account"))
                        {
                            ColItemInfo itemInfo = (ColItemInfo)operationManager.investorItemInfo.m_htItemInfo["Account"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(itemInfo.name);
                                this.lstInvestors.Items.Add(lvItem);

                            }
                            else
                            {
                                lvItem.SubItems.Add(itemInfo.name);

                            }
                            // Uses the value copied from the response before the list was cleared.
                            lvItem.SubItems.Add(Account);

                        }
                        if (strCell[j].Equals("Name"))
                        {
                            ColItemInfo itemInfo = (ColItemInfo)operationManager.investorItemInfo.m_htItemInfo["Name"];


                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(itemInfo.name);
                                this.lstInvestors.Items.Add(lvItem);
                            }
                            else
                            {

                                lvItem.SubItems.Add(itemInfo.name);

                            }
                            lvItem.SubItems.Add(investorResponseVO.Name);
                        }
                        if (strCell[j].Equals("Bank"))
                        {
                            ColItemInfo itemInfo = (ColItemInfo)operationManager.investorItemInfo.m_htItemInfo["Bank"];

                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(itemInfo.name);
                                this.lstInvestors.Items.Add(lvItem);

                            }
                            else
                            {

                                lvItem.SubItems.Add(itemInfo.name);

                            }
                            lvItem.SubItems.Add(investorResponseVO.Bank);
                        }
                        if (strCell[j].Equals("Phone"))
                        {
                            ColItemInfo itemInfo = (ColItemInfo)operationManager.investorItemInfo.m_htItemInfo["Phone"];

                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(itemInfo.name);
                                this.lstInvestors.Items.Add(lvItem);

                            }
                            else
                            {

                                lvItem.SubItems.Add(itemInfo.name);

                            }
                            lvItem.SubItems.Add(investorResponseVO.Phone);
                        }
                        if (strCell[j].Equals("IDNum"))
                        {
                            ColItemInfo itemInfo = (ColItemInfo)operationManager.investorItemInfo.m_htItemInfo["IDNum"];


                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(itemInfo.name);
                                this.lstInvestors.Items.Add(lvItem);

                            }
                            else
                            {

                                lvItem.SubItems.Add(itemInfo.name);

                            }
                            lvItem.SubItems.Add(investorResponseVO.IDNum);
                        }
                        //投资者通讯信息
                        if (strCell[j].Equals("AgentPhoneOne"))
                        {
                            // The same create-or-append pattern repeats for each recognised key;
                            // only the display-name key and the response field change.
                            ColItemInfo itemInfo = (ColItemInfo)operationManager.investorItemInfo.m_htItemInfo["AgentPhoneOne"];
                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(itemInfo.name);
                                this.lstInvestors.Items.Add(lvItem);

                            }
                            else
                            {

                                lvItem.SubItems.Add(itemInfo.name);

                            }
                            lvItem.SubItems.Add(investorResponseVO.AgentPhoneOne);


                        }
                        if (strCell[j].Equals("AgentPhoneTwo"))
                        {
                            ColItemInfo itemInfo = (ColItemInfo)operationManager.investorItemInfo.m_htItemInfo["AgentPhoneTwo"];

                            if (lvItem == null)
                            {
                                lvItem = new ListViewItem(itemInfo.name);
                                this.lstInvestors.Items.Add(lvItem);

                            }
                            else
                            {

                                lvItem.SubItems.Add(itemInfo.name);

                            }
                            lvItem.SubItems.Add(investorResponseVO.AgentPhoneTwo);
                        }
                    }

                }
            }
            catch (Exception e)
            {

                // The exception is logged and swallowed, so the list keeps whatever items were
                // added before the failure.
                WriteLog.WriteMsg("查询投资人信息错误：" + e.Message);
            }
        }

        //判断控件的句柄是否已创建 
        public void HandleCreated()
        {
            // Polls every 100 ms with no timeout. Because the constructor calls CreateHandle, the
            // loop normally exits at once.
            while (!IsHandleCreated)
            {
                Thread.Sleep(100);
            }
        }
    }
}
