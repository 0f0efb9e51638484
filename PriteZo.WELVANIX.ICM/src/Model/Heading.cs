using System;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>A document heading whose section an export profile exports, by title.</summary>
    [Serializable]
    public class Heading
    {
        [XmlAttribute("Title")]
        public string Title { get; set; }
    }
}
