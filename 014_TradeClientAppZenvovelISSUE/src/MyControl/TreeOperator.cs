namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// The page of the tree menu that is shown.
    /// </summary>
    public enum TreeOperator
    {
        None,
        OrderBuy,
        OrderSell,
        OrderRevoke,
        OrderTwoWay,
        MarketOrderBuy,
        MarketOrderSell,
        PrePay,
        DayOrder,
        DayPickOrder,
        DayTrade,
        DayPickTrade,
        Holding,
        InvestorsInfo
    }
}
