/*
 * Kinds of button source, tagged with a use-case id. NotDefined is zero, the default for an unset
 * field.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Types
{
    using PriteZo.WELVANIX.Global.Common.Library.Attributes;

    [UseCase("020-020-010-030-180-020")]
    public enum ButtonEventType
    {
        NotDefined = 0,
        Button,
        CommandButton,
        ToolStripButton
    }
}
