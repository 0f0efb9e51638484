/*
 * Minimal contract exposing one untyped, settable Data value.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    public interface IData
    {
        object Data { get; set; }
    }
}
