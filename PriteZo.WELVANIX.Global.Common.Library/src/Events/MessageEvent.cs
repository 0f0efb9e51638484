using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    /// <summary>
    /// Message Event
    /// </summary>
    [UseCase("020-020-010-030-070-220")]
    public class MessageEvent : PubSubEventBase<MessageEventArgs> { }
}
