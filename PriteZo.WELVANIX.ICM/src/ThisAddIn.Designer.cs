using System;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Word;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// The VSTO-generated half of ICM's add-in (the first commit holds none): the host's start
    /// sequence, the ribbon and the automation object ILM reaches through COMAddIns.
    /// </summary>
    [StartupObject(0)]
    public sealed partial class ThisAddIn : AddInBase
    {
        internal Microsoft.Office.Interop.Word.Application Application;

        public ThisAddIn(ApplicationFactory factory, IServiceProvider serviceProvider)
            : base(factory, serviceProvider, "AddIn", "ThisAddIn")
        {
            Globals.Factory = factory;
        }

        protected override void Initialize()
        {
            base.Initialize();
            Application = GetHostItem<Microsoft.Office.Interop.Word.Application>(typeof(Microsoft.Office.Interop.Word.Application), "Application");
            Globals.ThisAddIn = this;
            System.Windows.Forms.Application.EnableVisualStyles();
        }

        protected override void FinishInitialization()
        {
            Startup += ThisAddIn_Startup;
            Shutdown += ThisAddIn_Shutdown;
            OnStartup();
        }

        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return new Ribbon.CPTSCMRibbon();
        }

        protected override object RequestComAddInAutomationService()
        {
            return new RemoteAddInConnector();
        }
    }
}
