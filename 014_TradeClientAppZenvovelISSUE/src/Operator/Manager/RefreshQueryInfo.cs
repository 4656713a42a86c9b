namespace TradeClientApp.Zenvovel.ISSUE.Operator.Manager
{
  /// <summary>
  /// 刷新状态
  /// </summary>
  public enum RefreshQueryInfo
  {
    /// <summary> 持仓合计 </summary>
    HoldingSum,
    /// <summary> 交易合计 </summary>
    TradeSum,
    /// <summary> 所有订单 </summary>
    AllOrder,
    /// <summary>
    /// Fund information; the only member without its own summary comment.
    /// </summary>
    FundInfo,
    /// <summary> 无 </summary>
    None
  }
}
