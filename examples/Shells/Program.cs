// The shortest start of the two authoring windows (011 CptLibraryAuthoringShell, CptTemplateUtilityShell):
// the container from the config's <unity> section, the shell, and 003's AppClickHandler on its buttons.
// Built twice: examples/LibraryAuthoring (the authoring window) and examples/TemplateUtility (TEMPLATE_UTILITY).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.ILM.Implementation.EventHandlers;
using PriteZo.WELVANIX.ILM.Implementation.Processes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;

namespace PriteZo.WELVANIX.Shells
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(CreateShell(IocContainer.Current.Initialize()));
        }

        /// <summary>The shell built up from the container, its buttons handed to AppClickHandler.</summary>
        public static Form CreateShell(IUnityContainer PobjContainer)
        {
#if TEMPLATE_UTILITY
            var LobjShell = new CptTemplateUtilityShell { IocContainer = PobjContainer };
            // "Do not remove IT" goes to CPT → XML (its processor's static) at each click, before AppClickHandler runs it.
            LobjShell.ButtonClick += (s, e) => ProcessorCreateTechEnabledCpt.IsOverridingInstructionalTextRemoval = LobjShell.chkOverrideInstructionalTextRemoval.Checked;
#else
            var LobjShell = new CptLibraryAuthoringShell();
#endif
            // The shell is the window, the file information of the processors (its file box) and the main control's parent.
            PobjContainer.RegisterInstance<IShell>(LobjShell)
                         .RegisterInstance<IFileInformation>("TechEnabledCpt", LobjShell)
                         .RegisterInstance<IUserControl>(LobjShell.cptMainUserControl)
                         .RegisterInstance("TechEnabledCptXml", new List<string>());
            PobjContainer.BuildUp(LobjShell);
            // The presenter that fills and drives the main control, as the add-in's document creates it.
            var LobjPresenter = PobjContainer.Resolve<IMainUserControlPresenter>();
            PobjContainer.RegisterInstance(LobjPresenter);
            LobjPresenter.Initialize();

            var LobjHandler = PobjContainer.Resolve<AppClickHandler>();
            LobjShell.ButtonClick += LobjHandler.ButtonClick;
            // The processors' messages go to the "Process Output" box; "RESET" clears it.
            LobjHandler.MessageEvent += (s, e) => LobjShell.txtContentArea.Text =
                e.Message == "RESET" ? "" : LobjShell.txtContentArea.Text + e.Message + Environment.NewLine;
#if TEMPLATE_UTILITY
            LobjHandler.ProcessorCompleteEvent += LobjShell.ProcessorCompleteEvent;
            // Library to XML ("LibraryToXml:MasterCpt") reads the master file box through the "MasterCpt" file information.
            var LobjMaster = PobjContainer.Resolve<IFileInformation>("MasterCpt");
            LobjShell.txtMasterCptFileLocation.TextChanged += (s, e) => LobjMaster.FullFilePath = LobjShell.txtMasterCptFileLocation.Text;
#endif
            return LobjShell;
        }
    }
}
