/*
 * Describes an XML-serializable list of content-control references, each tying an ID and a
 * variable name to an XPath. The root element sits in its own XML namespace, and each list item is
 * written as a repeated ContentControlReference element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.Common.Library.Entities
{
    [Serializable]
    [XmlRoot(Namespace = "urn:cpt:ContentControlReferences")]
    public class ContentControlReferences
    {
        [XmlElement(ElementName = "ContentControlReference")]
        public List<ContentControlReference> ContentControlReference = new List<ContentControlReference>();
    }

    [Serializable]
    public class ContentControlReference
    {
        [XmlAttribute(AttributeName = "ID")]
        public string ID { get; set; }
        [XmlAttribute(AttributeName = "VariableName")]
        public string VariableName { get; set; }
        [XmlAttribute(AttributeName = "XPath")]
        public string XPath { get; set; }

        public override string ToString()
        {
            // Gives text like "ID | VariableName => XPath". A null part shows as empty, because
            // string concatenation treats null as an empty string.
            return ID + " | " + VariableName + " => " + XPath;
        }
    }
}
