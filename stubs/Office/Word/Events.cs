// Stand-in for the host: NOT Microsoft Word. The application and document events the add-ins hook, as Word's
// interop names them; the host (examples/WordHost) raises them through the Raise* methods, as Word does.
namespace Microsoft.Office.Interop.Word
{
    public delegate void ApplicationEvents4_DocumentOpenEventHandler(Document Doc);
    public delegate void ApplicationEvents4_DocumentBeforeSaveEventHandler(Document Doc, ref bool SaveAsUI, ref bool Cancel);
    public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);
    public delegate void ApplicationEvents4_DocumentChangeEventHandler();
    public delegate void ApplicationEvents4_ProtectedViewWindowOpenEventHandler(ProtectedViewWindow PvWindow);
    public delegate void DocumentEvents2_ContentControlOnEnterEventHandler(ContentControl ContentControl);
    public delegate void DocumentEvents2_ContentControlOnExitEventHandler(ContentControl ContentControl, ref bool Cancel);

    public interface ApplicationEvents4_Event
    {
        event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;
        event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;
        event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        event ApplicationEvents4_DocumentChangeEventHandler DocumentChange;
        event ApplicationEvents4_ProtectedViewWindowOpenEventHandler ProtectedViewWindowOpen;
    }

    public interface DocumentEvents2_Event
    {
        event DocumentEvents2_ContentControlOnEnterEventHandler ContentControlOnEnter;
        event DocumentEvents2_ContentControlOnExitEventHandler ContentControlOnExit;
    }

    public partial class ApplicationClass : ApplicationEvents4_Event
    {
        public event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;
        public event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;
        public event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        public event ApplicationEvents4_DocumentChangeEventHandler DocumentChange;
        public event ApplicationEvents4_ProtectedViewWindowOpenEventHandler ProtectedViewWindowOpen;

        public void RaiseDocumentOpen(Document PobjDoc) => DocumentOpen?.Invoke(PobjDoc);
        public void RaiseDocumentChange() => DocumentChange?.Invoke();
        public void RaiseProtectedViewWindowOpen(ProtectedViewWindow PobjWindow) => ProtectedViewWindowOpen?.Invoke(PobjWindow);

        /// <summary>Returns false when a handler cancelled the save.</summary>
        public bool RaiseDocumentBeforeSave(Document PobjDoc, bool PbSaveAsUI = false)
        {
            var LbCancel = false;
            DocumentBeforeSave?.Invoke(PobjDoc, ref PbSaveAsUI, ref LbCancel);
            return !LbCancel;
        }

        /// <summary>Returns false when a handler cancelled the close.</summary>
        public bool RaiseDocumentBeforeClose(Document PobjDoc)
        {
            var LbCancel = false;
            DocumentBeforeClose?.Invoke(PobjDoc, ref LbCancel);
            return !LbCancel;
        }
    }

    public partial class Document
    {
        public event DocumentEvents2_ContentControlOnEnterEventHandler ContentControlOnEnter;
        public event DocumentEvents2_ContentControlOnExitEventHandler ContentControlOnExit;

        /// <summary>The selection moved into the control.</summary>
        public void RaiseContentControlOnEnter(ContentControl PobjControl) => ContentControlOnEnter?.Invoke(PobjControl);

        /// <summary>The selection left the control; returns false when a handler kept it there.</summary>
        public bool RaiseContentControlOnExit(ContentControl PobjControl)
        {
            var LbCancel = false;
            ContentControlOnExit?.Invoke(PobjControl, ref LbCancel);
            return !LbCancel;
        }
    }
}
