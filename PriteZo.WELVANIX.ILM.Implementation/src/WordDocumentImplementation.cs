/*
 * Ties one Word document to the add-in. Initialize, run once Unity has injected the dependency
 * properties, creates the document's task panes, registers this object and the main control in the
 * container, builds the presenter, and subscribes to ribbon, progress, filter and content-control
 * events. Entering or leaving a content control becomes a ContentControlEventArgs, which gets a
 * processor from FactoryProcessor and runs it; IsEntering keeps a second enter from being
 * processed before an exit. Before-update events of content controls are republished as
 * CustomXmlEvent, and filter and warning state is written into the Word document.
 */
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using Microsoft.Office.Tools;
using Microsoft.Office.Interop.Word;
using System;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.Library.Processors.ContentControls;
using PriteZo.WELVANIX.Common.Library.Controls;
using System.Linq;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Common.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Base;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;
using PriteZo.WELVANIX.Office.Interop.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Common.Library.Interfaces;
using WinForms = System.Windows.Forms;
using PriteZo.WELVANIX.Office.WordAddIn.Library.ProcessorModel;
using PriteZo.WELVANIX.Global.Common.Library.Types;
using IEventAggregator = Microsoft.Practices.Prism.PubSubEvents.IEventAggregator;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Processors;
using System.Reflection;
using log4net;
using PriteZo.WELVANIX.ILM.Implementation.Extensions;
using PriteZo.WELVANIX.ILM.Implementation.EventHandlers;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Utils;
using PriteZo.WELVANIX.ILM.Implementation.Processes;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;

namespace PriteZo.WELVANIX.ILM.Implementation
{
    #region Class Building

    [UseCase("020-010-010-110")]
    public class WordDocumentImplementation : WordDocument, IWordDocumentImplementation, IWordContainer
    {
        #region Member Variables

        private readonly ILog _log4NetLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private SubscriptionToken _log4NetToken;

        private const string DeveloperTag = "DeveloperTag";
        private CustomTaskPaneCollection _customTaskPaneList;
        /// <summary>
        /// Re-entry guard shared by the enter and exit handlers: set true on enter, cleared on
        /// exit. Being a public field, outside code can also read or reset it.
        /// </summary>
        public bool IsEntering = false;

        #endregion

        #region Constructors and Destructors 

        /// <summary>
        ///     Initializes a new instance of the <see cref="WordDocumentImplementation" /> class.
        /// </summary>
        public WordDocumentImplementation()
        {
        }

        #endregion


        #region Overrides

        /// <summary>
        ///     Gets or sets the <see cref="TaskPane" /> control.
        /// </summary>
        public CustomTaskPane TaskPane { get; set; }

        /// <summary>
        ///     Gets or sets the <see cref="VstoDocument" /> control.
        /// </summary>
        public Microsoft.Office.Tools.Word.Document VstoDocument { get; set; }

        /// <summary>
        /// Gets or sets the Container to allow registration TYPEs and INSTANCEs
        /// </summary>                                                 
        IUnityContainer IWordDocumentImplementation.Container { get { return Container; } set { Container = value; } }

        /// <summary>
        ///     Gets or sets the application settings.
        /// </summary>                                                 
        IAppSettings IWordDocumentImplementation.AppSettings { get { return AppSettings; } set { AppSettings = value; } }

        /// <summary>
        ///     Gets or sets the event aggregator.
        /// </summary>
        IEventAggregator IWordDocumentImplementation.EventAggregator { get { return EventAggregator; } set { EventAggregator = value; } }

        /// <summary>
        ///     Gets or sets the logger.
        /// </summary>
        ILogger IWordDocumentImplementation.Logger { get { return Logger; } set { Logger = value; } }

        /// <summary>
        /// Unity fills [Dependency] properties when the object is resolved or built up.
        /// FactoryProcessor is used on every content-control enter or exit.
        /// </summary>
        [Dependency]
        public FactoryProcessor FactoryProcessor { get; set; }

        [Dependency]
        public CptMainUserControl MainUserControl { get; set; }

        [Dependency]
        public IRibbonMenu RibbonMenu { get; set; }

        [Dependency]
        public global::PriteZo.WELVANIX.Office.Interop.Library.Helpers.ApplicationHelper AppHelper { get; set; }

        [Dependency]
        public global::PriteZo.WELVANIX.Global.Common.Library.Files.FileUtil FileUtil { get; set; }



        #endregion

        #region Helpers
        // ReSharper disable SwitchStatementMissingSomeCases
        protected void NavigateToContentControlByTagOrId(WordPositionNavEventArgs e)
        {
            // ControlTag may carry a prefix: "Section.Tag" gives "Tag", a plain "Tag" stays as is,
            // and "a.b.c" gives "b", because only the second part is used when there are several.
            var args = e.ControlTag.Split('.');
            var tagOrId = args.Length == 1 ? args.FirstOrDefault() : args[1];
            // && binds tighter than ||, so an ID match is taken even on a locked control, while a
            // Tag match needs LockContents false. The first match in GetContentControls order
            // wins.
            var controls = (WordDocumentInstance as Document).GetContentControls().Where(c =>
                    c.ID == tagOrId ||
                    c.Tag != null && c.Tag.Equals(tagOrId) && !c.LockContents);

            var theOne = controls.FirstOrDefault();
            if (theOne != null)
                theOne.Range.Select();
            else
                Logger.Log("{0}.HandleVariableEvent: [{1}] tag was not found - aborted navigation", Name, tagOrId);
        }

        /// <summary>
        /// This implementation uses the event arguments to decide how to create the concrete processor
        /// </summary>
        /// <param name="contentControl"></param>
        /// <param name="isOnExit"></param>
        protected void ContentControlOnEnterExit(ContentControl contentControl, bool isOnExit)
        {
            // Exceptions from building or running the processor are published to log4net here
            // instead of leaving this method, so the Word event that called it does not see them.
            try
            {
                Logger.Log("WordDocumentImplementation.ContentControlOnEnterExit: " + Environment.NewLine +
                    "  + handling event subscription for Tag:[{0}] Title:{1}" + Environment.NewLine +
                    "  + calling FactoryProcessor.GetConcrete(args)" + Environment.NewLine +
                    "  + isOnExit parameter = {2}" + Environment.NewLine,
                    contentControl.Tag, contentControl.Title, isOnExit);

                var tag = contentControl.Tag;
                // Only a control titled exactly "Objectives and Endpoints Table" keeps the
                // ObjectivesAndEndpoints tag; any other control with that tag is processed as
                // "NoData".
                if (tag == "ObjectivesAndEndpoints" && contentControl.Title != "Objectives and Endpoints Table")
                    tag = "NoData";

                // Content is the control's range text as it stands at enter or exit time.
                var args = new ContentControlEventArgs
                {
                    UserControlData = contentControl,
                    WordDocument = this,
                    IsOnExit = isOnExit,
                    Content = contentControl.Range.Text,
                    Title = contentControl.Title,
                    Id = contentControl.ID,
                    Tag = tag
                };
                // The factory resolves the "Default" processor for every tag; the tag still
                // reaches it through args.
                var cci = FactoryProcessor.GetConcrete(args);

                // Process runs inside the monitor's using block, so the monitor is disposed
                // whether Process returns or throws.
                using (PerformanceMonitor pm =
                    new PerformanceMonitor(Name + ".ContentControlOnEnterExit: PROCESSING STARTED <<<<<<<<" + Environment.NewLine + "\t"))
                {
                    pm.Lapsed(Name + ".ContentControlOnEnterExit.Processing(control, isOnExit) [" + tag + "] click...");
                    cci.Process();
                }

                Logger.Log("{0}.ContentControlOnEnterExit: PROCESS DONE >>>>>>>>>>>", Name);
                Logger.Log("");
            }
            catch (Exception ex)
            {
                // Error details travel in a container-resolved Log4NetEventArgs, tagged with this
                // method's name, to PublishLog4NetException.
                var args = Container.Resolve<Log4NetEventArgs>();
                args.Exception = ex;
                args.Message = ex.Message;
                args.MethodName = "ContentControlOnEnterExit()";
                PublishLog4NetException(this, args);
            }
        }

        public override string GetDocumentId(object sender, EventArgs e)
        {
            // as yields null for a null e or any other argument type. Initialize passes null, so
            // that is the case used when UniqueId is set.
            var args = e as WordDocumentEventArgs;
            return (WordDocumentInstance as Document).GetCreateDocumentId(args);
        }

        public override void CloseCustomPane()
        {
            // Before Initialize has run there is no pane collection, so nothing is removed.
            if (_customTaskPaneList == null) return;

            // Initialize stored the pop-out pane in the main control's Tag; it is removed before
            // the main pane itself.
            var pane2 = TaskPane.Control.Tag as CustomTaskPane;
            if (pane2 != null)
                _customTaskPaneList.Remove(pane2);
            _customTaskPaneList.Remove(TaskPane);
        }

        public override string GetDocumentName()
        {
            // ?. returns null instead of throwing when the instance is not a Word Document.
            return (WordDocumentInstance as Document)?.FullName;
        }

        #endregion

        #region MyRegion

        /// <summary>
        /// Handles the OnEnter event of the ContentControl control.
        /// </summary>
        /// <param name="contentControl">The content control.</param>
        private void ContentControlOnEnter(ContentControl contentControl)
        {
            // A second enter that arrives before the matching exit is logged and skipped, so the
            // same entry is not processed twice.
            if (IsEntering)
            {
                Logger.Log("{0}.ContentControlOnEnter: Bypassing because IsEntering==true", Name);
                return;
            }

            IsEntering = true;
            Logger.Log("{0}.ContentControlOnEnter: ENTERING CONTENT CONTROL", Name);


            ContentControlOnEnterExit(contentControl, false);
        }

        /// <summary>
        /// Handles the OnExit event of the ContentControl control.
        /// </summary>
        /// <param name="contentControl">The content control.</param>
        /// <param name="cancel">if set to <c>true</c> [cancel].</param>
        private void ContentControlOnExit(ContentControl contentControl, ref bool cancel)
        {
            // Cleared before processing so that the next enter is handled. cancel is left
            // unchanged, so the exit is never cancelled here.
            IsEntering = false;
            Logger.Log("{0}.ContentControlOnExit: EXITING CONTENT CONTROL", Name);

            ContentControlOnEnterExit(contentControl, true);
        }

        /// <summary>
        ///     Occurs when To Store Filter information in the document
        /// </summary>
        public void StoreFilterInformation(LibraryFilterEventArgs args)
        {
            Logger.Log("HANDLED<LibraryFilterEvent>: handled by {0}.StoreFilterInformation()" + Environment.NewLine,
                GetType().Name);
            // The filter string produced from the document is kept in three places: the document,
            // the IFilterInformation instance from the container, and the "FilterInformation"
            // setting. After that, the filter menu is reset.
            var str = (WordDocumentInstance as Document).StoreFilterInformation(args);

            Container.Resolve<IFilterInformation>().FilterString = str;
            AppSettings.SetSetting("FilterInformation", str);

            //Call Em for resetting Filters
            Container.Resolve<ContentControlBase>()
                .ResetFilterMenuList(this, args);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        ///     Handles the HandleLogEvent event of the Log4Net control.
        /// </summary>
        /// <param name="args">The <see cref="Log4NetEventArgs" /> instance containing the event data.</param>
        public void HandleLog4NetEvent(Log4NetEventArgs args)
        {
            // Marks the error for display and stamps this module's name on it before logging.
            args.IsErrorShown = true;
            args.ModuleName = "CPT.ICM.LibraryMgmt";
            Log4Net.Log(this, args);
        }


        public void ProcessEvent(object sender, EventArgs e)
        {

            var args = e as WordProcessEventArgs;
            // Only WordProcessEventArgs is handled; any other type is logged and ignored. Of the
            // process types, only ProcessWarning does anything.
            if (args == null)
            {
                Logger.Log("{0}.ProcessEvent does not support event argument {1}", GetType().Name,
                    e.GetType().Name);
                return;
            }


            if (args.ProcessType == ProcessType.ProcessWarning)
            {
                Logger.Log("{0}.ProcessEvent: Handling ProcessWarning", Name);
                SynopsisSyncWarning_Click();
            }
        }

        private void SynopsisSyncWarning_Click()
        {
            // Selects the Objectives and Endpoints control, then registers the string "REQUIRED"
            // under the name "Warning", so later resolves of that named string return it.
            NavigateToContentControlByTagOrId(new WordPositionNavEventArgs { ControlTag = "ObjectivesAndEndpoints" });
            Container.RegisterInstance<string>("Warning", "REQUIRED");
        }

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        public override void Initialize()
        {
            // Handlers are added here and never removed, so each call to Initialize adds another
            // set. The injected dependencies must already be set; the task panes are created here.
            WordEventProxy<TreeEventArgs>.SubscribeTreeEvent(this, EventAggregator, Logger, HandleTreeEvent);
            EventAggregator.GetEvent<LibraryFilterEvent>().Subscribe(StoreFilterInformation);

            _customTaskPaneList = Container.Resolve<CustomTaskPaneCollection>();

            var wordDocument = WordDocumentInstance as Document;

            // The library pane of this document's window, its pop-out instructional text pane in
            // the control's Tag (its control wired like the pane's own, so it shows the text), the
            // Tech Tip pane the ribbon's Tech Tip button shows, and the presenter that drives the pane.
            TaskPane = _customTaskPaneList.Add(MainUserControl, "WELVANIX Libraries", wordDocument.ActiveWindow);
            var popOutControl = Container.Resolve<InstructionalTextControl>();
            popOutControl.Initialize();
            MainUserControl.Tag = _customTaskPaneList.Add(popOutControl, "Instructional Text", wordDocument.ActiveWindow);
            _customTaskPaneList.Add(Container.Resolve<ucTechTipControl>(), Constants.CptImplConstants.Ms_Technical_Tips, wordDocument.ActiveWindow);
            // These are registered before the presenter is resolved, so anything resolved from the
            // container afterwards gets this control and this document. The presenter is then
            // registered, so later resolves share it, and only then initialized.
            Container.RegisterInstance<IUserControl>(MainUserControl);
            Container.RegisterInstance<IWordDocumentImplementation>(this);
            var presenter = Container.Resolve<IMainUserControlPresenter>();
            Container.RegisterInstance(presenter);
            presenter.Initialize();


            // A single EventFactory serves the ribbon click, the presenter's GenericEvent and the
            // three menu handlers below.
            var factory = Container.Resolve<EventFactory>();

            #region Ribbon events

            RibbonMenu.RibbonMenuClick += factory.RibbonMenuClick;
            presenter.GenericEvent += factory.ILMButtonClick;

            // Writes the "Warning" document variable as the text form of IsVisible whenever the
            // progress panel is shown or the event's Tag is "Warning". A null Tag formats as an
            // empty string and so does not match.
            EventAggregator.GetEvent<ProgressEvent>().Subscribe(args =>
            {
                if (args.EventType == ProgressEventType.ShowProgressPanel || $"{args.Tag}" == "Warning")
                {
                    Logger.Log("{0}.{1} [{2}] - Setting [{3}]=[{4}] in Word document",
                        Name, "Initialize: HANDLED<ProgressEvent>: for", args.Tag, "Warning", args.IsVisible);
                    wordDocument.SetVariableValue("Warning", $"{args.IsVisible}");
                }
            });

            #endregion

            #region InstructionalText control events

            // The handler is attached only when the library pane's control is an
            // InstructionalTextControl.
            if (TaskPane.Control is InstructionalTextControl instructionalTextControl)
                instructionalTextControl.txtInstructional.TextChanged += (s, e) =>
                    instructionalTextControl.txtInstructional.Text = ((WinForms.TextBox)s).Text;

            #endregion

            // Each click asks the factory for a handler built from that click's sender and
            // arguments, then runs it with this document as the sender.
            RibbonMenu.AddMenuItemClick += delegate(object s, EventArgs e)
            {
                var cci = factory.GetConcreteEvent(s, e);
                cci.Execute(this, EventArgs.Empty);
            };


            RibbonMenu.AddNewSectionClick += delegate(object s, EventArgs e)
            {
                var cci = factory.GetConcreteEvent(s, e);
                cci.Execute(this, EventArgs.Empty);
            };


            // Same pattern as the two menu handlers above: the factory picks the handler from s
            // and e on each click.
            RibbonMenu.WelvanixHelpClick += delegate(object s, EventArgs e)
            {
                var cci = factory.GetConcreteEvent(s, e);
                cci.Execute(this, EventArgs.Empty);
            };


            // Caller is set to this document before the four named content-control events are
            // subscribed. Enter and exit go through the IsEntering guard.
            var controlsObserver = Container.Resolve<ControlEventObserver>();
            controlsObserver.Caller = this;
            controlsObserver.SubscribeControl("OnContentControlOnEnter", ContentControlOnEnter);
            controlsObserver.SubscribeControl("OnContentControlOnExit", ContentControlOnExit);

            controlsObserver.SubscribeControl("OnContentControlBeforeContentUpdate", OnContentControlBeforeContentUpdate);
            controlsObserver.SubscribeControl("OnContentControlBeforeStoreUpdate", OnContentControlBeforeStoreUpdate);
            // Only documents ICM called valid reach here: tracked under their WordDocUniqueId.
            IsSupportedByAddIn = true;
            // The id comes from GetDocumentId called with null arguments.
            UniqueId = GetDocumentId(this, null);
        }        

        /// <summary>
        /// Subscribed in Initialize only so tree events are logged; it does nothing else.
        /// </summary>
        private void HandleTreeEvent(TreeEventArgs args)
        {
            Logger.Log("HANDLED<TreeEvent>: {0}.Initialize (NOP)", Name);
        }

        /// <summary>
        /// Republishes the update as a CustomXmlEvent carrying the control and the content text.
        /// content is never assigned here, so the ref value returns unchanged.
        /// </summary>
        private void OnContentControlBeforeContentUpdate(ContentControl control, ref string content)
        {
            Logger.Log("{0}.Initialize: RAISE ContentControlBeforeContentUpdate  Tag=[{1}]  Title=[{2}]  ID=[{3}]", Name, control.Tag, control.Title, control.ID);

            var e = EventAggregator.GetEvent<CustomXmlEvent>();
            var args = new CustomXmlEventArgs
            {
                EventType = CustomXmlEventType.ContentControlBeforeContentUpdate,
                ContentControl = control,
                Text = content
            };
            e.Publish(args);
        }

        /// <summary>
        /// Same as the content-update handler above, but with the store-update event type.
        /// </summary>
        private void OnContentControlBeforeStoreUpdate(ContentControl control, ref string content)
        {
            Logger.Log("{0}.Initialize: RAISE ContentControlBeforeStoreUpdate  Tag=[{1}]  Title=[{2}]  ID=[{3}]", Name, control.Tag, control.Title, control.ID);

            var e = EventAggregator.GetEvent<CustomXmlEvent>();
            var args = new CustomXmlEventArgs
            {
                EventType = CustomXmlEventType.ContentControlBeforeStoreUpdate,
                ContentControl = control,
                Text = content
            };
            e.Publish(args);
        }

        /// <summary>
        ///     Changes the panel resize.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ChangedPanelResize(object sender, EventArgs args)
        {
            // Requires sender to be a CustomTaskPane whose control is a CptStatusControl; hidden
            // panes are skipped.
            var pane = sender as CustomTaskPane;

            if (pane.Visible)
                (pane.Control as CptStatusControl).CptStatusControl_Resize(this, null);
        }
        #endregion
    }
    #endregion
}
