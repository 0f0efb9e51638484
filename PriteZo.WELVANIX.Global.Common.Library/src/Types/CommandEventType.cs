/*
 * Command phases; ViewModelBase reports Execute and CanExecute through ProcessEvent.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Types
{
    public enum CommandEventType
    {
        NotDefined = 0,
        Execute,
        CanExecute,
        OnClick
    }
}
