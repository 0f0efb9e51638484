/*
 * A borderless dialog that creates or edits a named set of variables kept in the Word document's
 * custom XML. The constructors pick the mode: add mode fills the checklist with variables that can
 * still join a set, and edit mode fills the fields and checklist from an existing set and checks
 * its members. Save validates the form (required fields, at least two checked variables, and a
 * duplicate-name check in add mode only), builds a VariableSet holding only the checked variables'
 * IDs and passes it to Utility.AddUpdateVariableSet. It then rebinds the parent grid, publishes
 * the variables to the add-in and refreshes a ribbon menu. When the display name field loses
 * focus, a blank Name is filled in from it.
 */
using log4net;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Variables = PriteZo.WELVANIX.ICM.Model.Variables;
using Application = Microsoft.Office.Interop.Word.Application;
using Document = Microsoft.Office.Interop.Word.Document;
using Logger = PriteZo.WELVANIX.Framework.Client.Utils.Logger;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmVariableSet : Form
    { 
        #region Declaration

        /// <summary>
        /// Win32 message for a left button press in the non-client area; pnlTitle_MouseMove sends
        /// it with HTCAPTION so Windows starts its own window-move loop.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;

        /// <summary>
        /// Hit-test code meaning the press was on the caption, which is what makes the borderless
        /// form draggable.
        /// </summary>
        public const Int32 HTCAPTION = 0x2;

        /// <summary>
        /// Word application passed to the theme helper on every background paint to pick the
        /// gradient and heading colours.
        /// </summary>
        private Application MobjWordTopicApplication;

        private ToolTip MobjToolTip;

        /// <summary>
        /// Document returned by ThisAddIn.IsProtectedOrReadOnlyDocument; LoadVariableData reads
        /// add-mode variables from it, while save and edit mode read ActiveDocument.
        /// </summary>
        private Document LobjWordDocument;

        /// <summary>
        /// Parent form whose grid is rebound after a save; may be null, and the save path checks
        /// for that.
        /// </summary>
        private frmManageVariablesSet MobjFormManageVariableSet;

        /// <summary>
        /// Set during save to the variables read before the add or update. It stays null until save
        /// reaches that assignment, and that value is what Exit and the save finally block copy to
        /// Globals.ThisAddIn.MobjVariables.
        /// </summary>
        public Variables MobjVariables;

        /// <summary>
        /// This records the newly added/updated Variable Set in this session
        /// </summary>
        public VariableSet MobjNewlyAddedOrUpdatedVariableSet;

        /// <summary>
        /// This record contains the existing/selected variable set which user is trying to edit
        /// </summary>
        private VariableSet MobjVariableSetToEdit;

        /// <summary>
        /// Logger keyed to the declaring type, used by every catch block in this form.
        /// </summary>
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        #endregion

        #region Events
        /// <summary>
        /// Moves the borderless window when the title bar is dragged
        /// </summary>
        /// <param name="PobjSender"></param>
        /// <param name="PobjMouseEventArgs"></param>
        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            // Only a left-button drag moves the window; other buttons are ignored.
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                // Mouse capture must be released first, or the title control keeps the mouse and
                // the WM_NCLBUTTONDOWN sent next cannot start the system drag.
                NativeClass.NativeMethods.ReleaseCapture();
                NativeClass.NativeMethods.SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        /// <summary>
        /// Add-mode constructor. The document is fetched before InitializeComponent, and
        /// LoadVariableData runs after it, because it binds clbVariableList, which
        /// InitializeComponent creates.
        /// </summary>
        public frmVariableSet(Application PobjWordTopicApplication, frmManageVariablesSet PobjFormManageVariableSet)
        {
            MobjToolTip = new ToolTip();
            LobjWordDocument = ThisAddIn.IsProtectedOrReadOnlyDocument();
            InitializeComponent();
            MobjWordTopicApplication = PobjWordTopicApplication;
            MobjFormManageVariableSet = PobjFormManageVariableSet;
            LoadVariableData();
        }
        /// <summary>
        /// Edit-mode constructor. PobjVariable must not be null, since its Name is read at once.
        /// </summary>
        public frmVariableSet(Application PobjWordTopicApplication, frmManageVariablesSet PobjFormManageVariableSet, VariableSet PobjVariable)
        {
            MobjToolTip = new ToolTip();
            LobjWordDocument = ThisAddIn.IsProtectedOrReadOnlyDocument();
            InitializeComponent();
            MobjWordTopicApplication = PobjWordTopicApplication;
            MobjFormManageVariableSet = PobjFormManageVariableSet;

            // A set with a null or empty Name is treated as new: MobjVariableSetToEdit stays null,
            // so save later takes the Add path and runs the duplicate-name check.
            if (!string.IsNullOrEmpty(PobjVariable.Name))
            {
                MobjVariableSetToEdit = PobjVariable;
                PopulateFieldsFromVariableSetToEdit(MobjVariableSetToEdit);
            }
            else
            {
                LoadVariableData();
            }
        }

        /// <summary>
        /// Re-reads the theme on every paint and fills the client area with a vertical (90 degree)
        /// gradient from the theme back colour to its light fore colour. It also recolours the
        /// heading title and separator with the dark fore colour so they follow the current theme.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs PobjPointEventArgs)
        {
            Framework.Client.Utils.OfficeThemeUtils.Instance.InitLook(MobjWordTopicApplication);
            using (LinearGradientBrush LobjBrush = new LinearGradientBrush(ClientRectangle, Framework.Client.Utils.OfficeThemeUtils.Instance.MobjBackColor, Framework.Client.Utils.OfficeThemeUtils.Instance.MobjForeColorLight, 90.0f))
            {
                PobjPointEventArgs.Graphics.FillRectangle(LobjBrush, ClientRectangle);
                ucPageHeading.lblTitle.ForeColor = ucPageHeading.pnlSeperator.BackColor = Framework.Client.Utils.OfficeThemeUtils.Instance.MobjForeColorDark;
            }

        }
        #endregion

        #region Methods

        #region Events

        /// <summary>
        /// Hides the footer separator, attaches tooltips and puts initial focus on the display
        /// name. Failures are logged, not shown.
        /// </summary>
        private void frmVariableSet_Load(object sender, EventArgs e)
        {
            try
            {
                ucPageFooter.lblSeparator.Visible = false;
                SetTooltipText();
                this.ActiveControl = txtDisplayName;

            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "frmVariableSet_Load", LobjException.ToString(), LogLevel.Error);
            }
        }


        /// <summary>
        /// /// Events after Save Button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Records whether this handler opened the Word custom undo record, so the finally
            // block ends only a record it started.
            bool IsCustomUndoRecord = false;
            try
            {
                // A custom undo record is opened only when Word's version string does not start
                // with the resource prefix, and only if none is already recording, so an outer
                // record is never nested or closed here.
                if (!Globals.ThisAddIn.Application.Version.StartsWith(Properties.Resources.Addin_Version))
                {
                    if (Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord == false)
                    {
                        Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Properties.Resources.CPTClipboardActionName);
                        IsCustomUndoRecord = true;
                    }
                }

                // ValidateRecord shows its own warning and moves focus; the else branch only
                // resets the footer status.
                if (ValidateRecord())
                {
                    if (clbVariableList.CheckedItems.Count >= 2)
                    {
                        Document document = Globals.ThisAddIn.Application.ActiveDocument;
                        Microsoft.Office.Core.CustomXMLPart XMLVariablesParts;
                        // Besides the parsed variables, this returns through the out parameter the
                        // custom XML part that AddUpdateVariableSet later writes into.
                        Variables LobjVariables = Utility.GetVariables(document, ThisAddIn.VariableXMLNameSpace, out XMLVariablesParts);
                        VariableSet LobjVariableSets = new VariableSet();
                        LobjVariableSets.Description = txtDescription.Text.Trim();
                        LobjVariableSets.Name = txtName.Text.Trim();
                        LobjVariableSets.IsActive = cbIsActive.Checked;
                        LobjVariableSets.IsDeleteVariableSet = cbIsDeleteVariableSet.Checked;
                        LobjVariableSets.DisplayName = txtDisplayName.Text.Trim();

                        // Checked items are Variable objects because the list is bound to a
                        // List<Variable>; only each one's ID is stored in the set.
                        foreach (Variable LobjVariableItem in clbVariableList.CheckedItems)
                        {
                            VariableReference LobjVariableReference = new VariableReference();
                            LobjVariableReference.ID = LobjVariableItem.ID;
                            LobjVariableSets.Variables.Add(LobjVariableReference);
                        }

                        MobjVariables = LobjVariables;
                        // Edit mode skips the duplicate-name check. Add mode rejects a name
                        // already used by another set, compared case-insensitively.
                        if (MobjVariableSetToEdit != null && LobjVariableSets != null)
                        {
                            // Passes the name the set had when the form opened, not the possibly
                            // edited txtName value, as the key of the set to update.
                            Utility.AddUpdateVariableSet(XMLVariablesParts, LobjVariableSets, MobjVariableSetToEdit.Name, Action.Update, document);
                        }
                        else if (LobjVariableSets != null && ValidateUIField(LobjVariables))
                        {
                            Utility.AddUpdateVariableSet(XMLVariablesParts, LobjVariableSets, LobjVariableSets.Name, Action.Add, document);
                        }
                        else
                        {
                            // A duplicate name leaves the dialog open so the user can change it;
                            // the finally block still runs.
                            return;
                        }


                        if (MobjFormManageVariableSet != null)
                        {
                            MobjFormManageVariableSet.BindVariablesGrid();
                        }

                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show(string.Format(Properties.Resources.frmAddVariableSet_AlertMessage_TocreateVariableSet), ucTitleBar.Title.Text, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnSave_Click", LobjException.ToString(), LogLevel.Error);
            }
            finally
            {
                // This finally block runs on every path, including validation failure and logged
                // exceptions. It resets the footer and publishes MobjVariables, invalidates the
                // dynamic ribbon menu so it is rebuilt from current data, and closes the undo
                // record if this handler opened one.
                UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                Globals.ThisAddIn.MobjVariables = MobjVariables;
                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("AddVariableSetDynamicMenu");
                if (IsCustomUndoRecord)
                {
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
            }
        }



        /// <summary>
        /// When display name validation fails, a warning is shown and focus returns to the field.
        /// Otherwise the text is trimmed, and if Name is blank it is derived from it: "  Patient
        /// Age " becomes "Patient Age", and Name becomes "PatientAge". The derived name is cut to
        /// txtName.MaxLength (64) and then checked by txtName_Leave. An empty display name passes
        /// the regex, so Name stays empty here and ValidateRecord reports it on save.
        /// </summary>
        private void txtDisplayName_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateInputString(txtDisplayName.Text.Trim()))
                {
                    MessageBox.Show(Properties.Resources.frmAddVariable_AlertMessage_DisplayNameValidation, ucTitleBar.Title.Text, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    if (txtDisplayName.CanFocus)
                    {
                        txtDisplayName.Focus();
                    }
                }
                else
                {
                    txtDisplayName.Text = string.IsNullOrEmpty(txtDisplayName.Text) ? txtDisplayName.Text : txtDisplayName.Text.Trim(' ');
                    if (string.IsNullOrEmpty(txtName.Text) || string.IsNullOrWhiteSpace(txtName.Text))
                    {
                        txtName.Text = string.IsNullOrEmpty(txtDisplayName.Text) ? txtDisplayName.Text : txtDisplayName.Text.Replace(" ", string.Empty);
                        txtName.Text = txtName.Text.Length > txtName.MaxLength ? txtName.Text.Substring(0, txtName.MaxLength) : txtName.Text;
                        // Called directly with null arguments, which txtName_Leave does not use.
                        txtName_Leave(null, null);
                    }
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "txtDisplayName_Leave", LobjException.ToString(), LogLevel.Error);
            }
        }

        /// <summary>
        /// Every space is removed before validation, so only other characters fail: "dose 1"
        /// becomes "dose1" and passes, while "dose-1" fails because of the hyphen.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
            try
            {
                txtName.Text = txtName.Text.Replace(" ", string.Empty);
                if (!ValidateInputString(txtName.Text))
                {
                    MessageBox.Show(Properties.Resources.frmAddVariable_AlertMessage_VariableNameValidation, ucTitleBar.Title.Text, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    if (txtName.CanFocus)
                    {
                        txtName.Focus();
                    }
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "txtName_Leave", LobjException.ToString(), LogLevel.Error);
            }
        }

        /// <summary>
        /// Events after Exit Button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                Globals.ThisAddIn.MobjVariables = MobjVariables;
                ttVariableSet = null;
                this.Close();
                GC.Collect();
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnExit_Click", LobjException.ToString(), LogLevel.Error);
            }
        }

        /// <summary>
        /// Linear search of the checklist for the item with this ID. If nothing matches, the loop
        /// runs to the end and the result equals the item count, which is not a valid index.
        /// </summary>
        private int GetItemIndex(Guid PobjItem)
        {
            int LiItemPosition = 0;
            foreach (var item in clbVariableList.Items)
            {
                // Every item is assumed to be a Variable; any other item type makes "as" return
                // null, and reading its ID then throws.
                Variable LobjVariable = (item as Variable);
                if (PobjItem == LobjVariable.ID)
                {
                    return LiItemPosition;
                }

                LiItemPosition++;
            }

            return LiItemPosition;
        }

        /// <summary>
        /// get all the Variables 
        /// </summary>
        private void LoadVariableData()
        {
            // A variable is eligible only when AllowMultiple is true, DetectTable is exactly "Add
            // Row" or "Add Column", and it does not already belong to a set. The list is sorted by
            // VariableName.
            Variables LobjVariables = Utility.GetVariables(LobjWordDocument, "urn:cpt:variables");
            // Needed only as the out target of IsVariablePartOfSet; its value is not read
            // afterwards.
            string LobjVariableSet = string.Empty;
            var result = (from LobjVariable in LobjVariables.Variable
                          where LobjVariable.AllowMultiple == true && (LobjVariable.DetectTable == "Add Row" || LobjVariable.DetectTable == "Add Column")
                                 && Utility.IsVariablePartOfSet(LobjVariable, out LobjVariableSet) == false
                          orderby LobjVariable.VariableName
                          select LobjVariable).ToList();

            // The DataSource is set before the member names; each row shows
            // DisplayNameWithVariableName.
            clbVariableList.DataSource = result;
            clbVariableList.ValueMember = "VariableName";
            clbVariableList.DisplayMember = "DisplayNameWithVariableName";
        }

        /// <summary>
        /// UI based validation is written in this method
        /// </summary>
        /// <param name="PobjVariables"></param>
        /// <returns></returns>
        private bool ValidateUIField(Variables PobjVariables)
        {
            if (PobjVariables != null && PobjVariables.VariableSet != null)
            {
                if (PobjVariables.VariableSet.Any(LobjVar => LobjVar.Name.Equals(txtName.Text, StringComparison.OrdinalIgnoreCase)))
                {
                    MessageBox.Show(string.Format(Properties.Resources.frmAddVariable_AlertMessage_DuplicateRecord, txtName.Text), ucTitleBar.Title.Text, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                    PobjVariables = null;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Edit mode needs the set's own members in the list, but IsVariablePartOfSet excludes them
        /// from the eligible query. So the members are found separately by ID (skipping
        /// Guid.Empty), appended, and the whole list is re-sorted by DisplayName, which replaces
        /// the VariableName order. Each member is then checked by its position. A referenced ID
        /// with no matching variable yields an out-of-range index; the exception is logged and any
        /// remaining members stay unchecked.
        /// </summary>
        private void PopulateFieldsFromVariableSetToEdit(VariableSet PobjVariableSet)
        {
            try
            {
                txtName.Text = PobjVariableSet.Name;
                txtDisplayName.Text = PobjVariableSet.DisplayName;
                cbIsActive.Checked = Convert.ToBoolean(PobjVariableSet.IsActive);
                cbIsDeleteVariableSet.Checked = Convert.ToBoolean(PobjVariableSet.IsDeleteVariableSet);
                txtDescription.Text = PobjVariableSet.Description;

                List<Variable> ListAllVariables = Utility.GetVariables(Globals.ThisAddIn.Application.ActiveDocument, ThisAddIn.VariableXMLNameSpace).Variable;

                string LobjVariableSet = null;

                var ResultVariablesFromSet = (from LobjVar in ListAllVariables
                                              where (LobjVar.ID != Guid.Empty
                                                          && PobjVariableSet.Variables.Any(LobjVarFromSet => LobjVarFromSet.ID.Equals(LobjVar.ID)))
                                              select LobjVar).ToList();



                var Result = (from LobjVariable in ListAllVariables
                              where LobjVariable.AllowMultiple == true && (LobjVariable.DetectTable == "Add Row" || LobjVariable.DetectTable == "Add Column")
                                     && Utility.IsVariablePartOfSet(LobjVariable, out LobjVariableSet) == false
                              orderby LobjVariable.VariableName
                              select LobjVariable).ToList();

                Result.AddRange(ResultVariablesFromSet);

                Result = Result.OrderBy(LobjVar => LobjVar.DisplayName).ToList();

                clbVariableList.DataSource = Result;
                clbVariableList.ValueMember = "VariableName";
                clbVariableList.DisplayMember = "DisplayNameWithVariableName";

                foreach (VariableReference item in PobjVariableSet.Variables)
                {
                    clbVariableList.SetItemChecked(GetItemIndex(item.ID), true);
                }
            }
            catch (Exception LobjEx)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "PopulateFields", LobjEx.ToString(), LogLevel.Error);
            }
        }

        /// <summary>
        /// Collects every problem into one message instead of stopping at the first. For example,
        /// with Display Name blank and one variable checked, the message is the header line
        /// followed by a tab-indented line for Display Name and one for the checklist label.
        /// </summary>
        private bool ValidateRecord()
        {
            bool Isvalid = true;

            bool IsFocusSet = false;
            StringBuilder MobjsbRequiredFields = new StringBuilder();

            AddWarningMessage(out IsFocusSet, MobjsbRequiredFields, txtDisplayName, Properties.Resources.frmAddVariable_lblDisplayName);
            AddWarningMessage(out IsFocusSet, MobjsbRequiredFields, txtName, Properties.Resources.frmAddVariable_lblName);
            AddWarningMessageForCheckbox(MobjsbRequiredFields, clbVariableList, Properties.Resources.frmAddVariables_chklist);
            
            if (!string.IsNullOrEmpty(MobjsbRequiredFields.ToString()))
            {
                MessageBox.Show(MobjsbRequiredFields.ToString(), ucTitleBar.Title.Text, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return Isvalid = false;
            }
            return Isvalid;
        }

        /// <summary>
        /// A field counts as empty after trimming. The header line is added only when the builder
        /// is still empty, and only that call moves focus, so focus lands on the first missing
        /// field. The label has ':', '*' and '&amp;' removed, so "&amp;Name*:" is listed as "Name".
        /// </summary>
        private StringBuilder AddWarningMessage(out bool PbIsFocusSet, StringBuilder PsbRequiredFields, TextBox LobjTextBox, string PsLabelText)
        {
            PbIsFocusSet = true;
            if (string.IsNullOrEmpty(LobjTextBox.Text.Trim()))
            {
                if (string.IsNullOrEmpty(PsbRequiredFields.ToString()))
                {
                    PbIsFocusSet = false;
                    PsbRequiredFields.AppendLine(Properties.Resources.frmAddVariable_AlertMessage_EmptyRequiredFields);
                }
                PsLabelText = PsLabelText.Replace(":", "").Replace("*", "").Replace("&", "");
                PsbRequiredFields.AppendLine("\t- " + PsLabelText);
                if (!PbIsFocusSet && LobjTextBox.CanFocus)
                {
                    LobjTextBox.Focus();
                    PbIsFocusSet = true;
                }
            }
            return PsbRequiredFields;
        }

        /// <summary>
        /// Adds the checklist label when clbVariableList has fewer than two checked items, writing
        /// the header first if no earlier field added it.
        /// </summary>
        private StringBuilder AddWarningMessageForCheckbox(StringBuilder PsbRequiredFields, CheckedListBox LobjCheckedListBox, string PsLabelText)
        {
            if (clbVariableList.CheckedItems.Count < 2)
            {
                if (string.IsNullOrEmpty(PsbRequiredFields.ToString()))
                {
                    PsbRequiredFields.AppendLine(Properties.Resources.frmAddVariable_AlertMessage_EmptyRequiredFields);
                }
                PsLabelText = PsLabelText.Replace(":", "").Replace("*", "").Replace("&", "");
                PsbRequiredFields.AppendLine("\t- " + PsLabelText);
            }
            return PsbRequiredFields;
        }

        /// <summary>
        /// Accepts only ASCII letters, digits and spaces. Because of the '*' quantifier, an empty
        /// string also matches.
        /// </summary>
        private bool ValidateInputString(string PsInputString)
        {
            Regex InputRegex = new Regex("^[a-zA-Z0-9 ]*$");

            if (InputRegex.IsMatch(PsInputString))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Updates the footer status text and switches the progress bar between a visible marquee
        /// and a hidden bar in block style, then asks Word to repaint its screen.
        /// </summary>
        private void UpdateProgress(string PsMessage, bool PbShowProgressBar)
        {
            ucPageFooter.lblProgressStatus.Text = PsMessage;
            // Forces an immediate repaint, since these handlers run synchronously on the UI thread
            // and a queued repaint would only appear after they return.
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

        /// <summary>
        /// Used to set tool tip to controls
        /// </summary>
        private void SetTooltipText()
        {
            ttVariableSet.SetToolTip(this.txtDisplayName, " " + Properties.Resources.frmAddVariable_Tooltip_DisplayName);
            ttVariableSet.SetToolTip(this.txtName, " " + Properties.Resources.frmAddVariable_Tooltip_Name);
            ttVariableSet.SetToolTip(this.txtDescription, " " + Properties.Resources.frmAddVariable_Tooltip_txtDescription);
            ttVariableSet.SetToolTip(this.btnSave, " " + Properties.Resources.frmAddVariable_Tooltip_btnSave);
            ttVariableSet.SetToolTip(this.btnExit, " " + Properties.Resources.frmAddVariable_Tooltip_btnExit);
            ttVariableSet.SetToolTip(this.cbIsActive, " " + Properties.Resources.frmAddVariable_Tooltip_cbIsActive);
        }

        #endregion

        #endregion




    } 
 } 
