// ReSharper disable once CheckNamespace

#region using
using System;
using System.Linq;
using System.Reflection;
using log4net;
using Microsoft.Office.Tools;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Common.DataContracts.Utils;
using PriteZo.WELVANIX.Common.Library.Connectors;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Common.Library.Events;
using PriteZo.WELVANIX.Common.Library.Interfaces;
using PriteZo.WELVANIX.Common.Library.Processors.ContentControls;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Files;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;
using PriteZo.WELVANIX.Global.Common.Library.Utils;
using PriteZo.WELVANIX.ILM.Implementation.Entities;
using PriteZo.WELVANIX.ILM.Implementation.EventHandlers;
using PriteZo.WELVANIX.ILM.Implementation.Processes;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using PriteZo.WELVANIX.Office.Interop.Library.Helpers;
using PriteZo.WELVANIX.Office.Interop.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Base;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.ProcessorModel;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Processors;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using ContentControl = Microsoft.Office.Interop.Word.ContentControl;
using Document = Microsoft.Office.Interop.Word.Document;

#endregion

namespace PriteZo.WELVANIX.ILM.Implementation
{
    /// <summary>
    ///   Wpf Implementation of Word Document
    /// </summary>
    public class WordDocumentWpfImplementation : WordDocument, IWordDocumentImplementation, IWordContainer
    {
        /// <summary>
        ///   Holds the subscription token for the Log4Net Event
        /// </summary>
        private SubscriptionToken _log4NetToken;

        /// <summary>
        ///   Developer tag
        /// </summary>
        private const string DeveloperTag = "DeveloperTag";

        /// <summary>
        ///   Custom task panel list
        /// </summary>
        private CustomTaskPaneCollection _customTaskPaneList;

        /// <summary>
        ///   Boolean operand
        /// </summary>
        private bool _isRecurse;

        /// <summary>
        ///   Indicates whether a content control is being entered
        /// </summary>
        public bool IsEntering;

        #region constructors

        /// <summary>
        ///   Default
        /// </summary>
        public WordDocumentWpfImplementation()
        {
        }

        #endregion

        /// <summary>
        ///   Gets or sets the Task Pane
        /// </summary>
        public CustomTaskPane TaskPane { get; set; }

        /// <summary>
        ///   Gets or sets the VSTO Document
        /// </summary>
        public Microsoft.Office.Tools.Word.Document VstoDocument { get; set; }


        /// <summary>
        ///   The ICM add-in's automation object, null when ICM is not loaded
        /// </summary>
        public ICPTRemoteAddin MobjCPTRemoteAddin { get; set; }

        /// <summary>
        ///   Gets or sets the FactoryProcessor
        /// </summary>
        [Dependency]
        public FactoryProcessor FactoryProcessor { get; set; }

        /// <summary>
        ///   Gets or sets the Main UserControl
        /// </summary>
        [Dependency]
        public WfWpfMainUserControl MainUserControl { get; set; }

        /// <summary>
        ///   Gets or sets the RibbonMenu
        /// </summary>
        [Dependency]
        public IRibbonMenu RibbonMenu { get; set; }

        /// <summary>
        ///   Gets or sets the App Helper
        /// </summary>
        [Dependency]
        public ApplicationHelper AppHelper { get; set; }

        /// <summary>
        ///   Gets or sets the FileUtil
        /// </summary>
        [Dependency]
        public FileUtil FileUtil { get; set; }

        /// <summary>
        /// The logger is named after the declaring type, which here is this class.
        /// </summary>
        private readonly ILog _log4NetLog = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// These explicit interface members map straight onto the base class members, so the
        /// container and the base class share one value.
        /// </summary>
        IUnityContainer IWordDocumentImplementation.Container
        {
            get => Container;
            set => Container = value;
        }

        IAppSettings IWordDocumentImplementation.AppSettings
        {
            get => AppSettings;
            set => AppSettings = value;
        }

        IEventAggregator IWordDocumentImplementation.EventAggregator
        {
            get => EventAggregator;
            set => EventAggregator = value;
        }

        ILogger IWordDocumentImplementation.Logger
        {
            get => Logger;
            set => Logger = value;
        }

        #region public methods

        /// <summary>
        /// Event fired when InstructionalText Task Pane is closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InstructionalTextTaskPane_VisibleChanged(object sender, EventArgs e)
        {
            // If the pane was hidden without the pop-in button being used, the instructional text
            // is popped out. The pop-in flag is always reset afterwards, so it applies to one
            // visibility change only.
            var Lobjcustom = sender as CustomTaskPane;
            var presenter = Container.Resolve<IMainUserControlPresenter>();
            if (!Lobjcustom.Visible && !presenter.PbIsPopInClicked)
            {
                presenter?.PopOutInInstText("PopOut");
            }

            if (presenter?.PbIsPopInClicked == true)
            {
                presenter.PbIsPopInClicked = false;
            }
        }

        /// <summary>
        /// Event fired when CPT Panel Task Pane is closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CPTPanelTaskPane_VisibleChanged(object sender, EventArgs e)
        {
            var mobjForm = Container.Resolve<RibbonUI>();

            // The ribbon button is invalidated so Word asks again for its state after the pane
            // shows or hides.
            mobjForm?.Ribbon.InvalidateControl("btnCptPanel");
        }

        /// <summary>
        ///   Navigates to content control by tag or id.
        /// </summary>
        /// <param name="e">Tag</param>
        protected void NavigateToContentControlByTagOrId(WordPositionNavEventArgs e)
        {
            // Every outside call first jumps to the "StudyName" control and then to the requested
            // one. The flag makes the nested call skip this step, so it does not recurse forever.
            if (!_isRecurse)
            {
                _isRecurse = true;

                NavigateToContentControlByTagOrId(new WordPositionNavEventArgs { ControlTag = "StudyName" });

                _isRecurse = false;
            }


            // A tag such as "Section.Objectives" resolves to "Objectives", and a plain
            // "Objectives" is used as is. For "A.B.C" only "B" is taken. ControlTag must not be
            // null.
            var tagParts = e.ControlTag.Split('.');
            var tagOrId = tagParts.Length == 1 ? tagParts.FirstOrDefault() : tagParts[1];
            // An ID match is taken even on a locked control, but a tag match is skipped when the
            // control's contents are locked. Only the first match in document order is selected.
            var cc = (WordDocumentInstance as Document).GetContentControls().FirstOrDefault(c => c.ID == tagOrId || (c.Tag != null && c.Tag.Equals(tagOrId) && !c.LockContents));

            if (cc != null)
            {
                cc.Range.Select();
            }
            else
            {
                Logger.Log("{0}.HandleVariableEvent: [{1}] tag was not found - aborted navigation", Name, tagOrId);
            }
        }

        /// <summary>
        /// Content Control On Enter Exit Event
        /// </summary>
        /// <param name="contentControl">Content Control</param>
        /// <param name="isOnExit">Is On Exit</param>
        protected void ContentControlOnEnterExit(ContentControl contentControl, bool isOnExit)
        {
            try
            {
                // Nothing is processed in a read-only document.
                if (contentControl.Application.ActiveDocument.ReadOnly)
                {
                    return;
                }

                Logger.Log("{0}.ContentControlOnEnterExit: \r\n" +
                            "  + handling event subscription for Tag:[{1}] Title:{2}\r\n" +
                            "  + calling FactoryProcessor.GetConcrete(args)\r\n" +
                            "  + isOnExit parameter = {3}\r\n", Name, contentControl.Tag, contentControl.Title, isOnExit);

                var _tag = contentControl.Tag;
                // The synopsis reuses the "ObjectivesAndEndpoints" tag. Only the control titled
                // "Objectives and Endpoints Table" keeps it, and every other control with that tag
                // is routed as "NoData" so the wrong processor is not chosen.
                if (_tag == "ObjectivesAndEndpoints" && contentControl.Title != "Objectives and Endpoints Table")
                {
                    Logger.Log("{0}.ContentControlOnEnterExit:  BY-DESIGN => Objectives and Endpoints TAG for synopsis being changed to NoData (duplicate tag with section 3)", Name);
                    _tag = "NoData";
                }

                var args = new ContentControlEventArgs
                {
                    UserControlData = contentControl,
                    WordDocument = this,
                    IsOnExit = isOnExit,
                    Content = contentControl.Range.Text,
                    Title = contentControl.Title,
                    Id = contentControl.ID,
                    Tag = _tag
                };

                // The factory picks the processor from the args, so the changed tag above decides
                // the processor.
                var concreteEvent = FactoryProcessor.GetConcrete(args);

                using (var pm = new PerformanceMonitor(Name + ".ContentControlOnEnterExit: PROCESSING STARTED <<<<<<<<\r\n\t"))
                {
                    pm.Lapsed(Name + ".ContentControlOnEnterExit.Processing(control, isOnExit) [" + _tag + "] click...");
                    concreteEvent.Process();
                    // A processor may ask for a second pass through ProcessControlAgain. That pass
                    // runs only when the stored filter string is not "|||".
                    if (args.ProcessControlAgain && Container.Resolve<IFilterInformation>().FilterString != "|||")
                    {
                        concreteEvent.Process();
                    }
                }

                Logger.Log("{0}.ContentControlOnEnterExit: PROCESS DONE >>>>>>>>>>>", Name);
            }
            catch (Exception ex)
            {
                var args = Container.Resolve<Log4NetEventArgs>();

                args.Exception = ex;
                args.Message = ex.Message;
                args.MethodName = "ContentControlOnEnterExit()";

                PublishLog4NetException(this, args);
            }
        }

        /// <summary>
        /// Get word document id
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override string GetDocumentId(object sender, EventArgs e)
        {
            // A null is passed on when the event args are not WordDocumentEventArgs.
            var args = e as WordDocumentEventArgs;
            var wordDocument = WordDocumentInstance as Document;

            return wordDocument.GetCreateDocumentId(args);
        }

        /// <summary>
        ///   Closes the custom task panes
        /// </summary>
        public override void CloseCustomPane()
        {
            if (_customTaskPaneList == null)
            {
                return;
            }

            if (TaskPane != null)
            {
                // A pane linked through the main pane's control Tag is removed first, then the
                // main pane, and then the first windowless "User Notification" pane. Nothing is
                // removed when TaskPane is null.
                var control = TaskPane.Control.Tag as CustomTaskPane;
                if (control != null)
                {
                    _customTaskPaneList.Remove(control);
                }

                _customTaskPaneList.Remove(TaskPane);

                var synopsis = _customTaskPaneList.FirstOrDefault(x => x.Control != null && x.Title.Equals("User Notification") && x.Window == null);

                if (synopsis != null)
                {
                    _customTaskPaneList.Remove(synopsis);
                }
            }
        }

        /// <summary>
        ///   Displays the document full path name
        /// </summary>
        /// <returns>Word document full name/path</returns>
        public override string GetDocumentName()
        {
            var doc = WordDocumentInstance as Document;

            return doc?.FullName;
        }

        /// <summary>
        ///   Creates this document's library pane and its pop-out instructional text pane, starts
        ///   the presenter, and hooks the pane buttons, the tree event and the document's content
        ///   control events. Content controls are processed only while the ICM add-in is present.
        /// </summary>
        public override void Initialize()
        {
            WordEventProxy<TreeEventArgs>.SubscribeTreeEvent(this, EventAggregator, Logger, InitializeTreeEvent);
            EventAggregator.GetEvent<LibraryFilterEvent>().Subscribe(StoreFilterInformation);
            _customTaskPaneList = Container.Resolve<CustomTaskPaneCollection>();
            var wordDocument = WordDocumentInstance as Document;
            MobjCPTRemoteAddin = Container.Resolve<IcmRemoteAddInConnector>().GetAddinInterfaceObject(wordDocument.Application, "PriteZo.WELVANIX.ICM");

            TaskPane = _customTaskPaneList.Add(MainUserControl, "WELVANIX Libraries", wordDocument.ActiveWindow);
            TaskPane.VisibleChanged += CPTPanelTaskPane_VisibleChanged;
            var instructionalTextPane = _customTaskPaneList.Add(Container.Resolve<WfWpfInstructionalTextControl>(), "Instructional Text", wordDocument.ActiveWindow);
            instructionalTextPane.VisibleChanged += InstructionalTextTaskPane_VisibleChanged;
            MainUserControl.Tag = instructionalTextPane;

            Container.RegisterInstance<IUserControl>(MainUserControl);
            Container.RegisterInstance<IWordDocumentImplementation>(this);
            var presenter = Container.Resolve<IMainUserControlPresenter>();
            Container.RegisterInstance(presenter);
            presenter.Initialize();
            presenter.GenericEvent += Container.Resolve<EventFactory>().ILMButtonClick;

            var controlsObserver = Container.Resolve<ControlEventObserver>();
            controlsObserver.Caller = this;
            controlsObserver.SubscribeControl("OnContentControlOnEnter", ContentControlOnEnter);
            controlsObserver.SubscribeControl("OnContentControlOnExit", ContentControlOnExit);
            controlsObserver.SubscribeControl("OnContentControlBeforeContentUpdate", InitializeContentControlBeforeContentUpdate);
            controlsObserver.SubscribeControl("OnContentControlBeforeStoreUpdate", InitializeContentControlBeforeStoreUpdate);
            // Only documents ICM called valid reach here: tracked under their WordDocUniqueId.
            IsSupportedByAddIn = true;
            UniqueId = GetDocumentId(this, null);
        }

        /// <summary>
        ///   Returns the unique id and the document name
        /// </summary>
        /// <returns>Unique id and document name</returns>
        public override string ToString()
        {
            // The result is the unique id and the full path joined by one space, and the path part
            // is empty when the instance is not a Word Document.
            return UniqueId + " " + GetDocumentName();
        }

        #endregion

        #region Overhead

        #region Event handlers

        #region control content

        /// <summary>
        /// The content control on enter.
        /// </summary>
        /// <param name="contentControl">
        /// The content control.
        /// </param>
        private void ContentControlOnEnter(ContentControl contentControl)
        {
            // Word can raise enter again before exit, for example when a processor moves the
            // selection. Later enters are ignored until exit clears the flag.
            if (IsEntering)
            {
                Logger.Log("{0}.ContentControlOnEnter: Bypassing because IsEntering==true", Name);
                return;
            }

            // The flag is set even when no processing follows, so a second enter is still
            // bypassed.
            IsEntering = true;
            Logger.Log("{0}.ContentControlOnEnter: ENTERING CONTENT CONTROL", Name);
            if (MobjCPTRemoteAddin != null)
            {
                // Processing is suppressed while a CSR document conversion is running.
                if (!MobjCPTRemoteAddin.IsCSRDocumentConversion)
                    ContentControlOnEnterExit(contentControl, false);
            }
        }

        /// <summary>
        /// The content control on exit.
        /// </summary>
        /// <param name="contentControl">
        /// The content control.
        /// </param>
        /// <param name="cancel">
        /// The cancel.
        /// </param>
        private void ContentControlOnExit(ContentControl contentControl, ref bool cancel)
        {
            // Clearing the flag here lets the next enter be processed again.
            IsEntering = false;
            Logger.Log("{0}.ContentControlOnExit: EXITING CONTENT CONTROL", Name);
            if (MobjCPTRemoteAddin != null)
            {
                if (!MobjCPTRemoteAddin.IsCSRDocumentConversion)
                    ContentControlOnEnterExit(contentControl, true);
            }
        }

        #endregion

        #region Library filter
        /// <summary>
        ///   Stores the filter information argument
        /// </summary>
        /// <param name="args">args</param>
        public void StoreFilterInformation(LibraryFilterEventArgs args)
        {
            Logger.Log("HANDLED<LibraryFilterEvent>: handled by {0}.StoreFilterInformation()\r\n", GetType().Name);

            // The filter is computed from the document and then stored in three places in this
            // order: the shared IFilterInformation instance, the "FilterInformation" app setting,
            // and the filter menu list reset.
            var wordDocument = WordDocumentInstance as Document;
            var filterString = wordDocument.StoreFilterInformation(args);

            Container.Resolve<IFilterInformation>().FilterString = filterString;
            AppSettings.SetSetting("FilterInformation", filterString);
            Container.Resolve<ContentControlBase>().ResetFilterMenuList(this, args);
        }
        #endregion

        #region Logger
        /// <summary>
        ///   Handles the log4Net event
        /// </summary>
        /// <param name="args">event log4Net arguments</param>
        public void HandleLog4NetEvent(Log4NetEventArgs args)
        {
            // Every log4net event handled here is forced to show its error and is tagged with this
            // module name, whatever the publisher set.
            args.IsErrorShown = true;
            args.ModuleName = "CPT.ICM.LibraryMgmt";

            Log4Net.Log(this, args);
        }
        #endregion

        #region users reminder
        /// <summary>
        ///   Handler for Synopsis Sync Warning Click
        /// </summary>
        private void SynopsisSyncWarning_Click()
        {
            // The user is taken to the objectives table, and the string "REQUIRED" is then
            // registered in the container under the name "Warning".
            NavigateToContentControlByTagOrId(new WordPositionNavEventArgs { ControlTag = "ObjectivesAndEndpoints" });
            Container.RegisterInstance("Warning", "REQUIRED");
        }

        /// <summary>
        /// Use this event to inject instructions or messages to the end users, usually in combination with EnterEvents
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ProcessEvent(object sender, EventArgs e)
        {
            // Only WordProcessEventArgs are handled. Of those, only ProcessType.Warning does
            // anything, and other types are ignored without logging.
            WordProcessEventArgs args = e as WordProcessEventArgs;
            if (args == null)
            {
                Logger.Log("{0}.ProcessEvent does not support event argument {1}", GetType().Name, e.GetType().Name);
                return;
            }

            if (args.ProcessType == ProcessType.Warning)
            {
                Logger.Log("{0}.ProcessEvent: Handling ProcessWarning", Name);
                SynopsisSyncWarning_Click();
            }
        }

        #endregion

        #region custom event

        /// <summary>
        /// CptStatusControl_Resize
        /// </summary>
        /// <param name="sender">instance</param>
        /// <param name="args">event argument</param>
        private void CptStatusControl_Resize(object sender, EventArgs args)
        {
            // The pane's control is resized only while the pane is visible. The control is assumed
            // to be a CptStatusControl.
            var control = sender as CustomTaskPane;

            if (control.Visible)
            {
                ((CptStatusControl)control.Control).CptStatusControl_Resize(this, null);
            }
        }
        #endregion

        #region events
        /// <summary>
        ///   Handles the tree event.
        /// </summary>
        /// <param name="args">Event argument</param>
        private void InitializeTreeEvent(TreeEventArgs args)
        {
            Logger.Log("HANDLED<TreeEvent>: {0}.Initialize (NOP)", Name);
        }

        /// <summary>
        /// Fires before the content updates
        /// </summary>
        /// <param name="control">Word Content Control</param>
        /// <param name="content">Content</param>
        private void InitializeContentControlBeforeContentUpdate(ContentControl control, ref string content)
        {
            Logger.Log("{3}.Initialize: RAISE ContentControlBeforeContentUpdate  Tag=[{0}]  Title=[{1}]  ID=[{2}]", control.Tag, control.Title, control.ID, Name);

            var evt = EventAggregator.GetEvent<CustomXmlEvent>();
            // The content is copied into the event args and the ref parameter is never assigned,
            // so Word's text is left unchanged by this method.
            var args = new CustomXmlEventArgs();

            args.EventType = CustomXmlEventType.ContentControlBeforeContentUpdate;
            args.ContentControl = control;
            args.Text = content;
            evt.Publish(args);
        }

        /// <summary>
        /// Fires before the store updates
        /// </summary>
        /// <param name="control">Word Content Control</param>
        /// <param name="content">Content</param>
        private void InitializeContentControlBeforeStoreUpdate(ContentControl control, ref string content)
        {
            Logger.Log("{3}.Initialize: RAISE ContentControlBeforeStoreUpdate  Tag=[{0}]  Title=[{1}]  ID=[{2}]", control.Tag, control.Title, control.ID, Name);

            var evt = EventAggregator.GetEvent<CustomXmlEvent>();
            // The content is copied into the event args and the ref parameter is never assigned,
            // so Word's text is left unchanged by this method.
            var args = new CustomXmlEventArgs();

            args.EventType = CustomXmlEventType.ContentControlBeforeStoreUpdate;
            args.ContentControl = control;
            args.Text = content;
            evt.Publish(args);
        }
        #endregion

        #endregion

        /// <summary>
        ///   Is Instructional Task Pane
        /// </summary>
        /// <param name="LobjTaskPane">Instructional Task Pane</param>
        /// <returns>True/False</returns>
        private bool IsInstructionalTextTaskPane(CustomTaskPane LobjTaskPane)
        {
            // A pane counts as this document's pane only when it is attached to the document's
            // active window, so panes of other windows are ignored.
            return LobjTaskPane.Control != null && LobjTaskPane.Control is WfWpfInstructionalTextControl && LobjTaskPane.Window == VstoDocument.ActiveWindow;
        }
        /// <summary>
        /// Fn to check whether the task pane is CPT Panel Task Pane
        /// </summary>
        /// <param name="LobjTaskPane">CPT Panel Task Pane</param>
        /// <returns>True/False</returns>
        private bool IsCPTPanelTaskPane(CustomTaskPane LobjTaskPane)
        {
            // A pane is matched only when its control is a CptStatusControl on the document's
            // active window.
            return LobjTaskPane.Control != null && LobjTaskPane.Control is CptStatusControl && LobjTaskPane.Window == VstoDocument.ActiveWindow;
        }
        /// <summary>
        /// Fn to check whether the task pane is MainUserControl Task Pane
        /// </summary>
        /// <param name="LobjTaskPane">MainUserControl Task Pane</param>
        /// <returns>True/False</returns>
        private bool IsMainControlTaskPane(CustomTaskPane LobjTaskPane)
        {
            // A pane is matched only when its control is the main user control on the document's
            // active window.
            return LobjTaskPane.Control != null && LobjTaskPane.Control is WfWpfMainUserControl && LobjTaskPane.Window == VstoDocument.ActiveWindow;
        }
        /// <summary>
        /// Fn to check whether the task pane is Techtip control Task Pane
        /// </summary>
        /// <param name="LobjTaskPane">Techtip Task Pane</param>
        /// <returns>True/False</returns>
        private bool IsTechTipTaskPane(CustomTaskPane LobjTaskPane)
        {
            // A pane is matched only when its control is the tech tip control on the document's
            // active window.
            return LobjTaskPane.Control != null && LobjTaskPane.Control is ucTechTipControl && LobjTaskPane.Window == VstoDocument.ActiveWindow;
        }
        #endregion
    }
}
