using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Implementation;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using System;

namespace PriteZo.WELVANIX.ILM.Implementation.EventHandlers
{
	/// <summary>
	/// HandlerBase Implementation
	/// </summary>
	[UseCase("020-010-010-040-030")]
	public class HandlerBase : ClassBase, IEventHandlerConcrete
	{
		/// <summary>
		/// Gets or sets the sender object.
		/// </summary>
		/// <value>
		/// The sender.
		/// </value>
		public object Sender { get; set; }

		/// <summary>
		/// Gets or sets the arguments.
		/// </summary>
		/// <value>
		/// The arguments.
		/// </value>
		public EventArgs Args { get; set; }

		/// <summary>
		/// Gets or sets the event sender.
		/// </summary>
		/// <value>
		/// The event sender.
		/// </value>
		public object EventSender { get; set; }

		/// <summary>
		/// Gets or sets the event arguments.
		/// </summary>
		/// <value>
		/// The event arguments.
		/// </value>
		public EventArgs EventArgs { get; set; }

		/// <summary>
		/// Gets or sets the word document instance.
		/// </summary>
		/// <value>
		/// The word document instance.
		/// </value>
		public object WordDocumentInstance { get; set; }

		/// <summary>
		/// Executes the specified sender.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		public virtual void Execute(object sender, EventArgs e)
		{
			// EventArgs must be set before Execute, as EventFactory does, because its type name is
			// read here.
			Logger.Log("Using EventArgs: [{0}]  Sender: [{1}]  ({2})", EventArgs.GetType().Name, EventSender, EventArgs, EventArgs);
		}
	}
}
