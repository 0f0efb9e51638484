/*
 * Logger that can also dump an object with an optional message and a display flag.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    public interface IDumpLogger : ILogger
    {
        void Dump(object data, string message = null, bool isShowing = false);

        void OnDump(object data, string message);
    }
}
