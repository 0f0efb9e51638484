using System;
using System.Collections.Generic;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces
{
    /// <summary>
    /// Wraps one open Word document; WordDocument is the abstract base that implements it.
    /// </summary>
    [UseCase("020-020-010-030-120-170")]
    public interface IWordDocument
    {
        /// <summary>
        /// Gets or sets the this add in.
        /// </summary>
        /// <value>The this add in.</value>
        IWordAddIn ThisAddIn { get; set; }

        /// <summary>
        /// Gets or sets the word documents.
        /// </summary>
        /// <value>The word documents.</value>
        List<IWordDocument> WordDocuments { get; set; }

        /// <summary>
        /// Gets or sets the unique identifier.
        /// </summary>
        /// <value>The unique identifier.</value>
        string UniqueId { get; set; }

        /// <summary>
        /// Gets or sets the custom task pane instance.
        /// </summary>
        /// <value>The custom task pane instance.</value>
        object CustomTaskPanesInstance { get; set; }

        /// <summary>
        /// Gets or sets the word document instance.
        /// </summary>
        /// <value>The word document instance.</value>
        object WordDocumentInstance { get; set; }

        /// <summary>
        /// Gets or sets the vsto document instance.
        /// </summary>
        /// <value>The vsto document instance.</value>
        object VstoDocumentInstance { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is supported by add in.
        /// </summary>
        /// <value><c>true</c> if this instance is supported by add in; otherwise, <c>false</c>.</value>
        bool IsSupportedByAddIn { get; set; }

        /// <summary>
        /// Gets the document identifier.
        /// </summary>
        /// <returns>System.String.</returns>
        string GetDocumentId(object sender, EventArgs e);

        /// <summary>
        /// Gets the name of the document.
        /// </summary>
        /// <returns>System.String.</returns>
        string GetDocumentName();

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Closes the custom pane.
        /// </summary>
        void CloseCustomPane();
    }
}
