/*
 * Runs the forward, back and import steps of a Word add-in wizard that copies variable values from
 * a chosen .docx source document into the target document, with only one of four panels visible at
 * a time. btnNext_Click validates and opens the source document, then loads the variables of both
 * documents. It then checks the mappings ticked in dgvVariables, dropping unusable ones and
 * leaving the survivors in MobjImportVariablesInfo. btnImport_Click can save the mapping as a
 * profile, then hands MobjImportVariablesInfo to MobjBackgroundWorker. A header checkbox and the
 * row checkboxes share the counters MiTotalCheckedCheckBoxes and MiTotalCheckBoxes so the header
 * reflects whether every row is ticked.
 */
using Microsoft.Office.Tools.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PriteZo.WELVANIX.Framework.Client.Utils;
using Serializer = PriteZo.WELVANIX.Common.Library.Utils.Serializer;
using PriteZo.WELVANIX.Framework.ClientControls;
using PriteZo.WELVANIX.ICM.Model;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmImportProfiles : Form
    {
        #region Header CheckBox


        /// <summary>
        /// Centres MobjHeaderCheckBox over the display rectangle of the given cell; passing true
        /// asks for the rectangle even when the cell is partly scrolled out of view. With integer
        /// division, a cell at X=100 that is 60 wide and a 14-wide checkbox give X = 100 +
        /// (60-14)/2 + 1 = 124, and the same formula places Y.
        /// </summary>
        private void ResetHeaderCheckBoxLocation(int ColumnIndex, int RowIndex)
        {
            //Get the column header cell bounds
            Rectangle LobjRect = dgvVariables.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);

            LobjRect.Width = LobjRect.Size.Width;
            LobjRect.Height = LobjRect.Size.Height;

            // loctation of checkbox
            Point LobjLocation = new Point();
            LobjLocation.X = LobjRect.Location.X + (LobjRect.Width - MobjHeaderCheckBox.Width) / 2 + 1;
            LobjLocation.Y = LobjRect.Location.Y + (LobjRect.Height - MobjHeaderCheckBox.Height) / 2 + 1;

            MobjHeaderCheckBox.Location = LobjLocation;
        }

        /// <summary>
        /// Copies the header checkbox state into the CheckVariables cell of every grid row.
        /// IsHeaderCheckBoxClicked is true only while this bulk write runs, so code reacting to
        /// cell changes can tell it apart from a single row click.
        /// </summary>
        private void HeaderCheckBoxClick(CheckBox HCheckBox)
        {
            IsHeaderCheckBoxClicked = true;

            foreach (DataGridViewRow LobjDataGridViewRow in dgvVariables.Rows)
            {
                ((DataGridViewCheckBoxCell)LobjDataGridViewRow.Cells["CheckVariables"]).Value = HCheckBox.Checked;

            }
            // Refresh edit value
            dgvVariables.RefreshEdit();

            // Check status of checkbox. If checked   
            MiTotalCheckedCheckBoxes = HCheckBox.Checked ? MiTotalCheckBoxes : 0;

            IsHeaderCheckBoxClicked = false;
        }

        /// <summary>
        /// Keeps MiTotalCheckedCheckBoxes in step after one row checkbox changes, then ticks the
        /// header only when the counter reaches MiTotalCheckBoxes. With 5 rows and 4 ticked,
        /// ticking another row gives 5 and the header becomes checked; clearing a row then gives 4
        /// and the header clears. The counter is kept between 0 and MiTotalCheckBoxes, and the grid
        /// is rebound after the header is updated.
        /// </summary>
        private void RowCheckBoxClick(DataGridViewCheckBoxCell RCheckBox)
        {
            if (RCheckBox != null)
            {
                if ((Boolean)RCheckBox.Value && MiTotalCheckedCheckBoxes < MiTotalCheckBoxes)
                {
                    MiTotalCheckedCheckBoxes++;

                }
                else if (MiTotalCheckedCheckBoxes > 0)
                    MiTotalCheckedCheckBoxes--;

                //Change state of the header CheckBox.
                if (MiTotalCheckedCheckBoxes < MiTotalCheckBoxes)
                    MobjHeaderCheckBox.Checked = false;
                else if (MiTotalCheckedCheckBoxes == MiTotalCheckBoxes)
                    MobjHeaderCheckBox.Checked = true;

                RebindGrid(dgvVariables);
            }

        }

        #endregion

        #region Events

        #region btnNext_Click

        /// <summary>
        /// Move the wizard to the next panel on click of the next button,
        /// validating the profile selection and the checked variable mappings.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Any exception in a step is written to the log under the name btnNext_Click and is
            // not rethrown, so the user sees no error message.
            try
            {
                #region profile selection

                // The visible panel tells which step the wizard is on; the else-if chain makes one
                // click advance exactly one step.
                if (pnlProfileSelect.Visible)
                {
                    // ProfileSelectionValidation opens the source document and fills both variable
                    // collections used by the mapping step; on false the wizard stays on this
                    // panel.
                    if (!ProfileSelectionValidation()) //on next click
                    {
                        return;

                    }

                    // The chosen profile name is stored in the user settings and saved at once, so
                    // it is kept even if the wizard is closed later.
                    Properties.Settings.Default.frmImportProfileselectedProfile = cbProfiles.SelectedValue.ToString();
                    Properties.Settings.Default.Save();
                    pnlProfileSelect.Visible = false;
                    pnlCustomProfile.Visible = false;
                    pnlResult.Visible = false;
                    pnlMappingRules.Visible = true;
                    ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                    // The grid is bound to the profile's variables, and then the profile is
                    // serialized to XML as a snapshot; the mapping step later compares a new
                    // serialization with this string to tell whether the user changed the profile.
                    BindDataGrid(MobjImportProfile.Variables);
                    MsProfileXML = Serializer.Serialize<ImportProfile>(MobjImportProfile);
                }

                #endregion

                #region MappingRules
                else if (pnlMappingRules.Visible)
                {
                    // At least one row must be ticked before the mappings are examined.
                    if (!IsCheckBoxChecked())
                    {
                        MessageBox.Show(Properties.Resources.frmImportProfiles_AlertMessage_No_Variables_Is_Checked, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    int MiMapCount = 0;
                    StringBuilder LbRequiredField = new StringBuilder();
                    // The ticked rows become LobjImportVariablesInfoCollection, which is first
                    // checked for linked-variable order and then filtered by
                    // IsVariablesPresentInTargetAndSourceDocument.
                    ImportVariablesInfo LobjImportVariablesInfoCollection = GetCheckedRowsFromVariableTable();
                    foreach (var LobjVariable in LobjImportVariablesInfoCollection.Variable)
                    {
                        // For each mapping whose target variable is marked Linked in the target
                        // document, the mapping that feeds its LinkedVariable must not have a
                        // larger ImportOrder. Example: target A is Linked to B, the mapping to A
                        // has order 2 and the mapping to B has order 3; since 3 > 2, B is added to
                        // the warning.
                        int LiPreviousOrder = 0;
                        Model.Variable LobjLinkVariable = MobjAllTargetDocumentVariables.Variable.Where(Lobj => Lobj.VariableName.Equals(LobjVariable.TargetVariable)).FirstOrDefault();
                        if (LobjLinkVariable != null && LobjLinkVariable.Linked == true)
                        {
                            //Find previous variable in the list
                            ImportVariableInfo LobjPreviousVariable = LobjImportVariablesInfoCollection.Variable.Where(Lobj => Lobj.TargetVariable.Equals(LobjLinkVariable.VariableName)).FirstOrDefault();
                            if (LobjPreviousVariable != null)
                            {
                                LiPreviousOrder = LobjPreviousVariable.ImportOrder;
                                ImportVariableInfo LobjCurrentVariable = LobjImportVariablesInfoCollection.Variable.Where(Lobj => Lobj.TargetVariable.Equals(LobjLinkVariable.LinkedVariable)).FirstOrDefault();
                                if (LobjCurrentVariable != null && LobjCurrentVariable.ImportOrder > LiPreviousOrder)
                                {
                                    AddWarningMessageforLinkvariableImportOrder(LbRequiredField, LobjCurrentVariable);
                                }
                            }
                        }
                    }
                    // If any order warning was collected, it is shown and the wizard stays on the
                    // mapping panel.
                    if (!string.IsNullOrEmpty(LbRequiredField.ToString()))
                    {
                        MessageBox.Show(LbRequiredField.ToString(), ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // This returns false only when the user answers No to the mapping-problem
                    // dialog. Otherwise the invalid entries have already been removed and
                    // MobjImportVariablesInfo holds the rest.
                    bool IsEmptyCheckedVariable = IsVariablesPresentInTargetAndSourceDocument(LobjImportVariablesInfoCollection, out MiMapCount);
                    if (!IsEmptyCheckedVariable)
                    {
                        return;
                    }
                    // If filtering removed every mapping, a temporary unchecked CheckBox is passed
                    // to HeaderCheckBoxClick to clear all rows, and the no-variables warning is
                    // shown.
                    if (MobjImportVariablesInfo.Variable.Count == 0)
                    {
                        var LobjCheckBox = new CheckBox(); LobjCheckBox.Checked = false; ;
                        HeaderCheckBoxClick(LobjCheckBox);
                        MessageBox.Show(Properties.Resources.frmImportProfiles_AlertMessage_No_Variables_Is_Checked, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // If the serialized profile differs from the snapshot taken when the panel
                    // opened, the page heading shows the generic heading resource; otherwise it
                    // keeps the selected profile's name.
                    string MsNewProfileXml = Serializer.Serialize<ImportProfile>(MobjImportProfile);
                    if (!MsProfileXML.Equals(MsNewProfileXml))
                    {
                        ucPageHead.LabelValue = Properties.Resources.frmExportProfile_Heading_LableValue;
                    }
                    else
                    {
                        ucPageHead.LabelValue = cbProfiles.SelectedValue.ToString();
                    }
                    if (string.IsNullOrEmpty(LbRequiredField.ToString()))
                    {
                        // Advances to the custom-profile panel, where the user can give the
                        // mapping a name before importing.
                        pnlProfileSelect.Visible = false;
                        pnlMappingRules.Visible = false;
                        pnlResult.Visible = false;
                        pnlCustomProfile.Visible = true;
                        ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                    }
                    else
                    {
                        Close();
                    }
                }

                #endregion

                #region result
                else if (pnlCustomProfile.Visible)
                {
                    // Next on the custom-profile panel only switches to the result panel; neither
                    // the profile is saved nor the import started here, as that happens only in
                    // btnImport_Click.
                    pnlMappingRules.Visible = false;
                    pnlProfileSelect.Visible = false;
                    pnlCustomProfile.Visible = false;
                    pnlResult.Visible = true;
                    ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                }
                #endregion
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnNext_Click", ex.ToString(), LogLevel.Error);
            }


        }

        /// <summary>
        /// To add warning for linked variable import order
        /// </summary>
        /// <param name="LbRequiredField"></param>
        /// <param name="LobjVariable"></param>
        /// <returns></returns>
        private StringBuilder AddWarningMessageforLinkvariableImportOrder(StringBuilder LbRequiredField, ImportVariableInfo LobjVariable)
        {
            // The heading resource is appended only before the first name, and each variable name
            // then follows on its own CRLF-terminated line. Two warnings for B and D give the
            // heading, then B, then D. The same builder is returned for chaining.
            if (string.IsNullOrEmpty(LbRequiredField.ToString()))
            {
                LbRequiredField.Append(Properties.Resources.Reorder_Parent_Variable_Before_Child);
            }
            LbRequiredField.Append(LobjVariable.TargetVariable + "\r\n");
            return LbRequiredField;
        }

        /// <summary>
        /// Checks each ticked mapping against the variables loaded from both documents, removing
        /// failed entries from the caller's collection and gathering messages. PiMapCount counts
        /// the missing-source and missing-target findings, so a mapping missing on both sides adds
        /// 2. Returns false only if problems were found and the user answers No; it also returns
        /// true when there were no problems or an exception was logged.
        /// </summary>
        private bool IsVariablesPresentInTargetAndSourceDocument(ImportVariablesInfo LobjCheckedVariables, out int PiMapCount)
        {
            bool IsEmptyCheckedVariable = true;
            PiMapCount = 0;
            try
            {
                StringBuilder LbRequiredField = new StringBuilder();
                StringBuilder LbAddMissingMessageSourceDoc = new StringBuilder();
                StringBuilder LbAddMissingMessageTargetDoc = new StringBuilder();
                // LobjCheckBoxedVarible is the same object as LobjCheckedVariables, so removals
                // through either name change the one list the caller passed in.
                var LobjCheckBoxedVarible = LobjCheckedVariables;
                List<string> LSVariableList = new List<string>();
                List<string> LSVariableListMissMapped = new List<string>();
                // When LobjCheckedVariables is null nothing is checked, MobjImportVariablesInfo is
                // left as it was, and the method returns true.
                if (LbRequiredField != null && string.IsNullOrEmpty(LbRequiredField.ToString()) && LobjCheckBoxedVarible != null)
                {
                    // The loop walks a ToList copy, so RemoveAt on the underlying list during the
                    // loop does not break enumeration.
                    foreach (var LobjVariable in LobjCheckBoxedVarible.Variable.ToList())
                    {
                        if (MobjAllSourceDocumentVariables.Variable.Any(x => x.VariableName.Equals(LobjVariable.SourceVariable)) == false)
                        {

                            PiMapCount = PiMapCount + 1;
                            if (string.IsNullOrEmpty(LbAddMissingMessageSourceDoc.ToString()))
                            {
                                // The section heading is written once, followed by an extra blank
                                // line, before the first missing source name.
                                LbAddMissingMessageSourceDoc.AppendLine(Properties.Resources.Variable_Not_Present_In_SourceDocument + Environment.NewLine);
                            }
                            LbAddMissingMessageSourceDoc.AppendLine(LobjVariable.SourceVariable);
                            // The first entry with the same source name is removed, which may be a
                            // different entry when several mappings share a source variable.
                            int index = LobjCheckBoxedVarible.Variable.FindIndex(LobjIndex => LobjIndex.SourceVariable == LobjVariable.SourceVariable);
                            if (index >= 0)
                            {
                                LobjCheckedVariables.Variable.RemoveAt(index);
                            }
                        }
                        if (MobjAllTargetDocumentVariables.Variable.Any(x => x.VariableName.Equals(LobjVariable.TargetVariable)) == false)
                        {
                            PiMapCount = PiMapCount + 1;
                            if (string.IsNullOrEmpty(LbAddMissingMessageTargetDoc.ToString()))
                            {
                                LbAddMissingMessageTargetDoc.AppendLine(Properties.Resources.Variable_Not_Present_In_TargetDocument + Environment.NewLine);
                            }
                            LbAddMissingMessageTargetDoc.AppendLine(LobjVariable.TargetVariable);
                            int index = LobjCheckBoxedVarible.Variable.FindIndex(LobjIndex => LobjIndex.TargetVariable == LobjVariable.TargetVariable);
                            if (index >= 0)
                            {
                                LobjCheckedVariables.Variable.RemoveAt(index);
                            }
                        }
                        // The compatibility checks below run only when the variable exists in both
                        // documents; a missing one was already reported above.
                        Model.Variable LobjSourceVariable = MobjAllSourceDocumentVariables.Variable.Where(x => x.VariableName.Equals(LobjVariable.SourceVariable)).FirstOrDefault();
                        Model.Variable LobjTargetVariable = MobjAllTargetDocumentVariables.Variable.Where(x => x.VariableName.Equals(LobjVariable.TargetVariable)).FirstOrDefault();


                        if (LobjSourceVariable != null && LobjTargetVariable != null)
                        {
                            // A source that allows multiple values cannot feed a target that does
                            // not, and a linked source cannot feed an unlinked target; such
                            // mappings are dropped and listed as "source: target".
                            if ((LobjSourceVariable.AllowMultiple && !LobjTargetVariable.AllowMultiple) ||
                                    (LobjSourceVariable.Linked && !LobjTargetVariable.Linked))
                            {
                                int index = LobjCheckBoxedVarible.Variable.FindIndex(LobjIndex => LobjIndex.SourceVariable.Equals(LobjVariable.SourceVariable) && LobjIndex.TargetVariable.Equals(LobjVariable.TargetVariable));
                                if (index >= 0)
                                {
                                    LobjCheckedVariables.Variable.RemoveAt(index);
                                }
                                LSVariableList.Add(LobjSourceVariable.VariableName + ": " + LobjTargetVariable.VariableName);
                            }
                            else
                                if (LobjSourceVariable.Type.Equals("Variable_DataType_RichText") || LobjSourceVariable.Type.Equals("Variable_DataType_Text"))
                            {
                                if (!LobjTargetVariable.Type.Equals("Variable_DataType_RichText") && !LobjTargetVariable.Type.Equals("Variable_DataType_Text"))
                                {
                                    int SourceIndex = LobjCheckBoxedVarible.Variable.FindIndex(LobjIndex => LobjIndex.SourceVariable.Equals(LobjVariable.SourceVariable) && LobjIndex.TargetVariable.Equals(LobjVariable.TargetVariable));
                                    if (SourceIndex >= 0)
                                    {
                                        LobjCheckedVariables.Variable.RemoveAt(SourceIndex);
                                    }
                                    LSVariableListMissMapped.Add(LobjSourceVariable.VariableName + " > " + LobjTargetVariable.VariableName);

                                }
                            }

                        }
                    }
                    // MobjImportVariablesInfo now holds the filtered list that btnImport_Click
                    // later passes to the background worker.
                    MobjImportVariablesInfo = LobjCheckedVariables;
                    if (LSVariableList.Count > 0)
                    {
                        // The message is assembled in a fixed order: wrongly mapped pairs,
                        // mismatched types, names missing from the source, names missing from the
                        // target, and finally the Ms_Uncheck_Mapping question.
                        LbRequiredField.AppendLine(string.Format(Properties.Resources.Variables_Wrongly_Mapped, string.Join("\n", LSVariableList.ToArray())));
                    }
                    if (LSVariableListMissMapped.Count > 0)
                    {
                        LbRequiredField.AppendLine(string.Format(Properties.Resources.Variables_Miss_Mapped, "\n", string.Join("\n", LSVariableListMissMapped.ToArray())));
                    }
                    if (!string.IsNullOrEmpty(LbAddMissingMessageSourceDoc.ToString()))
                    {
                        LbRequiredField.AppendLine(LbAddMissingMessageSourceDoc.ToString());
                    }
                    if (!string.IsNullOrEmpty(LbAddMissingMessageTargetDoc.ToString()))
                    {
                        LbRequiredField.AppendLine(LbAddMissingMessageTargetDoc.ToString());
                    }
                    if (!string.IsNullOrEmpty(LbRequiredField.ToString()))
                    {
                        LbRequiredField.AppendLine(Properties.Resources.Ms_Uncheck_Mapping);
                        // Yes continues with the remaining mappings, while No returns false so the
                        // caller stays on the mapping panel.
                        if (MessageBox.Show(LbRequiredField.ToString(), "Import Data Error", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                        {
                            IsEmptyCheckedVariable = true;
                        }
                        else
                        {
                            IsEmptyCheckedVariable = false;
                        }
                    }
                }
            }
            catch (Exception eCloneEx)
            {
                // After an exception the method still returns its starting value of true.
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.AddWarningMessage, eCloneEx.ToString(), LogLevel.Error);
            }
            return IsEmptyCheckedVariable;
        }

        private bool ImportValidations()
        {
            StringBuilder LbRequiredField = new StringBuilder();
            return true;
        }

        /// <summary>
        /// Adds Convert.ToInt32 of each row's CheckVariables formatted value, where a ticked box
        /// counts 1. With three rows of which two are ticked, the sum is 2 and the method returns
        /// true; an empty grid returns false.
        /// </summary>
        private bool IsCheckBoxChecked()
        {
            bool IsChecked = false;
            int LiRowcount = dgvVariables.Rows.Count;
            int LiCount = 0;
            for (int LiRowcounter = 0; LiRowcounter < LiRowcount; LiRowcounter++)
            {
                int LiCheckBoxValue = 0;
                LiCheckBoxValue = Convert.ToInt32(dgvVariables.Rows[LiRowcounter]
                        .Cells["CheckVariables"]
                        .FormattedValue);
                LiCount = LiCount + LiCheckBoxValue;
            }
            if (LiCount > 0)
            {
                IsChecked = true;
            }
            return IsChecked;
        }
        #endregion btnNext_Click

        #region Profile Selection Validation
        /// <summary>
        /// Accepts only a path ending in the Docx_Extension resource, compared case-insensitively.
        /// It rejects the target document itself, then opens the source hidden, read-only and
        /// outside the recent-files list. Both variable collections are read from the
        /// "urn:cpt:variables" namespace. Any exception sets the progress status to Error, shows an
        /// invalid-document message, logs it, and returns false.
        /// </summary>
        private bool ProfileSelectionValidation()
        {
            bool LbImportStatus = false;
            if (!(txtSelectDocument.Text.EndsWith(Properties.Resources.Docx_Extension, StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show(Properties.Resources.Select_Valid_File_For_Import, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                LbImportStatus = false;
            }
            else
            {
                try
                {
                    UpdateProgress(Properties.Resources.ProgressBarStatus_Processing, false, true);
                    // The path is compared with ==, so it must match the target's FullName
                    // exactly, case included; on a match the text box is cleared.
                    if (MobjTargetDocument.FullName == txtSelectDocument.Text)
                    {
                        //Validation to find the same document.
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.Validation_Message_for_SameDocument_for_import, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtSelectDocument.Text = string.Empty;
                        UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false, true);
                        LbImportStatus = false;
                    }
                    else
                    {
                        MobjSourceDocument = Globals.ThisAddIn.Application.Documents.Open(txtSelectDocument.Text, ReadOnly: true, AddToRecentFiles: false, Visible: false);
                        // The source document's original TrackRevisions value is kept in
                        // MbSourceDocumentTrackRevisions before tracking may be switched off
                        // below.
                        MbSourceDocumentTrackRevisions = MobjSourceDocument.TrackRevisions;
                        // Tracking that is on, or any existing revision, triggers a prompt; No
                        // returns false before either variable collection is read.
                        if (MobjSourceDocument.TrackRevisions || MobjSourceDocument.Revisions.Count > 0)
                        {
                            MobjDialogResult = MessageBox.Show(Properties.Resources.frm_ImportProfile_IfTrackChangesFoundInSourceDocument, "ImportData", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                            if (MobjDialogResult == System.Windows.Forms.DialogResult.No)
                            {
                                return false;
                            }
                            //Stop tracking changes in the source document.
                            MobjSourceDocument.TrackRevisions = false;
                        }

                        MobjAllSourceDocumentVariables = Utility.GetVariables(MobjSourceDocument, "urn:cpt:variables");
                        MobjAllTargetDocumentVariables = Utility.GetVariables(MobjTargetDocument, "urn:cpt:variables");
                        LbImportStatus = true;
                        UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false, true);
                    }

                }
                catch (Exception EUpdateCommentEx)
                {
                    UpdateProgress(Properties.Resources.ProgressBarStatus_Error, false, true);
                    MessageBox.Show(Properties.Resources.frmImportData_AlertMessage_InvalidWordDocumentSelected, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    LbImportStatus = false;
                    Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Profile_Selection_Validation, EUpdateCommentEx.ToString(), LogLevel.Error, false);
                }
            }
            return LbImportStatus;
        }
        #endregion
        #region "Import"
        #region btnBack_Click
        /// <summary>
        /// Go back to the previous panel on clicking the back button
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back moves mapping rules to profile selection and custom profile to mapping rules;
            // on the profile-selection or result panel it does nothing.
            try
            {
                if (pnlMappingRules.Visible)
                {
                    pnlMappingRules.Visible = false;
                    pnlCustomProfile.Visible = false;
                    pnlResult.Visible = false;
                    pnlProfileSelect.Visible = true;
                    ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                }
                else if (pnlCustomProfile.Visible)
                {
                    pnlCustomProfile.Visible = false;
                    pnlResult.Visible = false;
                    pnlProfileSelect.Visible = false;
                    pnlMappingRules.Visible = true;
                    ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                }

            }

            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnBack_Click", ex.ToString(), LogLevel.Error);
            }
        }
        #endregion btnBack_Click
        #region btnImport_Click
        /// <summary>
        /// To validate and to Import profile from the panel.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // With a profile name entered, the mapping is passed to AddUpdateRemoveImportProfile
            // as a "User" profile, together with the currently selected profile's name or an empty
            // string. A Cancel or OK result stops here without importing, and any other result
            // saves the name as the selected profile. With an empty name the import starts without
            // saving a profile.
            if (!string.IsNullOrEmpty(txtProfileName.Text))
            {
                var LobjImportProfileType = MobjImportProfiles.ImportProfile.Where(LobjImportProfile => cbProfiles.SelectedValue.ToString() == LobjImportProfile.Name).FirstOrDefault();
                DialogResult LDialogResult = AddUpdateRemoveImportProfile(txtProfileName.Text, "User", LobjImportProfileType != null && !string.IsNullOrEmpty(LobjImportProfileType.Name) ? LobjImportProfileType.Name : string.Empty, -1);
                //if result = System.Windows.Forms.DialogResult.Cancel or result = System.Windows.Forms.DialogResult.OK to return 
                if (LDialogResult == DialogResult.Cancel || LDialogResult == DialogResult.OK)
                {
                    return;
                }
                Properties.Settings.Default.frmImportProfileselectedProfile = txtProfileName.Text;
                Properties.Settings.Default.Save();
                ucPageHead.LabelValue = string.IsNullOrEmpty(txtProfileName.Text) ? Properties.Resources.frmExportProfile_Heading_LableValue : txtProfileName.Text;
            }
            // From here the import starts: the result panel is shown and the clipboard content and
            // format are captured. The target's VSTO document is stored on ThisAddIn, auto-open
            // wizard flags are cleared, and the worker runs with MobjImportVariablesInfo as its
            // argument.
            pnlProfileSelect.Visible = false;
            pnlMappingRules.Visible = false;
            pnlCustomProfile.Visible = false;
            pnlResult.Visible = true;
            ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
            MsClipBoardContent = Utility.GetClipboardContent(out MsDataFormat);
            Globals.ThisAddIn.MobjToolsImportWordDocument = Globals.Factory.GetVstoObject(MobjTargetDocument);
            RemoveAutoOpenWizardPropertyWhileImport(MobjImportVariablesInfo.Variable);
            MobjBackgroundWorker.RunWorkerAsync(MobjImportVariablesInfo);
            
        }

        /// <summary>
        /// Collects the wizard names of the imported target variables in a dictionary, so each
        /// wizard is handled once however many of its variables are imported. Each wizard's
        /// auto-open custom property, named from the Auto_Open_Wizard_Document_Property format, is
        /// then set to false as a YesNo property on the active document.
        /// </summary>
        private void RemoveAutoOpenWizardPropertyWhileImport(List<ImportVariableInfo> importVariableInfo)
        {
            Dictionary<string, bool> wizardCollection = new Dictionary<string, bool>();
            foreach (ImportVariableInfo variable in importVariableInfo)
            {
                string wizard;
                if (Utility.IsPartOfWizard(Utility.GetVariableFromVaraibleName(variable.TargetVariable), out wizard) && !wizardCollection.ContainsKey(wizard))
                {
                    wizardCollection.Add(wizard, true);
                }
            }
            if (wizardCollection.Count > 0)
            {
                foreach (var wizardWithStatus in wizardCollection)
                {
                    string propertyName = string.Format(Properties.Resources.Auto_Open_Wizard_Document_Property, wizardWithStatus.Key);
                    Utility.UpdateCustomDocumentProperty(Globals.ThisAddIn.Application.ActiveDocument, propertyName, false, DocumentPropertyTypes.YesNo);
                }
            }
        }

        /// <summary>
        /// Returns true when the name starts or ends with whitespace: "  Sales" matches, while
        /// "Sales Q1" does not, because only leading or trailing runs are anchored.
        /// </summary>
        private bool SpaceAtStartEnd(string PsProfileName)
        {
            var LsProfileName = new Regex(@"^\s+|\s+$");
            return LsProfileName.IsMatch(PsProfileName);
        }
        #endregion btnImport_Click

        #endregion
        #endregion Events
    }
}
