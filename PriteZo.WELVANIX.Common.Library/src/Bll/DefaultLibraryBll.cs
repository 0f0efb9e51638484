/*
 * Builds and caches one combined XML tree from the library XML files that match a user's
 * selection. It also passes library document requests on to an injected data access layer.
 * CreateXElementFromXmlFiles lists the folder through GetAvailableLibraryFiles and maps the chosen
 * names to LIB- XML paths. It reuses a static cache for as long as the joined file names stay the
 * same. Asynchronous requests subscribe LibraryEventHandler on the aggregator before calling the
 * DAL. The handler accepts only DalDataReceived, relabels it BllDataReceived, unsubscribes with
 * the stored token and re-raises it through LibraryEvent.
 */
namespace PriteZo.WELVANIX.Common.Library.Bll
{
    #region

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using DataContracts;
    using Global.Common.Library.Attributes;
    using Global.Common.Library.Base;
    using Global.Common.Library.Entities;
    using Global.Common.Library.Events;
    using Global.Common.Library.Extensions;
    using Microsoft.Practices.Prism.PubSubEvents;
    using Microsoft.Practices.Unity;
    using Office.WordAddIn.Library.Events;
    using Office.WordAddIn.Library.Extensions;
    using Office.WordAddIn.Library.Implementation;
    using Office.WordAddIn.Library.Interfaces;
    using Office.WordAddIn.Library.Results;
    using Office.WordAddIn.Library.Types;

    #endregion


    /// <summary>
    ///     Routines and methods that interact with the templates, the templates cache or the sharepoint extract.
    /// </summary>
    [UseCase("020-020-010-030-110-030")]
    public class DefaultLibraryBll : ClassBase, ILibraryBll
    {
        /// <summary>
        /// Holds the joined file names from the last build and, like the cache below, is shared by
        /// all instances; the start value makes the first call rebuild.
        /// </summary>
        private static string _signature = "NotInitialized";

        // Maintain a static cached use to avoid refreshing from disk everytime library data is accessed
        private static DataContainer _cache;

        /// <summary>
        /// This is an instance field, so it serializes calls on one object only, while the
        /// signature and cache it guards are static and shared by every instance.
        /// </summary>
        private readonly object lockObject = new object();

        #region ILibraryBll Members

        /// <summary>
        ///     Create xml data from the selected library files. Keeps the result in a static cache
        /// </summary>
        public DataContainer CreateXElementFromXmlFiles(EventArgs e)
        {
            lock (lockObject)
            {
                // e must be a DataEventArgs<List<string>>, and each entry may hold several
                // comma-separated file names.
                DataEventArgs<List<string>> ep = e as DataEventArgs<List<string>>;
                // The folder is joined to file names by plain concatenation below, so the setting
                // has to end with a path separator.
                String folder = AppSettings.GetSetting("LibraryLocation");

                // get all available files
                List<string> libFiles = GetAvailableLibraryFiles(null, null);
                // The names collected here filter the folder listing in the query below. A name
                // survives only if the listing holds it exactly, so "LIB-A.docx" maps to folder +
                // "LIB-A.xml". Any name lacking ".xml" or "LIB-" after that swap is dropped. The
                // query is deferred, so it runs again, with new FileInfo objects, each time files
                // is enumerated.
                var selectedFilesList = new List<string>();
                // For example, ["LIB-A.docx,LIB-B.docx", "LIB-C.xml"] flattens to three names.
                foreach (string selection in ep.Value)
                {
                    // The split is on commas only, so a space after a comma stays in the name and
                    // that name then matches no listed file.
                    List<string> filenames = selection.Split(',').ToList<string>();
                    selectedFilesList.AddRange(filenames);
                }

                // produce fileinfo[] from existing xml gile system
                IEnumerable<FileInfo> files = libFiles.Where(f => selectedFilesList.Contains(f))
                    .Select(f => folder + f.Replace("docx", "xml"))
                    .Where(f => f.Contains(".xml") && f.Contains("LIB-"))
                    .Select(fi => new FileInfo(fi));

                // Produce a file signature from the existing files
                string currentSignature = string.Join("", files.Select(r => r.Name));

                // Has the list of files changed since the last refresh, if not bail out and return cached version
                if (currentSignature == _signature)
                {
                    // Same joined names as the last build returns the very same container object;
                    // the names carry no folder and are joined with no separator.
                    return _cache;
                }
                // The signature is recorded before any file is read, so if a file fails and is
                // deleted below, a repeat call with the same selection still gets this build's
                // cache.
                _signature = currentSignature;

                // files.Count() and the name list each enumerate the deferred query again.
                Logger.Log(
                    "{0}.CreateXElementFromXmlFiles: Creating XElement from contents of {1} xml files ({2})"
                    , Name
                    , files.Count()
                    , string.Join(", ", files.Select(f => f.Name)));

                // Aggregate >> library xml container
                XElement library = new XElement("libraries");

                // Each file's root element is appended under <libraries> in the sorted order of
                // the folder listing, not in the order of the selection.
                foreach (FileInfo filename in files)
                {
                    try
                    {
                        using (var fs = filename.OpenRead())
                        {
                            // An exception from opening, reading or parsing the file lands in the
                            // catch below.
                            XElement f = fs.ReadAsText().CleanAndXElementParse();
                            library.Add(f);
                        }
                    } // try
                    catch (Exception x)
                    {
                        var message = $"{"Filename:"}{filename}{"\r\n"}{x.Message}";
                        // The message box blocks the calling thread, and the file is deleted only
                        // after the user closes it. The loop then moves on, leaving that file out
                        // of the result.
                        System.Windows.Forms.MessageBox.Show("File error detected! The file will be removed - please restart the Template so that it can be regenerated.\r\n\r\n" + message
                                                             , "FAILED VALIDATION"
                                                             , System.Windows.Forms.MessageBoxButtons.OK);
                        File.Delete(filename.FullName);
                        continue;
                    }
                }

                // Logging errors are caught so they cannot stop the cache being stored.
                // library.Value is the joined text content of all nodes, so the logged size counts
                // characters of text, not of markup.
                try
                {
                    Logger.Log(
                        "{0}.CreateXElementFromXmlFiles: XElement stored in container using name [{1}] => retrieve using Container.Resolve<XElement>({1}).  Stored data size follows: {2}"
                        , Name
                        , "LibraryData"
                        , library.Value.Length);
                } // try
                catch (Exception x)
                {
                    LogError(string.Format("{0}.{1} {2}", Name, "CreateXElementFromXmlFiles:", x.Message));
                }
                // The cache is stored even when every file failed, and then holds an empty
                // <libraries> element.
                _cache = new DataContainer { XmlData = library };
                return _cache;
            }
        }
        #endregion

        #region ILibraryControllerService Members

        /// <summary>
        /// Any exception from resolving the facade or from its call is published through
        /// PublishLog4NetException, and the caller gets an empty list instead.
        /// </summary>
        public List<string> GetLibraryListForRelease(object sender, EventArgs e)
        {
            try
            {
                return Container
                       .Resolve<ICptDataFacade>()
                       .GetAppConfigLibraryNamesThisRelease(sender, e);
            } // try
            catch (Exception x)
            {
                Log4NetEventArgs logArgs = new Log4NetEventArgs
                                           {
                                               MethodName = "GetEmbeddedLibraryList"
                                             , Message = x.GetDetailedError()
                                             , Exception = x
                                           };
                PublishLog4NetException(this, logArgs);
                return new List<string>();
            }
        }

        /// <summary>
        /// Lists the .docx and .xml names in the LibraryLocation folder through the facade. Union
        /// drops names found twice, and the result is sorted with the default string comparer. A
        /// missing or empty setting throws InvalidDataException.
        /// </summary>
        public List<string> GetAvailableLibraryFiles(object sender, EventArgs e)
        {
            ICptDataFacade cpt = Container.Resolve<ICptDataFacade>();

            string folder = AppSettings.GetSetting("LibraryLocation");
            if (string.IsNullOrEmpty(folder))
            {
                throw new InvalidDataException(string.Format("{0}.GetFolderLibraryFiles: AppSettings key=[{1}] was not found in App.Config", Name, "LibraryLocation"));
            }

            List<string> docs = cpt.GetAllLibraryDataFilenames(folder, "*.docx");
            List<string> xmls = cpt.GetAllLibraryDataFilenames(folder, "*.xml");
            List<string> libFiles = new List<string>();

            // If either listing is null, both are discarded and an empty list is returned.
            if (docs != null && xmls != null)
            {
                libFiles = docs.Union(xmls).OrderBy(f => f).ToList(); // append to docs all obtained xmls
            }

            return libFiles;
        }

        /// <summary>
        /// e must be a LibraryEventArgs. The handler is subscribed before the DAL call so that a
        /// reply published during or after it reaches LibraryEventHandler. The token is kept in
        /// args so the handler can unsubscribe.
        /// </summary>
        public void GetLibraryDocumentAsync(object sender, EventArgs e)
        {
            LibraryEventArgs args = e as LibraryEventArgs;

            // Subscribe to the LibraryEvent
            args.EventToken = EventAggregator.GetEvent<LibraryEvent>().Subscribe(LibraryEventHandler);
            args.EventType = BllDalEventType.BllGetLibraryDocument;
            LibraryDal.GetLibraryDocumentAsync(this, args);
        }


        /// <summary>
        ///     Handle DAL Events:
        ///     1. Determine type of event
        ///     2. Unsubscribe (optional)
        ///     3. Handle it
        ///     4. Process data
        ///     5. Bubble bll events to other executing clients/instanced
        /// </summary>
        /// <param name="e">LibraryEventArgs</param>
        public void LibraryEventHandler(LibraryEventArgs e)
        {
            Logger.Log("HANDLED<LibraryEvent>: handled by {0}.LibraryEventHandler()"
                       , GetType().FullName
                       );

            BllDalEventType type;
            // The type is parsed from the name text, and type keeps its default value if parsing
            // fails; that value then goes through the check below.
            Enum.TryParse(e.EventType.ToString(), out type);

            // Other event types return without unsubscribing, so the subscription stays active for
            // a later DalDataReceived.
            if (type != BllDalEventType.DalDataReceived)
            {
                Logger.Log("NOT PROCESSED: {0} is not supported, only BllDalEventType.DalDataReceived is processed"
                           , e.EventType);
                return;
            }

            // e.Result is read here, so a DalDataReceived event must carry a Result.
            Logger.Log(
                "DefaultLibraryBll.LibraryEventHandler()"
                   + "\r\n" + "Received data from the DAL:" + "\r\n"
                   + " + DAL message: " + e.Result.FriendlyMessage + "\r\n"
                   + " + Payload:" + "\r\n"
                   + (e.Result.StreamPayload != null ? "Available" : e.Result.PayLoadMessage));

            // The type is changed before re-raising so that listeners can tell the BLL's event
            // apart from the DAL's.
            e.EventType = BllDalEventType.BllDataReceived;
            Logger.Log("DefaultLibraryBll.LibraryEventHandler: Changing event type to BllDataRecieved (unsubscribe LibraryEvent)");

            // Unsubscribe to current LibraryEvent, it has been handled
            EventAggregator.GetEvent<LibraryEvent>().Unsubscribe(e.EventToken);
            // The token is cleared after Unsubscribe so that the args no longer refer to the
            // removed subscription.
            e.EventToken = null;
            e.Result.FriendlyMessage = "BLL successfully processed data";
            OnLibraryEvent(e);
        }



        /// <summary>
        /// This is the synchronous counterpart: it returns the DAL's StreamResult unchanged and
        /// makes no subscription.
        /// </summary>
        public StreamResult GetLibraryDocument(object sender, EventArgs e)
        {
            return LibraryDal.GetLibraryDocument(sender, e);
        }


        /// <summary>
        ///     The Process data signals provider or consumers (bubble) that this BLL has processed data from the DAL
        /// </summary>
        /// <param name="e">LibraryEventArgs</param>
        protected virtual void OnLibraryEvent(LibraryEventArgs e)
        {
            // With no subscribers, nothing is raised.
            LibraryEvent?.Invoke(this, e);
        }

        public void HandleMonitoredFolderEvents(EventArgs e)
        {
        }
        #endregion


        #region Properties

        /// <summary>
        ///     The default Library Data Access Layer*
        /// </summary>
        [Dependency]
        public ILibraryDal LibraryDal { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Raised by OnLibraryEvent once LibraryEventHandler has processed DAL data.
        /// </summary>
        public event EventHandler<LibraryEventArgs> LibraryEvent;

        #endregion
    }
}
