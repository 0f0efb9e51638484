using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using log4net;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Global.Common.Library.Helpers
{
    /// <summary>
    /// Converts objects to and from XML. Dictionaries and [DataContract] types use
    /// DataContractSerializer; everything else uses XmlSerializer.
    /// </summary>
    public class SerializationHelper
    {
        #region To XML

        /// <summary>
        /// 020-020-010-030-140-010
        /// Serializes an object's properties to its string representation.
        /// </summary>
        /// <typeparam name="T">Type implementing IDataContractSerializable</typeparam>
        /// <param name="obj">Object to serialize</param>
        /// <param name="encoding">Encoding that will be applied.  If NULL inplies to UTF8</param>
        /// <returns>String value</returns>
        public static string ToXml<T>(T obj, Encoding encoding = null, IEnumerable<Type> knownTypes = null)
        {
            try
            {
                // Any failure on either path is retried once with DataContractSerializer and the
                // default encoding. If that also fails, its exception reaches the caller.
                return UseDataContractSerializer(obj)
                    ? ContractObjectToXml(obj, encoding, knownTypes)
                    : ObjectToXml(obj, encoding, knownTypes);
            }
            catch (Exception)
            {
                return ContractObjectToXml(obj, knownTypes: knownTypes);
            }
        }
        #endregion

        #region To Object

        /// <summary>
        /// 020-020-010-030-140-020
        /// De-serialize a string to an IDataContractSerializable object type
        /// </summary>
        /// <typeparam name="T">Object type to be constructed</typeparam>
        /// <param name="source">String that contains the object's property values</param>
        /// <returns>Object which references T</returns>
        private static T ToObject<T, TS>(TS source, IEnumerable<Type> knownTypes = null) where TS : class
        {
            // A null source throws SerializationException instead of reaching a serializer.
            if (source == null)
            {
                throw new SerializationException("Failed to deserialize: " + source);
            }

            // Types marked [DataContract] skip XmlSerializer entirely.
            if (UseDataContractSerializer(typeof(T)))
            {
                return XmlToContractObject<T, TS>(source, knownTypes);
            }

            // InvalidOperationException, which XmlSerializer raises for unsupported types or
            // malformed XML, falls back to DataContractSerializer, and so does
            // NotSupportedException. Other exceptions propagate.
            try
            {
                return XmlToObject<T, TS>(source, knownTypes);
            }
            catch (NotSupportedException)
            {
                return XmlToContractObject<T, TS>(source, knownTypes);
            }
            catch (InvalidOperationException)
            {
                return XmlToContractObject<T, TS>(source, knownTypes);
            }
        }

        /// <summary>
        /// Public entry point for XML held in a string; the private overload chooses the
        /// serializer.
        /// </summary>
        public static T ToObject<T>(string source, IEnumerable<Type> knownTypes = null)
        {
            return ToObject<T, string>(source, knownTypes);
        }

        /// <summary>
        /// 020-020-010-030-140-030
        /// De-serialize XML to DataContractSerializable object type
        /// </summary>
        /// <typeparam name="T">Object type to be constructed</typeparam>
        /// <param name="source">XML as a string or an XmlReader</param>
        /// <returns>Object representation of XML</returns>
        private static T XmlToContractObject<T, TS>(TS source, IEnumerable<Type> knownTypes = null)
        {
            // Dispatches on the static source type. Any type other than string or XmlReader throws
            // NotSupportedException.
            if (typeof(string) == typeof(TS))
            {
                return XmlToContractObject<T>(source as string, knownTypes);
            }

            if (typeof(XmlReader) == typeof(TS))
            {
                return XmlToContractObject<T>(source as XmlReader, knownTypes);
            }

            throw new NotSupportedException("Source type not supported: " + typeof(TS));
        }

        private static T XmlToObject<T, TS>(TS source, IEnumerable<Type> knownTypes = null)
        {
            if (typeof(string) == typeof(TS))
            {
                return XmlToObject<T>(source as string, knownTypes);
            }

            if (typeof(XmlReader) == typeof(TS))
            {
                return XmlToObject<T>(source as XmlReader, knownTypes);
            }

            throw new NotSupportedException("Source type not supported: " + typeof(TS));
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// 020-020-010-030-140-120
        /// INternal API method.
        /// Determines the DataContractSerializeAttribute has been declated
        /// on the object being serialized.  If so SerializationHelper.ContractObjectToXml/ToString method is used.
        /// Called on SerializationHelper.ToXml method.
        /// </summary>
        /// <param name="obj">Object to check that requested data contract serialization</param>
        /// <returns>true if data contract serialization has been requested</returns>
        private static bool UseDataContractSerializer(object obj)
        {
            // Any dictionary instance goes to DataContractSerializer.
            if (obj is IDictionary)
            {
                return true;
            }

            // If this is an IDictionary, use DataContractSerializer

            Type type = obj.GetType();

            if (type == typeof(IDictionary))
            {
                return true;
            }

            // For generic collections the decision follows the first generic argument of the
            // object's own type, e.g. List<Order> is judged by the attributes on Order.
            Type[] interfaces = type.GetInterfaces();
            foreach (Type interfaceType in interfaces)
            {
                if (interfaceType.IsGenericType)
                {
                    // If this object implements IList<>, ICollection<> or IEnumerable<>, check the internal type
                    if (interfaceType.GetGenericTypeDefinition() == typeof(IList<>)
                        || interfaceType.GetGenericTypeDefinition() == typeof(ICollection<>)
                        || interfaceType.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                    {
                        Type[] types = type.GetGenericArguments();
                        if (types.Length > 0)
                        {
                            return UseDataContractSerializer(types[0]);
                        }
                    }
                }
            }

            // Arrays have no generic arguments, so they are judged by element type, e.g. Order[]
            // by Order.
            if (type.IsArray)
            {
                return UseDataContractSerializer(type.GetElementType());
            }

            // Anything else is judged by the attributes on its own type.
            return UseDataContractSerializer(obj.GetType());
        }

        /// <summary>
        /// 020-020-010-030-140-130
        /// Determines whether DataContractAttribute is declared on the type
        /// </summary>
        /// <param name="type">Type to inspect</param>
        /// <returns>true if DataContractAttribute is declared</returns>
        private static bool UseDataContractSerializer(ICustomAttributeProvider type)
        {
            // Inherited attributes count, because GetCustomAttributes is called with inherit set
            // to true.
            object[] attributes = type.GetCustomAttributes(true);
            if (attributes.OfType<DataContractAttribute>().Any())
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// 020-020-010-030-140-140  
        /// Serializes an object's properties using DataContractSerializer to its string representation.
        /// </summary>
        /// <typeparam name="T">Type of object to serialize</typeparam>
        /// <param name="obj">Referenced object</param>
        /// <param name="encoding">Encoding.  If Null then UTF8</param>
        /// <returns>String representaitno of XML</returns>
        private static string ContractObjectToXml<T>(T obj, Encoding encoding = null, IEnumerable<Type> knownTypes = null)
        {
            // The serializer is built for the runtime type, not T, so a derived object is written
            // with its own contract.
            DataContractSerializer formatter = knownTypes != null
                ? new DataContractSerializer(obj.GetType(), knownTypes)
                : new DataContractSerializer(obj.GetType());

            using (MemoryStream stream = new MemoryStream())
            using (XmlDictionaryWriter writer = XmlDictionaryWriter.CreateTextWriter(stream, encoding ?? Encoding.UTF8, false))
            {
                formatter.WriteObject(writer, obj);
                writer.Flush();
                stream.Position = 0;
                // With a null encoding, the leading bytes decide it through
                // DetermineEncoding(byte[]).
                return GetString(stream.ToArray(), encoding);
            }
        }

        /// <summary>
        /// 020-020-010-030-140-150
        /// De-serialize xml to IDataContractSerializable defined type
        /// </summary>
        /// <typeparam name="T">Object type to be constructed</typeparam>
        /// <param name="xml">XML in string format</param>
        /// <returns>Object representation of XML</returns>
        private static T XmlToContractObject<T>(string xml, IEnumerable<Type> knownTypes = null)
        {
            // The encoding comes from the XML declaration, so malformed XML throws XmlException
            // here, before deserializing. The text is then encoded with that declared encoding so
            // it matches what the reader is told.
            Encoding encoding = DetermineEncoding(xml);
            MemoryStream stream = new MemoryStream(GetBytes(xml, encoding));

            // String content longer than 50000 characters exceeds the reader quota and makes
            // ReadObject throw.
            using (XmlDictionaryReader reader = XmlDictionaryReader.CreateTextReader(stream, encoding, new XmlDictionaryReaderQuotas { MaxStringContentLength = 50000 }, null))
            {
                return (T)(knownTypes != null
                        ? new DataContractSerializer(typeof(T), knownTypes).ReadObject(reader)
                        : new DataContractSerializer(typeof(T)).ReadObject(reader)
                    );
            }
        }

        /// <summary>
        /// The caller positions and owns the reader; it is not closed here.
        /// </summary>
        private static T XmlToContractObject<T>(XmlReader reader, IEnumerable<Type> knownTypes = null)
        {
            return (T)(knownTypes != null
                        ? new DataContractSerializer(typeof(T), knownTypes).ReadObject(reader)
                        : new DataContractSerializer(typeof(T)).ReadObject(reader)
                    );
        }

        /// <summary>
        /// 020-020-010-030-140-170
        /// Serializes an object's properties using XmlSerializer to its string representation.
        /// </summary>
        /// <typeparam name="T">Type of object to serialize</typeparam>
        /// <param name="obj">Referenced object</param>
        /// <param name="encoding">Encoding.  If Null then UTF8</param>
        /// <returns>String representation of XML</returns>
        private static string ObjectToXml<T>(T obj, Encoding encoding = null, IEnumerable<Type> knownTypes = null)
        {
            // knownTypes become extra types XmlSerializer accepts in polymorphic members.
            XmlSerializer formatter = knownTypes != null
                ? new XmlSerializer(obj.GetType(), knownTypes.ToArray())
                : new XmlSerializer(obj.GetType());

            using (MemoryStream stream = new MemoryStream())
            {
                if (encoding == null)
                {
                    formatter.Serialize(stream, obj);
                }
                else
                {
                    StreamWriter writer = new StreamWriter(stream, encoding);
                    formatter.Serialize(writer, obj);
                    writer.Flush();
                }
                return GetString(stream.ToArray(), encoding);
            }
        }

        /// <summary>
        /// 020-020-010-030-140-180
        /// De-serialize xml to type defined serilizable object
        /// </summary>
        /// <typeparam name="T">Object type to be constructed</typeparam>
        /// <param name="xml">XML in string format</param>
        /// <returns>Object representation of XML</returns>
        private static T XmlToObject<T>(string xml, IEnumerable<Type> knownTypes = null)
        {
            XmlSerializer formatter = knownTypes != null
                ? new XmlSerializer(typeof(T), knownTypes.ToArray())
                : new XmlSerializer(typeof(T));

            // Bytes are produced with the encoding named in the XML declaration, or UTF-8 when
            // none is declared.
            using (MemoryStream stream = new MemoryStream(GetBytes(xml, null)))
            {
                return (T)formatter.Deserialize(stream);
            }
        }

        private static T XmlToObject<T>(XmlReader reader, IEnumerable<Type> knownTypes = null)
        {
            return (T)(knownTypes != null
                        ? new XmlSerializer(typeof(T), knownTypes.ToArray()).Deserialize(reader)
                        : new XmlSerializer(typeof(T)).Deserialize(reader));
        }
        #endregion

        #region helpers
        /// <summary>
        /// A null encoding is read from the XML declaration, which requires str to be well-formed
        /// XML.
        /// </summary>
        private static byte[] GetBytes(string str, Encoding encoding)
        {
            if (encoding == null)
            {
                encoding = DetermineEncoding(str);
            }
            return encoding.GetBytes(str);
        }
        private static string GetString(byte[] bytes, Encoding encoding)
        {
            if (encoding == null)
            {
                encoding = DetermineEncoding(bytes);
            }
            return encoding.GetString(bytes);
        }

        /// <summary> Determine the encoding based on the byte-order mark (BOM)
        /// <br /> Returns UTF-8 if no unicode BOM is found
        /// </summary>
        /// <param name="bytes">Bytes that represent a string in some encoded format</param>
        /// <returns>Appropriate encoding when sniffing the string that represents bytes</returns>
        protected static Encoding DetermineEncoding(byte[] bytes)
        {
            // Analyze the BOM
            if (bytes.Length >= 4)
            {
                if (bytes[0] == 0x00 && bytes[1] == 0x00 && bytes[2] == 0xFE && bytes[3] == 0xFF) return Encoding.Unicode; //UTF-32BE 							  
            }
            else if (bytes.Length >= 3)
            {
                if (bytes[0] == 0xEF && bytes[1] == 0xBB && bytes[2] == 0xBF) return Encoding.Unicode; // UTF-8							 
            }
            else if (bytes.Length >= 2)
            {
                if (bytes[0] == 0xFF && bytes[1] == 0xFE) return Encoding.Unicode; //UTF-16LE 							 
                if (bytes[0] == 0xFE && bytes[1] == 0xFF) return Encoding.Unicode; //UTF-16BE 							
            }

            // Fewer than two bytes, or no recognised mark, ends here with UTF-8.
            return Encoding.UTF8;
        }

        /// <summary> Determine the encoding based on the byte-order mark (BOM)
        /// <br /> Returns UTF-8 if no encoding is explicity specified
        /// </summary>
        /// <param name="xml">XML to determine the encoding of</param>
        /// <returns>Appropriate encoding when sniffing the XML document</returns>
        protected static Encoding DetermineEncoding(string xml)
        {
            // Empty or malformed XML throws XmlException from Load. Without a declaration or
            // encoding attribute, UTF-8 is used.
            Encoding encoding = Encoding.UTF8;
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(new StringReader(xml));
            if (xmlDocument.FirstChild.NodeType == XmlNodeType.XmlDeclaration)
            {
                XmlDeclaration xmlDeclaration = (XmlDeclaration)xmlDocument.FirstChild;
                string encodingValue = xmlDeclaration.Encoding;
                if (!string.IsNullOrEmpty(encodingValue))
                {
                    try
                    {
                        encoding = Encoding.GetEncoding(encodingValue);
                    }
                    catch (ArgumentException argumentException)
                    {
                        // Unknown encoding names are rethrown as XmlException, so callers see one
                        // exception type for both bad XML and bad declarations.
                        throw new XmlException("Unknown Encoding: " + encodingValue + " (" + argumentException.Message + ")");
                    }
                }
            }
            return encoding;
        }

        #endregion

    }
}
