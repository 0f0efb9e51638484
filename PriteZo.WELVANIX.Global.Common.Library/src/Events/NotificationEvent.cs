using Microsoft.Practices.Prism.PubSubEvents;
using PriteZo.WELVANIX.Global.Common.Library.Types;
using System;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    /// <summary>
    /// Notification event type
    /// </summary>
    public class NotificationEvent : PubSubEvent<NotificationEventArgs> { }
    /// <summary>
    /// Notification EventArgs
    /// </summary>
    public class NotificationEventArgs : EventArgs
    {
        /// <summary>
        /// Height of Notification
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// Text of the Notification
        /// </summary>
        public string Notification { get; set; }
        /// <summary>
        /// Notification Type
        /// </summary>
        public NotificationType Type { get; set; }
        /// <summary>
        /// Width of Notification
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// Initialize Notification EventArgs
        /// </summary>
        /// <param name="type">Notification Type</param>
        /// <param name="notification">Actual Notification</param>
        public NotificationEventArgs(NotificationType type, string notification = null)
        {
            // Height and Width stay 0 unless set after construction. Notification may be null.
            Type = type;
            Notification = notification;
        }

    }
}
