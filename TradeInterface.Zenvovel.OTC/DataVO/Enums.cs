/*
 * Numeric codes for a trader's role, member status, order side, trade and settle types, system
 * status and the stop-loss or take-profit kind. Where a name has aliases, all of them share one
 * value, so Enum.ToString on such a value may give any of its names. For the same reason, one
 * switch cannot list two aliases as separate cases.
 */
namespace TradeInterface.Zenvovel.OTC.DataVO
{
    /// <summary>
    /// The trader's role from the logon: the pieces name each role by several names.
    /// </summary>
    public enum Identity
    {
        Customer = 0,
        Client = Customer,
        Holder = Customer,
        客户 = Customer,
        Member = 1,
        PRIVATE = Member,
        CommonMember = Member,
        Agency = 2,
        代理人 = Agency
    }

    public enum MemberStatus
    {
        N,
        D,
        F
    }

    public enum BuySell
    {
        Buy = 1,
        Sell = 2
    }

    public enum TradeType
    {
        MATCH = 1,
        NO_MATCH = 2,
        Close = 3,
        Common = 4,
        Consignment = 5,
        Warehouse = 6,
        OTC_TT_STORAGE = 7
    }

    public enum SettleBasis
    {
        OpenOrder = 1,
        CloseOrder = 2
    }

    public enum OrderInfoState
    {
        Normal = 1
    }

    public enum StatusBarType
    {
        Normal,
        Ready,
        Tip,
        Alert,
        Warn,
        Warning = Warn,
        SBT_WARNING = Warn,
        /// <summary>
        /// Error follows SBT_WARNING, so it is Warn plus one, which is 5, and stbERROR shares that
        /// value; Fail is 6, and stbMESSAGE goes back to Tip, which is 2.
        /// </summary>
        Error,
        stbERROR = Error,
        Fail,
        stbMESSAGE = Tip
    }

    public enum MemberType
    {
        Company,
        Bank
    }

    public enum SystemStatus
    {
        Trade = 0,
        NoTrade = 1,
        Close = 2,
        TradeError = 3,
        _Trade = 4,
        Quoting = 5,
        StatusEmergency = 6,
        OTC_MS_CONTINUOUS_MATCHING = 7
    }

    public enum WithdrawLossProfitType
    {
        止损,
        止盈
    }
}
