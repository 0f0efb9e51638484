using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace PriteZo.WELVANIX.ILM.Implementation.OpenXML
{
    /// <summary>
    /// OpenXML edits of a document body for the generator namespace given.
    /// </summary>
    public class OpenXmlHelper
    {
        public OpenXmlHelper(string namespaceUri)
        {
            _namespaceUri = namespaceUri;
        }

        private readonly string _namespaceUri;

        /// <summary>
        /// Replaces every content control (block, run, row, cell) by its contents, innermost
        /// first so that nested controls are unwrapped too.
        /// </summary>
        public void RemoveContentControlsAndKeepContents(Document document)
        {
            foreach (var sdt in document.Descendants<SdtElement>().Reverse().ToList())
            {
                var content = sdt.ChildElements.FirstOrDefault(e => e.LocalName == "sdtContent");
                if (content != null)
                {
                    foreach (var child in content.ChildElements.ToList())
                    {
                        child.Remove();
                        sdt.InsertBeforeSelf(child);
                    }
                }
                sdt.Remove();
            }
        }
    }
}
