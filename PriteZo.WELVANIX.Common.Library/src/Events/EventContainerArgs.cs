/*
 * Wraps another EventArgs together with its sender so both travel as one event payload.
 */
using System;

namespace PriteZo.WELVANIX.Common.Library.Events
{
    public class EventContainerArgs : EventArgs, IEventContainerArgs
    {
        public EventArgs Args { get; set; }

        public object Sender { get; set; }

        public EventContainerArgs()
        {
        }
    }
}
