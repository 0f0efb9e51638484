/*
 * Static helpers that the Word add-in uses to connect its library pane to a SharePoint source,
 * refresh that pane, and manage the local library folders and technical tips page. ForceToSync is
 * the entry point. It checks the active document with IsValidDocument, connects through ConectToSP
 * when needed, and stores the context in the Configurations instance held in the Unity container.
 * It then runs RefreshInstructionalPanel, which resets the task pane and marks each Word document
 * in WordDocuments for synchronization. The container and the static WordDocuments list are the
 * state these methods share. The remaining helpers handle the tech tips pane, folder migration,
 * environment-variable expansion and locked-file checks.
 */
using log4net;
using Microsoft.Practices.Unity;
using Microsoft.SharePoint.Client;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls.Primitives;
using PriteZo.WELVANIX.Common.DataContracts.Utils;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Common.Library.Interfaces;
using PriteZo.WELVANIX.Common.Library.Utils;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.ILM.Implementation.ViewModels;
using PriteZo.WELVANIX.ILM.Properties;
using PriteZo.WELVANIX.Office.SharePoint.Library.ClaimsAuth;
using PriteZo.WELVANIX.Office.WordAddIn.Library;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.SharePointConnector;
using PriteZo.WELVANIX.SharePointConnector.Library;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.ILM
{
    /// <summary>
    /// Holds no instance state; every member is static and works on the add-in globals, the Unity
    /// container passed in, or WordDocuments.
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// One logger shared by all methods and named after the declaring type, so entries from
        /// IsValidDocument, CheckFileIsOpen and the tech tips methods all appear under this class.
        /// </summary>
        private static readonly ILog MobjLog = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Documents tracked by the add-in; it is assigned outside this class and may be null or
        /// empty, which RefreshInstructionalPanel and UpdateStatusIcon both check before iterating.
        /// Entries whose WordDocumentInstance is not a Word.Document are skipped.
        /// </summary>
        public static List<PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces.IWordDocument> WordDocuments { get; set; }

        /// <summary>Forces to sync.</summary>
        /// <param name="Container">The container.</param>
        /// <param name="PbUseCashedFiles">if set to <c>true</c> [pb use cashed files].</param>
        /// <returns>ClientContext.</returns>
        public static ClientContext ForceToSync(IUnityContainer Container, out bool PbUseCashedFiles)
        {
            // Starts as a fresh instance so the SPClientContext check near the end works even when
            // no configuration is registered; the first branch below replaces it with the
            // registered one.
            Configurations LobjConfiguration = new Configurations();
            ClientContext LobjContext = null;
            // Default for every return path; only a cancelled credentials dialog in ConectToSP
            // sets it to true.
            PbUseCashedFiles = false;

            // Validity is decided by the companion add-in with ProgId "PriteZo.WELVANIX.ICM". When
            // that add-in is absent or fails, every document counts as invalid.
            if (!IsValidDocument(Globals.ThisAddIn.Application.ActiveWindow.Document))
            {
                // Looks only at the pane of the active window. For an invalid document, a visible
                // pane is simply hidden; otherwise the user sees a warning. Either way null is
                // returned and no connection is attempted.
                var LobjMainTaskPane = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(LobjTaskPane => LobjTaskPane.Control != null && LobjTaskPane.Control is CptMainUserControl && LobjTaskPane.Window == Globals.ThisAddIn.Application.ActiveWindow);
                if (LobjMainTaskPane != null && LobjMainTaskPane.Visible)
                {
                    LobjMainTaskPane.Visible = false;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(text: "This feature is only available in a supported document!", caption: "NOT APPLICABLE", buttons: System.Windows.Forms.MessageBoxButtons.OK, icon: System.Windows.Forms.MessageBoxIcon.Exclamation);
                }

                return LobjContext;
            }

            // A registered configuration means an earlier call already ran. It connects again only
            // when the stored context is null, so a stored context is reused, and in that case
            // this method returns null even though SPClientContext is set.
            if (Container.IsRegistered<Configurations>())
            {
                LobjConfiguration = Container.Resolve<Configurations>();
                if (Settings.Default.IsSharePoint)
                {
                    LobjConfiguration.IsSharePoint = true;
                    if (LobjConfiguration.SPClientContext == null)
                    {
                        LobjContext = ConectToSP(Container, LobjConfiguration, out PbUseCashedFiles);
                    }
                }
            }
            else
            {
                if (Settings.Default.IsSharePoint)
                {
                    LobjContext = ConectToSP(Container, LobjConfiguration, out PbUseCashedFiles);

                    LobjConfiguration.IsSharePoint = true;
                    // Registered even when the connection failed or the dialog was cancelled; the
                    // next call then takes the branch above and retries, because SPClientContext
                    // is still null.
                    Container.RegisterInstance(LobjConfiguration);
                }
            }

            // Refreshing Instructional panel
            if (LobjConfiguration.SPClientContext != null)
            {
                // Runs whenever a context exists, including a reused one, so the panel refresh
                // also happens on calls that make no new connection. With the SharePoint setting
                // off, no context exists and the refresh is skipped.
                RefreshInstructionalPanel(Container, LobjConfiguration);
            }

            return LobjContext;
        }

        /// <summary>Connects to sp.</summary>
        /// <param name="Container">The container.</param>
        /// <param name="LobjConfiguration">The lobj configuration.</param>
        /// <param name="PbUseCashedFiles">if set to <c>true</c> [pb use cashed files].</param>
        /// <returns>ClientContext.</returns>
        private static ClientContext ConectToSP(IUnityContainer Container, Configurations LobjConfiguration, out bool PbUseCashedFiles)
        {
            ClientContext LobjContext = null;
            PbUseCashedFiles = false;

            // Source names are compared exactly and case-sensitively; any other value leaves the
            // context null and PbUseCashedFiles false.
            if (Settings.Default.LMA_DEFAULT_SOURCE.Equals("SharePoint"))
            {
                if (Settings.Default.LMA_USE_WINDOWS_AUTHENTICATION)
                {
                    LobjContext = new ClientContext(Settings.Default.LMA_DEFAULT_URL);
                    LobjContext.AuthenticationMode = ClientAuthenticationMode.Default;
                    LobjContext.Credentials = System.Net.CredentialCache.DefaultNetworkCredentials;
                    // The first ExecuteQuery runs with nothing loaded, so a bad URL or rejected
                    // Windows credentials throw here, before any list is requested; such
                    // exceptions reach the caller of ForceToSync.
                    LobjContext.ExecuteQuery();

                    //Load SharePoint libraries
                    var items = LobjContext.Web.Lists;
                    LobjContext.Load(items);
                    LobjContext.ExecuteQuery();

                    // The context is stored only after both round trips succeed.
                    LobjConfiguration.SPClientContext = LobjContext;
                }
                else
                {
                    // Get SharePoint credentials from user
                    frmCredentials LobjfrmCredentials = new frmCredentials(Container);
                    // The dialog builds the authenticated context and only an OK result takes it.
                    // Any other result leaves the context null and tells the caller to fall back
                    // to cached files.
                    if (LobjfrmCredentials.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        LobjConfiguration.SPClientContext = LobjfrmCredentials.MobjContext;
                        LobjContext = LobjfrmCredentials.MobjContext;
                    }
                    else
                    {
                        PbUseCashedFiles = true;
                    }
                }
            }
            else if (Settings.Default.LMA_DEFAULT_SOURCE.Equals("SharePoint Online"))
            {
                // The online authentication control is registered through the data access layer's
                // environment registration, which runs only while that control is not yet
                // registered in this container.
                if (!Container.IsRegistered<ISpAuthControl>())
                {
                    Container.Resolve<ICptDataAccessLayer>().RegisterEnvironment(Container);
                }

                var spOnlineAuth = Container.Resolve<ISpAuthControl>();
                var spArgs = new ClaimEventArgs
                {
                    TargetSiteUrl = Settings.Default.LMA_DEFAULT_URL,
                    PopUpHeight = 0,
                    PopUpWidth = 0
                };
                // Initialize is called with a null first argument and zero pop-up sizes. Whatever
                // context it produces, including null, is written to the configuration before the
                // null check below.
                spOnlineAuth.Initialize(null, spArgs);
                LobjConfiguration.SPClientContext = spOnlineAuth.ClientContext;

                if (spOnlineAuth.ClientContext != null)
                {
                    // LoadSharePointLists makes one round trip to confirm the context works and
                    // returns that same context.
                    LobjContext = LoadSharePointLists(LobjConfiguration.SPClientContext, LobjConfiguration);
                }
            }

            return LobjContext;
        }

        /// <summary>Moves the old libraries.</summary>
        /// <param name="Container">The container.</param>
        public static void MoveOldLibraries(IUnityContainer Container)
        {
            // Both paths come from app settings. A missing old folder makes GetFiles below throw,
            // while a missing new folder is created first.
            IAppSettings AppSettings = Container.Resolve<IAppSettings>();
            var oldPath = AppSettings.GetSetting("OldDirectory");
            var newPath = AppSettings.GetSetting("LibraryLocation");

            System.IO.DirectoryInfo RootDirocrory = new System.IO.DirectoryInfo(oldPath);

            //Check if location exists
            if (!System.IO.Directory.Exists(newPath))
            {
                System.IO.Directory.CreateDirectory(newPath);
            }

            // Move files
            foreach (System.IO.FileInfo File in RootDirocrory.GetFiles())
            {
                // Files that already exist at the destination stay in the old folder.
                // WelvanixLibraries.zip is never moved.
                if (!System.IO.File.Exists(newPath + @"\" + File.Name))
                {
                    if (File.Name != "WelvanixLibraries.zip")
                    {
                        // Combine the strings into a full path
                        File.MoveTo(newPath + @"\" + File.Name);
                    }
                }
            }

            // Move Directories
            foreach (System.IO.DirectoryInfo Directory in RootDirocrory.GetDirectories())
            {
                // Only two folder names are handled; every other subfolder stays where it is.
                // Instructions is moved within the old folder into its BuiltInLibrary subfolder,
                // while RichText goes to the new location. In both cases an existing destination
                // leaves the source untouched.
                if (Directory.Name == "Instructions")
                {
                    string destinationDir = System.IO.Path.Combine(oldPath + @"\BuiltInLibrary", Directory.Name);
                    if (!System.IO.Directory.Exists(destinationDir))
                    {
                        System.IO.Directory.Move(Directory.FullName, destinationDir);
                    }
                }
                else if (Directory.Name == "RichText")
                {
                    string destinationDir = System.IO.Path.Combine(newPath, Directory.Name);
                    if (!System.IO.Directory.Exists(destinationDir))
                    {
                        System.IO.Directory.Move(Directory.FullName, destinationDir);
                    }
                }
            }
        }

        /// <summary>Loads the share point lists.</summary>
        /// <param name="PobjContext">The pobj context.</param>
        /// <param name="LobjConfiguration">The lobj configuration.</param>
        /// <returns>ClientContext.</returns>
        private static ClientContext LoadSharePointLists(ClientContext PobjContext, Configurations LobjConfiguration)
        {
            // The PobjContext argument is overwritten, so the value passed in does not matter. The
            // web title is loaded only to force one round trip, and a failure throws from
            // ExecuteQuery.
            Web site = LobjConfiguration.SPClientContext.Web;
            LobjConfiguration.SPClientContext.Load(site, LobJW => LobJW.Title);
            LobjConfiguration.SPClientContext.ExecuteQuery();
            PobjContext = LobjConfiguration.SPClientContext;
            return PobjContext;
        }

        /// <summary>Refreshes the instructional panel.</summary>
        /// <param name="Container">The container.</param>
        /// <param name="PobjConfiguration">The pobj configuration.</param>
        public static void RefreshInstructionalPanel(IUnityContainer Container, Configurations PobjConfiguration)
        {
            //Syncing before Resetting or Synchronizing the library
            frmProcessing LobjfrmProcessing = new frmProcessing(PobjConfiguration, Container);
            // The modal processing dialog runs before anything else here. Cancel ends the refresh
            // at once, so the task pane is not reset and no document is marked; the form's
            // LbUpdateStatusIcon flag decides whether the status icons are recomputed first.
            System.Windows.Forms.DialogResult LobjDialogResult = LobjfrmProcessing.ShowDialog();
            if (LobjDialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                if (LobjfrmProcessing.LbUpdateStatusIcon)
                {
                    UpdateStatusIcon(PobjConfiguration, Container);
                }

                return;
            }

            //to restric work offline feature to work in when refreshing
            Globals.ThisAddIn.MbIsWorkingOffLine = false;
            // Online mode is forced before the reset, so UpdateSPStatus shows the connected icon
            // when the source is SharePoint.
            ResetTaskpane(Container, Globals.ThisAddIn.MbIsWorkingOffLine, false);

            var LobjForceToSynch = new ForceToSynch()
            {
                Documents = new Dictionary<string, bool>()
            };
            // A new ForceToSynch with an empty dictionary replaces any instance registered
            // earlier, so marks from a previous refresh are dropped.
            Container.RegisterInstance(LobjForceToSynch);

            //Refresh the cached browser
            Container.Resolve<ActiveWordInstance>().XElements = null;

            // Updating document configuration
            if (WordDocuments != null && WordDocuments.Count > 0)
            {
                WordDocuments.ForEach(LobjwordDoc =>
                {
                    var Document = LobjwordDoc.WordDocumentInstance as Word.Document;
                    if (Document != null)
                    {
                        // Keys are full paths. Two entries for the same document set the same key
                        // through the indexer, so duplicates add nothing and never throw.
                        LobjForceToSynch.Documents[Document.FullName] = true;
                    }
                });
            }
        }

        /// <summary>Resets the taskpane.</summary>
        /// <param name="Container">The container.</param>
        /// <param name="PbIsWorkOffline">if set to <c>true</c> [pb is work offline].</param>
        /// <param name="PbIsSaveConfig">if set to <c>true</c> [pb is save configuration].</param>
        public static void ResetTaskpane(IUnityContainer Container, Boolean PbIsWorkOffline, bool PbIsSaveConfig = false)
        {
            // Only the pane of the active window is reset; panes in other windows are left as they
            // are.
            var LobjMainTaskPane = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(LobjTaskPane => LobjTaskPane.Control != null && LobjTaskPane.Control is WfWpfMainUserControl && LobjTaskPane.Window == Globals.ThisAddIn.Application.ActiveWindow);
            if (LobjMainTaskPane != null && LobjMainTaskPane.Control is WfWpfMainUserControl)
            {
                // Screen updating stays off while the pane is hidden, reshown and cleared, and is
                // turned back on as the last step.
                Globals.ThisAddIn.Application.ScreenUpdating = false;
                LobjMainTaskPane.Visible = false;
                LobjMainTaskPane.Visible = true;
                var LobjCptMainUserControl = LobjMainTaskPane.Control as WfWpfMainUserControl;
                var MobjMainUserControlPresenter = Container.Resolve<IWordDocumentManager>().ChildContainer.Resolve<IMainUserControlPresenter>();
                // Only a save of the configuration clears the payload list; the tree nodes are
                // cleared on every reset.
                if (PbIsSaveConfig)
                {
                    (LobjCptMainUserControl.DataContext as CptMainUserControlViewModel).LstPayloadDataSource.Clear();
                }
                // ProcessNode(null) runs before the tree is emptied, and the status button is
                // rebuilt last from the current configuration.
                MobjMainUserControlPresenter.ProcessNode(null);
                LobjCptMainUserControl.trvLibraryData.Nodes.Clear();
                UpdateSPStatus(Container, PbIsWorkOffline, LobjCptMainUserControl);
                Globals.ThisAddIn.Application.ScreenUpdating = true;
            }
        }

        /// <summary>Updates the share point status.</summary>
        /// <param name="PobjContainer">The pobj container.</param>
        /// <param name="PbIsWorkOffline">if set to <c>true</c> [pb is work offline].</param>
        /// <param name="PobjCPTControl">The pobj CPT control.</param>
        public static void UpdateSPStatus(IUnityContainer PobjContainer, Boolean PbIsWorkOffline, WfWpfMainUserControl PobjCPTControl)
        {
            var LobjConfiguration = PobjContainer.Resolve<Configurations>();
            // The synchronization time is read before the branch and written to the tooltip in
            // both modes, even when the status button is collapsed.
            string SynchTime = PriteZo.WELVANIX.SharePointConnector.SPUtility.GetLastSynchronizationTime();

            if (LobjConfiguration.IsSharePoint)
            {
                // refresh and about button are not visible in case of SharePoint
                PobjCPTControl.btnSPStatus.Visibility = Visibility.Visible;
                PobjCPTControl.tbtnRefreshLibraries.Visibility = Visibility.Collapsed;
                PobjCPTControl.btnAboutLibraries.Visibility = Visibility.Collapsed;
            }
            else
            {
                // refresh and about button are visible in other cases
                PobjCPTControl.btnSPStatus.Visibility = Visibility.Collapsed;
                PobjCPTControl.tbtnRefreshLibraries.Visibility = Visibility.Visible;
                PobjCPTControl.btnAboutLibraries.Visibility = Visibility.Visible;
            }

            PobjCPTControl.btnSPStatus.ToolTip = "Last Updated : " + SynchTime;
            System.Windows.Controls.Image LobjImage = new System.Windows.Controls.Image();
            // Connected is shown only for a SharePoint source that is online; offline mode or a
            // non-SharePoint source both give the disconnected icon.
            LobjImage.Source = !PbIsWorkOffline && LobjConfiguration.IsSharePoint ? new System.Windows.Media.Imaging.BitmapImage(new Uri("../Resources/CPT/Connected.png", UriKind.RelativeOrAbsolute)) : new System.Windows.Media.Imaging.BitmapImage(new Uri("../Resources/CPT/Disconnect_16x.png", UriKind.RelativeOrAbsolute));
            PobjCPTControl.btnSPStatus.Content = LobjImage;
        }

        /// <summary>Updates the status icon.</summary>
        /// <param name="PobjConfiguration">The pobj configuration.</param>
        /// <param name="Container">The container.</param>
        public static void UpdateStatusIcon(Configurations PobjConfiguration, IUnityContainer Container)
        {
            bool LbStatus = false;
            // Without a context the status stays false, which UpdateSPStatus below receives as
            // offline.
            if (PobjConfiguration.SPClientContext != null)
            {
                // ExecuteQuery with nothing pending is used only as a reachability probe against
                // the stored site.
                try
                {
                    // check for site exists or not
                    PobjConfiguration.SPClientContext.ExecuteQuery();
                    LbStatus = true;
                }
                catch (Exception exp)
                {
                    // Only three network failure texts mean offline; any other exception still
                    // counts as reachable. For example, a message containing "Unable to connect"
                    // gives false, while an error without any of the three texts gives true.
                    LbStatus = exp.Message.Contains("remote name could not be resolved") || exp.Message.Contains("underlying connection was closed") || exp.Message.Contains("Unable to connect") ? false : true;
                }
            }

            // Updating document configuration
            if (WordDocuments != null && WordDocuments.Count > 0)
            {
                WordDocuments.ForEach(LobjwordDoc =>
                {
                    var Document = LobjwordDoc.WordDocumentInstance as Word.Document;
                    if (Document != null)
                    {
                        // Matches each document's own window rather than the active one, so every
                        // tracked document's pane gets the icon; panes are updated only when the
                        // source is SharePoint.
                        var LobjDocTaskPane = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(LobjTaskPane => LobjTaskPane.Control != null && LobjTaskPane.Control is WfWpfMainUserControl && LobjTaskPane.Window == Document.ActiveWindow);
                        if (LobjDocTaskPane != null && LobjDocTaskPane.Control is WfWpfMainUserControl)
                        {
                            var LobjCptMainUserControl = LobjDocTaskPane.Control as WfWpfMainUserControl;
                            if (PobjConfiguration.IsSharePoint)
                            {
                                Utility.UpdateSPStatus(Container, !LbStatus, LobjCptMainUserControl);
                            }
                        }
                    }
                });
            }
        }

        /// <summary>Determines whether the specified pobjdocument is valid document.</summary>
        /// <param name="Pobjdocument">The pobjdocument.</param>
        /// <returns><c>true</c> if valid document; otherwise, <c>false</c>.</returns>
        public static bool IsValidDocument(Word.Document Pobjdocument)
        {
            bool LbIsValid = false;
            // Every COM add-in of the document's application is scanned. An exception from one
            // add-in is logged at Info level and the scan moves on. The loop stops only when the
            // matching add-in exposes a non-null object, and that object's answer becomes the
            // result.
            foreach (Microsoft.Office.Core.COMAddIn LobjAddIn in Pobjdocument.Application.COMAddIns)
            {
                try
                {
                    if (LobjAddIn.ProgId.Equals("PriteZo.WELVANIX.ICM"))
                    {
                        // A direct cast, so an object of another type throws; the catch below logs
                        // it and the remaining add-ins are still checked.
                        ICPTRemoteAddin LobjRemoteAddin = (ICPTRemoteAddin)LobjAddIn.Object;
                        if (LobjRemoteAddin != null)
                        {
                            LbIsValid = LobjRemoteAddin.IsValidCPTDocument(Pobjdocument);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(MobjLog, Resources.Ms_AddInCaption, "IsValidDocument", ex.ToString(), LogLevel.Info);
                }
            }
            return LbIsValid;
        }

        /// <summary>Gets the document library list names.</summary>
        /// <param name="PobjClientContext">The pobj client context.</param>
        /// <returns>List&lt;System.String&gt;.</returns>
        public static List<string> GetDocumentLibraryListNames(ClientContext PobjClientContext)
        {
            // "Select" is always the first entry, so a web without document libraries returns a
            // single-item list.
            List<string> liNames = new List<string> { };

            var items = PobjClientContext.Web.Lists;
            PobjClientContext.Load(items);
            PobjClientContext.ExecuteQuery();
            liNames.Add("Select");
            foreach (var item in items)
            {
                // BaseType is compared by its text, ignoring case. For example, lists Documents
                // (DocumentLibrary) and Tasks (GenericList) give [Select, Documents].
                if (item.BaseType.ToString().Equals("DocumentLibrary", StringComparison.OrdinalIgnoreCase))
                {
                    liNames.Add(item.Title);
                }
            }
            return liNames;
        }

        /// <summary>Gets the translated string.</summary>
        /// <param name="PsTranslatedString">The ps translated string.</param>
        /// <returns>string.</returns>
        public static string GetTranslatedString(string PsTranslatedString)
        {
            // The pattern is lazy. In "%A%\x\%B%" it matches %A% and %B% separately, and each
            // token is replaced by its own variable's value.
            string LsPattern = @"\%.*?\%";
            // Only the first token is tested before any replacement. If there is no token, or the
            // first token's variable is unset or empty, the input is returned unchanged even if
            // later tokens could be resolved.
            System.Text.RegularExpressions.Match LsMatch = System.Text.RegularExpressions.Regex.Match(PsTranslatedString, LsPattern);
            if (!LsMatch.Success)
            {
                return PsTranslatedString;
            }
            string lsReplaced = System.Environment.GetEnvironmentVariable(LsMatch.Value.Replace("%", ""));
            if (string.IsNullOrEmpty(lsReplaced))
            {
                return PsTranslatedString;
            }

            // Each token is looked up separately and an unresolved one is left in place. For
            // example, with A=1 and B unset, "%A%-%B%" becomes "1-%B%"; with A unset and B=2, it
            // is returned as is.
            PsTranslatedString = System.Text.RegularExpressions.Regex.Replace(PsTranslatedString, LsPattern, LobjMatch =>
            {
                string LsValue = System.Environment.GetEnvironmentVariable(LobjMatch.Value.Replace("%", ""));
                return string.IsNullOrEmpty(LsValue) ? LobjMatch.Value : LsValue;
            });
            return PsTranslatedString;
        }

        /// <summary>Converts to tech tip file.</summary>
        /// <param name="PobjContainer">The pobj container.</param>
        /// <returns>string.</returns>
        public static string ConvertToTechTipFile(IUnityContainer PobjContainer)
        {
            // The tech tips pane of the active window; every branch below uses it.
            var LobjPaneTechTip = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(LobjTaskPane => LobjTaskPane.Control != null && LobjTaskPane.Control is ucTechTipControl && LobjTaskPane.Window == Globals.ThisAddIn.Application.ActiveWindow);

            var IsSharePoint = PobjContainer.Resolve<Configurations>().IsSharePoint;

            // Get Technical Tips
            Logger.Log(MobjLog, Resources.Ms_AddInCaption, "LoadTechTipFile", "Reading technical tips file path", LogLevel.Info);
            // The SharePoint and local libraries keep their instructions in separate folders under
            // the user profile; GetFiles throws if the chosen folder is missing.
            string LsInstructionPath = IsSharePoint ? GetTranslatedString(@"%USERPROFILE%\Documents\CptLibraries\SharePointLibrary\Instructions") : GetTranslatedString(@"%USERPROFILE%\Documents\CptLibraries\BuiltInLibrary\Instructions");
            Logger.Log(MobjLog, Resources.Ms_AddInCaption, "LoadTechTipFile", "Read technical tips file path", LogLevel.Info);
            // The first file whose name ends in ".htm", compared case-sensitively, counts as the
            // converted page; a ".html" file does not match.
            var LobjFile = System.IO.Directory.GetFiles(LsInstructionPath).FirstOrDefault(Lobjfile => Lobjfile.EndsWith(".htm"));
            var LixTechTipBrowser = LobjPaneTechTip.Control as ucTechTipControl;
            //Check for presence of Converted Tech Tips File
            if (!string.IsNullOrEmpty(LobjFile) && LobjFile.EndsWith(".htm"))
            {
                //Loads the Converted Tech Tips File to the Browser
                LobjPaneTechTip.Visible = true;
                Globals.ThisAddIn.MbIsTechTipEnabled = LobjPaneTechTip.Visible;
                Logger.Log(MobjLog, Resources.Ms_AddInCaption, "LoadTechTipFile", "Loading Technical Tips file", LogLevel.Info);
            }
            //Check for presence of Tech Tip File
            else if (System.IO.File.Exists(LsInstructionPath + @"\TechnicalTips.docx"))
            {
                //Convert the Tech Tip File to HTML File
                LobjPaneTechTip.Visible = true;
                Globals.ThisAddIn.MbIsTechTipEnabled = LobjPaneTechTip.Visible;
                // When only the .docx exists, it is looked up again by name ignoring case and
                // converted; the converter's return value becomes the result.
                LobjFile = System.IO.Directory.GetFiles(LsInstructionPath).FirstOrDefault(lsfile => System.IO.Path.GetFileName(lsfile).Equals("TechnicalTips.docx", StringComparison.OrdinalIgnoreCase));
                LobjFile = PobjContainer.Resolve<InstructionalTextControl>().ConvertDocxtoHtm(LobjFile);
            }
            //If both Tech tip and Converted tech tips files are not present, Message will be shown
            else
            {
                // With neither file present, the pane is hidden, its browser cleared and null
                // returned; the two warnings differ only in how the user is told to get the file.
                LobjPaneTechTip.Visible = false;
                LixTechTipBrowser.wbTechTips.Url = null;
                if (IsSharePoint)
                {
                    System.Windows.Forms.MessageBox.Show(text: string.Format("{0} is not present, please synch from SharePoint", "TechnicalTips.docx"), caption: "WELVANIX Intelligent Library Management", buttons: System.Windows.Forms.MessageBoxButtons.OK, icon: System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(text: string.Format("{0} is not present, please reopen the  document", "TechnicalTips.docx"), caption: "WELVANIX Intelligent Library Management", buttons: System.Windows.Forms.MessageBoxButtons.OK, icon: System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }

            return LobjFile;
        }

        /// <summary>Loads the tech tip file.</summary>
        /// <param name="PsFile">The ps file.</param>
        public static void LoadTechTipFile(string PsFile)
        {
            // The Uri is built first, so an empty or relative path throws before the pane is
            // touched.
            Uri LobjUri = new Uri(PsFile);
            var LobjPaneTechTip = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(LobjTaskPane => LobjTaskPane.Control != null && LobjTaskPane.Control is ucTechTipControl && LobjTaskPane.Window == Globals.ThisAddIn.Application.ActiveWindow)?.Control as ucTechTipControl;
            if (LobjPaneTechTip != null)
            {
                LobjPaneTechTip.wbTechTips.AllowNavigation = true;
            }
            // Navigation is enabled whenever the control exists, but the page is loaded only when
            // the control itself is visible; the log line is written in every case.
            if (LobjPaneTechTip != null && LobjPaneTechTip.Visible)
            {
                LobjPaneTechTip.wbTechTips.Url = new Uri(PsFile);
            }
            Logger.Log(MobjLog, Resources.Ms_AddInCaption, "LoadTechTipFile", "Technical Tips file has been loaded", LogLevel.Info);
        }

        /// <summary>Checks if WELVANIX library files any file open or not.</summary>
        /// <param name="PsWELVANIXLibraryPath">The ps WELVANIX library path.</param>
        /// <returns>true if files are open; otherwise, <c>false</c>.</returns>
        public static bool CheckFileIsOpen(string PsWELVANIXLibraryPath)
        {
            bool LbIsFileOpen = false;

            List<string> LobjFileNameCollection = new List<string>
            {
            };

            // Files are collected first, and subfolders are checked recursively before any file
            // here is opened. The recursion does not stop early, so every locked file in the tree
            // produces its own warning.
            foreach (string File in System.IO.Directory.GetFiles(PsWELVANIXLibraryPath))
            {
                LobjFileNameCollection.Add(File);
            }

            string[] LobjarrDirectoryNames = System.IO.Directory.GetDirectories(PsWELVANIXLibraryPath);
            foreach (string Directory in LobjarrDirectoryNames)
            {
                if (CheckFileIsOpen(Directory))
                {
                    LbIsFileOpen = true;
                }
            }

            foreach (string LsfileName in LobjFileNameCollection)
            {
                try
                {
                    // Opening with FileShare.None fails if any other process holds the file. Any
                    // exception, not only a sharing one, counts as open: it is logged, shown in a
                    // message box naming the file, and sets the result.
                    System.IO.File.Open(LsfileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read, System.IO.FileShare.None).Close();
                }
                catch (Exception ex)
                {
                    Logger.Log(MobjLog, Resources.Ms_AddInCaption, nameof(CheckFileIsOpen), ex.Message, LogLevel.Error);
                    System.Windows.Forms.MessageBox.Show(text: string.Format("{0} is open", LsfileName), caption: "Open File", buttons: System.Windows.Forms.MessageBoxButtons.OK, icon: System.Windows.Forms.MessageBoxIcon.Warning);
                    LbIsFileOpen = true;
                }
            }
            return LbIsFileOpen;
        }
    }
}
