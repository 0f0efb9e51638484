/*
 * UI control events that can be reported. NotDefined, zero, is the default.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Types
{
    public enum ControlEventType
    {
        NotDefined = 0,
        GotFocus,
        DoubleClick,
        DragDrop,
        CheckChanged,
        Change,
        Drop,
        Updated
    }
}
