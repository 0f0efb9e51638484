/*
 * Root of TextTools XML; each TextTool element becomes one list entry, in file order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriteZo.WELVANIX.ICM.Model
{
    [Serializable]
    [XmlRoot("TextTools")]
    public class TextTools
    {
        [XmlElement("TextTool")]
        public List<TextTool> TextTool = new List<TextTool>();
    }
}
