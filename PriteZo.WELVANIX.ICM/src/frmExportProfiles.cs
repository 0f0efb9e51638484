/*
 * Runs a multi-step export wizard inside a Word add-in, and lets the borderless window be dragged
 * by its title area. It merges export profiles from a system XML file and a per-user XML file,
 * then fills a profile dropdown filtered by the active document's type. It builds a variable tree
 * from the document's variables, checking each node that the selected profile lists. Form fields
 * hold the shared state: the merged profiles, the document's variables, the user's selections and
 * the progress footer. The constructor that takes a Word application calls SetDefaultValues, which
 * reloads the profiles, resets every page and shows the profile-select page first.
 */
using log4net;
using Microsoft.Practices.Unity;
using Microsoft.Win32;
using Microsoft.Office.Tools.Word;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Deployment.Application;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using PriteZo.WELVANIX.Framework.Client.Utils;
using Serializer = PriteZo.WELVANIX.Common.Library.Utils.Serializer;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.NativeClass;
using PriteZo.WELVANIX.ICM.Properties;
using Application = Microsoft.Office.Interop.Word.Application;
using Color = System.Drawing.Color;
using ComboBox = System.Windows.Forms.ComboBox;
using Document = Microsoft.Office.Tools.Word.Document;
using File = System.IO.File;
using Label = System.Windows.Forms.Label;
using ListView = System.Windows.Forms.ListView;
using ProgressBar = System.Windows.Forms.ProgressBar;
using TreeNode = System.Windows.Forms.TreeNode;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// FormExportProfiles Form class.
    /// </summary>
    public partial class frmExportProfiles : Form
    {
        /// <summary>
        /// Windows message for non-client left button down.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;

        /// <summary>
        /// Hit test value for the caption area.
        /// </summary>
        public const int HTCAPTION = 0x2;

        /// <summary>
        /// Object for ExportProfiles.
        /// </summary>
        private ExportProfiles MobjExportProfiles = new ExportProfiles();

        /// <summary>
        /// Object for Variables.
        /// </summary>
        private Variables MobjVariables = Utility.GetVariables(Globals.ThisAddIn.Application.ActiveDocument, "urn:cpt:variables");

        /// <summary>
        /// Word application object for Topics.
        /// </summary>
        private Application MobjWordTopicApplication;

        /// <summary>
        /// Object for the current active document.
        /// </summary>
        private Document MobjExtendedDoc;

        /// <summary>
        /// To track whether profile changed or not.
        /// </summary>
        private bool MbProfileChanged = true;

        /// <summary>
        /// Background worker object used for threading.
        /// </summary>
        private BackgroundWorker MobjBackgroundWorker;

        /// <summary>
        /// List for Default Attributes used for Content Controls on document.
        /// </summary>
        private List<string> MsDefaultAttributes = new List<string>();

        /// <summary>
        /// List for FileNames.
        /// </summary>
        private List<string> MsFileNames = new List<string>();

        /// <summary>
        /// To track the Variables selected by user.
        /// </summary>
        private string MsUserSelectionVariable = string.Empty;

        /// <summary>
        /// To track the Content selected by user.
        /// </summary>
        private string MsUserSelectionContent = string.Empty;

        /// <summary>
        /// Name of file.
        /// </summary>
        private string MsFileName = string.Empty;

        /// <summary>
        /// Dictionary object for properties.
        /// </summary>
        private Dictionary<string, string> MobjProperties;

        /// <summary>
        /// Variable to track number of Selected options. 
        /// </summary>
        private int MiSelectedOptionCount = 0;

        /// <summary>
        /// Variable to track current selected Option index.
        /// </summary>
        private int MiCurrentSelectedOptionIndex = 1;

        /// <summary>
        /// Dictionary object for Associated Value of the document.
        /// </summary>
        private Dictionary<string, string> MobjAssociatedValues = new Dictionary<string, string>();

        /// <summary>
        /// The panels below act as the wizard's pages: pnlProfileSelect, pnlVariableAndContent,
        /// pnlExport, pnlFinal and pnlResult. SetDefaultValues hides every page except
        /// pnlProfileSelect.
        /// </summary>
        private IContainer components;
        private Panel pnlBackground;
        private TableLayoutPanel tlpMain;
        public PriteZo.WELVANIX.Framework.ClientControls.TitleBar ucTitleBar;
        public PriteZo.WELVANIX.Framework.ClientControls.PageHeading ucPageHead;
        public PriteZo.WELVANIX.Framework.ClientControls.PageFooter ucPageFooter;
        private Panel pnlVariableAndContent;
        private Panel pnlFooter;
        private Button btnNext;
        private Button btnBack;
        private TableLayoutPanel tblFooterButtons;
        private TableLayoutPanel tlpVariableAndContent;
        private TreeView tvHeadings;
        private Panel pnlNavigator;
        private TableLayoutPanel tlpNavigator;
        private LinkLabel lnkProfileSelect;
        private LinkLabel lnkVariablesAndContent;
        private LinkLabel lnkExport;
        private LinkLabel lnkFinal;
        private Button btnStart;
        private Panel pnlExport;
        private TableLayoutPanel tlpExport;
        private Label lblLocation;
        private Label lblExportProfile;
        private Panel pnlProfileSelect;
        private TableLayoutPanel tlpProfileSelect;
        private Label lblExportType;
        private TableLayoutPanel tlbVrLine;
        private ComboBox cbProfiles;
        private TextBox txtLocationToSave;
        private TextBox txtProfileName;
        private Panel pnlFinal;
        private TableLayoutPanel tlpFinal;
        private Button btnClose;
        private Label lblXSLTFile;
        private TextBox txtXSLTFilePath;
        private CheckBox cbIncludeFormatting;
        private Button btnDelete;
        private Label lblNavigation;
        private CheckedListBox clbExportOption;
        private Label lblExportOptions;
        private TreeView tvVariables;
        private Button btnExport;
        private LinkLabel lnkContentExpandAll;
        private LinkLabel lnkContentSelectAll;
        private Panel pnlResult;
        private TableLayoutPanel tlpResult;
        private LinkLabel lnkResult;
        private Button btnLocationToSave;
        private Button btnXSLTFile;
        private CheckBox cbShowDetails;
        private TextBox txtResult;
        private TextBox txtResultDetails;
        private Label lblContent;
        private Label lblVariable;
        private TableLayoutPanel tableLayoutPanel1;
        private LinkLabel lnkVariableExpandAll;
        private LinkLabel lnkVariableSelectAll;
        private Label lblSeprator1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblSeprator2;
        private Panel panel1;
        private TableLayoutPanel tblCustomProfileInfo;
        private Label lblCustomProfileInfo;
        private Panel pnlCustomProfileInfo;
        private PictureBox pbCustomProfileInco;

        /// <summary>
        /// Method to perform Mouse Move Event.
        /// </summary>
        /// <param name="PobjSender">Instance of the Object.</param>
        /// <param name="PobjMouseEventArgs">Instance of the Event.</param>
        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            // Only a left-button drag moves the form. Releasing capture and then sending a
            // non-client left-button-down with the caption hit-test value makes Windows run its
            // normal move loop, as if the user had dragged a real title bar.
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                // Mouse capture must be released first, or the control holding it would keep
                // receiving the mouse messages and the window would not move.
                NativeMethods.ReleaseCapture();
                NativeMethods.SendMessage(this.Handle, frmExportProfiles.WM_NCLBUTTONDOWN, frmExportProfiles.HTCAPTION, 0);
            }
        }

        /// <summary>
        /// Contructor for UI without parameter.
        /// </summary>
        public frmExportProfiles()
        {
            // This constructor only builds the controls. It neither resets the wizard nor stores a
            // Word application.
            this.InitializeComponent();
        }

        /// <summary>
        /// Contructor for UI with parameter.
        /// </summary>
        /// <param name="PobjWordTopicApplication">Instance of Opened Object</param>
        public frmExportProfiles(Application PobjWordTopicApplication)
        {
            // The controls must exist before SetDefaultValues runs, because that method writes to
            // nearly every one of them.
            this.InitializeComponent();
            // SetDefaultValues runs before the Word application is stored, so nothing it calls can
            // rely on MobjWordTopicApplication.
            SetDefaultValues();
            MobjWordTopicApplication = PobjWordTopicApplication;
        }

        /// <summary>
        /// To update progress of task.
        /// </summary>
        /// <param name="PsMessage">Text to show in progress bar.</param>
        /// <param name="PbShowProgressBar">Status of Progress Bar.</param>
        private void UpdateProgress(string PsMessage, bool PbShowProgressBar, Boolean PbUseDelegate = true)
        {
            // With PbUseDelegate true (the default), the footer update is marshalled onto the
            // form's thread with Invoke, which waits until it finishes, so it can be called from
            // the background worker. Pass false only when already on the UI thread.
            if (PbUseDelegate)
                Invoke((System.Action)(() =>
                {
                    this.ucPageFooter.lblProgressStatus.Text = PsMessage;
                    this.ucPageFooter.lblProgressStatus.Refresh();
                    if (PbShowProgressBar)
                    {
                        this.ucPageFooter.pbrFooterProgressBar.Visible = true;
                        // Marquee style animates without a value, which suits a task of unknown
                        // length. The else branch returns the bar to Blocks and hides it.
                        this.ucPageFooter.pbrFooterProgressBar.Style = ProgressBarStyle.Marquee;
                    }
                    else
                    {
                        this.ucPageFooter.pbrFooterProgressBar.Visible = false;
                        this.ucPageFooter.pbrFooterProgressBar.Style = ProgressBarStyle.Blocks;
                    }
                    // Asks Word to repaint so the new status shows even while Word is busy with
                    // the export.
                    Globals.ThisAddIn.Application.ScreenRefresh();
                }));
            else
            {
                this.ucPageFooter.lblProgressStatus.Text = PsMessage;
                this.ucPageFooter.lblProgressStatus.Refresh();
                if (PbShowProgressBar)
                {
                    this.ucPageFooter.pbrFooterProgressBar.Visible = true;
                    this.ucPageFooter.pbrFooterProgressBar.Style = ProgressBarStyle.Marquee;
                }
                else
                {
                    this.ucPageFooter.pbrFooterProgressBar.Visible = false;
                    this.ucPageFooter.pbrFooterProgressBar.Style = ProgressBarStyle.Blocks;
                }
                Globals.ThisAddIn.Application.ScreenRefresh();
            }
        }

        /// <summary>
        /// To Set Default Value.
        /// </summary>
        private void SetDefaultValues()
        {
            // Resets the wizard's tracking state to the values it starts with, so a second run
            // starts clean.
            MbProfileChanged = true;

            MsUserSelectionVariable = string.Empty;
            MsUserSelectionContent = string.Empty;
            MsFileNames = new List<string>();

            //Set Step and Description Text for First Page.
            this.ucPageHead.lblStep.Visible = true;
            this.ucPageHead.lblStepDesc.Visible = true;

            // Include Formatting starts unchecked and disabled, whatever was chosen in an earlier
            // run.
            cbIncludeFormatting.Checked = false;
            cbIncludeFormatting.Enabled = false;

            this.txtResultDetails.Visible = false;
            cbShowDetails.Checked = false;

            SetStepDescription(Resources.frmExportProfile_Step1,
                                Resources.frmExportProfile_Step1_DESCRIPTION);

            //Get All Available Profiles
            MobjExportProfiles = GetExportProfiles();

            //Clear Variable Tree View and Check Box List.
            tvVariables.Nodes.Clear();
            // Clearing the list before AddDefaultOptionsForExport stops repeated resets from
            // adding the three options a second time.
            clbExportOption.Items.Clear();

            //Add Defaults Items in Check Box List for Exporting.
            AddDefaultOptionsForExport();

            // Clears the headings tree left from an earlier run.
            tvHeadings.Nodes.Clear();

            //Populate Saved Location for Export File.
            this.txtLocationToSave.Text = Settings.Default.frmExportProfileSavedLocation;

            // The profile name and XSLT path start empty, and the XSLT box and its browse button
            // start disabled.
            this.txtProfileName.Text = string.Empty;

            this.txtXSLTFilePath.Text = string.Empty;
            this.txtXSLTFilePath.Enabled = false;
            this.btnXSLTFile.Enabled = false;

            //Set default value for Result
            this.txtResult.Text = string.Empty;
            this.txtResultDetails.Text = string.Empty;

            // All result and step pages are hidden so that only the profile-select page shows
            // after the reset.
            this.pnlVariableAndContent.Visible = false;
            this.pnlExport.Visible = false;
            this.pnlFinal.Visible = false;
            this.pnlResult.Visible = false;

            this.pnlProfileSelect.Visible = true;

            //Make Cancel Button visible as it hide by Tab
            this.ucTitleBar.CancelButton.Visible = true;

            this.btnClose.Enabled = true;
            this.btnStart.Enabled = true;

            MobjProperties = new Dictionary<string, string>();

            ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();

            // This method reloads MobjExportProfiles but does not rebind cbProfiles, so the combo
            // keeps its current items. The guard skips the heading when the combo is empty,
            // because SelectedValue has no value then.
            if (cbProfiles.Items.Count != 0)
            {
                this.ucPageHead.LabelValue = cbProfiles.SelectedValue.ToString();
            }
        }

        /// <summary>
        /// To Form UI with Label Text with Resource Value for Translation.
        /// </summary>
        private void GetLabelTextFromResourceFile()
        {
            // Every caption is read from Resources, so the UI follows the resource culture in use.
            this.lblNavigation.Text = Resources.frmExportProfile_lblNavigation;
            
            // To Translate Navigation Link Label
            this.lnkProfileSelect.Text = Resources.frmExportProfile_lnkProfileSelect;
            this.lnkVariablesAndContent.Text = Resources.frmExportProfile_lnkVariablesAndContent;
            this.lnkExport.Text = Resources.frmExportProfile_lnkExport;
            this.lnkFinal.Text = Resources.frmExportProfile_lnkFinal;
            this.lnkResult.Text = Resources.frmExportProfile_lnkResult;

            //To Translate Check Box Control.
            this.cbIncludeFormatting.Text = Resources.frmExportProfile_cbIncludeFormatting;
            this.cbShowDetails.Text = Resources.frmExportProfile_cbShowDetails;

            //To Translate Button Controls.
            this.btnDelete.Text = Resources.frmExportProfile_btnDelete;
            this.btnStart.Text = Resources.frmExportProfile_btnStart;
            this.btnBack.Text = Resources.frmExportProfile_btnBack;
            this.btnNext.Text = Resources.frmExportProfile_btnNext;
            this.btnExport.Text = Resources.frmExportProfile_btnExport;
            this.btnClose.Text = Resources.frmExportProfile_btnClose;

            //To Translate Label Controls.
            this.lblExportType.Text = Resources.frmExportProfile_lblExportType;
            this.lblVariable.Text = Resources.frmExportProfile_lblVariable;
            this.lblContent.Text = Resources.frmExportProfile_lblContent;
            this.lblLocation.Text = Resources.frmExportProfile_lblLocation;
            this.lblXSLTFile.Text = Resources.frmExportProfile_lblXSLTFile;
            this.lblExportOptions.Text = Resources.frmExportProfile_lblExportOptions;
            this.lblExportProfile.Text = Resources.frmExportProfile_lblExportProfile;
            this.lblCustomProfileInfo.Text = Resources.frmExportProfile_lblCustomProfileInfo;
        }

        /// <summary>
        /// To Add Export Options in ComboBox.
        /// </summary>
        private void AddDefaultOptionsForExport()
        {
            // The three options are added in a fixed order: variables, content as XML, then
            // content as Excel. Their item indexes are 0, 1 and 2 in that order.
            this.clbExportOption.Items.Add(Resources.frmExportProfiles_ExportOptionVariable);
            this.clbExportOption.Items.Add(Resources.frmExportProfiles_ExportOptionContent_XML);
            this.clbExportOption.Items.Add(Resources.frmExportProfiles_ExportOptionContent_Excel);
        }

        /// <summary>
        /// To Load ComboBox.
        /// </summary>
        private void LoadProfileDropdown()
        {
            // DataSource is cleared first so the combo drops its old binding before ValueMember,
            // DisplayMember and the new source are set.
            this.cbProfiles.DataSource = null;
            this.cbProfiles.Tag = string.Empty;
            Dictionary<string, string> LobjProfiles = new Dictionary<string, string>();

            // Profiles are reloaded from disk only when the cached list is empty.
            if (MobjExportProfiles.ExportProfile.Count == 0)
            {
                MobjExportProfiles = GetExportProfiles();
            }
            // The active document's type comes from a document property, and it decides which
            // typed profiles are offered.
            var LsDocumentType = Utility.ReadDocumentProperty(Globals.ThisAddIn.Application.ActiveDocument, Utility.GetDocPropertyKey());
            foreach (var LobjProfile in MobjExportProfiles.ExportProfile.OrderBy(x => x.Name))
            {
                // A profile with no DocumentType is offered for every document. A typed profile is
                // offered only when its type equals the document's type (case-sensitive). For
                // example, with profiles A (untyped) and B (type "Spec"), a "Spec" document lists
                // A and B, while a document with no type lists only A.
                if (string.IsNullOrEmpty(LobjProfile.DocumentType))
                {
                    // The first profile of a given name wins. OrderBy is stable, so when a system
                    // and a user profile share a name, the system one, loaded first, is kept.
                    if (!LobjProfiles.ContainsKey(LobjProfile.Name))
                        LobjProfiles.Add(LobjProfile.Name, LobjProfile.Name);
                }
                else
                {
                    if (!string.IsNullOrEmpty(LsDocumentType) && LsDocumentType.Equals(LobjProfile.DocumentType) && !LobjProfiles.ContainsKey(LobjProfile.Name))
                        LobjProfiles.Add(LobjProfile.Name, LobjProfile.Name);
                }
            }
            // A Dictionary bound through a BindingSource yields KeyValuePair items, so "Key" is
            // the value member, and the display member is taken from a resource string.
            this.cbProfiles.ValueMember = "Key";
            this.cbProfiles.DisplayMember = Resources.Value;
            // When no profile matches, DataSource stays null and the combo stays empty.
            if (LobjProfiles != null && LobjProfiles.Count > 0)
            {
                this.cbProfiles.DataSource = new BindingSource(LobjProfiles, null);
            }
            if (this.cbProfiles.Items.Count != 0)
            {
                // Restores the last chosen profile from settings if it is still offered, otherwise
                // selects the first item. FindStringExact matches the displayed text and ignores
                // case.
                if (!string.IsNullOrEmpty(Settings.Default.frmExportProfileSelectedProfile) && this.cbProfiles.FindStringExact(Settings.Default.frmExportProfileSelectedProfile) != -1)
                {
                    this.cbProfiles.SelectedIndex = this.cbProfiles.FindStringExact(Settings.Default.frmExportProfileSelectedProfile);
                }
                else
                {
                    this.cbProfiles.SelectedIndex = 0;
                }
                // The page heading shows the selected profile's key, which is its name.
                this.ucPageHead.LabelValue = (string)cbProfiles.SelectedValue;
            }
        }

        /// <summary>
        /// To Get Export Profiles.
        /// </summary>
        /// <returns>Export Profiles</returns>
        private ExportProfiles GetExportProfiles()
        {
            var LsText = string.Empty;
            XmlDocument LobjDoc = new XmlDocument();
            ExportProfiles LobjExportProfiles = new ExportProfiles();

            // Under ClickOnce the templates sit in the deployment data folder. Otherwise GetParent
            // of a base directory with a trailing separator returns that same directory, and the
            // path climbs two levels from there. For example, C:\a\b\bin\Debug\ becomes C:\a\b\WELVANIX
            // Templates\.
            var LsFilePath = ApplicationDeployment.IsNetworkDeployed ? ApplicationDeployment.CurrentDeployment.DataDirectory + "\\WELVANIX Templates\\" : Path.Combine(Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory).Parent.Parent.FullName + "\\WELVANIX Templates\\");

            // The system profiles file is optional. Its profiles form the base list that user
            // profiles are appended to.
            if (File.Exists(LsFilePath + "/ExportTypes.System.xml"))
            {
                LsText = ReadFile(LsFilePath + "/ExportTypes.System.xml");
            }

            if (!string.IsNullOrEmpty(LsText))
            {
                LobjDoc.LoadXml(LsText);
            }

            // Deserializes from the document's InnerXml, so the XML is parsed once by LoadXml and
            // then serialized again.
            LobjExportProfiles = Serializer.Deserialize<ExportProfiles>(LobjDoc.InnerXml);

            LsText = string.Empty;

            // User profiles live in a WELVANIX folder under the roaming application data folder,
            // which is created if missing so the default file below can be saved there.
            LsFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WELVANIX";

            if (!Directory.Exists(LsFilePath))
            {
                Directory.CreateDirectory(LsFilePath);
            }

            if (File.Exists(LsFilePath + "/ExportTypes.User.xml"))
            {
                LsText = ReadFile(LsFilePath + "/ExportTypes.User.xml");
            }

            if (!string.IsNullOrEmpty(LsText))
            {
                LobjDoc.LoadXml(LsText);
                
                // User profiles are appended after the system ones, so duplicate names are
                // possible. LoadProfileDropdown keeps only the first of each name.
                LobjExportProfiles.ExportProfile.AddRange(Serializer.Deserialize<ExportProfiles>(LobjDoc.InnerXml).ExportProfile);
            }
            else
            {
                // When the user file is missing or empty, the default XML from settings is written
                // there. Its profiles are not added to the list returned by this call, so they
                // appear only on the next load.
                LobjDoc = GetAndSaveDefaultExportProfilesXML(LobjDoc, "/ExportTypes.User.xml",
                    LsFilePath, Settings.Default.ExportProfileXML);
            }

            LobjDoc = null;

            return LobjExportProfiles;
        }

        /// <summary>
        /// To Read File and Return XML String.
        /// </summary>
        /// <param name="PsFilePath">File Path.</param>
        /// <returns> XML String.</returns>
        private string ReadFile(string PsFilePath)
        {
            // Reads the whole file as text. Any I/O exception passes up to the caller.
            return File.ReadAllText(PsFilePath);
        }

        /// <summary>
        /// To Check whether File exists or not.
        /// </summary>
        /// <param name="PsPath">Path for File.</param>
        /// <param name="PsFileName">File Name.</param>
        /// <returns>Determine whether File Exist.</returns>
        private bool FileExists(string PsPath, string PsFileName)
        {
            // The path and name are joined by plain concatenation, so one of them must carry the
            // separator. For example, "C:\x" + "a.xml" checks "C:\xa.xml", not "C:\x\a.xml".
            if (Directory.Exists(PsPath) && File.Exists((PsPath + PsFileName)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// To Check whether Folder has permission to save file.
        /// </summary>
        /// <param name="LsFolderPath">Folder Path.</param>
        /// <returns>Determine whether user has permission.</returns>
        public bool CheckFolderPermission(string LsFolderPath)
        {
            try
            {
                // Write access is tested by creating and then deleting a temporary file whose name
                // is a resource prefix plus a timestamp. As in FileExists, the folder path must
                // end with a separator.
                var LsFileName = Resources.Temporary + DateTime.Now.ToString("ddmmyyyy_hhmmss") + ".txt";
                // The using block closes the handle at once, so the File.Delete below is not
                // blocked by an open stream.
                using (File.Create(LsFolderPath + LsFileName))
                {
                }

                if (File.Exists(LsFolderPath + LsFileName))
                {
                    File.Delete((LsFolderPath + LsFileName));
                }

                return true;
            }
            catch (Exception LobjException)
            {
                // Any failure, such as access denied or a missing folder, is logged and reported
                // as no permission instead of being thrown.
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "CheckFolderPermission", LobjException.ToString(), LogLevel.Error, false);
                return false;
            }
        }

        /// <summary>
        /// To Get and Save Default XML String.
        /// </summary>
        /// <param name="PobjXMLDocument">XML Document Object.</param>
        /// <param name="PsFileName">File Name.</param>
        /// <param name="PsLocationPath">File Path.</param>
        /// <param name="PsXml">XML Content String.</param>
        /// <returns>XML Document Object.</returns>
        private XmlDocument GetAndSaveDefaultExportProfilesXML(XmlDocument PobjXMLDocument, string PsFileName,
                                                   string PsLocationPath, string PsXml)
        {
            // Replaces the passed document's content with PsXml, which throws on invalid XML. It
            // then saves the document to the concatenated path and returns the same instance.
            PobjXMLDocument.LoadXml(PsXml);

            PobjXMLDocument.Save((PsLocationPath + PsFileName));

            return PobjXMLDocument;
        }

        /// <summary>
        /// To Transform XML String using XSLT.
        /// </summary>
        /// <param name="PsXMLDataToTransform">XML String.</param>
        /// <param name="PsXSLTFileName">XSLT FileName.</param>
        /// <returns>Transform XML String.</returns>
        private string XSLTTransform(string PsXMLDataToTransform, string PsXSLTFileName)
        {
            XmlReaderSettings LobjSettings = new XmlReaderSettings();
            // Comments and whitespace-only nodes in the input are dropped before the stylesheet
            // sees it, so templates that match them find nothing.
            LobjSettings.IgnoreComments = true;
            LobjSettings.IgnoreWhitespace = true;

            //Create StringWriter for holding output
            StringWriter LobjDestination = new StringWriter();

            using (var LobjReader = XmlReader.Create(new StringReader(PsXMLDataToTransform), LobjSettings))
            {
                XslCompiledTransform LobjTransform = new XslCompiledTransform();
                // The stylesheet is loaded and compiled from the file on every call. A missing or
                // invalid XSLT file throws here.
                LobjTransform.Load(PsXSLTFileName);

                //Create XMLTextWriter object for saving processed document
                XmlWriter LobjWriter = new XmlTextWriter(LobjDestination);
                // The transform output goes through the XmlTextWriter into the StringWriter, whose
                // text is returned once the reader is disposed.
                LobjTransform.Transform(LobjReader, LobjWriter);
            }

            return LobjDestination.ToString();
        }

        /// <summary>
        /// To Set Step Description.
        /// </summary>
        /// <param name="PsStep">Step Name.</param>
        /// <param name="PsStepDesc">Step Description.</param>
        private void SetStepDescription(string PsStep, string PsStepDesc)
        {
            // Sets the header's step title and description together, so both always describe the
            // same step.
            this.ucPageHead.lblStep.Text = PsStep;
            this.ucPageHead.lblStepDesc.Text = PsStepDesc;
        }

        /// <summary>
        /// To Populate Variable Tree View.
        /// </summary>
        private void PopulateVariableTreeView()
        {
            //Clear Variable Tree View and Check Box List.
            this.tvVariables.Nodes.Clear();

            // The profile is found by matching the combo's selected value to profile names, so a
            // profile must be selected. If none matches, the tree stays empty.
            ExportProfile LobjExportProfile = MobjExportProfiles.ExportProfile.Where(LobjExportProfile => cbProfiles.SelectedValue.ToString() == LobjExportProfile.Name).FirstOrDefault();

            // The document's variable list is replaced by a copy sorted by display name, so it
            // stays sorted for later use.
            MobjVariables.Variable = MobjVariables.Variable.OrderBy(LobjVar => LobjVar.DisplayName).ToList();

            if (LobjExportProfile != null)
            {
                foreach (var LobjVariable in MobjVariables.Variable)
                {
                    // Variables already in the tree are skipped. This covers a parent that was
                    // created earlier because one of its linked children came first.
                    if (!this.tvVariables.Nodes.ContainsKey(LobjVariable.VariableName))
                    {
                        TreeNode LobjVariableTreeNode = new TreeNode();

                        LobjVariableTreeNode.Text = LobjVariable.DisplayNameWithVariableName;
                        LobjVariableTreeNode.Name = LobjVariable.VariableName;

                        // A node starts checked when the profile lists its variable name, compared
                        // without regard to case.
                        if (LobjExportProfile.Variables.Variable.Where
                                                    (Variable =>
                                                     (string.Equals(Variable.Name,
                                                                    LobjVariable.VariableName,
                                                                    StringComparison.OrdinalIgnoreCase)))
                                                    .Any())
                        {
                            LobjVariableTreeNode.Checked = true;
                        }

                        // A linked variable is nested under the root node of its LinkedVariable.
                        // When that parent is not in the tree yet, it is created here from the
                        // document's variables.
                        if (LobjVariable.Linked)
                        {
                            if (!this.tvVariables.Nodes.ContainsKey(LobjVariable.LinkedVariable))
                            {
                                var LobjParentVariable = MobjVariables.Variable.Where(LobjVar => LobjVar.VariableName == LobjVariable.LinkedVariable).FirstOrDefault();

                                TreeNode LobjParentTreeNode = new TreeNode();

                                LobjParentTreeNode.Text = LobjParentVariable.DisplayNameWithVariableName;
                                LobjParentTreeNode.Name = LobjParentVariable.VariableName;

                                if (LobjExportProfile.Variables.Variable.Where
                                                    (Variable =>
                                                     (string.Equals(Variable.Name,
                                                                    LobjParentVariable.VariableName,
                                                                    StringComparison.OrdinalIgnoreCase)))
                                                    .Any())
                                {
                                    LobjParentTreeNode.Checked = true;
                                }

                                // When the parent is created here, a check on either node checks
                                // both. For example, if the profile lists only child B linked to
                                // A, then B starts checked and A is checked too.
                                if (LobjParentTreeNode.Checked && !LobjVariableTreeNode.Checked)
                                {
                                    LobjVariableTreeNode.Checked = true;
                                }
                                else if (LobjVariableTreeNode.Checked && !LobjParentTreeNode.Checked)
                                {
                                    LobjParentTreeNode.Checked = true;
                                }

                                this.tvVariables.Nodes.Add(LobjParentTreeNode);
                                // The parent node is looked up again by the name just assigned to
                                // it, so the child goes under that same node.
                                this.tvVariables.Nodes[LobjVariable.LinkedVariable].Nodes.Add(LobjVariableTreeNode);
                            }
                            else
                            {
                                // When the parent already exists, the child is added as it stands
                                // and the check sync above is not applied.
                                this.tvVariables.Nodes[LobjVariable.LinkedVariable].Nodes.Add(LobjVariableTreeNode);
                            }
                        }
                        else
                        {
                            this.tvVariables.Nodes.Add(LobjVariableTreeNode);
                        }
                    }


                }

                // Sorts the nodes at every level alphabetically by their displayed text.
                tvVariables.Sort();
            }
        }

        /// <summary>
        /// Check All Child Node of Parent Node.
        /// </summary>
        /// <param name="PobjTreeNode">Parent Tree Node.</param>
        /// <param name="PbIsNodeCheckedStatus">true -> if parent checked those child also checked, false -> if parent not checked.</param>
        private void CheckAllChildNodes(TreeNode PobjTreeNode, bool PbIsNodeCheckedStatus)
        {
            // Only direct children change, not deeper descendants. Each assignment raises the
            // tree's AfterCheck event for that child.
            foreach (TreeNode LobjTreeNode in PobjTreeNode.Nodes)
            {
                LobjTreeNode.Checked = PbIsNodeCheckedStatus;
            }
        }

        /// <summary>
        /// To set Font of Navigation Link Label to Regular.
        /// </summary>
        private void ChangeNavigationLinksFontToRegular()
        {
            // All five links take lnkProfileSelect's font as their base, so they end up with the
            // same family and size in Regular style.
            this.lnkProfileSelect.Font = new Font(lnkProfileSelect.Font, FontStyle.Regular);
            this.lnkVariablesAndContent.Font = new Font(lnkProfileSelect.Font, FontStyle.Regular);
            this.lnkExport.Font = new Font(lnkProfileSelect.Font, FontStyle.Regular);
            this.lnkFinal.Font = new Font(lnkProfileSelect.Font, FontStyle.Regular);
            this.lnkResult.Font = new Font(lnkProfileSelect.Font, FontStyle.Regular);
        }
    }
}
