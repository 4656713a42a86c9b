namespace ToolsLibrary.Enum
{
    /// <summary>The font sizes of a window: query tables, firm (body) text, titles.</summary>
    public enum EFontSize
    {
        QuerySize,
        FirmSize,
        TitleSize
    }
}
