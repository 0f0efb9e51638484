/*
 * Downloads instructional text files and Word library documents from two SharePoint lists into a
 * local folder, and shows per-file progress in a borderless dialog. frmProcessing_Shown starts a
 * BackgroundWorker. Its DoWork handler runs SynchronizeSharePointFiles, and a false success flag
 * makes the worker finish as cancelled, which RunWorkerCompleted turns into DialogResult.Cancel.
 * During the run, ReportProgress objects carry label and details text from the worker to the
 * ProgressChanged handler. After a successful sync, the updated and error file lists are
 * registered in the Unity container, and the auto-close setting decides whether the dialog closes
 * itself or waits for the Close button.
 */
using log4net;
using Microsoft.Office.Interop.Word;
using Microsoft.SharePoint.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using PriteZo.WELVANIX.Common.Library;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Common.Library.Utils;
using PriteZo.WELVANIX.Framework.ClientControls;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.ILM.NativeClass;
using PriteZo.WELVANIX.Office.WordAddIn.Library;
using PriteZo.WELVANIX.SharePointConnector;
using PriteZo.WELVANIX.SharePointConnector.Library;
using PriteZo.WELVANIX.Office.SharePoint.Library;
using Microsoft.Practices.Unity;

namespace PriteZo.WELVANIX.ILM
{
    public class frmProcessing : Form
    {
        /// <summary>
        /// Win32 values: a non-client left-button-down message with a caption hit-test makes
        /// Windows start dragging the window, which lets the form move even though it has no
        /// border.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;

        /// <summary>
        /// Only the two-argument constructor creates this worker and wires its handlers, and
        /// frmProcessing_Shown calls RunWorkerAsync on it.
        /// </summary>
        private BackgroundWorker LobjBackgroundWorker;
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Supplies the SharePoint ClientContext that DoWork passes to SynchronizeSharePointFiles.
        /// </summary>
        private Configurations MobjConfiguration { get; set; }
        /// <summary>
        /// Set to true only by the connection-failure branch of SynchronizeSharePointFiles' catch
        /// block.
        /// </summary>
        public bool LbUpdateStatusIcon = false;
        /// <summary>
        /// Resolves IAppSettings and Configurations during the sync, and receives the
        /// "UpdatedFiles" and "ErrorFiles" lists when it succeeds.
        /// </summary>
        public IUnityContainer Container { get; set; }

        /// <summary>
        /// Becomes true once the worker finishes, whether it succeeded or not; btnClose_Click sets
        /// DialogResult.OK only after that.
        /// </summary>
        private bool LbIsProcessComplete = false;

        /// <summary>
        /// True only when auto-close was ticked while the progress bar was below 99;
        /// RunWorkerCompleted reads it to close the dialog with OK.
        /// </summary>
        bool IsNeedDialogClose = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpProcessing;
        private System.Windows.Forms.Label lblLibraryName;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblProcessing;
        private System.Windows.Forms.ProgressBar pbProgressBar;
        private System.Windows.Forms.CheckBox cbAutoClose;
        private System.Windows.Forms.Panel pnlProcess;
        private PriteZo.WELVANIX.Framework.ClientControls.TitleBar ucTitleBar;
        private System.Windows.Forms.Panel PnlDetails;
        private System.Windows.Forms.Label lblDetails;
        private System.Windows.Forms.TextBox txtDetails;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// Configures the worker and attaches its three handlers, but the work starts only when the
        /// form is first shown.
        /// </summary>
        public frmProcessing(Configurations PobjConfiguration, IUnityContainer PobjContainer)
        {
            InitializeComponent();
            this.MobjConfiguration = PobjConfiguration;
            Container = PobjContainer;

            LobjBackgroundWorker = new BackgroundWorker();
            LobjBackgroundWorker.WorkerReportsProgress = true;
            LobjBackgroundWorker.WorkerSupportsCancellation = true;
            LobjBackgroundWorker.DoWork += new DoWorkEventHandler(LobjBackgroundWorker_DoWork);
            LobjBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(LobjBackgroundWorker_ProgressChanged);
            LobjBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LobjBackgroundWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// Wired to the title bar's TitleMouseMoved event. While the left button is held, it
        /// releases mouse capture and sends the caption click so the OS drags the form. Any failure
        /// is logged rather than thrown.
        /// </summary>
        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            try
            {
                if (PobjMouseEventArgs.Button == MouseButtons.Left)
                {
                    NativeMethods.ReleaseCapture();
                    NativeMethods.SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, "Configurations", "pnlTitle_MouseMove", LobjException.ToString(), LogLevel.Error);
            }
        }

        /// <summary>
        /// Builds the controls only; the worker, configuration and container stay unset.
        /// </summary>
        public frmProcessing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Run Work Completion Event
        /// </summary>
        private void LobjBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Takes e.Error first, so an exception that escaped DoWork is shown in the same
            // message box as one raised inside this handler.
            Exception LobjException = e.Error;
            try
            {
                Cursor.Current = Cursors.Default;

                // Set before the result is decided, so the Close button can return OK afterwards
                // even when the dialog stays open.
                LbIsProcessComplete = true;
                // Restores the Word cursor that frmProcessing_Shown switched to the wait cursor.
                Globals.ThisAddIn.Application.System.Cursor = WdCursorType.wdCursorNormal;  // for migrating to office 365
                // Cancelled means SynchronizeSharePointFiles left its success flag false;
                // assigning DialogResult closes the modal dialog.
                if (e.Cancelled)
                {
                    this.DialogResult = DialogResult.Cancel;

                }
                else
                {
                    // Without auto-close the form stays open so the user can read the details
                    // before pressing Close.
                    if (IsNeedDialogClose && LbIsProcessComplete)
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception edx)
            {
                LobjException = edx;
            }
            if (LobjException != null)
            {
                MessageBox.Show(LobjException.ToString());
            }
        }
        private void UpdateProgress(int PiValue)
        {

        }

        /// <summary>
        /// ProgressChanged Event
        /// </summary>
        private void LobjBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Handles only ReportProgress payloads. Details text is appended only when it is
            // non-null, but all three labels are overwritten on every report, so a payload that
            // leaves a label property null blanks that label. A percentage outside the bar's range
            // throws, and the catch block logs it.
            try
            {
                if (e.UserState is ReportProgress)
                {
                    ReportProgress LobjReportProgress = e.UserState as ReportProgress;
                    if (LobjReportProgress.TextBoxDetails != null)
                    {
                        this.txtDetails.AppendText(LobjReportProgress.TextBoxDetails);
                    }
                    lblStatus.Text = LobjReportProgress.LabelStatus;
                    lblProcessing.Text = LobjReportProgress.LabelProcessing;
                    lblLibraryName.Text = LobjReportProgress.LabelLibraryName;
                    this.pbProgressBar.Value = e.ProgressPercentage;
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, "WELVANIX Intelligent Library Management", "LobjBackgroundWorker_ProgressChanged", LobjException.ToString(), LogLevel.Error);
            }
        }


        /// <summary>
        /// DoWork Event
        /// </summary>
        private void LobjBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; turning the failure into e.Cancel is what makes
            // RunWorkerCompleted report Cancel.
            bool LbSyncSuccessfully = false;
            SynchronizeSharePointFiles(MobjConfiguration.SPClientContext, ref LbSyncSuccessfully);
            if (!LbSyncSuccessfully)
                e.Cancel = true;
        }

        /// <summary>
        /// Load Event of Processing Form
        /// Initializes the controls required for frmProcessing Form
        /// </summary>
        private void frmProcessing_Load(object sender, EventArgs e)
        {
            // Assigning true to Checked here raises cbAutoClose_CheckedChanged while the bar is
            // still at 0, so a saved auto-close setting also sets IsNeedDialogClose.
            this.ucTitleBar.IconImageBox.Image = Properties.Resources.Configuration_16x16;
            this.cbAutoClose.Checked = Properties.Settings.Default.IsAutoClose;
            if (cbAutoClose.Checked)
            {
                PnlDetails.Visible = false;
            }
            ucTitleBar.Title.Text = Properties.Resources.IsNotAutoUpdate;
        }
        /// <summary>
        /// Shown Event of Processing Form
        /// </summary>
        private void frmProcessing_Shown(object sender, EventArgs e)
        {
            // The work starts on Shown rather than Load so the form is visible first. Progress
            // events are then raised on this UI thread.
            LobjBackgroundWorker.WorkerReportsProgress = true;
            LobjBackgroundWorker.WorkerSupportsCancellation = true;

            Cursor.Current = Cursors.WaitCursor;
            // Switches both the WinForms cursor and Word's cursor to wait; RunWorkerCompleted
            // resets both.
            Globals.ThisAddIn.Application.System.Cursor = WdCursorType.wdCursorWait; // for migrating to office 365

            this.pbProgressBar.Step = 1;
            LobjBackgroundWorker.RunWorkerAsync();
        }


        /// <summary>
        /// This method synchronizes the library content data with the source data stored on SharePoint.
        /// </summary>
        /// <param name="PobjClientContext"></param>
        /// <param name="PbSyncSuccessfully"></param>
        private void SynchronizeSharePointFiles(ClientContext PobjClientContext, ref bool PbSyncSuccessfully)
        {
            try
            {
                // Measures the whole sync; the elapsed time is written to the details box at the
                // end.
                System.Diagnostics.Stopwatch objStopWatch = System.Diagnostics.Stopwatch.StartNew();
                Globals.ThisAddIn.Application.StatusBar = "Synchronizing sharepoint files";
                // Only the last statement of the try block sets this to true, so an early return
                // or any exception leaves the sync reported as failed.
                PbSyncSuccessfully = false;
                // Captured before any download starts; this start time, not the finish time, is
                // what gets saved as the connected time.
                DateTime DtGetSynTime = DateTime.Now.ToUniversalTime();
                // An empty setting or the placeholder "Select" falls back to the list titled
                // "Instructional Text".
                string LsInstructionalTextLibrary = (string.IsNullOrEmpty(Properties.Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST) || Properties.Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST.Equals("Select")) ? "Instructional Text" : Properties.Settings.Default.LMA_DEFAULT_INSTRUCTIONAL_TEXT_LIST;

                if (string.IsNullOrEmpty(LsInstructionalTextLibrary) || LsInstructionalTextLibrary.Equals("Select"))
                {
                    MessageBox.Show("Instructional text library is not configured.Please update the configurations and try again.", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Logger.Log(MobjLog, "WELVANIX Intelligent Library Management", "SynchronizeSharePointFiles", "Instructional text library is not configured.Please update the configurations and try again", LogLevel.Error);
                    return;
                }

                // In CSOM, GetByTitle and Load only queue the list for retrieval; nothing is
                // fetched until the context executes its query.
                Microsoft.SharePoint.Client.List LobjInstructionalTextSPLibrary = PobjClientContext.Web.Lists.GetByTitle(LsInstructionalTextLibrary);
                PobjClientContext.Load(LobjInstructionalTextSPLibrary);
                // The settings object must be initialized before GetSetting is called.
                IAppSettings appSetting = Container.Resolve<IAppSettings>();
                appSetting.Initialize();

                string LsOldSPLibraryDataFolderPath = appSetting.GetSetting("OldDirectory");

                string LsLocalLibraryFilesPath = appSetting.GetSetting("SPLibraryLocation");

                // On first run this creates the local root folder and its subfolders.
                if (!Directory.Exists(LsLocalLibraryFilesPath))
                {
                    Directory.CreateDirectory(LsLocalLibraryFilesPath);
                    PriteZo.WELVANIX.SharePointConnector.SPUtility.CreateSubDirectories(LsLocalLibraryFilesPath);
                }
                StringBuilder LsbErrorLogForInstructionalText = new StringBuilder();

                // Download instructional text files
                ListItemCollection LobjInstructionalTextListItems = SynchronizeSPInstructionalTextXml.DownloadInstructionalFiles(PobjClientContext, LobjInstructionalTextSPLibrary, LsLocalLibraryFilesPath);

                // The counters are floats so that count / total keeps its fraction: with 2 of 8
                // done, 0.25 * 100 gives 25, while integer division would give 0.
                float TotalInstructionFiles = LobjInstructionalTextListItems.Count;
                float LiInstrFileNameCount = 0;
                List<string> LobjInstructionalTextFileNames = new List<string>();


                ReportProgress LobjReportProgress = new ReportProgress();
                ReportProgress LobjReportProgressForInstructions = new ReportProgress();
                int IbProgressValue = 0;
                if (LobjInstructionalTextListItems.Count > 0)
                {
                    // The subfolder path is built by plain concatenation, so the configured
                    // location must end with a backslash.
                    if (!Directory.Exists(LsLocalLibraryFilesPath + @"Instructions\"))
                    {
                        PriteZo.WELVANIX.SharePointConnector.SPUtility.CreateSubDirectories(LsLocalLibraryFilesPath);
                    }
                    LobjReportProgress.LabelStatus = "Status:";
                    LobjReportProgress.LabelLibraryName = "Library Name:";
                    LobjReportProgress.TextBoxDetails = "Synchronizing Instructional Text:" + Environment.NewLine;
                    // Writes the section header to the details box at 0%.
                    LobjBackgroundWorker.ReportProgress(0, LobjReportProgress);
                
                    //Call UpdateInstructionalFiles
                    foreach (ListItem listItem in LobjInstructionalTextListItems)
                    {
                        string LsFileName = listItem["FileLeafRef"].ToString();

                        // Only names ending in "instructions.xml" (any case) or exactly
                        // "TechnicalTips.docx" are processed. The total still counts every item,
                        // so with 10 items of which 4 match, the percentages reported are 0, 10,
                        // 20 and 30.
                        if (LsFileName.ToLower().EndsWith("instructions.xml") || LsFileName.Equals("TechnicalTips.docx"))
                        {
                            IbProgressValue = Convert.ToInt32((LiInstrFileNameCount / TotalInstructionFiles) * 100);
                            LobjReportProgressForInstructions.LabelProcessing = string.Format("Processing: {0} of {1}", LiInstrFileNameCount + 1, TotalInstructionFiles);
                            LobjReportProgressForInstructions.LabelStatus = string.Format("Status: Downloading {0}", LsFileName);
                            LobjReportProgressForInstructions.LabelLibraryName = string.Format("Instruction File Name: {0}", LsFileName);
                            // The same name list is later passed to DeleteOldFilesFromFolder to
                            // decide which local instruction files to remove.
                            string ErrorLogFlag = SynchronizeSPInstructionalTextXml.UpdateInstructionalFiles(PobjClientContext, LsLocalLibraryFilesPath, LobjInstructionalTextFileNames, listItem, Container);
                            // A report is sent only when a message comes back, so files that
                            // return null never show their labels.
                            if (ErrorLogFlag != null)
                            {
                                LobjReportProgressForInstructions.TextBoxDetails = string.Format(Properties.Resources.SharepointSyncDetails, LsFileName, ErrorLogFlag) + Environment.NewLine;
                                LobjBackgroundWorker.ReportProgress(IbProgressValue, LobjReportProgressForInstructions);
                            }
                            LiInstrFileNameCount = LiInstrFileNameCount + 1;
                            // ProgressChanged reads the payload later on the UI thread, so each
                            // file gets a fresh object instead of mutating one the UI may not have
                            // read yet.
                            LobjReportProgressForInstructions = new ReportProgress();
                        }
                    }
                    // Only reached when the list has items; it reports the case where none of them
                    // matched the name filter.
                    if (LiInstrFileNameCount == 0)
                    {
                        LobjReportProgress.TextBoxDetails = "  Instructional Text xml(s) are not available on configured library." + Environment.NewLine;
                        LobjBackgroundWorker.ReportProgress(0, LobjReportProgress);
                    }
                }
                LobjReportProgressForInstructions = new ReportProgress();

                // Runs even when the list was empty. Whatever the builder collects is reported
                // under the "were Removed" heading.
                SynchronizeSPInstructionalTextXml.DeleteOldFilesFromFolder(LobjInstructionalTextFileNames, LsLocalLibraryFilesPath + @"Instructions\", ref LsbErrorLogForInstructionalText);
                if (LsbErrorLogForInstructionalText.Length > 0)
                {
                    LobjReportProgressForInstructions.TextBoxDetails = "Following Instructional Text Files(s) were Removed:" + Environment.NewLine + LsbErrorLogForInstructionalText.ToString() + Environment.NewLine;
                    LobjBackgroundWorker.ReportProgress(IbProgressValue, LobjReportProgressForInstructions);
                }

                // Both lists are filled by UpdateLibraryFile and DeleteOldFilesFromFolder, then
                // registered in the container at the end.
                List<string> LobjUpdatedFiles = new List<string>();
                List<string> LobjErrorFiles = new List<string>();

                // An empty setting or "Select" falls back to the list titled "Content Library".
                string LsContentLibrary = (string.IsNullOrEmpty(Properties.Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY) || Properties.Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY.Equals("Select")) ? "Content Library" : Properties.Settings.Default.LMA_DEFAULT_CONTENT_LIBRARY;

                if (string.IsNullOrEmpty(LsContentLibrary) || LsContentLibrary.Equals("Select"))
                {
                    MessageBox.Show("Content library is not configured.Please update the configurations and try again.", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Logger.Log(MobjLog, "WELVANIX Intelligent Library Management", "SynchronizeSharePointFiles", "Content library is not configured.Please update the configurations and try again.", LogLevel.Error);
                    return;
                }

                Microsoft.SharePoint.Client.List LobjSPLibraryItem = PobjClientContext.Web.Lists.GetByTitle(LsContentLibrary);
                PobjClientContext.Load(LobjSPLibraryItem);
                StringBuilder LsbUploadedErrors = new StringBuilder();
                StringBuilder LsbDeletedLibrary = new StringBuilder();
                ListItemCollection LobjDocuments = SynchronizeSPLibraryWordFiles.DownloadSharepointLibraryFiles(PobjClientContext, LobjSPLibraryItem, LsLocalLibraryFilesPath);
                ReportProgress LobjReportProgressForLibrary = new ReportProgress();
                List<string> LobjLibraryFileNames = new List<string>();
                ReportProgress LobjReportProgress11 = new ReportProgress();
                float CurrLibraryCount = 0;
                // Recreates the subfolders if LibraryData is missing, for example after the folder
                // was deleted by hand.
                if (!Directory.Exists(LsLocalLibraryFilesPath + @"LibraryData\"))
                {
                    PriteZo.WELVANIX.SharePointConnector.SPUtility.CreateSubDirectories(LsLocalLibraryFilesPath);
                }
                float TotalDocuments = LobjDocuments.Count;
                LobjReportProgress11.LabelStatus = "Status:";
                LobjReportProgress11.LabelLibraryName = "Library Name:";
                LobjReportProgress11.TextBoxDetails = "Synchronizing Library file(s):" + Environment.NewLine;
                // The library section header is reported at 5%.
                LobjBackgroundWorker.ReportProgress(5, LobjReportProgress11);
                if (LobjDocuments.Count > 0)
                {
                    int IbProgressValueForLibrary = 0;
                    foreach (ListItem LobjLibraryFileDetails in LobjDocuments)
                    {
                        // EndsWith here is case-sensitive, so a name ending in ".DOCX" is skipped
                        // and not counted.
                        string[] lobjFileExtensions = new[] { ".docx", ".dotx" };
                        // Computed before the filter, from the number of matching files processed
                        // so far over all items in the list.
                        IbProgressValueForLibrary = Convert.ToInt32((CurrLibraryCount / TotalDocuments) * 100);
                        string LsFileName = LobjLibraryFileDetails["FileLeafRef"].ToString();
                        if (lobjFileExtensions.Any(x => LsFileName.EndsWith(x)))
                        {
                            LobjReportProgressForLibrary.LabelStatus = string.Format("Status: Downloading {0}", LsFileName);
                            LobjReportProgressForLibrary.LabelProcessing = string.Format("Processing: {0} of {1}", CurrLibraryCount + 1, TotalDocuments);
                            LobjReportProgressForLibrary.LabelLibraryName = string.Format("Library Name: {0}", LsFileName);
                            LobjBackgroundWorker.ReportProgress(IbProgressValueForLibrary, LobjReportProgressForLibrary);
                            // Non-empty results are collected in LsbUploadedErrors; the same
                            // message also appears in this file's details line below.
                            string LsErrorLogFlag = SynchronizeSPLibraryWordFiles.UpdateLibraryFile(PobjClientContext, LobjLibraryFileDetails, LsLocalLibraryFilesPath, ref LobjUpdatedFiles, ref LobjErrorFiles, ref LobjLibraryFileNames);
                            if (!string.IsNullOrEmpty(LsErrorLogFlag))
                            {
                                LsbUploadedErrors.Append(LsErrorLogFlag).Append(Environment.NewLine);
                            }


                            string libraryFileName = LsLocalLibraryFilesPath + @"LibraryData\" + LsFileName;
                            // Swaps the extension for ".xml", so "Report.docx" gets the companion
                            // "Report.xml". Replace substitutes every occurrence of the extension
                            // text in the name, not only the final one.
                            string compFileName = LsLocalLibraryFilesPath + @"LibraryData\" + LsFileName.Replace(lobjFileExtensions.First(x => LsFileName.EndsWith(x)), ".xml");

                            // A companion is built only when none exists, so an existing XML is
                            // kept even if the document was just updated.
                            if (!System.IO.File.Exists(compFileName))
                            {
                                XElement companionDoc = null;
                                using (PriteZo.WELVANIX.SharePointConnector.WordDocument myWordDocument = new PriteZo.WELVANIX.SharePointConnector.WordDocument())
                                {
                                    // Opens the document through Word interop as read-only and
                                    // hidden, without adding it to the recent files list.
                                    myWordDocument.worddocument = Globals.ThisAddIn.Application.Documents.Open(libraryFileName, ReadOnly: true, AddToRecentFiles: false, Visible: false);

                                    // Only documents with no comments and with revision tracking
                                    // off are converted. Any other document is closed without
                                    // saving, gets an error message, and its local copy is
                                    // deleted.
                                    if (myWordDocument.worddocument.Comments.Count == 0 && !myWordDocument.worddocument.TrackRevisions)
                                    {
                                        companionDoc = LibraryDataXml.ConvertWordToLibraryDataXML(myWordDocument.worddocument, libraryFileName);
                                    }
                                    else
                                    {
                                        ((_Document)myWordDocument.worddocument).Close(WdSaveOptions.wdDoNotSaveChanges);
                                        LsErrorLogFlag = "Library is invalid: It contains word comments and/or track changes enabled.";

                                        if (System.IO.File.Exists(libraryFileName))
                                        {
                                            System.IO.File.Delete(libraryFileName);
                                        }
                                    }
                                }

                                if (companionDoc != null)
                                {
                                    XDocument xDoc = new XDocument(companionDoc);

                                    // Set the specific declaration
                                    xDoc.Declaration = new XDeclaration("1.0", "utf-16", "");

                                    xDoc.Save(compFileName);

                                    // Merges the note into the message returned by
                                    // UpdateLibraryFile: "Updated." becomes "Updated, Companion
                                    // file created." This branch never sees the invalid-library
                                    // message, because that path leaves companionDoc null.
                                    if (LsErrorLogFlag != null)
                                    {
                                        LsErrorLogFlag = LsErrorLogFlag.Replace('.', ',') + " Companion file created.";
                                    }
                                }
                            }
                            // Every matching file gets a details line; the message argument may be
                            // null.
                            LobjBackgroundWorker.ReportProgress(IbProgressValueForLibrary, new ReportProgress() { TextBoxDetails = string.Format(Properties.Resources.SharepointSyncDetails, LsFileName, LsErrorLogFlag) + Environment.NewLine });
                            CurrLibraryCount = CurrLibraryCount + 1;
                            LobjReportProgressForLibrary = new ReportProgress();
                        }
                    }
                }
                // Also reached when the library had items but none ended in .docx or .dotx.
                if (CurrLibraryCount == 0)
                {
                    LobjReportProgressForLibrary.TextBoxDetails = "  Library file(s) are not available on configured library." + Environment.NewLine;
                    LobjBackgroundWorker.ReportProgress(0, LobjReportProgressForLibrary);
                }

                LobjReportProgressForLibrary = new ReportProgress();

                // Removes local library files whose names were not collected during this run.
                // Removed names go into LsbDeletedLibrary, and LobjErrorFiles is passed along as
                // well.
                SynchronizeSPLibraryWordFiles.DeleteOldFilesFromFolder(LobjLibraryFileNames, LsLocalLibraryFilesPath + @"LibraryData\", ref LsbDeletedLibrary, ref LobjErrorFiles);
                if (LsbDeletedLibrary.Length > 0)
                {
                    LobjReportProgressForLibrary.TextBoxDetails = "Following Library File(s) were Removed:" + Environment.NewLine + LsbDeletedLibrary.ToString();
                    LobjBackgroundWorker.ReportProgress(100, LobjReportProgressForLibrary);
                }

                objStopWatch.Stop();

                ReportProgress LobjReportProgr = new ReportProgress();
                LobjReportProgr.LabelStatus = "Status: Completed.";
                LobjReportProgr.LabelLibraryName = "Library Name: -";
                // Only the Hours, Minutes and Seconds parts are shown, so a run of 1:02:03 prints
                // "Completed in 1h:2m:3s".
                LobjReportProgr.TextBoxDetails = "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -" + Environment.NewLine +
                    string.Format("Completed in {0}h:{1}m:{2}s ", objStopWatch.Elapsed.Hours, objStopWatch.Elapsed.Minutes, objStopWatch.Elapsed.Seconds) +
                    Environment.NewLine + "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -";
                LobjBackgroundWorker.ReportProgress(100, LobjReportProgr);

                // Stores the start-of-sync time as a string in the user settings.
                PriteZo.WELVANIX.SharePointConnector.SPUtility.SaveConnectedTimeInUserSettings(DtGetSynTime.ToString());
                string LsLibraryDataFolderPath = appSetting.GetSetting("SPLibraryDataFolderPath");
                // Named registrations let later code resolve these lists from the same container
                // by "UpdatedFiles" and "ErrorFiles".
                Container.RegisterInstance<List<string>>("UpdatedFiles", LobjUpdatedFiles);
                Container.RegisterInstance<List<string>>("ErrorFiles", LobjErrorFiles);

                // Resets the flags on the Configurations instance held by the container after new
                // files have arrived.
                Configurations ConfigurationManager = Container.Resolve<Configurations>();
                ConfigurationManager.IsLibraryDataGenerated = false;
                ConfigurationManager.IsTaskStarted = false;
                PbSyncSuccessfully = true;
                Globals.ThisAddIn.Application.StatusBar = "Completed.";
            }
            catch (Exception LobjException)
            {
                // The exception message is classified by substring: a missing list or site gets a
                // prompt to fix the configuration, and name-resolution or connection failures get
                // a fixed connection message and set LbUpdateStatusIcon. Every failure is logged
                // and shown, and the success flag stays false.
                string LsMessage = LobjException.Message;
                if (LobjException.Message.Contains("does not exist at site"))
                {
                    LsMessage = "Please update the configurations\n\n" + LobjException.Message;
                }
                else if (LobjException.Message.Contains("remote name could not be resolved") || LobjException.Message.Contains("underlying connection was closed") || LobjException.Message.Contains("Unable to connect"))
                {
                    LbUpdateStatusIcon = true;
                    LsMessage = "A connection to SharePoint cannot be established. Please check that the URL is correct and that you can connect to the applicable SharePoint site via a web browser.";
                }

                Logger.Log(MobjLog, "WELVANIX Intelligent Library Management", "SynchronizeSharePointFiles", LsMessage, LogLevel.Error);
                MessageBox.Show(LsMessage, "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // A forced collection followed by waiting for finalizers releases any unreferenced
                // runtime-callable wrappers around the Word COM objects opened during the sync.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// This method shows or hides the details panel of the frmProcessing Form
        /// Depending on whether cbAutoClose is checked or unchecked
        /// </summary>
        private void cbAutoClose_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox only takes effect before the bar reaches 99. Ticking it after the final
            // 100% report takes the else branch, which keeps the details visible and stores false.
            if (cbAutoClose.Checked && pbProgressBar.Value < 99)
            {
                IsNeedDialogClose = true;
                Properties.Settings.Default.IsAutoClose = true;
                PnlDetails.Visible = false;
            }
            else
            {
                IsNeedDialogClose = false;
                Properties.Settings.Default.IsAutoClose = false;
                PnlDetails.Visible = true;
            }
        }

        /// <summary>
        /// Close button
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.Cancel, which WinForms applies before
            // Click runs; once processing has finished, assigning OK replaces it.
            if (LbIsProcessComplete)
            {
                Properties.Settings.Default.IsAutoClose = cbAutoClose.Checked;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }

            // Looks for a task pane hosting ucTechTipControl in Word's active window. If that pane
            // is visible, the file returned by ConvertToTechTipFile is passed to LoadTechTipFile.
            var _lobjTaskPane = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault((LobjTaskPane) =>
            {
                return LobjTaskPane.Control != null && LobjTaskPane.Control is ucTechTipControl && LobjTaskPane.Window == Globals.ThisAddIn.Application.ActiveWindow;
            });
            if (_lobjTaskPane != null && _lobjTaskPane.Visible)
            {
                string sConvertedFile = Utility.ConvertToTechTipFile(Container);
                if (!string.IsNullOrEmpty(sConvertedFile))
                {
                    Utility.LoadTechTipFile(sConvertedFile);
                }
            }
            Close();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout: a five-column table whose fixed rows hold the custom title bar, the
        /// labels, the bar and the checkbox, with the details panel in the last auto-sized row. The
        /// form has no border and is centered on its parent.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProcessing));
            this.tlpProcessing = new System.Windows.Forms.TableLayoutPanel();
            this.ucTitleBar = new PriteZo.WELVANIX.Framework.ClientControls.TitleBar();
            this.lblLibraryName = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblProcessing = new System.Windows.Forms.Label();
            this.pbProgressBar = new System.Windows.Forms.ProgressBar();
            this.cbAutoClose = new System.Windows.Forms.CheckBox();
            this.PnlDetails = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDetails = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtDetails = new System.Windows.Forms.TextBox();
            this.pnlProcess = new System.Windows.Forms.Panel();
            this.tlpProcessing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            this.PnlDetails.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlProcess.SuspendLayout();
            this.SuspendLayout();
            //
            // tlpProcessing
            //
            this.tlpProcessing.AutoSize = true;
            this.tlpProcessing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpProcessing.ColumnCount = 5;
            this.tlpProcessing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpProcessing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 374F));
            this.tlpProcessing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProcessing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tlpProcessing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpProcessing.Controls.Add(this.ucTitleBar, 0, 0);
            this.tlpProcessing.Controls.Add(this.lblLibraryName, 1, 2);
            this.tlpProcessing.Controls.Add(this.lblStatus, 1, 4);
            this.tlpProcessing.Controls.Add(this.lblProcessing, 3, 4);
            this.tlpProcessing.Controls.Add(this.pbProgressBar, 1, 3);
            this.tlpProcessing.Controls.Add(this.cbAutoClose, 3, 2);
            this.tlpProcessing.Controls.Add(this.PnlDetails, 1, 5);
            this.tlpProcessing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProcessing.Location = new System.Drawing.Point(0, 0);
            this.tlpProcessing.Margin = new System.Windows.Forms.Padding(0);
            this.tlpProcessing.Name = "tlpProcessing";
            this.tlpProcessing.RowCount = 6;
            this.tlpProcessing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpProcessing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpProcessing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpProcessing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpProcessing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpProcessing.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpProcessing.Size = new System.Drawing.Size(588, 321);
            this.tlpProcessing.TabIndex = 0;
            //
            // ucTitleBar
            //
            this.ucTitleBar.BackColor = System.Drawing.Color.DimGray;
            //
            // ucTitleBar.CancelButton
            //
            this.ucTitleBar.CancelButton.Location = new System.Drawing.Point(567, 3);
            this.ucTitleBar.CancelButton.Name = "pbnExit";
            this.ucTitleBar.CancelButton.Size = new System.Drawing.Size(18, 20);
            this.ucTitleBar.CancelButton.TabIndex = 2;
            this.ucTitleBar.CancelButton.TabStop = false;
            this.tlpProcessing.SetColumnSpan(this.ucTitleBar, 5);
            this.ucTitleBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucTitleBar.Location = new System.Drawing.Point(0, 0);
            this.ucTitleBar.Margin = new System.Windows.Forms.Padding(0);
            //
            // ucTitleBar.MinMaxButton
            //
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
            this.ucTitleBar.Size = new System.Drawing.Size(588, 26);
            this.ucTitleBar.TabIndex = 32;
            this.ucTitleBar.TabStop = false;
            //
            // ucTitleBar.Title
            //
            this.ucTitleBar.Title.AutoSize = true;
            this.ucTitleBar.Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Title.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ucTitleBar.Title.ForeColor = System.Drawing.Color.White;
            this.ucTitleBar.Title.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTitleBar.Title.Location = new System.Drawing.Point(20, 0);
            this.ucTitleBar.Title.Margin = new System.Windows.Forms.Padding(0);
            this.ucTitleBar.Title.Name = "lblTitle";
            this.ucTitleBar.Title.Size = new System.Drawing.Size(524, 26);
            this.ucTitleBar.Title.TabIndex = 0;
            this.ucTitleBar.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTitleBar.TitleMouseMoved += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            //
            // lblLibraryName
            //
            this.lblLibraryName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLibraryName.AutoSize = true;
            this.lblLibraryName.Location = new System.Drawing.Point(8, 36);
            this.lblLibraryName.Margin = new System.Windows.Forms.Padding(0);
            this.lblLibraryName.Name = "lblLibraryName";
            this.lblLibraryName.Size = new System.Drawing.Size(72, 13);
            this.lblLibraryName.TabIndex = 0;
            this.lblLibraryName.Text = "Library Name:";
            //
            // lblStatus
            //
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(8, 80);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(40, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status:";
            //
            // lblProcessing
            //
            this.lblProcessing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProcessing.AutoSize = true;
            this.lblProcessing.Location = new System.Drawing.Point(518, 80);
            this.lblProcessing.Margin = new System.Windows.Forms.Padding(0);
            this.lblProcessing.Name = "lblProcessing";
            this.lblProcessing.Size = new System.Drawing.Size(62, 13);
            this.lblProcessing.TabIndex = 0;
            this.lblProcessing.Text = "Processing:";
            //
            // pbProgressBar
            //
            this.pbProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpProcessing.SetColumnSpan(this.pbProgressBar, 3);
            this.pbProgressBar.Location = new System.Drawing.Point(11, 53);
            this.pbProgressBar.Name = "pbProgressBar";
            this.pbProgressBar.Size = new System.Drawing.Size(566, 23);
            this.pbProgressBar.TabIndex = 1;
            //
            // cbAutoClose
            //
            this.cbAutoClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAutoClose.AutoSize = true;
            this.cbAutoClose.Location = new System.Drawing.Point(440, 32);
            this.cbAutoClose.Margin = new System.Windows.Forms.Padding(0);
            this.cbAutoClose.Name = "cbAutoClose";
            this.cbAutoClose.Size = new System.Drawing.Size(140, 17);
            this.cbAutoClose.TabIndex = 2;
            this.cbAutoClose.Text = "Auto-Close After Update";
            this.cbAutoClose.UseVisualStyleBackColor = true;
            this.cbAutoClose.CheckedChanged += new System.EventHandler(this.cbAutoClose_CheckedChanged);
            //
            // PnlDetails
            //
            this.PnlDetails.AutoSize = true;
            this.PnlDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpProcessing.SetColumnSpan(this.PnlDetails, 3);
            this.PnlDetails.Controls.Add(this.tableLayoutPanel1);
            this.PnlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlDetails.Location = new System.Drawing.Point(8, 98);
            this.PnlDetails.Margin = new System.Windows.Forms.Padding(0);
            this.PnlDetails.Name = "PnlDetails";
            this.PnlDetails.Size = new System.Drawing.Size(572, 223);
            this.PnlDetails.TabIndex = 33;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblDetails, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnClose, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtDetails, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(572, 223);
            this.tableLayoutPanel1.TabIndex = 8;
            //
            // lblDetails
            //
            this.lblDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDetails.AutoSize = true;
            this.lblDetails.Location = new System.Drawing.Point(0, 3);
            this.lblDetails.Margin = new System.Windows.Forms.Padding(0);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(42, 13);
            this.lblDetails.TabIndex = 0;
            this.lblDetails.Text = "Details:";
            //
            // btnClose
            //
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnClose.Image = global::PriteZo.WELVANIX.ILM.Properties.Resources.close_16x16;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(494, 190);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // txtDetails
            //
            this.txtDetails.BackColor = System.Drawing.Color.White;
            this.txtDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDetails.Location = new System.Drawing.Point(0, 16);
            this.txtDetails.Margin = new System.Windows.Forms.Padding(0);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDetails.Size = new System.Drawing.Size(572, 166);
            this.txtDetails.TabIndex = 7;
            //
            // pnlProcess
            //
            this.pnlProcess.AutoSize = true;
            this.pnlProcess.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlProcess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProcess.Controls.Add(this.tlpProcessing);
            this.pnlProcess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProcess.Location = new System.Drawing.Point(0, 0);
            this.pnlProcess.Name = "pnlProcess";
            this.pnlProcess.Size = new System.Drawing.Size(590, 323);
            this.pnlProcess.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(590, 323);
            this.Controls.Add(this.pnlProcess);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmProcessing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Processing";
            this.Load += new System.EventHandler(this.frmProcessing_Load);
            this.Shown += new System.EventHandler(this.frmProcessing_Shown);
            this.tlpProcessing.ResumeLayout(false);
            this.tlpProcessing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).EndInit();
            this.PnlDetails.ResumeLayout(false);
            this.PnlDetails.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlProcess.ResumeLayout(false);
            this.pnlProcess.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Payload passed through BackgroundWorker.ReportProgress. A null TextBoxDetails appends
        /// nothing, while a null label property blanks that label.
        /// </summary>
        public class ReportProgress
        {
            public string LabelStatus { get; set; }

            public string LabelProcessing { get; set; }

            public string LabelLibraryName { get; set; }

            public string TextBoxDetails { get; set; }
        }
    }
}
