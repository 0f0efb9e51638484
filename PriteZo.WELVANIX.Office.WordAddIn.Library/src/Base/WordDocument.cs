/*
 * Abstract base that holds the state of one open Word document for the add-in: the Word, VSTO and
 * task-pane instances as untyped objects, the owning add-in, a unique id and a list of documents.
 * Subclasses supply how the document is identified, named, initialized and how its custom pane is
 * closed; this base only stores values and runs no logic.
 */
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Base
{

    public abstract class WordDocument : ClassBase, IWordDocument
    {
        public object CustomTaskPanesInstance { get; set; }

        public bool IsSupportedByAddIn { get; set; }

        public IWordAddIn ThisAddIn { get; set; }

        public string UniqueId { get; set; }

        public object VstoDocumentInstance { get; set; }

        public List<IWordDocument> WordDocuments { get; set; }

        public object WordDocumentInstance { get; set; }

        public abstract void CloseCustomPane();

        public abstract string GetDocumentId(object sender, EventArgs e);

        public abstract string GetDocumentName();

        public abstract void Initialize();
    }
}
