/*
 * A pub/sub event type that carries LibraryFilterEventArgs; its empty public constructor adds
 * nothing to the base class.
 */
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    [UseCase("020-020-010-030-070-140")]
    public class LibraryFilterEvent: PubSubEventBase<LibraryFilterEventArgs>
    {
        #region CONSTRUCTORS
        public LibraryFilterEvent()
        { }
        #endregion
    }
}
