using System;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces
{
    /// <summary>
    ///     Primary interface of the DataAccessLayer for all content controls.
    /// </summary>
    [UseCase("020-020-010-030-120-010")]
    public interface IContentControlBll
    {
        /// <summary>
        ///     Fires when a Content Control event occurs - such as received, or processed.
        /// </summary>
        event EventHandler<ContentControlEventArgs> ContentControlEvent;

        /// <summary>
        ///     This method is the from the DAL to the BLL. It is intended to process the  of content controls.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">Event Arguments for more insight.</param>
        void ProcessContentControl(object sender, EventArgs e);

        /// <typeparam name="T">Type of Control this is..see the type mappings in PriteZo.WELVANIX.Office.WordAddIn.Library.Types.ControlType</typeparam>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">Event Arguments for more insight.</param>
        /// <returns>T.</returns>
        T GetControlDataFromPayload<T>(object sender, ContentControlEventArgs e);
    }
}
