/*
 * XmlSerializer mapping of a variable set: five scalar attributes plus one Variable child element
 * per member, each pointing to a variable by its Guid ID.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>
    /// A VariableSet element of urn:cpt:variables: its attributes and one Variable child per member.
    /// </summary>
    [Serializable]
    public class VariableSet
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("DisplayName")]
        public string DisplayName { get; set; }

        [XmlAttribute("Description")]
        public string Description { get; set; }

        [XmlAttribute("IsActive")]
        public bool IsActive { get; set; }

        [XmlAttribute("IsDeleteVariableSet")]
        public bool IsDeleteVariableSet { get; set; }

        /// <summary>
        /// Repeated Variable elements sit directly under VariableSet with no wrapper, and the
        /// initializer leaves an empty list when none appear.
        /// </summary>
        [XmlElement("Variable")]
        public List<VariableReference> Variables = new List<VariableReference>();
    }
}
