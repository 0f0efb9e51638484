/*
 * Converts library .docx files that have no .xml counterpart into xml by running a processor
 * obtained from a factory. EnsureAllLibraryFilesHaveXml lists the available library files and
 * finds every .docx with no matching .xml name. It then calls CreateXmlFileFromLibrary once per
 * missing file through a container-resolved LibraryFileUtil, and returns the refreshed file list.
 * CreateXmlFileFromLibrary tags the event args, gets a concrete processor, sets the path on the
 * "TechEnabledCpt" file information and runs Process. Its failures come back inside ResultBase
 * rather than as exceptions, and the caller rethrows the first one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Common.Library.Libraries;
using PriteZo.WELVANIX.Common.Library.Managers;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Constants;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Base;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;

namespace PriteZo.WELVANIX.Common.Library.Libraries
{
    [UseCase("020-020-010-030-140-030")]
    public class LibraryFileUtil : ClassBase
    {
        /// <summary>
        /// The specified library is converted to an Intermediate file (xml or docx)
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">LibraryEventArgs</param>
        /// <returns></returns>
        public ResultBase CreateXmlFileFromLibrary(object sender, EventArgs e)
        {
            var result = new ResultBase();
            var errMsg = "args.LibraryFilename cannot be null!";
            try
            {
                var args = e as LibraryEventArgs;

                // Tag and LibraryType are set before factory.GetConcrete(args) receives these same
                // args.
                args.Tag = "LibraryToXml";
                args.LibraryType = Office.WordAddIn.Library.Types.LibraryType.TechnologyEnabled;

                // From here on, a failure message names the file being converted.
                errMsg = args.LibraryFilename;

                // The conversion runs only when the xml counterpart of the named file is absent; an
                // existing xml file is left as it is and reported as success.
                if (!File.Exists(Path.ChangeExtension(args.LibraryFilename, ".xml")))
                {
                    var factory = Container.Resolve<IFactoryLibrary>();
                    var concrete = factory.GetConcrete(args);

                    // FullFilePath is set before concrete.Process runs, and Process is given no
                    // event args, so this step must stay ahead of the call.
                    var fileInfo = Container.Resolve<IFileInformation>("TechEnabledCpt");
                    fileInfo.FullFilePath = args.LibraryFilename;

                    concrete.Process(null);
                }

            }
            catch (Exception x)
            {
                result.Exception = x;
                result.IsSuccessful = false;
                result.FriendlyMessage = string.Format("Could not create filename [{0}]", errMsg);
            }
            return result;
        }

        public List<string> EnsureAllLibraryFilesHaveXml()
        {
            var libBll       = Container.Resolve<ILibraryBll>(); //used to get all libraries
            var allLibraries = libBll.GetAvailableLibraryFiles(null, null);

            // Contains is used, not EndsWith, so a name with ".docx" anywhere counts. Lowercasing
            // makes "A.DOCX" match too.
            var docxListAll = allLibraries.Where(f => f.ToLower().Contains(".docx")).ToList();
            var xmlListAll = allLibraries.Where(f => f.ToLower().Contains(".xml")).ToList();
            // Union drops duplicates, so a name that contains both ".docx" and ".xml" appears
            // once.
            var allFiles   = docxListAll.Union(xmlListAll).OrderBy(f=>f).ToList();

            var missingXml = new List<string>();
            foreach (var docFile in docxListAll)
            {
                // Worked case: "Lib.DOCX" becomes "lib.docx" and then "lib.xml", which matches
                // "Lib.xml" after lowercasing. Replace changes every ".docx" in the path, not only
                // the extension.
                if (!xmlListAll.Any(xmlFile => xmlFile.ToLower() == docFile.ToLower().Replace(".docx", ".xml")))
                {
                    missingXml.Add(docFile);
                }
            }

            if (!missingXml.Any())
            {
                // This return gives the sorted .docx and .xml subset, while the return after
                // conversion gives the unfiltered, unsorted list from GetAvailableLibraryFiles.
                return allFiles;
            }

            var fileUtil = Container.Resolve<LibraryFileUtil>();
            foreach (var docFile in missingXml)
            {
                var result = fileUtil.CreateXmlFileFromLibrary(this, new LibraryEventArgs() { LibraryFilename = docFile });
                if (!result.IsSuccessful)
                {
                    // The first failed conversion stops the loop, and files converted before it
                    // keep their new xml.
                    throw new Exception(result.FriendlyMessage, result.Exception);
                }
            }

            allFiles = libBll.GetAvailableLibraryFiles(null, null);
            return allFiles;
        }
    }
}
