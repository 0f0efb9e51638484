/*
 * A pub/sub event type that carries TreeEventArgs, with no members of its own beyond
 * PubSubEventBase.
 */
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    [UseCase("020-020-010-030-070-260")]
    public class TreeEvent: PubSubEventBase<TreeEventArgs>
    {
        #region CONSTRUCTORS
        #endregion
    }
}
