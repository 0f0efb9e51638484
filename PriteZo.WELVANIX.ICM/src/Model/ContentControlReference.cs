using System;

using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    [Serializable]
    public class ContentControlReference
    {
        [XmlAttribute("ID")]
        public string ID { get; set; }
        [XmlAttribute("VariableName")]
        public string VariableName { get; set; }
        [XmlAttribute("XPath")]
        public string XPath { get; set; }
        /// <summary>
        /// A missing attribute reads as false, and it is written as lowercase true or false.
        /// </summary>
        [XmlAttribute("Deleted")]
        public bool Deleted { get; set; }
        /// <summary>"-1" marks a reference whose control's title no longer carries its variable.</summary>
        [XmlAttribute("LoopNumber")]
        public string LoopNumber { get; set; }
    }
}
