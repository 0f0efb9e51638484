/*
 * Publish/subscribe event type whose payload is SettingEventArgs.
 */
using PriteZo.WELVANIX.Global.Common.Library.Base;
namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class SettingEvent : PubSubEventBase<SettingEventArgs>
    {
    }
}
