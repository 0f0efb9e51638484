using System;
using System.Collections.Generic;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Entities;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces
{
    /// <summary>
    /// Lists the library files and names available.
    /// </summary>
    [UseCase("020-020-010-030-120-110")]
    public interface ILibraryListDal
    {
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
        /// Lists the data files in libraryFolder that have the given extension.
        /// </summary>
        List<string> GetAllLibraryDataFilenames(string libraryFolder, string extension);
    }
}
