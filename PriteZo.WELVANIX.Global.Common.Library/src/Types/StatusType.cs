/*
 * Categories of status output. NotDefined is zero, the default value.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Types
{
    public enum StatusType
    {
        NotDefined = 0,
        DisplayMessage,
        Diagnostic,
        Image,
        Message,
        User
    }
}
