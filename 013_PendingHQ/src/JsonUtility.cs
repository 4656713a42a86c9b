using System.Web.Script.Serialization;

namespace PendingHQ
{
    /// <summary>Reads the JSON the server puts in its replies' data fields.</summary>
    public static class JsonUtility
    {
        /// <summary>The object the JSON text holds; default (null) for empty text.</summary>
        public static T DecodeObject<T>(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                return default(T);
            }
            return new JavaScriptSerializer().Deserialize<T>(json);
        }
    }
}
