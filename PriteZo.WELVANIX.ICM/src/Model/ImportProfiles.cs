/*
 * Root of the import profiles XML; each ImportProfile element becomes one list entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    [Serializable]
    [XmlRoot("ImportProfiles")]
    public class ImportProfiles
    {
        [XmlElement("ImportProfile")]
        public List<ImportProfile> ImportProfile = new List<ImportProfile>();
    }
}
