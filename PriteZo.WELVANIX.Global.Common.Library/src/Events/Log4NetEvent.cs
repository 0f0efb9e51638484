/*
 * Declares the publish/subscribe event type whose payload is Log4NetEventArgs.
 */
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;


namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    [UseCase("020-020-010-030-070-170")]
    public class Log4NetEvent : PubSubEventBase<Log4NetEventArgs>
    {
    }
}
