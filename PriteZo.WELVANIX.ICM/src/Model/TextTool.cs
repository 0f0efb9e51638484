using System;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>
    /// A text tool of TextTools.System.xml: the Word style it searches for (the example-text
    /// style) and which of the ribbon's convert/remove/next buttons it enables.
    /// </summary>
    [Serializable]
    public class TextTool
    {
        [XmlAttribute("Id")]
        public int Id { get; set; }

        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("WordStyle")]
        public string WordStyle { get; set; }

        [XmlAttribute("IsConvertEnabled")]
        public bool IsConvertEnabled { get; set; }

        [XmlAttribute("IsConvertAllEnabled")]
        public bool IsConvertAllEnabled { get; set; }

        [XmlAttribute("IsRemoveEnabled")]
        public bool IsRemoveEnabled { get; set; }

        [XmlAttribute("IsRemoveAllEnabled")]
        public bool IsRemoveAllEnabled { get; set; }

        [XmlAttribute("IsNext")]
        public bool IsNext { get; set; }
    }
}
