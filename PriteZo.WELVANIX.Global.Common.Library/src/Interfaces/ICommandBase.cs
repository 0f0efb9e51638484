/*
 * Executes a command for a sender and arguments, returning a caller-chosen type.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    public interface ICommandBase
    {
        T Execute<T>(object sender, System.EventArgs e);
    }
}
