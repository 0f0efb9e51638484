/*
 * Refreshes the library list. The data facade first unpacks updates with its defaults. A
 * ContentControlBase is then resolved and given a filter that names every .docx library found in
 * the LibraryLocation folder, and its ProcessContentControlDataRequest is called to load the list.
 */
using Microsoft.Practices.Unity;
using System;
using System.Linq;
using PriteZo.WELVANIX.Common.Library.Processors.Libraries;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;

namespace PriteZo.WELVANIX.ILM.Implementation.Processes
{
    [UseCase("020-010-010-070-020-080")]
    public class ProcessorRefreshLibraryList : LibraryBase
    {
        public ProcessorRefreshLibraryList()
        {
            LoggerMessage = "Processing Refresh Library";
        }

        public override void Process(EventArgs ea = null)
        {
            var dataFacade = Container.Resolve<ICptDataFacade>();
            Logger.Log($"{Name}.Process: Unpackage using facade defaults");
            dataFacade.UnpackageUpdates(this, null);
            Logger.Log("ProcessorRefreshLibraryList.Process: Resolving ContentControlBase so that its ProcessContentControlDataRequest can be invoked (load library list)");
            Common.Library.Processors.ContentControls.ContentControlBase tecc =
                Container.Resolve<Common.Library.Processors.ContentControls.ContentControlBase>();

            // Flags the filter list for reset before the request that loads the library list. With no
            // document the request's filter is the list shown, so it names the folder's libraries.
            var libraries = string.Join(",", dataFacade.GetAllLibraryDataFilenames(AppSettings.GetSetting("LibraryLocation"), "*.docx").OrderBy(f => f));
            tecc.EventArgs =
                new Office.WordAddIn.Library.Events.ContentControlEventArgs{FilterInformation = new Office.WordAddIn.Library.Events.LibraryFilterEventArgs(libraries + "|||") {IsFilterListReset = true}};
            tecc.ProcessContentControlDataRequest();
        }
    }
}
