using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    /// <summary>
    /// The ProcessEvent is used to display a ProcessNotification when using a background worker
    /// </summary>
    public class ProcessEvent : PubSubEventBase<ProcessEventArgs> { }
}
