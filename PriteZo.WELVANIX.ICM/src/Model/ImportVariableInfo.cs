using System;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>
    /// One mapping rule of an import profile: a source variable, the target it fills, and how.
    /// </summary>
    [Serializable]
    public class ImportVariableInfo
    {
        [XmlAttribute("IsCheck")]
        public bool IsCheck { get; set; }

        [XmlAttribute("ImportOrder")]
        public int ImportOrder { get; set; }

        [XmlAttribute("SourceVariable")]
        public string SourceVariable { get; set; }

        [XmlAttribute("DisplaySourceVariable")]
        public string DisplaySourceVariable { get; set; }

        [XmlAttribute("TargetVariable")]
        public string TargetVariable { get; set; }

        [XmlAttribute("DisplayTargetVariable")]
        public string DisplayTargetVariable { get; set; }

        /// <summary>Append or Replace, as the mapping's action list shows it.</summary>
        [XmlAttribute("Action")]
        public string Action { get; set; }
    }
}
