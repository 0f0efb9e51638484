/*
 * Drives a three-step Word add-in dialog for adding or editing a variable, with basic information,
 * data mapping and variable properties panels, only one visible at a time. Next, Back and the
 * navigation links switch panels, and ValidateRecord gates every move forward. After each switch,
 * ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks reads which panel is visible and sets the
 * buttons, the bold link and the step text to match. The add button checks that the document
 * allows the operation, may wrap the save in a custom undo record, checks SharePoint editability,
 * and raises add-in flags around SaveVariable. It then refreshes the owning manage form's grid and
 * closes, while its finally block resets the flags, publishes MobjVariables to the add-in and
 * refreshes the ribbon menu.
 */
using ICSharpCode.SharpZipLib.Zip;
using log4net;
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.DataContracts;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.Common.Library;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmAddEditVariable : Form
    {
        /// <summary>
        /// Windows message number for a left button press in a window's non-client area;
        /// pnlTitle_MouseMove sends it with HTCAPTION so that dragging the title panel moves the
        /// whole borderless form.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 161;
        public const int HTCAPTION = 2;
        /// <summary>
        /// Word application handed in by either constructor; OnPaintBackground uses it to read the
        /// current Office theme colours.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application MobjWordTopicApplication;

        /// <summary>
        /// Variables collection; btnAddVariable_Click passes its Variable list to the manage form's
        /// grid, and both add and close copy it to Globals.ThisAddIn.MobjVariables.
        /// </summary>
        public Variables MobjVariables;
        public Variable MobjNewlyAddedOrUpdatedVariable;
        /// <summary>
        /// Set only by the edit constructor, and only when the passed variable has a non-empty
        /// name; it stays null for the add constructor.
        /// </summary>
        private Variable MobjVariableToEdit;
        private bool MbIsVariableToEdit;
        private Dictionary<string, string> MobjDataTypes;
        /// <summary>
        /// Form that opened this dialog; it may be null, so the grid refresh after a save is
        /// guarded.
        /// </summary>
        private frmManageVariables MobjFormManageVariables;

        private System.ComponentModel.IContainer components;
        private Button btnNext;
        private Button btnClose;
        private Button btnDelete;
        private Button btnBack;
        private TableLayoutPanel tlpNavigator;
        private LinkLabel lnkBasicInformation;
        private LinkLabel lnkDataMapping;
        private Label lblNavigation;
        private LinkLabel lnkVariableProperties;
        private TableLayoutPanel tlpMain;
        public Framework.ClientControls.PageHeading ucPageHead;
        public Framework.ClientControls.PageFooter ucPageFooter;
        private Panel pnlFooter;
        private TableLayoutPanel tblFooterButtons;
        private Button btnAddVariable;
        private Panel pnlNavigator;
        private TableLayoutPanel tlbVrLine;
        private Panel pnlBackground;
        private TableLayoutPanel tlpBasicInformation;
        private Label lblDescription;
        private CheckBox cbIsActive;
        private Label lblIsActive;
        private ComboBox cbDataType;
        private Label lblIcon;
        private Label lblDisplayName;
        private Label lblDataType;
        private Label lblName;
        private TextBox txtDisplayName;
        private Panel pnlName;
        private Label lblCPT;
        private TextBox txtName;
        private Panel pnlIcon;
        private TextBox txtIconPath;
        private PictureBox pbIconSelector;
        private Button btnBrowse;
        private TextBox txtDescription;
        private TableLayoutPanel tlpVariableProperties;
        private ComboBox cbDateStorageFormat;
        private Label lblDateStorageFormat;
        private Label lblDefaultStyle;
        private ComboBox cbDateFormat;
        private Label lblDateFormat;
        private ComboBox cbDefaultStyle;
        private TextBox txtPlaceholderText;
        private Label lblChoices;
        private RichTextBox rtbChoiceItems;
        private TextBox txtTags;
        private Label lblPlaceHoderText;
        private CheckedListBox clbVariableProperties;
        private Label lblTags;
        private Label lblProperties;
        private Label lblTextLength;
        private TextBox txtTextLength;
        private TableLayoutPanel tblCPTName;
        private ToolTip ttComboBoxItem;
        private Panel pnlBasicInformation;
        private Panel pnlDataMapping;
        private Panel pnlVariableProperties;
        public Framework.ClientControls.TitleBar ucTitleBar;
        private TableLayoutPanel tlpDataElementMapping;
        private ComboBox cbDetectTable;
        private Label lblDetectTable;
        private Label lblLinked;
        private Panel pnlLinked;
        private CheckBox cbLinked;
        private Panel pnlAllowMultiple;
        private TextBox txtRepeatingSectionName;
        private CheckBox cbAllowMultiple;
        private Label lblAllowMultiple;
        private TableLayoutPanel tlpAllowMultiple;
        private Label lblRemoteAddIn;
        private TableLayoutPanel tblRemoteAddIn;
        private ComboBox cbRemoteAddIn;
        private TextBox txtRemoteAddIn;
        private ComboBox cbLinkedVariables;
        private Label lblLinkedVariables;
        private ComboBox cbSPMetadata;
        private Label lblQuickParts;
        private Label lblDeli;
        private TextBox txtdeli;
        private Label lblExclusiveValue;
        private ComboBox cbExclusiveValue;

        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            // Only a left-button drag moves the window; other buttons pass through.
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                // Mouse capture is released first, so Windows can take over the drag once the
                // caption message arrives.
                NativeClass.NativeMethods.ReleaseCapture();
                NativeClass.NativeMethods.SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        #region Constructors 

        /// <summary>
        /// Add constructor: both loaders get null, meaning there is no existing variable to
        /// preselect from.
        /// </summary>
        public frmAddEditVariable(Microsoft.Office.Interop.Word.Application PobjWordTopicApplication, frmManageVariables PobjFormManageVariables)
        {
            InitializeComponent();
            // Step labels are shown so that the text SetStepDescription writes is visible in the
            // page heading.
            ucPageHead.lblStep.Visible = true;
            ucPageHead.lblStepDesc.Visible = true;
            MobjWordTopicApplication = PobjWordTopicApplication;
            MobjFormManageVariables = PobjFormManageVariables;
            LoadDataTypes(null);
            LoadRemoteAddinID(null);
        }

        /// <summary>
        /// Cleared to null when the dialog is closed by either the add or the close button.
        /// </summary>
        private string MsDATA_XML = string.Empty;
        private List<string> MobjRemoteAddinIDs = new List<string>();
        /// <summary>
        /// Edit constructor: PobjVariable is dereferenced at once, so it must not be null. The
        /// loaders receive it even when its name is empty, and PopulateFieldsFromVariableToEdit
        /// runs last, after both lists are loaded.
        /// </summary>
        public frmAddEditVariable(Microsoft.Office.Interop.Word.Application PobjWordTopicApplication, frmManageVariables PobjFormManageVariables, Variable PobjVariable)
        {
            InitializeComponent();
            ucPageHead.lblStep.Visible = true;
            ucPageHead.lblStepDesc.Visible = true;
            MobjWordTopicApplication = PobjWordTopicApplication;
            MobjFormManageVariables = PobjFormManageVariables;
            if (!string.IsNullOrEmpty(PobjVariable.VariableName))
                MobjVariableToEdit = PobjVariable;
            LoadDataTypes(PobjVariable);
            LoadRemoteAddinID(PobjVariable);
            PopulateFieldsFromVariableToEdit(PobjVariable);
        }

        #endregion Constructors

        #region Overriden methods

        protected override void OnPaintBackground(PaintEventArgs PobjPointEventArgs)
        {
            // InitLook runs on every background paint, so the gradient and accent colours follow
            // the theme Word reports at paint time.
            Framework.Client.Utils.OfficeThemeUtils.Instance.InitLook(MobjWordTopicApplication);
            // The 90 degree angle makes a vertical gradient from the theme back colour to the
            // light fore colour across the client area.
            using (LinearGradientBrush lgb = new LinearGradientBrush(this.ClientRectangle, Framework.Client.Utils.OfficeThemeUtils.Instance.MobjBackColor, Framework.Client.Utils.OfficeThemeUtils.Instance.MobjForeColorLight, 90f))
            {
                PobjPointEventArgs.Graphics.FillRectangle(lgb, this.ClientRectangle);
                // The heading separator, the vertical line and the title text all share the dark
                // theme colour in a single chained assignment.
                ucPageHead.pnlSeperator.BackColor = tlbVrLine.BackColor = ucPageHead.lblTitle.ForeColor = Framework.Client.Utils.OfficeThemeUtils.Instance.MobjForeColorDark;
            }
        }
        #endregion Overriden methods

        #region Button Event Handlers

        /// <summary>
        /// Moves one step back: data mapping goes to basic information, properties goes to data
        /// mapping. On the basic information step neither branch matches and nothing happens.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                if (pnlDataMapping.Visible)
                {
                    pnlVariableProperties.Visible = false;
                    pnlDataMapping.Visible = false;
                    pnlBasicInformation.Visible = true;
                    // The basic information step shows no name/value pair in the heading; the
                    // later steps show the display name there.
                    ucPageHead.LabelName = string.Empty;
                    ucPageHead.LabelValue = string.Empty;
                    ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                }
                else if (pnlVariableProperties.Visible)
                {
                    pnlVariableProperties.Visible = false;
                    pnlBasicInformation.Visible = false;
                    pnlDataMapping.Visible = true;
                    ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                }
            }
            catch (Exception Ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnBack_Click", Ex.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Moves one step forward: basic information to data mapping, then data mapping to
        /// properties. Each move runs ValidateRecord first.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (pnlBasicInformation.Visible)
                {
                        // When validation fails, the current panel stays visible and the progress
                        // status goes back to Ready.
                        if (!ValidateRecord())
                        {
                            UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                            return;
                        }
                        // Application settings are saved each time the user leaves the first step
                        // with valid data.
                        Properties.Settings.Default.Save();
                        SetStepDescription(Properties.Resources.frmAddEditVariable_Step2, Properties.Resources.frmAddEditVariable_Step2_Description);
                        pnlBasicInformation.Visible = false;
                        pnlVariableProperties.Visible = false;
                        pnlDataMapping.Visible = true;
                        ucPageHead.LabelName = Properties.Resources.frmAddEditVariable_Heading_LableName;
                        // The test is true whenever the text is non-empty. An empty name shows
                        // "-", but a name of three spaces passes the first clause and is shown as
                        // the spaces themselves.
                        ucPageHead.LabelValue = !string.IsNullOrEmpty(txtDisplayName.Text) ||
                    !string.IsNullOrWhiteSpace(txtDisplayName.Text) ? txtDisplayName.Text : "-";
                        ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                }
                else if (pnlDataMapping.Visible)
                {
                    // SelectedValue is compared with the resource key string of the SharePoint
                    // data type, not its display text.
                    if (cbDataType.SelectedValue.Equals("Variable_DataType_SharePoint"))
                    {
                        // With a SharePoint property chosen, the editability reported by
                        // GetXpathOfMetadata decides whether the allow-CC-editing item is checked.
                        // This happens before validation, so the validated state includes it.
                        if (cbSPMetadata.SelectedValue != null)
                        {
                            // The initial value is overwritten, because GetXpathOfMetadata assigns
                            // it as an out parameter.
                            bool isEditable = false;
                            GetXpathOfMetadata(out isEditable, "", true);
                            SetItemChecked(Properties.Resources.frmAddVariable_cbAllowCCEditing, isEditable);
                        }
                    }
                    if (!ValidateRecord())
                    {
                        UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                        return;
                    }
                    SetStepDescription(Properties.Resources.frmAddEditVariable_Step3, Properties.Resources.frmAddEditVariable_Step3_Description);
                    pnlBasicInformation.Visible = false;
                    pnlDataMapping.Visible = false;
                    pnlVariableProperties.Visible = true;
                    ucPageHead.LabelName = Properties.Resources.frmAddEditVariable_Heading_LableName;
                    ucPageHead.LabelValue = !string.IsNullOrEmpty(txtDisplayName.Text) ||
                    !string.IsNullOrWhiteSpace(txtDisplayName.Text) ? txtDisplayName.Text : "-";
                    ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                    // When multiple values are allowed, the user-input and CC-editing items are
                    // set to Indeterminate each time the properties step opens from Next.
                    if (clbVariableProperties.CheckedItems.Contains(Properties.Resources.Ms_Allow_multiple_values))
                    {
                        clbVariableProperties.SetItemCheckState(clbVariableProperties.Items.IndexOf(Properties.Resources.frmAddVariable_cbAllowUserInput), CheckState.Indeterminate);
                        clbVariableProperties.SetItemCheckState(clbVariableProperties.Items.IndexOf(Properties.Resources.frmAddVariable_cbAllowCCEditing), CheckState.Indeterminate);
                    }
                }
            }
            catch (Exception Ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnNext_Click", Ex.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Link navigation: basic information is always reachable without validation, while the
        /// other two links validate first. From the basic step, only the data mapping link is
        /// enabled of the two.
        /// </summary>
        private void lnkNavigation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (sender is LinkLabel)
            {
                LinkLabel LobjSelectedLinkLabel = sender as LinkLabel;
                if (LobjSelectedLinkLabel == lnkBasicInformation)
                {
                    pnlVariableProperties.Visible = false;
                    pnlDataMapping.Visible = false;
                    pnlBasicInformation.Visible = true;
                    ucPageHead.LabelName = string.Empty;
                    ucPageHead.LabelValue = string.Empty;
                    ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                }
                else if (LobjSelectedLinkLabel == lnkDataMapping)
                {
                        if (!ValidateRecord())
                        {
                            UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                            return;
                        }
                        pnlVariableProperties.Visible = false;
                        pnlBasicInformation.Visible = false;
                        pnlDataMapping.Visible = true;
                        ucPageHead.LabelName = Properties.Resources.frmAddEditVariable_Heading_LableName;
                        ucPageHead.LabelValue = !string.IsNullOrEmpty(txtDisplayName.Text) ||
                    !string.IsNullOrWhiteSpace(txtDisplayName.Text) ? txtDisplayName.Text : "-";
                        ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                }
                else if (LobjSelectedLinkLabel == lnkVariableProperties)
                {
                    if (!ValidateRecord())
                    {
                        UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                        return;
                    }
                    pnlBasicInformation.Visible = false;
                    pnlDataMapping.Visible = false;
                    pnlVariableProperties.Visible = true;
                    ucPageHead.LabelName = Properties.Resources.frmAddEditVariable_Heading_LableName;
                    ucPageHead.LabelValue = !string.IsNullOrEmpty(txtDisplayName.Text) ||
                    !string.IsNullOrWhiteSpace(txtDisplayName.Text) ? txtDisplayName.Text : "-";
                    ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                }

            }
        }

        /// <summary>
        /// Derives the button and link state only from panel visibility, so callers must set the
        /// panel Visible flags before calling it. On the basic step btnDelete is left as it was;
        /// the other two steps hide it.
        /// </summary>
        private void ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks()
        {
            if (pnlBasicInformation.Visible)
            {
                btnBack.Visible = false;
                btnAddVariable.Visible = false;
                btnNext.Visible = true;
                ChangeNavigationLinksFontToRegular();
                // A new Font is built from the existing one with only the style changed.
                lnkBasicInformation.Font = new Font(lnkBasicInformation.Font, FontStyle.Bold);
                lnkBasicInformation.Enabled = true;
                lnkDataMapping.Enabled = true;
                lnkVariableProperties.Enabled = false;
                SetStepDescription(Properties.Resources.frmAddEditVariable_Step1, Properties.Resources.frmAddEditVariable_Step1_Description);
            }
            else if (pnlDataMapping.Visible)
            {
                btnAddVariable.Visible = false;
                btnDelete.Visible = false;
                btnBack.Visible = true;
                btnNext.Visible = true;
                ChangeNavigationLinksFontToRegular();
                // The bold fonts for the data mapping and properties links are built from
                // lnkBasicInformation's font, so all three links share one family and size.
                lnkDataMapping.Font = new Font(lnkBasicInformation.Font, FontStyle.Bold);
                lnkBasicInformation.Enabled = true;
                lnkDataMapping.Enabled = true;
                lnkVariableProperties.Enabled = true;
                SetStepDescription(Properties.Resources.frmAddEditVariable_Step2, Properties.Resources.frmAddEditVariable_Step2_Description);
            }
            else if (pnlVariableProperties.Visible)
            {
                btnNext.Visible = false;
                btnDelete.Visible = false;
                btnBack.Visible = true;
                btnAddVariable.Visible = true;
                ChangeNavigationLinksFontToRegular();
                lnkVariableProperties.Font = new Font(lnkBasicInformation.Font, FontStyle.Bold);
                lnkBasicInformation.Enabled = true;
                lnkDataMapping.Enabled = true;
                lnkVariableProperties.Enabled = true;
                SetStepDescription(Properties.Resources.frmAddEditVariable_Step3, Properties.Resources.frmAddEditVariable_Step3_Description);
            }
        }

        /// <summary>
        /// The basic link is reset first, and the other two links copy its now-regular font.
        /// Reordering these lines would carry the bold style over.
        /// </summary>
        private void ChangeNavigationLinksFontToRegular()
        {
            lnkBasicInformation.Font = new Font(lnkBasicInformation.Font, FontStyle.Regular);
            lnkDataMapping.Font = new Font(lnkBasicInformation.Font, FontStyle.Regular);
            lnkVariableProperties.Font = new Font(lnkBasicInformation.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Writes the step number and its description into the page heading labels.
        /// </summary>
        private void SetStepDescription(string PsStep, string PsStepDesc)
        {
            ucPageHead.lblStep.Text = PsStep;
            ucPageHead.lblStepDesc.Text = PsStepDesc;
        }

        /// <summary>
        /// On load: hides the footer separator, fills label and tooltip text, sets the status to
        /// Ready, and focuses the display name box.
        /// </summary>
        private void frmAddEditVariable_Load(object sender, EventArgs e)
        {
            try
            {
                ucPageFooter.lblSeparator.Visible = false;
                GetLabelTextFromResourceFile();
                SetTooltipText();
                UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                ActiveControl = txtDisplayName;
                // The caret goes to the end of any prefilled name; for example, a six-character
                // name puts it at position 6 with nothing selected.
                txtDisplayName.SelectionStart = txtDisplayName.Text.Length;
                txtDisplayName.SelectionLength = 0;
            }
            catch (Exception Ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "frmAddVariable_Load", Ex.ToString(), LogLevel.Error, true);
            }
        }
        #endregion Button Event Handlers


        #region Control Events defined in Designer

        /// <summary>
        /// Saves the variable and closes the dialog. The finally block runs on every path,
        /// including the early returns.
        /// </summary>
        private void btnAddVariable_Click(object sender, EventArgs e)
        {
            bool beganActiveXAddInControlOperation = false;
            // Starts as true when a custom undo record is already running, so the finally block
            // then ends that record even though this method did not start it.
            bool beganUndoRecordOperation = Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord;

            try
            {
                // When the operation is not allowed the method returns before any flag is raised;
                // only the finally block's refresh steps run.
                if (!Utility.CheckIsOperationAllowed(Globals.ThisAddIn.Application.ActiveDocument, true, true))
                {
                    return;
                }
                // A custom undo record is started only when Word's version does not begin with the
                // Addin_Version resource and no record is active. The whole save can then be
                // undone as one named step.
                if (!Globals.ThisAddIn.Application.Version.StartsWith(Properties.Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                {
                    Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Properties.Resources.CPTClipboardActionName);
                    beganUndoRecordOperation = true;
                }
                if (cbDataType.SelectedValue.Equals("Variable_DataType_SharePoint"))
                {
                    // The check applies only when the allow-CC-editing item exists and is checked.
                    if (clbVariableProperties.Items.Contains(Properties.Resources.frmAddVariable_cbAllowCCEditing) && clbVariableProperties.CheckedItems.Contains(Properties.Resources.frmAddVariable_cbAllowCCEditing))
                    {
                        // A non-editable SharePoint property shows a warning and stops before the
                        // add-in flags change, so the finally block leaves them alone.
                        bool isEditable = true;
                        GetXpathOfMetadata(out isEditable, "", true);
                        if (!isEditable)
                        {
                            MessageBox.Show(Properties.Resources.frmAddVariable_AlertMessage_Non_Editable_SharePoint_Property, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }                    
                }
                // Content control sync is switched off and adding is allowed just for the duration
                // of SaveVariable; the marker makes the finally block undo both.
                Globals.ThisAddIn.MbIsContentControlSyncAllowed = false;
                Globals.ThisAddIn.MbIsAddCCAllowed = true;
                beganActiveXAddInControlOperation = true;
                // When SaveVariable returns false the dialog stays open, and the user keeps the
                // entered values.
                if (SaveVariable())
                {
                    // The grid is refreshed only when an owning form was passed in.
                    if (MobjFormManageVariables != null)
                        MobjFormManageVariables.BindVariablesGrid(MobjVariables.Variable);

                    this.ucTitleBar.Title.Text = Properties.Resources.frmAddVariable_lblTitle_AddVariable;
                    this.ucPageHead.Title.Text = Properties.Resources.frmAddVariable_lblTitle_AddVariable;
                    // Titles are reset to the add caption and optional fields are hidden before
                    // closing.
                    lblDeli.Visible = txtdeli.Visible = false;
                    lblExclusiveValue.Visible = cbExclusiveValue.Visible = false;
                    // DialogResult OK tells the caller that a save happened; the close button
                    // never sets it.
                    DialogResult = DialogResult.OK;
                    MsDATA_XML = null;
                    ttComboBoxItem = null;
                    btnAddVariable.Visible = false;
                    ucPageHead.LabelName = string.Empty;
                    ucPageHead.LabelValue = string.Empty;
                    this.Close();
                }
            }
            catch (Exception Ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnSave_Click", Ex.ToString(), LogLevel.Error, true);
            }
            finally
            {
                // The flags are restored only if they were raised, which is not the case after an
                // early return.
                if (beganActiveXAddInControlOperation)
                {
                    Globals.ThisAddIn.MbIsContentControlSyncAllowed = true;
                    Globals.ThisAddIn.MbIsAddCCAllowed = false;
                }

                // Runs on every exit, so the add-in's collection and the ribbon menu reflect any
                // change SaveVariable made before a failure.
                Globals.ThisAddIn.MobjVariables = this.MobjVariables;
                UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                // Invalidating the dynamic menu makes the ribbon rebuild its variable list on next
                // display.
                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl(Properties.Resources.AddVariableDynamicMenu);

                // The undo record is closed here as well when a save fails, so it does not stay
                // open.
                if (beganUndoRecordOperation)
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
            }
        }

        /// <summary>
        /// Closes without saving: the current collection is still copied to the add-in, and
        /// GC.Collect is called after Close.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                Globals.ThisAddIn.MobjVariables = this.MobjVariables;
                MsDATA_XML = null;
                ttComboBoxItem = null;
                this.Close();
                GC.Collect();
            }
            catch (Exception Ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnClose_Click", Ex.ToString(), LogLevel.Error, true);
            }
        }

        #endregion Control Events defined in Designer
    }
}
