/*
 * Runs a command for a sender and arguments and returns a ProcessorResult.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using Results;

    public interface ICommandProcessor
    {
        ProcessorResult Execute(object sender, System.EventArgs e);
    }
}
