using System;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>
    /// A variable of the urn:cpt:variables part: the attributes both add-ins read come from
    /// Common.Library's Variable; these are the ones only ICM reads and writes.
    /// </summary>
    [Serializable]
    [XmlType("IcmVariable")] // a type name of its own beside the base's; the element stays "Variable"
    public class Variable : Common.Library.Entities.Variable
    {
        [XmlAttribute("ID")]
        public Guid ID { get; set; }

        [XmlAttribute("CustomXMLPartNamespace")]
        public string CustomXMLPartNamespace { get; set; }

        [XmlAttribute("DetectTable")]
        public string DetectTable { get; set; }

        [XmlAttribute("TextLength")]
        public int TextLength { get; set; }

        [XmlAttribute("Numeric")]
        public bool Numeric { get; set; }

        [XmlAttribute("AllowMultipleValues")]
        public bool AllowMultipleValues { get; set; }

        [XmlAttribute("Delimiter")]
        public string Delimiter { get; set; }

        [XmlAttribute("ExclusiveValue")]
        public string ExclusiveValue { get; set; }

        [XmlAttribute("CopyParagraphFormatting")]
        public bool CopyParagraphFormatting { get; set; }

        [XmlAttribute("ResetNumberingOnSynch")]
        public bool ResetNumberingOnSynch { get; set; }

        [XmlAttribute("DeleteAllReusedInstances")]
        public bool DeleteAllReusedInstances { get; set; }

        [XmlAttribute("SyncXMLOnDocumentSave")]
        public bool SyncXMLOnDocumentSave { get; set; }

        [XmlAttribute("MarkAllItemsAsKey")]
        public bool MarkAllItemsAsKey { get; set; }

        [XmlAttribute("ShowMarkAsKey")]
        public bool ShowMarkAsKey { get; set; }

        /// <summary>The variable whose items this one's items are keyed with (Mark as Key follows the parent).</summary>
        [XmlAttribute("ParentVariable")]
        public string ParentVariable { get; set; }

        [XmlAttribute("RemoteAddin")]
        public string RemoteAddin { get; set; }

        [XmlAttribute("Metadata")]
        public string Metadata { get; set; }

        [XmlAttribute("MetadataXPath")]
        public string MetadataXPath { get; set; }

        /// <summary>"DisplayName (VariableName)", as the mapping lists show a variable.</summary>
        [XmlIgnore]
        public string DisplayNameWithVariableName
        {
            get { return string.Format(Constants.Ms_Mapping_Variable_Format, DisplayName, VariableName); }
        }
    }
}
