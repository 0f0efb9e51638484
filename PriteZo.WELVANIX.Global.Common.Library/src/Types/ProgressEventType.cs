/*
 * Progress and busy-indicator targets or actions. NotDefined, zero, is the default for unset
 * values.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Types
{
    public enum ProgressEventType
    {
        NotDefined = 0,
        UserControl,
        Authoring,
        ProgressBar,
        ViewModelTag,
        Busy,
        ShowProgressPanel,
        Visibility,
        Warning
    }
}
