/*
 * Gives each test class that derives from it a fresh temporary root, with old, lib and it folder
 * paths, and a Unity container holding the add-in's settings, logging, diagnostics, event and
 * string services. The constructor registers the services, initializes the settings singleton and
 * then points the folder settings at the temporary paths; Dispose deletes the whole root. xUnit
 * builds a new instance for each fact and disposes it afterwards, so no folder or registration
 * carries over between facts.
 */
using System;
using System.IO;
using Microsoft.Practices.Prism.PubSubEvents;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Implementation;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.ILM.Implementation.Implementation;
using PriteZo.WELVANIX.SharePointConnector.Library;
using Unity;

namespace PriteZo.WELVANIX.Tests.P003
{
    /// <summary>Temporary library folders set as the add-in's config names them, and a container with the services and mappings the add-in's config gives.</summary>
    public class IlmFolders : IDisposable
    {
        /// <summary>
        /// A random file name keeps repeated or parallel runs from sharing a folder.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "P003" + Path.GetRandomFileName());
        public string Old => Path.Combine(Root, "old");
        /// <summary>
        /// Ends with a separator so tests can append a file name directly, as in Library +
        /// "Lib.docx".
        /// </summary>
        public string Library => Path.Combine(Root, "lib") + Path.DirectorySeparatorChar;
        public string Instructions => Path.Combine(Root, "it");
        public readonly IUnityContainer Container = new UnityContainer();

        public IlmFolders()
        {
            Directory.CreateDirectory(Root);
            // Settings resolves the settings object again on each use, so it must be a singleton
            // to return the one configured below.
            Container.RegisterType<IAppSettings, DefaultAppSettings>(Lifetime.Singleton)
                .RegisterType<ILogger, DebugLogger>(Lifetime.Singleton)
                .RegisterType<IDiagnostic, DiagnosticNop>(Lifetime.Singleton)
                .RegisterType<IEventAggregator, EventAggregator>(Lifetime.Singleton)
                .RegisterType<IContentControlBll, DefaultContentControlBll>()
                .RegisterType<IConvertString, FilterStringConvert>()
                .RegisterInstance(new Configurations());
            var settings = Container.Resolve<IAppSettings>();
            // Initialize is called before the folder settings are set, so the temporary paths are
            // the last values written.
            settings.Initialize();
            settings.SetSetting("OldDirectory", Old);
            // BuiltInLibrary and LibraryLocation name the same folder, one without and one with
            // the trailing separator.
            settings.SetSetting("BuiltInLibrary", Path.Combine(Root, "lib"));
            settings.SetSetting("LibraryLocation", Library);
            settings.SetSetting("InstructionLocation", Instructions);
        }

        public IAppSettings Settings => Container.Resolve<IAppSettings>();

        public void Dispose() => Directory.Delete(Root, true);
    }
}
