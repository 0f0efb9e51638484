/*
 * Holds one payload in whichever form a caller needs: stream, XML, bytes, string, integer or
 * object. The XML constructors fill both the string form and the parsed XML form.
 */
using System;
using System.IO;
using System.Xml.Linq;
namespace PriteZo.WELVANIX.Global.Common.Library.Entities
{
    public class DataContainer
    {
        public DataContainer()
        {
        }

        public DataContainer(string xmlString)
        {
            // StringData is set before parsing. If the text is not well-formed XML, the exception
            // is swallowed, XmlData stays null and StringData keeps the raw text.
            try
            {
                StringData = xmlString;
                XmlData = XElement.Parse(xmlString);
            }
            catch (Exception ex)
            {
            }
        }

        public DataContainer(XElement xmlData)
        {
            XmlData = xmlData;
            StringData = xmlData.ToString();
        }

        public string Name { get; set; }
        public Stream StreamData { get; set; }
        public XElement XmlData { get; set; }
        public byte[] ByteData { get; set; }
        public string StringData { get; set; }
        public int IntData { get; set; }
        public object Data { get; set; }
    }
}
