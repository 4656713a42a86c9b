namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// The layout of the quote tiles and grids.
    /// </summary>
    public enum ShowStyle
    {
        Other,
        Left,
        BiGSTYLE,
        Vertical,
        HightLight
    }
}
