/*
 * Pub/sub event type whose payload is an AutomationServiceEventArgs instance.
 */
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Common.Library.Events
{
    public class AutomationServiceEvent : PubSubEventBase<AutomationServiceEventArgs>
    {
    }
}
