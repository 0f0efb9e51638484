/*
 * Holds an EventArgs with a generic typed accessor for it.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using System;

    public interface IEventArgs
    {
        EventArgs EventArgs { get; set; }
        T GetEventArgs<T>();
    }
}
