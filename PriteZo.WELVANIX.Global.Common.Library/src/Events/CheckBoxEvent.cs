using System;
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    /// <summary>
    /// CheckBoxEvent is used to send a checbox for presentation and return the value checked
    /// </summary>
    public class CheckBoxEvent : PubSubEventBase<CheckBoxEventArgs> { }

    /// <summary>
    /// The EventArg required for the CheckBoxEvent
    /// </summary>
    public class CheckBoxEventArgs : EventArgs
    {
        public string EventDescription { get; set; }
        /// <summary>
        /// The args object is shared with subscribers, so a handler can set this to return the
        /// checked state to the publisher.
        /// </summary>
        public bool IsChecked { get; set; }
        public object Tag { get; set; }
        public string Title { get; set; }
    }
}
