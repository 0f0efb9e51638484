/*
 * Carries untyped data, sender and tag, plus a typed accessor for the data.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    public interface IBasicData
    {
        object Data { get; set; }
        object Sender { get; set; }
        object Tag { get; set; }
        T GetData<T>();
    }
}
