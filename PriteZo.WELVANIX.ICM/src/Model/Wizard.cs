/*
 * XmlSerializer mapping of a wizard: its own name, description and active flag, a Wizard-prefixed
 * and a Linked-prefixed group of name, description, filter flag and filter text, and one Variable
 * child per referenced variable.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>
    /// A Wizard element of urn:cpt:variables: its attributes and one Variable child per variable it offers.
    /// </summary>
    [Serializable]
    public class Wizard
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("Description")]
        public string Description { get; set; }

        [XmlAttribute("IsActive")]
        public bool IsActive { get; set; }

        [XmlAttribute("WizardName")]
        public string WizardName { get; set; }

        [XmlAttribute("WizardDescription")]
        public string WizardDescription { get; set; }

        /// <summary>
        /// Boolean attributes must hold xs:boolean text (true, false, 1 or 0), or deserialization
        /// fails, and a missing attribute leaves false.
        /// </summary>
        [XmlAttribute("WizardFilter")]
        public bool WizardFilter { get; set; }

        [XmlAttribute("WizardFilterText")]
        public string WizardFilterText { get; set; }

        [XmlAttribute("LinkedVariableWizardName")]
        public string LinkedVariableWizardName { get; set; }

        [XmlAttribute("LinkedWizardDescription")]
        public string LinkedWizardDescription { get; set; }

        [XmlAttribute("LinkedFilter")]
        public bool LinkedFilter { get; set; }

        [XmlAttribute("LinkedFilterText")]
        public string LinkedFilterText { get; set; }

        /// <summary>
        /// Same shape as VariableSet.Variables: unwrapped Variable elements with a Guid ID each,
        /// and an empty list by default.
        /// </summary>
        [XmlElement("Variable")]
        public List<VariableReference> VariableReferences = new List<VariableReference>();
    }
}
