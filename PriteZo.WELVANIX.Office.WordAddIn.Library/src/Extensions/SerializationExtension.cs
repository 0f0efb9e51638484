using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions
{
    /// <summary>
    /// <para> Defines common serialization methods as an extension to <see cref="string"/> fixes the UTF-8 appended to the serialized string.
    /// Use Deserialize in place of <see cref="XmlSerializer"/> or <see cref="SerializationHelper"/>.
    /// </para>
    /// </summary>
    [UseCaseAttribute("020-020-010-030-080-030")]
    public static class SerializationExtension
    {
        /// <summary>
        /// <para>Simple extension to deserialize a string worked needed as XmlSerializer or SerializationHelper use system.Encoding, which automatically
        /// names a string serialized in UTF-8 format with a UTF-8 prefix. This breaks the most simple parse attempts.</para>
        /// </summary>
        /// <typeparam name="T">The <see cref="Type" /> to be deserialized.</typeparam>
        /// <param name="stringToDeserialize">The <see cref="string" /> XML version of the target object.</param>
        /// <returns>The <see cref="T" /> deserialized type.</returns>
        /// <examples>
        /// String xml = xmlObect.Serialize();
        /// xmlObject = xml.Deserialize{xmlObject.Type}(); 
        /// </examples>

        public static T Deserialize<T>(this string stringToDeserialize)
        {
            // A missing root element, or one that does not match T, makes Deserialize throw
            // InvalidOperationException.
            var xmlSerializer = new XmlSerializer(typeof(T));
            // The string is turned into UTF-8 bytes before reading, so the serializer always sees
            // UTF-8 input.
            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(stringToDeserialize));
            return (T) xmlSerializer.Deserialize(stream);
        }

        /// <summary>
        /// <para>
        /// Simple extension to serialize an object defined as xml serializable (generic for backup
        /// and restore activity).
        /// </para>
        /// </summary>
        /// <param name="objectToSerialize"> The <see cref="object"/> to be serialized.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public static string Serialize(this object objectToSerialize)
        {
            MemoryStream ms = new MemoryStream();

            // A null objectToSerialize throws NullReferenceException at GetType. The type must be
            // usable by XmlSerializer.
            XmlSerializer zx = new XmlSerializer(objectToSerialize.GetType());
            // Encoding.UTF8 writes a byte-order mark before the XML. GetString keeps it as a
            // leading U+FEFF character in the returned string.
            StreamWriter sw = new StreamWriter(ms, Encoding.UTF8);
            zx.Serialize(sw, objectToSerialize);
            ms =(MemoryStream)sw.BaseStream;
            return Encoding.UTF8.GetString(ms.ToArray());
        }
    }
}
