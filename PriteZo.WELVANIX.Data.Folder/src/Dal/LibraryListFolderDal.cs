using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.ILM.Implementation.ViewModels;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Results;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using PriteZo.WELVANIX.SharePointConnector.Library;

namespace PriteZo.WELVANIX.Data.Folder.Dal
{
    /// <summary>
    /// Deals with the physical file system -GetAllLibraryDataFilenames
    /// </summary>
    [UseCase("020-010-010-020-030")]
    public class LibraryListFolderDal : ClassBase, ILibraryListDal
    {
        /// <summary>
        ///     Gets the LibraryNames this release.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public List<string> GetAppConfigLibraryNamesThisRelease(object sender, EventArgs e)
        {
            // Returns the values, not the keys, of the settings returned for the "CPT_FILE:"
            // prefix.
            return AppSettings
                           .GetAllSettings("CPT_FILE:")
                           .Select(f => f.Value).ToList();
        }

        /// <summary>
        ///     Source the complete list of library file names
        /// </summary>
        /// <param name="libraryFolder">The library folder.</param>
        /// <param name="extension">The extension.</param>
        public List<string> GetAllLibraryDataFilenames(string libraryFolder, string extension)
        {
            if (!Directory.Exists(libraryFolder))
            {
                // The folder is created when missing, so the listing below returns an empty list
                // instead of throwing.
                Directory.CreateDirectory(libraryFolder);
            }

            // Both tests run on the full path. A "$" or any casing of "template" in the folder
            // path therefore also excludes the file.
            var query =
                Directory.GetFiles(libraryFolder, extension).ToList()
                         .Where(f => !f.Contains("$") && !f.ToLower().Contains("template"));

            // Keeps the file name, so "C:\Lib\A.docx" becomes "A.docx".
            var result = from f in query
                         let filename = Path.GetFileName(f)
                         select filename;

            return result.ToList();
        }

        /// <summary>
        ///     Returns all library names in row+row+row format - based on 'CPT_FILE:' property calls to App.Config
        /// </summary>
        public DataContainer GetAvailableLibraryWordDocFilenames(object sender, EventArgs e)
        {
            // The caller must pass ContentControlEventArgs. Title, Tag and FilterInformation with
            // its three lists are all dereferenced below.
            var request = e as ContentControlEventArgs;

            // derive all libraries this release - no longer needed and replaced with the below dynamically sourced list of.
            var librariesThisRelease = AppSettings
                    .GetAllSettings("CPT_FILE:")
                    .Select(f => f.Value);

            var librariesThisSubmission = new List<string>();
            // The manifest is optional. Without it, only the files found in the folder are listed.
            if (Container.IsRegistered<LibrariesManifest>())
            {
                librariesThisSubmission = Container.Resolve<LibrariesManifest>().Libraries.Select(x => x.File).ToList();
            }

            // Configurations must be registered, because Resolve is called without a check.
            var config = Container.Resolve<Configurations>();
            string libraryFilesLocation = string.Empty;

            if (config.IsSharePoint)
            {
                libraryFilesLocation = AppSettings.GetSetting("SPLibraryDataFolderPath");

            }
            else
            {
                libraryFilesLocation = AppSettings.GetSetting("LibraryLocation");
            }

            var allLibraryFileNames = GetAllLibraryDataFilenames(libraryFilesLocation, "*.docx");
            // Union drops duplicates using case-sensitive string equality, so "A.docx" and
            // "a.docx" both stay in the list.
            var merged = librariesThisSubmission.Union(allLibraryFileNames);

            var returnedLibraryNames = merged.OrderBy(f => f);

            Logger.Log("{0}.GetLibraryListAsync: using folder {1} to retrieve files from in addition to CPT_FILE: App.Config settings", Name, libraryFilesLocation);

            // folderLocation always carries LibraryLocation, whichever folder was listed above.
            var location = AppSettings.GetSetting("LibraryLocation");

            // setup the return object container for the service - most basic pattern is:
            //      xml		:= 'fileSystem'
            //      sub-ods	:= source location 
            //      [data]	:= the set of processed documentId explodes
            //      [{cc-id}-{caption}]	:= cc-id: caption can be any alphanumeric value (simple or complex)
            //
            request.EventType = BllDalEventType.XmlFromFile;

            // Each filter list becomes child elements under its own element. The sorted library
            // names become "row" elements under "data".
            var rootXml = new XElement("fileSystem"
                                           , new XAttribute("Version", "1.0.0.0")
                                           , new XElement("title", request.Title)
                                           , new XElement("tag", request.Tag)
                                           , new XElement("folderLocation", location)
                                           , new XElement("notes", "XML payload for POC purposes (can be object)")
                                           , new XElement("customFilter", request.FilterInformation.CustomFilters.Select((data) => new XElement("customFilter", data)))
                                           , new XElement("participantType", request.FilterInformation.Participants.Select((data) => new XElement("filterRow", data)))
                                           , new XElement("therapeuticArea", request.FilterInformation.TherapeuticAreas.Select((data) => new XElement("filterRow", data)))
                                           , new XElement("data", returnedLibraryNames.Select((data) => new XElement("row", data)))
                                       );

            // The result is set on the request before the event is raised, so handlers read it
            // from the event args.
            request.Result = new ContentControlResult { FriendlyMessage = "File System DAL processed successfully.", PayLoad = rootXml };

            // write the result set out (make sure to wire an event from the client for a returned containing DataContainer structure)
            OnLibraryEvent(request);

            return new DataContainer(rootXml);
        }

        /// <summary>
        /// Notifies that the Library has successfully returned a Result.
        /// </summary>
        public event EventHandler<ContentControlEventArgs> LibraryEvent;

        /// <summary>Raises the <see cref="E:LibraryEvent" /> event.</summary>
        /// <param name="e">The <see cref="PriteZo.WELVANIX.Office.WordAddIn.Library.Events.ContentControlEventArgs" /> instance containing the event data.</param>
        protected virtual void OnLibraryEvent(ContentControlEventArgs e)
        {
            // Copying the delegate first keeps it from becoming null between the check and the
            // call if the last handler unsubscribes.
            EventHandler<ContentControlEventArgs> handler = this.LibraryEvent;
            if (handler != null) handler(this, e);
        }
    }
}
