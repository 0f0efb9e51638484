/*
 * Kinds of control or UI source. NotDefined is zero, the enum default.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Types
{
    public enum ControlType
    {
        NotDefined = 0,
        TextBox,
        ListBox,
        CheckBox,
        AddInDragDrop,
        UserPreference,
        UserPreferenceCheckBox,
        WordAddIn
    }
}
