/*
 * Imports content into multi-instance table variables of a Word target document, and handles the
 * context menu of the import-mapping grid dgvVariables.
 * AddAndRemoveContentControlInstancesBasedOnSourceDocument unlocks the parents of the
 * first-instance controls and, in Replace mode, deletes the existing instances and related
 * variables. It then renames the first instance and adds one numbered control per source title or
 * remote value through AddContentControlBasedOnTitle. Finally it restores the saved locks.
 * GetStartRange keeps the insertion point outside tables. The grid handlers set Action cells,
 * renumber ImportOrder and collect rejected names in MobjSbVariables, which ValidateRecord reports
 * and then clears.
 */
using log4net;
using Microsoft.Office.Tools.Word;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmImportProfiles : Form
    {
        /// <summary>
        /// Rebuilds instances only for a variable that allows multiple instances, is not Linked,
        /// and has DetectTable "Add Row" or "Add Column" (case-insensitive), and only when the
        /// target already holds controls for it. Replace removes related variables and every
        /// instance except the first, then rebuilds from index 1. Append starts numbering after the
        /// existing distinct titles. Source titles are used when there is no remote data; remote
        /// values are used otherwise. Every other variable gets only the related-variable removal,
        /// and only in Replace mode.
        /// </summary>
        private void AddAndRemoveContentControlInstancesBasedOnSourceDocument(Word.Document PobjTargetDocument, ImportVariableInfo PobjVariable, Variable PobjTargetVariable, Word.Range PobjRange, List<String> PobjSourceVariablesAllowMultipleInstanceTitles, List<String> PobjRemoteData = null)
        {
            // Holds the parent of the control being inspected; it is overwritten for each
            // first-instance control in the loop below.
            Word.ContentControl LobjRelatedContentControlRestriction = null;
            // Original lock state of each unlocked parent control, restored at the end of the
            // method: index 0 is LockContentControl and index 1 is LockContents.
            Dictionary<Word.ContentControl, List<bool>> LobjContentControlRestrictionSettings = new Dictionary<Word.ContentControl, List<bool>>();
            // Set for table variables so the Replace branch at the end does not remove related
            // variables a second time.
            Boolean LbIsTableVariable = false;
            if (PobjTargetVariable.AllowMultiple && !PobjTargetVariable.Linked &&
                !String.IsNullOrEmpty(PobjTargetVariable.DetectTable))
            {
                if (PobjTargetVariable.DetectTable.Equals("Add Row", StringComparison.OrdinalIgnoreCase)
                    ||
                    PobjTargetVariable.DetectTable.Equals("Add Column", StringComparison.OrdinalIgnoreCase))
                {
                    LbIsTableVariable = true;
                    // One-based instance number where creation starts; it stays 1 for Replace.
                    Int32 LiIndex = 1;
                    if (PobjVariable.Action.Equals("Replace"))
                    {
                        RemoveRelatedVariables(PobjTargetDocument, PobjTargetVariable);
                    }

                    // All target controls of the variable; in Replace mode this list becomes the
                    // set to delete.
                    List<Word.ContentControl> LobjContentControls = Utility.GetContentControlsForVariable(PobjTargetDocument, PobjVariable.TargetVariable);

                    if (LobjContentControls.Count > 0)
                    {
                        // Drops the first instance (plain "[1]" or "[1]K" titles) from the list so
                        // it survives the deletion below; later instances are deleted.
                        if (PobjVariable.Action.Equals("Replace"))
                            LobjContentControls.RemoveAll(x => (x.Title.EndsWith("[1]")) ||
                            (x.Title.EndsWith("[1]K")));
                        else if (PobjVariable.Action.Equals("Append"))
                            LiIndex = (Utility.GetDistinctContentControlTitlesInAscendingOrder(PobjVariable.TargetVariable, PobjTargetDocument).Count) + 1;

                        if (LobjContentControls.Count > 0 && PobjVariable.Action.Equals("Replace"))
                        {
                            // Deletes instances 2 and up. It runs only in Replace mode and only
                            // when any remain after the first instance was filtered out.
                            Globals.ThisAddIn.DeleteVariable_Clicked(null, null, LobjContentControls, false);
                        }

                        // First-instance controls whose title carries the key suffix constant.
                        List<Word.ContentControl> LobjContentControlCollection = Utility.GetContentControlsByTitle(PobjTargetDocument, String.Format("{0}[1]{1}", PobjVariable.TargetVariable, Constants.Ms_KEY_INSTANCE_FOR_TABLE));
                        foreach (Word.ContentControl LobjContentControl in LobjContentControlCollection)
                        {
                            // A parent that is locked would block renaming; each distinct parent
                            // is unlocked once, and only its first-seen lock values are stored, so
                            // shared parents keep their true original state.
                            LobjRelatedContentControlRestriction = LobjContentControl.ParentContentControl;
                            if (LobjRelatedContentControlRestriction != null && LobjContentControl.ParentContentControl != null)
                            {
                                List<bool> LobjContentControlRestrictionValue = new List<bool>();
                                LobjContentControlRestrictionValue.Add(LobjRelatedContentControlRestriction.LockContentControl);
                                LobjContentControlRestrictionValue.Add(LobjRelatedContentControlRestriction.LockContents);
                                if (!LobjContentControlRestrictionSettings.ContainsKey(LobjRelatedContentControlRestriction))
                                {
                                    LobjContentControlRestrictionSettings.Add(LobjRelatedContentControlRestriction, LobjContentControlRestrictionValue);
                                    LobjRelatedContentControlRestriction.LockContentControl = false;
                                    LobjRelatedContentControlRestriction.LockContents = false;
                                }
                            }
                        }

                        // Renames the key-marked first instance to plain "[1]". The returned list
                        // is handed to each AddContentControlBasedOnTitle call.
                        LobjContentControlCollection = ThisAddIn.UpdateContentControlsTitles(PobjTargetDocument, LobjContentControlCollection, PobjVariable.TargetVariable + "[1]", false, PobjTargetVariable);

                        // Moves the selection to the document start, or past any table there,
                        // before instances are added.
                        PobjRange = GetStartRange(PobjTargetDocument);
                        PobjRange.Select();

                        if (PobjRemoteData == null && PobjSourceVariablesAllowMultipleInstanceTitles != null
                            && PobjSourceVariablesAllowMultipleInstanceTitles.Count > 0)
                        {
                            // In Append mode LiIndex starts past the instances already in the
                            // target. For example, 3 distinct instance titles there give LiIndex 4,
                            // so with 5 source titles only the 4th and 5th are processed.
                            for (; LiIndex <= PobjSourceVariablesAllowMultipleInstanceTitles.Count; LiIndex++)
                            {
                                // The instance number in the new title comes from the source
                                // title's ParentIndex, not from LiIndex, and IsMarkedAsKey decides
                                // whether the key suffix is added.
                                TitleDetails LobjTitleDetails = new TitleDetails(PobjSourceVariablesAllowMultipleInstanceTitles[LiIndex - 1]);
                                String LsContentControlTitle = String.Format("{0}[{1}]", PobjVariable.TargetVariable, LobjTitleDetails.ParentIndex);

                                // MarkAllItemsAsKey forces the key suffix on every instance
                                // whatever the source title says.
                                if (PobjTargetVariable.MarkAllItemsAsKey || LobjTitleDetails.IsMarkedAsKey)
                                {
                                    LsContentControlTitle += Constants.Ms_KEY_INSTANCE_FOR_TABLE;
                                }

                                AddContentControlBasedOnTitle(PobjTargetDocument, PobjVariable, PobjTargetVariable, PobjRange, LiIndex, LobjContentControlCollection, LsContentControlTitle);
                            }
                        }
                        else if (PobjRemoteData != null)
                        {
                            // One instance per remote value, numbered by LiIndex itself. For
                            // example, 3 values in Replace mode give titles [1], [2] and [3].
                            for (; LiIndex <= PobjRemoteData.Count; LiIndex++)
                            {

                                String LsContentControlTitle = String.Format("{0}[{1}]", PobjVariable.TargetVariable, LiIndex);
                                // Remote values carry no key marking of their own, so only
                                // MarkAllItemsAsKey adds the suffix here.
                                if (PobjTargetVariable.MarkAllItemsAsKey)
                                {
                                    LsContentControlTitle += Constants.Ms_KEY_INSTANCE_FOR_TABLE;
                                }

                                AddContentControlBasedOnTitle(PobjTargetDocument, PobjVariable, PobjTargetVariable, PobjRange, LiIndex, LobjContentControlCollection, LsContentControlTitle);
                            }
                        }
                        else
                        {
                            // Reached when remote data is null and the source title list is null
                            // or empty.
                            throw new Exception("No Source Data available");
                        }
                        LobjContentControlCollection = null;
                    }

                }
            }
            // Non-table variables still lose their related variables on Replace; table variables
            // already did this above.
            if (!LbIsTableVariable && PobjVariable.Action.Equals("Replace"))
            {
                RemoveRelatedVariables(PobjTargetDocument, PobjTargetVariable);
            }

            // Puts back the LockContentControl and LockContents values saved before renaming, for
            // each parent that was unlocked.
            if (LobjContentControlRestrictionSettings != null && LobjContentControlRestrictionSettings.Count > 0)
            {
                foreach (Word.ContentControl LobjContentControl in LobjContentControlRestrictionSettings.Keys)
                {
                    List<bool> LobjUpdatedRestrictionValue = LobjContentControlRestrictionSettings[LobjContentControl];
                    LobjContentControl.LockContentControl = LobjUpdatedRestrictionValue[0];
                    LobjContentControl.LockContents = LobjUpdatedRestrictionValue[1];
                }
            }
        }

        /// <summary>
        /// Index 1 never creates a control: the existing first instance is reused and, when the new
        /// title ends with the key suffix, its "[1]" controls are renamed back to the keyed title.
        /// Any index above 1 adds a new control with an empty value, then recomputes the start
        /// range and selects it, because the insertion may have created a table at the start. Index
        /// 0 or below does nothing. The passed list is replaced by a fresh lookup before renaming.
        /// </summary>
        private void AddContentControlBasedOnTitle(Word.Document PobjTargetDocument, ImportVariableInfo PobjVariable, Variable PobjTargetVariable, Word.Range PobjRange, Int32 PiIndex, List<Word.ContentControl> PobjContentControlsForFirstKeyInstance, String LsContentControlTitle)
        {
            if (PiIndex > 1)
            {
                Utility.AddContentControl(PobjTargetDocument, PobjTargetVariable, LsContentControlTitle, string.Empty);
                PobjRange = GetStartRange(PobjTargetDocument);
                PobjRange.Select();
            }
            else if (PiIndex == 1)
            {
                if (LsContentControlTitle.EndsWith((Constants.Ms_KEY_INSTANCE_FOR_TABLE).ToString()))
                {
                    PobjContentControlsForFirstKeyInstance = Utility.GetContentControlsByTitle(PobjTargetDocument, PobjVariable.TargetVariable + "[1]");
                    ThisAddIn.UpdateContentControlsTitles(PobjTargetDocument, PobjContentControlsForFirstKeyInstance, LsContentControlTitle, false, PobjTargetVariable);
                }
            }
        }

        /// <summary>
		/// Sets the place holder text for drop down.
		/// </summary>
		/// <param name="PobjContentControl">The content control.</param>
		/// <param name="PsPlaceholder">The place holder.</param>
		private void SetPlaceholderTextForDropDown(Word.ContentControl PobjContentControl, String PsPlaceholder)
        {
            try
            {
                // Wraps the Interop control as a VSTO drop-down on MobjToolsImportWordDocument, or
                // on the active document's VSTO object when that is null. A new GUID gives each
                // wrapper a unique control name.
                DropDownListContentControl LobjDropDown = (Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(Globals.ThisAddIn.Application.ActiveDocument) : Globals.ThisAddIn.MobjToolsImportWordDocument).Controls.AddDropDownListContentControl(PobjContentControl, Guid.NewGuid().ToString());
                LobjDropDown.PlaceholderText = PsPlaceholder;
                Word.ContentControlListEntries LobjContentControlListEntries = LobjDropDown.DropDownListEntries;
                // Adds a temporary entry carrying the placeholder text at index 0. The first entry
                // whose text matches it case-insensitively is selected, and then the temporary
                // entry is deleted, so the placeholder text is not left in the list.
                Word.ContentControlListEntry LobjContentControlListEntry = LobjContentControlListEntries.Add(PsPlaceholder, string.Empty, 0);
                foreach (Word.ContentControlListEntry LobjEntry in LobjContentControlListEntries)
                {
                    if (LobjEntry.Text.Equals(PsPlaceholder, StringComparison.OrdinalIgnoreCase))
                    {
                        LobjEntry.Select();
                        break;
                    }
                }
                LobjContentControlListEntry.Delete();
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so the caller continues with the control
                // unchanged.
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "SetPlaceholderTextForDropDown", ex.ToString(), LogLevel.Error, false);
            }
        }
        /// <summary>
        /// Returns an empty string when a value exists, otherwise a message. A non-empty remote
        /// value wins. Without one, the source control's text is used unless it is showing
        /// placeholder text. For example, an empty remote value and a source control showing its
        /// placeholder yield a message. Multi-instance or linked variables are reported by the
        /// target control's title, which names the instance. Other variables are reported by
        /// variable name.
        /// </summary>
        private static String GetMessageForEmptySourceDocumentValue(Word.ContentControl PobjSourceDocumentContentControl, Variable PobjTargetVariable, String PsRemoteValue, Word.ContentControl LobjContentControl)
        {
            String LsEmptyValueMessage = String.Empty;

            if (String.IsNullOrEmpty(string.IsNullOrEmpty(PsRemoteValue) ? (!PobjSourceDocumentContentControl.ShowingPlaceholderText ? PobjSourceDocumentContentControl.Range.Text : string.Empty) : PsRemoteValue))
            {
                if (PobjTargetVariable.AllowMultiple || PobjTargetVariable.Linked)
                {
                    LsEmptyValueMessage = String.Format(Properties.Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Missing_Content, LobjContentControl.Title);
                }
                else
                {
                    LsEmptyValueMessage = String.Format(Properties.Resources.frmImportProfile_Simple_Variable_Missing_Content, PobjTargetVariable.VariableName);
                }
            }
            return LsEmptyValueMessage;
        }

        /// <summary>
        /// Get the starting range of the document.
        /// </summary>
        /// <param name="PobjDocument">The document.</param>
        /// <param name="PobjRange">The range.</param>
        /// <returns>Range</returns>
        private Word.Range GetStartRange(Word.Document PobjDocument, Word.Range PobjRange = null)
        {
            Word.Range LobjRangeStart;
            if (PobjRange == null)
            {
                LobjRangeStart = PobjDocument.Range(0, 0);
            }
            else
            {
                LobjRangeStart = PobjRange;
            }
            LobjRangeStart.Select();
            Word.Table LobjTable = null;
            if (Utility.IsSelectionIsInTable(PobjDocument, Globals.ThisAddIn.Application.Selection, out LobjTable))
            {
                LobjRangeStart = PobjDocument.Range(LobjTable.Range.End + 1, LobjTable.Range.End + 1);
                LobjRangeStart = GetStartRange(PobjDocument, LobjRangeStart);
            }
            return LobjRangeStart;
        }

        /// <summary>
        /// Deletes the content controls of each variable that Utility.GetRelatedVariable reports
        /// for the add-in's variable list. Errors are logged and swallowed, so a failure here does
        /// not stop the import.
        /// </summary>
        private static void RemoveRelatedVariables(Word.Document PobjDocument, Variable PobjLinkedVariable)
        {
            try
            {
                List<Variable> LobjVariables = Utility.GetRelatedVariable(Globals.ThisAddIn.MobjVariables.Variable, PobjLinkedVariable);
                if (LobjVariables != null && LobjVariables.Count > 0)
                {
                    foreach (Variable LobjVariable in LobjVariables)
                    {
                        Globals.ThisAddIn.DeleteVariable_Clicked(null, null, Utility.GetContentControlsForVariable(PobjDocument, LobjVariable.VariableName), false);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Remove_Related_Variabls, ex.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Opens the modal add-mapping dialog for the current source document. It does nothing
        /// without a source document, without an active Word document, or when
        /// Utility.CheckIsOperationAllowed refuses. When the source has no variables, it warns and
        /// resets the progress status instead.
        /// </summary>
        public void AddEditMapping()
        {
            try
            {
                Word.Document LobjDoc = this.MobjSourceDocument;
                if (LobjDoc == null)
                {
                    return;
                }
                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    if (!Utility.CheckIsOperationAllowed(LobjDoc, true, true))
                    {
                        return;
                    }
                    
                    // Both variable lists are handed to the dialog sorted by VariableName.
                    List<Variable> LobjTargetVariables = MobjAllTargetDocumentVariables.Variable.OrderBy(LobjVar => LobjVar.VariableName).ToList();
                    List<Variable> LobjSourceVariables = MobjAllSourceDocumentVariables.Variable.OrderBy(LobjVar => LobjVar.VariableName).ToList();
                    Int32 RowNumber;
                    if (this.dgvVariables.Rows.Count > 0)
                    {
                        // Takes the ImportOrder of the last grid row, or 0 for an empty grid.
                        // tsmiDelete_Click renumbers rows 1 to n, so the last row holds the
                        // highest order.
                        RowNumber = Convert.ToInt32(this.dgvVariables.Rows[this.dgvVariables.Rows.Count - 1].Cells["ImportOrder"].Value);
                    }
                    else
                    {
                        RowNumber = 0;
                    }
                    if (MobjAllSourceDocumentVariables.Variable.Count > 0)
                    {
                        // The using block disposes the dialog once ShowDialog returns.
                        using (frmAddNewMapping frmAddEditMapping = new frmAddNewMapping(Globals.ThisAddIn.Application, LobjSourceVariables, LobjTargetVariables, MobjImportProfile, this, RowNumber))
                        {
                            frmAddEditMapping.StartPosition = FormStartPosition.CenterScreen;
                            frmAddEditMapping.ucTitleBar.Title.Text = Properties.Resources.frmUserImportProfile_lblTitle;
                            frmAddEditMapping.ucPageHead.Title.Text = Properties.Resources.frmUserImportProfile_lblTitle;
                            frmAddEditMapping.ucPageHead.lblStepDesc.Text = Properties.Resources.frm_AddMapping_HeadTitle_Description;
                            frmAddEditMapping.Text = Properties.Resources.frmUserImportProfile_lblTitle;

                            frmAddEditMapping.ucTitleBar.IconImageBox.Image = Properties.Resources.AddVariable_16x16;
                            frmAddEditMapping.ucPageHead.IconImageBox.Image = Properties.Resources.AddVariable;
                            // Builds the window icon from the bitmap's icon handle.
                            frmAddEditMapping.Icon = Icon.FromHandle(Properties.Resources.AddVariable.GetHicon());
                            frmAddEditMapping.ShowDialog();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.Variables_Missing_In_Source, this.ucTitleBar.Title.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        this.UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false, true);
                        return;
                    }

                }
                LobjDoc = null;
            }
            catch (Exception ex)
            {
                PriteZo.WELVANIX.Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "ImportData_Clicked", ex.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// The link label and the Add Mapping menu item both open the same dialog.
        /// </summary>
        private void lnkAddVariableInUserProfile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AddEditMapping();
        }

        #region Context Menu

        /// <summary>
        /// Attaches CmSAddMapping to the grid. With mouse input, the row under the pointer is
        /// selected. HitTest gives -1 outside any row, for example on the header, and nothing is
        /// selected then. Keyboard input passes null, which leaves the selection as it is. Menu
        /// items are enabled only when the grid has rows.
        /// </summary>
        private void ShowContextMenu(MouseEventArgs e)
        {
            try
            {
                dgvVariables.ContextMenuStrip = this.CmSAddMapping;
                Int32 Li_CurrentMouseOverRow = (e == null ? -1 : dgvVariables.HitTest(e.X, e.Y).RowIndex);
                if (dgvVariables.RowCount != 0 && Li_CurrentMouseOverRow != -1) 
                { 
                    dgvVariables.Rows[Li_CurrentMouseOverRow].Selected = true;
                }
                if (dgvVariables.RowCount != 0)
                {
                    this.SetToolStripMenuItemEnabled(true); 
                }
                else
                {
                    this.SetToolStripMenuItemEnabled(false);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Show_Context_Menu, ex.ToString(), LogLevel.Error, true);
            }
        }
 
        /// <summary>
        /// Edit, Delete and the Append and Replace items follow the flag. Up and Down also depend
        /// on which end row is selected. The last-row test comes first, so a single selected row
        /// gets Down disabled and Up set to the flag. A selected first row of a longer grid gets Up
        /// disabled and Down set to the flag.
        /// </summary>
        private void SetToolStripMenuItemEnabled(bool PbIsEnabled)
        {
            this.tsmiEdit.Enabled = PbIsEnabled;
            this.tsmiDelete.Enabled = PbIsEnabled;
            this.tsmiAppendAll.Enabled = PbIsEnabled;
            this.tsmiAppendAllSelectedItems.Enabled = PbIsEnabled;
            this.tsmiReplaceAll.Enabled = PbIsEnabled;
            this.tsmiReplaceAllSelectedItems.Enabled = PbIsEnabled;
            if (dgvVariables.Rows.Count == 0 || dgvVariables.Rows.OfType<DataGridViewRow>().Last().Selected)
            {
                this.tsmiDown.Enabled = false;
                this.tsmiUp.Enabled = PbIsEnabled;
            }
            else if (dgvVariables.Rows.OfType<DataGridViewRow>().First().Selected)
            {
                this.tsmiDown.Enabled = PbIsEnabled;
                this.tsmiUp.Enabled = false;
            }
            else
            {
                this.tsmiDown.Enabled = PbIsEnabled;
                this.tsmiUp.Enabled = PbIsEnabled;
            }
        }


        /// <summary>
        /// Other mouse buttons detach the menu, so it opens only on right-click.
        /// </summary>
        private void dgvVariables_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    ShowContextMenu(e);
                }
                else
                {
                    dgvVariables.ContextMenuStrip = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "dgvVariables_MouseDown", ex.ToString(), LogLevel.Error, true);
                this.UpdateProgress(Properties.Resources.ProgressBarStatus_Error, false, true);
            }
        }
        /// <summary>
        /// Only key value 93 opens the menu. It passes null, so the current row selection is kept.
        /// </summary>
        private void dgvVariables_KeyPress(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == 93)
                    ShowContextMenu(null);
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "dgvVariables_KeyPress", ex.ToString(), LogLevel.Error, true);
            }

        }

        /// <summary>
        /// Shows the accumulated warning, if any. After OK it clears the builder it was given, so
        /// MobjSbVariables starts empty for the next operation.
        /// </summary>
        private void ValidateRecord(StringBuilder PobjVariableName)
        {
            try
            {
                StringBuilder LobjErrorMessage = new StringBuilder();
                LobjErrorMessage = AddWarningMessage(LobjErrorMessage, PobjVariableName);
                if (!String.IsNullOrEmpty(LobjErrorMessage.ToString()))
                {
                    if (MessageBox.Show(LobjErrorMessage.ToString(), this.ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        PobjVariableName.Clear();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Validate_Record, ex.ToString(), LogLevel.Error, true);
            }
        }
        #endregion ContextMenu

        /// <summary>
        /// Writes the header line and the names only when the message builder is empty and there
        /// are names, so repeated calls never duplicate the text. It returns the same builder
        /// instance.
        /// </summary>
        private StringBuilder AddWarningMessage(StringBuilder LobjErrorMessage, StringBuilder LobjVariableName)
        {
            try
            {
                if (LobjErrorMessage != null && String.IsNullOrEmpty(LobjErrorMessage.ToString()) && !String.IsNullOrEmpty(LobjVariableName.ToString()))
                {
                    LobjErrorMessage.AppendLine(Properties.Resources.frm_ImportProfile_ImportList_Append_Error);
                    LobjErrorMessage.AppendLine(LobjVariableName.ToString());
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.AddWarningMessage, ex.ToString(), LogLevel.Error, true);
            }
            return LobjErrorMessage;
        }

        /// <summary>
        /// To Check whether the row is selected
        /// </summary>
        /// <param name="PbShowAlert">bool</param>
        /// <returns>bool</returns>
        private bool IsRowSelected(bool PbShowAlert)
        {
            if (dgvVariables.SelectedRows.Count == 0)
            {
                if (PbShowAlert)
                    MessageBox.Show(Properties.Resources.frmManageVariables_AlertMessage_RowSelectionIsEmpty, ucTitleBar.Title.Text,
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        #region UserProfile

        private void tsmiAddMapping_Click(object sender, EventArgs e)
        {
            AddEditMapping();
        }
        /// <summary>
        /// Removes each selected row and renumbers ImportOrder from 1 after every removal. For
        /// example, deleting the middle of three rows leaves orders 1 and 2. The grid is then
        /// rebound. When the guard fails, the profile's variable list is cleared instead. The
        /// status is reset to Ready in finally.
        /// </summary>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            Boolean LbIsUndoRecorded = false;
            if (!IsRowSelected(true))
            {
                return;
            }

            try
            {
                if (dgvVariables.RowCount != 0 && dgvVariables.SelectedRows.Count != 0 && Convert.ToInt32(dgvVariables.SelectedRows[0].Index) != -1)
                {
                    foreach (DataGridViewRow row in dgvVariables.SelectedRows)
                    {
                        int i = row.Index;
                        dgvVariables.Rows.RemoveAt(i);
                        foreach (DataGridViewRow LobjRow in dgvVariables.Rows)
                        {
                            LobjRow.Cells["ImportOrder"].Value = Convert.ToInt32(LobjRow.Index) + 1;
                        }
                    }
                    this.RebindGrid(dgvVariables);
                }
                else
                {
                    MobjImportProfile.Variables.Variable.Clear();
                }  
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "tsmiDelete_Click", ex.ToString(), LogLevel.Error, true);
                this.UpdateProgress(Properties.Resources.ProgressBarStatus_Error, false, true);
            }
            finally
            {
                this.UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false, true);
                if (LbIsUndoRecorded)
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
            }

        }

        /// <summary>
        /// Editing needs exactly one selected row; with several selected, nothing happens.
        /// </summary>
        private void tsmiEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvVariables.SelectedRows.Count == 1)
                {
                    OpenEditDialog(dgvVariables.SelectedRows[0].Index);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "tsmiEdit_Click", ex.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Rows ticked in CheckVariables take precedence over selected rows. Each row's target
        /// variable is matched by name case-insensitively, and names missing from the target are
        /// skipped. A variable whose Type is not in Ms_DATA_TYPES and which does not allow multiple
        /// instances gets Ms_IMPORT_ACTIONS[1]. Any other variable is not changed. Its name is
        /// added as a tab-indented "- name" line to the warning shown by ValidateRecord.
        /// </summary>
        private void tsmiAppendAllSelectedItems_Click(object sender, EventArgs e)
        {
            try
            {
                IEnumerable<DataGridViewRow> LobjRows = dgvVariables.Rows.Cast<DataGridViewRow>().Where(LobjCheckedRows => Convert.ToBoolean(LobjCheckedRows.Cells["CheckVariables"].Value));
                if (LobjRows.Count() > 0)
                {
                    foreach (DataGridViewRow row in LobjRows)
                    {
                        String LsVariableName = ((DataGridViewTextBoxCell)row.Cells["TargetVariableName"]).Value.ToString();
                        Variable LobjDestinationVariable = MobjAllTargetDocumentVariables.Variable.FirstOrDefault(LobjVar => LobjVar.VariableName.Equals(LsVariableName, StringComparison.OrdinalIgnoreCase));
                        if (LobjDestinationVariable != null)
                        {
                            if (!Constants.Ms_DATA_TYPES.Contains(LobjDestinationVariable.Type) && !LobjDestinationVariable.AllowMultiple)
                            {
                                ((DataGridViewComboBoxCell)row.Cells["Action"]).Value = Constants.Ms_IMPORT_ACTIONS[1];
                            }
                            else
                            {
                                // Each rejected name is added as one line, so the warning lists
                                // every rejected variable under the header.
                                this.MobjSbVariables.Append("\t- " + LsVariableName + "\n");
                            }
                        }
                    }
                    this.ValidateRecord(MobjSbVariables);
                }
                else if (dgvVariables.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in dgvVariables.SelectedRows)
                    {

                        String LsVariableName = ((DataGridViewTextBoxCell)row.Cells["TargetVariableName"]).Value.ToString();
                        Variable LobjDestinationVariable = MobjAllTargetDocumentVariables.Variable.FirstOrDefault(LobjVar => LobjVar.VariableName.Equals(LsVariableName, StringComparison.OrdinalIgnoreCase));
                        if (LobjDestinationVariable != null)
                        {
                            if (!Constants.Ms_DATA_TYPES.Contains(LobjDestinationVariable.Type) && !LobjDestinationVariable.AllowMultiple)
                            {
                                ((DataGridViewComboBoxCell)row.Cells["Action"]).Value = Constants.Ms_IMPORT_ACTIONS[1];
                            }
                            else
                            {
                                this.MobjSbVariables.Append("\t- " + LsVariableName + "\n");
                            }
                        }
                    }
                    this.ValidateRecord(MobjSbVariables);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.Select_Item_For_Operation, "ImportData", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                this.RebindGrid(dgvVariables);
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "tsmiAppendAllSelectedItems_Click", ex.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Sets Ms_IMPORT_ACTIONS[0] on the ticked rows, or on the selected rows when none are
        /// ticked, with no type checks. The grid is rebound afterwards.
        /// </summary>
        private void tsmiReplaceAllSelectedItems_Click(object sender, EventArgs e)
        {
            try
            {
                IEnumerable<DataGridViewRow> LobjRows = dgvVariables.Rows.Cast<DataGridViewRow>().Where(LobjCheckedRows => Convert.ToBoolean(LobjCheckedRows.Cells["CheckVariables"].Value));
                if (LobjRows.Count() > 0)
                {
                    this.dgvVariables.ClearSelection();
                    foreach (DataGridViewRow row in LobjRows)
                    {
                        ((DataGridViewComboBoxCell)row.Cells["Action"]).Value = Constants.Ms_IMPORT_ACTIONS[0];
                    }
                }
                else if (dgvVariables.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in dgvVariables.SelectedRows)
                    {
                        ((DataGridViewComboBoxCell)row.Cells["Action"]).Value = Constants.Ms_IMPORT_ACTIONS[0];
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.Select_Item_For_Operation, "ImportData", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                this.RebindGrid(dgvVariables);
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "tsmiReplaceAllSelectedItems_Click", ex.ToString(), LogLevel.Error, true);
            }
        }
        #endregion 

    }
}
