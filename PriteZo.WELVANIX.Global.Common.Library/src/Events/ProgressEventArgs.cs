/*
 * Progress payload: event type, a progress number, status text, visibility, refresh and
 * auto-increment flags, and a free tag object.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Types;
namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs()
        {
        }

        /// <summary>
        /// Sets only the status text. Progress stays 0 and every flag stays false.
        /// </summary>
        public ProgressEventArgs(string message)
        {
            StatusMessage = message;
        }

        public ProgressEventType EventType { get; set; }
        public bool IsAutoIncrement { get; set; }
        public bool IsRefresh { get; set; }
        public bool IsVisible { get; set; }
        public int Progress { get; set; }
        public string StatusMessage { get; set; }
        public object Tag { get; set; }
    }
}
