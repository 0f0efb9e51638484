/*
 * Payload that pairs a ProcessEventType with arbitrary data and an inner EventArgs.
 */
using System;
namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class ProcessEventArgs : EventArgs
    {
        public object Data { get; set; }
        public EventArgs EventArgs { get; set; }
        public Types.ProcessEventType ProcessEventType { get; set; }
    }
}
