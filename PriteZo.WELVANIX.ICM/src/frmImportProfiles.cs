/*
 * Runs a wizard dialog inside a Word add-in that imports document variables from a source document
 * into the document that was active when the dialog was built, using named import profiles.
 * Profiles come from a system XML file in the templates folder plus a user XML file under roaming
 * application data, and the dropdown lists only those whose document type is blank or matches the
 * active document's structure property. The four steps are panels (profile select, mapping rules,
 * custom profile, result), and the visible panel decides which buttons, link states and step texts
 * are shown. The mapping grid is filled from an ImportVariablesInfo, and a check box drawn over
 * its first header cell is kept in step with the row check boxes. Load must run before
 * BindDataGrid, because Load creates that header check box and attaches the grid handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using PriteZo.WELVANIX.Common.DataContracts;
using PriteZo.WELVANIX.Framework.Client;
using PriteZo.WELVANIX.Framework.Client.Utils;
using Serializer = PriteZo.WELVANIX.Common.Library.Utils.Serializer;
using PriteZo.WELVANIX.Framework.ClientControls;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.NativeClass;
using PriteZo.WELVANIX.ICM.Properties;
using Utility = PriteZo.WELVANIX.ICM.Utility;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmImportProfiles : Form
    {
        #region Constructor 

        /// <summary>
        /// Leaves MobjWordTopicApplication at its null default and does not call SetDefaultValues,
        /// so the wizard is not reset to step one here and OnPaintBackground passes null to the
        /// theme lookup.
        /// </summary>
        public frmImportProfiles()
        {
            this.MobjImportProfiles = new ImportProfiles();
            this.MobjImportProfile = new ImportProfile();
            // Both the variable set and the target document are taken from the document active at
            // construction time, so the import target stays that document even if the user
            // switches windows later.
            this.MobjVariables = Utility.GetVariables(Globals.ThisAddIn.Application.ActiveDocument, "urn:cpt:variables");
            this.MobjTargetDocument = Globals.ThisAddIn.Application.ActiveDocument;
            this.MsDefaultAttributes = new List<string>();
            this.MsClipBoardContent = string.Empty;
            this.MsDataFormat = string.Empty;
            this.MobjSbVariables = new StringBuilder();
            MsProfileXML = string.Empty;
            this.InitializeComponent();
        }

        /// <summary>
        /// Does the same field setup as the parameterless constructor, then resets the wizard and
        /// keeps the given Word application for theme painting.
        /// </summary>
        public frmImportProfiles(Word.Application PobjWordTopicApplication)
        {
            this.MobjImportProfiles = new ImportProfiles();
            this.MobjImportProfile = new ImportProfile();
            this.MobjVariables = Utility.GetVariables(Globals.ThisAddIn.Application.ActiveDocument, "urn:cpt:variables");
            this.MobjTargetDocument = Globals.ThisAddIn.Application.ActiveDocument;
            this.MsDefaultAttributes = new List<string>();
            this.MsClipBoardContent = string.Empty;
            this.MsDataFormat = string.Empty;
            this.MobjSbVariables = new StringBuilder();
            MsProfileXML = string.Empty;
            this.InitializeComponent();
            // Runs after InitializeComponent because it reads and writes the form's controls,
            // which are still null before that call.
            this.SetDefaultValues();
            this.MobjWordTopicApplication = PobjWordTopicApplication;
        }

        #region Properties

        #region Public Properties

        /// <summary>
        /// Win32 message and hit-test values: a non-client left-button-down reported at the caption
        /// makes Windows start a window drag, which lets a borderless form be moved.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;

        #endregion

        #region Protected Properties

        #endregion

        #region Private Properties

        private ComboBox MobjComboBox;
        /// <summary>
        /// Set to the grid's row count in BindDataGrid, one check box per row.
        /// </summary>
        private int MiTotalCheckBoxes;
        private int MiTotalCheckedCheckBoxes;
        private CheckBox MobjHeaderCheckBox;
        /// <summary>
        /// While true, dgvVariables_CellValueChanged skips its per-row check handling; BindDataGrid
        /// raises it while adding rows and clears it afterwards.
        /// </summary>
        private bool IsHeaderCheckBoxClicked;
        private ImportProfiles MobjImportProfiles;
        private ImportProfile MobjImportProfile;
        private Model.Variables MobjVariables;
        private Word.Application MobjWordTopicApplication;
        private BackgroundWorker MobjBackgroundWorker;
        private Word.Document MobjSourceDocument;
        private Word.Document MobjTargetDocument;
        /// <summary>
        /// Variables found in the source and target documents; BindDataGrid and the Action cell
        /// formatting look up variables here by name.
        /// </summary>
        private Model.Variables MobjAllSourceDocumentVariables;
        private Model.Variables MobjAllTargetDocumentVariables;
        private ImportVariablesInfo MobjImportVariablesInfo;
        private List<string> MsDefaultAttributes;
        private string MsClipBoardContent;
        private string MsDataFormat;
        private StringBuilder MobjSbVariables;
        private bool MbSourceDocumentTrackRevisions;
        private DialogResult MobjDialogResult;
        /// <summary>
        /// Minimum widths of grid columns 2 and 3 (source and target variable), captured when the
        /// form loads.
        /// </summary>
        private int LiSourceVariableColumn;
        private int LiTargetVariableColumn;
        /// <summary>
        /// Cleared back to false each time SetDefaultValues resets the wizard.
        /// </summary>
        private bool MbErrorOccured;
        private string MsProfileXML;

        #endregion

        #region Controls

        private IContainer components;
        private Panel pnlBackground;
        private TableLayoutPanel tlpMain;
        public TitleBar ucTitleBar;
        public PageHeading ucPageHead;
        public PageFooter ucPageFooter;
        private Panel pnlFooter;
        private Button btnNext;
        private Button btnBack;
        private TableLayoutPanel tblFooterButtons;
        private Panel pnlNavigator;
        private TableLayoutPanel tlpNavigator;
        private LinkLabel lnkProfileSelect;
        private LinkLabel lnkMappingRules;
        private LinkLabel lnkCustomProfile;
        private Button btnStart;
        private Label lblImportProfile;
        private Panel pnlProfileSelect;
        private TableLayoutPanel tlbVrLine;
        private TextBox txtProfileName;
        private Panel pnlCustomProfile;
        private TableLayoutPanel tlpCustomProfile;
        private Button btnClose;
        private Button btnDelete;
        private Label lblNavigation;
        private Button btnImport;
        private Panel pnlResult;
        private TableLayoutPanel tlpResult;
        private LinkLabel lnkResult;
        private CheckBox cbShowDetails;
        private TextBox txtResult;
        private TextBox txtResultDetails;
        private TableLayoutPanel tblCustomProfileInfo;
        private Label lblCustomProfileInfo;
        private Panel pnlCustomProfileInfo;
        private PictureBox pbCustomProfileInco;
        private Panel pnlMappingRules;
        private TableLayoutPanel tlpMappingRules;
        private TableLayoutPanel tlpImportProfile;
        private Label lblSelectImportProfile;
        private ComboBox cbProfiles;
        private Label lbl_SelectDocument;
        private TextBox txtSelectDocument;
        private Button btnSelectDocument;
        private DataGridView dgvVariables;
        private LinkLabel lnkAddVariableInUserProfile;
        private ContextMenuStrip CmSAddMapping;
        private ToolStripMenuItem tsmiAddMapping;
        private ToolStripMenuItem tsmiEdit;
        private ToolStripMenuItem tsmiDelete;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiAppendAllSelectedItems;
        private ToolStripMenuItem tsmiReplaceAllSelectedItems;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmiAppendAll;
        private ToolStripMenuItem tsmiReplaceAll;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem tsmiUp;
        private ToolStripMenuItem tsmiDown;
        private DataGridViewCheckBoxColumn CheckVariables;
        private DataGridViewTextBoxColumn ImportOrder;
        private DataGridViewTextBoxColumn SourceVariable;
        private DataGridViewTextBoxColumn TargetVariable;
        private DataGridViewComboBoxColumn Action;
        private DataGridViewTextBoxColumn SourceVariableName;
        private DataGridViewTextBoxColumn TargetVariableName;

        #endregion

        #endregion

        #endregion

        #region Events

        #region Event Handlers

        /// <summary>
        /// Releasing the mouse capture before sending the caption hit-test lets Windows take over
        /// the press, so dragging the title panel with the left button moves the whole form.
        /// </summary>
        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                NativeMethods.ReleaseCapture();
                NativeMethods.SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        #endregion

        #region Private Events

        /// <summary>
        /// With PbUseDelegate true (the default), the update is queued to the form's UI thread
        /// through BeginInvoke, so a background worker can call it; the call returns at once and
        /// the label changes later. With false, the controls are changed directly, so the caller
        /// must already be on the UI thread. A true PbShowProgressBar shows a marquee bar; false
        /// hides it and sets it back to Blocks.
        /// </summary>
        private void UpdateProgress(string PsMessage, bool PbShowProgressBar, bool PbUseDelegate = true)
        {
            if (PbUseDelegate)
            {
                System.Action action = () =>
                {
                    ucPageFooter.lblProgressStatus.Text = PsMessage;
                    ucPageFooter.lblProgressStatus.Refresh();
                    if (PbShowProgressBar)
                    {
                        ucPageFooter.pbrFooterProgressBar.Visible = true;
                        ucPageFooter.pbrFooterProgressBar.Style = ProgressBarStyle.Marquee;
                    }
                    else
                    {
                        ucPageFooter.pbrFooterProgressBar.Visible = false;
                        ucPageFooter.pbrFooterProgressBar.Style = ProgressBarStyle.Blocks;
                    }
                    // Asks Word to redraw its own screen, so the status shows while Word is busy.
                    Globals.ThisAddIn.Application.ScreenRefresh();
                };
                // BeginInvoke needs the form's window handle to exist, and it does not wait for
                // the action to finish.
                BeginInvoke(action);
            }
            else
            {
                ucPageFooter.lblProgressStatus.Text = PsMessage;
                ucPageFooter.lblProgressStatus.Refresh();
                if (PbShowProgressBar)
                {
                    ucPageFooter.pbrFooterProgressBar.Visible = true;
                    ucPageFooter.pbrFooterProgressBar.Style = ProgressBarStyle.Marquee;
                }
                else
                {
                    ucPageFooter.pbrFooterProgressBar.Visible = false;
                    ucPageFooter.pbrFooterProgressBar.Style = ProgressBarStyle.Blocks;
                }
                Globals.ThisAddIn.Application.ScreenRefresh();
            }
        }

        #endregion

        #region Other Events

        /// <summary>
        /// Set default values
        /// </summary>
        private void SetDefaultValues()
        {
            // Returns the wizard to step one: hides every panel except profile select, clears the
            // name and result boxes, hides the details box, reloads the profiles from disk and
            // clears the error flag.
            ucPageHead.lblStep.Visible = true;
            ucPageHead.lblStepDesc.Visible = true;
            txtResultDetails.Visible = false;
            cbShowDetails.Checked = false;
            SetStepDescription(Resources.frmImportProfile_Step1, Resources.frmImportProfile_Step1_DESCRIPTION);
            MobjImportProfiles = GetImportProfiles();
            txtProfileName.Text = string.Empty;
            txtResult.Text = string.Empty;
            txtResultDetails.Text = string.Empty;
            pnlMappingRules.Visible = false;
            pnlCustomProfile.Visible = false;
            pnlResult.Visible = false;
            pnlProfileSelect.Visible = true;
            ucTitleBar.CancelButton.Visible = true;
            btnClose.Enabled = true;
            btnStart.Enabled = true;
            MbErrorOccured = false;
            // Must come after the panel visibility is set, since that method picks the step from
            // whichever panel is visible.
            ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();

            // Only reads SelectedValue when the dropdown holds items; on an empty list the page
            // heading keeps its old text.
            if (cbProfiles.Items.Count != 0)
            {
                ucPageHead.LabelValue = cbProfiles.SelectedValue.ToString();
            }
        }

        #endregion  

        #endregion

        #region Methods 

        #region Public Methods 

        #endregion
      
        #region Protected Methods 

        #endregion

        #region Private Methods 

        #region Initialization

        /// <summary>
        /// Get Label text from resource file
        /// </summary>
        private void GetLabelTextFromResourceFile()
        {
            lblNavigation.Text = Resources.frmExportProfile_lblNavigation;
            lnkProfileSelect.Text = Resources.frmImportProfile_lnkProfileSelect;
            lnkMappingRules.Text = Resources.frmImportProfile_lnkMappingRule;
            lnkCustomProfile.Text = Resources.frmImportProfile_lnkCustomProfile;
            lnkResult.Text = Resources.frmImportProfile_lnkResult;
            cbShowDetails.Text = Resources.frmExportProfile_cbShowDetails;
            btnDelete.Text = Resources.frmExportProfile_btnDelete;
            btnStart.Text = Resources.frmExportProfile_btnStart;
            btnBack.Text = Resources.frmExportProfile_btnBack;
            btnNext.Text = Resources.frmExportProfile_btnNext;
            btnImport.Text = Resources.frmImportProfile_btnImport;
            btnClose.Text = Resources.frmExportProfile_btnClose;
            lblImportProfile.Text = Resources.frmImportProfile_lblImportProfile;
            lblCustomProfileInfo.Text = Resources.frmImportProfile_lblCustomProfileInfo;
        }

        /// <summary>
        /// Load profile dropdown
        /// </summary>
        private void LoadProfileDropdown()
        {
            // Keys are profile names, so a name defined in both the system and user files appears
            // once. Since key and value are equal, it makes no difference which copy wins.
            Dictionary<string, string> LdicImportTypes = new Dictionary<string, string>();
            MobjImportProfiles = GetImportProfiles();
            string LsActiveDocumentStructureId = Utility.ReadDocumentProperty(Globals.ThisAddIn.Application.ActiveDocument, Utility.GetDocPropertyKey());
            foreach (ImportProfile LobjImportType in MobjImportProfiles.ImportProfile.OrderBy(x => x.Name))
            {
                // A profile with a blank DocumentType applies to every document; otherwise it must
                // equal the active document's structure id exactly. For example, with active id
                // "A", profiles typed "A" and "" are listed and one typed "B" is not; a document
                // with no id lists only blank-typed profiles.
                if (string.IsNullOrEmpty(LobjImportType.DocumentType) || (!string.IsNullOrEmpty(LsActiveDocumentStructureId) && LsActiveDocumentStructureId.Equals(LobjImportType.DocumentType)))
                {
                    if (!LdicImportTypes.ContainsKey(LobjImportType.Name))
                    {
                        LdicImportTypes.Add(LobjImportType.Name, LobjImportType.Name);
                    }
                }
            }

            // Binds to the Key of each KeyValuePair in the dictionary; the display member name
            // comes from resources.
            cbProfiles.ValueMember = "Key";
            cbProfiles.DisplayMember = Resources.Value;
            // The dictionary is never null; when no profile passes the filter, DataSource is left
            // unchanged.
            if (LdicImportTypes != null && LdicImportTypes.Count != 0)
            {
                cbProfiles.DataSource = new BindingSource(LdicImportTypes, null);
            }
            if (cbProfiles.Items.Count != 0)
            {
                // Restores the last selected profile by exact display text
                // (ComboBox.FindStringExact ignores case), and falls back to the first entry when
                // no name is saved or it is no longer listed.
                if (!string.IsNullOrEmpty(Settings.Default.frmImportProfileselectedProfile) && cbProfiles.FindStringExact(Settings.Default.frmImportProfileselectedProfile) != -1)
                {
                    cbProfiles.SelectedIndex = cbProfiles.FindStringExact(Settings.Default.frmImportProfileselectedProfile);
                }
                else
                {
                    cbProfiles.SelectedIndex = 0;
                }
                ucPageHead.LabelValue = cbProfiles.SelectedValue.ToString();
            }
        }

        /// <summary>
        /// Get import profiles
        /// </summary>
        /// <returns></returns>
        private ImportProfiles GetImportProfiles()
        {
            // Builds the profile list from two sources: the system file, when present and
            // non-empty, is deserialized first. The user file's profiles are then appended after
            // it. When the user file is missing or empty, the default XML from settings is written
            // there instead, so later calls can read it.
            string LsFileExists = string.Empty;
            string LsICMAddInProductsFileLocation = string.Empty;
            XmlDocument LobjXMLDocument = new XmlDocument();
            // With ClickOnce the templates sit in the deployment data directory. Otherwise
            // BaseDirectory ends with a separator, so GetParent returns the base folder itself,
            // and two Parent steps go up from there. For example, "C:\x\bin\Debug\" gives
            // "C:\x\WELVANIX Templates\".
            LsICMAddInProductsFileLocation = System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed ? System.Deployment.Application.ApplicationDeployment.CurrentDeployment.DataDirectory + "\\WELVANIX Templates\\" : Path.Combine(Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory).Parent.Parent.FullName + "\\WELVANIX Templates\\");
            if (File.Exists(LsICMAddInProductsFileLocation + "/ImportTypes.System.xml"))
            {
                LsFileExists = ReadFile(LsICMAddInProductsFileLocation + "/ImportTypes.System.xml");
            }
            // An empty or missing system file leaves the XmlDocument empty, so its InnerXml is an
            // empty string when it is deserialized.
            if (!string.IsNullOrEmpty(LsFileExists))
            {
                LobjXMLDocument.LoadXml(LsFileExists);
            }

            ImportProfiles LobjImportProfiles = Serializer.Deserialize<ImportProfiles>(LobjXMLDocument.InnerXml);
            LsFileExists = string.Empty;
            // User profiles live in a WELVANIX folder under the roaming application data. The folder is
            // created first so the default file can be saved into it.
            LsICMAddInProductsFileLocation = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WELVANIX";
            if (!Directory.Exists(LsICMAddInProductsFileLocation))
            {
                Directory.CreateDirectory(LsICMAddInProductsFileLocation);
            }
            if (File.Exists(LsICMAddInProductsFileLocation + "/ImportTypes.User.xml"))
            {
                LsFileExists = ReadFile(LsICMAddInProductsFileLocation + "/ImportTypes.User.xml");
            }
            if (!string.IsNullOrEmpty(LsFileExists))
            {
                LobjXMLDocument.LoadXml(LsFileExists);
                // Appends user profiles after the system ones; entries with the same name are all
                // kept here and are deduplicated only when the dropdown is filled.
                LobjImportProfiles.ImportProfile.AddRange(Serializer.Deserialize<ImportProfiles>(LobjXMLDocument.InnerXml).ImportProfile);
            }
            else
            {
                LobjXMLDocument = GetAndSaveDefaultImportProfilesXML(LobjXMLDocument, "/ImportTypes.User.xml", LsICMAddInProductsFileLocation, Settings.Default.ImportProfileXML);
            }
            LobjXMLDocument = null;
            return LobjImportProfiles;
        }

        /// <summary>
        /// Bind Variables Data Grid
        /// </summary>
        /// <param name="PobjImportVariables"></param>
        public void BindDataGrid(ImportVariablesInfo PobjImportVariables)
        {
            // The current sort column and direction are saved because clearing and re-adding the
            // rows loses the order; they are reapplied at the end. An unsorted grid maps to
            // Descending, but that value is used only when a sort column exists.
            DataGridViewColumn SortColumn = dgvVariables.SortedColumn;
            {
                ListSortDirection LobjSortDirection = dgvVariables.SortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending;
                dgvVariables.AutoGenerateColumns = false;
                dgvVariables.Rows.Clear();
                // Mono raises CellValueChanged for the cells of each row added (Windows does not): the rows are
                // added as the header check box sets them, without a row click each.
                IsHeaderCheckBoxClicked = Environment.OSVersion.Platform == PlatformID.Unix;
                if (PobjImportVariables != null)
                {
                    foreach (ImportVariableInfo LobjVariable in PobjImportVariables.Variable)
                    {
                        // Exact, case-sensitive name match. A variable found in the document shows
                        // its DisplayNameWithVariableName; one not found shows its raw name. Both
                        // document variable sets must be non-null whenever rows are given.
                        Model.Variable LobjDocumentVariable = MobjAllSourceDocumentVariables.Variable.FirstOrDefault(x => x.VariableName.Equals(LobjVariable.SourceVariable));
                        Model.Variable LobjDocumentTargetVariable = MobjAllTargetDocumentVariables.Variable.FirstOrDefault(x => x.VariableName.Equals(LobjVariable.TargetVariable));
                        LobjVariable.DisplaySourceVariable = LobjDocumentVariable == null ? LobjVariable.SourceVariable : LobjDocumentVariable.DisplayNameWithVariableName;
                        LobjVariable.DisplayTargetVariable = LobjDocumentTargetVariable == null ? LobjVariable.TargetVariable : LobjDocumentTargetVariable.DisplayNameWithVariableName;                       
                        // Values are positional and must follow the grid's column order: check,
                        // import order, source display, target display, action, source name,
                        // target name. The last two keep the raw names that cell formatting reads
                        // back.
                        dgvVariables.Rows.Add(LobjVariable.IsCheck, LobjVariable.ImportOrder, LobjVariable.DisplaySourceVariable, LobjVariable.DisplayTargetVariable, LobjVariable.Action, LobjVariable.SourceVariable, LobjVariable.TargetVariable);
                    }
                }

                // Cleared once all rows are in, so later check box edits by the user reach the
                // per-row handling.
                IsHeaderCheckBoxClicked = false;
                // The header box is checked only if every row is checked and at least one row
                // exists. For example, with three rows and the second unchecked, the loop stops at
                // the second row and the header stays unchecked. An empty grid also leaves it
                // unchecked. A null cell value converts to false, so it counts as unchecked.
                bool isChecked = true;
                MiTotalCheckBoxes = dgvVariables.RowCount;
                foreach (DataGridViewRow row in dgvVariables.Rows)
                {
                    if (!Convert.ToBoolean(row.Cells["CheckVariables"].Value))
                    {
                        isChecked = false;
                        break;
                    }
                }
                // MobjHeaderCheckBox is created in the Load handler, so this method must not run
                // before the form has loaded.
                MobjHeaderCheckBox.Checked = dgvVariables.Rows.Count > 0 ? isChecked : false;
                if (SortColumn != null)
                {
                    dgvVariables.Sort(SortColumn, LobjSortDirection);
                }
                // Clears the selection left by rebuilding the rows, so no row shows as selected
                // after binding.
                dgvVariables.ClearSelection();
            }          
        }

        /// <summary>
        /// Read file
        /// </summary>
        /// <param name="PsFilePath"></param>
        /// <returns></returns>
        private string ReadFile(string PsFilePath)
        {
            // Throws if the file is absent, so callers test File.Exists first.
            return File.ReadAllText(PsFilePath);
        }

        /// <summary>
        /// Get and save default import profiles XML if the user import types file does not exist
        /// </summary>
        /// <param name="PobjXMLDocument"></param>
        /// <param name="PsFileName"></param>
        /// <param name="PsLocationPath"></param>
        private XmlDocument GetAndSaveDefaultImportProfilesXML(XmlDocument PobjXMLDocument, string PsFileName, string PsLocationPath, string PsXml)
        {
            // Replaces the passed document's content with the given XML and saves it to the folder
            // joined with the file name. Malformed XML throws in LoadXml before anything is saved.
            PobjXMLDocument.LoadXml(PsXml);
            PobjXMLDocument.Save(PsLocationPath + PsFileName);
            return PobjXMLDocument;
        }

        /// <summary>
        /// Set the Label Text with name and description of the current step
        /// </summary>
        /// <param name="PsStep"></param>
        /// <param name="PsStepDesc"></param>
        private void SetStepDescription(string PsStep, string PsStepDesc)
        {
            ucPageHead.lblStep.Text = PsStep;
            ucPageHead.lblStepDesc.Text = PsStepDesc;
        }

        /// <summary>
        /// Change the font of the navigation link to regular
        /// </summary>
        private void ChangeNavigationLinksFontToRegular()
        {
            // The profile-select link is made regular first, and the other three links copy its
            // font, so all four end up in its family and size.
            lnkProfileSelect.Font = new Font(lnkProfileSelect.Font, FontStyle.Regular);
            lnkMappingRules.Font = new Font(lnkProfileSelect.Font, FontStyle.Regular);
            lnkCustomProfile.Font = new Font(lnkProfileSelect.Font, FontStyle.Regular);
            lnkResult.Font = new Font(lnkProfileSelect.Font, FontStyle.Regular);
        }

        #endregion

        /// <summary>
        /// Change visibility of actionable buttons for each step
        /// </summary>
        private void ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks()
        {
            // The step is taken from the first visible panel in the order profile select, mapping
            // rules, custom profile, result; if none is visible, nothing changes. Each branch
            // resets the link fonts, bolds the current step's link and sets the buttons: step one
            // shows Next and Delete, step two shows Back and Next, step three shows Back and
            // Import, and step four shows only Start.
            if (pnlProfileSelect.Visible == true)
            {
                btnStart.Visible = false;
                btnBack.Visible = false;
                btnImport.Visible = false;
                btnNext.Visible = true;
                btnDelete.Visible = true;
                ChangeNavigationLinksFontToRegular();
                lnkProfileSelect.Font = new Font(lnkProfileSelect.Font, FontStyle.Bold);
                // In step one, the links allow only a jump forward to mapping rules.
                lnkProfileSelect.Enabled = true;
                lnkMappingRules.Enabled = true;
                lnkCustomProfile.Enabled = false;
                lnkResult.Enabled = false;
                SetStepDescription(Resources.frmImportProfile_Step1, Resources.frmImportProfile_Step1_DESCRIPTION);
            }
            else if (pnlMappingRules.Visible == true)
            {
                btnStart.Visible = false;
                btnImport.Visible = false;
                btnDelete.Visible = false;
                btnBack.Visible = true;
                btnNext.Visible = true;
                ChangeNavigationLinksFontToRegular();
                lnkMappingRules.Font = new Font(lnkProfileSelect.Font, FontStyle.Bold);
                lnkProfileSelect.Enabled = true;
                lnkMappingRules.Enabled = true;
                lnkCustomProfile.Enabled = true;
                lnkResult.Enabled = false;
                SetStepDescription(Resources.frmImportProfile_Step2, Resources.frmImportProfile_Step2_DESCRIPTION);
            }
            else if (pnlCustomProfile.Visible == true)
            {
                btnBack.Visible = true;
                btnNext.Visible = false;
                btnImport.Visible = true;
                btnDelete.Visible = false;
                btnStart.Visible = false;
                ChangeNavigationLinksFontToRegular();
                lnkCustomProfile.Font = new Font(lnkProfileSelect.Font, FontStyle.Bold);
                // From the custom profile step, the links no longer lead back to earlier steps;
                // only the result link is open.
                lnkProfileSelect.Enabled = false;
                lnkMappingRules.Enabled = false;
                lnkCustomProfile.Enabled = true;
                lnkResult.Enabled = true;
                // The profile name box and its label are shown only when this step is reached.
                txtProfileName.Visible = true;
                lblImportProfile.Visible = true;
                SetStepDescription(Resources.frmImportProfile_Step3, Resources.frmImportProfile_Step3_DESCRIPTION);
            }
            else if (pnlResult.Visible == true)
            {
                btnBack.Visible = false;
                btnNext.Visible = false;
                btnImport.Visible = false;
                btnDelete.Visible = false;
                btnStart.Visible = true;
                ChangeNavigationLinksFontToRegular();
                lnkResult.Font = new Font(lnkProfileSelect.Font, FontStyle.Bold);
                // On the result page, only the result link stays enabled, and Start is the one way
                // back to step one.
                lnkProfileSelect.Enabled = false;
                lnkMappingRules.Enabled = false;
                lnkCustomProfile.Enabled = false;
                lnkResult.Enabled = true;
                SetStepDescription(Resources.frmImportProfile_Step4, Resources.frmImportProfile_Step4_DESCRIPTION);
            }
        }

        /// <summary>
        /// Overwrites the default background of the form
        /// </summary>
        /// <param name="PobjPointEventArgs"></param>
        protected override void OnPaintBackground(PaintEventArgs PobjPointEventArgs)
        {
            // Runs on every background paint. It refreshes the Office theme colors, fills the form
            // with a top-to-bottom gradient (90 degrees) from the back color to the light fore
            // color, and recolors the header separator, title and vertical line. The base method
            // is not called, so the default background is never drawn.
            OfficeThemeUtils.Instance.InitLook(MobjWordTopicApplication);
            using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, OfficeThemeUtils.Instance.MobjBackColor, OfficeThemeUtils.Instance.MobjForeColorLight, 90f))
            {
                PobjPointEventArgs.Graphics.FillRectangle(brush, this.ClientRectangle);
                ucPageHead.pnlSeperator.BackColor = ucPageHead.lblTitle.ForeColor = tlbVrLine.BackColor = OfficeThemeUtils.Instance.MobjForeColorDark;
            }
        }
        #endregion 

        #endregion

        #region Private Events 

        /// <summary>
        /// On form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmImportProfiles_Load(object sender, EventArgs e)
        {
            try
            {
                // The profile's variable list is emptied when the grid has no rows, so the grid
                // and the profile start out matching.
                if (dgvVariables.Rows.Count == 0)
                {
                    MobjImportProfile.Variables.Variable.Clear();
                }
                // The header check box is created before its handlers are attached, since
                // attaching to a null field would throw.
                AddHeaderCheckBox();
                dgvVariables.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Column 1 is the import order column.
                dgvVariables.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                ((DataGridViewComboBoxColumn)dgvVariables.Columns["Action"]).DataSource = Constants.Ms_IMPORT_ACTIONS;

                LiSourceVariableColumn = dgvVariables.Columns[2].MinimumWidth;
                LiTargetVariableColumn = dgvVariables.Columns[3].MinimumWidth;

                // Grid and header handlers are attached here, so grid changes made before the form
                // loads do not reach them.
                MobjHeaderCheckBox.KeyUp += new KeyEventHandler(HeaderCheckBox_KeyUp);
                MobjHeaderCheckBox.MouseClick += new MouseEventHandler(HeaderCheckBox_MouseClick);
                dgvVariables.CellValueChanged += new DataGridViewCellEventHandler(dgvVariables_CellValueChanged);
                dgvVariables.CurrentCellDirtyStateChanged += new EventHandler(dgvVariables_CurrentCellDirtyStateChanged);
                dgvVariables.CellPainting += new DataGridViewCellPaintingEventHandler(dgvVariables_CellPainting);
                dgvVariables.CellFormatting += DgvVariables_CellFormatting;

                // Asks the ribbon to query the ImportData control's callbacks again, so its state
                // reflects the open dialog.
                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("ImportData");
                GetLabelTextFromResourceFile();
                ucPageFooter.lblSeparator.Visible = false;
                LoadProfileDropdown();
                cbProfiles.Focus();
                if (!string.IsNullOrEmpty(Settings.Default.ICMAddin_CPTNamespace))
                {
                    // A saved namespace setting, when present, overrides the dropdown text chosen
                    // by LoadProfileDropdown.
                    cbProfiles.Text = Settings.Default.ICMAddin_CPTNamespace;
                }
                InitializeBackgroundWorker();
            }
            catch (Exception LobjException)
            {
                // Load errors are logged instead of thrown, so the form can still open with part
                // of its setup done.
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "frmImportProfiles_Load", LobjException.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// This event used to cell formatting and readonly property on action cell as per the variable type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvVariables_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // For the Action column, the row's raw target name is looked up case-insensitively in
            // the target document's variables. If that variable's type is in the listed data
            // types, or it allows multiple values, the Action combo cell becomes read-only.
            // Nothing here sets it back to editable.
            if (dgvVariables.Columns[e.ColumnIndex].Name == "Action")
            {
                String LsVariableName = dgvVariables.Rows[e.RowIndex].Cells["TargetVariableName"].Value.ToString();
                var LobjSelectedVariable = MobjAllTargetDocumentVariables.Variable.FirstOrDefault((LobjVar) => LobjVar.VariableName.Equals(LsVariableName, StringComparison.OrdinalIgnoreCase));
                if (LobjSelectedVariable != null)
                {
                    if (Constants.Ms_DATA_TYPES.Contains(LobjSelectedVariable.Type) || LobjSelectedVariable.AllowMultiple)
                    {
                        DataGridViewComboBoxCell comboBoxCell = (DataGridViewComboBoxCell)dgvVariables[e.ColumnIndex, e.RowIndex];
                        comboBoxCell.ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// Updates the header checkbox state when a row checkbox value changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVariables_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only check box column changes made outside a header-driven update are passed to
            // RowCheckBoxClick; other columns and bulk updates are skipped.
            if (!IsHeaderCheckBoxClicked && dgvVariables.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                RowCheckBoxClick((DataGridViewCheckBoxCell)dgvVariables[e.ColumnIndex, e.RowIndex]);
            }
            if (e.RowIndex >= 0)
            {
                var cellValue = dgvVariables.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            }
        }

        // Used to force the changes to cell value to be committed immediately
        private void dgvVariables_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A check box cell raises CellValueChanged only after its edit is committed, so
            // committing while dirty makes a single click take effect at once.
            if (dgvVariables.IsCurrentCellDirty)
                dgvVariables.CommitEdit(DataGridViewDataErrorContexts.Commit);

            // Runs on every dirty-state change, whether the cell has just become dirty or clean.
            RebindGrid(dgvVariables);
        }

        /// <summary>
        /// Used to check/uncheck all row checkboxes on header checkbox checked/unchecked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HeaderCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            // A mouse click and a Space key release both go through HeaderCheckBoxClick, so both
            // inputs toggle all rows the same way.
            HeaderCheckBoxClick((CheckBox)sender);
        }

        /// <summary>
        /// Used to check/uncheck all row checkboxes on header checkbox highlighted and 'Space' key is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HeaderCheckBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                HeaderCheckBoxClick((CheckBox)sender);
            }
        }

        /// <summary>
        /// Forces pointer of the checkbox to be aligned center in the column header and is called on all the events where column header is repainted e.g mouse over, selection change, resize etc.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVariables_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // A row index of -1 marks the header row, and column 0 is the check box column, so
            // only that header cell repositions the floating check box.
            if (e.RowIndex == -1 && e.ColumnIndex == 0)
            {
                ResetHeaderCheckBoxLocation(e.ColumnIndex, e.RowIndex);
            }
        }

        #endregion

        #region Private Methods 
        /// <summary>
        /// Add Check Box on the header Cell of each columns
        /// </summary>
        private void AddHeaderCheckBox()
        {
            // The 18 by 18 check box is added as a child of the grid so it sits over the header;
            // its position is set each time that header cell is painted.
            MobjHeaderCheckBox = new CheckBox();
            MobjHeaderCheckBox.Size = new Size(18, 18);
            dgvVariables.Controls.Add(MobjHeaderCheckBox);
        }

        #endregion
    }
}
