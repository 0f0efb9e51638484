/*
 * Contract for fetching a library document as a StreamResult, or its content as XML wrapped in a
 * DataContainer.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Results;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces
{
    [UseCase("020-020-010-030-120-100")]
    public interface ILibraryDal
    {
        StreamResult GetLibraryDocument(object sender, EventArgs e);

        /// <summary>
        /// Unlike GetLibraryDocument this returns void, so its result has to come back by some
        /// other channel.
        /// </summary>
        void GetLibraryDocumentAsync(object sender, EventArgs e);
        DataContainer GetLibraryContentAsXml(object sender, EventArgs e);

    }
}
