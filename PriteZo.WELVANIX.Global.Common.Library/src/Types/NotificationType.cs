/*
 * Notification states and actions. NotDefined, zero, is the default value.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Types
{
    public enum NotificationType
    {
        NotDefined = 0,
        Active,
        Inactive,
        Clear,
        Show,
        Warning
    }
}
