/*
 * Extension methods that convert objects to and from JSON with Newtonsoft.Json, and to and from
 * XML with XmlSerializer, starting from a file path, an XML string or an XElement. One more method
 * reads an enum member's Description attribute. Each call builds its own serializer and keeps no
 * state, so the methods can be called in any order.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using static System.String;

namespace Privenex.JaldeMex.GeneralLIb.Util
{
    public static class GenericExtensions
    {
        /// <summary>
        /// Devuelve la descripción en formato de string de un enum
        /// </summary>
        public static string ToDescriptionString<T>(this T val)
        {
            // Finds the field named by val.ToString(), which for an enum value is its member. Only
            // Description attributes declared on that field are read, since inherit is false.
            var attributes = (System.ComponentModel.DescriptionAttribute[])
                val.GetType().GetField(val.ToString()).
                GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);

            // A member without a Description attribute yields an empty string, not its name.
            return attributes.Length > 0 ? attributes[0].Description : Empty;
        }

        public static string ToJson(this object TheObject)
        {
            return JsonConvert.SerializeObject(TheObject);
        }

        public static T FromJson<T>(this string TheJson)
        {
            return JsonConvert.DeserializeObject<T>(TheJson);
        }

        /// <summary>
        /// TheXml is read as a file path, not as XML text. A null or empty path returns default(T)
        /// without opening any file.
        /// </summary>
        public static T FromXmlFilePath<T>(this string TheXml)
        {
            T theObject = default(T);

            if (IsNullOrEmpty(TheXml)) return theObject;

            using (var stream = new StreamReader(TheXml))
            {
                var serializer = new XmlSerializer(typeof(T));

                theObject = (T)serializer.Deserialize(stream);
            }

            return theObject;
        }

        public static T FromXml<T>(this string TheXml, Encoding encoding = null) where T : class
        {
            // With no encoding given, the text is encoded as UTF-8 before it is deserialized.
            var bytes = encoding?.GetBytes(TheXml) ?? Encoding.UTF8.GetBytes(TheXml);
            T theObject;
            using (var stream = new MemoryStream(bytes))
            {
                var serializer = new XmlSerializer(typeof(T));
                theObject = (T)serializer.Deserialize(stream);
            }

            return theObject;
        }

        /// <summary>
        /// The object is serialized as type T, not as its runtime type, so the XML layout follows
        /// T. The default writer encoding is UTF-8 without a byte order mark.
        /// </summary>
        public static XElement ToXElement<T>(this Object obj, Encoding encoding = null)
        {
            using (var memoryStream = new MemoryStream())
            {
                using (TextWriter streamWriter = new StreamWriter(memoryStream, encoding ?? new UTF8Encoding(false)))
                {
                    var xmlSerializer = new XmlSerializer(typeof(T));
                    xmlSerializer.Serialize(streamWriter, obj);
                    // The same encoding writes and decodes the buffer. Without one, UTF-8 is
                    // used for both.
                    var XmlData = new StreamReader(new MemoryStream(memoryStream.ToArray()),
                                           encoding ?? Encoding.UTF8).ReadToEnd();

                    return XElement.Parse(XmlData);
                }
            }
        }

        public static T FromXElement<T>(this XElement xElement) where T : class
        {
            // A null element gives null instead of an exception.
            if (xElement == null) return null;

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

            return (T) xmlSerializer.Deserialize(xElement.CreateReader());
        }
    }
}
