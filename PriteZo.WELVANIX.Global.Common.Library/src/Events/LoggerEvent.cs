/*
 * Prism publish/subscribe event whose payload is LoggerEventArgs.
 */
using Microsoft.Practices.Prism.PubSubEvents;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class LoggerEvent : PubSubEvent<LoggerEventArgs>
    {
    }
}
