/*
 * Declares the publish/subscribe event type whose payload is FileEventArgs.
 */
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class FileEvent : PubSubEventBase<FileEventArgs>
    {
    }
}
