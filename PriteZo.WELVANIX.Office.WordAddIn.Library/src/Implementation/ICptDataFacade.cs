using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Results;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation
{
    /// <summary>
    /// Front for ICptDataAccessLayer; the layer behind it can be replaced through DataAccessLayer
    /// or ChangeDataLayer.
    /// </summary>
    public interface ICptDataFacade
    {
        /// <summary>
        /// Settable, so the active layer can change between calls.
        /// </summary>
        ICptDataAccessLayer DataAccessLayer { get; set; }

        /// <summary>
        /// Changes the data access layer used by the facade.
        /// </summary>
        /// <param name="sender">The object that provided the request.</param>
        /// <param name="e">The EventArgs.</param>
        Task ChangeDataLayer(object sender, EventArgs e);

        /// <summary>
        /// General Method to inform the DAL that it can execute it's initialization bootsrapper.
        /// </summary>
        /// <param name="sender">The object that provided the request.</param>
        /// <param name="e">The EventArgs.</param>
        Task InitializeEnvironment(object sender, EventArgs e);


        /// <summary>
        /// Same signature as ILibraryListDal.GetAllLibraryDataFilenames.
        /// </summary>
        List<string> GetAllLibraryDataFilenames(string libraryFolder, string extension);

        /// <summary>
        /// Gets the Library Name(s) which are available for this particular release.
        /// </summary>
        /// <param name="sender">The object requesting the data.</param>
        /// <param name="e">Event Arguments.</param>
        /// <returns></returns>
        List<string> GetAppConfigLibraryNamesThisRelease(object sender, EventArgs e);

        /// <summary>
        ///     Get Filenames of available Word Library Documents in libraries: vShared, CompanyLibrary, and UserCpts
        /// </summary>
        /// <param name="sender">The object requesting the data.</param>
        /// <param name="e">The EventArgs.</param>
        /// <returns>DataContainer.</returns>
        DataContainer GetAvailableLibraryWordDocFilenames(object sender, EventArgs e);

        /// <summary>
        /// General  Method to convert the Word Document library to xml.
        /// </summary>
        /// <param name="sender">The object requesting the data.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        /// <returns></returns>
        DataContainer GetLibraryContentAsXml(object sender, EventArgs e);

        /// <summary>
        /// Gets all of the instructional text.
        /// Used in bulk for pre-fetching.
        /// </summary>
        /// <param name="sender">The Sender Object.</param>
        /// <param name="e">Event Argument for more insight.</param>
        void GetInstructionalText(object sender, EventArgs e);


        /// <summary>
        /// Get Controlled Procedures Tags that are Tech Enabled.
        /// </summary>
        /// <param name="sender">The object that provided the request.</param>
        /// <param name="e">The EventArgs.</param>
        /// <returns>FacadeDalResult.</returns>
        FacadeDalResult GetTechEnabledCptTags(object sender, EventArgs e);

        /// <summary>
        /// Gets the Instructional text for the Template Headers.
        /// </summary>
        /// <param name="sender">The Sender Object.</param>
        /// <param name="e">Event Argument for more insight.</param>
        /// <returns>FacadeDalResult.</returns>
        FacadeDalResult GetTemplateHeaders(object sender, EventArgs e);

        /// <summary>
        /// Returns void, unlike the layer's FacadeDalResult version, so callers get no result
        /// object from this call.
        /// </summary>
        void UnpackageUpdates(object sender, EventArgs e);

        /// <summary>
        /// Raised by the facade, separate from the layer's DalEvent.
        /// </summary>
        event EventHandler<FacadeEventArgs> FacadeEvent;



    }
}
