/*
 * Contract for the handler that IEventFactory returns. Execute runs it, and it carries the sender,
 * event arguments and an untyped WordDocumentInstance.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using System;
    using PriteZo.WELVANIX.Global.Common.Library.Attributes;

    [UseCase("020-020-010-030-120-040")]
    public interface IEventHandlerConcrete
    {
        void Execute(object sender, EventArgs e);

        /// <summary>
        /// The sender
        /// </summary>
        object EventSender { get; set; }

        /// <summary>
        /// Used by Peltavan Global Dashboard
        /// </summary>
        EventArgs EventArgs { get; set; }
        /// <summary>
        /// A second sender and arguments pair alongside EventSender and EventArgs. Nothing here
        /// ties the two pairs together.
        /// </summary>
        object Sender { get; set; }
        EventArgs Args { get; set; }

        object WordDocumentInstance { get; set; }
    }
}
