/*
 * Wraps another event's sender and arguments together with a Word document and a container, all
 * typed as object, so readers must cast them back.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    /// <summary>
    /// Custom event arguments for Presenter.
    /// </summary>
    [UseCase("020-020-010-030-070-240")]
    public class PresenterEventArgs : EventArgs
    {
        public object Sender { get; set; }

        public EventArgs Args { get; set; }

        public object WordDocument { get; set; }

        public object WordContainer { get; set; }
    }
}
