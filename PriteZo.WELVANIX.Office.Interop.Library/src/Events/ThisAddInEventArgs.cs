/*
 * Bundles the add-in, its task panes, the Word application and the active document for add-in
 * events. The document is given twice, as an interop Document and as a VSTO Document through the
 * alias.
 */
using System;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using Document = Microsoft.Office.Tools.Word.Document;

namespace PriteZo.WELVANIX.Office.Interop.Library.Events
{
    [UseCase("020-020-010-010-020-020")]
    public class ThisAddInEventArgs : EventArgs
    {
        public IWordAddIn ThisAddIn { get; set; }

        public CustomTaskPaneCollection CustomTaskPanesInstance { get; set; }

        public Microsoft.Office.Interop.Word.Document WordDocumentInstance { get; set; }

        public Document VstoDocumentInstance { get; set; }

        public Application Application { get; set; }
    }
}
