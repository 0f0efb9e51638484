using System;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>
    /// A variable named by a set or wizard: a child &lt;Variable ID="..."/&gt; of its element.
    /// </summary>
    [Serializable]
    public class VariableReference
    {
        [XmlAttribute("ID")]
        public Guid ID { get; set; }
    }
}
