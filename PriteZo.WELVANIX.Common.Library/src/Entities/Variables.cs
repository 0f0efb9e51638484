/*
 * Describes an XML-serializable catalogue of variables. The root element, in its own namespace,
 * holds repeated Variable elements, and each Variable reads every setting from an attribute. The
 * settings cover the variable's XPath binding, its display name and type, and whether its content
 * controls may be edited or deleted. They also cover placeholder text, choices, links to another
 * variable or section, a default style, and display and date-storage formats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.Common.Library.Entities
{
    [Serializable]
    [XmlRoot(Namespace = "urn:cpt:variables")]
    public class Variables
    {
        [XmlElement("Variable")]
        public List<Variable> Variable = new List<Variable>();
    }

    [Serializable]
    public class Variable
    {
        #region Attributes to be read from XML file
        [XmlAttribute("CustomXMLPartID")]
        public string CustomXMLPartID { get; set; }

        /// <summary>
        /// As an XML attribute, XmlSerializer reads and writes this byte array as base64 text.
        /// </summary>
        [XmlAttribute("Icon")]
        public byte[] Icon { get; set; }

        /// <summary>
        /// The XML attribute is named Name even though the property is VariableName, so renaming
        /// either side changes what is read.
        /// </summary>
        [XmlAttribute("Name")]
        public string VariableName { get; set; }

        [XmlAttribute("DisplayName")]
        public string DisplayName { get; set; }

        [XmlAttribute("Type")]
        public string Type { get; set; }

        [XmlAttribute("XPath")]
        public string XPath { get; set; }

        /// <summary>
        /// Boolean attributes must use the XML Schema forms true, false, 1 or 0, or deserialization
        /// fails. An absent attribute leaves the value false.
        /// </summary>
        [XmlAttribute("IsActive")]
        public bool IsActive { get; set; }

        [XmlAttribute("Description")]
        public string Description { get; set; }

        [XmlAttribute("AllowCCEditing")]
        public bool AllowCCEditing { get; set; }

        [XmlAttribute("AllowCCDeletion")]
        public bool AllowCCDeletion { get; set; }

        [XmlAttribute("AllowUserInput")]
        public bool AllowUserInput { get; set; }

        [XmlAttribute("Tags")]
        public string Tags { get; set; }

        [XmlAttribute("ShowPlaceholderText")]
        public bool ShowPlaceholderText { get; set; }

        [XmlAttribute("PlaceholderText")]
        public string PlaceholderText { get; set; }

        [XmlAttribute("AllowMultiple")]
        public bool AllowMultiple { get; set; }

        /// <summary>
        /// Together with AllowMultiple, this names the repeating section that the variable belongs
        /// to. It is kept as text only; nothing here checks that it matches a section.
        /// </summary>
        [XmlAttribute("RepeatingSectionName")]
        public string RepeatingSectionName { get; set; }

        [XmlAttribute("AllowCarriageReturn")]
        public bool AllowCarriageReturn { get; set; }

        [XmlAttribute("Choices")]
        public string Choices { get; set; }

        [XmlAttribute("Linked")]
        public bool Linked { get; set; }

        [XmlAttribute("LinkedVariable")]
        public string LinkedVariable { get; set; }

        [XmlAttribute("LinkedSection")]
        public string LinkedSection { get; set; }

        [XmlAttribute("DefaultStyle")]
        public string DefaultStyle { get; set; }

        [XmlAttribute("DisplayFormat")]
        public string DisplayFormat { get; set; }

        [XmlAttribute("DateStorageFormat")]
        public string DateStorageFormat { get; set; }


        #endregion

        public override string ToString()
        {
            // For example, Name "StudyTitle" with DisplayName "Study Title" gives "Name=StudyTitle
            // DisplayName=Study Title".
            return string.Format("Name={0}  DisplayName={1}", VariableName, DisplayName);
        }
    }
}
