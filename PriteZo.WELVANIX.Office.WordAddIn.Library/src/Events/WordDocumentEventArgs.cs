/*
 * Describes a Word document event: which event it is, whether the document is closing, and a
 * signature tag. DefaultWordDocumentManager passes it to GetDocumentId.
 */
using System;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    public class WordDocumentEventArgs : EventArgs
    {
        #region PROPERTIES
        public WordEventType WordEvent { get; set; }
        public bool IsClosing { get; set; }
        public string SignatureTag { get; set; }
        #endregion
        #region CONSTRUCTORS
        public WordDocumentEventArgs() {}
        #endregion
    }
}
