namespace HttpTrade.Zenvovel.ISSUE.Lib
{
    /// <summary>
    /// Base of every request message: Name is the protocol name that the server dispatches on
    /// (the REQ element's name attribute); the subclass's upper-case fields are the elements.
    /// </summary>
    public class ReqVO
    {
        private string name = string.Empty;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
