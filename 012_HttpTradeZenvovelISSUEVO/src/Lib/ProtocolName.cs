/*
 * Lists the protocol names the ISSUE library puts in each REQ message's name attribute; each
 * constant's value equals its identifier, so the string sent to the server is exactly the name
 * written here.
 */
namespace HttpTrade.Zenvovel.ISSUE.Lib
{
    /// <summary>
    /// Names of the ISSUE trade protocols (the REQ/REP name attribute). Logon, the trader's session,
    /// password and firm funds are the trade centre's common protocols, shared with MEBS.
    /// </summary>
    public static class ProtocolName
    {
        /// <summary>
        /// These five values match the MEBS ProtocolName constants of the same names, so both
        /// libraries address the common protocols with identical strings.
        /// </summary>
        public const string logon = "logon";
        public const string check_user = "check_user";
        public const string logoff = "logoff";
        public const string change_password = "change_password";
        public const string firm_funds = "firm_funds";
        /// <summary>
        /// The remaining names are ISSUE-only; those from here to check_pay_password have no issue_
        /// prefix, the rest do.
        /// </summary>
        public const string order = "order";
        public const string query_actualprice = "query_actualprice";
        public const string batch_delist_query = "batch_delist_query";
        public const string recommend_order_query = "recommend_order_query";
        public const string firmdelist_right = "firmdelist_right";
        public const string check_pay_password = "check_pay_password";
        /// <summary>
        /// Changing any value changes the message the server receives, so each value must stay
        /// equal to the server's protocol name.
        /// </summary>
        public const string issue_sys_time = "issue_sys_time";
        public const string issue_market_query = "issue_market_query";
        public const string issue_commodity_query = "issue_commodity_query";
        public const string issue_commdata_query = "issue_commdata_query";
        public const string issue_withdraw = "issue_withdraw";
        public const string issue_order_query = "issue_order_query";
        public const string issue_trade_query = "issue_trade_query";
        public const string issue_trade_sum_query = "issue_trade_sum_query";
        public const string issue_holding_query = "issue_holding_query";
        public const string issue_holding_detail_query = "issue_holding_detail_query";
        public const string issue_firm_info = "issue_firm_info";
        public const string issue_investor_info = "issue_investor_info";
        public const string issue_sell_commodity_query = "issue_sell_commodity_query";
        public const string issue_pending_order_query = "issue_pending_order_query";
    }
}
