/*
 * Carries an inner EventArgs together with a Word document container, so one argument can hold
 * both. GetEventArgs casts the inner args to the requested type. WordDocument pulls the interop
 * document from the container on first use and then caches it.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using Document = Microsoft.Office.Interop.Word.Document;

namespace PriteZo.WELVANIX.Office.Interop.Library.Events
{
    public class FilterEventArgs : EventArgs, IEventArgs
    {
        public EventArgs EventArgs { get; set; }

        private Document _wordDocument;

        private readonly IWordDocument _wordContainer;

        public FilterEventArgs(IWordDocument wordDocumentContainer, EventArgs e)
        {
            EventArgs = e;
            _wordContainer = wordDocumentContainer;
        }

        public T GetEventArgs<T>()
        {
            // Casting through object lets any T compile; a mismatched reference type throws
            // InvalidCastException at run time.
            return (T) (object) EventArgs;
        }

        public Document WordDocument 
        {
            get
            {
                // Caches the document only once the container yields an interop Document; a null
                // result is tried again on the next read.
                if (_wordDocument == null && _wordContainer != null && _wordContainer.WordDocumentInstance != null)
                {
                    _wordDocument = _wordContainer.WordDocumentInstance as Document;
                }
                return _wordDocument;
            }

            // An assigned document takes priority over the container from then on.
            set => _wordDocument = value;
        }
    }
}
