/*
 * Generic message payload: the text plus an optional enum value that categorizes it.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    /// <summary>
    /// Generic Message Event
    /// </summary>
    [UseCase("020-020-010-030-070-230")]
    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs()
        {
        }

        public MessageEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; set; }
        /// <summary>
        /// Typed as System.Enum, so a value of any enum fits, and sender and handler must agree on
        /// which enum they use.
        /// </summary>
        public Enum MessageType { get; set; }
    }
}
