/*
 * Lists the synchronous calls a client makes to the trading server. Each call takes a request
 * object, a bare user ID or, for SellCommodityQuery, nothing, and returns a reply object. Where
 * the reply derives from ResponseVO, its RetCode of 0 marks success, and RetMessage carries the
 * server's text.
 */
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeInterface.Zenvovel.ISSUE.Request;
using TradeInterface.Zenvovel.ISSUE.Response;

namespace TradeInterface.Zenvovel.ISSUE.Interface
{
    /// <summary>
    /// 发售交易接口：客户端通过它访问交易服务器
    /// </summary>
    public interface ITradeLibrary
    {
        LogonResponseVO Logon(LogonRequestVO requestVO);
        ResponseVO ChangePwd(ChgPwdRequestVO requestVO);
        ResponseVO CheckUser(CheckUserRequestVO requestVO);
        /// <summary>
        /// Logoff and the firm and investor lookups below take the user ID string directly rather
        /// than a request object.
        /// </summary>
        ResponseVO Logoff(string userID);
        SysTimeQueryResponseVO GetSysTime(SysTimeQueryRequestVO requestVO);
        MarketQueryResponseVO MarketQuery(MarketQueryRequestVO requestVO);
        CommodityQueryResponseVO CommodityQuery(CommodityQueryRequestVO requestVO);
        CommDataQueryResponseVO CommDataQuery(CommDataQueryRequestVO requestVO);
        OrderResponseVO Order(OrderRequestVO requestVO);
        /// <summary>
        /// The order to cancel is named only by WithDrawOrderRequestVO.OrderNo, the same field name
        /// and type as ResponseVO.OrderNo and OrderQueryInfo.OrderNo.
        /// </summary>
        ResponseVO WithDrawOrder(WithDrawOrderRequestVO requestVO);
        OrderQueryResponseVO OrderQuery(OrderQueryRequestVO requestVO);
        TradeQueryResponseVO TradeQuery(TradeQueryRequestVO requestVO);
        TradeSumQueryResponseVO TradeSumQuery(TradeSumQueryRequestVO requestVO);
        HoldingQueryResponseVO HoldingQuery(HoldingQueryRequestVO requestVO);
        HoldingDetailResponseVO HoldingDetailQuery(HoldingDetailRequestVO requestVO);
        FirmInfoResponseVO GetFirmInfo(string userID);
        FirmFundsResponseVO GetFirmFunds(string userID);
        InvestorInfoResponseVO GetInvestorInfo(string userID);
        ActualPriceQueryResponseVO ActualPriceQuery(ActualPriceQueryRequestVO requestVO);
        ResponseVO CheckPayPWD(CheckPayPWDRequestVO requestVO);
        SellCommodityQueryResponseVO SellCommodityQuery();
        PendingOrderQueryResponseVO PendingOrderQuery(PendingOrderQueryRequestVO requestVO);
        PendingOrderQuerySSResponseVO PendingOrderQuerySS(PendingOrderQuerySSRequestVO requestVO);
        BatchDetailQueryResponseVO BatchDetailQuery(BatchDetailQueryRequestVO requestVO);
    }
}
