/*
 * Checks an order typed into a trading form and then either sends it to the trade library on a
 * pool thread or saves it as a pre-placed order in a per-user XML file. OrderStart stores the
 * state and the OrderConfig, then looks up cached commodity info. ButOrderComm runs its checks in
 * a fixed order and reports the first failure through a delegate for the "left" panel or for the
 * other side. An order that passes goes through an optional confirmation dialog to Order or
 * AddEmbeddedOrder, whose outcome returns through SetConOrderInfo or SetConOrderPre. The remaining
 * public methods query commodity data, funds and the largest tradable quantity from
 * GlobalPend.TradeLibrary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Resources;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.MyControl;

namespace TradeClientApp.Zenvovel.ISSUE.Operator
{
    /// <summary>
    /// Besides State and orderConfig, the data this class reads comes from the GlobalPend and
    /// IniData statics. One instance can serve many orders if OrderStart is called for each one.
    /// </summary>
    public class OrderOperate
    {
        /// <summary>
        /// The value 10 sends ButOrderComm down the pre-placed order path. Any other value places a
        /// normal order at once.
        /// </summary>
        public short State = 0;
        /// <summary>
        /// Set by OrderStart and read throughout ButOrderComm, so it must be assigned before
        /// ButOrderComm is called directly.
        /// </summary>
        public OrderConfig orderConfig = null;
        /// <summary>
        /// These callbacks serve the "left" panel. They are invoked without a null check, so any
        /// callback a path reaches must be assigned, or a NullReferenceException is thrown.
        /// </summary>
        public SetControlCommNotExist SetConCommNotExist;
        public SetControlPriceError SetConPriceError;
        public SetControlNumZero SetConNumZero;
        public SetControlPriceRegion SetConPriceRegion;
        public SetControlPriceRegionR SetConPriceRegionR;
        public SetControlNumError SetConNumError;
        public SetControlOrderInfo SetConOrderInfo;
        //预埋
        public SetControlCommNotExist SetConCommNotExistPre;
        public SetControlPriceError SetConPriceErrorPre;
        public SetControlPriRegErrorPre SetConPriRegErrorPre;
        public SetControlNumZero SetConNumZeroPre;
        public SetControlNumError SetConNumErrorPre;
        /// <summary>
        /// Receives the result text and its colour after a pre-placed write. It receives an empty
        /// text with GlobalPend.ErrorColor when the pre-placed order limit stops the write.
        /// </summary>
        public SetControlOrderPre SetConOrderPre;
        //2013-01-10
        public SetControlCommNotExistR SetConCommNotExistR;
        public SetControlPriceErrorR SetConPriceErrorR;
        public SetControlNumZeroR SetConNumZeroR;
        public SetControlNumErrorR SetConNumErrorR;
        public SetControlOrderInfoR SetConOrderInfoR;

        /// <summary>
        /// Invoked after every attempt to write a pre-placed order, whether it succeeded or failed,
        /// so the pre-placed list can reload.
        /// </summary>
        public GetDelegateData getDelegateData;
        /// <summary>
        /// Invoked on a thread-pool thread with a Hashtable holding UsableFund, DesirableFund,
        /// MarketValue and SumValue.
        /// </summary>
        public GetFundData getFundData;
        public SetOrderInfo setOrderInfo;

        private OrderInfo control = null;
        private Hashtable htCommodity = Hashtable.Synchronized(new Hashtable());
        public delegate void SetControlCommNotExist();
        /// <summary>
        /// The string passed in is commodityInfo.Spread, the price tick, formatted with ToString.
        /// </summary>
        public delegate void SetControlPriceError(string MinPrice);
        public delegate void SetControlNumZero();
        public delegate void SetControlPriceRegion();
        public delegate void SetControlPriceRegionR();
        /// <summary>
        /// The string passed in is commodityInfo.MinQty, the lot size, formatted with ToString.
        /// </summary>
        public delegate void SetControlNumError(string MinNum);
        public delegate void SetControlOrderInfo(ResponseVO resultMessage);
        public delegate void SetControlCommNotExistPre();
        public delegate void SetControlPriceErrorPre(string Spread);
        public delegate void SetControlPriRegErrorPre(string MaxPrice, string MinPrice);
        public delegate void SetControlNumZeroPre();
        public delegate void SetControlNumErrorPre(string MinNum);
        public delegate void SetControlOrderPre(string result, Color color);
        //2013-01-10
        public delegate void SetControlCommNotExistR();
        public delegate void SetControlPriceErrorR(string MinPrice);
        public delegate void SetControlNumZeroR();
        public delegate void SetControlNumErrorR(string MinNum);
        public delegate void SetControlOrderInfoR(ResponseVO resultMessage);

        //获取统一参数
        public delegate void GetDelegateData();
        public delegate void GetFundData(Hashtable htFundInfo);
        public delegate void SetOrderInfo(Hashtable htOrderInfo);

        public OrderOperate()
        {

        }

        /// <summary>
        /// Runs synchronously on the caller's thread. Only the final submit in Order moves work to
        /// the thread pool, so the validation callbacks and dialogs run on the calling thread.
        /// </summary>
        public void OrderStart(object o, string lr, short state, OrderConfig config)
        {
            State = state;
            orderConfig = config;
            ThreadO_CommodityInfo(o, lr);
        }

        public void ThreadO_CommodityInfo(object o, string lr)
        {
            // o is cast to string, so a non-string argument throws InvalidCastException. Only
            // commodities present and non-null in both ht_EnableCommodityInfo and ht_CommodityInfo
            // yield info.
            CommodityInfo comm = GetCommodityInfo((string)o);
            if (comm != null)
            {
                ButOrderComm(comm, lr);
            }
            else
            {
                // When the ID is not enabled, or has no cached info, the commodity is reported
                // as not existing, so the callbacks still fire.
                if (lr == "left")
                {
                    SetConCommNotExist();
                }
                else
                {
                    SetConCommNotExistR();
                }
            }
        }

        /// <summary>
        /// 下单前检查下单的市场\品种。
        /// 并且显示下单确定信息
        /// </summary>
        /// <param name="commodityInfo"></param>
        /// <param name="lr"></param>
        public void ButOrderComm(CommodityInfo commodityInfo, string lr)
        {
            // A null commodityInfo falls through silently, and no callback fires.
            if (commodityInfo != null)
            {
                // The commodity is looked up by the first space-separated token of the configured
                // ID, not by commodityInfo. An ID without info is reported before reaching this
                // point.
                if (!CheckCommodity(GetCommodityID(orderConfig.commodityID)))
                {
                    if (lr == "left")
                    {
                        SetConCommNotExist();
                    }
                    else
                    {
                        SetConCommNotExistR();
                    }
                }
                else if (Convert.ToInt64((decimal)orderConfig.price * 100000) % Convert.ToInt64((decimal)commodityInfo.Spread * 100000) != 0)
                {
                    if (lr == "left")
                    {
                        SetConPriceError(commodityInfo.Spread.ToString());
                    }
                    else
                    {
                        SetConPriceErrorR(commodityInfo.Spread.ToString());
                    }
                }
                else if (Convert.ToDouble(Math.Round(orderConfig.price, 2)) > commodityInfo.SpreadUp ||
                     Convert.ToDouble(Math.Round(orderConfig.price, 2)) < commodityInfo.SpreadDown)
                {
                    if (lr == "left")
                    {
                        SetConPriceRegion();
                    }
                    else
                    {
                        SetConPriceRegionR();
                    }
                }
                else if (orderConfig.number <= 0)
                {
                    if (lr == "left")
                    {
                        SetConNumZero();
                    }
                    else
                    {
                        SetConNumZeroR();
                    }
                }
                else if (Convert.ToInt32(orderConfig.number) % Convert.ToInt32(commodityInfo.MinQty) != 0)
                {
                    if (lr == "left")
                    {
                        SetConNumError(commodityInfo.MinQty.ToString());
                    }
                    else
                    {
                        SetConNumErrorR(commodityInfo.MinQty.ToString());
                    }
                }
                else
                {
                    if (State != 10)
                    {//不是预埋单
                        #region 下单
                        // An order above BillCountUp falls through this if with no callback and no
                        // dialog. The pre-placed path behaves the same way.
                        if (orderConfig.number <= IniData.GetInstance().BillCountUp)
                        {
                            OrderRequestVO orderRequestVO = new OrderRequestVO();
                            orderRequestVO.UserID = GlobalPend.UserID;
                            orderRequestVO.CustomerID = orderConfig.CustomerID;
                            orderRequestVO.MarketID = GlobalPend.MarketID;
                            orderRequestVO.BuySell = orderConfig.bySell;
                            //键值分离=1家
                            orderRequestVO.CommodityID = GetCommodityID(orderConfig.commodityID);
                            orderRequestVO.Price = orderConfig.price;
                            orderRequestVO.Quantity = orderConfig.number;
                            // SettleBasis follows the side. A BuySell other than 1 or 2 leaves
                            // SettleBasis and CloseMode at their defaults.
                            if (orderRequestVO.BuySell == 1)
                            {
                                orderRequestVO.SettleBasis = 1;
                            }
                            if (orderRequestVO.BuySell == 2)
                            {
                                orderRequestVO.SettleBasis = 2;
                                // For sells, the close mode comes from IniData. In this branch
                                // CloseMode ends as 2 whatever timeFlag is, and TimeFlag is set to
                                // 1 only when timeFlag is 1.
                                if (IniData.GetInstance().CloseMode == 2)
                                {//买/卖
                                    orderRequestVO.CloseMode = 2;
                                    if (orderConfig.timeFlag == 1)
                                    {
                                        orderRequestVO.TimeFlag = 1;//当日
                                    }
                                    else
                                    {
                                        orderRequestVO.CloseMode = 1;
                                    }
                                    orderRequestVO.CloseMode = 2;
                                }
                                else if (IniData.GetInstance().CloseMode == 3)
                                {
                                    // Close mode 3 also carries the order price as LPrice.
                                    orderRequestVO.CloseMode = 3;
                                    orderRequestVO.LPrice = orderConfig.price;
                                }
                                else
                                {
                                    orderRequestVO.CloseMode = 1;
                                }
                            }
                            orderRequestVO.BillType = 0;//普通单
                            orderRequestVO.OrderOperaterType = 1;
                            string strMessage = String.Empty;
                            // BuySellStrArr is indexed by BuySell, so the side value must fall
                            // within that array's bounds or building the message throws.
                            strMessage = strMessage + GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityID") + "：" + orderRequestVO.CommodityID + "\r\n" + GlobalPend.M_ResourceManager.GetString("TradeStr_Commodity") + "价格：" + orderRequestVO.Price + "   " + GlobalPend.M_ResourceManager.GetString("TradeStr_Commodity") + "数量:" + orderRequestVO.Quantity +
                                "\r\n买卖方式：" + GlobalPend.BuySellStrArr[orderRequestVO.BuySell] + "   \r\n　　　确定下挂单吗？";

                            // A ShowDialog setting of 0 asks for confirmation first. Any other
                            // value submits straight away. Buy orders are shown in red and all
                            // others in green.
                            if (IniData.GetInstance().ShowDialog == 0)
                            {
                                MessageForm messageForm = new MessageForm("挂单信息", strMessage, 0);
                                if (orderRequestVO.BuySell == 1)
                                {
                                    messageForm.ForeColor = System.Drawing.Color.Red;
                                }
                                else
                                {
                                    messageForm.ForeColor = System.Drawing.Color.Green;
                                }
                                messageForm.ShowDialog();
                                messageForm.Dispose();
                                // The order is submitted only when the user confirms. Cancelling
                                // sends nothing and fires no callback.
                                if (messageForm.isOK)
                                {
                                    Order(orderRequestVO);
                                }
                            }
                            else
                            {
                                Order(orderRequestVO);
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region 下预埋单
                        if (orderConfig.number <= IniData.GetInstance().BillCountUp)
                        {
                            // At or over PreOrderMaxCount, an error dialog is shown. The method
                            // returns, reporting an empty text, only when the dialog's isOK is
                            // true; otherwise execution continues and the order is still written.
                            if (GlobalPend.PreOrderCount >= GlobalPend.PreOrderMaxCount)
                            {
                                MessageForm messageForm = new MessageForm("错误提示", "超过最大预埋挂单数量", 1);
                                messageForm.ShowDialog();
                                messageForm.Dispose();
                                if (messageForm.isOK == true)
                                {
                                    SetConOrderPre("", GlobalPend.ErrorColor);
                                    return;
                                }
                            }
                            // These names pair with ColumnValue by position, and WriteXmlByDataSet
                            // receives both arrays together.
                            string[] Columns = new string[]{"ID","TransactionsCode","commodityCode","CommodityName","B_S","O_L","price","qty","MarKet","LPrice","TodayPosition",
                            "CloseMode","TimeFlag"};
                            // The file is reloaded on every pre-placed order from ConfigPath +
                            // UserID + PreDelegateXml. GlobalPend.XmlPreDelegate and dsPreDelegate
                            // are replaced for all other users of those statics.
                            GlobalPend.XmlPreDelegate = new XmlDataSet(GlobalPend.ConfigPath + GlobalPend.UserID + GlobalPend.PreDelegateXml);
                            GlobalPend.dsPreDelegate = GlobalPend.XmlPreDelegate.GetDataSetByXml();
                            // Row 0, column 0 of the second table holds the ID counter. A counter
                            // of 7 gives ID 8, and that value is written back before the
                            // confirmation dialog, so a cancelled order still uses up an ID.
                            int ID = int.Parse(GlobalPend.dsPreDelegate.Tables[1].Rows[0][0].ToString()) + 1;
                            //更新xml中的计数器的值
                            GlobalPend.XmlPreDelegate.UpdateXmlCounter(ID);
                            string strID = ID.ToString();
                            string strTransactionsCode = orderConfig.CustomerID;
                            string strcommodityCode = GetCommodityID(orderConfig.commodityID);
                            string strCommodityName = orderConfig.commodityName;
                            short B_S = orderConfig.bySell;
                            short O_L = orderConfig.bySell;
                            string strprice = orderConfig.price.ToString();
                            string strqty = orderConfig.number.ToString();
                            string strLPrice = orderConfig.LPrice.ToString();
                            string closeMode = string.Empty;
                            string todayPosition = string.Empty;
                            string strtimeFlag = string.Empty;
                            // Only sells get close-mode and today-position text. For buys, all
                            // three strings stay empty.
                            if (B_S == 2)
                            {
                                if (IniData.GetInstance().CloseMode == 2)
                                {
                                    todayPosition = "2";
                                    if (orderConfig.timeFlag == 1)
                                    {
                                        strtimeFlag = "1";
                                        closeMode = GlobalPend.TimeFlagStrArr[0];
                                    }
                                    else
                                    {
                                        closeMode = GlobalPend.TimeFlagStrArr[1];
                                        todayPosition = "1";
                                    }
                                }
                                else if (IniData.GetInstance().CloseMode == 3)
                                {
                                    todayPosition = "3";
                                    closeMode = GlobalPend.CloseModeStrArr[2];
                                }
                                else
                                {
                                    todayPosition = "1";
                                    closeMode = GlobalPend.CloseModeStrArr[0];
                                }
                            }
                            //ID交易编码 商品编号 商品名称 市场代码 买卖类型B_S是 开平类型 委托价格 委托数量 市场代码 挂单调价 指定价格 当日监控
                            string[] ColumnValue = { strID, strTransactionsCode, strcommodityCode, strCommodityName, GlobalPend.BuySellStrArr[B_S], GlobalPend.SettleBasisStrArr[O_L], 
                                                     strprice, strqty, GlobalPend.MarketID, strLPrice, closeMode,todayPosition,strtimeFlag};
                            string strMessage = String.Empty;
                            // Same confirmation text as the normal order, built from orderConfig,
                            // with the pre-placed prompt.
                            strMessage = strMessage + GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityID") + "：" + GetCommodityID(orderConfig.commodityID) + "\r\n" + 
                                GlobalPend.M_ResourceManager.GetString("TradeStr_Commodity") + "价格：" + orderConfig.price + "   " 
                                + GlobalPend.M_ResourceManager.GetString("TradeStr_Commodity") + "数量:" + orderConfig.number +
                                "\r\n买卖方式：" + GlobalPend.BuySellStrArr[B_S] + "\r\n　　　确定下预埋挂单托单吗？";

                            // Same ShowDialog switch as the normal path. A cancelled dialog writes
                            // nothing and skips the getDelegateData refresh.
                            if (IniData.GetInstance().ShowDialog == 0)
                            {
                                MessageForm messageForm = new MessageForm("预埋单信息", strMessage, 0);
                                if (B_S == 1)
                                {
                                    messageForm.ForeColor = System.Drawing.Color.Red;
                                }
                                else
                                {
                                    messageForm.ForeColor = System.Drawing.Color.Green;
                                }
                                messageForm.ShowDialog();
                                messageForm.Dispose();
                                if (messageForm.isOK)
                                {
                                    AddEmbeddedOrder(Columns, ColumnValue);
                                }
                            }
                            else
                            {
                                AddEmbeddedOrder(Columns, ColumnValue);
                            }
                        }
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Queues the request and returns at once. The response reaches SetConOrderInfo on a pool
        /// thread, so a handler that touches form controls has to marshal back to the UI thread.
        /// </summary>
        private void Order(OrderRequestVO orderRequestVO)
        {
            WriteLog.WriteMsg("下单线程提交，等待程序处理");
            WaitCallback webMethodCallBack = new WaitCallback(Order);
            ThreadPool.QueueUserWorkItem(webMethodCallBack, orderRequestVO);
        }

        /// <summary>
        /// Has the WaitCallback signature. It unboxes the request, blocks on TradeLibrary.Order and
        /// passes the response on unchanged.
        /// </summary>
        private void Order(object _orderRequestVO)
        {
            OrderRequestVO orderRequestVO = (OrderRequestVO)_orderRequestVO;
            ResponseVO responseVO = GlobalPend.TradeLibrary.Order(orderRequestVO);
            OrderMessage(responseVO);
        }

        private void OrderMessage(ResponseVO responseVO)
        {
            // Every refresh flag is raised before the callback, whatever the response's result
            // code, so the other views reload after any order attempt.
            GlobalPend.IsHoldingRefresh = true;
            GlobalPend.IsTraderRefresh = true;
            GlobalPend.IsOrderRefresh = true;
            GlobalPend.IsPickTraderRefresh = true;
            GlobalPend.IsHoldingSumRefresh = true;
            GlobalPend.IsRevokeRefresh = true;
            GlobalPend.IsDayOrderRefresh = true;
            GlobalPend.IsDayPickOrderRefresh = true;
            GlobalPend.IsTraderSumRefresh = true;
            GlobalPend.IsFundInfoRefresh = true;
            GlobalPend.IsInvestorsRefresh = true;
            SetConOrderInfo(responseVO);
        }

        /// <summary>
        /// WriteXmlByDataSet signals success with the exact string "true". Any other returned
        /// string is shown as the error text in the error colour.
        /// </summary>
        private void AddEmbeddedOrder(string[] Columns, string[] ColumnValue)
        {
            //xml文件中写入预埋单数据
            string str = GlobalPend.XmlPreDelegate.WriteXmlByDataSet(Columns, ColumnValue);
            if (str.Equals("true"))
            {
                SetConOrderPre("添加预埋挂单成功！".ToString(), GlobalPend.RightColor);
            }
            else
            {
                SetConOrderPre(str, GlobalPend.ErrorColor);
            }
            //刷新预埋挂单
            getDelegateData();
        }

        /// <summary>
        /// 截取商品编号
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string GetCommodityID(string text)
        {
            // Returns the text before the first space. For example, "A01 Name" gives "A01", and a
            // leading space gives "". Empty input gives "". Null input throws inside the try, the
            // catch swallows it, and "" is returned.
            string commodityID = string.Empty;
            try
            {
                if (text != string.Empty)
                {
                    string[] txText = text.Split(new char[] { ' ' });
                    if (txText != null && txText.Length > 0)
                    {
                        commodityID = txText[0];
                    }
                }
            }
            catch (Exception)
            {
            }
            return commodityID;
        }

        /// <summary>
        /// 检查商品是否存在
        /// </summary>
        /// <param name="commodityCode"></param>
        /// <returns></returns>
        public bool CheckCommodity(string commodityCode)
        {
            // With more than one market loaded, the row must also match GlobalPend.MarketID. With
            // one or no markets, only the code is compared. Only table 0 of dsCommodity is
            // scanned.
            bool isExist = false;
            if (GlobalPend.MarketHT.Count > 1)
            {
                foreach (DataRow dataRow in GlobalPend.dsCommodity.Tables[0].Rows)
                {
                    if (dataRow["commodityCode"].ToString().Equals(commodityCode)
                        && dataRow["MarKet"].ToString().Equals(GlobalPend.MarketID))
                    {
                        return true;
                    }
                }
            }
            else
            {
                foreach (DataRow dataRow in GlobalPend.dsCommodity.Tables[0].Rows)
                {
                    if (dataRow["commodityCode"].ToString().Equals(commodityCode))
                    {
                        return true;
                    }
                }
            }
            return isExist;
        }

        /// <summary>
        /// 检查是否商品收藏
        /// </summary>
        /// <param name="commodityCode"></param>
        /// <returns></returns>
        public bool CheckMyCommodity(string commodityCode)
        {
            // An empty favourites list makes every code count as a favourite, so this returns
            // true.
            bool isExist = false;
            if (GlobalPend.myCommodityList.Count > 0)
            {
                for (int i = 0; i < GlobalPend.myCommodityList.Count; i++)
                {
                    if (GlobalPend.myCommodityList[i].ToString().Equals(commodityCode))
                    {
                        return true;
                    }
                }
            }
            else
            {
                return true;
            }
            return isExist;
        }

        /// <summary>
        /// 根据编号返回商品具体信息
        /// </summary>
        /// <param name="commodityID"></param>
        /// <returns></returns>
        public CommodityInfo GetCommodityInfo(string commodityID)
        {
            // Reads only the in-memory tables and never queries the network. An ID that is missing
            // or null in either table gives null.
            CommodityInfo commodityInfo = null;
            if (GlobalPend.ht_EnableCommodityInfo.ContainsKey(commodityID) && GlobalPend.ht_EnableCommodityInfo[commodityID] != null)
            {
                if (GlobalPend.ht_CommodityInfo.ContainsKey(commodityID) && GlobalPend.ht_CommodityInfo[commodityID] != null)
                {
                    commodityInfo = (CommodityInfo)GlobalPend.ht_CommodityInfo[commodityID];
                }
            }
            return commodityInfo;
        }

        /// <summary>
        /// 查询商品信息(网络查询)
        /// </summary>
        /// <returns></returns>
        public CommodityInfo QueryCommodityInfo(string MarKetID, string CommodityID)
        {
            // A prefix before the first underscore overrides the market argument. For example,
            // "M1_ABC" queries market "M1" for commodity "ABC", and later underscores stay in the
            // commodity part.
            int inext = CommodityID.IndexOf('_');
            if (inext != -1)
            {
                MarKetID = CommodityID.Substring(0, inext);
                CommodityID = CommodityID.Substring(inext + 1);
            }
            CommodityQueryRequestVO requestVO = new CommodityQueryRequestVO();
            requestVO.UserID = GlobalPend.UserID;
            requestVO.MarketID = MarKetID;
            requestVO.CommodityID = CommodityID;
            CommodityQueryResponseVO commodityQueryResponseVO = (CommodityQueryResponseVO)GlobalPend.TradeLibrary.CommodityQuery(requestVO);
            // A non-zero RetCode is logged and gives null. The first list entry is returned, or
            // null when the list is empty.
            if (commodityQueryResponseVO.RetCode != 0)
            {
                WriteLog.WriteMsg("查询商品信息错误：" + commodityQueryResponseVO.RetMessage);
                return null;
            }
            List<CommodityInfo> commodityInfoList = commodityQueryResponseVO.CommodityInfoList;
            if (commodityInfoList.Count > 0)
            {
                return commodityInfoList[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取资金信息
        /// </summary>
        public void GetFundInfo()
        {
            // Queues the query and returns at once. getFundData then runs on a pool thread, which
            // must be allowed to touch whatever the handler updates.
            WaitCallback webMethodCallBack = new WaitCallback(QueryFundsInfo);
            ThreadPool.QueueUserWorkItem(webMethodCallBack, new Object());
        }

        private void QueryFundsInfo(Object obj)
        {
            // The fields are used whatever RetCode says. SumValue adds real and pledged funds, so
            // 1000 and 500 give 1500.
            FirmInfoResponseVO firmInfoResponseVO = QueryFundsInfo();
            Hashtable ht = new Hashtable();
            ht.Add("UsableFund", firmInfoResponseVO.UsableFund);
            ht.Add("DesirableFund", firmInfoResponseVO.DesirableFund);
            ht.Add("MarketValue", firmInfoResponseVO.MarketValue);
            ht.Add("SumValue", firmInfoResponseVO.RealFund + firmInfoResponseVO.ImpawnFund);
            getFundData(ht);
        }

        /// <summary>
        /// 查询资金
        /// </summary>
        public FirmInfoResponseVO QueryFundsInfo()
        {
            // A failure is only logged. The response is returned either way, so callers must check
            // RetCode themselves.
            FirmInfoResponseVO firmInfoResponseVO = GlobalPend.TradeLibrary.GetFirmInfo(GlobalPend.UserID);
            if (firmInfoResponseVO.RetCode != 0)
            {
                WriteLog.WriteMsg("会员信息查询错误：" + firmInfoResponseVO.RetMessage);
            }
            return firmInfoResponseVO;
        }

        /// <summary>
        /// 单商品可计算最大成交数量
        /// 如果：B_S=1为买，B_S=2为卖。O_LType=1 开仓；2平仓。4 预埋双下(持仓卖出)
        /// </summary>
        /// <param name="commodityInfo"></param>
        /// <param name="price"></param>
        /// <param name="B_SType"></param>
        /// <param name="O_LType"></param>
        /// <param name="prevClear"></param>
        /// <returns></returns>
        public long CalculatLargestTradeNum(CommodityInfo commodityInfo, double price, short B_SType, short O_LType, int prevClear, string MarketID, string CustomerID)
        {
            // For opening (O_LType 1), the result is funds divided by the margin plus fee per lot.
            // For any other O_LType, it is the opposite-side holding of CustomerID.
            double TradeNumber = 0;
            if (O_LType == 1)
            {
                double realFunds = 0;
                double P = 0;
                double C = 0;
                double Tm = 0;
                double CR = 0;
                int Dd = 0;
                double M = 0;
                double A = 0;
                double M_g = 0;
                double A_g = 0;
                double C_B = 0;

                P = price;
                FirmFundsResponseVO firmFundsResponseVO = GlobalPend.TradeLibrary.GetFirmFunds(GlobalPend.UserID);
                // If the funds query fails, realFunds stays 0 and the method returns 0 a few lines
                // later.
                if (firmFundsResponseVO.RetCode == 0)
                {
                    realFunds = firmFundsResponseVO.RealFunds;
                }
                Dd = prevClear;
                Tm = commodityInfo.MarginType;
                M = commodityInfo.BMargin;
                A = commodityInfo.SMargin;
                M_g = commodityInfo.BMargin_g;
                A_g = commodityInfo.SMargin_g;
                C = commodityInfo.CommType;
                CR = commodityInfo.CtrtSize;
                if (realFunds <= 0)
                    return 0;
                try
                {
                    // If reading BOpenComm throws, the opening fee counts as 0.
                    C_B = commodityInfo.BOpenComm;
                }
                catch
                { C_B = 0; }
                double dM = 0;
                double dBJSX = 0;
                // M == -1 charges full contract value P*CR. MarginType 2 treats margin as a fixed
                // amount per lot, and other types treat it as a percentage. Example for a buy with
                // percentage margin: P 50, CR 10, M 10, M_g 0 gives dM 50; fee rate 0.5 gives
                // dBJSX 2.5; 1000 in funds gives 1000/52.5 = 19.05.
                if (1 == B_SType && P > 0 && CR > 0 && (M > 0 || M == -1))
                {
                    if (Tm == 2)
                    {
                        if (M == -1)
                            dM = P * CR;
                        else
                            dM = M - M_g;
                    }
                    else
                    {
                        if (M == -1)
                            dM = P * CR;
                        else
                            dM = P * CR * (M - M_g) / 100;
                    }
                    // CommType 2 takes the fee as a fixed amount per lot. Any other type takes it
                    // as a percentage of P*CR.
                    if (C == 2)
                        dBJSX = C_B;
                    else
                        dBJSX = P * CR * C_B / 100;
                }
                else if (2 == B_SType && P > 0 && CR > 0 && (A > 0 || A == -1))
                {
                    if (Tm == 2)
                    {
                        if (A == -1)
                            dM = P * CR;
                        else
                            dM = A - A_g;
                    }
                    else
                    {
                        if (A == -1)
                            dM = P * CR;
                        else
                            dM = P * CR * (A - A_g) / 100;
                    }
                    if (C == 2)
                        dBJSX = C_B;
                    else
                        dBJSX = P * CR * C_B / 100;
                }
                // When no branch matched, such as a zero price or an unknown side, the cost stays
                // 0 and the result is 0 rather than a division by zero.
                if (dM + dBJSX > 0)
                    TradeNumber = realFunds / (dM + dBJSX);
            }
            else
            {
                // Closing uses the opposite side. A buy closes SellVHolding and a sell closes
                // BuyVHolding, taken from the first holding whose CustomerID matches. No match, or
                // a failed query, leaves 0.
                HoldingQueryRequestVO holdingQueryRequestVO = new HoldingQueryRequestVO();
                holdingQueryRequestVO.UserID = GlobalPend.UserID;
                holdingQueryRequestVO.CommodityID = commodityInfo.CommodityID;
                HoldingQueryResponseVO holdingQueryResponseVO = GlobalPend.TradeLibrary.HoldingQuery(holdingQueryRequestVO);
                if (holdingQueryResponseVO.RetCode == 0)
                {
                    List<HoldingInfo> holdingInfo = holdingQueryResponseVO.HoldingInfoList;
                    for (int i = 0; i < holdingInfo.Count; i++)
                    {
                        HoldingInfo hInfo = holdingInfo[i];
                        if (hInfo.CustomerID.Equals(CustomerID))
                        {
                            if (B_SType == 1)
                            {
                                TradeNumber = hInfo.SellVHolding;
                            }
                            else
                            {
                                TradeNumber = hInfo.BuyVHolding;
                            }
                            break;
                        }
                    }
                }
            }
            // The cast truncates toward zero, so 19.05 lots becomes 19.
            return (long)TradeNumber;
        }

        /// <summary>
        /// 查询商品具体信息(网络查询)
        /// </summary>
        /// <returns></returns>
        public CommData QueryGNCommodityInfo(string MarketID, string CommodityID)
        {
            // Unlike QueryCommodityInfo, no underscore prefix is split off. The market and
            // commodity are sent exactly as given.
            CommDataQueryRequestVO carp = new CommDataQueryRequestVO();
            carp.UserID = GlobalPend.UserID;
            carp.MarketID = MarketID;
            carp.CommodityID = CommodityID;
            CommDataQueryResponseVO commodityQueryResponseVO = (CommDataQueryResponseVO)GlobalPend.TradeLibrary.CommDataQuery(carp);
            // A non-zero RetCode is logged and gives null. Otherwise the first CommData is
            // returned, or null when the list is empty.
            if (commodityQueryResponseVO.RetCode != 0)
            {
                WriteLog.WriteMsg("查询商品行情错误：" + commodityQueryResponseVO.RetMessage);
                return null;
            }
            List<CommData> commodityInfoList = commodityQueryResponseVO.CommDataList;
            if (commodityInfoList.Count > 0)
            {
                return commodityInfoList[0];
            }
            else
            {
                return null;
            }
        }
    }
}
