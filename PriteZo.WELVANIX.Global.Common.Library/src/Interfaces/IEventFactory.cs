/*
 * Picks an IEventHandlerConcrete for a given sender and event arguments.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using System;

    public interface IEventFactory
    {
        IEventHandlerConcrete GetConcreteEvent(object sender, EventArgs e);
    }
}
