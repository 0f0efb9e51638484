/*
 * Handles the variable-mapping grid of the import-profile form: setting the import action of all
 * rows at once, moving selected rows up or down, opening the mapping editor for a row, and keeping
 * the header checkbox aligned while scrolling. The grid rows are the working copy. After bulk
 * action changes and row moves, RebindGrid rebuilds MobjImportProfile.Variables.Variable from the
 * rows in display order, so the profile list follows what the user sees. Row moves swap cell
 * values between neighbouring rows rather than moving row objects. Exceptions in the handlers are
 * caught and logged through Logger instead of being passed on. Closing the form closes the Word
 * document held in MobjSourceDocument without saving it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmImportProfiles : System.Windows.Forms.Form
    {
        #region Button Click Events

        /// <summary>
        /// This event click sets the mapping action to append for the variables of the variable grid
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void tsmiAppendAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Each row is matched to a target-document variable through the TargetVariableName
                // cell, compared case-insensitively. Rows whose name matches no variable are left
                // unchanged.
                foreach (DataGridViewRow LobjRow in dgvVariables.Rows)
                {
                    // A null TargetVariableName cell throws here, which jumps to the catch and
                    // skips the rebind and validation for the whole click.
                    string LsVariableName = ((DataGridViewTextBoxCell)LobjRow.Cells["TargetVariableName"]).Value.ToString();
                    Variable LobjVariable = MobjAllTargetDocumentVariables.Variable.FirstOrDefault(LobjVar => LobjVar.VariableName.Equals(LsVariableName, StringComparison.OrdinalIgnoreCase));

                    if (LobjVariable != null)
                    {
                        // Variables whose type is listed in Constants.Ms_DATA_TYPES, or that allow
                        // multiple values, are not switched to append. Their names are collected
                        // instead as tab-indented lines in MobjSbVariables, e.g. "\t- Amount\n",
                        // and that text is then passed to ValidateRecord.
                        if (Constants.Ms_DATA_TYPES.Contains(LobjVariable.Type) || LobjVariable.AllowMultiple)
                        {
                            MobjSbVariables.Append("\t- " + LsVariableName + "\n");
                        }
                        else
                        {
                            ((DataGridViewComboBoxCell)LobjRow.Cells["Action"]).Value = Constants.Ms_IMPORT_ACTIONS[1]; //append
                        }
                    }
                }
                // Rebinding copies the new Action values into the profile model before validation
                // runs.
                RebindGrid(dgvVariables);
                ValidateRecord(MobjSbVariables);
            }
            catch(Exception ex)
            {
                Logger.Log(frmImportProfiles.MobjLog, Resources.ICM_AddIn_DialogCaption,
                     nameof(tsmiAppendAll_Click), ex.ToString(), LogLevel.ERROR, true);
            }
        }

        /// <summary>
        /// This event click changes the mapping action to replace for all variables
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void tsmiReplaceAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike append-all, every row is switched to index 0 of Ms_IMPORT_ACTIONS
                // whatever the variable's type.
                foreach (var LobjRow in dgvVariables.Rows)
                {
                    ((DataGridViewComboBoxCell)((DataGridViewRow)LobjRow).Cells["Action"]).Value = Constants.Ms_IMPORT_ACTIONS[0];   //replace
                }
                RebindGrid(dgvVariables);
            }
            catch (Exception ex)
            {
                Logger.Log(frmImportProfiles.MobjLog, Resources.ICM_AddIn_DialogCaption,
                     nameof(tsmiReplaceAll_Click), ex.ToString(), LogLevel.ERROR, true);
            }
        }

        /// <summary>
        /// This event moves up the selected variable by one row.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Selected indices are sorted ascending so that a contiguous block moves up
                // intact. For rows 3 and 4, row 3 is swapped with 2 and then row 4 with 3, leaving
                // original rows 3, 4 and 2 at positions 2, 3 and 4.
                List<int> LobjRows = dgvVariables.SelectedRows.OfType<DataGridViewRow>().OrderBy(LobjRow => LobjRow.Index).Select(LobjRow => LobjRow.Index).ToList();
                // The selection is cleared and rebuilt below so that it follows the moved rows to
                // their new positions.
                dgvVariables.ClearSelection();

                int LiCount = LobjRows.Count;
                // When several rows are selected and one of them is row 0, the run of consecutive
                // indices starting at 0 cannot move up, so it stays in place and is only
                // reselected. For example, selection 0, 1, 3 keeps rows 0 and 1 and moves only row
                // 3. Without this step, row 1 would swap above row 0 and reverse the block's
                // order.
                if (LiCount > 1)
                {
                    if (LobjRows.FirstOrDefault() == 0)
                    {
                        int LiSelectedCount = 0;
                        for (int LiRows = 0; LiRows < LiCount; LiRows++)
                        {
                            if (LiRows == 0)
                            {
                                LiSelectedCount++;
                                dgvVariables.Rows[LiRows].Selected = true;
                            }
                            else
                            {
                                // The run ends at the first gap, so for selection 0, 2 only row 0
                                // is counted.
                                if (LobjRows[LiRows] - LobjRows[LiRows - 1] == 1)
                                {
                                    LiSelectedCount++;
                                    dgvVariables.Rows[LobjRows[LiRows]].Selected = true;
                                }
                                else
                                    break;
                            }
                        }
                        // The pinned run is removed so the loop below moves only the remaining
                        // rows.
                        LobjRows.RemoveRange(0, LiSelectedCount);
                    }
                }

                foreach (int LiIndex in LobjRows)
                {
                    // A single selected row already at the top is reselected and left where it is.
                    if (LiIndex == 0)
                        dgvVariables.Rows[LiIndex].Selected = true;
                    else
                    {
                        DataGridViewRow LobjCurrRow = dgvVariables.Rows[LiIndex];
                        DataGridViewRow LobjPrevRow = dgvVariables.Rows[LiIndex - 1];
                        // Only the display, name and action cells are swapped. The CheckVariables
                        // and ImportOrder cells stay with the row position, so after RebindGrid a
                        // moved variable takes the import order of its new position.
                        SwapValues(LobjCurrRow, LobjPrevRow, "SourceVariable");
                        SwapValues(LobjCurrRow, LobjPrevRow, "TargetVariable");
                        SwapValues(LobjCurrRow, LobjPrevRow, "SourceVariableName");
                        SwapValues(LobjCurrRow, LobjPrevRow, "TargetVariableName");
                        SwapValues(LobjCurrRow, LobjPrevRow, "Action");
                        // Selecting the previous row keeps the moved variable highlighted.
                        LobjPrevRow.Selected = true;
                    }
                }
                RebindGrid(dgvVariables);
            }
            catch (Exception ex)
            {
                Logger.Log(frmImportProfiles.MobjLog, Resources.ICM_AddIn_DialogCaption,
                     nameof(tsmiUp_Click), ex.ToString(), LogLevel.ERROR, true);
            }
        }

        /// <summary>
        /// Exchanges the value of one named column between two rows through a temporary. The row
        /// objects themselves keep their indexes.
        /// </summary>
        private static void SwapValues(DataGridViewRow LobjRow, DataGridViewRow LobjSwapRow, string PsColumnName)
        {
            object LsRow = LobjRow.Cells[PsColumnName].Value;
            LobjRow.Cells[PsColumnName].Value = LobjSwapRow.Cells[PsColumnName].Value;
            LobjSwapRow.Cells[PsColumnName].Value = LsRow;
        }

        /// <summary>
        /// This function is used to reload the given datagridview with latest data from import profile model object
        /// </summary>
        /// <param name="PobjDataGridView"></param>
        public void RebindGrid(DataGridView PobjDataGridView)
        {
            try
            {
                // Clearing first and then adding every row in grid order makes the model list a
                // full copy of the grid, in display order.
                MobjImportProfile.Variables.Variable.Clear();
                foreach (DataGridViewRow row in PobjDataGridView.Rows)
                {
                    ImportVariableInfo LobjTargetDataMapVariable = new ImportVariableInfo();
                    // Convert.ToBoolean and Convert.ToInt32 turn a null cell into false and 0. The
                    // ToString calls below, however, throw on a null cell value.
                    LobjTargetDataMapVariable.IsCheck = Convert.ToBoolean(row.Cells["CheckVariables"].Value);
                    LobjTargetDataMapVariable.ImportOrder = Convert.ToInt32(row.Cells["ImportOrder"].Value);
                    // If one of these throws, the catch logs it and the model keeps only the rows
                    // added before the failing one.
                    LobjTargetDataMapVariable.DisplaySourceVariable = row.Cells["SourceVariable"].Value.ToString();
                    LobjTargetDataMapVariable.DisplayTargetVariable = row.Cells["TargetVariable"].Value.ToString();
                    LobjTargetDataMapVariable.Action = row.Cells["Action"].Value.ToString();
                    LobjTargetDataMapVariable.SourceVariable = row.Cells["SourceVariableName"].Value.ToString();
                    LobjTargetDataMapVariable.TargetVariable = row.Cells["TargetVariableName"].Value.ToString();
                    MobjImportProfile.Variables.Variable.Add(LobjTargetDataMapVariable);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(frmImportProfiles.MobjLog, Resources.ICM_AddIn_DialogCaption,
                           Resources.Rebind_Grid, ex.ToString(), LogLevel.ERROR, true);
            }
        }

        /// <summary>
        /// This event moves down the selected variable by one row.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiDown_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty grid this is -1, and there are no selected rows to process.
                int LiLargestIndex = dgvVariables.Rows.Count - 1;
                // Indices are sorted descending, the mirror of moving up: the lowest selected row
                // moves last, so a contiguous block shifts down intact.
                List<int> LobjRows = dgvVariables.SelectedRows.OfType<DataGridViewRow>().OrderByDescending(LobjRow => LobjRow.Index).Select(LobjRow => LobjRow.Index).ToList();
                dgvVariables.ClearSelection();

                int LiCount = LobjRows.Count;
                // Unlike moving up, this check runs even when only one row is selected, so a
                // single selection on the last row is handled here.
                if (LiCount > 0)
                {
                    // If the last row is selected, the consecutive run ending at it cannot move
                    // down, so it is reselected and removed from the list. For example, in a
                    // 10-row grid a selection of 9, 8, 6 keeps rows 9 and 8 and moves only row 6
                    // to position 7.
                    if (LobjRows[0] == LiLargestIndex)
                    {
                        int LiSelectedCount = 0;
                        for (int LiRows = 0; LiRows < LiCount; LiRows++)
                        {
                            if (LobjRows[LiRows] == LiLargestIndex)
                            {
                                LiSelectedCount++;                                
                                dgvVariables.Rows[LobjRows[LiRows]].Selected = true;
                            }
                            else
                            {
                                // In descending order, each row in the run is exactly 1 below the
                                // previous entry, and any gap ends the run.
                                if (LobjRows[LiRows - 1] - LobjRows[LiRows] == 1)
                                {
                                    LiSelectedCount++;
                                    dgvVariables.Rows[LobjRows[LiRows]].Selected = true;
                                }
                                else
                                    break;
                            }
                        }
                        LobjRows.RemoveRange(0, LiSelectedCount);
                    }
                }

                foreach (int LiIndex in LobjRows)
                {
                    if (LiIndex == LiLargestIndex)
                        dgvVariables.Rows[LiIndex].Selected = true;
                    else
                    {
                        DataGridViewRow LobjCurrRow = dgvVariables.Rows[LiIndex];
                        DataGridViewRow LobjNextRow = dgvVariables.Rows[LiIndex + 1];
                        // As with moving up, the check and import-order cells stay with their
                        // positions while the other five cells move.
                        SwapValues(LobjCurrRow, LobjNextRow, "SourceVariable");
                        SwapValues(LobjCurrRow, LobjNextRow, "TargetVariable");
                        SwapValues(LobjCurrRow, LobjNextRow, "SourceVariableName");
                        SwapValues(LobjCurrRow, LobjNextRow, "TargetVariableName");
                        SwapValues(LobjCurrRow, LobjNextRow, "Action");
                        LobjNextRow.Selected = true;
                    }
                }
                // The model is rebuilt so that its order matches the new row order.
                RebindGrid(dgvVariables);
            }
            catch (Exception ex)
            {
                Logger.Log(frmImportProfiles.MobjLog, Resources.ICM_AddIn_DialogCaption,
                     nameof(tsmiDown_Click), ex.ToString(), LogLevel.ERROR, true);
            }
        }

        #endregion

        #region Data Grid Events

        /// <summary>
        /// Open the edit dialog on double click
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void dgvVariables_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready,false);
                // Hit testing at the mouse position returns row -1 for headers and for empty space
                // below the rows, which the check below ignores.
                var hit = dgvVariables.HitTest(e.X, e.Y);
                int LiSelectedRow = hit.RowIndex;
                if (dgvVariables.RowCount != 0 && LiSelectedRow != -1)
                {
                    object LsValue = dgvVariables.Rows[LiSelectedRow].Cells["ImportOrder"].Value;
                    // A null ImportOrder cell is passed to the dialog as -1.
                    int LiImportOrder = LsValue != null ? Convert.ToInt32(LsValue) : -1; ;

                    // Both variable lists are copied into new lists sorted by name before they go
                    // to the dialog. The document collections keep their own order.
                    List<Variable> LobjTargetVariable = MobjAllTargetDocumentVariables.Variable.OrderBy(LobjVar => LobjVar.VariableName).ToList();
                    List<Variable> LobjSourceVariable = MobjAllSourceDocumentVariables.Variable.OrderBy(LobjVar => LobjVar.VariableName).ToList();
                    // The dialog receives the profile, this form, the row index and the import
                    // order, and is shown modally. The using block disposes it once ShowDialog
                    // returns.
                    using (frmAddNewMapping LobjAddNewForm = new frmAddNewMapping(Globals.ThisAddIn.Application, LobjSourceVariable, LobjTargetVariable, MobjImportProfile, this, LiSelectedRow, LiImportOrder))
                    {
                        LobjAddNewForm.StartPosition = FormStartPosition.CenterScreen;
                        // The dialog's captions, description and icons are switched to the edit
                        // variant.
                        LobjAddNewForm.ucTitleBar.Title.Text = PriteZo.WELVANIX.ICM.Properties.Resources.frmEditUserImportProfile_lblTitle;
                        LobjAddNewForm.ucPageHead.Title.Text = PriteZo.WELVANIX.ICM.Properties.Resources.frmEditUserImportProfile_lblTitle;
                        LobjAddNewForm.Text = PriteZo.WELVANIX.ICM.Properties.Resources.frmEditUserImportProfile_lblTitle;
                        LobjAddNewForm.ucPageHead.lblStepDesc.Text = PriteZo.WELVANIX.ICM.Properties.Resources.frm_AddMapping_HeadTitle_Description;
                        LobjAddNewForm.ucTitleBar.IconImageBox.Image = PriteZo.WELVANIX.ICM.Properties.Resources.AddVariable_16x16;
                        LobjAddNewForm.ucPageHead.IconImageBox.Image = PriteZo.WELVANIX.ICM.Properties.Resources.AddVariable;
                        LobjAddNewForm.Icon = Icon.FromHandle(PriteZo.WELVANIX.ICM.Properties.Resources.AddVariable.GetHicon());
                        LobjAddNewForm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(frmImportProfiles.MobjLog, Resources.ICM_AddIn_DialogCaption,
                     nameof(dgvVariables_MouseDoubleClick), ex.ToString(), LogLevel.ERROR, true);
            }
        }

        /// <summary>
        /// Handling the comboboxes selection change event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DataGridViewEditingControlShowingEventArgs</param>
        private void dgvVariables_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (e.Control is System.Windows.Forms.ComboBox)
                {
                    MobjComboBox = (System.Windows.Forms.ComboBox)e.Control;
                    if (MobjComboBox != null)
                    {
                        // The grid can hand back the same combo-box editing control for different
                        // cells, so the handler is removed before it is added to keep it attached
                        // only once.
                        MobjComboBox.SelectionChangeCommitted -= new EventHandler(MobjComboBox_SelectionChangeCommitted);
                        MobjComboBox.SelectionChangeCommitted += new EventHandler(MobjComboBox_SelectionChangeCommitted);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(frmImportProfiles.MobjLog, Resources.ICM_AddIn_DialogCaption,
                     nameof(dgvVariables_EditingControlShowing), ex.ToString(), LogLevel.ERROR, true);
            }
        }
        
        private void MobjComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                int LiSelectedIndex = ((ComboBox)sender).SelectedIndex;
            }
            catch (Exception ex)
            {
                Logger.Log(frmImportProfiles.MobjLog, Resources.ICM_AddIn_DialogCaption,
                     nameof(MobjComboBox_SelectionChangeCommitted), ex.ToString(), LogLevel.WARN);
            }
        }

        /// <summary>
        /// Does the same as the double-click handler for a given row index. However, it first shows
        /// a warning and opens no dialog when the source document has no variables, and it leaves
        /// the step description label unset.
        /// </summary>
        private void OpenEditDialog(int LiSelectedRowIndex)
        {
            try
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                if (dgvVariables.RowCount != 0 && LiSelectedRowIndex != -1)
                {
                    List<Variable> LobjTargetVariable = MobjAllTargetDocumentVariables.Variable.OrderBy(LobjVar => LobjVar.VariableName).ToList();
                    List<Variable> LobjSourceVariable = MobjAllSourceDocumentVariables.Variable.OrderBy(LobjVar => LobjVar.VariableName).ToList();

                    if (MobjAllSourceDocumentVariables.Variable.Count > 0)
                    {
                        object LsValue = dgvVariables.Rows[LiSelectedRowIndex].Cells["ImportOrder"].Value;
                        int LiImportOrder = LsValue != null ? Convert.ToInt32(LsValue) : -1; ;

                        using (frmAddNewMapping LobjAddNewForm = new frmAddNewMapping(Globals.ThisAddIn.Application, LobjSourceVariable, LobjTargetVariable, MobjImportProfile, this, LiSelectedRowIndex, LiImportOrder))
                        {
                            LobjAddNewForm.StartPosition = FormStartPosition.CenterScreen;
                            LobjAddNewForm.ucTitleBar.Title.Text = PriteZo.WELVANIX.ICM.Properties.Resources.frmEditUserImportProfile_lblTitle;
                            LobjAddNewForm.ucPageHead.Title.Text = PriteZo.WELVANIX.ICM.Properties.Resources.frmEditUserImportProfile_lblTitle;
                            LobjAddNewForm.Text = PriteZo.WELVANIX.ICM.Properties.Resources.frmEditUserImportProfile_lblTitle;
                            LobjAddNewForm.ucTitleBar.IconImageBox.Image = PriteZo.WELVANIX.ICM.Properties.Resources.AddVariable_16x16;
                            LobjAddNewForm.ucPageHead.IconImageBox.Image = PriteZo.WELVANIX.ICM.Properties.Resources.AddVariable;
                            LobjAddNewForm.Icon = Icon.FromHandle(PriteZo.WELVANIX.ICM.Properties.Resources.AddVariable.GetHicon());
                            LobjAddNewForm.ShowDialog();
                        }
                    }
                    else
                    {
                        // The warning uses this form's title bar text as its caption.
                        System.Windows.Forms.MessageBox.Show(Resources.Variables_Missing_In_Source, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(frmImportProfiles.MobjLog, Resources.ICM_AddIn_DialogCaption,
                     Resources.Open_EditDialog, ex.ToString(), LogLevel.ERROR, true);
            }
        }

        /// <summary>
        /// Entering an editable combo-box cell starts editing and drops its list open, so a single
        /// click shows the choices.
        /// </summary>
        private void dgvVariables_CellEnter(object PobJSender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report an index of -1 and are ignored.
                if ((e.RowIndex != -1) && (e.ColumnIndex != -1))
                {
                    var LobjView = PobJSender as DataGridView;

                    var LobjCell = LobjView[e.ColumnIndex, e.RowIndex];
                    if ((LobjCell is DataGridViewComboBoxCell) && !LobjCell.ReadOnly)
                    {
                        // BeginEdit must run first so that EditingControl exists before its
                        // dropdown is opened.
                        LobjView.BeginEdit(true);
                        ((ComboBox)LobjView.EditingControl).DroppedDown = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(frmImportProfiles.MobjLog, Resources.ICM_AddIn_DialogCaption,
                     nameof(dgvVariables_CellEnter), ex.ToString(), LogLevel.ERROR, true);
            }
        }

        #endregion

        private void frmImportProfiles_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the form always goes through CloseTargetDocument, which acts on
            // MobjSourceDocument.
            CloseTargetDocument();
        }

        private void CloseTargetDocument()
        {
            try
            {
                // Because the field is set to null after a successful close, later calls return
                // here.
                if (MobjSourceDocument == null)
                    return;

                // Marking the document as saved and passing wdDoNotSaveChanges closes it without a
                // save prompt and discards any changes.
                MobjSourceDocument.Saved = true;
                object LobjSaveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
                // Missing.Value fills the optional COM parameters, which the interop Close method
                // takes by reference. Close is called through the _Document interface because on
                // Document the name Close also refers to an event.
                object LobjOriginalFormat = System.Reflection.Missing.Value;
                object LobjRouteDocument = System.Reflection.Missing.Value;
                ((Microsoft.Office.Interop.Word._Document)MobjSourceDocument).Close(ref LobjSaveChanges, ref LobjOriginalFormat, ref LobjRouteDocument);
                MobjSourceDocument = null;
            }
            catch (Exception ex)
            {
                Logger.Log(frmImportProfiles.MobjLog, Resources.ICM_AddIn_DialogCaption,
                      Resources.CloseTargetDocument, ex.ToString(), LogLevel.ERROR, true);
            }
        }

        private void dgvVariables_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation.Equals(ScrollOrientation.HorizontalScroll))
            {
                // The header checkbox sits outside the grid, so horizontal scrolling moves it by
                // the scroll delta. Scrolling from 0 to 30 shifts it 30 pixels left, and scrolling
                // back from 30 to 0 shifts it 30 pixels right.
                MobjHeaderCheckBox.Location = new System.Drawing.Point(MobjHeaderCheckBox.Location.X - (e.NewValue - e.OldValue), MobjHeaderCheckBox.Location.Y);
            }

            //Because checkbox is outside the DataGridView, even when deleting the columns, the checkbox is not being hidden.
            if (MobjHeaderCheckBox.Location.X < 0)
            {
                // Once it has moved past the left edge it is hidden. Vertical scrolling does not
                // move it but still re-applies this check.
                MobjHeaderCheckBox.Visible = false;
            }
            else
            {
                MobjHeaderCheckBox.Visible = true;
            }
        }

        private void dgvVariables_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // After any column width change, the checkbox is shown again when either stored width
            // field equals the minimum width of grid column 2 or 3. Its position is not changed
            // here.
            if (LiSourceVariableColumn.Equals(dgvVariables.Columns[2].MinimumWidth) || LiTargetVariableColumn.Equals(dgvVariables.Columns[3].MinimumWidth))
            {
                MobjHeaderCheckBox.Visible = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only when called through Dispose rather
            // than from a finalizer. The base Form then releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
