/*
 * A Windows Forms dialog in a Word add-in for creating a variable or editing an existing one,
 * where the constructor that receives a variable with a name switches the form into edit mode by
 * setting MobjVariableToEdit. Load fills the schema drop-down and preselects a schema from the
 * edited variable's custom XML namespace or from saved settings. Choosing a data type rebuilds the
 * checked list of variable properties and shows only the inputs that type uses. Save wraps
 * SaveVariable in a Word custom undo record and toggles add-in flags around it, and both Save and
 * Close hand MobjVariables back to Globals.ThisAddIn. Leave handlers strip or trim the name fields
 * and check them with ValidateInputString.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using PriteZo.WELVANIX.Framework.ClientControls;
using PriteZo.WELVANIX.Framework.Client.Utils;
using static PriteZo.WELVANIX.ICM.Constants;
using PriteZo.WELVANIX.ICM.Model;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Variables = PriteZo.WELVANIX.ICM.Model.Variables;
using PriteZo.WELVANIX.ICM.NativeClass;
using PriteZo.WELVANIX.ICM.Properties;
using log4net;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmAddVariable : Form
    {
        #region Moved to frmAddVariable.cs file

        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HTCAPTION makes Windows treat a mouse press as a press on
        /// the window caption, which starts its normal window-move loop.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 2;

        /// <summary>
        /// Lets the user drag the whole form by the title panel: while the left button is held
        /// during a move, the press is handed to Windows as a caption press.
        /// </summary>
        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                // The panel holds mouse capture after the press, so capture is released first;
                // otherwise the system move loop started by the message could not take over the
                // mouse.
                NativeMethods.ReleaseCapture();
                NativeMethods.SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }
        #endregion

        #region Variables

        /// <summary>
        /// Initializes an instance of Microsoft Word interop wrapper for the current instance of Microsoft Word
        /// </summary>
        private Microsoft.Office.Interop.Word.Application MobjWordTopicApplication;

        /// <summary>
        /// Global reference to the variables collection
        /// </summary>
        public Variables MobjVariables;

        /// <summary>
        /// Newly added or updated variable
        /// </summary>
        public Variable MobjNewlyAddedOrUpdatedVariable;

        /// <summary>
        /// Variable selected in the variable grid and selected to edit
        /// </summary>
        private Variable MobjVariableToEdit;

        /// <summary>
        /// If true. this instance of add variable form is invoked for editing an existing variable, else invoked for adding a new variable
        /// </summary>
        private bool MbIsVariableToEdit;

        /// <summary>
        /// Global reference to the data types dictionary
        /// </summary>
        private Dictionary<string, string> MobjDataTypes;

        /// <summary>
        /// Reference to the manage variables form
        /// </summary>
        private frmManageVariables MobjFormManageVariables;

        /// <summary>
        /// Check whether path format is classic
        /// </summary>
        private bool MbIsValidXPath = true;

        /// <summary>
        /// Variable to hold CTMS X-path
        /// </summary>
        private string MsDATA_XML = string.Empty;

        /// <summary>
        /// Designer-created components and controls, built and laid out by InitializeComponent in
        /// each constructor before any other setup runs.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        public PageHeading ucPageHead;
        private System.Windows.Forms.Panel pnlAddVariables;
        public TitleBar ucTitleBar;
        private PageFooter ucPageFooter;
        private System.Windows.Forms.TreeView tvXMLPreview;
        private System.Windows.Forms.Label lblNodeDragDrop;
        private System.Windows.Forms.TableLayoutPanel tlpAttributes;
        private System.Windows.Forms.Panel pnlDisplayName;
        private System.Windows.Forms.Panel pnlDataElemntMap;
        private System.Windows.Forms.TextBox txtRepeatingSectionName;
        private System.Windows.Forms.CheckBox cbAllowMultiple;
        private System.Windows.Forms.Label lblAllowMultiple;
        private System.Windows.Forms.PictureBox pbXPath;
        private System.Windows.Forms.TextBox txtXPath;
        private System.Windows.Forms.Label lblXPath;
        private System.Windows.Forms.TextBox txtLinkedSection;
        private System.Windows.Forms.Label lblLinkedSection;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.PictureBox pbIconSelector;
        private System.Windows.Forms.Label lblIcon;
        private System.Windows.Forms.TextBox txtIconPath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.GroupBox gbBasicInfo;
        private System.Windows.Forms.ComboBox cbDataType;
        private System.Windows.Forms.TextBox txtDisplayName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDataType;
        private System.Windows.Forms.Label lblDisplayName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ComboBox cbLinkedVariables;
        private System.Windows.Forms.GroupBox gbDataElementMapping;
        private System.Windows.Forms.Label lblIsActive;
        private System.Windows.Forms.CheckBox cbIsActive;
        private System.Windows.Forms.Panel pnlBasicInformation;
        private System.Windows.Forms.TableLayoutPanel tlpBasicInformation;
        private System.Windows.Forms.Panel pnlIcon;
        private System.Windows.Forms.Panel pnlName;
        private System.Windows.Forms.Panel pnlDataElementMapping;
        private System.Windows.Forms.TableLayoutPanel tlpDataElementMapping;
        private System.Windows.Forms.Panel pnlAllowMultiple;
        private System.Windows.Forms.Panel pnlXPath;
        private System.Windows.Forms.Panel pnlLinked;
        private System.Windows.Forms.Panel pnlAttributes;
        private System.Windows.Forms.GroupBox gbVariableProperties;
        private System.Windows.Forms.Panel pnlVariableProperties;
        private System.Windows.Forms.TableLayoutPanel tlpVariableProperties;
        private System.Windows.Forms.Label lblPlaceHoderText;
        private System.Windows.Forms.Label lblDefaultStyle;
        private System.Windows.Forms.Label lblDateFormat;
        private System.Windows.Forms.ComboBox cbDefaultStyle;
        private System.Windows.Forms.TextBox txtPlaceholderText;
        private System.Windows.Forms.ComboBox cbDateFormat;
        private System.Windows.Forms.Label lblChoices;
        private System.Windows.Forms.RichTextBox rtbChoiceItems;
        private System.Windows.Forms.TextBox txtTags;
        private System.Windows.Forms.Panel pnlXMLPreview;
        private System.Windows.Forms.Label lblLinkedVariables;
        private System.Windows.Forms.Label lblTags;
        private System.Windows.Forms.ComboBox cbDateStorageFormat;
        private System.Windows.Forms.Label lblDateStorageFormat;
        private System.Windows.Forms.CheckedListBox clbVariableProperties;
        private System.Windows.Forms.Label lblProperties;
        private System.Windows.Forms.ToolTip ttComboBoxItem;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.CheckBox cbKeepWindowOpen;
        private System.Windows.Forms.Label lblKeepWindowOpen;
        private System.Windows.Forms.GroupBox gbData;
        private System.Windows.Forms.Panel pnlData;
        private System.Windows.Forms.TableLayoutPanel tlpData;
        private System.Windows.Forms.ComboBox cbSchema;
        private System.Windows.Forms.Label lblNamespace;
        private System.Windows.Forms.LinkLabel llbCollapse;
        private System.Windows.Forms.LinkLabel llbExpand;
        private System.Windows.Forms.Label lblXmlPreview;
        private System.Windows.Forms.Panel pnlExpandCollapse;
        private System.Windows.Forms.Label lblSeprator;
        private System.Windows.Forms.Label lblCPT;
        private System.Windows.Forms.CheckBox cbLinked;
        private System.Windows.Forms.Label lblLinked;
        private System.Windows.Forms.Label lblTextLength;
        private System.Windows.Forms.TextBox txtTextLength;
        private System.Windows.Forms.ComboBox cbDetectTable;
        private System.Windows.Forms.Label lblDetectTable;

        #endregion

        #region Constructors
        /// <summary>
        /// constructor
        /// </summary>
        public frmAddVariable()
        {
            // The parameterless form has no Word application and no manage-variables form, so the
            // theme lookup receives null and Save skips the grid refresh.
            InitializeComponent();

            // Passes null, the same value the add-mode constructor uses, since there is no
            // variable to load.
            LoadDataTypes(null);
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="PobjWordTopicApplication">initializes an instance of wrapper for the Word topic application</param>
        /// <param name="PobjFormManageVariables">initializes an instance of <see cref="frmManageVariables"/></param>
        public frmAddVariable(Microsoft.Office.Interop.Word.Application PobjWordTopicApplication, frmManageVariables PobjFormManageVariables)
        {
            InitializeComponent();

            MobjWordTopicApplication = PobjWordTopicApplication;
            // Keeping the manage-variables form lets btnSave_Click rebind its grid after a save
            // when the window stays open.
            MobjFormManageVariables = PobjFormManageVariables;

            LoadDataTypes(null);
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="PobjWordTopicApplication">Initializes an instance of wrapper for the Word document</param>
        /// <param name="PobjFormManageVariables">Initializes an instance of Frmmanagevariable form</param>
        /// <param name="PobjVariable">Initializes an instance of a variable</param>
        public frmAddVariable(Microsoft.Office.Interop.Word.Application PobjWordTopicApplication, frmManageVariables PobjFormManageVariables, Variable PobjVariable)
        {
            InitializeComponent();

            MobjWordTopicApplication = PobjWordTopicApplication;
            MobjFormManageVariables = PobjFormManageVariables;

            // PobjVariable must not be null, because its name is read here. Edit mode starts only
            // for a variable with a non-empty name; otherwise MobjVariableToEdit stays null and
            // the rest of the form behaves as add mode, even though the variable is still passed
            // to the loaders below.
            if (!string.IsNullOrEmpty(PobjVariable.VariableName))
            {
                MobjVariableToEdit = PobjVariable;
            }
            // Runs after MobjVariableToEdit is set, so if filling the fields changes cbDataType's
            // selection, cbDataType_SelectedIndexChanged already sees edit mode and restores the
            // edited variable's check states.
            LoadDataTypes(PobjVariable);
            PopulateFieldsFromVariableToEdit(PobjVariable);
        }
        # endregion
        #region UI EVENTS
        /// <summary>
        /// Handles paint background event for the AddVariable form
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs PobjPointEventArgs)
        {
            // The theme is read again on every background paint, so the colours follow the current
            // Office theme of the Word application.
            base.OnPaintBackground(PobjPointEventArgs);
            OfficeThemeUtils.Instance.InitLook(MobjWordTopicApplication);
            // Vertical gradient at 90 degrees from the theme back colour to the light fore colour
            // across the client area; the using block disposes the brush after each paint.
            using (var gradientBrush = new
                System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle,
                OfficeThemeUtils.Instance.MobjBackColor,
                OfficeThemeUtils.Instance.MobjForeColorLight, 90f))
            {
                PobjPointEventArgs.Graphics.FillRectangle(gradientBrush, ClientRectangle);
                // The header title and its separator are recoloured on each paint so they match
                // the theme's dark colour.
                ucPageHead.lblTitle.ForeColor = ucPageHead.pnlSeperator.BackColor = OfficeThemeUtils.Instance.MobjForeColorDark;
            }
        }

        /// <summary>
        /// Handles frmaddvariable loadevent
        /// </summary>
        /// <param name="sender">Initializes an instance of object</param>
        /// <param name="e">Initializes an instance of Eventargs</param>
        private void frmAddVariable_Load(object sender, EventArgs e)
        {
            try
            {
                // The footer separator is hidden for this dialog.
                ucPageFooter.lblSeparator.Visible = false;
                //Add Schema drop down values
                LoadSchemaDropdown();
                // The XPath picture box starts hidden whatever mode the form opens in.
                pbXPath.Visible = false;

                // Check if variable is being edited
                string MsSchemaId = string.Empty;
                // Schema preselection from the variable happens only in edit mode, with schema
                // items loaded and a namespace stored on the variable; in every other case,
                // including an edited variable without a namespace, the else branch uses the saved
                // setting instead.
                if (MobjVariableToEdit != null && cbSchema.Items.Count > 0 && !string.IsNullOrEmpty(MobjVariableToEdit.CustomXMLPartNamespace))
                {
                    // Takes the Id of the first custom XML part in the active document whose
                    // namespace matches. When no part matches, the result is null and no schema is
                    // selected.
                    if (!string.IsNullOrEmpty(MsSchemaId = Globals.ThisAddIn.Application.ActiveDocument.CustomXMLParts.SelectByNamespace(MobjVariableToEdit.CustomXMLPartNamespace).OfType<Microsoft.Office.Core.CustomXMLPart>()
                                .Select(LobjCustomXMLPart => LobjCustomXMLPart.Id).FirstOrDefault()))
                    {
                        // The combo's values are composite keys of part id and namespace joined by
                        // "||"; for example, id "{A1}" with namespace "urn:x" gives "{A1}||urn:x",
                        // so LoadSchemaDropdown's values must use the same format for the
                        // selection to match.
                        cbSchema.SelectedValue = $"{MsSchemaId}||{MobjVariableToEdit.CustomXMLPartNamespace}";
                    }
                }
                else
                {
                    //Pre-Populate saved value from application settings
                    if (!string.IsNullOrEmpty(Settings.Default.ICMAddin_CPTNamespace))
                    {
                        // Sets the visible text rather than SelectedValue, so the saved namespace
                        // is shown even when it is not one of the loaded items.
                        cbSchema.Text = Settings.Default.ICMAddin_CPTNamespace;
                    }
                }

                //Set contorl text values
                GetLabelTextFromResourceFile();
                SetTooltipText();

                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                // Focus starts on the display name with the caret after any existing text and
                // nothing selected.
                ActiveControl = txtDisplayName;
                txtDisplayName.SelectionStart = txtDisplayName.Text.Length;
                txtDisplayName.SelectionLength = 0;
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the form can still open with only part of
                // this setup done.
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "frmAddVariable_Load", ex.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Handles Btn_Save_Clicked event
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event args</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            bool blnIsOperationAllowed = false;
            // UndoRecord is not used when the Word version string starts with "12". The flag
            // starts true only when a custom undo record is already open, and the finally block
            // ends the record whenever the flag is true.
            bool blnRecordUndo = !Globals.ThisAddIn.Application.Version.StartsWith("12") && Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord;

            try
            {
                //Check if operation is allowed
                if (!Utility.CheckIsOperationAllowed(Globals.ThisAddIn.Application.ActiveDocument, true, true))
                {
                    // Returning here still runs the finally block: variables are published, the
                    // ribbon is refreshed and any open undo record is ended, but the sync flags
                    // are left alone because blnIsOperationAllowed is still false.
                    return;
                }

                // Initialise Undo Context
                if (!(Globals.ThisAddIn.Application.Version.StartsWith("12")) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                {
                    // Groups every document change made during the save into a single undo step
                    // named by the resource text; the flag makes sure the finally block closes it.
                    Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Resources.CPTClipboardActionName);

                    blnRecordUndo = true;
                }

                // Prevent generic Content Control sync
                Globals.ThisAddIn.MbIsContentControlSyncAllowed = false;

                //Allow CPT Content Control Addition
                Globals.ThisAddIn.MbIsAddCCAllowed = true;

                // Set only after both flags are changed, so the finally block restores them only
                // when this handler actually changed them.
                blnIsOperationAllowed = true;

                //Save Variable
                bool isSaved = SaveVariable();

                // A failed save leaves the form open whatever the checkbox says. A successful save
                // with Keep Window Open checked refreshes the manage-variables grid and resets
                // both titles to the add-variable title.
                if (isSaved && cbKeepWindowOpen.Checked)
                {
                    if (MobjFormManageVariables != null)
                    {
                        //Refresh variables list grid
                        MobjFormManageVariables.BindVariablesGrid(MobjVariables.Variable);
                    }
                    //change title
                    ucTitleBar.Title.Text = Resources.frmAddVariable_lblTitle_AddVariable;
                    ucPageHead.Title.Text = Resources.frmAddVariable_lblTitle_AddVariable;
                }
                else if (isSaved && !cbKeepWindowOpen.Checked)
                {
                    // OK tells the caller of a modal ShowDialog that a variable was saved before
                    // the form closes.
                    DialogResult = DialogResult.OK;
                    MsDATA_XML = null;
                    ttComboBoxItem = null;
                    Close();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "btnSave_Click", ex.ToString(), LogLevel.Error, true);
            }
            finally
            {
                // Restores the add-in flags to their state outside a save: sync allowed, content
                // control addition not allowed.
                if (blnIsOperationAllowed)
                {
                    // Allow generic Content Control sync and disable Add CC
                    Globals.ThisAddIn.MbIsContentControlSyncAllowed = true;
                    Globals.ThisAddIn.MbIsAddCCAllowed = false;
                }
                // Runs on success, failure and early return alike, so the add-in always holds this
                // form's variable collection afterwards.
                Globals.ThisAddIn.MobjVariables = MobjVariables;
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                //Refresh Ribbon
                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("AddVariableDynamicMenu");
                // End Undo Context
                if (blnRecordUndo)
                {
                    // Ends the custom undo record, including one that was already open when the
                    // handler started, as set up at the top of the method.
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
            }
        }

        /// <summary>
        /// Handles Btn_Close_Clicked event
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event args</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Close publishes the variable collection to the add-in the same way Save does, so
                // saves made with the window kept open are not lost.
                Globals.ThisAddIn.MobjVariables = MobjVariables;
                MsDATA_XML = null;
                ttComboBoxItem = null;
                this.Close();
                GC.Collect();
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "btnClose_Click", ex.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Handles cbDataType selected index change
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event args</param>
        private void cbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing changes unless an item is selected and the type change is allowed. When
                // ValidateDataTypeChange refuses, it sets the old type back, which raises this
                // event again; that nested call passes validation because the selection now
                // matches the variable's stored type.
                if (cbDataType.SelectedItem != null && ValidateDataTypeChange())
                {
                    //Add Generic Variable Properties options if variable properties item count is 0 ; 
                    //This will prevent flickering of Checkbox list control on the form UI
                    if (clbVariableProperties.Items.Count == 0)
                    {
                        clbVariableProperties.Items.Add(Resources.frmAddVariable_cbAllowCCEditing, true);
                        clbVariableProperties.Items.Add(Resources.frmAddVariable_cbAllowCCDeletion, false);
                        if (cbDataType.SelectedItem != null && cbDataType.SelectedValue.ToString().Equals("Variable_DataType_Text"))
                        {
                            clbVariableProperties.Items.Add(Resources.frmAddVariable_cbAllowCarraigeReturn, false);
                        }
                        if (cbDataType.SelectedItem != null && cbDataType.SelectedValue.ToString().Equals("Variable_DataType_Choice"))
                        {
                            clbVariableProperties.Items.Add(Resources.frmAddVariable_cbAllowUserInput, false);
                        }
                        clbVariableProperties.Items.Add(Resources.frmAddVariable_cbShowPlaceholderText, true);
                    }

                    // Allow Deletion goes back at index 1, right after Allow Editing, when Allow
                    // Multiple is unchecked and the item is missing. In edit mode its check state
                    // comes from the variable; in add mode the inserted item stays unchecked.
                    if (!cbAllowMultiple.Checked && !clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbAllowCCDeletion))
                    {
                        clbVariableProperties.Items.Insert(1, Resources.frmAddVariable_cbAllowCCDeletion);
                        if (MobjVariableToEdit != null)
                        {
                            CheckState objCheckState = MobjVariableToEdit.AllowCCDeletion ? CheckState.Checked : CheckState.Unchecked;

                            clbVariableProperties.SetItemCheckState(1, objCheckState);
                        }
                    }
                    // The text length input appears only for Text, RichText and RichText_2013;
                    // only this test ignores case, while the other type comparisons in this
                    // handler are case-sensitive.
                    if (cbDataType.SelectedValue.ToString().Equals("Variable_DataType_RichText", StringComparison.OrdinalIgnoreCase) ||
                        cbDataType.SelectedValue.ToString().Equals("Variable_DataType_Text", StringComparison.OrdinalIgnoreCase) || cbDataType.SelectedValue.ToString().Equals("Variable_DataType_RichText_2013", StringComparison.OrdinalIgnoreCase)
                        )
                    {
                        lblTextLength.Visible = true;
                        txtTextLength.Visible = true;
                    }
                    else
                    {
                        lblTextLength.Visible = false;
                        txtTextLength.Visible = false;
                    }
                    //Add or Remove Allow Carriage Return from the list
                    if (!cbDataType.SelectedValue.ToString().Equals("Variable_DataType_Text"))
                    {
                        clbVariableProperties.Items.Remove(Resources.frmAddVariable_cbAllowCarraigeReturn);
                    }
                    else if (!clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbAllowCarraigeReturn))
                    {
                        int iIndex = cbAllowMultiple.Checked ? 1 : 2;
                        clbVariableProperties.Items.Insert(iIndex, Resources.frmAddVariable_cbAllowCarraigeReturn);
                        CheckState objCheckState = CheckState.Unchecked;
                        if (MobjVariableToEdit != null)
                        {
                            objCheckState = MobjVariableToEdit.AllowCarriageReturn ? CheckState.Checked : CheckState.Unchecked;
                        }

                        clbVariableProperties.SetItemCheckState(iIndex, objCheckState);
                    }
                    //Add or Remove Allow User Input
                    if (!cbDataType.SelectedValue.ToString().Equals("Variable_DataType_Choice"))
                    {
                        clbVariableProperties.Items.Remove(Resources.frmAddVariable_cbAllowUserInput);
                    }
                    else if (!clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbAllowUserInput))
                    {
                        int iIndex = cbAllowMultiple.Checked ? 1 : 2;
                        clbVariableProperties.Items.Insert(iIndex, Resources.frmAddVariable_cbAllowUserInput);
                        CheckState objCheckState = CheckState.Unchecked;
                        if (MobjVariableToEdit != null)
                        {
                            objCheckState = MobjVariableToEdit.AllowUserInput ? CheckState.Checked : CheckState.Unchecked;
                        }

                        clbVariableProperties.SetItemCheckState(iIndex, objCheckState);
                    }
                    // Runs after the insertions above, which can push Delete All Reused Instances
                    // away from its place right after Allow Deletion; this call moves it back or
                    // removes it.
                    ShowHideDeleteAllInstancesCheckbox();
                    // Every type except Image gets a default style; the style list is loaded the
                    // first time it is needed and then kept.
                    if (cbDataType.SelectedItem != null && !cbDataType.SelectedValue.ToString().Equals("Variable_DataType_Image"))
                    {
                        lblDefaultStyle.Visible = true;
                        cbDefaultStyle.Visible = true;
                        if (cbDefaultStyle.Items.Count == 0)
                        {
                            LoadDefaultStylesDropDown();
                        }
                    }
                    else
                    {
                        lblDefaultStyle.Visible = false;
                        cbDefaultStyle.Visible = false;
                    }
                    // The choice items editor is shown only for the Choice type.
                    if (cbDataType.SelectedItem != null && cbDataType.SelectedValue.ToString().Equals("Variable_DataType_Choice"))
                    {
                        lblChoices.Visible = true;
                        rtbChoiceItems.Visible = true;
                    }
                    else
                    {
                        lblChoices.Visible = false;
                        rtbChoiceItems.Visible = false;
                    }
                    // For Date, both format lists are filled on first use. If nothing is selected
                    // yet, the edited variable's stored formats are selected; otherwise the first
                    // entry is. An existing selection is never replaced, so switching types back
                    // and forth keeps the user's choice.
                    if (cbDataType.SelectedItem != null && cbDataType.SelectedValue.ToString().Equals("Variable_DataType_Date"))
                    {
                        lblDateFormat.Visible = true;
                        lblDateStorageFormat.Visible = true;
                        cbDateFormat.Visible = true;
                        cbDateStorageFormat.Visible = true;
                        if (cbDateFormat.Items.Count == 0)
                        {
                            PopulateDateFormatValues();
                        }
                        if (cbDateStorageFormat.Items.Count == 0)
                        {
                            PopulateDateStorageFormatValues();
                        }
                        if (cbDateFormat.SelectedItem == null && MobjVariableToEdit != null &&
                            !string.IsNullOrEmpty(MobjVariableToEdit.DisplayFormat))
                        {
                            cbDateFormat.SelectedItem = MobjVariableToEdit.DisplayFormat;
                        }
                        else if (cbDateFormat.SelectedItem == null)
                        {
                            cbDateFormat.SelectedIndex = 0;
                        }
                        if (cbDateStorageFormat.SelectedItem == null && MobjVariableToEdit != null &&
                            !string.IsNullOrEmpty(MobjVariableToEdit.DateStorageFormat))
                        {
                            cbDateStorageFormat.SelectedItem = MobjVariableToEdit.DateStorageFormat;
                        }
                        else if (cbDateStorageFormat.SelectedItem == null)
                        {
                            cbDateStorageFormat.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        lblDateFormat.Visible = false;
                        lblDateStorageFormat.Visible = false;
                        cbDateFormat.Visible = false;
                        cbDateStorageFormat.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "cbDataType_SelectedIndexChanged", ex.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Keeps Delete All Reused Instances directly after Allow Deletion. Checked forces it to
        /// appear, Unchecked forces it out, and the default Indeterminate decides from the list: it
        /// appears only when Allow Deletion is present and checked. An explicit state lets a caller
        /// decide before CheckedItems shows a pending change.
        /// </summary>
        private void ShowHideDeleteAllInstancesCheckbox(CheckState objCheckState = CheckState.Indeterminate)
        {
            if (objCheckState == CheckState.Checked || (objCheckState == CheckState.Indeterminate && clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbAllowCCDeletion)
                && clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbAllowCCDeletion)))
            {
                int iIndex = GetItemIndex(Resources.frmAddVariable_cbAllowCCDeletion) + 1;
                if (!clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbDeleteAllReusedInstances))
                {
                    clbVariableProperties.Items.Insert(iIndex, Resources.frmAddVariable_cbDeleteAllReusedInstances);
                }
                else
                {
                    // Moving the item means removing and inserting it, which drops its check, so
                    // the old check is read first and put back. For example, in [Editing,
                    // Deletion, Carriage Return, Delete All] the target is 2 but the item sits at
                    // 3, so it moves to index 2.
                    if (iIndex != GetItemIndex(Resources.frmAddVariable_cbDeleteAllReusedInstances))
                    {
                        bool blnIsChecked = clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbDeleteAllReusedInstances);
                        clbVariableProperties.Items.Remove(Resources.frmAddVariable_cbDeleteAllReusedInstances);

                        clbVariableProperties.Items.Insert(iIndex, Resources.frmAddVariable_cbDeleteAllReusedInstances);

                        SetItemChecked(Resources.frmAddVariable_cbDeleteAllReusedInstances, blnIsChecked);
                    }
                }
            }
            else
            {
                // When deletion is off, the dependent item is removed, and its check is lost with
                // it.
                if (clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbDeleteAllReusedInstances))
                {
                    clbVariableProperties.Items.Remove(Resources.frmAddVariable_cbDeleteAllReusedInstances);
                }
            }
        }
        /// <summary>
        /// Same placement rule as ShowHideDeleteAllInstancesCheckbox, applied to Mark All Items As
        /// Key: it follows Show Mark As Key, is moved back with its check kept, and is removed when
        /// the parent is unchecked or absent.
        /// </summary>
        private void ShowHideMarkAllItemsAsKey(CheckState objCheckState = CheckState.Indeterminate)
        {
            if (objCheckState == CheckState.Checked || (objCheckState == CheckState.Indeterminate && clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbShowMarkAsKey)
                && clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbShowMarkAsKey)))
            {
                int iIndex = GetItemIndex(Resources.frmAddVariable_cbShowMarkAsKey) + 1;
                if (!clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbMarkAllItemsAsKey))
                {
                    clbVariableProperties.Items.Insert(iIndex, Resources.frmAddVariable_cbMarkAllItemsAsKey);
                }
                else
                {
                    if (iIndex != GetItemIndex(Resources.frmAddVariable_cbMarkAllItemsAsKey))
                    {
                        bool blnIsChecked = clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbMarkAllItemsAsKey);
                        clbVariableProperties.Items.Remove(Resources.frmAddVariable_cbMarkAllItemsAsKey);
                        clbVariableProperties.Items.Insert(iIndex, Resources.frmAddVariable_cbMarkAllItemsAsKey);

                        SetItemChecked(Resources.frmAddVariable_cbMarkAllItemsAsKey, blnIsChecked);
                    }
                }
            }
            else
            {
                if (clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbMarkAllItemsAsKey))
                {
                    clbVariableProperties.Items.Remove(Resources.frmAddVariable_cbMarkAllItemsAsKey);
                }
            }
        }
        /// <summary>
        /// Validate if data type change should be allowed
        /// </summary>
        /// <returns></returns>
        private bool ValidateDataTypeChange()
        {
            // Add mode, no selection, or a selection equal to the stored type by value or by
            // display text always passes. In edit mode only a change to RichText or RichText_2013
            // is checked; a change to any other type passes.
            bool isValidDataTypeChange = true;
            if (MobjVariableToEdit != null && cbDataType.SelectedItem != null &&
                !cbDataType.SelectedValue.ToString().Equals(MobjVariableToEdit.Type) && !cbDataType.Text.Equals(MobjVariableToEdit.Type))
            {
                // When Data type is selected as RichText, data element should be searched and check if it is being used in RichText content control
                // If data element is used in RichText content control and user tries to change it to "None - create content control only","Date","Image"
                // then show pop up and do not allow user to change the data type
                if (cbDataType.SelectedValue.ToString().Equals("Variable_DataType_RichText") ||
                    cbDataType.SelectedValue.ToString().Equals("Variable_DataType_RichText_2013")
                   )
                {
                    //Check in the content controls if any content controls are being made for RichText data element
                    foreach (ContentControl objRichTextContentControl in Utility.GetContentControlsByTitle(Globals.ThisAddIn.Application.ActiveDocument, MobjVariableToEdit.VariableName))
                    {
                        ContentControl objParentContentControl = objRichTextContentControl.ParentContentControl;
                        if (isValidDataTypeChange == false)
                            break;


                        // If CC is CPT content control set flag to false to show alert
                        if (Utility.IsCPTControl(objParentContentControl))
                        {
                            isValidDataTypeChange = false;
                        }
                        objParentContentControl = null;
                    }
                    // A refused change warns the user and sets the stored type back. That
                    // re-raises cbDataType_SelectedIndexChanged, and the method then returns false
                    // so the outer handler changes nothing.
                    if (!isValidDataTypeChange)
                    {
                        MessageBox.Show(Resources.frmAddVariable_AlertMessage_UnableChangeDataTypeToRichText, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cbDataType.SelectedValue = MobjVariableToEdit.Type;
                    }
                }
            }
            return isValidDataTypeChange;
        }

        /// <summary>
        /// txtName Leave event
        /// </summary>
        /// <param name="sender">Object sender variable</param>
        /// <param name="e">EventArgs variable</param>
        private void txtName_Leave(object sender, EventArgs e)
        {
            try
            {
                // All spaces are removed before validation, so "Patient Name" becomes
                // "PatientName"; other characters are left for ValidateInputString to judge.
                txtName.Text = txtName.Text.Replace(" ", string.Empty);

                //Check for Invalid characters in the input string
                if (!ValidateInputString(txtName.Text))
                {
                    MessageBox.Show(Resources.frmAddVariable_AlertMessage_VariableNameValidation, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (txtName.CanFocus)
                    {
                        txtName.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "txtName_Leave", ex.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// txtNodeName Leave event Method
        /// </summary>
        /// <param name="sender">Object sender variable</param>
        /// <param name="e">EventArgs variable</param>
        private void txtNodeName_Leave(object sender, EventArgs e)
        {
            // Handles the repeating section name box and applies the same space stripping and
            // validation as txtName_Leave, with its own warning text.
            try
            {
                txtRepeatingSectionName.Text = txtRepeatingSectionName.Text.Replace(" ", string.Empty);

                //Check for Invalid characters in the input string
                if (!ValidateInputString(txtRepeatingSectionName.Text))
                {
                    MessageBox.Show(Resources.frmAddVariable_AlertMessage_RepeatingSectionNameValidation, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (txtRepeatingSectionName.CanFocus)
                    {
                        txtRepeatingSectionName.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "txtNodeName_Leave", ex.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// txtDisplayName Leave event Method
        /// </summary>
        /// <param name="sender">Object sender variable</param>
        /// <param name="e">EventArgs variable</param>
        private void txtDisplayName_Leave(object sender, EventArgs e)
        {
            try
            {
                // Read before any fields change, and counts only when the list has items and Show
                // Placeholder Text is checked.
                bool isPlaceHolderItemSelected = clbVariableProperties.Items.Count > 0 && clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbShowPlaceholderText) ? true : false;
                //Check for Invalid characters in the input string
                if (!ValidateInputString(txtDisplayName.Text.Trim()))
                {
                    MessageBox.Show(Resources.frmAddVariable_AlertMessage_DisplayNameValidation, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (txtDisplayName.CanFocus)
                    {
                        txtDisplayName.Focus();
                    }
                }
                else
                {
                    //Trim the display name value
                    txtDisplayName.Text = string.IsNullOrEmpty(txtDisplayName.Text) ? txtDisplayName.Text : txtDisplayName.Text.Trim(' ');
                    // The name is filled from the display name only while it is empty or
                    // whitespace, so a name the user typed or entered earlier is never overwritten
                    // by later display-name edits.
                    if (string.IsNullOrEmpty(txtName.Text) || string.IsNullOrWhiteSpace(txtName.Text))
                    {
                        // Derived by removing spaces and cutting to txtName.MaxLength. For
                        // example, " Study Title " becomes display name "Study Title" and name
                        // "StudyTitle", and the placeholder becomes the prefix, a space and "Study
                        // Title".
                        txtName.Text = string.IsNullOrEmpty(txtDisplayName.Text) ? txtDisplayName.Text : txtDisplayName.Text.Replace(" ", string.Empty);
                        txtName.Text = txtName.Text.Length > txtName.MaxLength ? txtName.Text.Substring(0, txtName.MaxLength) : txtName.Text;
                        // Called directly so the derived name gets the same stripping and
                        // validation as a typed one; the handler does not use its sender or event
                        // arguments, so passing null is fine.
                        txtName_Leave(null, null);
                        // The placeholder is filled only when it is empty and Show Placeholder
                        // Text is checked, and only on this first naming pass, so text the user
                        // typed is kept.
                        txtPlaceholderText.Text = (!string.IsNullOrEmpty(txtDisplayName.Text) && string.IsNullOrEmpty(txtPlaceholderText.Text)
                            && isPlaceHolderItemSelected) ?
                                                Resources.frmAddVariable_txtPlaceholderText_Prefix + " " + txtDisplayName.Text
                                                : txtPlaceholderText.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "txtDisplayName_Leave", ex.ToString(), LogLevel.Error, true);
            }
        }
        #endregion
    }
}
