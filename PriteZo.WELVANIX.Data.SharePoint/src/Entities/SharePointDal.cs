/*
 * Configures the dependency-injection container for the SharePoint-backed implementation and
 * starts background loading of library data. InitializeEnvironment registers the SharePoint types
 * and passes the configured client context to the authentication control. When configuration says
 * SharePoint is in use and library data has not been generated, it starts a task that fetches the
 * library content as XML through ICptDataFacade and stores it in the container under
 * "LibraryData". UpdateEnvironment repeats the registrations statically, without initializing
 * application settings, and the remaining interface methods return fixed results without doing any
 * work.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Common.Library.Bll;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;
using PriteZo.WELVANIX.Global.Common.Library.Results;
using PriteZo.WELVANIX.ILM.Implementation.Processes;
using PriteZo.WELVANIX.Office.Interop.Library.Entities;
using PriteZo.WELVANIX.Office.SharePoint.Library.ClaimsAuth;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.SharePointConnector.Library;
using PriteZo.WELVANIX.Data.SharePoint.Dal;

namespace PriteZo.WELVANIX.Data.SharePoint.Entities
{
    public class SharePointDal : ClassBase, ICptDataAccessLayer
    {
        /// <summary>
        /// Names for the four named IFileInformation registrations; each name gets its own
        /// FilenameInfo instance.
        /// </summary>
        private const string MasterCpt = "MasterCpt";
        private const string ContentTeamCpt = "ContentTeamCpt";
        private const string TechEnabledCpt = "TechEnabledCpt";
        private const string TextWriterFilename = "TextWriterFilename";

        public event EventHandler<FacadeEventArgs> DalEvent;

        public Task InitializeEnvironment(object sender, EventArgs e)
        {
            try
            {
                Logger.Log(Constant.Ms_SP_InitializeEnvironment + Constant.Ms_SP_Implementation, Name);
                // Registration has to come before the resolve below, because ISpAuthControl is
                // mapped in RegisterEnvironment.
                RegisterEnvironment(Container);

                Configurations configurations = null;
                var spAuthentication = Container.Resolve<ISpAuthControl>();

                // Without a registered Configurations, the client context is left untouched and
                // configurations stays null, so both null-conditional checks below fail and no
                // task is started.
                if (Container.IsRegistered<Configurations>())
                {
                    configurations = Container.Resolve<Configurations>();
                    spAuthentication.ClientContext = configurations.SPClientContext;
                }

                Task task = null;
                if (configurations?.IsSharePoint == true && configurations.IsLibraryDataGenerated == false)
                {
                    // The task is created and started rather than awaited, so the method returns
                    // while the fetch is still running and the caller gets the running task to
                    // wait on.
                    task = new Task(() =>
                    {
                        var response = Container.Resolve<ICptDataFacade>().GetLibraryContentAsXml(this, null);
                        // A null response leaves any earlier LibraryData registration in place.
                        if (response != null) Container.RegisterInstance("LibraryData", new DataContainer { XmlData = response.XmlData });
                    });
                    task.Start();
                }

                if (task == null &&
                    configurations?.IsSharePoint == true &&
                    configurations.IsLibraryDataGenerated == false &&
                    configurations.IsTaskStarted)
                {
                    task = new Task(() =>
                    {
                        Container.Resolve<ICptDataFacade>().GetLibraryContentAsXml(this, null);
                    });
                    task.Start();
                }

                // Null when no fetch was started, so callers must check before awaiting.
                return task;
            }
            catch (WebException webEx)
            {
                // WebException is caught ahead of the general handler; both publish the detailed
                // error and return null instead of a task, so a failed initialization shows up
                // only through the log event.
                PublishLog4NetException(this, new Log4NetEventArgs
                {
                    MethodName = Constant.Ms_FolderDal_InitializeEnvironment,
                    Message = webEx.GetDetailedError(),
                    Exception = webEx
                });
                return null;
            }
            catch (Exception ex)
            {
                PublishLog4NetException(this, new Log4NetEventArgs
                {
                    MethodName = Constant.Ms_FolderDal_InitializeEnvironment,
                    Message = ex.GetDetailedError(),
                    Exception = ex
                });
                return null;
            }
        }

        /// <summary>
        /// The parameter is the container to configure; the calls can be chained because each
        /// RegisterType returns the same container.
        /// </summary>
        public void RegisterEnvironment(IUnityContainer PobjContainer)
        {
            // Types given a singleton lifetime share one instance per container, while
            // ILibraryBll, IFactoryLibrary and ILoggerAlternate have no lifetime given, so each
            // resolve creates a new instance.
            PobjContainer
                .RegisterType<ISpAuthControl, POC_SP_Authentication.ClaimsAuth.SpAuthControl>(Lifetime.Singleton)
                .RegisterType<ILibraryBll, DefaultLibraryBll>()
                .RegisterType<ILibraryDal, SpLibraryDal>(Lifetime.Singleton)
                .RegisterType<IDiagnostic, DefaultDiagnostic>(Lifetime.Singleton)
                .RegisterType<ILibraryListDal, SpLibraryListFolderDal>(Lifetime.Singleton)
                .RegisterType<IInstructionalTextDal, SpInstructionalTextDal>(Lifetime.Singleton)
                .RegisterType<IFilterInformation, WordFilterInformation>(Lifetime.Singleton)
                .RegisterType<IFactoryLibrary, FactoryProcessor>()
                .RegisterType<ILoggerAlternate, TextWriterLogger>()
                .RegisterType<IFileInformation, FilenameInfo>(ContentTeamCpt, Lifetime.Singleton)
                .RegisterType<IFileInformation, FilenameInfo>(MasterCpt, Lifetime.Singleton)
                .RegisterType<IFileInformation, FilenameInfo>(TechEnabledCpt, Lifetime.Singleton)
                .RegisterType<IFileInformation, FilenameInfo>(TextWriterFilename, Lifetime.Singleton);

            // Runs after all mappings are in place, so the settings object and anything it
            // resolves see the SharePoint types; IAppSettings must be registered on this container
            // or an ancestor, or the resolve fails.
            PobjContainer.Resolve<IAppSettings>().Initialize();
        }

        /// <summary>
        /// Makes the same mappings as RegisterEnvironment but is static and skips the settings
        /// initialization, so it can reapply the SharePoint types to a container; a later
        /// registration for the same type and name replaces the earlier mapping.
        /// </summary>
        public static void UpdateEnvironment(IUnityContainer PobjContainer)
        {
            PobjContainer
                .RegisterType<ISpAuthControl, POC_SP_Authentication.ClaimsAuth.SpAuthControl>(Lifetime.Singleton)
                .RegisterType<ILibraryBll, DefaultLibraryBll>()
                .RegisterType<ILibraryDal, SpLibraryDal>(Lifetime.Singleton)
                .RegisterType<IDiagnostic, DefaultDiagnostic>(Lifetime.Singleton)
                .RegisterType<ILibraryListDal, SpLibraryListFolderDal>(Lifetime.Singleton)
                .RegisterType<IInstructionalTextDal, SpInstructionalTextDal>(Lifetime.Singleton)
                .RegisterType<IFilterInformation, WordFilterInformation>(Lifetime.Singleton)
                .RegisterType<IFactoryLibrary, FactoryProcessor>()
                .RegisterType<ILoggerAlternate, TextWriterLogger>()
                .RegisterType<IFileInformation, FilenameInfo>(ContentTeamCpt, Lifetime.Singleton)
                .RegisterType<IFileInformation, FilenameInfo>(MasterCpt, Lifetime.Singleton)
                .RegisterType<IFileInformation, FilenameInfo>(TechEnabledCpt, Lifetime.Singleton)
                .RegisterType<IFileInformation, FilenameInfo>(TextWriterFilename, Lifetime.Singleton);
        }

        /// <summary>
        /// Reports success with a developer message of "Not Implemented" and returns no tag data.
        /// </summary>
        public FacadeDalResult GetTechEnabledCptTags(object sender, EventArgs e)
        {
            var response = new FacadeDalResult();
            response.DeveloperMessage = Constant.Ms_Not_Implemented;
            response.IsSuccessful = true;
            return response;
        }

        /// <summary>
        /// Reports success without doing any unpacking.
        /// </summary>
        public FacadeDalResult UnpackageUpdates(object sender, EventArgs e)
        {
            var response = new FacadeDalResult();

            response.IsSuccessful = true;
            return response;
        }

        protected virtual void OnFacadeEvent(FacadeEventArgs e)
        {
            // Copying the delegate to a local means a handler removed by another thread between
            // the null check and the call cannot cause a NullReferenceException.
            var handler = DalEvent;
            handler?.Invoke(this, e);
        }

        /// <summary>
        /// Returns a newly constructed result with no properties set here.
        /// </summary>
        public FacadeDalResult GetTemplateHeaders(object sender, EventArgs e)
        {
            return new FacadeDalResult();
        }
    }
}
