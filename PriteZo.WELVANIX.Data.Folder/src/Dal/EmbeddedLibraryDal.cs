using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.ILM.Data.Dal;
using PriteZo.WELVANIX.ILM.Data.Embedded;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Helpers;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Results;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;

namespace PriteZo.WELVANIX.Data.Folder.Dal
{
    /// <summary>
    /// DAL - Embedded Resource Cache
    /// </summary>
    [UseCase("020-010-010-020-020")]
    public class EmbeddedLibraryDal : LibraryDalBase
    {
        public string Name => "EmbeddedLibraryDal";

        /// <summary>
        ///     GetLibraryDocumentAsync
        ///     Get the document as a library target document
        ///     - set the file to the default Library file location from App
        ///     - if the library file does not exist
        ///     - create it from local project resource
        ///     - read the file and return a ContentControlResult
        /// </summary>
        public override StreamResult GetLibraryDocument(object sender, EventArgs e)
        {
            // The args must be a LibraryEventArgs. The `as` cast gives null for any other type,
            // and the next line dereferences it.
            LibraryEventArgs args = e as LibraryEventArgs;
            args.EventType = BllDalEventType.XmlFromFile;   // Get a library target document

            string filePath = null;     // the full path to the library file

            // validate the target library document path/filename
            if (args.LibraryType == LibraryType.TECH_ENABLED_XML)  // get the full Core Backbone library document
            {
                // For TECH_ENABLED_XML, any caller-supplied filename is always replaced.
                args.LibraryFilename = base.AppSettings.GetSetting("LibraryLocation") + base.AppSettings.GetSetting("TechEnabledCpt");
                filePath = args.LibraryFilename;
            }
            else  // get the default library
            {
                if (args.LibraryFilename == null)   // use the default library document from App.Config
                {
                    // "DefaultLibrary" holds the name of another setting, and that setting holds
                    // the file name. If DefaultLibrary is "X", the file name comes from setting
                    // "X".
                    var setting = base.AppSettings.GetSetting("DefaultLibrary");
                    args.LibraryFilename = base.AppSettings.GetSetting("LibraryLocation") + base.AppSettings.GetSetting(setting);
                }
                filePath = args.LibraryFilename;
            }

            // get a file instance
            FileInfo file = new FileInfo(filePath);

            // if the library document does not exist, create a local document copy from it's embedded resource
            if (!file.Exists)
            {
                base.Logger.Log("EmbeddedLibraryDal.GetLibraryDocumentAsync - {0} does not exist (creating)", file.FullName);

                var embeddedUtil = this.Container.Resolve<EmbeddedUtil>();
                // The embedded resource is looked up by file name only. It is then saved to the
                // full library path.
                var folderArgs = new FolderEventArgs() { Filename = file.Name };
                // get the file resource stream from the embedded resource library
                using (var stm = embeddedUtil.GetLibraryResource(this, folderArgs))
                {
                    var helper = Container.Resolve<StreamHelper>();
                    // if there is a return stream, save the file locally
                    if (stm != null)
                    {
                        helper.SaveAsFile(stm, args.LibraryFilename);
                    }
                }

                // get a file object for the new file
                file = new FileInfo(args.LibraryFilename);
                args.Result.FullFilePath = file.FullName;
                args.Result.StreamPayload = null;
            }
            else  // the library document exists - read it from local storage
            {
                base.Logger.Log("EmbeddedLibraryDal.GetLibraryDocumentAsync - {0} exist (reading)", file.FullName);
                // For an existing file, the result carries only its path and no stream.
                args.Result.FullFilePath = file.FullName;
                args.Result.StreamPayload = null;
            }

            // the stream result is the ref. to the stream result in the library args
            args.Result.FriendlyMessage = "Retrieved data from:\r\n\t" + file.Name;
            args.Result.PayLoadMessage = "\tData Access Layer = LibraryEmbeddedDal class";

            return args.Result;
        }

        /// <summary>
        ///     Method that gets the relevant library data from the LibraryDataFolder
        ///     GetLibraryXmlAsync
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override DataContainer GetLibraryContentAsXml(object sender, EventArgs e)
        {
            try
            {
                var filterInformation = Container.Resolve<IFilterInformation>();
                var filter = string.Empty;

                // Use custom section filters if available, otherwise, use default
                if (filterInformation.FilterString != null)
                {
                    filter = filterInformation.FilterString;
                }
                else
                {
                    // Without a custom filter string, the active document's filter information is
                    // used. A null result becomes an empty string.
                    filter = Container.Resolve<ActiveWordInstance>().MobjActiveDocumentApplication.ActiveDocument.GetFilterInformation()?.ToString() ?? "";
                }
                // The filter is split on '|' and empty parts are dropped. "A||B|" gives ["A",
                // "B"], and "" gives an empty list.
                List<string> customFilters = filter.Split('|').Where(fs => !string.IsNullOrEmpty(fs)).ToList();

                // create the library xml for processing by document content filters
                return Container.Resolve<ILibraryBll>().CreateXElementFromXmlFiles(new Microsoft.Practices.Prism.PubSubEvents.DataEventArgs<List<string>>(customFilters));
            }
            catch (Exception )
            {
                // Any failure yields an empty DataContainer, so callers get no library content
                // instead of an exception.
                return new DataContainer();
            }
        }
    }
}
