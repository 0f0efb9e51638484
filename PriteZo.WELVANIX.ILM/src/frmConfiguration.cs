/*
 * Runs a modal Word add-in dialog that picks where libraries come from, connects to a SharePoint
 * site when needed, lets the user choose the instructional-text and content libraries, and saves
 * the choice. Load copies user settings and any Configurations registered in the Unity container
 * into the controls. A Connect button builds a SharePoint ClientContext and fills both library
 * lists. Save checks that context against the URL box, registers the configuration, writes
 * Settings.Default and resets the task pane. MobjConfigurations, MobjContainer and
 * Settings.Default are the shared state, and MobjContainer must be set before Load runs, which
 * only the two-argument constructor does.
 */
using Microsoft.Practices.Unity;
using Microsoft.SharePoint.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Common.Library.Utils;
using PriteZo.WELVANIX.ILM.NativeClass;
using PriteZo.WELVANIX.ILM.Properties;
using PriteZo.WELVANIX.Office.SharePoint.Library.ClaimsAuth;
using PriteZo.WELVANIX.Office.WordAddIn.Library;
using PriteZo.WELVANIX.SharePointConnector;
using PriteZo.WELVANIX.SharePointConnector.Library;

namespace PriteZo.WELVANIX.ILM
{
	public class frmConfiguration : System.Windows.Forms.Form
	{
        #region Member Variables
        /// <summary>
        /// Logger for the declaring type, passed to Logger.Log in every catch block of this form.
        /// </summary>
        private static readonly log4net.ILog MobjLog = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Win32 non-client left-button-down message, sent in pnlTitle_MouseMove together with
		/// HTCAPTION so that dragging the custom title bar moves this borderless form.
		/// </summary>
		public const int WM_NCLBUTTONDOWN = 0xA1;
		/// <summary>
		/// Hit-test code for the caption area, so Windows treats the click as a drag of the
		/// window's title.
		/// </summary>
		public const int HTCAPTION = 2;
        /// <summary>
        /// Source of Configurations, the data-access layer, ISpAuthControl and filter arguments.
        /// The parameterless constructor leaves it null, and frmConfiguration_Load dereferences it
        /// without a check.
        /// </summary>
        public IUnityContainer MobjContainer;
        
        /// <summary>
        /// Set to the saved source on Load and to the source combo's text after a successful Save.
        /// </summary>
        private string LsUpadateConfiguration = string.Empty;
        /// <summary>
        /// Working configuration. Load replaces it with the container's registered instance when
        /// there is one, so Connect and Save then change that shared object directly.
        /// </summary>
        private Configurations MobjConfigurations = new Configurations();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.TableLayoutPanel tlpBackground;
        private System.Windows.Forms.Label lblNote;
        private PriteZo.WELVANIX.Framework.ClientControls.PageHeading ucPageHeading;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private PriteZo.WELVANIX.Framework.ClientControls.PageFooter ucPageFooter;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private System.Windows.Forms.Panel pnlSharePointBody;
        private System.Windows.Forms.TableLayoutPanel tlpSharePoint;
        private System.Windows.Forms.ComboBox cbSourceType;
        private System.Windows.Forms.Label lblURL;
        private System.Windows.Forms.Panel pnlCredentials;
        private System.Windows.Forms.TableLayoutPanel tlpCredentials;
        private PriteZo.WELVANIX.SharePointConnector.ucCredentials ucCredentials;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.Label lblSource;
        private PriteZo.WELVANIX.Framework.ClientControls.TitleBar ucTitleBar;
        private System.Windows.Forms.Panel pnlLibrarySelection;
        private System.Windows.Forms.TableLayoutPanel tlpLibraries;
        private System.Windows.Forms.CheckBox cbLibraries;
        private System.Windows.Forms.Panel pnlLibrary;
        private System.Windows.Forms.TableLayoutPanel tblLibrary;
        private System.Windows.Forms.ComboBox cbLibraryData;
        private System.Windows.Forms.ComboBox cbInstructionalText;
        private System.Windows.Forms.Label lblInstructionalText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tblUrlConnection;
        private System.Windows.Forms.Button btnUrlConnect;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbWindowAuthentication;
        #endregion

        #region Properties

        /// <summary>
        /// Set true by LoadListForSharepoint and set false when btnConnect_Click catches an
        /// exception.
        /// </summary>
        public bool MbIsConnected { get; set; }

        /// <summary>
        /// When false, a successful SharePoint Save copies this form's context into the container's
        /// configuration, as long as both already hold one.
        /// </summary>
        public bool MbUpdateSetting { get; set; }

        #endregion

        #region Constructor

		/// <summary>
		/// Used by the designer. MobjContainer stays null, so Load would throw if this form were
		/// shown after this constructor.
		/// </summary>
		public frmConfiguration()
		{
			InitializeComponent();
		}

		/// <summary>
		/// PbUpdateSetting becomes MbUpdateSetting, which btnSave_Click checks before it copies the
		/// client context across.
		/// </summary>
		public frmConfiguration(IUnityContainer PobjContainer, bool PbUpdateSetting)
		{
			InitializeComponent();
			MobjContainer = PobjContainer;
			MbUpdateSetting = PbUpdateSetting;
        }
        #endregion

        #region Controls Event, Methods
        /// <summary>
        /// Load Configuration
        /// </summary>
        private void frmConfiguration_Load(object sender, EventArgs e)
        {
            // Starts from the saved source so that this field has a value even if the dialog
            // closes without saving.
            LsUpadateConfiguration = Settings.Default.LMA_DEFAULT_SOURCE;

            // Sharing the registered instance lets a context from an earlier connection in this
            // session count as connected.
            if (MobjContainer.IsRegistered<Configurations>())
            {
                MobjConfigurations = MobjContainer.Resolve<Configurations>();
            }
            ucPageHeading.IconImageBox.Image = Resources.Configuration;
            ucTitleBar.IconImageBox.Image = Resources.Configuration_16x16;
            ucPageFooter.lblSeparator.Visible = false;
            ucPageHeading.lblStepDesc.Visible = true;
            ucPageHeading.lblStepDesc.Text = "Specify the configuration to download Libraries and Instructional from a central location.";
            // Save starts disabled. LoadDefaultLibraies, LoadListForSharepoint and choosing a
            // source in cbSourceType_SelectedIndexChanged turn it back on.
            btnSave.Enabled = false;
            txtURL.Text = Settings.Default.LMA_DEFAULT_URL;
            cbWindowAuthentication.Checked = Settings.Default.LMA_USE_WINDOWS_AUTHENTICATION;
            if (!string.IsNullOrEmpty(Settings.Default.Username))
                ucCredentials.Username = Settings.Default.Username;
            // The list is a fresh copy from GetDefaultSourceType. Selecting an item runs
            // cbSourceType_SelectedIndexChanged, which shows or hides the controls for that
            // source.
            cbSourceType.DataSource = GetDefaultSourceType();

            // FindStringExact returns -1 when the saved source is not in the list. In that case
            // the first item stays selected and no libraries are loaded.
            if (!string.IsNullOrEmpty(Settings.Default.LMA_DEFAULT_SOURCE) && cbSourceType.FindStringExact(Settings.Default.LMA_DEFAULT_SOURCE) != -1)
            {

                cbSourceType.SelectedIndex = cbSourceType.FindStringExact(Settings.Default.LMA_DEFAULT_SOURCE);
                LoadDefaultLibraies();
            }
            // A live context from the container shows and enables the library panel and puts
            // "Connected" in the footer.
            if (MobjConfigurations != null && MobjConfigurations.SPClientContext != null)
            {
                pnlLibrarySelection.Visible = true;
                pnlLibrarySelection.Enabled = true;
                UpdateProgressBar("Connected", false);
            }
            // Runs last, so it hides the library panel for Built-In Libraries even when the block
            // above has just shown it.
            if (cbSourceType.SelectedValue.Equals("Built-In Libraries"))
            {
                pnlLibrarySelection.Visible = false;
            }
        }

       /// <summary>
       /// Move Window on panel mouse move
       /// </summary>
        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
		{
            try
            {
                // Only a left-button drag moves the window. Releasing capture first lets the
                // WM_NCLBUTTONDOWN/HTCAPTION message start the system's own caption drag.
                if (PobjMouseEventArgs.Button == MouseButtons.Left)
                {
                    PriteZo.WELVANIX.ILM.NativeClass.NativeMethods.ReleaseCapture();
                    PriteZo.WELVANIX.ILM.NativeClass.NativeMethods.SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, "Configurations", "pnlTitle_MouseMove", ex.ToString(), LogLevel.Error);
            }
		}

        /// <summary>
        /// Save to application settings
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The active Word document is taken before validation because the reset filter is
            // stored on it near the end of a successful save.
            Microsoft.Office.Interop.Word.Document LobjActiveDoc = Globals.ThisAddIn.Application.ActiveWindow.Document;
            UpdateProgressBar("Validating...", true);
            // The container's configuration. The checks below compare it with the form's working
            // copy and may copy a context between them.
            Configurations LobjTempConfigurations = MobjContainer.Resolve<Configurations>();
            try
            {
                // Only the two SharePoint sources set this. Built-In Libraries and Network
                // Location skip the context and field checks.
                MobjConfigurations.IsSharePoint = cbSourceType.SelectedValue.Equals("SharePoint Online") || cbSourceType.SelectedValue.Equals("SharePoint");

                if (MobjConfigurations.IsSharePoint)
                {

                    // btnSave's designer DialogResult is None (a button's Cancel closes the modal
                    // dialog under Mono before this handler runs). Save needs a context on either
                    // configuration and valid fields.
                    if (((MobjConfigurations.SPClientContext == null) && (LobjTempConfigurations.SPClientContext == null)) || !validateFields())
                    {
                        // None keeps the modal dialog open so the user can fix the input.
                        DialogResult = DialogResult.None;
                        UpdateProgressBar("Ready", false);
                        return;
                    }
                }

                // Outside update mode, when both configurations are SharePoint and both have a
                // context, the container's configuration takes the context this form connected
                // with.
                if ((!MbUpdateSetting && LobjTempConfigurations.IsSharePoint.Equals(MobjConfigurations.IsSharePoint)) &&
                    MobjConfigurations.IsSharePoint.Equals(LobjTempConfigurations.IsSharePoint) && MobjConfigurations.IsSharePoint &&
                    MobjConfigurations.SPClientContext != null && LobjTempConfigurations.SPClientContext != null)
                {
                    LobjTempConfigurations.SPClientContext = MobjConfigurations.SPClientContext;
                }

                // If the form never connected, it borrows the container's context. That context
                // must still match the URL below.
                if (MobjConfigurations.SPClientContext == null)
                {
                    MobjConfigurations.SPClientContext = LobjTempConfigurations.SPClientContext;
                }
                // The context URL must equal the trimmed text box exactly, using the default
                // case-sensitive comparison. A different case or an extra trailing slash brings up
                // the message even though the site is the same.
                if (MobjConfigurations.IsSharePoint &&
                    !(MobjConfigurations.SPClientContext != null && MobjConfigurations.SPClientContext.Url.Equals(txtURL.Text.Trim())))
                {
                    MessageBox.Show("You are not connected with specified SharePoint site url.To connect SharePoint site please click on 'Connect' button", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    DialogResult = DialogResult.None;
                    UpdateProgressBar("Ready", false);
                    return;
                }
                else
                {
                    // Later Resolve<Configurations> calls anywhere in the add-in return this
                    // object.
                    MobjContainer.RegisterInstance<Configurations>(MobjConfigurations);
                }
                // Looks for the tech-tip pane attached to the active Word window. The tip file is
                // reloaded only when that pane is visible, so it follows the new source.
                var LobjTechTipTaskPane = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(LobjTaskPane => LobjTaskPane.Control != null && LobjTaskPane.Control is ucTechTipControl && LobjTaskPane.Window == Globals.ThisAddIn.Application.ActiveWindow);
                if (LobjTechTipTaskPane != null && LobjTechTipTaskPane.Visible)
                {
                    string LsTechTipFileName = Utility.ConvertToTechTipFile(MobjContainer);
                    if (!string.IsNullOrEmpty(LsTechTipFileName))
                    {
                        Utility.LoadTechTipFile(LsTechTipFileName);
                    }
                }
                
                // Settings are written only after every check above has passed, so a rejected save
                // never changes the stored values.
                LsUpadateConfiguration = cbSourceType.Text;
                SaveConfigurationInUserSettings(MobjConfigurations);
                var LobjFilter = MobjContainer.Resolve<Office.WordAddIn.Library.Events.LibraryFilterEventArgs>();
                // The container's filter arguments get a fixed filter string. A new
                // LibraryFilterEventArgs built from that string is what gets stored on the active
                // document.
                LobjFilter.FilterInfo = "|||";
                Office.WordAddIn.Library.Events.LibraryFilterEventArgs LobjUpdatedFilter = new Office.WordAddIn.Library.Events.LibraryFilterEventArgs(LobjFilter.FilterInfo);
                Office.Interop.Library.Extensions.DocumentExtension.StoreFilterInformation(LobjActiveDoc, LobjUpdatedFilter);

                if (MobjConfigurations.IsSharePoint)
                {
                    // This flag is set on the container's filter arguments after the document copy
                    // has been stored, so the stored copy does not carry it.
                    LobjFilter.IsOnlyShowingCurrentVersion = true;
                }
                // Rebuilds the task pane from the newly registered configuration and data-access
                // layer.
                Utility.ResetTaskpane(MobjContainer, false, true);
                UpdateProgressBar("Saved", false);
                // Setting OK closes the modal dialog and returns OK to whoever showed it.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The exception is logged and shown. DialogResult is not set here, so the dialog
                // stays open.
                Logger.Log(MobjLog, "Configurations", "btnSave_Click", ex.ToString(), LogLevel.Error);
                MessageBox.Show(ex.Message, "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdateProgressBar("Error", false);
            }
        }
        /// <summary>
        /// Connect to server
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            UpdateProgressBar("Validating", true);
            // OR-ing keeps the protocols already enabled and adds TLS 1.2 for the whole process,
            // so every later connection gets it too.
            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;

            try
            {

                // Because this is forced to true, the SharePoint data-access layer is the one
                // registered below, whichever source is selected.
                MobjConfigurations.IsSharePoint = true;
                string LsURL = (!string.IsNullOrEmpty(txtURL.Text)) ? txtURL.Text.Trim() : string.Empty;

                if (!MobjConfigurations.IsSharePoint)
                {
                    MobjContainer.RegisterType<Office.WordAddIn.Library.Implementation.ICptDataAccessLayer, Data.Folder.Entities.FolderDal>();
                }
                else
                {
                    MobjContainer.RegisterType<Office.WordAddIn.Library.Implementation.ICptDataAccessLayer, Data.SharePoint.Entities.SharePointDal>();
                }

                // On-premises path. GetClientContext returns null after showing its own message,
                // and LoadListForSharepoint then shows "Error".
                if (cbSourceType.SelectedValue.Equals("SharePoint"))
                {
                    MobjConfigurations.SPClientContext = GetClientContext(LsURL);
                    LoadListForSharepoint(LsURL);
                }
                else if (cbSourceType.SelectedValue.Equals("SharePoint Online"))
                {
                    try
                    {
                        // RegisterEnvironment on the resolved data-access layer runs only while
                        // the container has no ISpAuthControl. The next line resolves one.
                        if (!MobjContainer.IsRegistered<ISpAuthControl>())
                        {
                            MobjContainer.Resolve<Office.WordAddIn.Library.Implementation.ICptDataAccessLayer>().RegisterEnvironment(MobjContainer);
                        }

                        ISpAuthControl LobjSpAuthControl = MobjContainer.Resolve<ISpAuthControl>();
                        // The sign-in targets the trimmed URL, with both pop-up sizes set to zero.
                        ClaimEventArgs LobjClaimEventArgs = new ClaimEventArgs()
                        {
                            TargetSiteUrl = LsURL,
                            PopUpHeight = 0,
                            PopUpWidth = 0
                        };
                        // Initialize performs the claims sign-in. Its ClientContext may still be
                        // null afterwards, and then no library list is loaded.
                        LobjSpAuthControl.Initialize(null, LobjClaimEventArgs);
                        MobjConfigurations.SPClientContext = LobjSpAuthControl.ClientContext;
                        if (LobjSpAuthControl.ClientContext != null)
                        {
                            Web LobjWeb = MobjConfigurations.SPClientContext.Web;
                            MobjConfigurations.SPClientContext.Load(LobjWeb, LobJW => LobJW.Title);
                            // Loading only the web's title makes one cheap round trip, so a
                            // context that cannot reach the site fails here before the libraries
                            // are listed.
                            MobjConfigurations.SPClientContext.ExecuteQuery();
                            LoadListForSharepoint(LsURL);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The form's context is dropped. Save can then only succeed with the
                        // container's context, and only if that context's URL matches the text
                        // box.
                        MobjConfigurations.SPClientContext = null;
                        Logger.Log(MobjLog, "frmCredentials", " btnConnect_Click", ex.ToString(), LogLevel.Error);
                        DialogResult = DialogResult.None;
                        UpdateProgressBar("Error", false);
                        MessageBox.Show(ex.Message, "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                }
                else if (!cbSourceType.SelectedValue.Equals("Network Location"))
                {
                    UpdateProgressBar("Ready", false);
                    DialogResult = DialogResult.None;
                }

            }
            catch (Exception ex)
            {
                // Puts the controls back to their not-connected state, so Save stays disabled
                // until a connection succeeds.
                btnConnect.Enabled = true;
                btnSave.Enabled = false;
                pnlLibrarySelection.Enabled = false;
                MbIsConnected = false;
                UpdateProgressBar("Error", false);
                DialogResult = DialogResult.None;
                Logger.Log(MobjLog, "frmCredentials", " btnConnect_Click", ex.ToString(), LogLevel.Error);
                MessageBox.Show(ex.Message, "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Finishes a connect attempt. With a context it fills both library lists and enables Save
        /// and the library panel. Without one it shows "Error". The URL counts as changed when the
        /// saved default is empty or differs from LsURL, ignoring case.
        /// </summary>
        private void LoadListForSharepoint(string LsURL)
        {
            bool LbIsURLChanged = false;
            if (MobjConfigurations.SPClientContext != null)
            {
                if ((string.IsNullOrEmpty(Settings.Default.LMA_DEFAULT_URL)) || LsURL.Equals(Settings.Default.LMA_DEFAULT_URL, StringComparison.OrdinalIgnoreCase) == false)
                {
                    LbIsURLChanged = true;
                }
                UpdateProgressBar("Connected", false);
                SetDefaultLibraries(MobjConfigurations.SPClientContext, LbIsURLChanged);
                btnSave.Enabled = true;
                pnlLibrarySelection.Enabled = true;
            }
            else
            {
                UpdateProgressBar("Error", false);
            }

            MbIsConnected = true;
            btnConnect.Enabled = true;
            DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Close Configuration
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
		{
            try
            {
                Close();
                DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, "Configurations", " btnCancel_Click", ex.ToString(), LogLevel.Error);
                MessageBox.Show(ex.Message, "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

        /// <summary>
        /// Expand Select  Libraries
        /// </summary>
        private void cbExpandCollapse_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The check state drives both the arrow image and whether the two library combo
                // boxes are visible.
                cbLibraries.Image = cbLibraries.Checked ? Resources.collapse : Resources.expand;
                pnlLibrary.Visible = cbLibraries.Checked;
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, "Configurations", "cbExpandCollapse_CheckedChanged", ex.ToString(), LogLevel.Error);
            }
        }
        #endregion

        #region "Checking Settings & Save"

        /// <summary>
        /// Checks the URL, then the instructional-text library, then the content library, and shows
        /// a message only for the first one that fails. "Select" is the placeholder text
        /// SetDefaultLibraries and LoadDefaultLibraies put in when no saved library applies.
        /// </summary>
        private bool validateFields()
        {
            bool LbIsValid = true;
            if (string.IsNullOrEmpty(txtURL.Text) || string.IsNullOrEmpty(txtURL.Text.Trim()))
            {
                LbIsValid = false;
                MessageBox.Show("Please enter URL", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            else if (cbInstructionalText.Text.Equals("Select"))
            {
                LbIsValid = false;
                MessageBox.Show("Please select the instructional text library", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            else if (cbLibraryData.Text.Equals("Select"))
            {
                LbIsValid = false;
                MessageBox.Show("Please select the Content library", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return LbIsValid;
        }

        /// <summary>
        /// Returns true only for a SharePoint configuration whose saved URL (compared
        /// case-insensitively with the trimmed box), saved content library and saved instructional
        /// list are all non-empty and equal to the current entries. For example, the same URL with
        /// a different content library returns false, and so does an empty saved value.
        /// </summary>
        private bool IsSettingsChanged(Configurations PobjConfigurations)
        {
            if (PobjConfigurations.IsSharePoint)
            {
                bool LbIsUrlChanged = (!string.IsNullOrEmpty(Settings.Default.LMA_DEFAULT_URL)) ? Settings.Default.LMA_DEFAULT_URL.Equals(txtURL.Text.Trim(), StringComparison.OrdinalIgnoreCase) : false;
                bool LbIsContentLibraryChanged = (!string.IsNullOrEmpty(Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY)) ? Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY.Equals(cbLibraryData.Text) : false;
                bool LbIsInstructionalListChanged = (!string.IsNullOrEmpty(Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST)) ? Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST.Equals(cbInstructionalText.Text) : false;
                if (LbIsUrlChanged && LbIsContentLibraryChanged && LbIsInstructionalListChanged)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Builds a ClientContext for PsURL and proves it with an ExecuteQuery that has nothing
        /// loaded. If both username and password are filled, it uses SharePoint Online credentials;
        /// otherwise it uses the current Windows user's default network credentials. On failure it
        /// logs the error, shows a message and returns null.
        /// </summary>
        private Microsoft.SharePoint.Client.ClientContext GetClientContext(string PsURL)
        {
            Microsoft.SharePoint.Client.ClientContext LobjClientContext = null;
            bool LbIsValid = false;
            try
            {
                LobjClientContext = new Microsoft.SharePoint.Client.ClientContext(PsURL);

                if ((!string.IsNullOrEmpty(ucCredentials.Username.Trim())) && (!string.IsNullOrEmpty(ucCredentials.Password)))
                {
                    SecureString LobjPassword = new SecureString();
                    // SharePointOnlineCredentials needs a SecureString, so the password is copied
                    // into one character at a time.
                    ucCredentials.Password.ToCharArray().ToList().ForEach(LcChar =>
                    {
                        LobjPassword.AppendChar(LcChar);
                    });

                    LobjClientContext.Credentials = new Microsoft.SharePoint.Client.SharePointOnlineCredentials(ucCredentials.Username.Trim(), LobjPassword);
                }
                else
                {
                    LobjClientContext.AuthenticationMode = Microsoft.SharePoint.Client.ClientAuthenticationMode.Default;
                    LobjClientContext.Credentials = System.Net.CredentialCache.DefaultNetworkCredentials;
                }

                // This empty query is what actually reaches the server and authenticates. Creating
                // the context does no network work.
                LobjClientContext.ExecuteQuery();
                LbIsValid = true;
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, "Configurations", " btnConnect_Click", ex.ToString(), LogLevel.Error);

                // The message is chosen by case-sensitive substring matches on the exception text.
                // Any text that contains none of these fragments shows the raw exception message.
                if (ex.Message.Contains("sign-in name or password does not match"))
                {
                    MessageBox.Show("The sign-in name and/or password does not match the one in the global account system. Please try again.", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (ex.Message.Contains("remote name could not be resolved") || ex.Message.Contains("underlying connection was closed") || ex.Message.Contains("Unable to connect"))
                {
                    MessageBox.Show("A connection to SharePoint cannot be established. Please check that the URL is correct and that you can connect to the applicable SharePoint site via a web browser.", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (ex.Message.Contains("The request was aborted: Could not create SSL/TLS secure channel."))
                {
                    MessageBox.Show("'Sorry, the connection to SharePoint was not successful due to a certificate issue'", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show(ex.Message, "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            // A context whose test query failed is never returned. Callers only ever receive a
            // context that has worked once, or null.
            if (!LbIsValid)
            {
                LobjClientContext = null;

            }

            return LobjClientContext;

        }

        /// <summary>
        /// Fills both library combo boxes with the site's document library names and selects the
        /// saved choices. Each combo gets its own BindingSource, so picking an item in one does not
        /// move the other, as it would if both shared one currency manager.
        /// </summary>
        private void SetDefaultLibraries(Microsoft.SharePoint.Client.ClientContext SPClientContext, bool PbIsURLChanged)
        {

            List<string> LobjListNames = Utility.GetDocumentLibraryListNames(SPClientContext);
            cbInstructionalText.DataSource = new BindingSource(LobjListNames, null);
            cbLibraryData.DataSource = new BindingSource(LobjListNames, null);

            // A saved name that is not among the site's libraries falls back to the "Select"
            // placeholder, which validateFields rejects.
            this.cbLibraryData.Text = LobjListNames.Contains(Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY) ? Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY : "Select";
            this.cbInstructionalText.Text = LobjListNames.Contains(Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST) ? Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST : "Select";


        }
        /// <summary>
        /// Calling Refresh repaints at once. The connect and save handlers block the UI thread
        /// during network calls, so without it the status text would not show until they finished.
        /// Marquee style gives an indeterminate bar while work is running.
        /// </summary>
        private void UpdateProgressBar(string PsMessage, bool PbShowProgressBar)
        {
            ucPageFooter.lblProgressStatus.Text = PsMessage;
            ucPageFooter.lblProgressStatus.Refresh();
            ucPageFooter.pbrFooterProgressBar.Visible = PbShowProgressBar;
            ucPageFooter.pbrFooterProgressBar.Style = PbShowProgressBar ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
            Refresh();
        }

        /// <summary>
        /// Writes the source type and, for SharePoint, the URL, username, both libraries and the
        /// Windows-auth flag. It then saves Settings.Default and registers the matching data-access
        /// layer. IsSettingsChanged runs before any SharePoint value is overwritten, so it compares
        /// the old stored values with the form.
        /// </summary>
        private void SaveConfigurationInUserSettings(Configurations PobjConfigurations)
        {
            if (cbSourceType.SelectedValue != null && !string.IsNullOrEmpty(cbSourceType.SelectedValue.ToString()))
            {
                Settings.Default.LMA_DEFAULT_SOURCE = cbSourceType.SelectedValue.ToString();
                PobjConfigurations.SourceType = cbSourceType.SelectedValue.ToString();
            }
            if (PobjConfigurations != null)
            {
                if (PobjConfigurations.IsSharePoint == true)
                {
                    if (!IsSettingsChanged (PobjConfigurations))
                    {
                        // When the stored URL or libraries differ from the form, the saved
                        // connection time is reset with an empty string.
                        SPUtility.SaveConnectedTimeInUserSettings(string.Empty);
                    }
                    if ((!string.IsNullOrEmpty(txtURL.Text)))
                    {
                        Settings.Default.LMA_DEFAULT_URL = txtURL.Text.Trim();
                    }
                    // The trimmed username is stored even when it is empty, which replaces any
                    // previous one.
                    Settings.Default.Username = ucCredentials.Username.Trim();
                    if ((!string.IsNullOrEmpty(cbLibraryData.Text)))
                    {
                        Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY = cbLibraryData.Text;
                    }
                    if ((!string.IsNullOrEmpty(cbInstructionalText.Text)))
                    {
                        Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST = cbInstructionalText.Text;
                    }
                    Settings.Default.LMA_USE_WINDOWS_AUTHENTICATION = cbWindowAuthentication.Checked;
                }

                Settings.Default.IsSharePoint = PobjConfigurations.IsSharePoint;
                // Persists the user-scoped settings, so they are used again the next time the
                // dialog opens.
                Settings.Default.Save();

                // Reads MobjConfigurations rather than the parameter. In the one call shown, the
                // two are the same object.
                if (!MobjConfigurations.IsSharePoint)
                {
                    MobjContainer.RegisterType<Office.WordAddIn.Library.Implementation.ICptDataAccessLayer, Data.Folder.Entities.FolderDal>();
                }
                else
                {
                    MobjContainer.RegisterType<Office.WordAddIn.Library.Implementation.ICptDataAccessLayer, Data.SharePoint.Entities.SharePointDal>();
                }
            }
        }

        /// <summary>
        /// Restores the library lists on open when the container holds a context whose URL matches
        /// the saved URL, ignoring case. An error while listing is swallowed and clears both data
        /// sources. When nothing is bound, both combos get a single "Select" entry.
        /// </summary>
        private void LoadDefaultLibraies()
        {
            bool LbSourceFound = false;
            if (MobjContainer.IsRegistered<Configurations>())
            {
                Configurations LobjConfigurations = MobjContainer.Resolve<Configurations>();
                if (LobjConfigurations.SPClientContext != null && LobjConfigurations.SPClientContext.Url.Equals(Settings.Default.LMA_DEFAULT_URL, StringComparison.OrdinalIgnoreCase))
                {
                    // A matching context is enough to allow Save without pressing Connect again.
                    btnSave.Enabled = true;
                    List<string> LobjListNames = new List<string>();
                    try
                    {
                        LobjListNames = Utility.GetDocumentLibraryListNames(LobjConfigurations.SPClientContext);
                    }
                    catch
                    {
                    }
                    if (LobjListNames != null && LobjListNames.Count > 0)
                    {
                        cbInstructionalText.DataSource = new BindingSource(LobjListNames, null);
                        cbLibraryData.DataSource = new BindingSource(LobjListNames, null);

                        // Unlike SetDefaultLibraries, this sets the saved names without checking
                        // that they are in the fetched list.
                        this.cbInstructionalText.Text = string.IsNullOrEmpty(Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST) ? "Select" : Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST;
                        this.cbLibraryData.Text = string.IsNullOrEmpty(Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY) ? "Select" : Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY;
                    }
                    else
                    {
                        cbInstructionalText.DataSource = null;
                        cbLibraryData.DataSource = null;
                    }
                }
            }


            // Gives each combo a one-item placeholder list, so the text reads "Select" and
            // validateFields blocks saving until a connect fills the real lists.
            if ((cbInstructionalText.DataSource == null) && (cbInstructionalText.DataSource == null) && (!LbSourceFound))
            {
                var LobjList = new List<string>();
                LobjList.Add("Select");
                cbInstructionalText.DataSource = new BindingSource(LobjList, null);
                cbLibraryData.DataSource = new BindingSource(LobjList, null);
                this.cbLibraryData.Text = LobjList.Contains(Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY) ? Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY : "Select";
                this.cbInstructionalText.Text = LobjList.Contains(Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST) ? Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST : "Select";
            }

        }

        private List<string> GetDefaultSourceType()
        {
            // ToList gives the combo its own copy, so binding never touches the constant array.
            return Constants.MS_DEFAULT_SOURCE_TYPES.ToList();
        }


        /// <summary>
        /// Shows the controls for the chosen source. For SharePoint and SharePoint Online, Save and
        /// library selection are enabled only if the saved source is the same one and the container
        /// already has a context. Otherwise the user must connect first.
        /// </summary>
        private void cbSourceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Configurations LobjConfigurations = new Configurations();
            if (MobjContainer.IsRegistered<Configurations>())
            {
                LobjConfigurations = MobjContainer.Resolve<Configurations>();
            }

            if (cbSourceType.SelectedValue.Equals("Built-In Libraries"))
            {
                lblURL.Visible = false;
                txtURL.Visible = false;
                pnlCredentials.Visible = false;
                pnlLibrarySelection.Visible = false;
                // Built-In Libraries needs no URL or connection, so Save is enabled straight away.
                btnSave.Enabled = true;
                btnConnect.Visible = false;
                btnUrlConnect.Visible = false;
            }
            else if (cbSourceType.SelectedValue.Equals("SharePoint"))
            {
                lblURL.Visible = true;
                txtURL.Visible = true;
                pnlCredentials.Visible = true;
                // The chained assignment runs from right to left. It shows the Windows-auth box,
                // checks it, and shows the credentials control, and checking the box disables that
                // control through cbWindowAuthentication_CheckedChanged.
                ucCredentials.Visible = cbWindowAuthentication.Checked = cbWindowAuthentication.Visible = true;
                pnlLibrarySelection.Visible = true;
                if (Settings.Default.LMA_DEFAULT_SOURCE.Equals("SharePoint") && LobjConfigurations.SPClientContext != null)
                {
                    pnlLibrarySelection.Enabled = true;
                    btnSave.Enabled = true;
                }
                else
                {
                    pnlLibrarySelection.Enabled = false;
                    btnSave.Enabled = false;
                }
                btnConnect.Visible = true;
                btnUrlConnect.Visible = false;
            }
            else if (cbSourceType.SelectedValue.Equals("SharePoint Online"))
            {
                lblURL.Visible = true;
                txtURL.Visible = true;
                pnlCredentials.Visible = true;
                // SharePoint Online signs in through ISpAuthControl, so the credentials control
                // and Windows-auth box are hidden and connecting uses the Connect button next to
                // the URL.
                ucCredentials.Visible = false;
                cbWindowAuthentication.Visible = false;
                pnlLibrarySelection.Visible = true;

                if (Settings.Default.LMA_DEFAULT_SOURCE.Equals("SharePoint Online") && LobjConfigurations.SPClientContext != null)
                {
                    pnlLibrarySelection.Enabled = true;
                    btnSave.Enabled = true;
                }
                else
                {
                    pnlLibrarySelection.Enabled = false;
                    btnSave.Enabled = false;
                }
                btnConnect.Visible = false;
                btnUrlConnect.Visible = true;
            }
            else if (cbSourceType.SelectedValue.Equals("Network Location"))
            {
                lblURL.Visible = true;
                txtURL.Visible = true;
                pnlCredentials.Visible = true;
                ucCredentials.Visible = false;
                cbWindowAuthentication.Visible = false;
                pnlLibrarySelection.Visible = true;
                // Network Location keeps Save disabled and hides the credentials Connect button.
                // The URL Connect button keeps whatever visibility the previous choice gave it.
                btnSave.Enabled = false;
                btnConnect.Visible = false;
            }

        }

        private void cbWindowAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            // With Windows authentication checked, the credentials fields cannot be edited.
            ucCredentials.Enabled = !cbWindowAuthentication.Checked;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer's component container, if there is one, before the base form
        /// releases its handle and controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the borderless, fixed-maximum-size layout and wires the handlers. Both Connect
        /// buttons run btnConnect_Click, btnSave is the AcceptButton so Enter triggers a save, and
        /// dragging the title bar raises pnlTitle_MouseMove.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguration));
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.tlpBackground = new System.Windows.Forms.TableLayoutPanel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblNote = new System.Windows.Forms.Label();
            this.pnlSharePointBody = new System.Windows.Forms.Panel();
            this.tlpSharePoint = new System.Windows.Forms.TableLayoutPanel();
            this.cbSourceType = new System.Windows.Forms.ComboBox();
            this.pnlLibrarySelection = new System.Windows.Forms.Panel();
            this.tlpLibraries = new System.Windows.Forms.TableLayoutPanel();
            this.cbLibraries = new System.Windows.Forms.CheckBox();
            this.pnlLibrary = new System.Windows.Forms.Panel();
            this.tblLibrary = new System.Windows.Forms.TableLayoutPanel();
            this.cbLibraryData = new System.Windows.Forms.ComboBox();
            this.cbInstructionalText = new System.Windows.Forms.ComboBox();
            this.lblInstructionalText = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlCredentials = new System.Windows.Forms.Panel();
            this.tlpCredentials = new System.Windows.Forms.TableLayoutPanel();
            this.btnConnect = new System.Windows.Forms.Button();
            this.cbWindowAuthentication = new System.Windows.Forms.CheckBox();
            this.tblUrlConnection = new System.Windows.Forms.TableLayoutPanel();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.btnUrlConnect = new System.Windows.Forms.Button();
            this.lblURL = new System.Windows.Forms.Label();
            this.lblSource = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ucTitleBar = new PriteZo.WELVANIX.Framework.ClientControls.TitleBar();
            this.ucPageHeading = new PriteZo.WELVANIX.Framework.ClientControls.PageHeading();
            this.ucPageFooter = new PriteZo.WELVANIX.Framework.ClientControls.PageFooter();
            this.ucCredentials = new PriteZo.WELVANIX.SharePointConnector.ucCredentials();
            this.pnlBackground.SuspendLayout();
            this.tlpBackground.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlSharePointBody.SuspendLayout();
            this.tlpSharePoint.SuspendLayout();
            this.pnlLibrarySelection.SuspendLayout();
            this.tlpLibraries.SuspendLayout();
            this.pnlLibrary.SuspendLayout();
            this.tblLibrary.SuspendLayout();
            this.pnlCredentials.SuspendLayout();
            this.tlpCredentials.SuspendLayout();
            this.tblUrlConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.AutoSize = true;
            this.pnlBackground.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlBackground.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.tlpBackground);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(605, 394);
            this.pnlBackground.TabIndex = 1;
            // 
            // tlpBackground
            // 
            this.tlpBackground.AutoSize = true;
            this.tlpBackground.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpBackground.ColumnCount = 1;
            this.tlpBackground.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBackground.Controls.Add(this.pnlButtons, 0, 4);
            this.tlpBackground.Controls.Add(this.lblNote, 0, 3);
            this.tlpBackground.Controls.Add(this.ucTitleBar, 0, 0);
            this.tlpBackground.Controls.Add(this.ucPageHeading, 0, 1);
            this.tlpBackground.Controls.Add(this.ucPageFooter, 0, 5);
            this.tlpBackground.Controls.Add(this.pnlSharePointBody, 0, 2);
            this.tlpBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBackground.Location = new System.Drawing.Point(0, 0);
            this.tlpBackground.Name = "tlpBackground";
            this.tlpBackground.RowCount = 6;
            this.tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBackground.Size = new System.Drawing.Size(603, 392);
            this.tlpBackground.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.tblButtons);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(3, 330);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(597, 29);
            this.pnlButtons.TabIndex = 7;
            // 
            // tblButtons
            // 
            this.tblButtons.AutoSize = true;
            this.tblButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblButtons.ColumnCount = 5;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.Controls.Add(this.btnCancel, 3, 0);
            this.tblButtons.Controls.Add(this.btnSave, 2, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(597, 29);
            this.tblButtons.TabIndex = 8;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCancel.Image = PriteZo.WELVANIX.ILM.Properties.Resources.close_16x16;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(507, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(77, 22);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Close";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSave.Image = PriteZo.WELVANIX.ILM.Properties.Resources.save_16xLG;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(422, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(77, 22);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblNote.Location = new System.Drawing.Point(0, 312);
            this.lblNote.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblNote.Name = "lblNote";
            this.lblNote.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblNote.Size = new System.Drawing.Size(511, 15);
            this.lblNote.TabIndex = 29;
            this.lblNote.Text = "[Note] : Update environment before opening any add-in instance to use in current session.";
            this.lblNote.Visible = false;
            // 
            // pnlSharePointBody
            // 
            this.pnlSharePointBody.AutoSize = true;
            this.pnlSharePointBody.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlSharePointBody.Controls.Add(this.tlpSharePoint);
            this.pnlSharePointBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSharePointBody.Location = new System.Drawing.Point(0, 80);
            this.pnlSharePointBody.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSharePointBody.Name = "pnlSharePointBody";
            this.pnlSharePointBody.Size = new System.Drawing.Size(603, 228);
            this.pnlSharePointBody.TabIndex = 1;
            // 
            // tlpSharePoint
            // 
            this.tlpSharePoint.AutoSize = true;
            this.tlpSharePoint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpSharePoint.ColumnCount = 2;
            this.tlpSharePoint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.89632F));
            this.tlpSharePoint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 81.10368F));
            this.tlpSharePoint.Controls.Add(this.cbSourceType, 1, 1);
            this.tlpSharePoint.Controls.Add(this.pnlLibrarySelection, 0, 4);
            this.tlpSharePoint.Controls.Add(this.pnlCredentials, 0, 3);
            this.tlpSharePoint.Controls.Add(this.tblUrlConnection, 1, 2);
            this.tlpSharePoint.Controls.Add(this.lblURL, 0, 2);
            this.tlpSharePoint.Controls.Add(this.lblSource, 0, 1);
            this.tlpSharePoint.Controls.Add(this.label2, 0, 0);
            this.tlpSharePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSharePoint.Location = new System.Drawing.Point(0, 0);
            this.tlpSharePoint.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSharePoint.Name = "tlpSharePoint";
            this.tlpSharePoint.RowCount = 5;
            this.tlpSharePoint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpSharePoint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpSharePoint.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSharePoint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSharePoint.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSharePoint.Size = new System.Drawing.Size(603, 228);
            this.tlpSharePoint.TabIndex = 0;
            this.tlpSharePoint.TabStop = true;
            // 
            // cbSourceType
            // 
            this.cbSourceType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbSourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSourceType.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSourceType.FormattingEnabled = true;
            this.cbSourceType.Location = new System.Drawing.Point(113, 24);
            this.cbSourceType.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.cbSourceType.Name = "cbSourceType";
            this.cbSourceType.Size = new System.Drawing.Size(476, 23);
            this.cbSourceType.TabIndex = 1;
            this.cbSourceType.SelectedIndexChanged += new System.EventHandler(this.cbSourceType_SelectedIndexChanged);
            // 
            // pnlLibrarySelection
            // 
            this.pnlLibrarySelection.AutoSize = true;
            this.pnlLibrarySelection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpSharePoint.SetColumnSpan(this.pnlLibrarySelection, 2);
            this.pnlLibrarySelection.Controls.Add(this.tlpLibraries);
            this.pnlLibrarySelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLibrarySelection.Location = new System.Drawing.Point(3, 143);
            this.pnlLibrarySelection.Name = "pnlLibrarySelection";
            this.pnlLibrarySelection.Size = new System.Drawing.Size(597, 82);
            this.pnlLibrarySelection.TabIndex = 19;
            this.pnlLibrarySelection.Visible = false;
            // 
            // tlpLibraries
            // 
            this.tlpLibraries.AutoSize = true;
            this.tlpLibraries.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpLibraries.ColumnCount = 2;
            this.tlpLibraries.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.13793F));
            this.tlpLibraries.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75.86207F));
            this.tlpLibraries.Controls.Add(this.cbLibraries, 0, 0);
            this.tlpLibraries.Controls.Add(this.pnlLibrary, 0, 1);
            this.tlpLibraries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLibraries.Location = new System.Drawing.Point(0, 0);
            this.tlpLibraries.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLibraries.Name = "tlpLibraries";
            this.tlpLibraries.RowCount = 2;
            this.tlpLibraries.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpLibraries.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLibraries.Size = new System.Drawing.Size(597, 82);
            this.tlpLibraries.TabIndex = 4;
            // 
            // cbLibraries
            // 
            this.cbLibraries.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbLibraries.AutoSize = true;
            this.cbLibraries.BackColor = System.Drawing.Color.Transparent;
            this.tlpLibraries.SetColumnSpan(this.cbLibraries, 2);
            this.cbLibraries.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbLibraries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLibraries.FlatAppearance.BorderSize = 0;
            this.cbLibraries.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbLibraries.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbLibraries.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbLibraries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbLibraries.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbLibraries.Image = PriteZo.WELVANIX.ILM.Properties.Resources.expand;
            this.cbLibraries.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbLibraries.Location = new System.Drawing.Point(0, 0);
            this.cbLibraries.Margin = new System.Windows.Forms.Padding(0);
            this.cbLibraries.Name = "cbLibraries";
            this.cbLibraries.Size = new System.Drawing.Size(597, 24);
            this.cbLibraries.TabIndex = 7;
            this.cbLibraries.Text = "Select Libraries: ";
            this.cbLibraries.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.cbLibraries.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cbLibraries.UseVisualStyleBackColor = false;
            this.cbLibraries.CheckedChanged += new System.EventHandler(this.cbExpandCollapse_CheckedChanged);
            // 
            // pnlLibrary
            // 
            this.pnlLibrary.AutoSize = true;
            this.pnlLibrary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpLibraries.SetColumnSpan(this.pnlLibrary, 2);
            this.pnlLibrary.Controls.Add(this.tblLibrary);
            this.pnlLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLibrary.Location = new System.Drawing.Point(0, 24);
            this.pnlLibrary.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLibrary.Name = "pnlLibrary";
            this.pnlLibrary.Size = new System.Drawing.Size(597, 58);
            this.pnlLibrary.TabIndex = 19;
            this.pnlLibrary.Visible = false;
            // 
            // tblLibrary
            // 
            this.tblLibrary.AutoSize = true;
            this.tblLibrary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblLibrary.ColumnCount = 3;
            this.tblLibrary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tblLibrary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLibrary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tblLibrary.Controls.Add(this.cbLibraryData, 1, 1);
            this.tblLibrary.Controls.Add(this.cbInstructionalText, 1, 0);
            this.tblLibrary.Controls.Add(this.lblInstructionalText, 0, 0);
            this.tblLibrary.Controls.Add(this.label1, 0, 1);
            this.tblLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLibrary.Location = new System.Drawing.Point(0, 0);
            this.tblLibrary.Name = "tblLibrary";
            this.tblLibrary.RowCount = 2;
            this.tblLibrary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLibrary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLibrary.Size = new System.Drawing.Size(597, 58);
            this.tblLibrary.TabIndex = 0;
            // 
            // cbLibraryData
            // 
            this.cbLibraryData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLibraryData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLibraryData.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLibraryData.FormattingEnabled = true;
            this.cbLibraryData.Location = new System.Drawing.Point(111, 32);
            this.cbLibraryData.Name = "cbLibraryData";
            this.cbLibraryData.Size = new System.Drawing.Size(475, 23);
            this.cbLibraryData.TabIndex = 9;
            // 
            // cbInstructionalText
            // 
            this.cbInstructionalText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbInstructionalText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInstructionalText.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInstructionalText.FormattingEnabled = true;
            this.cbInstructionalText.Location = new System.Drawing.Point(111, 3);
            this.cbInstructionalText.Name = "cbInstructionalText";
            this.cbInstructionalText.Size = new System.Drawing.Size(475, 23);
            this.cbInstructionalText.TabIndex = 8;
            // 
            // lblInstructionalText
            // 
            this.lblInstructionalText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstructionalText.AutoSize = true;
            this.lblInstructionalText.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblInstructionalText.Location = new System.Drawing.Point(4, 0);
            this.lblInstructionalText.Margin = new System.Windows.Forms.Padding(0);
            this.lblInstructionalText.Name = "lblInstructionalText";
            this.lblInstructionalText.Size = new System.Drawing.Size(104, 29);
            this.lblInstructionalText.TabIndex = 13;
            this.lblInstructionalText.Text = "Instructional Text: ";
            this.lblInstructionalText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label1.Location = new System.Drawing.Point(13, 29);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 29);
            this.label1.TabIndex = 14;
            this.label1.Text = "Content Library: ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlCredentials
            // 
            this.pnlCredentials.AutoSize = true;
            this.pnlCredentials.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpSharePoint.SetColumnSpan(this.pnlCredentials, 2);
            this.pnlCredentials.Controls.Add(this.tlpCredentials);
            this.pnlCredentials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCredentials.Location = new System.Drawing.Point(0, 79);
            this.pnlCredentials.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCredentials.Name = "pnlCredentials";
            this.pnlCredentials.Size = new System.Drawing.Size(603, 61);
            this.pnlCredentials.TabIndex = 1;
            // 
            // tlpCredentials
            // 
            this.tlpCredentials.AutoSize = true;
            this.tlpCredentials.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpCredentials.ColumnCount = 3;
            this.tlpCredentials.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpCredentials.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCredentials.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 172F));
            this.tlpCredentials.Controls.Add(this.ucCredentials, 1, 0);
            this.tlpCredentials.Controls.Add(this.btnConnect, 2, 1);
            this.tlpCredentials.Controls.Add(this.cbWindowAuthentication, 2, 0);
            this.tlpCredentials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCredentials.Location = new System.Drawing.Point(0, 0);
            this.tlpCredentials.Name = "tlpCredentials";
            this.tlpCredentials.RowCount = 3;
            this.tlpCredentials.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41.66667F));
            this.tlpCredentials.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 58.33333F));
            this.tlpCredentials.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCredentials.Size = new System.Drawing.Size(603, 61);
            this.tlpCredentials.TabIndex = 1;
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConnect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConnect.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnConnect.Image = PriteZo.WELVANIX.ILM.Properties.Resources.Connect_16xMD;
            this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConnect.Location = new System.Drawing.Point(434, 29);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(3, 3, 3, 8);
            this.btnConnect.MinimumSize = new System.Drawing.Size(0, 23);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(77, 23);
            this.btnConnect.TabIndex = 6;
            this.btnConnect.Text = "Connect";
            this.btnConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // cbWindowAuthentication
            // 
            this.cbWindowAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbWindowAuthentication.AutoSize = true;
            this.cbWindowAuthentication.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbWindowAuthentication.Location = new System.Drawing.Point(434, 8);
            this.cbWindowAuthentication.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.cbWindowAuthentication.Name = "cbWindowAuthentication";
            this.cbWindowAuthentication.Size = new System.Drawing.Size(144, 14);
            this.cbWindowAuthentication.TabIndex = 7;
            this.cbWindowAuthentication.Text = "Use Windows Authentication";
            this.cbWindowAuthentication.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.cbWindowAuthentication.UseVisualStyleBackColor = true;
            this.cbWindowAuthentication.CheckedChanged += new System.EventHandler(this.cbWindowAuthentication_CheckedChanged);
            // 
            // tblUrlConnection
            // 
            this.tblUrlConnection.AutoSize = true;
            this.tblUrlConnection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblUrlConnection.ColumnCount = 3;
            this.tblUrlConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblUrlConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblUrlConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tblUrlConnection.Controls.Add(this.txtURL, 0, 0);
            this.tblUrlConnection.Controls.Add(this.btnUrlConnect, 1, 0);
            this.tblUrlConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblUrlConnection.Location = new System.Drawing.Point(113, 50);
            this.tblUrlConnection.Margin = new System.Windows.Forms.Padding(0);
            this.tblUrlConnection.Name = "tblUrlConnection";
            this.tblUrlConnection.RowCount = 1;
            this.tblUrlConnection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblUrlConnection.Size = new System.Drawing.Size(490, 29);
            this.tblUrlConnection.TabIndex = 28;
            // 
            // txtURL
            // 
            this.txtURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtURL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtURL.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtURL.Location = new System.Drawing.Point(0, 3);
            this.txtURL.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.txtURL.MaxLength = 256;
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(396, 23);
            this.txtURL.TabIndex = 2;
            // 
            // btnUrlConnect
            // 
            this.btnUrlConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUrlConnect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUrlConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUrlConnect.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnUrlConnect.Image = PriteZo.WELVANIX.ILM.Properties.Resources.Connect_16xMD;
            this.btnUrlConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUrlConnect.Location = new System.Drawing.Point(399, 3);
            this.btnUrlConnect.Name = "btnUrlConnect";
            this.btnUrlConnect.Size = new System.Drawing.Size(77, 23);
            this.btnUrlConnect.TabIndex = 3;
            this.btnUrlConnect.Text = "Connect";
            this.btnUrlConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUrlConnect.UseVisualStyleBackColor = true;
            this.btnUrlConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblURL
            // 
            this.lblURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblURL.AutoSize = true;
            this.lblURL.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblURL.Location = new System.Drawing.Point(79, 50);
            this.lblURL.Margin = new System.Windows.Forms.Padding(0);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(34, 29);
            this.lblURL.TabIndex = 27;
            this.lblURL.Text = "URL: ";
            this.lblURL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSource
            // 
            this.lblSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSource.AutoSize = true;
            this.lblSource.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblSource.Location = new System.Drawing.Point(64, 21);
            this.lblSource.Margin = new System.Windows.Forms.Padding(0);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(49, 29);
            this.lblSource.TabIndex = 27;
            this.lblSource.Text = "Source: ";
            this.lblSource.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 21);
            this.label2.TabIndex = 27;
            this.label2.Text = "Connection Details: ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucTitleBar
            // 
            this.ucTitleBar.BackColor = System.Drawing.Color.DimGray;
            this.ucTitleBar.CancelButton.Location = new System.Drawing.Point(582, 3);
            this.ucTitleBar.CancelButton.Name = "pbnExit";
            this.ucTitleBar.CancelButton.Size = new System.Drawing.Size(18, 24);
            this.ucTitleBar.CancelButton.TabIndex = 2;
            this.ucTitleBar.CancelButton.TabStop = false;
            this.ucTitleBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucTitleBar.Location = new System.Drawing.Point(0, 0);
            this.ucTitleBar.Margin = new System.Windows.Forms.Padding(0);
            this.ucTitleBar.MinMaxButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucTitleBar.MinMaxButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.MinMaxButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.ucTitleBar.MinMaxButton.Location = new System.Drawing.Point(496, 0);
            this.ucTitleBar.MinMaxButton.Margin = new System.Windows.Forms.Padding(0);
            this.ucTitleBar.MinMaxButton.Name = "pbMaxMinWindow";
            this.ucTitleBar.MinMaxButton.Size = new System.Drawing.Size(20, 24);
            this.ucTitleBar.MinMaxButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ucTitleBar.MinMaxButton.TabIndex = 1;
            this.ucTitleBar.MinMaxButton.TabStop = false;
            this.ucTitleBar.MinMaxButton.Visible = false;
            this.ucTitleBar.Name = "ucTitleBar";
            this.ucTitleBar.Size = new System.Drawing.Size(603, 30);
            this.ucTitleBar.TabIndex = 31;
            this.ucTitleBar.TabStop = false;
            this.ucTitleBar.Title.AutoSize = true;
            this.ucTitleBar.Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Title.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ucTitleBar.Title.ForeColor = System.Drawing.Color.White;
            this.ucTitleBar.Title.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTitleBar.Title.Location = new System.Drawing.Point(20, 0);
            this.ucTitleBar.Title.Margin = new System.Windows.Forms.Padding(0);
            this.ucTitleBar.Title.Name = "lblTitle";
            this.ucTitleBar.Title.Size = new System.Drawing.Size(539, 30);
            this.ucTitleBar.Title.TabIndex = 0;
            this.ucTitleBar.Title.Text = "Library Configuration";
            this.ucTitleBar.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTitleBar.TitleMouseMoved += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            // 
            // ucPageHeading
            // 
            this.ucPageHeading.BackColor = System.Drawing.Color.White;
            this.ucPageHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageHeading.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucPageHeading.ForeColor = System.Drawing.Color.SteelBlue;
            this.ucPageHeading.LabelName = "";
            this.ucPageHeading.LabelValue = "";
            this.ucPageHeading.Location = new System.Drawing.Point(0, 30);
            this.ucPageHeading.Margin = new System.Windows.Forms.Padding(0);
            this.ucPageHeading.Name = "ucPageHeading";
            this.ucPageHeading.Size = new System.Drawing.Size(603, 50);
            this.ucPageHeading.TabIndex = 32;
            this.ucPageHeading.TabStop = false;
            this.ucPageHeading.Title.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ucPageHeading.Title.AutoSize = true;
            this.ucPageHeading.Title.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.ucPageHeading.Title.Location = new System.Drawing.Point(42, 6);
            this.ucPageHeading.Title.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.ucPageHeading.Title.Name = "lblTitle";
            this.ucPageHeading.Title.Size = new System.Drawing.Size(278, 26);
            this.ucPageHeading.Title.TabIndex = 1;
            this.ucPageHeading.Title.Text = "Library Configuration";
            this.ucPageHeading.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucPageFooter
            // 
            this.ucPageFooter.BackColor = System.Drawing.Color.Transparent;
            this.ucPageFooter.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucPageFooter.Location = new System.Drawing.Point(0, 362);
            this.ucPageFooter.Margin = new System.Windows.Forms.Padding(0);
            this.ucPageFooter.Name = "ucPageFooter";
            this.ucPageFooter.Size = new System.Drawing.Size(307, 30);
            this.ucPageFooter.TabIndex = 33;
            // 
            // ucCredentials
            // 
            this.ucCredentials.AutoSize = true;
            this.ucCredentials.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucCredentials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCredentials.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.ucCredentials.Location = new System.Drawing.Point(42, 5);
            this.ucCredentials.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucCredentials.Name = "ucCredentials";
            this.ucCredentials.Password = "";
            this.tlpCredentials.SetRowSpan(this.ucCredentials, 2);
            this.ucCredentials.Size = new System.Drawing.Size(385, 50);
            this.ucCredentials.TabIndex = 4;
            this.ucCredentials.Username = "";
            // 
            // frmConfiguration
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(605, 394);
            this.Controls.Add(this.pnlBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(605, 394);
            this.MinimumSize = new System.Drawing.Size(0, 125);
            this.Name = "frmConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration";
            this.Load += new System.EventHandler(this.frmConfiguration_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            this.tlpBackground.ResumeLayout(false);
            this.tlpBackground.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.tblButtons.ResumeLayout(false);
            this.pnlSharePointBody.ResumeLayout(false);
            this.pnlSharePointBody.PerformLayout();
            this.tlpSharePoint.ResumeLayout(false);
            this.tlpSharePoint.PerformLayout();
            this.pnlLibrarySelection.ResumeLayout(false);
            this.pnlLibrarySelection.PerformLayout();
            this.tlpLibraries.ResumeLayout(false);
            this.tlpLibraries.PerformLayout();
            this.pnlLibrary.ResumeLayout(false);
            this.pnlLibrary.PerformLayout();
            this.tblLibrary.ResumeLayout(false);
            this.tblLibrary.PerformLayout();
            this.pnlCredentials.ResumeLayout(false);
            this.pnlCredentials.PerformLayout();
            this.tlpCredentials.ResumeLayout(false);
            this.tlpCredentials.PerformLayout();
            this.tblUrlConnection.ResumeLayout(false);
            this.tblUrlConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
