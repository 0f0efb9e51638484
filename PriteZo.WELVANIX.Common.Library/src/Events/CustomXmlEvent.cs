/*
 * Prism pub/sub event whose payload is a CustomXmlEventArgs instance.
 */
using Microsoft.Practices.Prism.PubSubEvents;

namespace PriteZo.WELVANIX.Common.Library.Events
{
    public class CustomXmlEvent : PubSubEvent<CustomXmlEventArgs>
    {
    }
}
