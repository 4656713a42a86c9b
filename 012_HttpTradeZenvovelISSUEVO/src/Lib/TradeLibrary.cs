/*
 * Turns each trade call into a request VO, sends it as an XML message by HTTP POST and maps the
 * parsed reply onto the response type the caller expects. Public methods build their request,
 * usually stamping the session this instance keeps from its last successful Logon, and then go
 * through Call. Call wraps Post and the XML reader and turns any exception into a response with
 * RetCode -1. Reply parts reach response VOs through Copy, which matches names, and CopyList for
 * record sets. Dispose aborts whatever request Post is still waiting on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using EncryptInterface;
using ToolsLibrary.IO;
using ToolsLibrary.XmlUtil;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeInterface.Zenvovel.ISSUE.Interface;
using TradeInterface.Zenvovel.ISSUE.Model;
using TradeInterface.Zenvovel.ISSUE.Request;
using TradeInterface.Zenvovel.ISSUE.Response;
using HttpTrade.Zenvovel.ISSUE.VO;

namespace HttpTrade.Zenvovel.ISSUE.Lib
{
    /// <summary>
    /// ISSUE trade library: turns each request into its XML message, POSTs it to CommunicationUrl
    /// and reads the reply into the response VO. A call that gets no reply answers RetCode -1 with
    /// the error as RetMessage (the client reads both on failure, e.g. the status bar's link state).
    /// </summary>
    public class TradeLibrary : ITradeLibrary, IDisposable
    {
        /// <summary>
        /// Read by Post on every call to create a new HttpWebRequest, so a change takes effect on
        /// the next request.
        /// </summary>
        public string CommunicationUrl = string.Empty;
        public EncryptHelper MyEncrypthelper;
        /// <summary>
        /// Gates the message in Initialize and the trace in Post, which logs the whole request and
        /// reply text; failures caught in Call are logged whether or not this is set.
        /// </summary>
        public bool IsWriteLog = false;
        /// <summary>The plug-in's configuration folder.</summary>
        public string BuffPath = string.Empty;

        /// <summary>The session that the last logon through this library opened.</summary>
        private long sessionID = 0L;
        /// <summary>
        /// Set only while Post waits for a reply and null otherwise, so that Dispose has something
        /// to abort.
        /// </summary>
        private HttpWebRequest currentRequest;

        /// <summary>
        /// Resets the session, so requests built afterwards carry session 0 until Logon succeeds
        /// again.
        /// </summary>
        public void Initialize()
        {
            sessionID = 0L;
            if (IsWriteLog)
            {
                WriteLog.WriteMsg("TradeLibrary: " + CommunicationUrl);
            }
        }

        /// <summary>Stops a request that is still waiting for its reply.</summary>
        public void Dispose()
        {
            // Read into a local because Post's finally block can set the field to null between the
            // null check and Abort.
            HttpWebRequest request = currentRequest;
            if (request != null)
            {
                request.Abort();
            }
        }

        /// <summary>POSTs the request's message and returns the reply message.</summary>
        private string Post(ReqVO reqVO)
        {
            // Built before the try block, so a failure here never touches currentRequest; Call
            // still catches it. REQ becomes the root element and Name the protocol name.
            string xml = XmlMessage.ToXml("REQ", reqVO.Name, reqVO);
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(CommunicationUrl);
                // Stored before the blocking post so that Dispose can reach it while it waits.
                currentRequest = request;
                string reply = XmlMessage.Post(request, xml);
                if (IsWriteLog)
                {
                    WriteLog.WriteMsg("TradeLibrary: " + xml + " -> " + reply);
                }
                return reply;
            }
            finally
            {
                // Cleared on success and on exception alike, so a Dispose after a finished call
                // aborts nothing.
                currentRequest = null;
            }
        }

        /// <summary>Sends the request and turns the reply message into the response VO.</summary>
        private TResp Call<TRep, TResp>(ReqVO reqVO, Func<TRep, TResp> read) where TRep : RepVO, new() where TResp : ResponseVO, new()
        {
            // Failures in posting, in parsing the reply or inside read itself end up in the catch.
            // For example, a reply part that is null makes Copy throw. A reply whose own RETCODE
            // is non-zero is not an exception and passes through read unchanged.
            try
            {
                return read(XmlMessage.FromXml<TRep>(Post(reqVO)));
            }
            catch (Exception ex)
            {
                // This log line is written even when IsWriteLog is false. The caller gets a new
                // TResp whose other members keep their defaults; only RetCode and RetMessage are
                // set.
                WriteLog.WriteMsg("TradeLibrary " + reqVO.Name + ": " + ex.Message);
                TResp responseVO = new TResp();
                responseVO.RetCode = -1;
                responseVO.RetMessage = ex.Message;
                return responseVO;
            }
        }

        /// <summary>
        /// Copies each property of the reply part into the VO's public field of the same name.
        /// </summary>
        private static T Copy<T>(object from, T to)
        {
            // GetFields with no binding flags returns only public fields, so private fields of the
            // target are never filled. Each field's name is looked up as a public property of the
            // reply object, and a null from throws at GetType, which Call turns into -1.
            foreach (FieldInfo field in to.GetType().GetFields())
            {
                PropertyInfo property = from.GetType().GetProperty(field.Name);
                object value = property == null ? null : property.GetValue(from, null);
                // A missing property or a null value is not IConvertible, so the field keeps its
                // value; lists, enums and other field types are skipped and are filled separately.
                // A long 12 copied into an int field becomes 12 through ChangeType, while a value
                // that cannot convert throws.
                if (value is IConvertible && (field.FieldType.IsPrimitive || field.FieldType == typeof(string) || field.FieldType == typeof(DateTime)))
                {
                    field.SetValue(to, Convert.ChangeType(value, field.FieldType));
                }
            }
            return to;
        }

        /// <summary>
        /// Makes one new T per row through Copy. A null source, such as a reply without that record
        /// set, gives an empty list, so lists set through here are never null.
        /// </summary>
        private static List<T> CopyList<T>(IEnumerable from) where T : new()
        {
            List<T> list = new List<T>();
            if (from != null)
            {
                foreach (object item in from)
                {
                    list.Add(Copy(item, new T()));
                }
            }
            return list;
        }

        /// <summary>
        /// Shared request for protocols that need only user and session. The session is the one
        /// this instance stored at Logon, or 0 before that and after Initialize.
        /// </summary>
        private UserReqVO UserRequest(string name, string userID)
        {
            UserReqVO reqVO = new UserReqVO(name);
            reqVO.UserID = userID;
            reqVO.SessionID = sessionID;
            return reqVO;
        }

        /// <summary>
        /// RESULT fields are copied onto the response first. Then fill receives the raw rows, which
        /// are null when the reply has no RESULTLIST, so fill passes them through CopyList.
        /// </summary>
        private TResp List<TRow, TResp>(ReqVO reqVO, Action<TResp, List<TRow>> fill) where TResp : ResponseVO, new()
        {
            return Call<ListRepVO<TRow>, TResp>(reqVO, rep =>
            {
                TResp responseVO = Copy(rep.Result, new TResp());
                fill(responseVO, rep.List);
                return responseVO;
            });
        }

        /// <summary>
        /// For replies that carry only RETCODE and MESSAGE; the plain ResponseVO gets whichever of
        /// its public fields match the names RetCode and RetMessage.
        /// </summary>
        private ResponseVO Result(ReqVO reqVO)
        {
            return Call<ResultRepVO<RepResult>, ResponseVO>(reqVO, rep => Copy(rep.Result, new ResponseVO()));
        }

        /// <summary>
        /// 登录
        /// </summary>
        public LogonResponseVO Logon(LogonRequestVO req)
        {
            // Built directly and sets no session, since the session comes from this call's own
            // reply.
            LogonReqVO reqVO = new LogonReqVO();
            reqVO.UserID = req.UserID;
            reqVO.Password = req.Password;
            reqVO.RegisterWord = req.RegisterWord;
            reqVO.VersionInfo = req.VersionInfo;
            reqVO.LogonType = req.LogonType;
            return Call<ResultRepVO<LogonRepResult>, LogonResponseVO>(reqVO, rep =>
            {
                // The stored session changes only on RetCode 0. A refused logon keeps any earlier
                // session, and a failed post never reaches this lambda.
                if (rep.Result.RetCode == 0)
                {
                    sessionID = rep.Result.SessionID;
                }
                return Copy(rep.Result, new LogonResponseVO());
            });
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        public ResponseVO ChangePwd(ChgPwdRequestVO req)
        {
            // Sends the user and both passwords only; unlike most calls here, it sets no session.
            ChangePwdReqVO reqVO = new ChangePwdReqVO();
            reqVO.UserID = req.UserID;
            reqVO.OldPassword = req.OldPassword;
            reqVO.NewPassword = req.NewPassword;
            return Result(reqVO);
        }

        /// <summary>
        /// 验证用户
        /// </summary>
        public ResponseVO CheckUser(CheckUserRequestVO req)
        {
            UserReqVO reqVO = UserRequest(ProtocolName.check_user, req.UserID);
            // check_user also carries the logon type on top of the user and the session.
            reqVO.LogonType = req.LogonType;
            return Result(reqVO);
        }

        /// <summary>
        /// 注销
        /// </summary>
        public ResponseVO Logoff(string userID)
        {
            // Logoff leaves sessionID as it is; only a later Logon or Initialize replaces it.
            return Result(UserRequest(ProtocolName.logoff, userID));
        }

        /// <summary>
        /// 服务器时间、广播与成交回报
        /// </summary>
        public SysTimeQueryResponseVO GetSysTime(SysTimeQueryRequestVO req)
        {
            // The reply has three parts: RESULT fields are copied by Copy, then the broadcasts and
            // the fill messages, each an empty list rather than null when absent.
            return Call<SysTimeRepVO, SysTimeQueryResponseVO>(UserRequest(ProtocolName.issue_sys_time, req.UserID), rep =>
            {
                SysTimeQueryResponseVO responseVO = Copy(rep.Result, new SysTimeQueryResponseVO());
                responseVO.BroadcastList = CopyList<Broadcast>(rep.BroadcastList);
                responseVO.TradeMessageList = CopyList<TradeMessage>(rep.TradeMessageList);
                return responseVO;
            });
        }

        /// <summary>
        /// 市场查询
        /// </summary>
        public MarketQueryResponseVO MarketQuery(MarketQueryRequestVO req)
        {
            // Each M_MarketInfo row is copied into a MarkeInfo by matching property names to field
            // names.
            return List<M_MarketInfo, MarketQueryResponseVO>(UserRequest(ProtocolName.issue_market_query, req.UserID),
                (vo, rows) => vo.MarkeInfoList = CopyList<MarkeInfo>(rows));
        }

        /// <summary>
        /// 商品查询
        /// </summary>
        public CommodityQueryResponseVO CommodityQuery(CommodityQueryRequestVO req)
        {
            UserReqVO reqVO = UserRequest(ProtocolName.issue_commodity_query, req.UserID);
            reqVO.MarketID = req.MarketID;
            reqVO.CommodityID = req.CommodityID;
            // The market and commodity ids narrow the query; rows become CommodityInfo entries by
            // name matching.
            return List<M_CommodityInfo, CommodityQueryResponseVO>(reqVO, (vo, rows) => vo.CommodityInfoList = CopyList<CommodityInfo>(rows));
        }

        /// <summary>
        /// 商品行情查询
        /// </summary>
        public CommDataQueryResponseVO CommDataQuery(CommDataQueryRequestVO req)
        {
            UserReqVO reqVO = UserRequest(ProtocolName.issue_commdata_query, req.UserID);
            reqVO.MarketID = req.MarketID;
            reqVO.CommodityID = req.CommodityID;
            return List<M_CommData, CommDataQueryResponseVO>(reqVO, (vo, rows) => vo.CommDataList = CopyList<CommData>(rows));
        }

        /// <summary>
        /// 委托（挂单，或以 PendingNo 摘单）
        /// </summary>
        public OrderResponseVO Order(OrderRequestVO req)
        {
            // Listing and taking an order share this message. The session comes from this
            // instance, not from the request.
            BatchOrderReqVO reqVO = new BatchOrderReqVO();
            reqVO.UserID = req.UserID;
            reqVO.SessionID = sessionID;
            reqVO.CustomerID = req.CustomerID;
            reqVO.CommodityID = req.CommodityID;
            reqVO.BuySell = req.BuySell;
            reqVO.SettleBasis = req.SettleBasis;
            reqVO.CloseMode = req.CloseMode;
            reqVO.TimeFlag = req.TimeFlag;
            reqVO.Price = req.Price;
            reqVO.Quantity = req.Quantity;
            reqVO.LPrice = req.LPrice;
            reqVO.BillType = req.BillType;
            reqVO.OrderOperaterType = req.OrderOperaterType;
            // PendingNo is sent as the text of its ToString.
            reqVO.PendingNo = req.PendingNo.ToString();
            // All reply data reaches the caller through Copy, so OrderRepResult property names
            // must match OrderResponseVO field names.
            return Call<ResultRepVO<OrderRepResult>, OrderResponseVO>(reqVO, rep => Copy(rep.Result, new OrderResponseVO()));
        }

        /// <summary>
        /// 撤单
        /// </summary>
        public ResponseVO WithDrawOrder(WithDrawOrderRequestVO req)
        {
            WithdrawReqVO reqVO = new WithdrawReqVO();
            reqVO.UserID = req.UserID;
            reqVO.SessionID = sessionID;
            reqVO.OrderNo = req.OrderNo;
            return Result(reqVO);
        }

        /// <summary>
        /// 当日委托查询
        /// </summary>
        public OrderQueryResponseVO OrderQuery(OrderQueryRequestVO req)
        {
            UserReqVO reqVO = UserRequest(ProtocolName.issue_order_query, req.UserID);
            return List<M_OrderInfo, OrderQueryResponseVO>(reqVO, (vo, rows) => vo.OrderInfoList = CopyList<OrderQueryInfo>(rows));
        }

        /// <summary>
        /// 当日成交查询
        /// </summary>
        public TradeQueryResponseVO TradeQuery(TradeQueryRequestVO req)
        {
            UserReqVO reqVO = UserRequest(ProtocolName.issue_trade_query, req.UserID);
            return List<M_TradeInfo, TradeQueryResponseVO>(reqVO, (vo, rows) => vo.TradeInfoList = CopyList<TradeInfo>(rows));
        }

        /// <summary>
        /// 成交汇总查询
        /// </summary>
        public TradeSumQueryResponseVO TradeSumQuery(TradeSumQueryRequestVO req)
        {
            UserReqVO reqVO = UserRequest(ProtocolName.issue_trade_sum_query, req.UserID);
            return List<M_TradeSumInfo, TradeSumQueryResponseVO>(reqVO, (vo, rows) => vo.TradeSumInfoList = CopyList<TradeSumInfo>(rows));
        }

        /// <summary>
        /// 持仓汇总查询
        /// </summary>
        public HoldingQueryResponseVO HoldingQuery(HoldingQueryRequestVO req)
        {
            UserReqVO reqVO = UserRequest(ProtocolName.issue_holding_query, req.UserID);
            reqVO.CommodityID = req.CommodityID;
            return List<M_HoldingInfo, HoldingQueryResponseVO>(reqVO, (vo, rows) => vo.HoldingInfoList = CopyList<HoldingInfo>(rows));
        }

        /// <summary>
        /// 持仓明细查询
        /// </summary>
        public HoldingDetailResponseVO HoldingDetailQuery(HoldingDetailRequestVO req)
        {
            UserReqVO reqVO = UserRequest(ProtocolName.issue_holding_detail_query, req.UserID);
            return List<M_HoldingDetailInfo, HoldingDetailResponseVO>(reqVO, (vo, rows) => vo.HoldingDetailInfoList = CopyList<HoldingDetailInfo>(rows));
        }

        /// <summary>
        /// 交易商信息（资金面）
        /// </summary>
        public FirmInfoResponseVO GetFirmInfo(string userID)
        {
            return Call<ResultRepVO<FirmInfoRepResult>, FirmInfoResponseVO>(UserRequest(ProtocolName.issue_firm_info, userID), rep =>
            {
                FirmInfoResponseVO responseVO = Copy(rep.Result, new FirmInfoResponseVO());
                // A reply without a code list adds nothing. Otherwise each code string becomes a
                // new Code with CD set to it and is appended to the response's CDS.
                if (rep.Result.CodeList != null)
                {
                    foreach (M_Code code in rep.Result.CodeList)
                    {
                        Code item = new Code();
                        item.CD = code.Code;
                        responseVO.CDS.Add(item);
                    }
                }
                return responseVO;
            });
        }

        /// <summary>
        /// 交易商资金
        /// </summary>
        public FirmFundsResponseVO GetFirmFunds(string userID)
        {
            return Call<ResultRepVO<FirmFundsRepResult>, FirmFundsResponseVO>(UserRequest(ProtocolName.firm_funds, userID), rep => Copy(rep.Result, new FirmFundsResponseVO()));
        }

        /// <summary>
        /// 投资者信息
        /// </summary>
        public InvestorInfoResponseVO GetInvestorInfo(string userID)
        {
            return Call<ResultRepVO<InvestorInfoRepResult>, InvestorInfoResponseVO>(UserRequest(ProtocolName.issue_investor_info, userID), rep => Copy(rep.Result, new InvestorInfoResponseVO()));
        }

        /// <summary>
        /// 实价查询
        /// </summary>
        public ActualPriceQueryResponseVO ActualPriceQuery(ActualPriceQueryRequestVO req)
        {
            ActualPriceQueryReqVO reqVO = new ActualPriceQueryReqVO();
            reqVO.UserID = req.UserID;
            reqVO.SessionID = sessionID;
            return Call<ActualPriceQueryRepVO, ActualPriceQueryResponseVO>(reqVO, rep =>
            {
                ActualPriceQueryResponseVO responseVO = Copy(rep.Result, new ActualPriceQueryResponseVO());
                // ResultList may be absent; the null check hands null to CopyList, which gives an
                // empty list.
                responseVO.ActualPriceInfoList = CopyList<ActualPriceInfo>(rep.ResultList == null ? null : rep.ResultList.ActualPriceInfoList);
                return responseVO;
            });
        }

        /// <summary>
        /// 资金密码验证
        /// </summary>
        public ResponseVO CheckPayPWD(CheckPayPWDRequestVO req)
        {
            CheckPayPWDReqVO reqVO = new CheckPayPWDReqVO();
            reqVO.UserID = req.UserID;
            reqVO.Password = req.Password;
            reqVO.SessionID = sessionID;
            return Call<CheckPayPWDRepVO, ResponseVO>(reqVO, rep => Copy(rep.Result, new ResponseVO()));
        }

        /// <summary>
        /// 卖出商品查询（每商品的买卖报盘）
        /// </summary>
        public SellCommodityQueryResponseVO SellCommodityQuery()
        {
            // No user id is sent, only the session. Count follows the copied list, so it is 0 when
            // the reply has no rows.
            return List<M_SellCommodity, SellCommodityQueryResponseVO>(UserRequest(ProtocolName.issue_sell_commodity_query, null), (vo, rows) =>
            {
                vo.SellCommodityQueryResultList = CopyList<SellCommodityQueryCollection>(rows);
                vo.Count = vo.SellCommodityQueryResultList.Count;
            });
        }

        /// <summary>
        /// 挂单查询（一页）
        /// </summary>
        public PendingOrderQueryResponseVO PendingOrderQuery(PendingOrderQueryRequestVO req)
        {
            // Only the session, commodity, side, row range and snapshot time are set; the user id
            // is left unset. The JSON page in DA is not parsed here; it reaches the response as
            // text through Copy.
            PendingOrderQueryReqVO reqVO = new PendingOrderQueryReqVO();
            reqVO.SessionID = sessionID;
            reqVO.CommodityID = req.COI;
            reqVO.BuySell = req.BS;
            reqVO.StartNo = req.SN;
            reqVO.EndNo = req.EN;
            reqVO.SnapshotsTime = req.ST;
            return Call<ResultRepVO<PendingOrderQueryRepResult>, PendingOrderQueryResponseVO>(reqVO, rep => Copy(rep.Result, new PendingOrderQueryResponseVO()));
        }

        /// <summary>
        /// 推荐挂单查询（对手挂单）
        /// </summary>
        public PendingOrderQuerySSResponseVO PendingOrderQuerySS(PendingOrderQuerySSRequestVO req)
        {
            PendingOrderQuerySSReqVO reqVO = new PendingOrderQuerySSReqVO();
            reqVO.UserID = req.USER_ID;
            reqVO.TraderID = req.TRADER_ID;
            reqVO.CommodityID = req.COI;
            reqVO.BuySell = req.BS;
            reqVO.Price = req.PRICE;
            reqVO.SessionID = sessionID;
            return Call<PendingOrderQuerySSRepVO, PendingOrderQuerySSResponseVO>(reqVO, rep =>
            {
                // Copy fills the fields whose names match.
                PendingOrderQuerySSResponseVO responseVO = Copy(rep.Result, new PendingOrderQuerySSResponseVO());
                if (rep.ResultList != null && rep.ResultList.orderss != null)
                {
                    foreach (NeworderSS row in rep.ResultList.orderss)
                    {
                        OrderSS order = Copy(row, new OrderSS());
                        // Shoppid and shoppname are set by hand because their names differ from
                        // the row's CommodityID and Shoppname properties.
                        order.Shoppid = row.CommodityID;
                        order.shoppname = row.Shoppname;
                        responseVO.orrders.Add(order);
                    }
                }
                return responseVO;
            });
        }

        /// <summary>
        /// 批量摘牌明细查询
        /// </summary>
        public BatchDetailQueryResponseVO BatchDetailQuery(BatchDetailQueryRequestVO req)
        {
            BatchDetailQueryReqVO reqVO = new BatchDetailQueryReqVO();
            reqVO.SessionID = sessionID;
            reqVO.CommodityID = req.CommodityID;
            reqVO.Price = req.Price;
            reqVO.SortTime = req.SortTime;
            reqVO.SortQty = req.SortQty;
            reqVO.Qty = req.Qty;
            reqVO.BuySell = req.BuySell;
            return Call<BatchDetailQueryRepVO, BatchDetailQueryResponseVO>(reqVO, rep =>
            {
                BatchDetailQueryResponseVO responseVO = Copy(rep.Result, new BatchDetailQueryResponseVO());
                // The reply property is spelled CommdityName, so Copy cannot match it to
                // CommodityName, and it is assigned explicitly.
                responseVO.CommodityName = rep.Result.CommdityName;
                return responseVO;
            });
        }
    }
}
