/*
 * Event argument carrying only the object that raised the event, given through the constructor.
 */
using System;

namespace PriteZo.WELVANIX.Common.Library.Events
{
    public class SenderEventArgs : EventArgs
    {
        #region Properties
        public object Sender { get; set; }
        #endregion

        public SenderEventArgs(object sender)
        {
            Sender = sender;
        }
    }
}
