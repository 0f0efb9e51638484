/*
 * Kinds of ProcessEvent payload; ViewModelBase publishes EventAggregatorCommand.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Types
{
    public enum ProcessEventType
    {
        NotDefined = 0,
        EventAggregatorCommand,
        ResolvedControl,
        ButtonEvent
    }
}
