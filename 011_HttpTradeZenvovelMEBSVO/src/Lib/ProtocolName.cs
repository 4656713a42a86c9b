namespace HttpTrade.Zenvovel.MEBS.Lib
{
    /// <summary>
    /// Names of the MEBS trade protocols (the REQ/REP name attribute).
    /// </summary>
    public static partial class ProtocolName
    {
        public const string logon = "logon";
        public const string check_user = "check_user";
        public const string logoff = "logoff";
        public const string change_password = "change_password";
        public const string firm_funds = "firm_funds";
        public const string getnum = "getnum";
    }
}
