/*
 * Produces a string from an event's sender and arguments.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    public interface IConvertString
    {
        string ConvertString(object sender, System.EventArgs e);
    }
}
