/*
 * XmlSerializer shapes for a list of variables, each given by a Name attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>A variable an export profile exports, by name.</summary>
    [Serializable]
    public class VariableInfo
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }
    }

    [Serializable]
    public class VariablesInfo
    {
        /// <summary>
        /// Variable elements repeat directly under the container, with no wrapping list element.
        /// </summary>
        [XmlElement("Variable")]
        public List<VariableInfo> Variable = new List<VariableInfo>();
    }
}
