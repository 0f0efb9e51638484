/*
 * Drives the add-in's custom ribbon tab in Word. It supplies the ribbon XML with the version
 * filled in, and answers Office's getter callbacks for images, labels, tips, enabled, visible and
 * pressed state by checking which task panes are showing in the active window. It also handles the
 * button clicks that toggle the CPT panel and the tech-tip pane, open configuration, pop out
 * instructional text and force a sync. State is shared through the Unity container
 * (Configurations, the registered data access layer, the ribbon wrapper) and through flags on
 * Globals.ThisAddIn. Ribbon_Load must run before any click handler, because it stores the
 * IRibbonUI and creates the background worker. Handlers end by calling InvalidateControl so Office
 * re-reads the getters for the control that changed.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using log4net;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;
using Microsoft.SharePoint.Client;
using PriteZo.WELVANIX.Common.Library;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Common.Library.Utils;
using PriteZo.WELVANIX.Data.Folder.Entities;
using PriteZo.WELVANIX.Data.SharePoint.Entities;
using PriteZo.WELVANIX.Global.Common.Library;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Deployment;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Helpers;
using PriteZo.WELVANIX.ILM.Implementation.Entities;
using PriteZo.WELVANIX.ILM.Properties;
using PriteZo.WELVANIX.Office.Interop.Library;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using PriteZo.WELVANIX.Office.Interop.Library.Interfaces;
using PriteZo.WELVANIX.Office.SharePoint.Library.ClaimsAuth;
using PriteZo.WELVANIX.Office.WordAddIn.Library;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.SharePointConnector.Library;
using RibbonUI = PriteZo.WELVANIX.ILM.Implementation.Entities.RibbonUI;

#endregion

namespace PriteZo.WELVANIX.ILM.Ribbon
{
    /// <summary>
    /// Office calls IRibbonExtensibility and the ribbon callbacks through COM, matching callback
    /// names given in the ribbon XML to these public methods, so the class must be COM visible.
    /// </summary>
    [ComVisible(true)]
    public class CptScmRibbon : IRibbonMenu, IRibbonExtensibility, IDisposable
    {
        /// <summary>
        /// Shared logger named after this class, used by the error paths of the tech-tip,
        /// background worker, configuration and SharePoint connection code.
        /// </summary>
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Assigned in Ribbon_Load when Office passes a non-null ribbon; every handler uses it to
        /// invalidate a control so Office calls the getters again and redraws that button.
        /// </summary>
        private IRibbonUI MobjRibbonUI;

        /// <summary>
        ///     Gets or sets the container.
        /// </summary>
        /// <value>
        ///     The container.
        /// </value>
        [Dependency]
        public IUnityContainer Container { get; set; }

        /// <summary>
        ///     Gets the word document.
        /// </summary>
        /// <value>
        ///     The word document.
        /// </value>
        public List<IWordDocument> WordDocuments { get; set; }

        public string ApplicationVersion { get; set; }

        /// <summary>Menu events of IRibbonMenu that the document implementation subscribes to; this ribbon has no such menu.</summary>
        public event EventHandler RibbonMenuClick;
        public event EventHandler AddMenuItemClick;
        public event EventHandler AddNewSectionClick;
        public event EventHandler WelvanixHelpClick;

        #region BackgroundWorker

        /// <summary>
        /// Created in InitializeBackgroundWorker (called from Ribbon_Load), started by the tech-tip
        /// click to build tech-tip content off the UI thread, and disposed in Dispose.
        /// </summary>
        private BackgroundWorker MobjBackgroundWorker;

        #endregion

        #region Implmentation loading

        /// <summary>
        ///     Shows or hides the CPT library panel for the active document.
        /// </summary>
        /// <param name="ribbonControl">The ribbon control.</param>
        public void btnCptPanel_Clicked(
            IRibbonControl ribbonControl,
            bool PbPressed
            )
        {
            // Filled only after the setup steps, and used to look up whether the active document
            // is already tracked in WordDocuments.
            Document LobjActiveDocument;
            // A null result ends the click at the first check; past that check this value is
            // replaced by the active window's document.
            var LobjDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);

            try
            {
                // Invalidating the control makes Office re-query IsButtonPressed, so the toggle
                // does not stay pressed after a click that did nothing.
                if (LobjDocument == null)
                {
                    MobjRibbonUI.InvalidateControl("btnCptPanel");
                    return;
                }

                // Stale entries are pruned before the list is used, so later lookups and counts
                // only see documents whose task panes can still be reached.
                if (WordDocuments != null
                    && WordDocuments.Count > 0)
                {
                    RemoveDisposedObjects();

                    // The status icon is refreshed only when a Configurations instance has already
                    // been registered by an earlier click or by configuration.
                    if (Container.IsRegistered<Configurations>())
                    {
                        Utility.UpdateStatusIcon(Container.Resolve<Configurations>(), Container);
                    }
                }

                // The data access implementation is re-registered on every click from the current
                // setting; the last registration wins, so changing IsSharePoint changes what later
                // resolves of ICptDataAccessLayer return.
                if (!Settings.Default.IsSharePoint)
                {
                    Container.RegisterType<ICptDataAccessLayer, FolderDal>();
                }
                else
                {
                    Container.RegisterType<ICptDataAccessLayer, SharePointDal>();
                }

                LobjDocument = Globals.ThisAddIn.Application.ActiveWindow.Document;

                // For an unsupported document, a visible CPT main pane in this window is simply
                // hidden and the click ends; otherwise the user is warned and the panel button is
                // disabled.
                if (!Utility.IsValidDocument(LobjDocument))
                {
                    var LobjCustomPane = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(LobjTaskPane =>
                        (LobjTaskPane.Control != null)
                        && (LobjTaskPane.Control is CptMainUserControl)
                        &&
                        (LobjTaskPane.Window == Globals.ThisAddIn.Application.ActiveWindow));

                    if (LobjCustomPane != null)
                    {
                        if (LobjCustomPane.Visible)
                        {
                            LobjCustomPane.Visible = false;

                            return;
                        }
                    }

                    if (MessageBox.Show(@"This feature is only available in a supported document!",
                        @"NOT APPLICABLE", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        // Clearing this flag makes GetButtonEnable disable the CptPanel control
                        // and makes IsButtonPressed report it as not pressed.
                        Globals.ThisAddIn.MbIsCPTPanelEnable = false;

                        MobjRibbonUI.InvalidateControl("btnCptPanel");
                    }

                    return;
                }

                // One-time setup, done while no documents are tracked yet: initialise app
                // settings, register the source flag and, for SharePoint, connect and synchronise
                // before the first pane is created.
                if (WordDocuments == null
                    || WordDocuments.Count == 0)
                {
                    // Read once up front; when a sync has already happened, the processing dialog
                    // is skipped and the offline branch decides what happens.
                    var bAlreadySync = Globals.ThisAddIn.IsAlreadySync;
                    var LstOptimizedData = new List<string>();

                    var ErrorData = new List<string>();

                    var LobjConfigurations = new Configurations();

                    var LobjConfigurationManager = Container.Resolve<IAppSettings>();

                    // Initialize runs only while IsInitialized is false, so repeated clicks do not
                    // initialise the settings twice.
                    if (!LobjConfigurationManager.IsInitialized)
                    {
                        LobjConfigurationManager.Initialize();
                    }

                    var PbIsSourceSharePoint = Settings.Default.IsSharePoint;
                    // The sync button's visibility comes from Configurations.IsSharePoint in
                    // GetBtnVisible, so it is refreshed while that source may be changing.
                    MobjRibbonUI.InvalidateControl("btnForceToSynch");
                    // Registered under its runtime type, System.Boolean, as a container-controlled
                    // singleton, so any later resolve of bool from this container returns this
                    // setting.
                    Container.RegisterInstance(PbIsSourceSharePoint.GetType(), PbIsSourceSharePoint,
                        new ContainerControlledLifetimeManager());

                    // Set only by RegisterConfigurationInContainer from the user's cached-files
                    // choice; it stays false when an existing context for the default URL is
                    // reused.
                    var mbIsCloudDocument = false;

                    if (PbIsSourceSharePoint)
                    {
                        // With no Configurations registered, a new one is connected and
                        // registered; otherwise the existing one is reset so that library data is
                        // generated again.
                        if (!Container.IsRegistered<Configurations>())
                        {
                            LobjConfigurations = RegisterConfigurationInContainer(LobjConfigurations,
                                out mbIsCloudDocument);
                        }
                        else
                        {
                            LobjConfigurations = Container.Resolve<Configurations>();
                            LobjConfigurations.IsSharePoint = PbIsSourceSharePoint;
                            LobjConfigurations.IsLibraryDataGenerated = false;
                            LobjConfigurations.IsTaskStarted = false;

                            // A reconnect happens when there is no client context or when its Url
                            // differs from LMA_DEFAULT_URL, compared ignoring case; a context for
                            // the same URL typed in another case is kept.
                            if (LobjConfigurations.SPClientContext == null
                                || !LobjConfigurations.SPClientContext.Url.Equals(
                                Settings.Default.LMA_DEFAULT_URL, StringComparison.OrdinalIgnoreCase))
                            {
                                LobjConfigurations = RegisterConfigurationInContainer(LobjConfigurations,
                                    out mbIsCloudDocument);
                            }
                        }

                        // Connected and not yet synced: the add-in goes online and the processing
                        // dialog runs; Cancel aborts the whole click, so no pane is shown.
                        if (LobjConfigurations.SPClientContext != null && !bAlreadySync)
                        {
                            Globals.ThisAddIn.MbIsWorkingOffLine = false;
                            var LobjCptFrmProcessing = new frmProcessing(LobjConfigurations, Container);

                            if (LobjCptFrmProcessing.ShowDialog() == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        else
                        {
                            // With no context, continuing depends on the user having chosen cached
                            // files in the credentials dialog; otherwise the click ends here.
                            if (!mbIsCloudDocument)
                            {
                                return;
                            }

                            // Offline mode registers an empty list under both "UpdatedFiles" and
                            // "ErrorFiles" so later code resolving those names finds a list.
                            Globals.ThisAddIn.MbIsWorkingOffLine = true;
                            LstOptimizedData = new List<string>();
                            Container.RegisterInstance(@"UpdatedFiles", LstOptimizedData);
                            Container.RegisterInstance(@"ErrorFiles", LstOptimizedData);
                        }

                        // Wraps the running Word Application and registers it under its own type
                        // for components resolved later from the container.
                        var LobjActiveWordDoc = new ActiveWordInstance();
                        LobjActiveWordDoc.MobjActiveDocumentApplication = Globals.ThisAddIn.Application;
                        Container.RegisterInstance(LobjActiveWordDoc.GetType(), LobjActiveWordDoc);
                    }
                }

                LobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;

                // The ?. makes a null WordDocuments count as "not tracked", so the active document
                // is initialised; matching compares GetDocumentName with the document's FullName.
                if (WordDocuments?.FirstOrDefault(d => d.GetDocumentName() == LobjActiveDocument.FullName) == null)
                {
                    Globals.ThisAddIn.InitializeDocument(Globals.ThisAddIn.Application.ActiveDocument);

                    // After initialisation, the WPF main pane for this document's window, if
                    // present, receives the current online or offline status.
                    var LobjNewCustomPane = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(LobjTaskPane =>
                        (LobjTaskPane.Control != null)
                        && (LobjTaskPane.Control is WfWpfMainUserControl)
                        && (LobjTaskPane.Window == LobjDocument.ActiveWindow)
                    );

                    if (LobjNewCustomPane != null)
                    {
                        if (!(LobjNewCustomPane.Control is WfWpfMainUserControl LobjWfWpfMainUserControl))
                        {
                            return;
                        }

                        Utility.UpdateSPStatus(Container, Globals.ThisAddIn.MbIsWorkingOffLine,
                            LobjWfWpfMainUserControl);
                    }
                }

                // ProcessActiveDoc runs the callback for the tracked entry of LobjDocument;
                // flipping TaskPane.Visible makes the same button both show and hide the panel.
                var args = new WordDocumentEventArgs();
                WordDocuments.ProcessActiveDoc(LobjDocument, doc =>
                    {
                        doc.Logger.Log("Current Document Id: [{0}]  # Documents {1}",
                            LobjDocument.GetCreateDocumentId(args), WordDocuments.Count);
                        doc.TaskPane.Visible = !doc.TaskPane.Visible;
                    },
                    args);

                // Re-enables the panel button, which an earlier unsupported-document click may
                // have disabled, then refreshes it so its pressed state matches the pane.
                Globals.ThisAddIn.MbIsCPTPanelEnable = true;

                MobjRibbonUI.InvalidateControl("btnCptPanel");
            }
            catch (Exception Ex)
            {
                // An exception whose message contains "deleted" is shown as a prompt to open a
                // CPT; any other message is shown unchanged.
                MessageBox.Show(Ex.Message.Contains("deleted") ? @"You must first open a CPT!" : Ex.Message,
                    @"INVALID OPERATION", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// getPressed callback for the toggle buttons: Tag "CptPanel" reports the main pane, and
        /// any other tag reports the tech-tip pane, each forced to false while its enable flag is
        /// off.
        /// </summary>
        public bool IsButtonPressed(
            IRibbonControl ribbonControl
        )
        {
            bool LbIsShowCPTlib = false;

            if (ribbonControl.Tag.Equals(@"CptPanel"))
            {
                if (!Globals.ThisAddIn.MbIsCPTPanelEnable)
                {
                    LbIsShowCPTlib = false;
                }
                else
                {
                    // With the panel enabled, the pressed state equals the visibility of the main
                    // pane in the active window.
                    LbIsShowCPTlib = IsTaskPaneVisible();
                }
            }
            else
            {
                // For example, Tag "TechTip" with MbIsTechTipEnabled false returns false even if a
                // tech-tip pane is showing.
                if (!Globals.ThisAddIn.MbIsTechTipEnabled)
                {
                    LbIsShowCPTlib = false;
                }
                else
                {
                    LbIsShowCPTlib = IsTechTipTaskPaneVisible();
                }
            }

            return LbIsShowCPTlib;
        }

        /// <summary>
        /// Toggles the tech-tip pane of the active window: a hidden pane gets its stored dock
        /// position and the content load is started; any other state hides it.
        /// </summary>
        public void btnTechTip_Clicked(
            IRibbonControl ribbonContropl, bool PbIsPressed
        )
        {
            // A null result stops the click and refreshes the button, as in the CPT panel handler.
            var LobjActiveDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);

            try
            {
                if (LobjActiveDocument == null)
                {
                    MobjRibbonUI.InvalidateControl("btnTechTip");
                    return;
                }

                // Panes are matched by control type and by window, so each Word window has its own
                // tech-tip pane.
                var LobjTechTipTaskPane = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(LobjTaskPane =>
                    (LobjTaskPane.Control != null)
                    && (LobjTaskPane.Control is ucTechTipControl)
                    && (LobjTaskPane.Window == Globals.ThisAddIn.Application.ActiveWindow));

                // An unsupported document is handled as in the CPT panel handler: a visible CPT
                // main pane is hidden, otherwise a warning is shown.
                if (!Utility.IsValidDocument(Globals.ThisAddIn.Application.ActiveWindow.Document))
                {
                    var LobjCustomPane = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(LobjTaskPane =>
                        (LobjTaskPane.Control != null)
                        && (LobjTaskPane.Control is CptMainUserControl)
                        &&
                        (LobjTaskPane.Window == Globals.ThisAddIn.Application.ActiveWindow));

                    if (LobjCustomPane != null)
                    {
                        if (LobjCustomPane.Visible)
                        {
                            LobjCustomPane.Visible = false;

                            return;
                        }
                    }

                    if (MessageBox.Show(@"This feature is only available in a supported document!",
                        @"NOT APPLICABLE", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        Globals.ThisAddIn.MbIsCPTPanelEnable = false;

                        MobjRibbonUI.InvalidateControl("btnTechTip");
                    }

                    return;
                }

                // Only a found, hidden pane is opened here; this method does not set the pane's
                // Visible to true.
                if (LobjTechTipTaskPane != null && LobjTechTipTaskPane.Visible == false)
                {
                    // Subscribing to VisibleChanged keeps the ribbon button in step when the pane
                    // is closed by its own close button rather than from the ribbon.
                    LobjTechTipTaskPane.VisibleChanged += TechTipTaskPane_VisibleChanged;
                    var LobjConfigurations = Container.Resolve<Configurations>();
                    // Without a stored "TechTipDockPosition", the pane keeps its current dock
                    // position.
                    if (Container.IsRegistered<int>(@"TechTipDockPosition"))
                    {
                        var LenDockPosition = Container.Resolve<int>(@"TechTipDockPosition");
                        // The stored int is matched against the four dock enum values; for
                        // example, a value equal to (int)msoCTPDockPositionLeft docks left, and
                        // any unmatched number makes the pane floating.
                        LobjTechTipTaskPane.DockPosition =
                            LenDockPosition == (int) MsoCTPDockPosition.msoCTPDockPositionTop
                                ? MsoCTPDockPosition.msoCTPDockPositionTop
                                : LenDockPosition == (int) MsoCTPDockPosition.msoCTPDockPositionBottom
                                    ? MsoCTPDockPosition.msoCTPDockPositionBottom
                                    : LenDockPosition == (int) MsoCTPDockPosition.msoCTPDockPositionLeft
                                        ? MsoCTPDockPosition.msoCTPDockPositionLeft
                                        : LenDockPosition == (int) MsoCTPDockPosition.msoCTPDockPositionRight
                                            ? MsoCTPDockPosition.msoCTPDockPositionRight
                                            : MsoCTPDockPosition.msoCTPDockPositionFloating;
                    }

                    // RunWorkerAsync throws InvalidOperationException while a previous run is
                    // still busy; that exception is caught and logged below.
                    MobjBackgroundWorker.RunWorkerAsync();
                }
                else
                {
                    LobjTechTipTaskPane.Visible = false;
                }

                MobjRibbonUI.InvalidateControl("btnTechTip");
            }
            catch (Exception ex)
            {
                // Failures in this handler are logged only; the user sees no message.
                Logger.Log(MobjLog, @"Configurations", @"btnTechTip_Clicked", ex.ToString(), LogLevel.Error);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread; the value built by ConvertToTechTipFile is handed to the
        /// completion handler through e.Result.
        /// </summary>
        private void MobjBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var LstTechTip = Utility.ConvertToTechTipFile(Container);
            e.Result = LstTechTip;
        }

        /// <summary>
        /// Raised through the synchronization context captured when the worker started, so the
        /// loader runs back on the starting thread.
        /// </summary>
        private void MobjBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives here as e.Error; it is logged and nothing is
            // loaded.
            if (e.Error != null)
            {
                Logger.Log(MobjLog, @"Configurations", @"MobjBackgroundWorker_RunWorkerCompleted", e.Error.ToString(), LogLevel.Error);
                return;
            }

            // The as-cast yields null for a non-string result, and a null or empty result skips
            // loading.
            var LstTechTip = e.Result as string;
            if (!string.IsNullOrEmpty(LstTechTip))
            {
                Utility.LoadTechTipFile(LstTechTip);
            }
        }

        /// <summary>
        /// Keeps the tech-tip button's pressed state, icon and tips in step with the pane's real
        /// visibility.
        /// </summary>
        private void TechTipTaskPane_VisibleChanged(object sender, EventArgs e)
        {
            MobjRibbonUI.InvalidateControl("btnTechTip");
        }

        public void btnInstTextEditor_Clicked(IRibbonControl ribbonControl)
        {
            MessageBox.Show(@"Instructional Text Editor Toggle Editor Button Visibility");
        }

        /// <summary>
        ///     Individuals the instruction text control click.
        /// </summary>
        /// <param name="ribbonControl">The ribbon control.</param>
        public void btnPopout_Clicked(IRibbonControl ribbonControl)
        {
            // Shares the guard pattern of the other handlers: a null result or an unsupported
            // document stops the click before anything is published.
            var LobjActiveDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);

            try
            {
                if (LobjActiveDocument == null)
                {
                    return;
                }

                var document = Globals.ThisAddIn.Application.ActiveWindow.Document;

                if (!Utility.IsValidDocument(document))
                {
                    MessageBox.Show(@"This feature is only available in a supported document!",
                        @"NOT APPLICABLE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                var args = new WordDocumentEventArgs();
                // The pop-out itself is not done here; this class logs and publishes a
                // TabButtonEvent (Tab "CPT", Button "btnPopOut") on the active document's event
                // aggregator for its subscribers.
                WordDocuments.ProcessActiveDoc(document, doc =>
                    {
                        doc.Logger.Log("Current Document Id: [{0}]  # Documents {1}",
                            document.GetCreateDocumentId(args), WordDocuments.Count);

                        doc.EventAggregator.GetEvent<TabButtonEvent>().LogAndPublish(doc.Logger, this,
                            @"btnPopout_Clicked",
                            new TabButtonEventArgs {Tab = @"CPT", Button = @"btnPopOut"});
                    },
                    args);


                // Refreshes the pop-out button so its icon and tips are re-read from IsPopOut.
                MobjRibbonUI.InvalidateControl(@"btnInstText");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.Contains("deleted") ? @"You must first open a CPT!" : Ex.Message,
                    @"INVALID OPERATION", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns false for every control bound to this callback, so those controls are always
        /// hidden.
        /// </summary>
        public bool GetVisible(IRibbonControl ribbonControl)
        {
            return false;
        }

        /// <summary>
        /// Office calls this to get the ribbon XML, so Container must already be injected; the XML
        /// is read from the embedded resource with this manifest name.
        /// </summary>
        public string GetCustomUI(string ribbonId)
        {
            var LobjEmbeddedResource = Container.Resolve<EmbeddedResourceHelper>();
            var fromResourceText = LobjEmbeddedResource.GetResourceText(@"PriteZo.WELVANIX.ILM.Ribbon.CptScmRibbon.xml");

            var ItemToReplace = @"[VERSION]";

            // string.Replace swaps every "[VERSION]" in the XML for the ClickOnce version number.
            fromResourceText = fromResourceText.Replace(ItemToReplace, ClickOnce.GetVersionNumber());

            return fromResourceText;
        }

        /// <summary>
        /// True only when an instructional text pane, WPF or WinForms, belongs to the active window
        /// and is visible.
        /// </summary>
        public bool IsPopOut()
        {
            var Lbzerozero = false;

            var LobjCustomPane = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(LobjTaskPane =>
                (LobjTaskPane.Control != null)
                && (LobjTaskPane.Control is WfWpfInstructionalTextControl || LobjTaskPane.Control is InstructionalTextControl)
                && (LobjTaskPane.Window == Globals.ThisAddIn.Application.ActiveWindow));
            if (LobjCustomPane != null)
            {
                Lbzerozero = LobjCustomPane.Visible;
            }

            return Lbzerozero;
        }

        /// <summary>
        /// Reports whether the CPT main pane, WPF or WinForms, of the active window is visible, and
        /// also pushes the online or offline status to a WPF pane as a side effect.
        /// </summary>
        public bool IsTaskPaneVisible()
        {
            var LbIsVisible = false;

            try
            {
                var LobjTestDocument = Globals.ThisAddIn.Application.ActiveWindow.Document;

                var LobjConfigurations = new Configurations();
                // Resolving Configurations inside the try means any failure here, like having no
                // active window, makes the method return false.
                LobjConfigurations = Container.Resolve<Configurations>();

                var LobjCustomPane = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(LobjTaskPane =>
                    (LobjTaskPane.Control != null)
                    && (LobjTaskPane.Control is WfWpfMainUserControl || LobjTaskPane.Control is CptMainUserControl)
                    && (LobjTaskPane.Window == Globals.ThisAddIn.Application.ActiveWindow));
                if (LobjCustomPane != null)
                {
                    LbIsVisible = LobjCustomPane.Visible;
                    if (LobjCustomPane.Control is WfWpfMainUserControl LobjWfWpfMainUserControl)
                    {
                        Utility.UpdateSPStatus(Container, Globals.ThisAddIn.MbIsWorkingOffLine, LobjWfWpfMainUserControl);
                    }
                }
            }
            catch (Exception)
            {
                LbIsVisible = false;
            }

            return LbIsVisible;
        }

        /// <summary>
        /// Unlike IsTaskPaneVisible there is no try here, so an exception reaches the caller; the
        /// icon and tip getters catch it and fall back to their defaults.
        /// </summary>
        public bool IsTechTipTaskPaneVisible()
        {
            var LbIsVisible = false;
            var LobjTechTipTaskPane = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(LobjTaskPane =>
                (LobjTaskPane.Control != null)
                && (LobjTaskPane.Control is ucTechTipControl)
                && (LobjTaskPane.Window == Globals.ThisAddIn.Application.ActiveWindow));

            if (LobjTechTipTaskPane != null)
            {
                LbIsVisible = LobjTechTipTaskPane.Visible;
            }

            return LbIsVisible;
        }

        /// <summary>
        /// Visibility callback: only the "ForceToSynch" control varies, shown when Configurations
        /// says the source is SharePoint; every other tag, and any exception, leaves it visible.
        /// </summary>
        public bool GetBtnVisible(IRibbonControl control)
        {
            var LbIsVisible = true;

            try
            {
                if (control.Tag != @"ForceToSynch")
                {
                    return LbIsVisible;
                }

                // When no Configurations is registered, a freshly constructed instance supplies
                // the IsSharePoint value.
                var LobjConfigurations = new Configurations();

                if (Container.IsRegistered<Configurations>())
                {
                    LobjConfigurations = Container.Resolve<Configurations>();
                }

                LbIsVisible = LobjConfigurations.IsSharePoint;
            }
            catch
            {
                // ignored
            }

            return LbIsVisible;
        }

        /// <summary>
        ///     Gets the icon image.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <returns></returns>
        public Bitmap GetIconImage(IRibbonControl control)
        {
            // Stays null when the tag matches no case or a state check throws.
            Bitmap LobjBitmap = null;

            try
            {
                switch (control.Tag)
                {
                    case @"InstTextEditor":
                        LobjBitmap = Resources.PencilAngled_32xMD;
                        break;
                    case @"CptPanel":
                        LobjBitmap = Resources.library_32xLG;
                        break;
                    case @"InstText":
                        // The icon shows the action a click will take: pop-in while the text is
                        // popped out, pop-out otherwise.
                        LobjBitmap = IsPopOut() ? Resources.PopIn_8169_32x : Resources.PopOut_8169_32x;
                        break;
                    case @"Configuration":
                        LobjBitmap = Resources.Configuration;
                        break;
                    case @"ForceToSynch":
                        LobjBitmap = Resources.Force_Synchronize_16x;
                        break;
                    case @"TechTip":
                        // Uses the normal tech-tip icon while the pane is showing and the inverse
                        // icon while it is hidden.
                        LobjBitmap = IsTechTipTaskPaneVisible()
                            ? Resources.TechTips_32x32
                            : Resources.TechTips_32x32_inverse;
                        break;
                }
            }
            catch
            {
            }

            return LobjBitmap;
        }

        /// <summary>
        ///     Gets the rib button super tip text.
        /// </summary>
        /// <param name="Control">The control.</param>
        /// <returns></returns>
        public string GetRibbonButtonSuperTipText(
            IRibbonControl Control
            )
        {
            // Tags with no case, and any exception, give an empty super tip.
            var loadMessage = string.Empty;

            try
            {
                switch (Control.Tag)
                {
                    case @"InstText":
                        // Toggle buttons get a description of their next action, chosen by the
                        // current pane state.
                        loadMessage = IsPopOut()
                            ? Resources.RibbonButton_Popin_Description
                            : Resources.RibbonButton_Popout_Description;
                        break;
                    case @"CptPanel":
                        loadMessage = IsTaskPaneVisible()
                            ? Resources.RibbonButton_Panel_hide_Description
                            : Resources.RibbonButton_Panel_view_Description;
                        break;
                    case @"InstTextEditor":
                        loadMessage = Resources.RibbonButton_Admin_InstTextEditor_Description;
                        break;
                    case @"ForceToSynch":
                        loadMessage = Resources.RibbonButton_UpdateLibraries_Instructions_Description;
                        break;
                    case @"Configuration":
                        loadMessage = Resources.RibbonButton_LibraryConfiguration_Description;
                        break;
                    case @"TechTip":
                        loadMessage = IsTechTipTaskPaneVisible()
                            ? Resources.RibbonButton_Tech_Tip_Hide
                            : Resources.RibbonButton_Tech_Tip_View;
                        break;
                }
            }
            catch
            {
                // ignored
            }

            return loadMessage;
        }

        /// <summary>
        ///     Gets the rib button screen tip text.
        /// </summary>
        /// <param name="Control">The control.</param>
        /// <returns></returns>
        public string GetRibbonButtonScreenTipText(
            IRibbonControl Control
            )
        {
            // Mirrors the super tip getter, using the shorter screen tip resources.
            var loadMessage = string.Empty;

            try
            {
                switch (Control.Tag)
                {
                    case @"InstText":
                        loadMessage = IsPopOut()
                            ? Resources.RibbonButton_PopIn_Screentip
                            : Resources.RibbonButton_Popout_Screentip;
                        break;
                    case @"CptPanel":
                        loadMessage = IsTaskPaneVisible()
                            ? Resources.RibbonButton_Panel_Hide_Screentip
                            : Resources.RibbonButton_Panel_view_Screentip;
                        break;
                    case @"InstTextEditor":
                        loadMessage = Resources.RibbonButton_Admin_InstTextEditor_Screentip;
                        break;
                    case @"ForceToSynch":
                        loadMessage = Resources.RibbonButton_UpdateLibraries_Instructions_Screentip;
                        break;
                    case @"Configuration":
                        loadMessage = Resources.RibbonButton_LibraryConfiguration_Screentip;
                        break;
                    case @"TechTip":
                        loadMessage = IsTechTipTaskPaneVisible()
                            ? Resources.CloseTechTip
                            : Resources.OpenTechTip;
                        break;
                }
            }
            catch
            {
                // ignored
            }

            return loadMessage;
        }

        /// <summary>
        ///     Gets the rib button lable text.
        /// </summary>
        /// <param name="Control">The control.</param>
        /// <returns></returns>
        public string GetRibbonButtonLableText(
            IRibbonControl Control
            )
        {
            // Labels for InstText and CptPanel reuse the screen tip resources; "Configuration" and
            // any unknown tag get an empty label.
            var loadMessage = string.Empty;

            try
            {
                switch (Control.Tag)
                {
                    case @"InstText":
                        loadMessage = IsPopOut()
                            ? Resources.RibbonButton_PopIn_Screentip
                            : Resources.RibbonButton_Popout_Screentip;
                        break;
                    case @"CptPanel":
                        loadMessage = IsTaskPaneVisible()
                            ? Resources.RibbonButton_Panel_Hide_Screentip
                            : Resources.RibbonButton_Panel_view_Screentip;
                        break;
                    case @"InstTextEditor":
                        loadMessage = Resources.RibbonButton_Admin_InstTextEditor_Screentip;
                        break;
                    case @"ForceToSynch":
                        loadMessage = Resources.SyncContent;
                        break;
                    case @"TechTip":
                        loadMessage = Resources.TechTip;
                        break;
                }
            }
            catch
            {
                // ignored
            }

            return loadMessage;
        }

        #endregion

        /// <summary>
        ///     Gets the button enable.
        /// </summary>
        /// <param name="PobjRibbonControl">The ribbon control.</param>
        /// <returns></returns>
        public bool GetButtonEnable(
            IRibbonControl PobjRibbonControl
        )
        {
            // Enabled state: only "CptPanel" depends on MbIsCPTPanelEnable; every other control is
            // always enabled.
            var LbIsEnable = true;

            try
            {
                switch (PobjRibbonControl.Tag)
                {
                    case @"CptPanel":
                        if (Globals.ThisAddIn.MbIsCPTPanelEnable)
                        {
                            LbIsEnable = true;
                        }
                        else
                        {
                            LbIsEnable = false;
                        }

                        break;
                    default:
                        break;
                }
            }
            catch
            {
                // ignored
            }

            return LbIsEnable;
        }

        /// <summary>
        /// Ribbon onLoad callback: stores the ribbon for later invalidation here and on ThisAddIn,
        /// and registers a RibbonUI wrapper once so other components can resolve it.
        /// </summary>
        public void Ribbon_Load(
            IRibbonUI ribbonUi
        )
        {
            if (ribbonUi != null)
            {
                this.MobjRibbonUI = ribbonUi;

                Globals.ThisAddIn.LobjRibbonUI = ribbonUi;

                // The wrapper is registered only if none exists yet, so a later load does not
                // replace the one already registered.
                if (!Container.IsRegistered<RibbonUI>())
                {
                    var LobjRibbonUI = new RibbonUI
                    {
                        Ribbon = ribbonUi
                    };

                    Container.RegisterInstance(LobjRibbonUI);
                }
            }

            // Runs even when ribbonUi is null, so the worker exists whenever this callback has
            // been called.
            InitializeBackgroundWorker();
        }

        /// <summary>
        /// Only DoWork and RunWorkerCompleted are wired; progress reporting and cancellation are
        /// enabled but have no handlers here.
        /// </summary>
        private void InitializeBackgroundWorker()
        {
            MobjBackgroundWorker = new BackgroundWorker();
            MobjBackgroundWorker.DoWork += MobjBackgroundWorker_DoWork;
            MobjBackgroundWorker.RunWorkerCompleted += MobjBackgroundWorker_RunWorkerCompleted;
            MobjBackgroundWorker.WorkerReportsProgress = true;
            MobjBackgroundWorker.WorkerSupportsCancellation = true;
        }

        /// <summary>
        ///     Called when [configuration click].
        /// </summary>
        /// <param name="ribbonControl">The ribbon control.</param>
        public void btnConfiguration_Clicked(
            IRibbonControl ribbonControl
        )
        {
            // Opens the configuration dialog for a supported document, then applies the chosen
            // source to the data access environment of the tracked documents.
            var LobjActiveDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);

            try
            {
                if (LobjActiveDocument == null)
                {
                    return;
                }

                var LobjDocument = Globals.ThisAddIn.Application.ActiveWindow.Document;

                if ((LobjDocument != null) && (Utility.IsValidDocument(LobjDocument)))
                {
                    // Worked out before the dialog opens and passed to frmConfiguration, so the
                    // dialog knows whether any documents are already tracked.
                    var isWordDocumentsListEmpty = WordDocuments == null || WordDocuments.Count == 0;

                    // Makes sure a Configurations instance exists before the dialog opens and
                    // before it is resolved right after.
                    if (!Container.IsRegistered<Configurations>())
                    {
                        var LobjConfigurations = new Configurations();
                        var PbIsSourceSharePoint = Settings.Default.IsSharePoint;
                        LobjConfigurations.IsSharePoint = PbIsSourceSharePoint;
                        Container.RegisterInstance(LobjConfigurations);
                    }

                    var LobjCptfrmConfiguration = new frmConfiguration(Container, isWordDocumentsListEmpty);

                    var objConfiguration = Container.Resolve<Configurations>();

                    // Settings are re-applied only when the dialog returns OK and documents are
                    // already tracked; otherwise the else branch runs.
                    if (LobjCptfrmConfiguration.ShowDialog() == DialogResult.OK
                        && WordDocuments != null
                        && WordDocuments.Count > 0)
                    {
                        // update the optimized Content 
                        if (objConfiguration != null)
                        {
                            objConfiguration.IsSharePoint = Settings.Default.IsSharePoint;

                            IWordDocumentManager LobjCptDocumentManager;

                            LobjCptDocumentManager = Container.Resolve<IWordDocumentManager>();

                            if (objConfiguration.IsSharePoint)
                            {
                                // Both the root container and the document manager's child
                                // container are updated, since each holds its own registrations.
                                SharePointDal.UpdateEnvironment(Container);
                                SharePointDal.UpdateEnvironment(LobjCptDocumentManager.ChildContainer);
                                // The SharePoint path runs the processing dialog again, then marks
                                // the add-in online and resets the task panes to that state.
                                var LobjCptFrmProcessing = new frmProcessing(objConfiguration, Container);
                                LobjCptFrmProcessing.ShowDialog();

                                Globals.ThisAddIn.MbIsWorkingOffLine = false;

                                Utility.ResetTaskpane(Container,
                                    Globals.ThisAddIn.MbIsWorkingOffLine);
                            }
                            else
                            {
                                FolderDal.UpdateEnvironment(Container);
                                FolderDal.UpdateEnvironment(LobjCptDocumentManager.ChildContainer);
                            }
                        }

                        // The source may have changed, so the sync button's visibility is re-read.
                        MobjRibbonUI.InvalidateControl("btnForceToSynch");
                    }
                    else
                    {
                        // After a cancel, or with no tracked documents, a configuration that
                        // disagrees with the saved setting is reset to non-SharePoint with no
                        // client context.
                        if (Settings.Default.IsSharePoint != objConfiguration.IsSharePoint)
                        {
                            objConfiguration.IsSharePoint = false;
                            objConfiguration.SPClientContext = null;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(@"This feature is only available in a supported document!",
                        @"NOT APPLICABLE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, @"Configurations", @"btnConfiguration_Clicked", ex.ToString(), LogLevel.Error);
            }
        }

        /// <summary>
        ///     Fors the syn content.
        /// </summary>
        /// <param name="ribboncontrol">The ribboncontrol.</param>
        public void btnForceToSynch_Clicked(
            IRibbonControl ribboncontrol
        )
        {
            // Synchronisation is delegated entirely to Utility.ForceToSync using the shared
            // container.
            var isSyncCompleted = false;
            Utility.ForceToSync(Container, out isSyncCompleted);
        }


        /// <summary>
        ///     Connects the share point.
        /// </summary>
        /// <param name="objConfigurations">The object configurations.</param>
        /// <param name="useCachedFiles">if set to <c>true</c> [use cached files].</param>
        /// <returns></returns>
        private ClientContext ConnectSharePoint(
            Configurations objConfigurations,
            out bool useCachedFiles
        )
        {
            useCachedFiles = false;

            ClientContext LobjContext = null;

            // Registers the data access layer matching the configuration; on the
            // RegisterConfigurationInContainer path IsSharePoint is already true, so SharePointDal
            // is registered.
            if (!objConfigurations.IsSharePoint)
            {
                Container.RegisterType<ICptDataAccessLayer, FolderDal>();
            }
            else
            {
                Container.RegisterType<ICptDataAccessLayer, SharePointDal>();
            }

            // The source setting is compared case-sensitively to "SharePoint" and "SharePoint
            // Online"; any other value returns null with useCachedFiles false.
            if (Settings.Default.LMA_DEFAULT_SOURCE.Equals(@"SharePoint"))
            {
                var LobjConnect = new frmCredentials(Container);

                if (LobjConnect.ShowDialog() == DialogResult.OK)
                {
                    LobjContext = LobjConnect.MobjContext;
                }
                else
                {
                    useCachedFiles = LobjConnect.MbIsUseCachedFiles;
                }
            }
            else if (Settings.Default.LMA_DEFAULT_SOURCE.Equals(@"SharePoint Online"))
            {
                try
                {
                    // The authentication control is registered on first use through the data
                    // access layer registered just above.
                    if (!Container.IsRegistered<ISpAuthControl>())
                    {
                        Container.Resolve<ICptDataAccessLayer>().RegisterEnvironment(Container);
                    }

                    var objAuthControl = Container.Resolve<ISpAuthControl>();
                    var LobjClaimEventArgs = new ClaimEventArgs
                    {
                        TargetSiteUrl = Settings.Default.LMA_DEFAULT_URL,
                        PopUpHeight = 0,
                        PopUpWidth = 0
                    };

                    // After Initialize runs with the default URL and zero popup sizes, the
                    // control's ClientContext is taken as the connection.
                    objAuthControl.Initialize(null, LobjClaimEventArgs);

                    LobjContext = objAuthControl.ClientContext;

                    if (LobjContext != null)
                    {
                        // Loading only the web's Title and running ExecuteQuery makes a server
                        // round trip that confirms the context works before it is used.
                        var web = LobjContext.Web;
                        LobjContext.Load(web, LobJW => LobJW.Title);
                        LobjContext.ExecuteQuery();
                    }
                    else
                    {
                        useCachedFiles = false;
                    }
                }
                catch (Exception lobjEx)
                {
                    // A failure clears the configuration's client context, is logged, and is shown
                    // to the user in a message box.
                    objConfigurations.SPClientContext = null;
                    Logger.Log(MobjLog, @"frmCredentials", @" btnConnect_Click", lobjEx.ToString(), LogLevel.Error);
                    MessageBox.Show(lobjEx.Message);
                }
            }

            return LobjContext;
        }

        /// <summary>
        /// Finds tracked documents whose name or task pane control can no longer be read, closes
        /// their panes and removes them from WordDocuments.
        /// </summary>
        private void RemoveDisposedObjects()
        {
            var RemoveItems = new List<IWordDocument>();
            IWordDocument RemoveDocument = null;
            foreach (var items in WordDocuments)
            {
                try
                {
                    // Set before the probes so the catch block knows which entry failed.
                    RemoveDocument = items;
                    var isDisposed = items.GetDocumentName();
                    ;
                    // Reading TaskPane.Control through CheckIsTaskpaneDisposed is the probe: an
                    // exception here marks the entry for removal.
                    WordDocuments.CheckIsTaskpaneDisposed(items,
                        doc =>
                        {
                            var control = doc.TaskPane.Control;
                        }, null
                    );
                }
                catch
                {
                    RemoveItems.Add(RemoveDocument);
                }
            }

            // Removal happens after the loop because changing WordDocuments while it is enumerated
            // would break the foreach.
            if (RemoveItems != null && RemoveItems.Count > 0)
            {
                RemoveItems.ForEach(LobjDoc =>
                {
                    try
                    {
                        LobjDoc.CloseCustomPane();
                    }
                    finally
                    {
                        // In a finally, so the entry leaves the list even when closing its pane
                        // throws.
                        WordDocuments.Remove(LobjDoc);
                    }
                });
            }

            RemoveItems = null;
        }

        /// <summary>
        ///     Registers the configuration in container.
        /// </summary>
        /// <param name="PobjConfigurations">The object configurations.</param>
        /// <param name="PbIsUseCachedFiles"></param>
        /// <returns></returns>
        private Configurations RegisterConfigurationInContainer(
            Configurations PobjConfigurations,
            out bool PbIsUseCachedFiles
        )
        {
            // The out value starts false and is then set by ConnectSharePoint.
            PbIsUseCachedFiles = false;

            // Set before connecting so ConnectSharePoint registers SharePointDal as the data
            // access layer.
            PobjConfigurations.IsSharePoint = true;

            PobjConfigurations.SPClientContext = ConnectSharePoint(PobjConfigurations, out PbIsUseCachedFiles);

            // URL comes from the default setting, and both progress flags are reset so library
            // data is generated again after the new connection.
            PobjConfigurations.URL = Settings.Default.LMA_DEFAULT_URL;

            PobjConfigurations.IsSharePoint = true;

            PobjConfigurations.IsTaskStarted = false;

            PobjConfigurations.IsLibraryDataGenerated = false;

            // Replaces any earlier Configurations in the container; the same object is returned so
            // the caller and the container share one instance.
            Container.RegisterInstance(PobjConfigurations);

            return PobjConfigurations;
        }

        /// <summary>
        /// Standard dispose pattern; SuppressFinalize skips finalization once resources are
        /// released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the background worker is disposed, and only on the managed disposing path.
        /// </summary>
        protected virtual void Dispose(bool PbIsDisposing)
        {
            if (PbIsDisposing)
            {
                if (MobjBackgroundWorker != null)
                {
                    MobjBackgroundWorker.Dispose();
                }
            }
        }
    }
}
