/*
 * Fills the order-entry form's market, commodity and transaction-mode lists from Global.MarketHT
 * and the commodity data set. It also keeps a per-commodity info cache in htCommodity, which is
 * filled on demand through dataProcess. Commodity and quote lookups run on thread-pool threads and
 * hand their results to the UI thread through Invoke after HandleCreated; there they set price
 * precision, step sizes and the three bid and three ask levels. Selecting a commodity resets the
 * inputs, then enables and checks the buy/sell and radioO/radioL buttons by trade mode and firm
 * membership. Clicking quote labels copies their values into the price and quantity inputs, and
 * double-clicking also submits through buttonOrder_Click. Toolbar and hover handlers open
 * companion windows or show hints, and double-clicking the status area retries logon after a
 * connection drop.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Threading;

using ToolsLibrary.util;
using ToolsLibrary.net;

using PluginInterface;

using MELNOTOR.Log;

using TradeInterface.Zenvovel.ISSUE.DataVO;

using TradeClientApp.Zenvovel.ISSUE.Library;

namespace TradeClientApp.Zenvovel.ISSUE
{
    /// <summary>
    /// MainForm 应用程序主窗口界面
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region 查询品种代码
        /// <summary>
        /// Returns true when a row of the commodity table carries the given code. With more than
        /// one market loaded, the row's MarKet column must also equal the current marketID, so a
        /// code listed only under another market returns false. An empty table returns false.
        /// </summary>
        private bool CheckCommodity(string commodityCode)
        {
            bool boolcheck = false;
            if (Zenvovel.ISSUE.Library.Global.MarketHT.Count > 1)
            {
                foreach (DataRow dr in dsCommodity.Tables[0].Rows)
                {
                    if (dr["commodityCode"].ToString().Equals(commodityCode) && dr["MarKet"].ToString().Equals(marketID))
                    {
                        boolcheck = true;
                        break;
                    }
                }
            }
            else
            {
                foreach (DataRow dr in dsCommodity.Tables[0].Rows)
                {
                    if (dr["commodityCode"].ToString().Equals(commodityCode))
                    {
                        boolcheck = true;
                        break;
                    }
                }
            }
            return boolcheck;
        }

        /// <summary>
        /// Serves commodity details from the htCommodity cache, querying dataProcess for the
        /// current marketID only when the key is missing or its entry is null. A null query result
        /// is returned as is and is not cached, so the next call queries again.
        /// </summary>
        internal CommodityInfo GetCommodityInfo(string commodityID)
        {
            // The new instance is replaced on both branches below and never reaches the caller.
            CommodityInfo commodityInfo = new CommodityInfo();
            if (htCommodity.ContainsKey(commodityID) == false || htCommodity[commodityID] == null)
            {
                commodityInfo = dataProcess.QueryCommodityInfo(marketID, commodityID);
                // The key is checked again before adding because GetCom calls this method from
                // thread-pool threads, so an entry for the same code can appear after the first
                // check.
                if (commodityInfo != null && htCommodity.ContainsKey(commodityID) == false)
                {
                    // Hashtable.Add throws ArgumentException on a duplicate key. Any failure here
                    // is ignored, and the freshly queried value is still returned.
                    try
                    {
                        htCommodity.Add(commodityID, commodityInfo);
                    }
                    catch (ArgumentException)
                    {

                    }
                    catch (Exception)
                    {

                    }
                }
            }
            else
            {
                commodityInfo = (CommodityInfo)htCommodity[commodityID];
            }
            return commodityInfo;
        }

        #endregion

        #region 市场服务类型列表
        /// <summary>
        /// 市场服务类型列表
        /// </summary>
        private void ComboMarKetLoad()
        {
            // Binds the market combo to one entry per non-null MarkeInfo in Global.MarketHT,
            // showing ShortName and carrying MarketID as the value. It then switches the form to
            // market selection by hiding the transaction-mode labels and combos and showing the
            // market ones.
            ArrayList arMarKet = new ArrayList();


            if (Zenvovel.ISSUE.Library.Global.MarketHT != null)
            {
                foreach (DictionaryEntry item in Zenvovel.ISSUE.Library.Global.MarketHT)
                {
                    MarkeInfo marketInfo = (MarkeInfo)item.Value;
                    if (marketInfo != null)
                    {
                        arMarKet.Add(new AddValue(marketInfo.ShortName, marketInfo.MarketID));
                    }
                }
                comboMarKet.DisplayMember = "Display";
                comboMarKet.ValueMember = "Value";
                // Clearing DataSource first makes the combo rebind to the new list when this
                // method runs again.
                comboMarKet.DataSource = null;
                comboMarKet.DataSource = arMarKet;
            }
            comboMarKet.SelectedIndex = 0;
            labTrancCode.Visible = false;
            tbTranc.Visible = false;
            comboTranc.Visible = false;

            labelTrancF2.Visible = false;
            comboTrancF2.Visible = false;
            labelTrancF3.Visible = false;
            comboTrancF3.Visible = false;
            labelTrancF4.Visible = false;
            comboTrancF4.Visible = false;

            labelTrancF6.Visible = false;

            comTranc.Visible = false;

            labelMarKet.Visible = true;
            comboMarKet.Visible = true;


        }
        #endregion

        #region 商品品种列表
        /// <summary>
        /// 商品品种列表
        /// </summary>
        private void ComboCommodityLoad()
        {

            // count tracks only the entries added to comboCommodity. Each filter list (F2 to F4)
            // starts with 全部 at index 0, followed by bare codes. comboCommodity gets "code name"
            // text, which GetCommodityID later splits at the first space.
            int count = 0;
            //增加商品品种代码列表
            comboCommodityF2.Items.Add("全部");
            comboCommodityF3.Items.Add("全部");
            comboCommodityF4.Items.Add("全部");
            foreach (DataRow item in dsCommodity.Tables[0].Rows)
            {
                // With several markets only rows whose Flag is true are used. If queryMarketID is
                // set, all four lists get only that market's rows. Otherwise the filter lists get
                // flagged rows of every market, and comboCommodity only the rows of the current
                // marketID.
                if (Zenvovel.ISSUE.Library.Global.MarketHT.Count > 1)
                {
                    if ((bool)item["Flag"])
                    {
                        if (queryMarketID != null && queryMarketID.Length > 0)
                        {
                            if (item["MarKet"].ToString().Equals(queryMarketID))
                            {
                                comboCommodityF2.Items.Add(item["commodityCode"].ToString());
                                comboCommodityF3.Items.Add(item["commodityCode"].ToString());
                                comboCommodityF4.Items.Add(item["commodityCode"].ToString());
                                comboCommodity.Items.Add(item["commodityCode"].ToString() + " " + item["CommodityName"].ToString());
                                count++;
                            }
                        }
                        else
                        {
                            comboCommodityF2.Items.Add(item["commodityCode"].ToString());
                            comboCommodityF3.Items.Add(item["commodityCode"].ToString());
                            comboCommodityF4.Items.Add(item["commodityCode"].ToString());
                            if (item["MarKet"].ToString().Equals(marketID))
                            {
                                comboCommodity.Items.Add(item["commodityCode"].ToString() + " " + item["CommodityName"].ToString());
                                count++;
                            }
                        }
                    }
                }
                else
                {
                    // With a single market, every flagged row goes into all four lists.
                    if ((bool)item["Flag"])
                    {
                        comboCommodityF2.Items.Add(item["commodityCode"].ToString());
                        comboCommodityF3.Items.Add(item["commodityCode"].ToString());
                        comboCommodityF4.Items.Add(item["commodityCode"].ToString());
                        comboCommodity.Items.Add(item["commodityCode"].ToString() + " " + item["CommodityName"].ToString());
                        count++;
                    }
                }
            }
            // When nothing reached comboCommodity, a second pass repeats the same market rules
            // without the Flag test, so a table with no flagged rows still fills the list.
            // Example: one market and two rows, both with Flag false; the first pass adds nothing,
            // count stays 0, and this pass adds both rows.
            if (count == 0)
            {
                foreach (DataRow dr in dsCommodity.Tables[0].Rows)
                {
                    if (Zenvovel.ISSUE.Library.Global.MarketHT.Count > 1)
                    {
                        if (queryMarketID != null && queryMarketID.Length > 0)
                        {
                            if (dr["MarKet"].ToString().Equals(queryMarketID))
                            {
                                comboCommodityF2.Items.Add(dr["commodityCode"].ToString());
                                comboCommodityF3.Items.Add(dr["commodityCode"].ToString());
                                comboCommodityF4.Items.Add(dr["commodityCode"].ToString());
                                comboCommodity.Items.Add(dr["commodityCode"].ToString() + " " + dr["CommodityName"].ToString());
                                count++;
                            }
                        }
                        else
                        {
                            comboCommodityF2.Items.Add(dr["commodityCode"].ToString());
                            comboCommodityF3.Items.Add(dr["commodityCode"].ToString());
                            comboCommodityF4.Items.Add(dr["commodityCode"].ToString());
                            if (dr["MarKet"].ToString().Equals(marketID))
                            {
                                comboCommodity.Items.Add(dr["commodityCode"].ToString() + " " + dr["CommodityName"].ToString());
                                count++;
                            }
                        }
                    }
                    else
                    {
                        comboCommodityF2.Items.Add(dr["commodityCode"].ToString());
                        comboCommodityF3.Items.Add(dr["commodityCode"].ToString());
                        comboCommodityF4.Items.Add(dr["commodityCode"].ToString());
                        comboCommodity.Items.Add(dr["commodityCode"].ToString() + " " + dr["CommodityName"].ToString());
                        count++;
                    }
                }
            }
            //设置默认值
            if (comboCommodityF2.Items.Count > 0)
            {
                comboCommodityF2.SelectedIndex = 0;
            }
            if (comboCommodityF3.Items.Count > 0)
            {
                comboCommodityF3.SelectedIndex = 0;
            }
            if (comboCommodityF4.Items.Count > 0)
            {
                comboCommodityF4.SelectedIndex = 0;
            }

            if (comboCommodity.Items.Count > 0)
            {
                // currentCommodity takes the code part of the first entry, e.g. "A01 Wheat" gives
                // "A01". It is set before SelectedIndex, whose change from -1 after the clear
                // raises the combo's SelectedIndexChanged event.
                currentCommodity = GetCommodityID(comboCommodity.Items[0].ToString());
                comboCommodity.SelectedIndex = 0;
            } 
        }
        #endregion
       
        #region 商品交易方式列表
        /// <summary>
        /// 商品交易方式列表
        /// </summary>
        private void ComboTrancLoad()
        {
            //增加商品交易方式列表
            comboTrancF2.Items.Add("全部");
            // The filter combos get 全部 then 00, so index 0 selects 全部 on them; comboTranc gets
            // only 00.
            comboTrancF3.Items.Add("全部");
            comboTrancF4.Items.Add("全部");

            comboTranc.Items.Add("00");
            comboTrancF2.Items.Add("00");
            comboTrancF3.Items.Add("00");
            comboTrancF4.Items.Add("00");
            //设置默认值
            if (comboTranc.Items.Count > 0)
            {
                comboTranc.SelectedIndex = 0;
            }
            // These selections need no count check because each filter list received two entries
            // just above.
            comboTrancF2.SelectedIndex = 0;
            comboTrancF3.SelectedIndex = 0;
            comboTrancF4.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// Reloads the commodity lists from the XML data set. The lists are cleared first because
        /// ComboCommodityLoad only appends, so without the clears every entry, including 全部, would
        /// appear twice.
        /// </summary>
        internal void comboCommodityRefresh()
        {
            comboCommodity.Items.Clear();
            comboCommodity.Text = "";
            comboCommodityF2.Items.Clear();
            comboCommodityF3.Items.Clear();
            comboCommodityF4.Items.Clear();
            dsCommodity = XmlCommodity.GetDataSetByXml();
            ComboCommodityLoad();
        }
        internal void comboTrancRefresh()
        {
            // Same clear-then-load order for the transaction-mode lists; ComboTrancLoad appends,
            // so the clears keep 全部 and 00 from repeating.
            comboTranc.Items.Clear();
            comboTrancF2.Items.Clear();
            comboTrancF3.Items.Clear();
            comboTrancF4.Items.Clear();
            dsTransactions = XmlTransactions.GetDataSetByXml();
            ComboTrancLoad();
        }

        private void toolStripButtonBill_Click(object sender, EventArgs e)
        {
            // Shows the window returned by BillOrder.Instance on top, after giving it this form as
            // its m_MainForm back-reference.
            billOrder = BillOrder.Instance();
            billOrder.TopMost = true;
            billOrder.m_MainForm = this;
            billOrder.Show();
        }
        private void toolStripButtonOrder_Click(object sender, EventArgs e)
        {
            // Same pattern as the bill window: FormOrder.Instance supplies the window, which gets
            // this form as m_MainForm and stays on top.
            formOrder = FormOrder.Instance();
            formOrder.TopMost = true;
            formOrder.m_MainForm = this;
            formOrder.Show();
        }
        private void toolStripButtonSet_Click(object sender, EventArgs e)
        {
            // The settings dialog receives this form in its constructor and is shown modally, so
            // this handler waits until it closes.
            UserSet userSet = new UserSet(this);
            userSet.TopMost = true;
            userSet.ShowDialog();
        }

        private void toolStripButtonLock_Click(object sender, EventArgs e)
        {
            // f is invoked with the click's sender and arguments only when it is non-null;
            // LockSet(false) runs in both cases.
            if (f != null)
            {
                f.Invoke(sender, e);
            }
            LockSet(false);
        }
        private void toolStripButtonExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void toolStripButtonAbout_Click(object sender, EventArgs e)
        {
            AboutForm af = new AboutForm();
            af.ShowDialog();
        }

        private void toolStripButtonHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help file named by helpProvider's HelpNamespace, with this form as parent.
            Help.ShowHelp(this, this.helpProvider.HelpNamespace);
        }

        private void toolStripButtonMsg_Click(object sender, System.EventArgs e)
        {
            // Clears Global.broadcastFlag and sets the button image from the
            // TradeImg_userbroadcast resource before the broadcast window is shown.
            Global.broadcastFlag = false;
            //设置状态栏红色广播按钮
            this.toolStripButtonMsg.Image = (Image)Global.M_ResourceManager.GetObject("TradeImg_userbroadcast");
            broadcast.Show();
        }

        private void statusInfo_SizeChanged(object sender, System.EventArgs e)
        {
            // The info panel takes whatever width the other status panels leave, less a 22-pixel
            // margin. Example: a status bar of 800 with user 100, status 60 and time 120 gives
            // info 800-100-60-120-22 = 498.
            info.Width = statusInfo.Width - user.Width - status.Width - time.Width - 22;
        }
        #region 窗口事件
        #region 单击状态栏“买入”组Enter 鼠标停留
        private void groupBox3_Enter(object sender, System.EventArgs e)
        {
            // Each buy/sell group and radio Enter or hover handler shows the same key hint: 1
            // selects buy, 2 selects sell.
            FillInfoText("按“1”表示为买入，按“2”表示为卖出", Global.RightColor, displayInfo);
        }
        private void groupBox3_MouseHover(object sender, System.EventArgs e)
        {
            FillInfoText("按“1”表示为买入，按“2”表示为卖出", Global.RightColor, displayInfo);
        }
        private void radioB_Enter(object sender, System.EventArgs e)
        {
            FillInfoText("按“1”表示为买入，按“2”表示为卖出", Global.RightColor, displayInfo);
        }
        private void radioS_Enter(object sender, System.EventArgs e)
        {
            FillInfoText("按“1”表示为买入，按“2”表示为卖出", Global.RightColor, displayInfo);
        }
        private void radioB_MouseHover(object sender, System.EventArgs e)
        {
            FillInfoText("按“1”表示为买入，按“2”表示为卖出", Global.RightColor, displayInfo);
        }
        private void radioS_MouseHover(object sender, System.EventArgs e)
        {
            FillInfoText("按“1”表示为买入，按“2”表示为卖出", Global.RightColor, displayInfo);
        }
        #endregion
        #region 单击“交易方式”Enter 鼠标停留
        private void groupBox4_Enter(object sender, System.EventArgs e)
        {
        }
        private void groupBox4_MouseHover(object sender, System.EventArgs e)
        {
        }
        #endregion
        #region 单击“结算方式”Enter 鼠标停留
        private void gbCloseMode_Enter(object sender, System.EventArgs e)
        {
            // The hint reads its two option names from TimeFlagStrArr, so that array needs at
            // least two entries; otherwise this line throws IndexOutOfRangeException.
            FillInfoText("按“1”表示为" + Zenvovel.ISSUE.Library.Global.TimeFlagStrArr[0] + "，按“2”表示为" + Zenvovel.ISSUE.Library.Global.TimeFlagStrArr[1], Global.RightColor, displayInfo);
        }

        private void gbCloseMode_MouseHover(object sender, System.EventArgs e)
        {
            FillInfoText("按“1”表示为" + Zenvovel.ISSUE.Library.Global.TimeFlagStrArr[0] + "，按“2”表示为" + Zenvovel.ISSUE.Library.Global.TimeFlagStrArr[1], Global.RightColor, displayInfo);
        }
        #endregion
        #region 对交易方式的“市价”单击
        private void radioO_Enter(object sender, System.EventArgs e)
        {
        }
        public void radioL_CheckedChanged(object sender, System.EventArgs e)
        {
            // Acts only when radioL becomes checked; unchecking leaves the controls as they are.
            // IniData's CloseMode chooses the extra inputs: 2 shows the settlement-mode group, 3
            // shows the limit price input, and 1 or any other value hides both.
            if (radioL.Checked)
            {
                switch (IniData.GetInstance().CloseMode)
                {
                    case 1://权力方式
                        this.labelLPrice.Visible = false;
                        this.numericLPrice.Visible = false;
                        this.gbCloseMode.Visible = false;
                        break;
                    case 2://义务方式
                        this.labelLPrice.Visible = false;
                        this.numericLPrice.Visible = false;
                        this.gbCloseMode.Visible = true;
                        break;
                    case 3://权力义务方式
                        this.labelLPrice.Visible = true;
                        this.numericLPrice.Visible = true;
                        this.gbCloseMode.Visible = false;
                        break;
                    default://权力方式
                        this.labelLPrice.Visible = false;
                        this.numericLPrice.Visible = false;
                        this.gbCloseMode.Visible = false;
                        break;
                }
            }
        }
        private void radioO_MouseHover(object sender, System.EventArgs e)
        {

        }
        #endregion
        #region 对交易方式的“行权、转让”单击
        private void radioL_MouseHover(object sender, System.EventArgs e)
        {

        }
        #endregion

        private void numericPrice_Enter(object sender, EventArgs e)
        {
            // A zero price gets its text selected, so the first keystroke replaces it.
            if (numericPrice.Value == 0)
            {
                numericPrice.Select(0, numericPrice.Text.Length);
            }
            // The lookup may query dataProcess, so it runs on a thread-pool thread with the code
            // taken from the combo text, keeping the UI thread free. GetCom posts the result back.
            WaitCallback waitCallback = new WaitCallback(GetCom);
            ThreadPool.QueueUserWorkItem(waitCallback, GetCommodityID(this.comboCommodity.Text));
        }

        private void GetCom(object o)
        {
            // Runs on a pool thread. HandleCreated is called first because Invoke needs the form's
            // window handle to run CommdityInfo on the UI thread. Invoke blocks this thread until
            // that call finishes.
            CommodityInfo commodityInfo = GetCommodityInfo((string)o);
            commdityInfo = new CommdityInfoCallback(CommdityInfo);
            HandleCreated();//创建句柄
            this.Invoke(commdityInfo, commodityInfo);
        }

        private void CommdityInfo(CommodityInfo commodityInfo)
        {
            // A null result from GetCommodityInfo leaves the inputs unchanged.
            if (commodityInfo != null)
            {
                string msg = "商品名称:" + commodityInfo.CommodityName + "  价格区间:" + commodityInfo.SpreadDown + " – " + commodityInfo.SpreadUp;
                FillInfoText(msg, Global.RightColor, displayInfo);
                // The tick size Spread sets price precision and step: below 0.1 gives two
                // decimals, below 1 gives one, otherwise none. Example: Spread 0.05 gives 2 places
                // and step 0.05; Spread 0.5 gives 1 place and step 0.5; Spread 5 gives 0 places
                // and step 5.
                if (commodityInfo.Spread < 0.1)
                {
                    numericPrice.DecimalPlaces = 2;
                    numericLPrice.DecimalPlaces = 2;
                }
                else if (commodityInfo.Spread < 1)
                {
                    numericPrice.DecimalPlaces = 1;
                    numericLPrice.DecimalPlaces = 1;
                }
                else
                {
                    numericPrice.DecimalPlaces = 0;
                    numericLPrice.DecimalPlaces = 0;
                }
                numericPrice.Increment = (decimal)(double)commodityInfo.Spread;
                // The quantity step follows MinQty, so the arrows move the quantity by one minimum
                // lot.
                numericQty.Increment = (decimal)(double)commodityInfo.MinQty;
                labelSpread.Text = " 价格：" + commodityInfo.SpreadDown + "–" + commodityInfo.SpreadUp;
            }
        }
        /// <summary>
        /// 当状态栏出现红叉时，双击重新登录主机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void status_DoubleClick(object sender, EventArgs e)
        {
            // Acts only while connectStatus is 1. Both timers stop before the dialog and are
            // turned back on only after a successful logon, so cancelling or a failed logon leaves
            // them off.
            if (connectStatus == 1)
            {
                timerLock.Enabled = false;
                timerSysTime.Enabled = false;
                Configuration cfgur = new Configuration();
                Hashtable htSystem = cfgur.getSection("Systems");
                DialogResult result = MessageBoxEx.Show(
                    "连接中断，请检查网络状态，重新登录！",
                    htSystem["Title"].ToString() ?? "",
                    MessageBoxButtons.OKCancel,
                    new string[] { "重新登录(&O)", "取消(&C)" },
                    MessageBoxIcon.Information);
                if (result == DialogResult.OK)
                {
                    // The retry reuses the credentials held in Global. A nonzero RetCode counts as
                    // failure, and its message is shown.
                    LogonRequestVO requestVO = new LogonRequestVO();
                    requestVO.UserID = Global.UserID;
                    requestVO.Password = Global.Password;
                    requestVO.RegisterWord = Global.RegisterWord;
                    LogonResponseVO responseVO = (LogonResponseVO)Global.TradeLibrary.Logon(requestVO);
                    //先判断是否能登录成功
                    if (responseVO.RetCode != 0)
                    {
                        FillInfoText(responseVO.RetMessage, Global.ErrorColor, displayInfo);
                        return;
                    }
                    //主机连接成功
                    buttonOrder.Enabled = true;
                    buttonOrder6.Enabled = true;
                    toolStripButtonOrder.Enabled = true;
                    toolStripButtonBill.Enabled = true;
                    //标示定时器，显示系统时间且定时锁定
                    if (!timerLock.Enabled)
                    {
                        timerLock.Enabled = true;
                    }
                    if (!timerSysTime.Enabled)
                    {
                        timerSysTime.Enabled = true;
                    }
                    //标示连接状态，1：出现红叉（连接中断），0：正常状态
                    if (!MenuRefresh.Enabled)
                    {
                        // Reached only while MenuRefresh is disabled; when it is enabled,
                        // connectStatus stays 1 even after the new logon.
                        connectStatus = 0;
                        SetStatus(null);
                    }
                    this.Notifier.Show("重新登录成功", "上次登录时间：" + responseVO.LastTime + "\r\n上次登录IP：" + responseVO.LastIP, 200, 6000, 500);
                    FillInfoText("重新登录成功！", Global.RightColor, displayInfo);
                }
            }
        }
        private void refreshGN()
        {
            // Queues the quote query on the thread pool, passing the marketID current at queue
            // time, so a later market change does not alter this request.
            WaitCallback waitCallback = new WaitCallback(refreshGNCommodity);
            ThreadPool.QueueUserWorkItem(waitCallback, marketID);
        }
        private void refreshGNCommodity(object market)
        {
            // refreshGNFlag keeps queued calls from overlapping. While one query runs the flag is
            // false, so any other callback returns at once and that refresh is skipped rather than
            // waiting.
            if (!refreshGNFlag)
            {
                return;
            }
            refreshGNFlag = false;
            // Queries the quote for currentCommodity as read at this moment. Only a non-null
            // result is marshalled to fillGNInfo on the UI thread, after HandleCreated provides
            // the handle.
            CommData vo = dataProcess.QueryGNCommodityInfo((string)market,currentCommodity);
            fillGNText = new StringObjCallback(fillGNInfo);
            HandleCreated();//创建句柄
            if (vo != null)
            {
                this.Invoke(fillGNText, vo);
            }
            refreshGNFlag = true;
        }
        private void fillGNInfo(object _commData)
        {
            CommData commData = (CommData)_commData;
            string comname = commData.CommodityName.Trim();
            // The cached commodity info supplies the fallback name, the precision and the limit
            // prices; without it nothing is drawn.
            CommodityInfo commodityInfo = GetCommodityInfo(this.currentCommodity);
            if (commodityInfo == null)
            {
                return;
            }
            // A quote name shorter than two characters after trimming is replaced by the cached
            // commodity name.
            if (comname.Length < 2)
            {
                comname = commodityInfo.CommodityName;
            }
            labelGNInfo.Text = commData.CommodityID.Trim() + "(" + comname + ")";

            // Prices show two decimals when the tick Spread is below 1 and none otherwise, with
            // zero shown as "-". Example: Spread 0.5 and price 12.3 give "12.30"; Spread 5 and
            // price 12 give "12".
            int showLen = 0;
            if (commodityInfo.Spread < 1)
            {
                showLen = 2;
            }

            // Each level is coloured by ColorSet against PrevClear. The volume labels pass through
            // the same ColorSet call but show plain ToString text, so a zero volume reads 0 rather
            // than "-".
            labelSP3.ForeColor = ColorSet(commData.SPrice3, commData.PrevClear);
            labelSP3.Text = ToString(commData.SPrice3, showLen);
            labelSP2.ForeColor = ColorSet(commData.SPrice2, commData.PrevClear);
            labelSP2.Text = ToString(commData.SPrice2, showLen);
            labelSP1.ForeColor = ColorSet(commData.SPrice1, commData.PrevClear);
            labelSP1.Text = ToString(commData.SPrice1, showLen);
            labelSV3.ForeColor = ColorSet(commData.SValue3, commData.PrevClear);
            labelSV3.Text = commData.SValue3.ToString();
            labelSV2.ForeColor = ColorSet(commData.SValue2, commData.PrevClear);
            labelSV2.Text = commData.SValue2.ToString();
            labelSV1.ForeColor = ColorSet(commData.SValue1, commData.PrevClear);
            labelSV1.Text = commData.SValue1.ToString();

            labelBP1.ForeColor = ColorSet(commData.BPrice1, commData.PrevClear);
            labelBP1.Text = ToString(commData.BPrice1, showLen);
            labelBP2.ForeColor = ColorSet(commData.BPrice2, commData.PrevClear);
            labelBP2.Text = ToString(commData.BPrice2, showLen);
            labelBP3.ForeColor = ColorSet(commData.BPrice3, commData.PrevClear);
            labelBP3.Text = ToString(commData.BPrice3, showLen);
            labelBV1.ForeColor = ColorSet(commData.BValue1, commData.PrevClear);
            labelBV1.Text = commData.BValue1.ToString();
            labelBV2.ForeColor = ColorSet(commData.BValue2, commData.PrevClear);
            labelBV2.Text = commData.BValue2.ToString();
            labelBV3.ForeColor = ColorSet(commData.BValue3, commData.PrevClear);
            labelBV3.Text = commData.BValue3.ToString();

            // The first bid and ask levels are kept in the bPrice and sPrice fields.
            bPrice = commData.BPrice1;
            sPrice = commData.SPrice1;


            labelLastP.ForeColor = ColorSet(commData.Last, commData.PrevClear);
            labelLastP.Text = ToString(commData.Last, showLen);
            labelCountV.Text = commData.Count.ToString();

            // The limit labels come from the cached commodity info, not the quote, and skip the
            // dash formatting.
            labelLimitUpV.ForeColor = ColorSet(commodityInfo.SpreadUp, commData.PrevClear);
            labelLimitUpV.Text = commodityInfo.SpreadUp.ToString();
            labelLimitDownV.ForeColor = ColorSet(commodityInfo.SpreadDown, commData.PrevClear);
            labelLimitDownV.Text = commodityInfo.SpreadDown.ToString();
            labelPrevClearV.Text = ToString(commData.PrevClear, showLen);
            // Runs the buy/sell change handler again with null arguments, after the labels and
            // bPrice/sPrice have been updated.
            radioB_CheckedChanged(null, null);
        }

        private void comboCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching commodity clears the price, quantity and limit price inputs and the
            // largest-tradable text, so values from the previous commodity are not carried over.
            numericPrice.Value = 0;
            numericQty.Value = 0;
            numericLPrice.Value = 0;
            labelLargestTN.Text = "";
            lbmain.Visible = false;
            // The minute chart opens automatically only when AutoDisplayMinLine is set and neither
            // LoadFlag nor ConnectHQ is true. ConnectHQ is cleared right after, so it suppresses
            // just one selection change.
            if (Tools.StrToBool((string)Global.HTConfig["AutoDisplayMinLine"]) && !LoadFlag && !ConnectHQ)
            {
                displayMinLine("", GetCommodityID(this.comboCommodity.Text));
            }
            ConnectHQ = false;

            //根据行情控制行权平仓输入框

            string commodityesID = GetCommodityID(this.comboCommodity.Text);
            // Trade mode "0" enables all four radios without changing which are checked. Any other
            // mode, or an empty mode table, goes through setRadioEnable.
            if (dataProcess.ht_TradeMode.Count != 0 && dataProcess.ht_TradeMode[commodityesID].ToString() == "0")
            {
                this.radioO.Enabled = true;
                this.radioL.Enabled = true;
                this.radioS.Enabled = true;
                this.radioB.Enabled = true;
            }
            else
            {
                setRadioEnable(commodityesID);
            }
        }
        private string GetCommodityID(string text)
        {
            // Returns the text before the first space, e.g. "A01 Wheat" gives "A01". Text without
            // a space is returned whole, and null gives an empty string.
            string commodityID = string.Empty;
            try
            {
                if (text != null)
                {
                    string[] strs = text.Split(new char[] { ' ' });
                    if (strs != null && strs.Length > 0)
                    {
                        commodityID = strs[0];
                    }
                }
            }
            catch (Exception ee)
            {
                Logger.wirte(MsgType.Error, ee.Message + ee.StackTrace);
            }
            return commodityID;
        }
        private void setRadioEnable(string commodityesID)
        {
            // A missing trade mode counts as "0". All four radios are re-enabled first, so each
            // call starts from the same state before the rules below disable some of them.
            curCommodityMode = (dataProcess.ht_TradeMode[commodityesID] ?? "0").ToString();
            this.radioO.Enabled = true;
            this.radioL.Enabled = true;
            this.radioS.Enabled = true;
            this.radioB.Enabled = true;
            // isDirectfirm is set to true when the commodity's variety equals the VarietyID of an
            // entry in BreedRep.FirmBreedInfoList.
            for (int i = 0; i < BreedRep.FirmBreedInfoList.Count; i++)
            {
                if (BreedRep.FirmBreedInfoList[i].VarietyID == dataProcess.ht_Variety[commodityesID].ToString())
                {
                    isDirectfirm = true;
                    break;
                }
            }
            // Mode "0" pairs side with order type: buy checks radioO, sell checks radioL.
            if (curCommodityMode == "0")
            {
                if (this.radioB.Checked)
                {
                    this.radioO.Checked = true;
                }
                else
                {
                    this.radioL.Checked = true;
                }
            }
            // Modes 3 and 4 fix the side by firm membership. Mode 3 with a firm variety, or mode 4
            // without one, allows buy only; the reverse cases allow sell only. Both force radioO
            // and disable radioL. Example: mode "4" with isDirectfirm false disables radioS and
            // checks radioB and radioO.
            if ((curCommodityMode == "3" && isDirectfirm) || (curCommodityMode == "4" && !isDirectfirm))
            {
                this.radioS.Enabled = false;
                this.radioB.Checked = true;
                this.radioL.Enabled = false;
                this.radioO.Checked = true;
            }
            else if ((!isDirectfirm && curCommodityMode == "3") || (curCommodityMode == "4" && isDirectfirm))
            {
                this.radioB.Enabled = false;
                this.radioS.Checked = true;
                this.radioL.Enabled = false;
                this.radioO.Checked = true;
            }
            else
            {
                // For other modes a firm variety keeps all four radios enabled and the current
                // checks. Otherwise mode 1 checks radioL for buy and radioO for sell, mode 2 does
                // the reverse, and the unchosen radio is disabled.
                if (isDirectfirm)
                {
                    return;
                }
                if (this.curCommodityMode == "1")
                {
                    if (this.radioB.Checked)
                    {
                        this.radioO.Enabled = false;
                        this.radioL.Checked = true;
                    }
                    else
                    {
                        this.radioL.Enabled = false;
                        this.radioO.Checked = true;
                    }
                }
                else if (this.curCommodityMode == "2")
                {
                    if (this.radioB.Checked)
                    {
                        this.radioL.Enabled = false;
                        this.radioO.Checked = true;
                    }
                    else
                    {
                        this.radioO.Enabled = false;
                        this.radioL.Checked = true;
                    }
                }
            }
        }
        private Color ColorSet(double value, double PrevClear)
        {
            // Colours a value against the previous clearing price: above uses HighColor, below
            // LowColor, equal EqualsColor.
            Color color;
            if (value > PrevClear)
            {
                color = Global.HighColor;
            }
            else if (value < PrevClear)
            {
                color = Global.LowColor;
            }
            else
            {
                color = Global.EqualsColor;
            }
            return color;
        }
        private string ToString(double value)
        {
            // Zero shows as "-", any other value with default formatting.
            string result = string.Empty;
            if (value == 0)
            {
                result = "-";
            }
            else
            {
                result = value.ToString();
            }
            return result;
        }
        private string ToString(double value, int len)
        {
            // Same dash rule with fixed decimals: len 2 turns 12.3 into "12.30", and len 0 turns
            // 12.6 into "13".
            string result = string.Empty;
            if (value == 0)
            {
                result = "-";
            }
            else
            {
                result = value.ToString("f" + len);
            }
            return result;
        }

        private decimal ToDecimal(string value)
        {
            // Reverses the display rule: "-" and any text Decimal.Parse rejects both give 0, so
            // clicking an empty quote level puts 0 into an input.
            decimal result;
            if (value.Equals("-"))
            {
                result = 0;
            }
            else
            {
                try
                {
                    result = Decimal.Parse(value);
                }
                catch
                {
                    result = 0;
                }
            }
            return result;
        }

        private void labelBidV_Click(object sender, EventArgs e)
        {
            // Copies the labelBP2 price into the price input, then puts the single border on that
            // label and clears it from the other three.
            this.numericPrice.Value = ToDecimal(this.labelBP2.Text);
            labelBP3.BorderStyle = BorderStyle.None;
            labelBV2.BorderStyle = BorderStyle.None;
            labelBV3.BorderStyle = BorderStyle.None;
            labelBP2.BorderStyle = BorderStyle.FixedSingle;
        }

        private void labelBidVolV_Click(object sender, EventArgs e)
        {
            // Copies the labelBV2 volume into the quantity input and moves the single border onto
            // that label.
            this.numericQty.Value = ToDecimal(this.labelBV2.Text);
            labelBP2.BorderStyle = BorderStyle.None;
            labelBP3.BorderStyle = BorderStyle.None;
            labelBV3.BorderStyle = BorderStyle.None;
            labelBV2.BorderStyle = BorderStyle.FixedSingle;
        }

        private void labelBidV_DoubleClick(object sender, EventArgs e)
        {
            // Fills the price and submits through buttonOrder_Click, but only when a quantity
            // above zero is already entered; otherwise the double-click does nothing.
            if (numericQty.Value > 0)
            {
                this.numericPrice.Value = ToDecimal(this.labelBP2.Text);
                buttonOrder_Click(this, null);
            }
        }

        private void labelOfferV_Click(object sender, EventArgs e)
        {
            try
            {
                // The try catches the ArgumentOutOfRangeException that NumericUpDown.Value throws
                // for a value outside Minimum and Maximum, and reports an invalid price instead.
                this.numericPrice.Value = ToDecimal(this.labelBP3.Text);
                labelBP2.BorderStyle = BorderStyle.None;
                labelBV2.BorderStyle = BorderStyle.None;
                labelBV3.BorderStyle = BorderStyle.None;
                labelBP3.BorderStyle = BorderStyle.FixedSingle;
            }
            catch
            {
                FillInfoText("价格不合法", Global.ErrorColor, displayInfo);
            }
        }

        private void labelOfferVolV_Click(object sender, EventArgs e)
        {
            try
            {
                // Same range handling for the quantity taken from labelBV3, with an
                // invalid-quantity message.
                this.numericQty.Value = ToDecimal(this.labelBV3.Text);
                labelBP2.BorderStyle = BorderStyle.None;
                labelBV2.BorderStyle = BorderStyle.None;
                labelBP3.BorderStyle = BorderStyle.None;
                labelBV3.BorderStyle = BorderStyle.FixedSingle;
            }
            catch
            {
                FillInfoText("数量不合法", Global.ErrorColor, displayInfo);
            }
        }

        private void labelLastV_Click(object sender, EventArgs e)
        {
            try
            {
                // The red border is drawn through CreateGraphics rather than BorderStyle, so it is
                // not part of the label's own painting and disappears on the next repaint.
                this.numericPrice.Value = ToDecimal(this.labelSP3.Text);
                Graphics graphics = labelSP3.CreateGraphics();
                ControlPaint.DrawBorder(graphics, labelSP3.ClientRectangle, Color.Red, ButtonBorderStyle.Solid);
            }
            catch
            {
                FillInfoText("价格不合法", Global.ErrorColor, displayInfo);
            }
        }

        private void labelLastV_DoubleClick(object sender, EventArgs e)
        {
            // Same quantity guard as the other double-clicks, using the labelSP3 price.
            if (numericQty.Value > 0)
            {
                this.numericPrice.Value = ToDecimal(this.labelSP3.Text);
                buttonOrder_Click(this, null);
            }
        }

        private void labelOfferV_DoubleClick(object sender, EventArgs e)
        {
            if (numericQty.Value > 0)
            {
                this.numericPrice.Value = ToDecimal(this.labelBP3.Text);
                buttonOrder_Click(this, null);
            }
        }

        private void labelLargestTN_Click(object sender, EventArgs e)
        {
            // Takes the number after the full-width colon, e.g. "X：150" sets the quantity to 150.
            // Without that colon nothing changes, and text after it that fails to parse gives 0.
            int index = labelLargestTN.Text.IndexOf("：");
            if (index != -1)
            {
                try
                {
                    this.numericQty.Value = ToDecimal(labelLargestTN.Text.Substring(index + 1));
                }
                catch
                {
                    FillInfoText("最大可交易量错误：数量不合法", Global.ErrorColor, displayInfo);
                }
            }
        }
        #endregion
    }
}
