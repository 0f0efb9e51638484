/*
 * Publishes control events through the pub-sub base. The args keep the raising control as Sender
 * and the original EventArgs as Data, which callers cast back.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class ControlEventArgs : EventArgBase
    {
        public ControlEventType ControlEvent { get; set; }

        public ControlType ControlType { get; set; }

        public ControlEventArgs(object sender, EventArgs e)
        {
            Sender = sender;
            Data = e;
        }
    }
    public class ControlEvent : PubSubEventBase<ControlEventArgs> { }
}
