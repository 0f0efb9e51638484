/*
 * Headings list of an export profile; each Heading element becomes one entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    [Serializable]
    public class Headings
    {
        [XmlElement("Heading")]
        public List<Heading> Heading = new List<Heading>();
    }
}
