/*
 * Shows a borderless sign-in dialog that checks a username and password against the SharePoint
 * site URL held in the application settings, or lets the user fall back to locally cached library
 * files. Connect validates the inputs, builds a ClientContext with SharePoint Online credentials
 * and runs one query to prove them; on success it saves the username and default list names and
 * closes with OK. A network failure goes to IsCachedFilesAvailableToUse, which, when a cached
 * instructions file and a .docx or .dotx file exist, asks whether to use them and closes with
 * Cancel. Work Offline runs the same cache test directly. Every button is designed with
 * DialogResult Cancel, so the handlers set None to keep the dialog open.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

using System.Windows.Forms;

using log4net;

using Microsoft.SharePoint.Client;
using File = System.IO.File;
using Microsoft.Practices.Unity;

using PriteZo.WELVANIX.Common.Library.Utils;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using WELVANIXClientControls = PriteZo.WELVANIX.Framework.ClientControls;
using PriteZo.WELVANIX.SharePointConnector;
using PriteZo.WELVANIX.ILM.NativeClass;


namespace PriteZo.WELVANIX.ILM
{
    /// <summary>
    /// This form is used to connect to share point and get credentials.
    /// Allows user to cancel, connect and work offline.
    /// </summary>
    public partial class frmCredentials : Form
    {
        #region "Variables"

        /// <summary>
        /// MethodBase.GetCurrentMethod().DeclaringType resolves to frmCredentials, so every entry
        /// logged through this shared logger carries that class as its logger name.
        /// </summary>
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Win32 message and hit-test values sent by pnlTitle_MouseMove so that a left-button drag
        /// on the title bar moves this borderless form as if its caption were grabbed.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x02;

        // Work offline if set True
        public bool MbIsUseCachedFiles = false;

        // Close the dialog if set to True
        private bool MbCloseDialog = false;

        /// <summary>
        /// Supplies IAppSettings for both cache checks; only the second constructor sets it, so it
        /// stays null after the parameterless constructor.
        /// </summary>
        IUnityContainer MobjContainer;

        /// <summary>
        /// Holds the context from the last Connect click; a failed attempt overwrites it with null,
        /// so it is non-null only after ExecuteQuery succeeded.
        /// </summary>
        public ClientContext MobjContext;

        #endregion "Variables"

        #region "CTor"

        public frmCredentials()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// The container is kept so IAppSettings can be resolved later, when a cache check runs.
        /// </summary>
        public frmCredentials(IUnityContainer PobjConatiner)
        {
            InitializeComponent();
            this.MobjContainer = PobjConatiner;
        }

        #endregion "CTor"

        #region "Events"

        /// <summary>
        /// Sets icons and step text and pre-fills the username saved by the last successful
        /// Connect; any error is only logged, so the dialog still opens.
        /// </summary>
        private void frmCredentials_Load(object sender, EventArgs e)
        {
            try
            {
                //Set form controls
                this.pageHeading1.IconImageBox.Image = Properties.Resources.Credentials_32X32;
                this.ucPageFooter.lblSeparator.Visible = false;
                this.titleBar1.IconImageBox.Image = Properties.Resources.Credentials_16X16;
                this.pageHeading1.lblStepDesc.Visible = true;
                this.pageHeading1.lblStepDesc.Text = "Enter username and password.";

                if (!string.IsNullOrEmpty(Properties.Settings.Default.Username))
                {
                    this.ucCredentials1.Username = Properties.Settings.Default.Username;
                }
            }
            catch (Exception Ex)
            {
                Logger.Log(MobjLog, "frmCredentials", "frmCredentials_Load", Ex.ToString(), LogLevel.Error);
            }
        }

        /// <summary>
        /// Shows a status text in the footer and switches its progress bar between a visible
        /// marquee and a hidden block bar. The Refresh calls repaint at once because Connect runs
        /// its network query on the UI thread, so without them "Validating" would not appear before
        /// that call blocks.
        /// </summary>
        private void UpdateProgressBar(string PsMessage, bool PbShowProgressBar)
        {
            this.ucPageFooter.lblProgressStatus.Text = PsMessage;
            this.ucPageFooter.lblProgressStatus.Refresh();

            this.ucPageFooter.pbrFooterProgressBar.Visible = PbShowProgressBar;
            this.ucPageFooter.pbrFooterProgressBar.Style = PbShowProgressBar ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
            Refresh();
        }

        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            try
            {
                // Releasing the mouse capture before sending the caption-click message lets
                // Windows start its own window-move loop from that message.
                if(PobjMouseEventArgs.Button == MouseButtons.Left)
                {
                    NativeMethods.ReleaseCapture();
                    NativeMethods.SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
                }
            }
            catch (Exception Ex)
            {
                Logger.Log(MobjLog, "Credentials", "pnlTitle_MouseMove", Ex.ToString(), LogLevel.Error);
            }
        }

        /// <summary>
        /// btnConnect is designed with DialogResult Cancel, so this handler decides the outcome:
        /// None keeps the form open after bad input or a failed sign-in with no cache choice,
        /// Cancel set by IsCachedFilesAvailableToUse closes it for the cache path, and OK closes it
        /// after a verified connection.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // The URL comes only from saved settings; the user enters none, and it is written back
            // unchanged on success.
            string siteURL = Properties.Settings.Default.LMA_DEFAULT_URL;
            bool bIsClientContextCreated = false;

            this.UpdateProgressBar("Validating", true);

            try
            {
                if (this.ValidateCredentialsAndURL(siteURL))
                {
                    MobjContext = GetClientContext(siteURL);
                    bIsClientContextCreated = (MobjContext != null);

                    // MbCloseDialog is true only after the cache prompt set DialogResult to
                    // Cancel; otherwise, even on success, the result is held at None until the
                    // settings below are saved.
                    if (!MbCloseDialog)
                        this.DialogResult = DialogResult.None;
                }
                else
                    this.DialogResult = DialogResult.None;
            }
            catch (Exception Ex)
            {
                // Reached when an exception escapes GetClientContext's own handlers, for example
                // from inside the cache check; DialogResult is left at the button's Cancel, so the
                // dialog closes.
                this.UpdateProgressBar("Error", false);
                Logger.Log(MobjLog, "frmCredentials", " btnConnect_Click", Ex.ToString(), LogLevel.Error);

                MessageBox.Show(Ex.Message, "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Settings are touched only after a real round trip succeeded, so a wrong password
            // never overwrites the saved username.
            if (bIsClientContextCreated)
            {
                Globals.ThisAddIn.MbIsWorkingOffLine = false;

                Properties.Settings.Default.Username = this.ucCredentials1.Username.Trim();
                Properties.Settings.Default.LMA_DEFAULT_URL = siteURL;
                // Empty list names fall back to "Content Library" and "Instructional Text";
                // non-empty values are kept. Save persists all of these for the next Load.
                Properties.Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY = string.IsNullOrEmpty(Properties.Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY) ? "Content Library" : Properties.Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY;
                Properties.Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST = string.IsNullOrEmpty(Properties.Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST) ? "Instructional Text" : Properties.Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST;

                Properties.Settings.Default.Save();

                // OK replaces the None set above, and it is set only after the settings are
                // stored.
                this.DialogResult = DialogResult.OK;
                this.UpdateProgressBar("Ready", false);
            }
        }


        #endregion "Events"

        #region "Methods"

        /// <summary>
        /// Builds a context for PsURL with SharePoint Online credentials and runs ExecuteQuery as
        /// the sign-in test; returns the context only if that round trip succeeds, otherwise null.
        /// A WebException goes to the cache check, whose return value is ignored here; other errors
        /// are logged and shown, with the known bad-password message replaced by a fuller text.
        /// </summary>
        private ClientContext GetClientContext(string PsURL)
        {
            ClientContext LobjTemp = null;
            bool LbSuccess = false;
            try
            {
                LobjTemp = new ClientContext(PsURL);
                var LobjPassword = new System.Security.SecureString();
                // The password is copied character by character into a SecureString because
                // SharePointOnlineCredentials takes the password in that form.
                this.ucCredentials1.Password.ToCharArray().ToList().ForEach(LcChar => LobjPassword.AppendChar(LcChar));
                LobjTemp.Credentials = new SharePointOnlineCredentials(this.ucCredentials1.Username.Trim(), LobjPassword);
                LobjTemp.ExecuteQuery();
                LbSuccess = true;
            }
            catch (System.Net.WebException ex)
            {
                IsCachedFilesAvailableToUse(ex);
            }
            catch (Exception Ex)
            {
                Logger.Log(MobjLog, "frmCredentials", " btnConnect_Click", Ex.ToString(), LogLevel.Error);

                if (Ex.Message.Contains("sign-in name or password does not match"))
                    MessageBox.Show("The sign-in name and/or password does not match the one in the global account system. Please try again.", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show(Ex.Message, "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // A context created before a failing ExecuteQuery is discarded, so callers can treat
            // null as failure.
            if (!LbSuccess)
            {
                LobjTemp = null;
            }

            return LobjTemp;
        }

        /// <summary>
        /// Returns false after a warning when the username is empty or whitespace, or the password
        /// is empty; the password is not trimmed, so a space-only password passes. PsURL is not
        /// examined.
        /// </summary>
        public bool ValidateCredentialsAndURL(string PsURL)
        {
            if ((string.IsNullOrEmpty(this.ucCredentials1.Username)) || (string.IsNullOrEmpty(this.ucCredentials1.Username.Trim())))
            {
                MessageBox.Show("Please enter username.", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (string.IsNullOrEmpty(this.ucCredentials1.Password))
            {
                MessageBox.Show("Please enter Password.", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Called after a WebException. If the cached instructions file and a Word file in the
        /// library folder both exist, it asks whether to continue with the cache, records the
        /// answer in MbIsUseCachedFiles, sets MbCloseDialog and DialogResult Cancel so the form
        /// closes, and returns false; otherwise it only shows a no-cache warning and returns true,
        /// leaving the form state alone.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S1066:Mergeable \"if\" statements should be combined", Justification = "<Pending>")]
        public bool IsCachedFilesAvailableToUse(System.Net.WebException PobjWebException)
        {
            string lsMsg = string.Empty;
            Logger.Log(MobjLog, "frmCredentials", " btnConnect_Click", PobjWebException.ToString(), LogLevel.Error);

            IAppSettings appSettings = MobjContainer.Resolve<IAppSettings>();
            appSettings.Initialize();

            // Plain concatenation with no separator added: a folder setting of C:\Cache\ and a
            // DocPropertyValue of ABC give C:\Cache\ABC.Instructions.xml.
            string lsInstructionalTextLocalFilePath = appSettings.GetSetting("SPInstructionalText") + appSettings.DocPropertyValue + ".Instructions.xml";
            string lsLibraryFolderPath = appSettings.GetSetting("SPLibraryDataFolderPath");

            if (File.Exists(lsInstructionalTextLocalFilePath) && Directory.Exists(lsLibraryFolderPath))
            {
                // Only files directly in the folder are checked, and the extension test is
                // case-insensitive: Report.DOCX and Form.dotx count, while Notes.doc and files
                // without an extension do not.
                if ((Directory.GetFiles(lsLibraryFolderPath).ToList()).Any(LsFileName => !string.IsNullOrEmpty(Path.GetExtension(LsFileName)) && (Path.GetExtension(LsFileName).ToLower().Equals(".docx") || Path.GetExtension(LsFileName).ToLower().Equals(".dotx") || Path.GetExtension(LsFileName).ToLower().Equals(".docx"))))
                {
                    lsMsg = string.Empty;

                    // A 403 is detected by ProtocolError status plus the text "403" in the
                    // message; the connection cases are matched by substrings of the exception
                    // message, and anything else gets the generic text.
                    if (PobjWebException.Status == System.Net.WebExceptionStatus.ProtocolError && PobjWebException.Message.Contains("403"))
                        lsMsg = "The provided user credentials do not have access to the site. If you want to continue with cached files, then click on (OK) or to cancel the operation click on (Cancel).";
                    else if (PobjWebException.Message.Contains("remote name could not be resolved") || PobjWebException.Message.Contains("underlying connection was closed") || PobjWebException.Message.Contains("Unable to connect"))
                        lsMsg = "A connection to SharePoint cannot be established. Please check that the URL is correct and that you can connect to the applicable SharePoint site via a web browser.\nNOTE:  While the connection is down, the library content and instructional text will be made available from a local cache on your machine and therefore may not be up-to-date";
                    else
                        lsMsg = "Error occurred while connecting SharePoint. If you want to continue with cached files, then click on (OK) or to cancel the operation click on (Cancel).";

                    // OK means use the cache; Cancel leaves MbIsUseCachedFiles false, but the
                    // dialog closes either way.
                    MbIsUseCachedFiles = MessageBox.Show(lsMsg, "WELVANIX Intelligent Library Management", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK;

                    MbCloseDialog = true;
                    DialogResult = DialogResult.Cancel;
                    return false;
                }
            }

            // No usable cache: the same 403 test applies, but here only the unresolved-name text
            // selects the connection message.
            lsMsg = string.Empty;

            if (PobjWebException.Status == System.Net.WebExceptionStatus.ProtocolError && PobjWebException.Message.Contains("403"))
                lsMsg = "The provided user credentials do not have access to the site and there are no cached file(s) available. Please verify url, credentials and try again.";
            else if (PobjWebException.Message.Contains("remote name could not be resolved"))
                lsMsg = "A connection to SharePoint cannot be established. Please check that the URL is correct and that you can connect to the applicable SharePoint site via a web browser.";
            else
                lsMsg = "Error while connecting SharePoint. There is no cached files available. Please try again.";

            MessageBox.Show(lsMsg, "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return true;
        }

        /// <summary>
        /// The button's designed DialogResult Cancel closes the form unless this handler sets None;
        /// the form closes with MbIsUseCachedFiles true only when the same cache test as
        /// IsCachedFilesAvailableToUse passes. If an exception is logged here, DialogResult stays
        /// Cancel and the flag keeps its previous value.
        /// </summary>
        private void btnWorkOffline_Click(object sender, EventArgs e)
        {
            try
            {
                IAppSettings appSettings = MobjContainer.Resolve<IAppSettings>();
                appSettings.Initialize();

                string lsInstructionalTextLocalFilePath = appSettings.GetSetting("SPInstructionalText") + appSettings.DocPropertyValue + ".Instructions.xml";
                string lsLibraryFolderPath = appSettings.GetSetting("SPLibraryDataFolderPath");

                if (File.Exists(lsInstructionalTextLocalFilePath) && Directory.Exists(lsLibraryFolderPath))
                {
                    if ((Directory.GetFiles(lsLibraryFolderPath).ToList()).Any(LsFileName => !string.IsNullOrEmpty(Path.GetExtension(LsFileName)) && (Path.GetExtension(LsFileName).ToLower().Equals(".docx") || Path.GetExtension(LsFileName).ToLower().Equals(".dotx") || Path.GetExtension(LsFileName).ToLower().Equals(".docx"))))
                    {
                        MbIsUseCachedFiles = true;
                    }
                    else {
                        MbIsUseCachedFiles = false;
                        MessageBox.Show("There is no cached files available to proceed further.", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.DialogResult = DialogResult.None;
                    }
                }
                else
                {
                    MbIsUseCachedFiles = false;
                    MessageBox.Show("There is no cached files available to proceed further.", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DialogResult = DialogResult.None;
                }
            }
            catch (Exception Ex)
            {
                Logger.Log(MobjLog, "frmCredentials", " btnWorkOffline_Click", Ex.ToString(), LogLevel.Error);
            }
        }
        #endregion "Methods"
    }
}
