using System;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>
    /// An export profile of ExportTypes.System.xml / ExportTypes.User.xml: the variables and
    /// headings it exports and the templates it fills.
    /// </summary>
    [Serializable]
    public class ExportProfile
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>System or User.</summary>
        [XmlAttribute("Type")]
        public string Type { get; set; }

        [XmlAttribute("DocumentType")]
        public string DocumentType { get; set; }

        [XmlAttribute("Template")]
        public string Template { get; set; }

        [XmlAttribute("ExcelTemplate")]
        public string ExcelTemplate { get; set; }

        [XmlElement("Variables")]
        public VariablesInfo Variables = new VariablesInfo();

        [XmlElement("Headings")]
        public Headings Headings = new Headings();
    }
}
