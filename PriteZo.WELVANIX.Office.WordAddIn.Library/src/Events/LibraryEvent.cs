/*
 * Event type derived from PubSubEventBase that carries LibraryEventArgs as its payload and adds no
 * members.
 */
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    [UseCase("020-020-010-030-070-120")]
    public  class LibraryEvent : PubSubEventBase<LibraryEventArgs>
    {
    }

}
