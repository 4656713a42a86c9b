using System;
using System.Reflection;
using System.Xml;
using ToolsLibrary.XmlUtil;

namespace TradeServer
{
    /// <summary>
    /// A web page of the stand-in: the method (no arguments, returns the page text) answers this path.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class PageAttribute : Attribute
    {
        public string Path;

        public PageAttribute(string path)
        {
            Path = path;
        }
    }

    /// <summary>
    /// The protocol handlers, one partial file per area (Protocols.Mebs.cs, Protocols.Issue.cs, ...).
    /// A request &lt;REQ name="p"&gt; is answered by the public method p(XmlElement req, XmlElement rep),
    /// which fills the reply root &lt;REP name="p"&gt;; pages are methods marked [Page("/path")].
    /// </summary>
    public partial class Protocols
    {
        public State State;
        /// <summary>The address of the client whose request is being answered.</summary>
        public string ClientIP = string.Empty;

        public Protocols(State state)
        {
            State = state;
        }

        public string Dispatch(string body)
        {
            string name;
            XmlElement req = XmlMessage.Parse(body, out name);
            XmlDocument doc = new XmlDocument();
            XmlElement rep = doc.CreateElement("REP");
            rep.SetAttribute("name", name);
            doc.AppendChild(rep);
            MethodInfo method = GetType().GetMethod(name, new Type[] { typeof(XmlElement), typeof(XmlElement) });
            if (method == null)
            {
                Result(rep, -1, "未知协议：" + name);
            }
            else
            {
                method.Invoke(this, new object[] { req, rep });
            }
            return doc.OuterXml;
        }

        public string Page(string path)
        {
            foreach (MethodInfo method in GetType().GetMethods())
            {
                PageAttribute page = (PageAttribute)Attribute.GetCustomAttribute(method, typeof(PageAttribute));
                if (page != null && page.Path == path)
                {
                    return (string)method.Invoke(this, null);
                }
            }
            return null;
        }

        /// <summary>The text of the request's element, or "" when it has none.</summary>
        public static string Get(XmlElement req, string name)
        {
            XmlElement child = req[name];
            return child == null ? string.Empty : child.InnerText;
        }

        /// <summary>Adds a child element with the value's text (none when value is null).</summary>
        public static XmlElement Add(XmlElement parent, string name, object value)
        {
            XmlElement child = parent.OwnerDocument.CreateElement(name);
            if (value != null)
            {
                child.InnerText = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            parent.AppendChild(child);
            return child;
        }

        /// <summary>Adds the reply's RESULT with RETCODE and MESSAGE and returns it.</summary>
        public static XmlElement Result(XmlElement rep, long code, string message)
        {
            XmlElement result = Add(rep, "RESULT", null);
            Add(result, "RETCODE", code);
            Add(result, "MESSAGE", message);
            return result;
        }
    }
}
