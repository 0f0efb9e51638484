namespace PriteZo.WELVANIX.Common.Library.Events
{
    using System;

    /// <summary>
    /// Event arguments that carry another event's sender and arguments.
    /// </summary>
    public interface IEventContainerArgs
    {
        EventArgs Args { get; set; }

        object Sender { get; set; }
    }
}
