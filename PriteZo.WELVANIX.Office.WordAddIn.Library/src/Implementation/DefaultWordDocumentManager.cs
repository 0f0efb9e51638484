/*
 * Tracks the Word documents the add-in supports, with one IWordDocument for each opened document.
 * Process gives each new document its own child Unity container with a singleton event aggregator.
 * It forwards WordAddIn control events that carry user preferences from the shared aggregator into
 * that container, copies the Word, VSTO, task pane and add-in objects onto the document, and keeps
 * the document only if it reports itself supported. BeforeSaveDocument records the id of the
 * document being saved. BeforeCloseDocument closes the task pane of the matching tracked document
 * and removes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Common.DataContracts.Models;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using ControlType = PriteZo.WELVANIX.Global.Common.Library.Types.ControlType;
using WordEventType = PriteZo.WELVANIX.Office.WordAddIn.Library.Types.WordEventType;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation
{
    [UseCase("020-020-010-030-110-050")]
    public class DefaultWordDocumentManager : IWordDocumentManager
    {
        #region IMPLEMENTED PROPERTIES

        /// <summary>
        /// The id that GetDocumentId returned for the most recent save.
        /// </summary>
        private string                                   _lastSavedId;
        #endregion
        #region IMPLEMENTED PROPERTIES
        [Dependency]          public IUnityContainer Container   { get; set; }

        [Dependency]          public IEventAggregator EventAggregator { get; set; }

        [Dependency]          public IDiagnostic Diagnostics     { get; set; }

        [Dependency]                     protected IInitialize     AppInstance    { get; set; }

        public     object              WordDocumentInstance       { get; set; }
        public     object              VstoDocumentInstance       { get; set; }
        public     IWordAddIn          ThisAddIn                  { get; set; }
        public     object              CustomTaskPanesInstance    { get; set; }
        /// <summary>
        /// Process hands this same list instance to every document, so each one sees the whole
        /// tracked set.
        /// </summary>
        public     List<IWordDocument> WordDocuments              { get; set; }
        public     IUnityContainer     ChildContainer             { get; set;  }
        #endregion
        #region IMPLEMENTED PROPERTIES

        public string Name => GetType().Name;

        #endregion
        #region CONSTRUCTORS
        public DefaultWordDocumentManager()
        {
            WordDocuments = new List<IWordDocument>();
        }
        #endregion
        #region IMPLEMENTED METHODS
        public void Process()
        {
            Diagnostics.ShowMessage(this, "{0}.Process: Entered", Name);
            // A child container keeps the registrations below local to this document, while types
            // it does not register still resolve from the parent.
            ChildContainer = IocContainer.Current.CreateChildContainer();
            ChildContainer.RegisterType<IEventAggregator, EventAggregator>(Lifetime.Singleton);
            // Registering the child as an instance means components of this document that resolve
            // IUnityContainer get the child, not the parent.
            ChildContainer.RegisterInstance(ChildContainer);

            var wordDocument = ChildContainer.Resolve<IWordDocument>();
            var documentEventAggregator = ChildContainer.Resolve<IEventAggregator>();
            // Only WordAddIn control events that carry a UserPreference are republished into this
            // document's own aggregator.
            EventAggregator.GetEvent<ControlEvent>().Subscribe(args =>
            {
                if (args.ControlType == ControlType.WordAddIn && args.GetData<UserPreference>() != null)
                {
                    documentEventAggregator.GetEvent<ControlEvent>().Publish(args);
                }
            });

            wordDocument.WordDocumentInstance      = WordDocumentInstance;
            wordDocument.VstoDocumentInstance      = VstoDocumentInstance;
            wordDocument.CustomTaskPanesInstance   = CustomTaskPanesInstance;
            wordDocument.WordDocuments             = WordDocuments;
            wordDocument.ThisAddIn                 = ThisAddIn;
            Diagnostics.ShowMessage(this, "{0}.Process: Word document container with locally scoped IOC created.  Invoking wordDocument.Initialize()", Name);
            // Initialize runs after the host objects are assigned, so it can see them.
            wordDocument.Initialize();
            // Unsupported documents are never added to the list, so the close handling below never
            // matches them.
            if (!wordDocument.IsSupportedByAddIn)
            {
                Diagnostics.ShowMessage(this, "{0}.Process: BYBASS: Document is not a CPT!", Name);
                return;
            }

            Diagnostics.ShowMessage(this, "{0}.Process: Word document container added to WordDocuments collection", Name);
            WordDocuments.Add(wordDocument);
        }
        #endregion
        #region IMPLEMENTED METHODS
        public void BeforeSaveDocument(object document, EventArgs e)
        {
            // Resolves an IWordDocument from the shared container and points it at the document
            // being saved, only to read its id.
            var wordDocument = Container.Resolve<IWordDocument>();
            wordDocument.WordDocumentInstance = document;
            var docEvent = new WordDocumentEventArgs()
            {
                IsClosing = true,
                WordEvent = WordEventType.BeforeSaving
            };

            var id = wordDocument.GetDocumentId(this, docEvent);
            _lastSavedId = id;
        }
        public void BeforeCloseDocument(object document, ref bool cancel)
        {
            if (WordDocuments == null) return;

            var wordDocument = Container.Resolve<IWordDocument>();
            IWordDocument toBeRenoved = null;
            var isClosed = false;
            // When Word passes no document and cancel is true, the loop looks for the first
            // tracked document whose name or instance can no longer be read. That document is
            // treated as closed: its pane is closed and it is removed. At most one document is
            // removed per call.
            if (document == null && cancel) //document is null - find the without a valid document then close it
            {
                foreach (var LobjDoc in WordDocuments)
                {
                    try
                    {
                        var document1 = LobjDoc.GetDocumentName();
                        var t = LobjDoc.WordDocumentInstance;
                        isClosed = false;
                    }
                    catch
                    {
                        isClosed = true;
                    }

                    if (isClosed)
                    {
                        toBeRenoved = LobjDoc;
                        break;
                    }
                }

                if (toBeRenoved != null && isClosed)
                {
                    toBeRenoved.CloseCustomPane();
                    WordDocuments.Remove(toBeRenoved);
                }

                return;
            }

            wordDocument.WordDocumentInstance = document;
            var id = wordDocument.GetDocumentId(this, new WordDocumentEventArgs() { IsClosing = true, WordEvent = WordEventType.BeforeClose });
            // A document without an id is left tracked and untouched.
            if (id == null) return;

            var lsDocumentFullPath = string.Empty;
            // If GetDocumentName throws, the finally block still looks for the tracked match and
            // removes it before the exception continues upward.
            try
            {
                toBeRenoved = wordDocument;
                wordDocument.GetDocumentName();
            }
            finally
            {
                // A match needs a non-empty UniqueId and a name equal to the closing document's
                // name, ignoring case; lsDocumentFullPath is reassigned for each candidate. For
                // example, a tracked "C:\Docs\A.docx" matches a closing "c:\docs\a.docx".
                var msWordDoc = WordDocuments?.FirstOrDefault
                (LobjDoc =>
                    !string.IsNullOrEmpty(LobjDoc.UniqueId) &&
                    !string.IsNullOrEmpty(lsDocumentFullPath = LobjDoc.GetDocumentName()) &&
                    lsDocumentFullPath.Equals(wordDocument.GetDocumentName(), StringComparison.OrdinalIgnoreCase)
                );
                if (msWordDoc != null)
                {
                    msWordDoc.CloseCustomPane();
                    // Removing it from the shared list also removes it from the list every other
                    // document holds.
                    WordDocuments.Remove(msWordDoc);
                }
            }
        }
        #endregion
        #region IMPLEMENTED METHODS
        /// <summary>
        /// Shutdown does nothing.
        /// </summary>
        public void Shutdown(object sender, EventArgs e) { }

        #endregion
    }
}
