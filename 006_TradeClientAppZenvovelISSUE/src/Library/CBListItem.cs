/*
 * Holds a key and a display value as a pair; ToString returns the value, so a list control showing
 * the item displays the value while the key stays readable through Key.
 */
using System;
namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// CBListItem 的摘要说明。
    /// </summary>
    internal class CBListItem
    {
        private string _key = String.Empty;
        private string _value = String.Empty;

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
            set { _key = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
