/*
 * Mapping rules of an import profile; each Variable element becomes one entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    [Serializable]
    public class ImportVariablesInfo
    {
        [XmlElement("Variable")]
        public List<ImportVariableInfo> Variable = new List<ImportVariableInfo>();
    }
}
