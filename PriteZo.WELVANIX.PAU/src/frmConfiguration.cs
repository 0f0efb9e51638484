/*
 * Lets the user pick a source type, enter a site URL and optional credentials, connect to
 * SharePoint, and choose two document libraries from the site. On load, frmConfiguration_Load
 * reads saved settings, binds the source types and selects the saved one. That selection raises
 * cbSourceType_SelectedIndexChanged, which decides which controls are shown. Both connect buttons
 * run btnConnect_Click. It builds a ClientContext with username and password, with default Windows
 * credentials, or through SpAuthControl for SharePoint Online. It stores that context in
 * MobjConfigurations, then LoadListForSharepoint fills both library combo boxes through
 * SetDefaultLibraries and GetDocumentLibraryListNames. Handlers share the stored context and
 * MbIsConnected, and they reset DialogResult to None so the dialog stays open between attempts.
 */
using System;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.Library.Utils;
using System.Security;
using System.Linq;
using Microsoft.SharePoint.Client;
using log4net;
using System.Reflection;
using POC_SP_Authentication.ClaimsAuth;
using System.Collections.Generic;

namespace PriteZo.WELVANIX.PAU
{
    public partial class frmConfiguration : Form
    {
        #region Variable
        
        /// <summary>
        /// One logger for the class, passed to Logger.Log by the catch blocks that log instead of
        /// showing a message box.
        /// </summary>
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set by the constructor and shown again by btnCancel_Click after this form closes.
        /// </summary>
        private Form MobjParentForm = null;
        #endregion

        #region Constants

        /// <summary>
        /// Win32 message for a mouse press in a window's non-client area; pnlTitle_MouseMove sends
        /// it with HTCAPTION so a press in the client area acts as a press on the title bar.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;

        #endregion

        #region Properties
        /// <summary>
        /// Written by the connect path: true after LoadListForSharepoint runs, false when
        /// btnConnect_Click reaches its outer catch.
        /// </summary>
        public bool MbIsConnected { get; set; }
        public bool MbUpdateSetting { get; set; }
        #endregion

        #region Variable
        private string LsUpadateConfiguration = string.Empty;
        /// <summary>
        /// Holds the active ClientContext shared by the load, connect and library-loading methods;
        /// the SharePoint Online branch copies a context into it from a separate SpAuthControl.
        /// </summary>
        private SpAuthControl MobjConfigurations = new SpAuthControl();
        #endregion

        #region Constructor
        /// <summary>
        /// The parent form passed here must be non-null for btnCancel_Click to show it again
        /// without reaching its catch.
        /// </summary>
        public frmConfiguration(Form PobjParentForm)
        {
            //Initialize all controls
            InitializeComponent();
            //Keep the record of parent form to restore parent form on close
            MobjParentForm = PobjParentForm;
        }
        #endregion
        #region Form Control Events
        private void frmConfiguration_Load(System.Object sender, System.EventArgs e)
        {
            LsUpadateConfiguration = PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_SOURCE;
            // The saved URL, the Windows authentication flag and the username are restored; no
            // password is restored, so it must be typed again for each session.
            txtURL.Text = PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_URL;
            cbWindowAuthentication.Checked = PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_USE_WINDOWS_AUTHENTICATION;
            if (!string.IsNullOrEmpty(PriteZo.WELVANIX.PAU.Properties.Settings.Default.Username))
                txtUsername.Text = PriteZo.WELVANIX.PAU.Properties.Settings.Default.Username;

            //Setting source type combobox datasource
            cbSourceType.DataSource = GetDefaultSourceType();
            // FindStringExact returns -1 when no item matches exactly, so an empty or unknown
            // saved source leaves the selection made by the data binding in place.
            if (!string.IsNullOrEmpty(PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_SOURCE) && (cbSourceType.FindStringExact(PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_SOURCE) != -1))
            {
                // Setting the index raises cbSourceType_SelectedIndexChanged. For "SharePoint"
                // that handler clears the username restored above and checks Windows
                // authentication again, so those values depend on this order.
                cbSourceType.SelectedIndex = cbSourceType.FindStringExact(PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_SOURCE);

                //Load default libraries
                LoadDefaultLibraies();
            }

            // The library panel is shown here only when the shared holder already has a context;
            // otherwise it stays as the source-type handler left it.
            if (MobjConfigurations != null && MobjConfigurations.ClientContext != null)
            {
                pnlLibrarySelection.Visible = true;
                pnlLibrarySelection.Enabled = true;
            }
        }

        /// <summary>
        /// Moves the borderless-style form by mouse drag. Releasing the capture first lets the
        /// window manager take over the drag when the caption message arrives.
        /// </summary>
        private void pnlTitle_MouseMove(System.Object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            try
            {
                //Check if mouse is being dragged
                if (PobjMouseEventArgs.Button == MouseButtons.Left)
                {
                    //Release current control capture and send caption drag message
                    NativeMethods.ReleaseCapture();
                    // With HTCAPTION, Windows starts its own title-bar move loop, so the form
                    // follows the mouse until the button is released.
                    NativeMethods.SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
                }
            }
            catch (Exception ex)
            {
                // A failed drag is only logged at FATAL level; the user sees nothing.
                Logger.Log(MobjLog, "Configurations", "pnlTitle_MouseMove", ex.ToString(), PriteZo.WELVANIX.Common.Library.Utils.LogLevel.FATAL);
            }
        }

        /// <summary>
        /// Wired to both btnConnect and btnUrlConnect; the branch taken depends only on the
        /// selected source-type string.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // The status is painted before the blocking network calls below, which keep the
                // message loop from repainting until they return.
                UpdateProgressBar("Connecting..", true);
                // A null or empty box becomes an empty string; otherwise leading and trailing
                // spaces are removed before the URL is used or compared with the saved URL.
                string LsURL = !string.IsNullOrEmpty(txtURL.Text) ? txtURL.Text.Trim() : string.Empty;
                // If no source type is selected, SelectedValue is null, this call throws, and
                // control goes to the outer catch.
                if (cbSourceType.SelectedValue.Equals("SharePoint"))
                {
                    // GetClientContext shows its own error message and returns null on failure;
                    // LoadListForSharepoint then reports "Error".
                    MobjConfigurations.ClientContext = GetClientContext(LsURL);
                    LoadListForSharepoint(LsURL);
                }
                else if (cbSourceType.SelectedValue.Equals("SharePoint Online"))
                {
                    try
                    {

                        // A new SpAuthControl is used for each attempt, and only the context it
                        // produces is copied into the shared holder.
                        SpAuthControl SpCOntrol = new SpAuthControl();
                        PriteZo.WELVANIX.Office.SharePoint.Library.ClaimsAuth.ClaimEventArgs LobjEventArgs = new PriteZo.WELVANIX.Office.SharePoint.Library.ClaimsAuth.ClaimEventArgs();
                        LobjEventArgs.TargetSiteUrl = LsURL;
                        LobjEventArgs.PopUpHeight = 0;
                        LobjEventArgs.PopUpWidth = 0;
                        SpCOntrol.Initialize(null, LobjEventArgs);
                        MobjConfigurations.ClientContext = SpCOntrol.ClientContext;
                        // A null context means the claims sign-in produced nothing, so no query is
                        // attempted.
                        if (SpCOntrol.ClientContext != null)
                        {
                            // Loading only the web title and executing the query is one small
                            // round trip that proves the context can reach the site before the
                            // list query runs.
                            Web webResult = MobjConfigurations.ClientContext.Web;
                            MobjConfigurations.ClientContext.Load(webResult,LobJW => LobJW.Title );
                            MobjConfigurations.ClientContext.ExecuteQuery();
                            LoadListForSharepoint(LsURL);
                            UpdateProgressBar("Connected", false);
                        }
                        else
                        {
                            // Both connect buttons carry DialogResult.None (a button's Cancel closes
                            // the modal dialog under Mono before this handler runs). Setting None
                            // here keeps the window open after each connect attempt.
                            DialogResult = DialogResult.None;
                            UpdateProgressBar("Error", false);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Clearing the shared context after a failure keeps later checks, such as
                        // the one in frmConfiguration_Load, from treating a partly built context
                        // as connected.
                        MobjConfigurations.ClientContext = null;
                        DialogResult = DialogResult.None;
                        MessageBox.Show(ex.Message, "Prerequisite Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        UpdateProgressBar("Error", false);
                    }
                }
                else if (!cbSourceType.SelectedValue.Equals("Network Location"))
                {
                    // Sources other than the three known names only have the dialog kept open.
                    DialogResult = DialogResult.None;
                }
            }
            catch (Exception ex)
            {
                // The outer catch re-enables connecting, locks the library panel and marks the
                // form as not connected before showing the raw exception message.
                btnConnect.Enabled = true;
                pnlLibrarySelection.Enabled = false;
                this.MbIsConnected = false;
                DialogResult = DialogResult.None;
                MessageBox.Show(ex.Message, "Prerequisite Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        
        /// <summary>
        /// Runs on the UI thread between blocking calls. The two Refresh calls force an immediate
        /// repaint; without them the new text would not appear until the handler returns.
        /// </summary>
        private void UpdateProgressBar(string PsMessage, bool PbShowProgressBar)
        {
            lblProgressStatus.Text = PsMessage;
            lblProgressStatus.Refresh();
            pbProgress.Visible = PbShowProgressBar;
            // Marquee animates without a known end point while work is running; Blocks is set
            // whenever the bar is hidden.
            pbProgress.Style = (PbShowProgressBar) ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
            this.Refresh();
        }

        /// <summary>
        /// Fills the library combo boxes from the shared context, or shows "Error" when it is null.
        /// In both cases the form is marked connected and the dialog kept open.
        /// </summary>
        private void LoadListForSharepoint(string LsURL)
        {
            bool CheckURLChange = false;
            //Get connected Sitelibraries and Lists
            if (MobjConfigurations.ClientContext != null)
            {
                //if there is default url set, then check whether URL changed
                if (string.IsNullOrEmpty(PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_URL) || !LsURL.Equals(PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_URL, StringComparison.OrdinalIgnoreCase))
                    CheckURLChange = true;

                SetDefaultLibraries(MobjConfigurations.ClientContext, CheckURLChange);
                // The library panel becomes usable only after the list query in
                // SetDefaultLibraries succeeds; if that query throws, the caller's catch runs
                // instead.
                pnlLibrarySelection.Enabled = true;
                UpdateProgressBar("Connected", false);
            }
            else
                UpdateProgressBar("Error", false);

            this.MbIsConnected = true;
            btnConnect.Enabled = true;
            // Keeps the dialog from closing because of a connect click.
            DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Closes this form, sets the Cancel result and shows the parent form again. Any exception,
        /// including a null parent, appears in a message box.
        /// </summary>
        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                Close();
                DialogResult = DialogResult.Cancel;
                MobjParentForm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Prerequisite Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// cbLibraries is drawn as a flat toggle button, so checking it expands the library panel
        /// and swaps its icon, and unchecking it collapses the panel.
        /// </summary>
        private void cbExpandCollapse_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                cbLibraries.Image = cbLibraries.Checked ? Properties.Resources.collapse : Properties.Resources.expand;
                pnlLibrary.Visible = cbLibraries.Checked;
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, "Configurations", "cbExpandCollapse_CheckedChanged", ex.ToString(), LogLevel.FATAL);
            }
        }
        #endregion

        #region Functions
      
        /// <summary>
        /// Checks fields in order and stops at the first failure, so only one warning shows. A
        /// whitespace-only URL fails because its trimmed text is empty, and "Select" is the
        /// placeholder that GetDocumentLibraryListNames puts first.
        /// </summary>
        private bool validateFields()
        {
            bool Result = true;

            if (string.IsNullOrEmpty(txtURL.Text) || string.IsNullOrEmpty(txtURL.Text.Trim()))
            {
                Result = false;
                MessageBox.Show("Please enter URL", "Prerequisite Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (cbInstructionalText.Text.Equals("Select"))
            {
                Result = false;
                MessageBox.Show("Please select the instructional text library", "Prerequisite Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (cbLibraryData.Text.Equals("Select"))
            {
                Result = false;
                MessageBox.Show("Please select the Content library", "Prerequisite Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return Result;
        }

        private bool IsSettingsChanged()
        {
            // Each flag is true only when the saved value is non-empty and equals the current
            // entry. The URL is compared trimmed and ignoring case; the library names are compared
            // exactly.
            bool IsUrlChanged = !string.IsNullOrEmpty(PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_URL) ? PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_URL.Equals(txtURL.Text.Trim(), StringComparison.OrdinalIgnoreCase) : false;

            bool IsContentLibraryChanged = !string.IsNullOrEmpty(PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY) ? PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY.Equals(cbLibraryData.Text) : false;

            bool IsInstructionalTextChanged = !string.IsNullOrEmpty(PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST) ? PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST.Equals(cbInstructionalText.Text) : false;

            // Returns true only when all three saved values are present and match; any empty saved
            // value gives false.
            if (IsUrlChanged && IsContentLibraryChanged && IsInstructionalTextChanged)
                return true;

            return false;
        }

        /// <summary>
        /// Gets SharePoint client context for the given parameters
        /// </summary>
        /// <param name="PsURL">SharePoint URL</param>
        /// <returns>Client Context</returns>
        private ClientContext GetClientContext(string PsURL)
        {
            // Returns a context that has completed one round trip, or null. Every failure is shown
            // in a message box and is never thrown to the caller.
            ClientContext oClientContext = null;
            bool IsConnected = false;
            try
            {
                //Get ClientContext
                oClientContext = new ClientContext(PsURL);

                // Named credentials are used only when both boxes have text; the choice does not
                // read the Windows authentication checkbox, which only enables or disables the
                // boxes.
                if (!string.IsNullOrEmpty(txtUsername.Text.Trim()) && !string.IsNullOrEmpty(txtPassword.Text))
                {
                    // SharePointOnlineCredentials takes the password as a SecureString, so it is
                    // built one character at a time from the box's text.
                    SecureString LcPassword = new SecureString();
                    //Convert Plain Text Password To Secure String And Set To Client Context
                    Array.ForEach(txtPassword.Text.ToCharArray().ToList().ToArray(), (LcChar) =>
                    {
                        LcPassword.AppendChar(LcChar);
                    });

                    //Set Online Credentials
                    oClientContext.Credentials = new SharePointOnlineCredentials(txtUsername.Text.Trim(), LcPassword);
                }
                else
                {
                    // With either box empty, the current Windows user's default network
                    // credentials are used.
                    oClientContext.AuthenticationMode = ClientAuthenticationMode.Default;
                    oClientContext.Credentials = System.Net.CredentialCache.DefaultNetworkCredentials;
                }
                // Executing with nothing loaded still makes a request, so a bad URL, bad
                // credentials or a certificate failure surfaces here and not later.
                oClientContext.ExecuteQuery();
                IsConnected = true;
            }
            catch (Exception ex)
            {
                // Known failures are recognised by substrings of the exception message and mapped
                // to friendlier text; any other message is shown as is.
                if (ex.Message.Contains("sign-in name or password does not match"))
                {
                    MessageBox.Show("The sign-in name and/or password does not match the one in the global account system. Please try again.", "Prerequisite Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (ex.Message.Contains("remote name could not be resolved") || ex.Message.Contains("underlying connection was closed") || ex.Message.Contains("Unable to connect"))
                {
                    MessageBox.Show("A connection to SharePoint cannot be established. Please check that the URL is correct and that you can connect to the applicable SharePoint site via a web browser.", "Prerequisite Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (ex.Message.Contains("The request was aborted: Could not create SSL/TLS secure channel."))
                {
                    MessageBox.Show("'Sorry, the connection to SharePoint was not successful due to a certificate issue'", "Prerequisite Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(ex.Message, "Prerequisite Analyzer",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // On any failure the half-built context is dropped, so callers only need a null check.
            if (!IsConnected)
            {
                oClientContext = null;
            }
            return oClientContext;
        }

        /// <summary>
        /// Loads every list of the site in one query and keeps the titles whose BaseType is
        /// DocumentLibrary, after a leading "Select" placeholder. For example, "Documents" (a
        /// library) and "Tasks" (a generic list) give ["Select", "Documents"]. Query exceptions
        /// propagate to the caller.
        /// </summary>
        public List<string> GetDocumentLibraryListNames(ClientContext PobjClientContext)
        {
            List<string> objDocsLists = new List<string>();
            ListCollection oLists = PobjClientContext.Web.Lists;
            PobjClientContext.Load(oLists);
            PobjClientContext.ExecuteQuery();
            objDocsLists.Add("Select");
            foreach (List oList in oLists)
            {
                if (oList.BaseType.ToString().Equals("DocumentLibrary", StringComparison.OrdinalIgnoreCase))
                    objDocsLists.Add(oList.Title);
            }

            return objDocsLists;
        }

        private void SetDefaultLibraries(ClientContext SPClientContext, bool PbIsURLChanged)
        {
            //Get document Librarlies
            List<string> docLibNames = GetDocumentLibraryListNames(SPClientContext);
            // Each combo box gets its own BindingSource over the same list, so each keeps its own
            // current position; one shared source would make a choice in one box move the other.
            cbInstructionalText.DataSource = new BindingSource(docLibNames, null);
            cbLibraryData.DataSource = new BindingSource(docLibNames, null);

            // The saved name is selected only when the site returns it; otherwise the box shows
            // the placeholder. For example, a saved "Docs" absent from ["Select", "Documents"]
            // gives "Select".
            cbLibraryData.Text = docLibNames.Contains(PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY) ? PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY : "Select";

            cbInstructionalText.Text = docLibNames.Contains(PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST) ? PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST : "Select";
        }

        /// <summary>
        /// Fills the library boxes at load time. The site is queried only when the shared context
        /// already points at the saved URL, compared ignoring case; otherwise the placeholder-only
        /// fallback below applies.
        /// </summary>
        private void LoadDefaultLibraies()
        {
            bool IsUrlChanged = false;
            if (MobjConfigurations.ClientContext != null && MobjConfigurations.ClientContext.Url.Equals(PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_URL, StringComparison.OrdinalIgnoreCase))
            {
                List<string> docLibNames = new List<string>();
                try
                {
                    // A failed query is ignored and the empty list is kept, which leads to the
                    // data sources being cleared below.
                    docLibNames = GetDocumentLibraryListNames(MobjConfigurations.ClientContext);
                }
                catch
                { }

                if (docLibNames != null && docLibNames.Count > 0)
                {
                    cbInstructionalText.DataSource = new BindingSource(docLibNames, null);
                    cbLibraryData.DataSource = new BindingSource(docLibNames, null);
                    // Unlike SetDefaultLibraries, the saved names are applied whenever they are
                    // non-empty, without checking that the site returned them.
                    cbInstructionalText.Text = string.IsNullOrEmpty(PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST) ? "Select" : PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST;
                    cbLibraryData.Text = string.IsNullOrEmpty(PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY) ? "Select" : PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY;
                }
                else
                {
                    cbInstructionalText.DataSource = null;
                    cbLibraryData.DataSource = null;
                }
            }

            if (cbInstructionalText.DataSource == null && cbInstructionalText.DataSource == null && !IsUrlChanged)
            {
                // The fallback gives both boxes a list holding only "Select", so each still has a
                // selectable placeholder.
                List<string> docLibNames = new List<string>();
                docLibNames.Add("Select");
                cbInstructionalText.DataSource = new BindingSource(docLibNames, null);
                cbLibraryData.DataSource = new BindingSource(docLibNames, null);
                cbLibraryData.Text = docLibNames.Contains(PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY) ? PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY : "Select";
                cbInstructionalText.Text = docLibNames.Contains(PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST) ? PriteZo.WELVANIX.PAU.Properties.Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST : "Select";
            }
        }

        /// <summary>
        /// Get the Default Source type list.
        /// </summary>
        /// <returns>List<string></returns>
        private List<string> GetDefaultSourceType()
        {
            // Copies the constant source types into a new list for binding. The handlers compare
            // selections against "SharePoint", "SharePoint Online" and "Network Location".
            return Constants.MS_DEFAULT_SOURCE_TYPES.ToList();
        }
        #endregion

        /// <summary>
        /// Shows or hides controls for the chosen source. All three known sources show the URL box
        /// and library panel, and they differ in the credential fields and which connect button
        /// appears.
        /// </summary>
        private void cbSourceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SpAuthControl SpControl = new SpAuthControl();

            if (cbSourceType.SelectedValue.Equals("SharePoint"))
            {
                //Enable/Disable Site url text control
                lblURL.Visible = true;
                txtURL.Visible = true;

                //Enable/Disable user credential controls
                pnlCredentials.Visible = true;
                tblCredentialBox.Visible = true;
                txtUsername.Text = string.Empty;
                txtPassword.Text = string.Empty;
                // Makes the checkbox visible, then checks it. Checking raises
                // cbWindowAuthentication_CheckedChanged, which disables the just-cleared
                // credential boxes.
                cbWindowAuthentication.Checked = cbWindowAuthentication.Visible = true;

                //Enable/Disable Library controls
                pnlLibrarySelection.Visible = true;
                // The library panel stays disabled until a connection succeeds and
                // LoadListForSharepoint enables it.
                pnlLibrarySelection.Enabled = false;

                //Enable/Disable connect controls
                btnConnect.Visible = true;
                // On-premises SharePoint uses the connect button beside the credentials, and
                // SharePoint Online uses the one beside the URL; both run btnConnect_Click.
                btnUrlConnect.Visible = false;
                UpdateProgressBar("Ready", false);
            }
            else if (cbSourceType.SelectedValue.Equals("SharePoint Online"))
            {
                //Enable/Disable Site url text control
                lblURL.Visible = true;
                txtURL.Visible = true;

                //Enable/Disable user credential controls
                pnlCredentials.Visible = true;
                // SharePoint Online hides the username and password boxes because sign-in goes
                // through SpAuthControl.
                tblCredentialBox.Visible = false;
                cbWindowAuthentication.Visible = false;

                //Enable/Disable Library controls
                pnlLibrarySelection.Visible = true;
                pnlLibrarySelection.Enabled = false;

                //Enable/Disable connect controls
                btnConnect.Visible = false;
                btnUrlConnect.Visible = true;

                UpdateProgressBar("Ready", false);
            }
            else if (cbSourceType.SelectedValue.Equals("Network Location"))
            {
                //Enable/Disable controls
                lblURL.Visible = true;
                txtURL.Visible = true;

                //Enable/Disable user credential controls
                pnlCredentials.Visible = true;
                tblCredentialBox.Visible = false;
                cbWindowAuthentication.Visible = false;

                //Enable/Disable Library controls
                pnlLibrarySelection.Visible = true;

                //Enable/Disable connect controls
                btnConnect.Visible = false;
            }
        }

        private void cbWindowAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            // With Windows authentication checked, the username and password boxes are disabled,
            // but their text is kept.
            tblCredentialBox.Enabled = !cbWindowAuthentication.Checked;
        }
    }
}
