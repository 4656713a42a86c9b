using System.Collections.Generic;
using ToolsLibrary.util;

namespace HttpTrade.Zenvovel.ISSUE.VO
{
    /// <summary>
    /// Base of every reply message (a REP element); the subclass's upper-case fields are filled
    /// from its elements. It sits in the VO namespace, where the reply VOs find it.
    /// </summary>
    public class RepVO
    {
    }

    /// <summary>
    /// A reply's RESULT: return code (0 success) and message; subclasses add the reply's fields.
    /// </summary>
    public class RepResult
    {
        private string RETCODE;
        private string MESSAGE;

        public long RetCode { get { return Tools.StrToLong(RETCODE); } }
        public string RetMessage { get { return MESSAGE; } }
    }

    /// <summary>
    /// A reply of only its RESULT.
    /// </summary>
    public class ResultRepVO<T> : RepVO where T : RepResult
    {
        private T RESULT;

        public T Result { get { return RESULT; } }
    }

    /// <summary>
    /// A reply of its RESULT and a record set (RESULTLIST, one REC a row).
    /// </summary>
    public class ListRepVO<T> : ResultRepVO<RepResult>
    {
        private RecList<T> RESULTLIST;

        public List<T> List { get { return RESULTLIST == null ? null : RESULTLIST.List; } }
    }

    /// <summary>
    /// Recordset映射类。
    /// </summary>
    public class RecList<T>
    {
        private List<T> REC;

        public List<T> List { get { return REC; } }
    }
}
