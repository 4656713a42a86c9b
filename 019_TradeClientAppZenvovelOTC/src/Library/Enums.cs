namespace TradeClientApp.Zenvovel.OTC.Library
{
    /// <summary>
    /// The link to the trading server: the pieces name each state by several names (a forced
    /// logoff, QZDisconnect, is the DISCONNECT that asks to log on again).
    /// </summary>
    public enum ConnectStatus
    {
        Normal = 0,
        CONNECTED = Normal,
        ENABLED = Normal,
        Disconnect = 1,
        QZDisconnect = 2,
        DISCONNECT = QZDisconnect,
        TimeOut = 3,
        UNENABLE = 4,
        TEST = 5
    }
}
