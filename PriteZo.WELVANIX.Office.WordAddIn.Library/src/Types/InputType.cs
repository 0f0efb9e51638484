/*
 * Kind of input a control asks for, radio buttons or a tree view, with zero meaning unset.
 */
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Types
{
    [UseCase("020-020-010-030-180-050")]
    public enum InputType
    {
        NotDefined = 0,
        RadioButton = 1,
        TreeView = 2
    }
}
