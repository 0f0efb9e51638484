/*
 * Lifecycle handlers for the Word add-in. Startup initializes settings, chooses the app name by
 * checking running processes, installs a timestamped log prefix and registers a shared empty list
 * named "TechEnabledCptXml". The document-open handler copies the Word instances from the event
 * args onto the injected document manager, runs its Process, then registers default
 * content-control and custom XML manager types in the manager's child container. The save, close
 * and shutdown handlers log a diagnostic message and pass the call on to the same manager.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Microsoft.Practices.Unity;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Common.Library.Managers;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Constants;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.Interop.Library;
using PriteZo.WELVANIX.Office.Interop.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.ILM.Implementation.Processes;

namespace PriteZo.WELVANIX.ILM.Implementation
{

    [UseCase("020-010-010-100")]
    public class ThisAddInImplementation
    {
        [Dependency]
        public IUnityContainer Container { get; set; }

        [Dependency]
        public IAppSettings AppSettings { get; set; }

        [Dependency]
        public IDiagnostic Diagnostics { get; set; }

        [Dependency]
        public IWordDocumentManager DocManager { get; set; }

        [Dependency]
        public ILogger Logger { get; set; }

        public string Name => GetType().Name;

        public void Startup(object sender, EventArgs e)
        {
            AppSettings.Initialize();
            // Lma is the default; the loop below replaces it with Ltu if any running process name
            // contains "librarymgmt.templateutil". The comparison ignores case, and several
            // matches set the same value.
            AppSettings.SetSetting(GlobalConfigConstants.ConfigAppName, LibraryConstants.Lma);


            var processes = Process.GetProcesses();
            foreach (var process in processes)
            {
                if (process.ProcessName.ToLower().Contains("librarymgmt.templateutil"))
                {
                    AppSettings.SetSetting(GlobalConfigConstants.ConfigAppName, LibraryConstants.Ltu);
                }
            }

            

            // The lambda runs on each log call, so the time is current. Only the seconds are
            // padded to width 2, with spaces: 9:05:07 gives "LibraryMgmt|9:5: 7| ".
            Func<string> prefix = () => $"LibraryMgmt|{DateTime.Now.Hour}:{DateTime.Now.Minute}:{DateTime.Now.Second,2}| ";
            Logger.LoggerPrefix = prefix;

            // RegisterInstance makes every resolve of this name return the same list object.
            Container.RegisterInstance<System.Collections.Generic.List<String>>("TechEnabledCptXml", new System.Collections.Generic.List<String>());
        }

        public void DocumentOpenEventHandler(object sender, ThisAddInEventArgs e)
        {
            Diagnostics.ShowMessage(this, "{0}.DocumentOpenEventHandler: Entered", Name);

            // All four instances are assigned before DocManager.Process() is called.
            DocManager.ThisAddIn = e.ThisAddIn;
            DocManager.WordDocumentInstance = e.WordDocumentInstance;
            DocManager.VstoDocumentInstance = e.VstoDocumentInstance;
            DocManager.CustomTaskPanesInstance = e.CustomTaskPanesInstance;

            Diagnostics.ShowMessage(this, "{0}.DocumentOpenEventHandler: Invoking the DocManager.Process() method", Name);
            DocManager.Process();

            // These registrations are made after Process returns, so they are not available while
            // Process itself runs.
            var container = DocManager.ChildContainer;
            container.RegisterType<IContentControlConcrete, ProcessorGenericUse>("Default", Lifetime.Singleton)
                     .RegisterType<ICustomXmlManager, CustomXmlManager>(Lifetime.Singleton);
        }

        public void DocumentBeforeSave(Document doc, ThisAddInEventArgs args)
        {
            Diagnostics.ShowMessage(this, new MessageEventArgs("Document before save event"));
            DocManager.BeforeSaveDocument(doc, args);
        }

        public void DocumentBeforeCloseEventHandler(Document doc, ref bool cancel)
        {
            Diagnostics.ShowMessage(this, new MessageEventArgs("Document before close event"));
            // cancel is passed by reference, so the manager can set it to stop Word from closing
            // the document.
            DocManager.BeforeCloseDocument(doc, ref cancel);
        }


        public void ThisAddInShutdown(object sender, EventArgs e)
        {
            Diagnostics.ShowMessage(this, new MessageEventArgs("Document shutdown event"));
            DocManager.Shutdown(sender, e);
        }
    }
}
