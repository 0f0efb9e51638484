using System;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    /// <summary>
    /// CommandEvent is used to inform the main command that a CanExecute has been fired
    /// </summary>
    public class CommandEvent : PubSubEventBase<CommandEventArgs> { }
    /// <summary>
    /// The EventArg required for the CommandEvent
    /// </summary>
    public class CommandEventArgs : EventArgs
    {
        /// <summary>
        /// The canExecute argument sets EventType. IsCanExecute stays false until assigned.
        /// </summary>
        public CommandEventArgs(CommandEventType canExecute, object sender)
        {
            this.EventType = canExecute;
            this.Sender = sender;
        }
        public CommandEventType EventType { get; set; }
        public bool IsCanExecute { get; set; }
        public object Sender { get; set; }
    }
}
