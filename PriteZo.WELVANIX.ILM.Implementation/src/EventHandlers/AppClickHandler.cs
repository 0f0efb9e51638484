/*
 * Handles clicks from the add-in's tool-strip and form buttons and routes each one to a processor.
 * Tool-strip clicks go straight to an EventFactory event. Form buttons tagged "ContentControl"
 * start instructional-text processing asynchronously; when its event fires, the handler publishes
 * it and runs a FactoryProcessor concrete for the content-control tag. Other buttons build
 * LibraryEventArgs, get a concrete from the injected ContentControlFactory, run it and raise
 * ProcessorCompleteEvent. Status text leaves through MessageEvent via Log, and Unity must inject
 * View as a CptMainUserControl, since wait cursors and list-box wiring use it.
 */
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using System;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Helpers;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.ILM.Implementation.Processes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;

namespace PriteZo.WELVANIX.ILM.Implementation.EventHandlers
{
    /// <summary>
    /// This class serves as the event handler for the Word Add-in button click events
    /// </summary>
    [UseCase("020-010-010-040-010")]
    public class AppClickHandler : ClassBase
    {
        #region Fields

        /// <summary>
        /// Backing store for View; the setter wires list-box handlers every time it is assigned.
        /// </summary>
        IUserControl _view;

        /// <summary>
        /// Latest LibraryFilterEventArgs published on the event aggregator, replaced on each
        /// publish by the subscription in OnEventAggregatorSet.
        /// </summary>
        LibraryFilterEventArgs _filterSettings;
        #endregion

        #region Events Defined
        /// <summary>
        /// Raised by Log with the formatted text, carrying status and failure messages out of the
        /// handler.
        /// </summary>
        public event EventHandler<MessageEventArgs> MessageEvent;
        /// <summary>
        /// Raised after a standard button's concrete has run, including when an "is denied" failure
        /// was shown and swallowed.
        /// </summary>
        public event EventHandler<DataEventArgs<ILibraryConcrete>> ProcessorCompleteEvent;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the view.
        /// </summary>
        /// <value>
        /// The view.
        /// </value>
        [Dependency]
        public IUserControl View
        {
            get { return _view; }
            set
            {
                _view = value;
                // Runs after every assignment, so setting View twice attaches the list-box
                // handlers twice.
                OnViewSet();
            }
        }

        /// <summary>
        /// Unity-injected factory for buttons not tagged ContentControl; the content-control path
        /// resolves its own FactoryProcessor from the container instead.
        /// </summary>
        [Dependency] public FactoryProcessor ContentControlFactory { get; set; }

        /// <summary>
        /// Hard cast: View must be a CptMainUserControl or every use of this property throws
        /// InvalidCastException.
        /// </summary>
        public CptMainUserControl CptView => (CptMainUserControl)View;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="AppClickHandler"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public AppClickHandler(IUnityContainer container)
        {
            // Unity performs property injection after the constructor, so Container is already set
            // when the View setter calls OnViewSet.
            Container = container;
        }

        /// <summary>
        /// Buttons the click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public void ButtonClick(object sender, EventArgs e)
        {
            // Tool-strip buttons skip the disable, re-enable and error-dialog handling below;
            // their event runs directly and any exception propagates to the caller.
            if (sender is ToolStripButton)
            {
                Container.Resolve<EventFactory>().GetConcreteEvent(sender, EventArgs.Empty).Execute(this, EventArgs.Empty);

                return;
            }

            var button = sender as System.Windows.Forms.Button;
            // Disabled to block repeat clicks while processing; DoEvents lets the disabled state
            // repaint before the work starts, and the finally block re-enables it.
            button.Enabled = false; 
            Application.DoEvents();

            try
            {
                Logger.Log("AppClickHandler.ButtonClick: invoking {0}.Process", Name);

                var buttonClickEventArgs = e as ButtonEventArgs;

                if (button.Tag != null && button.Tag.ToString() == "ContentControl")
                {
                    // The tag comes from the event args, not the button, and is cut at the first
                    // colon: "Table:3" becomes tag "Table" with param ":3", while a colon at
                    // position 0 is left in place.
                    var tag = ((ButtonEventArgs)e).Tag.ToString();
                    var index = tag.IndexOf(':');
                    if (index > 0)
                    {
                        var param = tag.Substring(index);
                        tag = tag.Substring(0, index);
                        Logger.Log("{0}.ButtonClick: removing [{1}] from tag for processing ", Name, param);
                    }
                    var factory = Container.Resolve<FactoryProcessor>();
                    var IT = Container.Resolve<DefaultInstructionalTextBll>();
                    // The concrete runs inside this handler, so it happens only when
                    // instructional-text processing raises its event, not when
                    // ProcessInstructionalTextAsync is called.
                    IT.InstructionalTextEvent += (o, eventArgs) =>
                    {
                        // Publish the InstructionalText event - if there is one.
                        EventAggregator.GetEvent<InstructionalTextEvent>().LogAndPublish(Logger, this, "ButtonClick", eventArgs);

                        var concrete = factory.GetConcrete(new ContentControlEventArgs { Tag = tag });
                        using (new WaitCursorHelper((UserControl)CptView))
                        {
                            Logger.Log("AppClickHandler.ButtonClick: invoking {0}.Process",((object)concrete).GetType().FullName);
                            var filterSettings = new LibraryFilterEventArgs(Container.Resolve<IFilterInformation>().FilterString);
                            concrete.Process();
                        }
                    };
                    IT.ProcessInstructionalTextAsync(this, new InstructionalTextEventArgs
                    {
                        ParentDocument = buttonClickEventArgs.Data,
                        ContentControlTag = tag
                    });
                    // Returning here runs the finally block at once, so the button is re-enabled
                    // while the asynchronous instructional-text work may still be pending.
                    return;
                }

                // Null button tags become an empty string in Tag, while GetLibraryType substitutes
                // its own marker for them.
                var eventArgs = new LibraryEventArgs
                {
                    IsXml = true,
                    IsAllData = false,
                    Sender = sender,
                    ParentLogger = Log,
                    Tag = string.Format("{0}", button.Tag ?? ""),
                    LibraryType = GetLibraryType(button)
                };

                Logger.Log("AppClickHandler.ButtonClick: using {0}.GetConcrete() to get concrete class for processing button click.", ContentControlFactory.GetType().FullName);

                var tagEditorConcrete = ContentControlFactory.GetConcrete(eventArgs);

                // An unsupported tag and library-type pair only logs and returns; no dialog is
                // shown and ProcessorCompleteEvent is not raised.
                if (tagEditorConcrete == null)
                {
                    var message = string.Format("AppClickHandler.ButtonClick: [{0}] is NOT SUPPORTED in FactoryProcessor class for LibraryType=[{1}]", eventArgs.Tag, eventArgs.LibraryType);
                    Log(message);
                    Logger.Log(message);
                    return;
                }

                using (new WaitCursorHelper((UserControl)CptView))
                {
                    // The GetConcrete method may have had an issue.
                    if (tagEditorConcrete.LoggerMessage != null)
                        Log(tagEditorConcrete.LoggerMessage);

                    Logger.Log("AppClickHandler.ButtonClick: invoking {0}.Process",tagEditorConcrete.GetType().FullName);
                    try
                        {
                        tagEditorConcrete.Process(null);
                    }
                    catch(Exception ex)
                    {
                        // Access-denied failures get a plain dialog and processing continues to
                        // the completion event; any other exception goes to the outer catch, which
                        // shows message and stack trace and skips the completion event.
                        if (ex.Message.Contains("is denied"))
                        {
                            MessageBox.Show(ex.Message ?? "", "CANNOT ACCESS FILE");
                        }
                        else
                        {
                            throw;
                        }
                    }
                    OnProcessorCompleteEvent(new DataEventArgs<ILibraryConcrete>(tagEditorConcrete));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                button.Enabled = true;
            }
        }

        /// <summary>
        /// Most checks match in reverse: the tag must be a substring of the literal, so "Cpt",
        /// "XmlToWord" or "WordToXml" all yield Cpt. Only the LibraryToXml check tests whether the
        /// tag contains the literal.
        /// </summary>
        private LibraryType GetLibraryType(System.Windows.Forms.Button button)
        {
            // A null tag becomes "!#!", which no check matches, giving Undefined; an empty-string
            // tag is a substring of every literal and yields Customer.
            var buttonTag = string.Format("{0}", button.Tag ?? "!#!");

            if ("CreateCompanyLibrary".Contains(buttonTag))
                return LibraryType.Customer;
            if ("XmlToWordCptToXmlWordToXml".Contains(buttonTag))
                return LibraryType.Cpt;
            if (buttonTag.Contains("LibraryToXml"))
                return LibraryType.LibraryXmlFile;

            return "LibraryTableToXml".Contains(buttonTag) ? LibraryType.LibraryTableXmlFile :
                "CreateUserCpt".Contains(buttonTag) ? LibraryType.CreateUserCpt : LibraryType.Undefined;
        }

        /// <summary>
        /// Logs the specified data
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="para">The para.</param>
        private void Log(string format, params object[] para)
        {
            var msg = "";
            // Without parameters the format string is used verbatim, so messages containing
            // braces, such as the unsupported-tag text, are not parsed by string.Format.
            msg = para.Length == 0 ? format : string.Format(format, para);
            OnMessageEvent(new MessageEventArgs { Message = msg });
        }

        /// <summary>
        /// Called when [event aggregator set].
        /// </summary>
        protected override void OnEventAggregatorSet()
        {
            // Keeps only the most recent filter args; each publish overwrites the previous value.
            EventAggregator.GetEvent<LibraryFilterEvent>().Subscribe((args => { _filterSettings = args; }));
        }

        private void OnMessageEvent(MessageEventArgs e)
        {
            // Copied to a local so a handler removed between the null check and the call cannot
            // cause a NullReferenceException.
            EventHandler<MessageEventArgs> messageEvent = MessageEvent;
            if (messageEvent != null)
            {
                messageEvent(this, e);
            }
        }

        protected virtual void OnProcessorCompleteEvent(DataEventArgs<ILibraryConcrete> e)
        {
            EventHandler<DataEventArgs<ILibraryConcrete>> handler = ProcessorCompleteEvent;
            handler?.Invoke(this, e);
        }


        /// <summary>
        /// Called when [view set].
        /// </summary>
        private void OnViewSet()
        {
            // Both list-box events go through EventFactory, which picks the concrete event from
            // the sender and args; Execute receives this handler as its sender.
            var factory = Container.Resolve<EventFactory>();
            // Setting up event handlers for this class.
            // Subscribing to the list boxes DoubleClick event here.
            CptView.lstPayloadData.DoubleClick += (s, arg1) => factory.GetConcreteEvent(s, arg1).Execute(this,
                EventArgs.Empty);
            // Subscribing to the list boxes SelectedIndexChanged
            CptView.lstPayloadData.SelectedIndexChanged += (s, arg2) => factory.GetConcreteEvent(s, arg2)
                .Execute(this, EventArgs.Empty);
        }
    }
}
