namespace TradeClientApp.Zenvovel.OTC.Library
{
    /// <summary>
    /// The link to the trading server: the pieces name each state by several names.
    /// </summary>
    public enum ConnectStatus
    {
        Normal = 0,
        CONNECTED = Normal,
        ENABLED = Normal,
        Disconnect = 1,
        DISCONNECT = Disconnect,
        QZDisconnect = 2,
        TimeOut = 3,
        UNENABLE = 4,
        TEST = 5
    }
}
