/*
 * Registers folder-based data access implementations in a Unity container, prepares the local
 * environment at start-up, and reads CPT tags and template headers from an XML text obtained
 * through EmbeddedUtil. InitializeEnvironment first registers the implementations, then installs
 * the embedded libraries and passes their paths to ILibraryBll, and only then asks ICptDataFacade
 * to unpack updates. The two read methods follow one pattern: read the file named by the
 * TechEnabledCptXml setting, parse it, project the child elements, store the list in a
 * FacadeDalResult and raise DalEvent. Failures are caught into the result rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Common.Library.Entities;
using PriteZo.WELVANIX.Office.Interop.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Files;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;
using PriteZo.WELVANIX.Global.Common.Library.Results;
using PriteZo.WELVANIX.Global.Common.Library.Types;
using PriteZo.WELVANIX.ILM.Data.Embedded;
using PriteZo.WELVANIX.ILM.Implementation.Libraries;
using PriteZo.WELVANIX.ILM.Implementation.Processes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Common.Library.Bll;
using PriteZo.WELVANIX.Data.Folder.Dal;

namespace PriteZo.WELVANIX.Data.Folder.Entities
{
    /// <summary>
    /// Data access layer that works through the container and settings it uses, so
    /// RegisterEnvironment must have run before the read methods can resolve their utilities.
    /// </summary>
    public class FolderDal : ClassBase, ICptDataAccessLayer
    {
        /*----------------------------- INode Constants Region Start ------------------------*/

        private const string MasterCpt = "MasterCpt";
        /// <summary>
        /// Like MasterCpt, these strings are registration names: each gives its own FilenameInfo
        /// registration of IFileInformation, so a resolve must pass the same name to get the
        /// matching instance.
        /// </summary>
        private const string ContentTeamCpt = "ContentTeamCpt";
        private const string TechEnabledCpt = "TechEnabledCpt";
        private const string TextWriterFilename = "TextWriterFilename";

        /*-----------------------------  INode Constants Region End  ------------------------*/

        public Task InitializeEnvironment(object sender, EventArgs e)
        {           
            // The try also covers registration, so a failure while registering or resolving ends
            // in the faulted task below rather than an exception thrown to the caller.
            try
            {
                Logger.Log("{0}.InitializeEnvironment: Configuring interfaces for FOLDER implementation",Name);

                //Make sure all of the interfaces are current with the latest libraries
                RegisterEnvironment(Container);

                //(1) First Task - Make sure all of the embedded XML libraries are installed locally.  
                //If the XML's don't exist - the applications will fail!!
                var embeddedFileUtil = Container.Resolve<EmbeddedFileUtil>();

                Logger.Log("{0}.Initialize: ensuring all embedded files exist and have their corresponding XML files using {1}.EnsureAllEmbeddedFilesHaveXml()\r\n", Name, embeddedFileUtil.GetType().Name);
                // The setting is read only after registration, so the container is prepared even
                // when extraction is skipped.
                if (AppSettings.GetSetting("DoNotExtractLibs").ToBool())
                {
                    Logger.Log("{0}.InitializeEnvironment: BYPASSING Embedded XML check - DoNotExtractLibs = true in config file", Name);
                    // With DoNotExtractLibs true, neither the library install nor the update
                    // unpacking runs, and the caller gets an already completed task.
                    return Task.FromResult(0);
                }
                
                // The returned paths are wrapped as event data so the library layer can handle
                // them the same way it handles monitored-folder events.
                var libraryPaths = embeddedFileUtil.EnsureLibraiesAreInstalled();
                var datagram = new DataEventArgs<List<String>>(libraryPaths);

                var libraryBll = Container.Resolve<ILibraryBll>();
                libraryBll.HandleMonitoredFolderEvents(datagram);

                //(2) Second task - make sure that the cpt.xml files are current!
                //This needs to be done AFTER the embedded libs are made sure to be current because the cpt.xml's may have changed since
                //their compiled version!
                var dataFacade = Container.Resolve<ICptDataFacade>();
                // Passes this DAL as sender with empty arguments, so the facade's unpacking gets
                // no extra parameters from here.
                dataFacade.UnpackageUpdates(this, EventArgs.Empty);
                
                // All work above has already run synchronously; this empty task is started only so
                // callers have something to await, and it finishes almost at once.
                var task = new Task(() => { });                 
                task.Start();
                return task;
            }
            catch (Exception exception)
            {
                // The exception is published for logging before the faulted task is built, so it
                // is recorded even if no caller ever awaits the task.
                var exceptionEventArgs = new Log4NetEventArgs{MethodName = "FolderDal.InitializeEnvironment", Message = exception.GetDetailedError(), Exception = exception};
                PublishLog4NetException(this, exceptionEventArgs); 
                //The exception is handed to the caller through the returned task
                var failed = new TaskCompletionSource<object>();
                // Awaiting or waiting on the returned task rethrows this exception to the caller.
                failed.SetException(exception);
                return failed.Task;
            }
        }
        
        /// <summary>
        /// Static counterpart of RegisterEnvironment with the same mappings, usable without an
        /// instance; unlike it, this does not initialize IAppSettings afterwards.
        /// </summary>
        public static void UpdateEnvironment(IUnityContainer PobjContainer)
        {
            // Named registrations given Lifetime.Singleton keep one instance per name; the
            // registrations below without a lifetime argument use the container's default
            // lifetime.
            PobjContainer.RegisterType<IFileInformation, FilenameInfo>(MasterCpt, Lifetime.Singleton);
            PobjContainer.RegisterType<IFileInformation, FilenameInfo>(ContentTeamCpt, Lifetime.Singleton);
            PobjContainer.RegisterType<IFileInformation, FilenameInfo>(TechEnabledCpt, Lifetime.Singleton);
            PobjContainer.RegisterType<IFileInformation, FilenameInfo>(TextWriterFilename, Lifetime.Singleton);
            PobjContainer.RegisterType<ILoggerAlternate, TextWriterLogger>();
            PobjContainer.RegisterType<IFactoryLibrary, FactoryProcessor>();
            PobjContainer.RegisterType<IFilterInformation, WordFilterInformation>(Lifetime.Singleton);
            PobjContainer.RegisterType<IInstructionalTextDal, EmbeddedInstructionalTextDal>(Lifetime.Singleton);
            PobjContainer.RegisterType<IDiagnostic, DefaultDiagnostic>(Lifetime.Singleton);
            PobjContainer.RegisterType<ILibraryListDal, LibraryListFolderDal>();
            PobjContainer.RegisterType<ILibraryDal, EmbeddedLibraryDal>();
            PobjContainer.RegisterType<ILibraryBll, DefaultLibraryBll>();
        }
       
        //Registers with unity all DAL specific implementations so that anyone can use the facade without dependencies on any specific DAL
        public void RegisterEnvironment(IUnityContainer PobjContainer)
        {
            // Registering the same type and name again replaces the earlier mapping in Unity, so
            // calling this after UpdateEnvironment is harmless.
            PobjContainer.RegisterType<IFileInformation, FilenameInfo>(MasterCpt, Lifetime.Singleton);
            PobjContainer.RegisterType<IFileInformation, FilenameInfo>(ContentTeamCpt, Lifetime.Singleton);
            PobjContainer.RegisterType<IFileInformation, FilenameInfo>(TechEnabledCpt, Lifetime.Singleton);
            PobjContainer.RegisterType<IFileInformation, FilenameInfo>(TextWriterFilename, Lifetime.Singleton);
            PobjContainer.RegisterType<ILoggerAlternate, TextWriterLogger>();
            PobjContainer.RegisterType<IFactoryLibrary, FactoryProcessor>();
            PobjContainer.RegisterType<IFilterInformation, WordFilterInformation>(Lifetime.Singleton);
            PobjContainer.RegisterType<IInstructionalTextDal, EmbeddedInstructionalTextDal>(Lifetime.Singleton);
            PobjContainer.RegisterType<IDiagnostic, DefaultDiagnostic>(Lifetime.Singleton);
            PobjContainer.RegisterType<ILibraryListDal, LibraryListFolderDal>();
            PobjContainer.RegisterType<ILibraryDal, EmbeddedLibraryDal>();
            PobjContainer.RegisterType<ILibraryBll, DefaultLibraryBll>();

            //Make sure this is intitialized!
            PobjContainer.Resolve<IAppSettings>().Initialize();
        }

        //Gets the tags from a CPT type XML!
        public FacadeDalResult GetTechEnabledCptTags(object sender, EventArgs e)
        {
            var returnResult = new FacadeDalResult();
            try
            {
                // EmbeddedUtil is resolved on each call, so the file is read again every time the
                // tags are requested.
                var embeddedUtil = Container.Resolve<EmbeddedUtil>();
                const string location = "TechEnabledCptXml";
                var folderEventArgs = new FolderEventArgs {Filename = AppSettings.GetSetting(location)};
                var xmlContent = embeddedUtil.GetTextFile(this, folderEventArgs);

                // Unlike GetTemplateHeaders there is no fallback here: empty content makes Parse
                // throw, which ends in the catch with a failed result.
                var xDocument = XElement.Parse(xmlContent);
                // Only direct children carrying a tag attribute count; duplicates are dropped and
                // the rest sorted, for example tags b, a, b become a, b.
                var tags = xDocument.Elements()
                    .Select(element => new { element, tagElement = element.Attribute("tag") })
                    .Where(x => x.tagElement != null)
                    .Select(x => x.tagElement.Value)
                        .Distinct()
                        .OrderBy(q => q).ToList();

                // Data is set only on success; after an exception it stays at whatever
                // FacadeDalResult starts with.
                returnResult.Data = tags;
            }
            catch (Exception exception)
            {
                // The exception is stored on the result and not rethrown, so callers must inspect
                // the result to see the failure.
                returnResult.Exception = exception;
                returnResult.FriendlyMessage = "Could not get Tech Enabled WELVANIX XML!";

                var exceptionEventArgs = new Log4NetEventArgs();
                exceptionEventArgs.MethodName = "FolderDal.GetTechEnabledCptXml";
                exceptionEventArgs.Message = exception.GetDetailedError();
                exceptionEventArgs.Exception = exception;
                PublishLog4NetException(this, exceptionEventArgs);

            }

            // Raised after the try block, so listeners receive both successful and failed results;
            // an exception thrown by a handler goes to the caller.
            OnDalEvent(new FacadeEventArgs {EventType = FacadeEventType.GetTechEnabledCptTags, DalResult = returnResult});
            return returnResult;
        }

        //Gets the template headers from the CPT XML, ordered by their bullet number!
        public FacadeDalResult GetTemplateHeaders(object sender, EventArgs e)
        {
            var returnResult = new FacadeDalResult();
            try
            {

                var embeddedUtil = Container.Resolve<EmbeddedUtil>();
                const string location = "TechEnabledCptXml";
                var folderEventArgs = new FolderEventArgs {Filename = AppSettings.GetSetting(location)};
                var xmlContent = embeddedUtil.GetTextFile(this, folderEventArgs);
                // An empty or missing file falls back to the backbone XML from EmbeddedFileUtil,
                // so headers can still be built without the configured file.
                if (string.IsNullOrEmpty(xmlContent))
                {
                    var embeddedFileUtil = Container.Resolve<EmbeddedFileUtil>();
                    xmlContent = embeddedFileUtil.GetCoreBackboneXml();
                }

                var xDocument = XElement.Parse(xmlContent);
                // The text before the first dot is left-padded to four digits so string order
                // follows number order: bullet 3.1 gives 0003 and 12.2 gives 0012, so 3 sorts
                // before 12. Bullets with no dot, or a dot at index 0, get an empty key and sort
                // first. Elements lacking a tag or a bullet are filtered out after sorting; the
                // title may be null.
                var headers = xDocument.Elements()
                    .Select(element => new {element, bulletAttrib = element.Attribute("bullet")?.Value})
                    .Select(x => new {x, tagElement = x.element.Attribute("tag")?.Value})
                    .Select(x => new {x, title = x.x.element.Attribute("title")?.Value})
                    .Select(x => new
                    {
                        x,
                        sortOrder = x.x.x.bulletAttrib?.IndexOf('.') > 0
                            ? x.x.x.bulletAttrib.Substring(0, x.x.x.bulletAttrib.IndexOf('.')).PadLeft(4, '0')
                            : @""
                    })
                    .OrderBy(x => x.sortOrder).Where(x => x.x.x.tagElement != null && !String.IsNullOrEmpty(x.x.x.x.bulletAttrib))
                    .Select(x => new WordHeaderInfo
                    {
                        Bullet = x.x.x.x.bulletAttrib,
                        Tag = x.x.x.tagElement,
                        Title = x.x.title,
                    });

                // The query is deferred until ToList, so enumeration happens here inside the try
                // and its errors also reach the catch.
                returnResult.Data = headers.ToList();
            }
            catch (Exception exception)
            {
                returnResult.Exception = exception;
                returnResult.FriendlyMessage = "Could not get  WELVANIX XML!";

                var exceptionEventArgs = new Log4NetEventArgs();
                exceptionEventArgs.MethodName = "FolderDal.GetTemplateHeaders";
                exceptionEventArgs.Message = exception.GetDetailedError();
                exceptionEventArgs.Exception = exception;
                PublishLog4NetException(this, exceptionEventArgs);
            }

            // As with the tags, the event fires whether or not the headers were read.
            OnDalEvent(new FacadeEventArgs {EventType = FacadeEventType.GetTemplateHeaders, DalResult = returnResult});
            return returnResult;
        }

        public FacadeDalResult UnpackageUpdates(object sender, EventArgs e)
        {
            // Starts as successful, so only an exception from the unpacking turns the result into
            // a failure.
            var result = new FacadeDalResult {IsSuccessful = true};

            try
            {
                Logger.Log("{0}.UnpackageUpdates: Unpackaging files if applicable", Name);
                var fileUtil = Container.Resolve<FileUtil>();
                // The caller's sender and arguments are passed straight through to the unpacking.
                fileUtil.UnpackageZipFilesInFolder(sender, e);
            }
            catch (Exception exception)
            {
                // Unlike the read methods, this failure is neither published to the logger nor
                // announced through DalEvent; it is only returned.
                result.IsSuccessful = false;
                result.FriendlyMessage = "Could not unpackage updates!";
                result.Exception = exception;
            }

            return result;
        }

        #region DAL events

        /// <summary>
        /// Raised by the read methods with a FacadeEventType naming the operation and the result it
        /// produced.
        /// </summary>
        public event EventHandler<FacadeEventArgs> DalEvent;
        protected virtual void OnDalEvent(FacadeEventArgs e)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null reference.
            var handler = DalEvent;
            handler?.Invoke(this, e);
        }
        #endregion
    }
}
