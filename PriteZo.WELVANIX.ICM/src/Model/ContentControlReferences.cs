using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>
    /// The document's record of which content control shows which variable node; the same part
    /// (urn:cpt:ContentControlReferences) Common.Library reads, with ICM's Deleted flag.
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "urn:cpt:ContentControlReferences")]
    public class ContentControlReferences
    {
        [XmlElement("ContentControlReference")]
        public List<ContentControlReference> ContentControlReference = new List<ContentControlReference>();
    }
}
