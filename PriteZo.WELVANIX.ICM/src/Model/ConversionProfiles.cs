using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>
    /// The document conversion profiles of ConversionTypes.System.xml / ConversionTypes.User.xml.
    /// </summary>
    [Serializable]
    [XmlRoot("ConversionProfiles")]
    public class ConversionProfiles
    {
        [XmlElement("ConversionProfile")]
        public List<ConversionProfile> ConversionProfile = new List<ConversionProfile>();
    }

    /// <summary>A conversion profile, by name; System or User.</summary>
    [Serializable]
    public class ConversionProfile
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("Type")]
        public string Type { get; set; }
    }
}
