/*
 * Pub-sub event type that carries WordEventArgs; WordApplication publishes on it.
 */
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Office.Interop.Library.Events
{
    public class WordEvent 
        : PubSubEventBase<WordEventArgs>
    {
    }
}
