using System.Collections.Generic;
using System.Xml.Linq;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library
{
    /// <summary>
    /// Holds the Word application, the open document and the XML elements read for one active
    /// instance.
    /// </summary>
    public class ActiveWordInstance
    {
        public Word.Application MobjActiveDocumentApplication { get; set; }

        /// <summary>
        /// This contains a reference to the Word document that the customer currently has open
        /// </summary>
        public Word.Document MobjActiveDocument { get; set; }

        public List<XElement> XElements { get; set; }
    }
}
