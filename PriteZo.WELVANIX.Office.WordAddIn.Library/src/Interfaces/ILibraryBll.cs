using System;
using System.Collections.Generic;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Results;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces
{
    /// <summary>
    /// Library business logic over ILibraryDal.
    /// </summary>
    [UseCase("020-020-010-030-120-080")]
    public interface ILibraryBll
    {
        event EventHandler<LibraryEventArgs> LibraryEvent;

        /// <summary>
        /// converts the primitive types to executatble library objects
        /// </summary>
        ILibraryDal LibraryDal { get; set; }


        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        /// <returns></returns>
        DataContainer CreateXElementFromXmlFiles(EventArgs e);

        /// <summary>
        ///     Gets the word library from the file system.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"> </param>
        /// <returns></returns>
        StreamResult GetLibraryDocument(object sender, EventArgs e);

        /// <summary>
        /// Returns void, so callers cannot await it, unlike GetLibraryDocument which returns a
        /// StreamResult.
        /// </summary>
        void GetLibraryDocumentAsync(object sender, EventArgs e);

        /// <summary>
        /// Gets the Library List.
        /// </summary>
        /// <param name="sender">The object that requested the data.</param>
        /// <param name="e">Event arguments (null).</param>
        /// <returns>List&lt;System.String&gt;.</returns>
        List<string> GetLibraryListForRelease(object sender, EventArgs e);

        /// <summary>
        /// Returns file names as plain strings.
        /// </summary>
        List<string> GetAvailableLibraryFiles(object sender, EventArgs e);

        /// <summary>
        /// Handles the three types of monitored folder events (created, deleted, changed). Also dispatches to another instance for
        /// retrieving all data and passing on the the GetLibraryDocument method of the presenter. 
        /// </summary>
        void HandleMonitoredFolderEvents(EventArgs e);
    }
}
