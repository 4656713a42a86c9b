/*
 * Turns message objects into XML and back by reflection, and posts a message over HTTP. ToXml
 * makes the root element with a name attribute and hands the object to WriteFields, which calls
 * WriteValue for each non-null upper-case field; WriteValue writes a single value as text, a
 * collection as REC children and any other object by recursing into WriteFields. FromXml goes back
 * through Parse, ReadFields and ReadValue, which rebuild arrays, lists and nested objects from the
 * same shapes. The class keeps no state between calls.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Reflection;
using System.Xml;

namespace ToolsLibrary.XmlUtil
{
    /// <summary>
    /// The trade messages' XML form, shared by the trade libraries and the trading server: each
    /// upper-case field of a message object is an element of that name; a nested object is an
    /// element holding its own fields, and a list or array an element holding one REC element an item.
    /// A request is &lt;REQ name="protocol"&gt;, a reply &lt;REP name="protocol"&gt;.
    /// </summary>
    public static class XmlMessage
    {
        /// <summary>
        /// NonPublic is included so private fields are found; each lookup adds DeclaredOnly and the
        /// loops climb BaseType themselves, so every field, inherited private ones too, is visited
        /// once at its declaring level.
        /// </summary>
        private const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// vo must not be null, since WriteFields calls GetType on it; the returned text carries no
        /// XML declaration.
        /// </summary>
        public static string ToXml(string rootName, string protocolName, object vo)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement(rootName);
            root.SetAttribute("name", protocolName);
            doc.AppendChild(root);
            WriteFields(root, vo);
            return doc.OuterXml;
        }

        /// <summary>POSTs a message with the given request and returns the reply message.</summary>
        public static string Post(HttpWebRequest request, string xml)
        {
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            byte[] data = Encoding.UTF8.GetBytes(xml);
            // The body is written and its stream closed before GetResponse is called; GetResponse
            // throws a WebException when the server answers with an error status.
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>The message's protocol name and its root element.</summary>
        public static XmlElement Parse(string xml, out string protocolName)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            protocolName = doc.DocumentElement.GetAttribute("name");
            return doc.DocumentElement;
        }

        /// <summary>
        /// Neither the protocol name nor the root element's name is checked, so a REQ and a REP are
        /// read alike.
        /// </summary>
        public static T FromXml<T>(string xml) where T : new()
        {
            string protocolName;
            T vo = new T();
            ReadFields(Parse(xml, out protocolName), vo);
            return vo;
        }

        private static bool IsMessageField(FieldInfo field)
        {
            // A name counts when upper-casing leaves it unchanged and lower-casing changes it,
            // that is, it has a letter and no lower-case one: PRICE and W_D_T_P_ pass, Price
            // fails, and _1 fails for lack of a letter.
            return field.Name == field.Name.ToUpperInvariant() && field.Name.ToLowerInvariant() != field.Name;
        }

        private static bool IsValue(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
        }

        private static void WriteFields(XmlElement element, object vo)
        {
            // Starting at the runtime type writes a derived class's fields before those of its
            // base.
            for (Type type = vo.GetType(); type != null && type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(Fields | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(vo);
                    if (IsMessageField(field) && value != null)
                    {
                        XmlElement child = element.OwnerDocument.CreateElement(field.Name);
                        element.AppendChild(child);
                        WriteValue(child, value);
                    }
                }
            }
        }

        private static void WriteValue(XmlElement element, object value)
        {
            // This test must come before the IEnumerable one: a string is enumerable and would
            // otherwise be written as one REC per character.
            if (IsValue(value.GetType()))
            {
                // The invariant culture writes 1.5 as "1.5" on any machine; an enum is written by
                // its name.
                element.InnerText = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            else if (value is IEnumerable)
            {
                foreach (object item in (IEnumerable)value)
                {
                    XmlElement rec = element.OwnerDocument.CreateElement("REC");
                    element.AppendChild(rec);
                    // A null item still gets an empty REC, so the items keep their positions.
                    if (item != null)
                    {
                        WriteValue(rec, item);
                    }
                }
            }
            else
            {
                WriteFields(element, value);
            }
        }

        public static void ReadFields(XmlElement element, object vo)
        {
            for (Type type = vo.GetType(); type != null && type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(Fields | BindingFlags.DeclaredOnly))
                {
                    // Indexing by name gives the first child element of that name, or null; a
                    // missing element leaves the field at its current value.
                    XmlElement child = element[field.Name];
                    if (IsMessageField(field) && child != null)
                    {
                        field.SetValue(vo, ReadValue(child, field.FieldType));
                    }
                }
            }
        }

        private static object ReadValue(XmlElement element, Type type)
        {
            if (type == typeof(string))
            {
                return element.InnerText;
            }
            if (IsValue(type))
            {
                // Empty text makes Enum.Parse or Convert.ChangeType throw, so a numeric element
                // must carry a number.
                return type.IsEnum ? System.Enum.Parse(type, element.InnerText)
                    : Convert.ChangeType(element.InnerText, type, System.Globalization.CultureInfo.InvariantCulture);
            }
            if (type.IsArray)
            {
                // Only direct REC children count; an empty REC read as a class type becomes a new
                // object with default fields, not null, while for a numeric type it throws.
                XmlNodeList recs = element.SelectNodes("REC");
                Array array = Array.CreateInstance(type.GetElementType(), recs.Count);
                for (int i = 0; i < recs.Count; i++)
                {
                    array.SetValue(ReadValue((XmlElement)recs[i], type.GetElementType()), i);
                }
                return array;
            }
            // The true argument allows a non-public parameterless constructor; a type with no
            // parameterless constructor throws here.
            object value = Activator.CreateInstance(type, true);
            if (value is IList)
            {
                // A generic list uses its first type argument as item type; a non-generic IList
                // such as ArrayList gets its items as strings.
                Type itemType = type.IsGenericType ? type.GetGenericArguments()[0] : typeof(string);
                foreach (XmlElement rec in element.SelectNodes("REC"))
                {
                    ((IList)value).Add(ReadValue(rec, itemType));
                }
                return value;
            }
            ReadFields(element, value);
            return value;
        }
    }
}
