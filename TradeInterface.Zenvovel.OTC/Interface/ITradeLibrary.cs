/*
 * One method per server call. Most methods take a request object; the two firm queries take a bare
 * user ID. Each method gives back its own reply type, and the two withdrawals give back the plain
 * ResponseVO, which holds only a code and a message.
 */
using TradeInterface.Zenvovel.OTC.DataVO;

namespace TradeInterface.Zenvovel.OTC.Interface
{
    /// <summary>
    /// The OTC trade library: one method per protocol of the OTC trading server.
    /// </summary>
    public interface ITradeLibrary
    {
        LogonResponseVO Logon(LogonRequestVO req);
        SysTimeQueryResponseVO GetSysTime(SysTimeQueryRequestVO req);
        FirmFundsInfoResponseVO GetFirmFundsInfo(string userID);
        FirmInfoResponseVO GetFirmInfo(string userID);
        CommodityQueryResponseVO GetCommodity(UserRequestVO req);
        CommDataQueryResponseVO GetCommData(UserRequestVO req);
        EspecialMemberResponseVO GetEspecialMember(UserRequestVO req);
        /// <summary>
        /// Answers the holding-detail reply; TradeLibrary sends it under the protocol name
        /// otc_holding_detail.
        /// </summary>
        HoldingDetailResponseVO HoldPtByPrice(HoldingDetailRequestVO req);
        HoldingQueryResponseVO GetHolding(HoldingQueryRequestVO req);
        OrderQueryResponseVO GetOrder(OrderQueryRequestVO req);
        TradeQueryResponseVO GetTrade(TradeQueryRequestVO req);
        CustomerOrderQueryResponseVO GetCustomerOrder(CustomerOrderQueryRequestVO req);
        FirmHoldSumResponseVO GetFirmHoldSum(UserRequestVO req);
        OrderResponseVO Order(OrderRequestVO req);
        ResponseVO WithDrawOrder(WithDrawOrderRequestVO req);
        ResponseVO WithdrawLossProfit(WithdrawLossProfitRequestVO req);
    }
}
