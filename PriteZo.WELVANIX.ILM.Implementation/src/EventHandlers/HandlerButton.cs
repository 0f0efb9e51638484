namespace PriteZo.WELVANIX.ILM.Implementation.EventHandlers
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    using log4net;

    using Microsoft.Practices.Prism.PubSubEvents;
    using Microsoft.Practices.Unity;

    using PriteZo.WELVANIX.Common.Library.Entities;
    using PriteZo.WELVANIX.Common.Library.Interfaces;
    using PriteZo.WELVANIX.Common.Library.Processors.Libraries;
    using PriteZo.WELVANIX.Global.Common.Library.Attributes;
    using PriteZo.WELVANIX.Global.Common.Library.Events;
    using PriteZo.WELVANIX.Global.Common.Library.Implementation;
    using PriteZo.WELVANIX.ILM.Implementation.EventHandlers;
    using PriteZo.WELVANIX.ILM.Implementation.Interfaces;
    using PriteZo.WELVANIX.ILM.Implementation.Libraries;
    using PriteZo.WELVANIX.ILM.Implementation.ViewModels;
    using PriteZo.WELVANIX.Office.Interop.Library.Interfaces;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
    using PriteZo.WELVANIX.SharePointConnector.Library;

    using Properties = PriteZo.WELVANIX.Common.Library.Properties;
    using Visibility = System.Windows.Visibility;

    /// <summary>
    /// A handler for buttons in the Word Add-in.  Don't change button tools to point to this class, rather change the <see cref="EventFactory" />
    /// to point any <see cref="System.Windows.Forms.Button" />.Tag event to this handler.
    /// </summary>
    [UseCase("020-010-010-040-040")]
    public class HandlerButton : HandlerBase
    {
        /// <summary>
        /// The logger is keyed by the declaring type. It is passed to the Log4NetEvent when a tool
        /// strip action throws.
        /// </summary>
        private readonly ILog _log4NetLog = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set from the sender on each Execute. It is null when the sender is not an
        /// IWordDocumentImplementation, and the cleanup cases call through it.
        /// </summary>
        private IWordDocumentImplementation WordContainer { get; set; }

        /// <summary>
        /// Invokes on real button click events
        /// </summary>
        /// <param name="sender">Invoking sender</param>
        /// <param name="e">Event args</param>
        public override void Execute(object sender, EventArgs e)
        {
            // EventArgs is replaced by e here, while EventSender keeps the value EventFactory set.
            // The routing below reads EventSender.
            Sender = sender;
            EventArgs = e;

            WordContainer = sender as IWordDocumentImplementation;

            // Our use cases don't use any buttons so if it's a change you make to the Word AddIn add a ToolStripButton for linking and see if your implementation is invoked
            // on click events

            if (EventSender is ToolStripButton)
            {
                // Tool strip buttons are checked first. Any other sender, including a plain
                // Button, falls through to ProcessButton.
                ProcessToolStripButton();
                return;
            }

            ProcessButton();
        }

        /// <summary>
        /// Button click waiting...
        /// </summary>
        private void ProcessButton()
        {
            // Our use cases don't use any buttons

            var button = EventSender as Button;
            // A non-Button sender is logged and ignored, not thrown.
            if (button == null)
            {
                LogWarning("{0}.ProcessButton: sender was null, was expecting a button - ABORTED!!", Name);
                return;
            }

            if (button.Tag is ButtonEventArgs)
            {
                var args = button.Tag as ButtonEventArgs;

                // AT: User clicked on some type of button.  
                var concreteControl = args.Content as IContentControlConcrete;

                // The input flag and radio selection must be set before Process, which is the step
                // that uses them.
                concreteControl.IsAdditionalInputRequired = false;
                // The selection is the tag with a leading colon, so a tag of 2 gives ":2".
                concreteControl.SelectedRadioInput = ":" + args.Tag;
                concreteControl.Process();
            }

            // String tags are only logged. A tag of any other type does nothing.
            if (button.Tag is string)
            {
                Logger.Log("NOT SUPPORTED: button tag [{0}] in HandlerButton class", button.Tag);
            }
        }

        /// <summary>Prompts to reset the built in libraries.</summary>
        /// <param name="MessageBoxCaption">The message box caption to use.</param>
        public void PromptToResetBuitInLibraries(string MessageBoxCaption)
        {
            // AT: If all versions are the same (WELVANIX, custom and in both WELVANIX and custom emb. files) don't prompt to update the
            // built in libraries unless the message window caption is that of the API - which happens when a library adaptation
            // might have been changed in code and the current version users in the AppConfig is stale.

            EmbeddedFileUtil util = Container.Resolve<EmbeddedFileUtil>();
            // Three manifests are compared: what is extracted now, what ships as the default
            // built-ins, and any custom package.
            LibrariesManifest installed = util.GetInstalledLibrariesManifest();
            LibrariesManifest defaults = util.GetDefaultBuiltInLibrariesManifest();
            LibrariesManifest customs = util.GetCustomLibrariesManifest();

            // The prompt is skipped only when the installed versions match the defaults, the
            // custom package has zero versions, and the caption is not the reset window title. The
            // caption comparison ignores case.
            if (installed.WelvanixVersion == defaults.WelvanixVersion &&
                installed.CustomVersion == defaults.CustomVersion &&
                customs.WelvanixVersion == 0 &&
                customs.CustomVersion == 0 &&
                !MessageBoxCaption.Equals(Properties.Resources.Reset_BuiltInLibraries_Window_Title, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // The custom package's version pair uses the manifest format; the installed and
            // available messages take their two versions themselves ({0} {1}).
            string customVersion = string.Format(Properties.Resources.Welvanix_Libraries_Manifest_Versions, customs.WelvanixVersion, customs.CustomVersion);

            string installedMessage = string.Format(Properties.Resources.Reset_BuiltInLibraries_Installed_Message, installed.WelvanixVersion, installed.CustomVersion);
            string availableMessage = string.Format(Properties.Resources.Reset_BuiltInLibraries_Available_Message, defaults.WelvanixVersion, defaults.CustomVersion);
            string customMessage = string.Format(Properties.Resources.Reset_BuiltInLibraries_Custom_Package_Message, customVersion);

            // Both prompts share one template. Only the second part differs: custom package text
            // or available built-in text.
            string promptingMessage = string.Format(Properties.Resources.Reset_BuiltInLibraries_Prompt, installedMessage, customMessage);
            string promptingMessageBuiltIns = string.Format(Properties.Resources.Reset_BuiltInLibraries_Prompt, installedMessage, availableMessage);

            // #42 AT: If a custom package is being used - override the default behavior

            bool presentCustomPackage = customs.WelvanixVersion != 0 || customs.CustomVersion != 0 || customs.Libraries.Count != 0;
            // A package counts as present if either version is non-zero or it lists any library.
            // So a zero-versioned package with libraries still gets the custom message.
            string message = presentCustomPackage ? promptingMessage : promptingMessageBuiltIns;

            // Nothing is deleted or refreshed unless the user answers Yes.
            if (MessageBox.Show(message, MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // UI triggered
                // Simply removing the built in library folder (in the user's temp folder) will cause the
                // WELVANIX API to extract newer copies of the old files OR if packages are present - new files

                string builtInLibraryPath = AppSettings.GetSetting("BuiltInLibrary");
                // The existence check stops a folder that was never extracted, or was already
                // removed, from throwing. The delete is recursive.
                if (Directory.Exists(builtInLibraryPath))
                {
                    Directory.Delete(builtInLibraryPath, true);
                }

                // Re-extraction runs in the background, so this method returns before the
                // libraries are rebuilt.
                RefreshLibraries();
            }
        }

        /// <summary>Process a tool strip button.</summary>
        private void ProcessToolStripButton()
        {
            // AT: Pop out events come here and are ignored
            var btn = EventSender as ToolStripButton;
            // The button stays disabled while the action runs. The finally block below turns it
            // back on once the try is entered.
            btn.Enabled = false;

            // Our use cases do not use any button click events - you can use ToolStripButton Tags to invoke the event handler with a tag that will
            // route to the right presenter or number of operations to perform.  You need to look at how the various presenters are invoked 
            // to see how the current operation pattern works

            if (btn.Tag == null)
            {
                // A button without a tag is rejected outright.
                throw new NotSupportedException("You must supply a tag for tool strip buttons!");
            }

            // Pop-out buttons return here without logging. EventFactory also skips logging them.
            if (btn?.Name.StartsWith("btnPopOut") ?? false)
            {
                return; // No tag -- its just a text box unchecking the word doc's check box control
            }

            Logger.Log("{0}.ProcessToolStripButton: handling click for [{1}]", Name, btn.Tag);

            try
            {
                // AT: Processing click events that routed here implies they don't have another concrete implementation as is
                // the case with Popout, Libraries and Filters.  So code them here.

                // ASSUMPTION: The event handler is responsible for re-enabling the button once completed.
                // Hence the disable above - the event handler is just routing render status where a disable/enable
                // was not appropriate.

                string btnTag = $"{btn.Tag}";
                // Tags ending in mp4, rtf or docx are treated as file paths and opened with their
                // associated program. The suffix match ignores case.
                if (btnTag.ToLower().EndsWith("mp4") || btnTag.ToLower().EndsWith("rtf") || btnTag.ToLower().EndsWith("docx"))
                {
                    var videoPath = btnTag ?? "";
                    // A missing file shows a notice instead of reaching Process.Start.
                    if (!File.Exists(videoPath))
                    {
                        MessageBox.Show("Video " + Path.GetFileNameWithoutExtension(videoPath) + " is currently under development - coming soon!", "NOT AVAILABLE");
                        return;
                    }

                    Process.Start(videoPath);
                return;
                }

                // The remaining tags must match exactly, including case.
                switch (btn.Tag.ToString())
                {
                    case "UpdateWarning":
                        {
                            // Word doc level
                            Logger.Log("{0}.ProcessToolStripButton: invoking ProcessEvent " + $"on IWordDocumentImplementation for tag {btn.Tag}", Name);
                            // This resolves the document implementation from the container rather
                            // than using WordContainer, and processes it as a Warning.
                            var processor = Container.Resolve<IWordDocumentImplementation>();
                            processor.ProcessEvent(this, new WordProcessEventArgs { ToolStripButton = btn, EventArgs = EventArgs, ProcessType = Office.WordAddIn.Library.Types.ProcessType.Warning });
                            break;
                        }
                    case "RefreshLibraries":
                        {
                            // Passing the reset window title forces the prompt even when every
                            // version already matches.
                            PromptToResetBuitInLibraries(Properties.Resources.Reset_BuiltInLibraries_Window_Title);
                            break;
                        }

                    case "UpdateSynopsis":
                        {
                            try
                            {
                                // Notifications are cleared and the warning progress hidden before
                                // the synopsis update.
                                EventAggregator.GetEvent<NotificationEvent>().Publish(new NotificationEventArgs(Global.Common.Library.Types.NotificationType.Clear));
                                EventAggregator.GetEvent<ProgressEvent>().Publish(new ProgressEventArgs { IsVisible = false, EventType = Global.Common.Library.Types.ProgressEventType.Warning, Tag = "Warning" });
                                var updateSynopsis = Container.Resolve<ProcessorUpdateSynopsis>();
                                // DoEvents lets the hidden button repaint before the long update.
                                // The finally restores visibility after the break or on failure.
                                btn.Visible = false;
                                Application.DoEvents();
                                updateSynopsis.UpdateSynopsisTable();
                                break;
                            }
                            finally
                            {
                                btn.Visible = true;
                            }
                        }

                    case "AboutBuiltInLibraries":
                        {
                            // Shows the installed Welvanix and custom versions and the default Welvanix
                            // version.
                            EmbeddedFileUtil util = Container.Resolve<EmbeddedFileUtil>();
                            LibrariesManifest installed = util.GetInstalledLibrariesManifest();
                            LibrariesManifest defaults = util.GetDefaultBuiltInLibrariesManifest();

                            MessageBox.Show(
                                string.Format(
                                    Properties.Resources.About_BuiltIn_Libraries_Message,
                                    installed.WelvanixVersion,
                                    installed.CustomVersion,
                                    defaults.WelvanixVersion),
                                Properties.Resources.About_BuiltIn_Libraries_Caption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);

                            break;
                        }

                    case ":CleanUp:Example":
                    case ":CleanUp:Instructional":
                        {
                            // Both cleanup tags make the same Cleanup call, with WordContainer as
                            // captured in Execute.
                            WordContainer.ProcessEvent(EventSender, new WordProcessEventArgs { EventArgs = EventArgs, ProcessType = Office.WordAddIn.Library.Types.ProcessType.Cleanup, ToolStripButton = EventSender as ToolStripButton }); // General for all specific
                            break;
                        }

                    case "LibraryFilter":
                    case "OpenLibraryFolder":
                        {
                            // Start View
                            var presenter = Container.Resolve<ILibraryPresenter>();
                            Logger.Log("\r\nHandlerButton.ProcessToolStripButton: processing button  [{0}] using presenter [{1}]", btn.Tag, presenter.GetType().FullName);

                            var presenterArgs = new PresenterEventArgs { Sender = btn, WordDocument = WordDocumentInstance };
                            // Args and Sender are set on the presenter before Initialize, which
                            // receives the same args.
                            presenter.Args = presenterArgs;
                            presenter.Sender = Sender;
                            presenter.Initialize(this, presenterArgs);
                            presenter.ShowView();

                            // Changes were made in the presenter pallete via the library filters and the user has asked to see changes that match
                            // current state - so code route and/or other events to set EventArgs as you wish to process the entire form again
                            // per that state.

                            var contentArg = this.EventArgs as ContentControlEventArgs;
                            if (contentArg != null)
                            {
                                // This applies only when the args are ContentControlEventArgs. The
                                // flag is cleared after the view has been shown.
                                contentArg.ProcessControlAgain = false;
                            }

                            // End View
                            break;
                        }

                    case "Config":
                        // Opens the application's .config file with its associated program.
                        var configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                        Process.Start(configFile);

                        break;

                    default:
                        // Unknown tags are logged, not treated as errors.
                        Logger.Log("{0}.ProcessToolStripButton: You selected [{1}]  NOT HANDLED (default operation just logs)", Name, btn.Tag);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are published through Log4NetEvent instead of being rethrown, so a
                // failing action does not reach the caller.
                var eventArgs = Container.Resolve<Log4NetEventArgs>();
                eventArgs.SetLog4NetEventArgs(_log4NetLog, "Initialize", ex.Message, ex);

                EventAggregator.GetEvent<Log4NetEvent>().Publish(eventArgs);
            }
            finally
            {
                btn.Enabled = true;
            }
        }

        /// <summary>
        /// Unpacks any updates and rebuilds the built-in libraries in the background, showing progress in the main user control
        /// </summary>
        private void RefreshLibraries()
        {
            // Progress is shown and the refresh button disabled here, on the UI thread, before the
            // worker starts. The completion handler reverses both. Only the WPF pane has them: the
            // WinForms pane (UseWpfPanel off) is no ICptMainUserControl and refreshes without.
            var util = Container.Resolve<EmbeddedFileUtil>();
            ICptMainUserControl CurrentUserControl = Container.Resolve<IUserControl>() as ICptMainUserControl;

            if (CurrentUserControl != null)
            {
                CurrentUserControl.extProgress.Visibility = Visibility.Visible;
                CurrentUserControl.tbtnRefreshLibraries.IsEnabled = false;
            }

            BackgroundWorker worker = new BackgroundWorker
            {
                WorkerReportsProgress = true
            };

            // This runs on a background thread. Updates are unpacked first, then the embedded
            // files are given their XML, then the libraries are built from that list.
            worker.DoWork += (sender, e) =>
            {
                // This call - even with background worker, may take some time - we want people to see busy indicator while this happens
                // if they don't then subsequent calls to the Word Add-In might be stale/null

                Logger.Log("{0}.ProcessToolStripButton: Checking for packages (will unpack if exist)", Name);

                // Refresh to make sure the data is read/extracted again from Word AddIn embbded resources and also re-check the packages (if any)
                var dataFacade = Container.Resolve<ICptDataFacade>();
                dataFacade.UnpackageUpdates(this, System.EventArgs.Empty);

                // The worker is passed in so extraction can report progress.
                var eventArgs = new DataEventArgs<List<string>>(util.EnsureAllEmbeddedFilesHaveXml(null, worker));
                var bll = Container.Resolve<ILibraryBll>();
                bll.CreateXElementFromXmlFiles(eventArgs);
            };

            worker.ProgressChanged += (sender, e) =>
            {
                // Only reports that carry a RefreshLibrariesModel move the bar. The percentage
                // sets the value and the status text sets the tooltip.
                if (e.UserState is RefreshLibrariesModel && CurrentUserControl != null)
                {
                    var model = e.UserState as RefreshLibrariesModel;

                    CurrentUserControl.extProgress.Value = e.ProgressPercentage;
                    CurrentUserControl.extProgress.ToolTip = model.ProcessStatus;
                }
            };

            worker.RunWorkerCompleted += (sender, e) =>
            {
                if (e.Error != null)
                {
                    var errorArgs = Container.Resolve<Log4NetEventArgs>();
                    errorArgs.SetLog4NetEventArgs(_log4NetLog, "RefreshLibraries", e.Error.Message, e.Error);
                    EventAggregator.GetEvent<Log4NetEvent>().Publish(errorArgs);

                    MessageBox.Show(
                        e.Error.Message,
                        Properties.Resources.WELVANIX_Libraries_Window_Title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    if (CurrentUserControl != null)
                    {
                        CurrentUserControl.extProgress.Visibility = Visibility.Collapsed;
                        CurrentUserControl.tbtnRefreshLibraries.IsEnabled = true;
                    }
                    return;
                }

                // The manifest is read after the work so the message shows the newly installed
                // versions.
                LibrariesManifest installed = util.GetInstalledLibrariesManifest();
                string installedVersion = string.Format(Properties.Resources.Welvanix_Libraries_Manifest_Versions, installed.WelvanixVersion, installed.CustomVersion);

                MessageBox.Show(
                    string.Format(Properties.Resources.Reset_Libraries_Complete_Message, installedVersion),
                    Properties.Resources.WELVANIX_Libraries_Window_Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);

                // The progress bar is hidden and the button re-enabled only after the message box
                // is dismissed.
                if (CurrentUserControl != null)
                {
                    CurrentUserControl.extProgress.Visibility = Visibility.Collapsed;
                    CurrentUserControl.tbtnRefreshLibraries.IsEnabled = true;
                }
            };

            worker.RunWorkerAsync();
        }
    }
}
