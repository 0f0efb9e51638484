/*
 * Payload for Word lifecycle events: the step reached, the file involved and an optional message.
 */
using System;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;

namespace PriteZo.WELVANIX.Office.Interop.Library.Events
{
    public class WordEventArgs : EventArgs
    {
        public WordEventType EventType { get; set; }

        public string Filename { get; set; }

        public string Message { get; set; }
    }
}
