using System.Collections.Generic;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces
{
    /// <summary>
    /// Tracks open documents and handles their close, save and quit events.
    /// </summary>
    [UseCase("020-020-010-030-120-180")]
    public interface IWordDocumentManager
    {
        /// <summary>
        ///     For future use - but can be used to keep track of the base add in
        /// </summary>
        IWordAddIn ThisAddIn { get; set; }

        /// <summary>
        ///     Gets or sets the unity container.
        /// </summary>
        /// <value>The unity container.</value>
        IUnityContainer ChildContainer { get; set; }


        /// <summary>
        ///     Processes this instance.
        /// </summary>
        void Process();
       

        /// <summary>
        ///     Gets or sets the word document instance.
        /// </summary>
        /// <value>The word document instance.</value>
        object WordDocumentInstance { get; set; }

        /// <summary>
        ///     Gets or sets the vsto document instance.
        /// </summary>
        /// <value>The vsto document instance.</value>
        object VstoDocumentInstance { get; set; }

        /// <summary>
        ///     Gets or sets the custom task panes instance.
        /// </summary>
        /// <value>The custom task panes instance.</value>
        object CustomTaskPanesInstance { get; set; }

        /// <summary>
        ///     Gets or sets the word documents.
        /// </summary>
        /// <value>The word documents.</value>
        List<IWordDocument> WordDocuments { get; set; }

        /// <summary>
        ///     When the Document is being closed - setup up and perform all necessary cleanup.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="cancel">if set to <c>true</c> [cancel].</param>
        void BeforeCloseDocument(object document, ref bool cancel);

        /// <summary>
        ///     When a document has already saved to disk - typically this is an auto-save or save without close.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="args">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void BeforeSaveDocument(object document, System.EventArgs args);

        /// <summary>
        ///     Unsubscribes and clears events in this object. Called via Word Application_Quit event.
        /// </summary>
        /// <param name="sender">The object that requested the change.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void Shutdown(object sender, System.EventArgs e);
    }
}
