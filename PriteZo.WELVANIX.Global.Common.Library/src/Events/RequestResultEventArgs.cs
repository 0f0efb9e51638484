/*
 * Wraps a RequestResult so it can be delivered with an event.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Results;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class RequestResultEventArgs : EventArgs
    {
        public RequestResultEventArgs(RequestResult result)
        {
            RequestResult = result;
        }

        /// <summary>
        /// Returns false when no result is attached, so handlers can test success without checking
        /// for null.
        /// </summary>
        public bool IsSuccessful => RequestResult != null && RequestResult.IsSuccessful;
        public RequestResult RequestResult { get; set; }
    }
}
