/*
 * Prism publish/subscribe event whose payload is StatusEventArgs.
 */
using Microsoft.Practices.Prism.PubSubEvents;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class StatusEvent : PubSubEvent<StatusEventArgs>
    {
    }
}
