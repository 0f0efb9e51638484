using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Types
{
    [UseCase("020-020-010-030-180-080")]
    public enum WordEventType
    {
        /// <summary>
        /// Default value of an unassigned field of this type.
        /// </summary>
        NotDefined = 0,
        Constructing = 1,
        Constructed = 2,
        DocumentOpened = 3,
        /// <summary>
        /// Numbered after DocumentOpened, so the values do not follow event order; don't compare
        /// them numerically.
        /// </summary>
        DocumentOpening=4,
        BeforeSaving=5,
        BeforeClose = 6,
        Messaging=7
    }
}
