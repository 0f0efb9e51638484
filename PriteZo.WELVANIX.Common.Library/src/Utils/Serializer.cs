using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.Common.Library.Utils
{
    /// <summary>
    /// Class to serialize the xml
    /// </summary>
    public class Serializer
    {
        /// <summary>
        /// Serializes the given object
        /// </summary>
        /// <typeparam name="T">Type of object.</typeparam>
        /// <param name="objectToSerialize">Object that is to be serialized</param>
        /// <returns>Serialized output</returns>
        public static string Serialize<T>(T objectToSerialize)
        {
            // Null in gives null out; this branch never runs for value-type T.
            if (objectToSerialize == null)
            {
                return null;
            }

            XmlSerializer loXmlSerializer = new XmlSerializer(typeof(T));

            XmlWriterSettings loXmlWriterSettings = new XmlWriterSettings
            {
                Encoding = new UnicodeEncoding(false, false),
                Indent = false,
                OmitXmlDeclaration = false
            };

            using (StringWriter loStringWriter = new StringWriter())
            {
                using (XmlWriter loXmlWriter = XmlWriter.Create(loStringWriter, loXmlWriterSettings))
                {
                    // The writer must be disposed before ToString, or buffered content is missing
                    // from the result.
                    loXmlSerializer.Serialize(loXmlWriter, objectToSerialize);
                }
                return loStringWriter.ToString();
            }
        }

        /// <summary>
        /// Deserializes the specified XML string.
        /// </summary>
        /// <typeparam name="T">Type of data to be returned</typeparam>
        /// <param name="xmlString">xml string to be deserialized.</param>
        /// <returns>Object to which the xml is to be serialized.</returns>
        public static T Deserialize<T>(string xmlString)
        {
            if (string.IsNullOrEmpty(xmlString))
            {
                // Null or empty input gives null for reference types and a zeroed value for value
                // types.
                return default(T);
            }
            XmlSerializer loXmlSerializer = new XmlSerializer(typeof(T));
            // With default settings, DTD processing is prohibited, so input containing a DTD is
            // rejected.
            XmlReaderSettings loXmlReaderSettings = new XmlReaderSettings();

            using (StringReader loStringReader = new StringReader(xmlString))
            {
                using (XmlReader loXmlReader = XmlReader.Create(loStringReader, loXmlReaderSettings))
                {
                    // Malformed XML or a root element not matching T throws an
                    // InvalidOperationException that wraps the cause.
                    return (T)loXmlSerializer.Deserialize(loXmlReader);
                }
            }
        }
    }
}
