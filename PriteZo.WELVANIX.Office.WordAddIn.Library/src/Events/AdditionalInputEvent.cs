/*
 * A pub/sub event type that carries AdditionalInputEventArgs and adds no members of its own to
 * PubSubEventBase.
 */
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    [UseCase("020-020-010-030-070-010")]
    public class AdditionalInputEvent: PubSubEventBase<AdditionalInputEventArgs>
    {
        #region CONSTRUCTORS
        #endregion
    }
}
