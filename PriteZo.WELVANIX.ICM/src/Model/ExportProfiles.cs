/*
 * Root of the export profiles XML; each ExportProfile element becomes one list entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    [Serializable]
    [XmlRoot("ExportProfiles")]
    public class ExportProfiles
    {
        [XmlElement("ExportProfile")]
        public List<ExportProfile> ExportProfile = new List<ExportProfile>();
    }
}
