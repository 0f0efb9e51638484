using System;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Processors
{
    public delegate void ControlContentEventHandler(ContentControl control, ref string content);

    /// <summary>
    /// Hooks handlers to the content-control events of the Caller's Word document. The name is
    /// the handler's name, "On" followed by the document event's name.
    /// </summary>
    public class ControlEventObserver
    {
        public IWordDocument Caller { get; set; }

        public void SubscribeControl(string name, ControlContentEventHandler handler)
        {
            var document = Caller.WordDocumentInstance;
            var documentEvent = document.GetType().GetEvent(name.StartsWith("On") ? name.Substring(2) : name);
            documentEvent.AddEventHandler(document, Delegate.CreateDelegate(documentEvent.EventHandlerType, handler.Target, handler.Method));
        }
    }
}
