/*
 * Bundles a Word interop Application with a list of XML elements as two settable properties.
 */
using Microsoft.Office.Interop.Word;
using System.Collections.Generic;
using System.Xml.Linq;

namespace PriteZo.WELVANIX.SharePointConnector
{
    public class ActiveWordApplication
    {
        public Application Application { get; set; }

        public List<XElement> XElements { get; set; }
    }
}
