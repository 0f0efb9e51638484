// Stand-in for the host: NOT Microsoft Word. The document's content-control events, as Word's interop names them;
// the host (examples/WordHost) raises enter/exit when the selection moves into or out of a control.
namespace Microsoft.Office.Interop.Word
{
    public delegate void DocumentEvents2_ContentControlOnEnterEventHandler(ContentControl ContentControl);
    public delegate void DocumentEvents2_ContentControlOnExitEventHandler(ContentControl ContentControl, ref bool Cancel);
    public delegate void DocumentEvents2_ContentControlBeforeContentUpdateEventHandler(ContentControl ContentControl, ref string Content);
    public delegate void DocumentEvents2_ContentControlBeforeStoreUpdateEventHandler(ContentControl ContentControl, ref string Content);

    public partial class Document
    {
        public event DocumentEvents2_ContentControlOnEnterEventHandler ContentControlOnEnter;
        public event DocumentEvents2_ContentControlOnExitEventHandler ContentControlOnExit;
        public event DocumentEvents2_ContentControlBeforeContentUpdateEventHandler ContentControlBeforeContentUpdate;
        public event DocumentEvents2_ContentControlBeforeStoreUpdateEventHandler ContentControlBeforeStoreUpdate;

        /// <summary>The selection moved into the control.</summary>
        public void RaiseContentControlOnEnter(ContentControl PobjControl) => ContentControlOnEnter?.Invoke(PobjControl);

        /// <summary>The selection leaves the control; false when a handler keeps it there.</summary>
        public bool RaiseContentControlOnExit(ContentControl PobjControl)
        {
            var LbCancel = false;
            ContentControlOnExit?.Invoke(PobjControl, ref LbCancel);
            return !LbCancel;
        }
    }
}
