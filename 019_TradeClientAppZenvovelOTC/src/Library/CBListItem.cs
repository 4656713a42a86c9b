namespace TradeClientApp.Zenvovel.OTC.Library
{
    /// <summary>
    /// A combo box item: shows Value, keeps Key.
    /// </summary>
    public class CBListItem
    {
        private string _key;
        private string _value;

        public CBListItem(string pKey, string pValue)
        {
            _key = pKey;
            _value = pValue;
        }

        public override string ToString()
        {
            return _value;
        }

        public string Key
        {
            get { return _key; }
        }
    }
}
