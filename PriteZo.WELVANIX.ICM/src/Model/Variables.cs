/*
 * Maps a variables XML document, rooted in the urn:cpt:variables namespace, whose repeated
 * Variable, VariableSet and Wizard child elements are read into three lists.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    [Serializable]
    [XmlRoot("Variables", Namespace = "urn:cpt:variables")]
    public class Variables
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }
        [XmlAttribute("Version")]
        public string Version { get; set; }
        /// <summary>
        /// With no wrapper element, each Variable sits directly under the root; the initializer
        /// keeps the list empty, not null, when none appear.
        /// </summary>
        [XmlElement("Variable")]
        public List<Variable> Variable = new List<Variable>();
        [XmlElement("VariableSet")]
        public List<VariableSet> VariableSet = new List<VariableSet>();
        [XmlElement("Wizard")]
        public List<Wizard> Wizard = new List<Wizard>();
    }
}
