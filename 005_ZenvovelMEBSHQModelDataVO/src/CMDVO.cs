namespace Zenvovel.MEBS.HQModel.DataVO
{
    /// <summary>
    /// A request to the quote server; cmd is its control field.
    /// </summary>
    public class CMDVO
    {
        public byte cmd;
    }
}
