using System;
using System.Linq;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Processors
{
    /// <summary>
    /// Hooks handlers to the content-control events of the Caller's Word document. The name is
    /// the handler's name, "On" followed by the document event's name.
    /// </summary>
    public class ControlEventObserver
    {
        public IWordDocument Caller { get; set; }

        public void SubscribeControl(string name, Delegate handler)
        {
            var document = Caller.WordDocumentInstance;
            var eventName = name.StartsWith("On") ? name.Substring(2) : name;
            var documentEvent = new[] { document.GetType() }.Concat(typeof(Document).GetInterfaces())
                .Select(type => type.GetEvent(eventName)).First(e => e != null);
            documentEvent.AddEventHandler(document, Delegate.CreateDelegate(documentEvent.EventHandlerType, handler.Target, handler.Method));
        }
    }
}
