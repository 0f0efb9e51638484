using System;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>
    /// An import profile of ImportTypes.System.xml / ImportTypes.User.xml: its mapping rules.
    /// </summary>
    [Serializable]
    public class ImportProfile
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>System or User.</summary>
        [XmlAttribute("Type")]
        public string Type { get; set; }

        [XmlAttribute("DocumentType")]
        public string DocumentType { get; set; }

        [XmlElement("Variables")]
        public ImportVariablesInfo Variables = new ImportVariablesInfo();
    }
}
