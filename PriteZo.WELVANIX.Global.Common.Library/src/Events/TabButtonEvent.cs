/*
 * Publish/subscribe event type whose payload is TabButtonEventArgs.
 */
using PriteZo.WELVANIX.Global.Common.Library.Base;
namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class TabButtonEvent : PubSubEventBase<TabButtonEventArgs>
    {
    }
}
