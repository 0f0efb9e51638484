/*
 * A borderless Word add-in dialog lists the variable sets stored in the active document and lets
 * the user add, edit, delete and mark them active or inactive. The user acts through a link, a
 * double-click, or a right-click or keyboard context menu. Each action looks up the selected row's
 * name in the cached MobjVariables model and re-reads the document's variables through
 * Utility.GetVariables under "urn:cpt:variables". It writes the change back through the Utility
 * helpers, then calls BindVariablesGrid to rebuild the grid and replace MobjVariables. Add and
 * edit open a child frmVariableSet dialog and pass this form into it. UpdateProgress reports each
 * step in the footer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.ICM.Properties;
using Microsoft.Office.Core;
using PriteZo.WELVANIX.ICM.NativeClass;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using Variables = PriteZo.WELVANIX.ICM.Model.Variables;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmManageVariablesSet : Form
    {
        /// <summary>
        /// Used by pnlTitle_MouseMove in the designer partial: after ReleaseCapture, it sends a
        /// non-client left-button-down on the caption, so the user can drag this borderless form by
        /// its title bar.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;
        #region Private Variables

        /// <summary>
        /// Filled by SetTooltipText during Load for the link, the close button and the grid;
        /// btnClose_Click sets it to null before closing.
        /// </summary>
        private ToolTip MobjToolTip = new ToolTip();
        /// <summary>
        /// The logger is keyed by this class's type, and every handler passes it to Logger.Log
        /// along with a method name string.
        /// </summary>
        private static readonly log4net.ILog MobjLog = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
        /// <summary>
        /// Set only by the parameterized constructor and read only by OnPaintBackground for theme
        /// colours; the handlers use Globals.ThisAddIn.Application instead.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application MobjWordTopicApplication;
        /// <summary>
        /// The edit, delete and mark handlers fill this lazily from the add-in's ActiveDocument the
        /// first time they find it null. After that they reuse it until btnClose_Click clears it.
        /// </summary>
        private Microsoft.Office.Interop.Word.Document MobjActiveDocument;
        /// <summary>
        /// Rows are matched to entries of this model by name. BindVariablesGrid replaces it from
        /// the document after every change, and the mark handlers copy it to
        /// Globals.ThisAddIn.MobjVariables.
        /// </summary>
        public Variables MobjVariables;

        #region Constructor

        /// <summary>
        /// Parameterless constructor invoked when designer is shown
        /// </summary>
        public frmManageVariablesSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Parameterized constructor which is invoked by the consumer
        /// </summary>
        public frmManageVariablesSet(Microsoft.Office.Interop.Word.Application PobjWordTopicApplication)
        {
            InitializeComponent();

            MobjWordTopicApplication = PobjWordTopicApplication;

        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the Load event of the frmManageVariablesSet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmManageVariablesSet_Load(object sender, EventArgs e)
        {
            try
            {
                ucPageFooter.lblSeparator.Visible = false;

                // Header texts are looked up by the designer column names. GetDataTable reuses the
                // same names as DataTable column names, so renaming a grid column affects both
                // places.
                UpdateDataGridViewColumnHeaders(dgvVariableSet);
                // BindVariablesGrid already stores its result in MobjVariables; this assignment
                // stores the same object again.
                MobjVariables = this.BindVariablesGrid();
                SetTooltipText();

                // Starts with the Ready message and the progress bar hidden.
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
            }
            catch (Exception ex)
            {
                // A failure during load is only logged; the form still opens with whatever was
                // bound before the exception.
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "frmManageVariablesSet_Load", ex.ToString(), LogLevel.ERROR, true);
            }
        }

        /// <summary>
        /// Paints the background / Backgroung ColorS
        /// </summary>
        /// <param name="PobjPointEventArgs"></param>
        protected override void OnPaintBackground(PaintEventArgs PobjPointEventArgs)
        {
            // InitLook runs on every background paint, before its colour fields are read for the
            // brush below.
            OfficeThemeUtils.Instance.InitLook(MobjWordTopicApplication);

            // A 90 degree angle makes the gradient run from the theme back colour at the top to
            // the light fore colour at the bottom of the client area. The using block disposes the
            // brush after the fill.
            using (var LobjBrush = new System.Drawing.Drawing2D.LinearGradientBrush(ClientRectangle, OfficeThemeUtils.Instance.MobjBackColor, OfficeThemeUtils.Instance.MobjForeColorLight, 90F))
            {
                PobjPointEventArgs.Graphics.FillRectangle(LobjBrush, ClientRectangle);
                // The heading title and its separator are recoloured during each paint, so they
                // take the dark theme colour that goes with the gradient.
                ucPageHead.lblTitle.ForeColor = ucPageHead.pnlSeperator.BackColor = OfficeThemeUtils.Instance.MobjForeColorDark;
            }
        }

        /// <summary>
        /// Handles the LinkClicked event of the lnkAddNew control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void lnkAddNew_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A null result ends the handler at once. Otherwise the returned document still
                // has to pass HasActiveDocument and CheckIsOperationAllowed before the dialog
                // opens.
                Document LobjActiveDoc = ThisAddIn.IsProtectedOrReadOnlyDocument(true, null);
                if (LobjActiveDoc == null) return;

                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    if (!Utility.CheckIsOperationAllowed(LobjActiveDoc))
                        return;

                    int LnOldTrackedRevisions = LobjActiveDoc.Revisions.Count;
                    // The child dialog receives the Word application and this form; the using
                    // block disposes it after ShowDialog returns.
                    using (frmVariableSet LobjVariableSet = new frmVariableSet(Globals.ThisAddIn.Application, this))
                    {
                        // Configures the shared frmVariableSet for add mode: centred, with the add
                        // title in three places, the set icons, the description shown and the help
                        // button hidden.
                        LobjVariableSet.StartPosition = FormStartPosition.CenterScreen;
                        LobjVariableSet.ucPageHeading.lblTitle.Text = Resources.frmVariableSet_lblTitle;
                        LobjVariableSet.ucTitleBar.Title.Text = Resources.frmVariableSet_lblTitle;
                        LobjVariableSet.Text = Resources.frmVariableSet_lblTitle;
                        LobjVariableSet.ucTitleBar.IconImageBox.Image = Resources.VariableSetIcon16x;
                        LobjVariableSet.ucPageHeading.IconImageBox.Image = Resources.VariableAssociation32x;
                        LobjVariableSet.ucPageHeading.lblStepDesc.Visible = true;
                        LobjVariableSet.ucPageHeading.pbHelp.Visible = false;
                        LobjVariableSet.ucPageHeading.lblStepDesc.Text = Resources.frmVariablesSet_lblDescription;
                        LobjVariableSet.Icon = Icon.FromHandle(Resources.ManageVariables.GetHicon());
                        DialogResult LobjResult = LobjVariableSet.ShowDialog();
                        // Both OK and Cancel set the "variables added" status, and any other
                        // result sets Ready. The finally block then sets Ready again in every
                        // case.
                        if (LobjResult == DialogResult.OK || LobjResult == DialogResult.Cancel)
                        {
                            UpdateProgress(Resources.ProgressBarStatus_VariablesAdded, false);
                        }
                        else
                        {
                            UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                        }
                    }
                }
                LobjActiveDoc = null;
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "lnkAddNew_LinkClicked", ex.ToString(), LogLevel.ERROR, true);
            }
            finally
            {
                // Runs on every exit, including the early returns and a logged exception.
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
            }
        }

        /// <summary>
        /// Handles the MouseDown event of the dgvVariableSet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void dgvVariableSet_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A right-click clears the selection first, so ShowContextMenu ends up selecting
                // only the row under the pointer. Any other button detaches the menu until the
                // next right-click or key press attaches it again.
                if (e.Button == MouseButtons.Right)
                {
                    dgvVariableSet.ClearSelection();                    
                    ShowContextMenu(e);
                }
                else
                {
                    dgvVariableSet.ContextMenuStrip = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "dgvVariables_MouseDown", ex.ToString(), LogLevel.ERROR, true);
                UpdateProgress(Resources.ProgressBarStatus_Error, false);
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the dgvVariableSet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void dgvVariableSet_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // This key code opens the menu without a pointer position. With a null argument,
                // ShowContextMenu leaves the current selection as it is and only sets which items
                // are enabled.
                if (e.KeyValue == 93)
                {
                    ShowContextMenu(null);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "dgvVariableSet_KeyDown", ex.ToString(), LogLevel.ERROR, true);
            }
        }

        /// <summary>
        /// Handles the MouseDoubleClick event of the dgvVariableSet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void dgvVariableSet_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                // This is a placeholder; OpenEditVariableDialog returns the entry it looks up from
                // the selected row's name.
                PriteZo.WELVANIX.ICM.Model.VariableSet LobjVarToEdit = new VariableSet();

                if (MobjActiveDocument == null)
                {
                    MobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
                }
                if (!Utility.CheckIsOperationAllowed(MobjActiveDocument))
                    return;
                // The hit test uses the double-click point. RowIndex is -1 on the header or on the
                // empty area below the rows, and in that case no dialog opens.
                DataGridView.HitTestInfo hitTestInfo = dgvVariableSet.HitTest(e.X, e.Y);

                int rowIndexFromMouseDown = hitTestInfo.RowIndex;

                // A double-click needs a non-empty grid, a selected row and a hit on a real row.
                // All three must hold before the edit dialog opens for the selected row.
                if (dgvVariableSet.RowCount != 0 && dgvVariableSet.SelectedRows.Count != 0 && dgvVariableSet.SelectedRows[0].Index != -1 && rowIndexFromMouseDown != -1)
                {
                    LobjVarToEdit = OpenEditVariableDialog(LobjVarToEdit);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "dgvVariables_MouseDoubleClick", ex.ToString(), LogLevel.ERROR, true);
                UpdateProgress(Resources.ProgressBarStatus_Error, false);
            }
        }

        /// <summary>
        /// Reached from the context menu, so there is no hit test. It relies on the row that
        /// ShowContextMenu selected, and IsRowSelected alerts the user before the try block when
        /// none is selected.
        /// </summary>
        private void tsmiEdit_Click(object sender, EventArgs e)
        {
            if (!IsRowSelected(true)) { return; }
            try
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);

                PriteZo.WELVANIX.ICM.Model.VariableSet LobjVarToEdit = new VariableSet();

                if (MobjActiveDocument == null)
                {
                    MobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
                }
                if (!Utility.CheckIsOperationAllowed(MobjActiveDocument))
                    return;

                if (dgvVariableSet.RowCount != 0 && dgvVariableSet.SelectedRows.Count != 0 && dgvVariableSet.SelectedRows[0].Index != -1)
                {
                    LobjVarToEdit = OpenEditVariableDialog(LobjVarToEdit);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "tsmiEdit_Click", ex.ToString(), LogLevel.ERROR, true);
                UpdateProgress(Resources.ProgressBarStatus_Error, false);
            }
        }


        /// <summary>
        /// Returns false when no row is selected. If PbShowAlert is true, it also shows a warning
        /// captioned with the title bar text. The designer sets MultiSelect to false, so at most
        /// one row can be selected.
        /// </summary>
        private bool IsRowSelected(bool PbShowAlert)
        {
            if (dgvVariableSet.SelectedRows.Count == 0)
            {
                if (PbShowAlert)
                {
                    MessageBox.Show(Resources.frmManageVariables_AlertMessage_RowSelectionIsEmpty, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return false;
            }
            return true;

        }
        /// <summary>
        /// Follows the same checks and the same child dialog set-up as lnkAddNew_LinkClicked. This
        /// one has no finally block, so the status set after the dialog stays in place.
        /// </summary>
        private void tsmiAddNew_Click(object sender, System.EventArgs e)
        {
            try
            {
                Document LobjActiveDoc = ThisAddIn.IsProtectedOrReadOnlyDocument(true, null);
                if (LobjActiveDoc == null) return;

                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    if (!Utility.CheckIsOperationAllowed(LobjActiveDoc))
                        return;

                    int LnOldTrackedRevisions = LobjActiveDoc.Revisions.Count;
                    using (frmVariableSet LobjVariableSet = new frmVariableSet(Globals.ThisAddIn.Application, this))
                    {
                        LobjVariableSet.StartPosition = FormStartPosition.CenterScreen;
                        LobjVariableSet.ucPageHeading.lblTitle.Text = Resources.frmVariableSet_lblTitle;
                        LobjVariableSet.ucTitleBar.Title.Text = Resources.frmVariableSet_lblTitle;
                        LobjVariableSet.Text = Resources.frmVariableSet_lblTitle;
                        LobjVariableSet.ucTitleBar.IconImageBox.Image = Resources.VariableSetIcon16x;
                        LobjVariableSet.ucPageHeading.IconImageBox.Image = Resources.VariableAssociation32x;
                        LobjVariableSet.ucPageHeading.lblStepDesc.Visible = true;
                        LobjVariableSet.ucPageHeading.pbHelp.Visible = false;
                        LobjVariableSet.ucPageHeading.lblStepDesc.Text = Resources.frmVariablesSet_lblDescription;
                        LobjVariableSet.Icon = Icon.FromHandle(Resources.ManageVariables.GetHicon());
                        DialogResult LobjResult = LobjVariableSet.ShowDialog();
                        if (LobjResult == DialogResult.OK || LobjResult == DialogResult.Cancel)
                        {
                            UpdateProgress(Resources.ProgressBarStatus_VariablesAdded, false);
                        }
                        else
                        {
                            UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                        }
                    }
                }
                LobjActiveDoc = null;
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "lnkAddNew_LinkClicked", ex.ToString(), LogLevel.ERROR, true);
            }
        }

        /// <summary>
        /// Removes the selected variable set from the document. It first deletes the content
        /// controls tied to the set's name, then removes the set's node from the variables XML
        /// part, and finally rebuilds the grid and refreshes the ribbon menu.
        /// </summary>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            // Records whether this handler opened the custom undo record, so the finally block
            // closes only a record it started itself.
            bool IsOperationRecordingStarted = false;
            if (!IsRowSelected(true)) { return; }
            try
            {
                UpdateProgress(Resources.ProgressBarStatus_Processing, true);
                if (MobjActiveDocument == null)
                {
                    MobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
                }
                if (!Utility.CheckIsOperationAllowed(MobjActiveDocument))
                    return;

                if (dgvVariableSet.RowCount != 0 && dgvVariableSet.SelectedRows.Count != 0 && dgvVariableSet.SelectedRows[0].Index != -1)
                {
                    using (DataGridViewRow LobjRowToBeDeleted = dgvVariableSet.SelectedRows[0])
                    {
                        if (LobjRowToBeDeleted.Cells["VariableName"].Value != null)
                        {
                            // string.Equals(object) matches only a string cell value with exactly
                            // the same characters, case-sensitively. For example, "Region" does
                            // not match "region". The DataTable columns default to string, so the
                            // cell holds the name as a string.
                            PriteZo.WELVANIX.ICM.Model.VariableSet LobjVarToDelete = MobjVariables.VariableSet.Where(x => x.Name.Equals(LobjRowToBeDeleted.Cells["VariableName"].Value)).FirstOrDefault();
                            if (LobjVarToDelete != null)
                            {
                                // The custom undo record is used unless Word's Version string
                                // starts with "12". It is started only when no custom record is
                                // already recording, so all the document edits below form one undo
                                // step.
                                if (!Globals.ThisAddIn.Application.Version.StartsWith("12"))
                                {
                                    if (!Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                                    {
                                        Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Resources.CPTClipboardActionName);
                                        IsOperationRecordingStarted = true;
                                    }
                                }
                                CustomXMLPart LobjVariablePart = null;
                                // Re-reading gives the live CustomXMLPart, whose DocumentElement
                                // is edited below, and replaces the cached model with the
                                // document's current one.
                                MobjVariables = Utility.GetVariables(MobjActiveDocument, "urn:cpt:variables", out LobjVariablePart);

                                //Delete all associated content controls from the document.
                                DeleteContentControlsAssocitedWithVariable(MobjActiveDocument, LobjVarToDelete);

                                CustomXMLNode LobjVariableDocumentElement = LobjVariablePart.DocumentElement;
                                string sCodelistName = "";
                                // Deletes the node matched by the pair ("Name", set name) under
                                // the "VariableSet" element type, acting on the part's root
                                // element in the active document.
                                Utility.AddUpdateDeleteNode(LobjVarToDelete, LobjVariableDocumentElement, new KeyValuePair<string, string>("Name", LobjVarToDelete.Name), Action.Delete, "VariableSet", false, MobjActiveDocument, sCodelistName);

                                LobjVariablePart = null;
                                // Drops the deleted set from the model. BindVariablesGrid on the
                                // next line re-reads the document and replaces the model again.
                                MobjVariables.VariableSet = MobjVariables.VariableSet.Where(LobjVar => !LobjVar.Name.Equals(LobjRowToBeDeleted.Cells["VariableName"].Value)).ToList();
                                MobjVariables = this.BindVariablesGrid();
                                UpdateProgress(Resources.ProgressBarStatus_VariableSetDeleted, false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "tsmiDelete_Click", ex.ToString(), LogLevel.ERROR, true);
                UpdateProgress(Resources.ProgressBarStatus_Error, false);
            }
            finally
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                // Invalidating the ribbon's dynamic menu makes Word request its content again
                // after the set list changes.
                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("AddVariableSetDynamicMenu");
                // Ends the custom undo record only when this handler started it, so a record that
                // was already recording stays open.
                if (IsOperationRecordingStarted)
                {
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
            }
        }

        /// <summary>
        /// Deletes the content controls associted with variable.
        /// </summary>
        /// <param name="PobjDocument">The document.</param>
        /// <param name="PobjVariable">The variable.</param>
        private void DeleteContentControlsAssocitedWithVariable(Document PobjDocument, VariableSet PobjVariable)
        {
            //Delete all associated content controls from the document.
            List<ContentControl> LobjContentControls = Utility.GetContentControlsForVariable(PobjDocument, PobjVariable.Name);
            // Does nothing when no content control is tied to the variable name. Otherwise it
            // passes the whole list to DeleteVariable_Clicked with a null source control and a
            // null second argument.
            if (LobjContentControls.Count > 0)
            {
                ContentControl LobjSourceContentControl = null;
                Globals.ThisAddIn.DeleteVariable_Clicked(LobjSourceContentControl, null, LobjContentControls);
            }
        }

        /// <summary>
        /// Sets IsActive to true on the selected set and writes it back to the document, using the
        /// same lookup, re-read and rebind sequence as tsmiMarkAsInactive_Click.
        /// </summary>
        private void tsmiMarkAsActive_Click(object sender, EventArgs e)
        {
            if (!IsRowSelected(true)) { return; }

            try
            {
                UpdateProgress(Resources.ProgressBarStatus_Processing, true);
                PriteZo.WELVANIX.ICM.Model.VariableSet LobjVarToEdit = new VariableSet();

                if (MobjActiveDocument == null)
                {
                    MobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
                }
                if (!Utility.CheckIsOperationAllowed(MobjActiveDocument))
                    return;
                if (dgvVariableSet.RowCount != 0 && dgvVariableSet.SelectedRows.Count != 0 && dgvVariableSet.SelectedRows[0].Index != -1)
                {
                    using(DataGridViewRow LobjRowToBeUpdated = dgvVariableSet.SelectedRows[0])
                    {
                        if (LobjRowToBeUpdated.Cells["VariableName"].Value != null)
                        {
                            LobjVarToEdit = MobjVariables.VariableSet.Where(x => x.Name.Equals(LobjRowToBeUpdated.Cells["VariableName"].Value)).FirstOrDefault();
                            // Sets the flag on the cached entry before the re-read, so the object
                            // passed to AddUpdateVariableSet already carries the new state.
                            LobjVarToEdit.IsActive = true;
                            CustomXMLPart LobjVariablePart = null;
                            MobjVariables = Utility.GetVariables(MobjActiveDocument, "urn:cpt:variables", out LobjVariablePart);
                            // Writes the set to the XML part with Action.Update, keyed by its
                            // current name.
                            Utility.AddUpdateVariableSet(LobjVariablePart, LobjVarToEdit, LobjVarToEdit.Name, Action.Update, MobjActiveDocument);
                            LobjVariablePart = null;
                            // Applies the same flag to the matching entries in the model just read
                            // at 422; the rebind on the next line then reads the document again.
                            MobjVariables.VariableSet.Where(LobjVar => LobjVar.Name.Equals(LobjVarToEdit.Name)).ToList().ForEach(LobjVar => { LobjVar.IsActive = true; });
                            MobjVariables = this.BindVariablesGrid();
                        }
                        UpdateProgress(Resources.ProgressBarStatus_MarkedAsActive, false);

                        // BindVariablesGrid clears the selection, so the edited row is selected
                        // again by name and scrolled into view.
                        DataGridViewRetainRowSelection(dgvVariableSet, LobjVarToEdit.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "tsmiMarkAsActive_Click", ex.ToString(), LogLevel.ERROR, true);
                UpdateProgress(Resources.ProgressBarStatus_Error, false);
            }
            finally
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                
                // Runs even after an early return or a logged error. It gives the add-in this
                // form's model and then invalidates the ribbon's variable-set menu.
                Globals.ThisAddIn.MobjVariables = MobjVariables;
                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("AddVariableSetDynamicMenu");
            }
        }

        /// <summary>
        /// Compares names case-insensitively by lower-casing both sides, so "REGION" selects a row
        /// named "Region". It selects the first match, scrolls it to the top of the view and stops.
        /// With no match, the selection stays cleared.
        /// </summary>
        private void DataGridViewRetainRowSelection(DataGridView PobjDataGridView,string PsVariableName)
        {
            foreach (DataGridViewRow LobjRow in PobjDataGridView.Rows)
            {
                if (LobjRow.Cells["VariableName"].Value.ToString().ToLower().Equals(PsVariableName.ToLower()))
                {
                    LobjRow.Selected = true;
                    PobjDataGridView.FirstDisplayedScrollingRowIndex = LobjRow.Index;
                    break;
                }
            }
        }

        /// <summary>
        /// Mirrors tsmiMarkAsActive_Click with IsActive set to false. Here the row is reselected
        /// inside the null-name check.
        /// </summary>
        private void tsmiMarkAsInactive_Click(object sender, EventArgs e)
        {
            if (!IsRowSelected(true)) { return; }

            try
            {
                UpdateProgress(Resources.ProgressBarStatus_Processing, true);
                PriteZo.WELVANIX.ICM.Model.VariableSet LobjVarToEdit = new VariableSet();

                if (MobjActiveDocument == null)
                {
                    MobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
                }
                if (!Utility.CheckIsOperationAllowed(MobjActiveDocument))
                    return;

                if (dgvVariableSet.RowCount != 0 && dgvVariableSet.SelectedRows.Count != 0 && dgvVariableSet.SelectedRows[0].Index != -1)
                {
                    using(DataGridViewRow LobjRowToBeUpdated = dgvVariableSet.SelectedRows[0])
                    {
                        {
                            if (LobjRowToBeUpdated.Cells["VariableName"].Value != null)
                            {
                                LobjVarToEdit = MobjVariables.VariableSet.Where(x => x.Name.Equals(LobjRowToBeUpdated.Cells["VariableName"].Value)).FirstOrDefault();
                                LobjVarToEdit.IsActive = false;
                                CustomXMLPart LobjVariablePart = null;
                                MobjVariables = Utility.GetVariables(MobjActiveDocument, "urn:cpt:variables", out LobjVariablePart);
                                Utility.AddUpdateVariableSet(LobjVariablePart, LobjVarToEdit, LobjVarToEdit.Name, Action.Update, MobjActiveDocument);
                                LobjVariablePart = null;
                                MobjVariables.VariableSet.Where(LobjVar => LobjVar.Name.Equals(LobjVarToEdit.Name)).ToList().ForEach(LobjVar => { LobjVar.IsActive = false; });
                                MobjVariables = this.BindVariablesGrid();
                                DataGridViewRetainRowSelection(dgvVariableSet, LobjVarToEdit.Name);
                            }

                            UpdateProgress(Resources.ProgressBarStatus_MarkedAsInactive, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "tsmiMarkAsInactive_Click", ex.ToString(), LogLevel.ERROR, true);
                UpdateProgress(Resources.ProgressBarStatus_Error, false);
            }
            finally
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);

                Globals.ThisAddIn.MobjVariables = MobjVariables;
                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("AddVariableSetDynamicMenu");
            }
        }

        /// <summary>
        /// Clears the form's references before Close. The designer makes this button the form's
        /// CancelButton with DialogResult Cancel, so Escape also triggers this handler.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                MobjWordTopicApplication = null;
                MobjActiveDocument = null;
                MobjToolTip = null;
                this.Close();
                // Forces a garbage collection after the form closes.
                System.GC.Collect();
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "btnClose_Click", ex.ToString(), LogLevel.ERROR, true);
            }
        }

        #endregion
        /// <summary>
        /// Each text gets a leading space. Form controls get their tooltips through MobjToolTip,
        /// while the context-menu items use their own ToolTipText.
        /// </summary>
        private void SetTooltipText()
        {
            MobjToolTip.SetToolTip(lnkAddNew, " " + Resources.frmManageVariableSet_Tooltip_lnkAddNew);
            MobjToolTip.SetToolTip(btnClose, " " + Resources.frmManageVariables_Tooltip_btnClose);

            tsmiAddNew.ToolTipText = " " + Resources.frmManageVariableSet_Tooltip_lnkAddNew;
            MobjToolTip.SetToolTip(dgvVariableSet, " " + Resources.frmManageVariables_Tooltip_dgvVariables);
            tsmiEdit.ToolTipText = " " + Resources.frmManageVariableSet_Tooltip_tsmiEdit;
            tsmiMarkAsActive.ToolTipText = " " + Resources.frmManageVariableSet_Tooltip_tsmiMarkAsActive;
            tsmiMarkAsInactive.ToolTipText = " " + Resources.frmManageVariableSet_Tooltip_tsmiMarkAsInactive;
            tsmiDelete.ToolTipText = " " + Resources.frmManageVariableSet_Tooltip_tsmiDelete;
        }

        /// <summary>
        /// Resolves the selected row's name to a set in MobjVariables and opens frmVariableSet in
        /// edit mode with it. Afterwards it rebinds the grid and reselects the edited row. When the
        /// name cell is null, the parameter is passed through unchanged.
        /// </summary>
        private PriteZo.WELVANIX.ICM.Model.VariableSet OpenEditVariableDialog(PriteZo.WELVANIX.ICM.Model.VariableSet PobjVarToEdit)
        {
            using (DataGridViewRow LobjRowToBeUpdated = dgvVariableSet.SelectedRows[0])
            {
                if (LobjRowToBeUpdated.Cells["VariableName"].Value != null)
                {
                    PobjVarToEdit = MobjVariables.VariableSet.Where(LobjVar => LobjVar.Name.Equals(LobjRowToBeUpdated.Cells["VariableName"].Value)).FirstOrDefault();
                }
                // This constructor overload receives the set to edit in addition to the
                // application and this form.
                frmVariableSet LobjVariableSet = new frmVariableSet(Globals.ThisAddIn.Application, this, PobjVarToEdit);
                LobjVariableSet.StartPosition = FormStartPosition.CenterScreen;
                LobjVariableSet.ucTitleBar.IconImageBox.Image = Resources.VariableSetIcon16x;
                LobjVariableSet.ucPageHeading.IconImageBox.Image = Resources.VariableAssociation32x;
                LobjVariableSet.ucPageHeading.lblStepDesc.Visible = true;
                LobjVariableSet.ucPageHeading.pbHelp.Visible = false;
                LobjVariableSet.Text = Resources.frmAddVariableSet_lblTitle_EditVariable;
                LobjVariableSet.ucPageHeading.lblTitle.Text = Resources.frmAddVariableSet_lblTitle_EditVariable;
                LobjVariableSet.ucPageHeading.lblStepDesc.Text = Resources.frmEditVariableSet_Desc;
                LobjVariableSet.ucTitleBar.Title.Text = Resources.frmAddVariableSet_lblTitle_EditVariable;
                LobjVariableSet.Icon = Icon.FromHandle(Resources.AddVariable.GetHicon());
                DialogResult LobjResult = LobjVariableSet.ShowDialog();
                // Takes the child dialog's model when it has one. BindVariablesGrid on the next
                // line re-reads the active document, so the grid shows what is stored there.
                MobjVariables = LobjVariableSet.MobjVariables != null ? LobjVariableSet.MobjVariables : MobjVariables;
                MobjVariables = this.BindVariablesGrid();
                // For reselection, the child's newly added or updated set takes precedence over
                // the name the edit started with.
                if (LobjVariableSet.MobjNewlyAddedOrUpdatedVariableSet != null)
                {
                    DataGridViewRetainRowSelection(dgvVariableSet, LobjVariableSet.MobjNewlyAddedOrUpdatedVariableSet.Name);
                }
                else
                {
                    DataGridViewRetainRowSelection(dgvVariableSet, PobjVarToEdit.Name);
                }
                // As with adding, both OK and Cancel report the "updated" status, and any other
                // result reports Ready.
                if (LobjResult == DialogResult.OK || LobjResult == DialogResult.Cancel)
                {
                    UpdateProgress(Resources.ProgressBarStatus_VariableSetUpdated, false);
                }
                else
                {
                    UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                }
            }

            return PobjVarToEdit;
        }

        /// <summary>
        /// Updates the progress in status bar and show progressbar if PbShowProgressBar is True.
        /// </summary>
        /// <param name="PsMessage">The status message to be displayed.</param>
        /// <param name="PbShowProgressBar">if set to <c>true</c> [show progress bar].</param>
        private void UpdateProgress(string PsMessage, bool PbShowProgressBar)
        {
            // Refresh repaints the label at once, because the handlers run their document work
            // synchronously on the UI thread. ScreenRefresh then asks Word to redraw.
            ucPageFooter.lblProgressStatus.Text = PsMessage;
            ucPageFooter.lblProgressStatus.Refresh();
            // Busy states show a marquee bar; all other states hide the bar and switch it back to
            // block style.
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
        /// Sets the tool strip menu item enabled.
        /// </summary>
        /// <param name="PbIsEnabled">if set to <c>true</c> [PbIsEnabled].</param>
        private void SetToolStripMenuItemEnabled(bool PbIsEnabled)
        {
            // Add New is not touched here, so it stays enabled even when the grid is empty.
            tsmiDelete.Enabled = PbIsEnabled;
            tsmiEdit.Enabled = PbIsEnabled;
            tsmiMarkAsActive.Enabled = PbIsEnabled;
            tsmiMarkAsInactive.Enabled = PbIsEnabled;
        }

        /// <summary>
        /// Shows the context menu.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void ShowContextMenu(MouseEventArgs e)
        {
            // Attaches the menu on each call, because a left click detaches it in
            // dgvVariableSet_MouseDown.
            dgvVariableSet.ContextMenuStrip = cmManageVariables;

            DataGridView.HitTestInfo hitTestInfo = null;
            int rowIndex = -1;

            // Only mouse calls run a hit test; a keyboard call keeps rowIndex at -1, so the
            // selection is left alone.
            if (e != null)
            {
                hitTestInfo = dgvVariableSet.HitTest(e.X, e.Y);
                rowIndex = hitTestInfo.RowIndex;
            }

            if (dgvVariableSet.RowCount != 0 && rowIndex != -1)
            {
                dgvVariableSet.Rows[rowIndex].Selected = true;
            }
            // The item state depends on the row count, not on the selection. For example, a
            // right-click below the last of three rows clears the selection but enables Edit,
            // whose handler then shows the empty-selection alert.
            if (dgvVariableSet.RowCount != 0)
            {
                SetToolStripMenuItemEnabled(true);
            }
            else
            {
                SetToolStripMenuItemEnabled(false);
            }
        }


        /// <summary>
        /// Bind the Datagrid view variable grid set
        /// </summary>
        /// <returns></returns>
        public Variables BindVariablesGrid()
        {
            // Reads from the add-in's current ActiveDocument, not from MobjActiveDocument.
            Variables LobjVariable = Utility.GetVariables(Globals.ThisAddIn.Application.ActiveDocument, "urn:cpt:variables");

            // Replacing the DataSource drops the grid's sort, so the sorted column and direction
            // are captured first and reapplied after binding. The direction is used only when a
            // sorted column exists.
            DataGridViewColumn LobjSelectedSortedColumn = dgvVariableSet.SortedColumn;
            ListSortDirection LobjListSortDirection = (dgvVariableSet.SortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);

            // Turning off column generation keeps only the three designer columns, which bind by
            // DataPropertyName to the same-named DataTable columns.
            dgvVariableSet.AutoGenerateColumns = false;
            dgvVariableSet.DataSource = GetDataTable(dgvVariableSet, LobjVariable.VariableSet);
            if (LobjSelectedSortedColumn != null)
            {
                dgvVariableSet.Sort(LobjSelectedSortedColumn, LobjListSortDirection);
            }
            // No row stays selected after a rebind; callers that need one reselect it with
            // DataGridViewRetainRowSelection.
            dgvVariableSet.ClearSelection();
            MobjVariables = LobjVariable;

            return LobjVariable;
        }

        /// <summary>
        /// Gets the data table.
        /// </summary>
        /// <param name="LobjDataGridView">The LobjDataGridView.</param>
        /// <param name="PobjVariableSet">The PobjVariableSet.</param>
        /// <returns></returns>
        private DataTable GetDataTable(DataGridView LobjDataGridView, List<VariableSet> PobjVariableSet)
        {
            // Builds one DataTable column for each grid column, named after the grid column, so
            // the row assignments below depend on the names "VariableName", "DisplayName" and
            // "IsActive".
            DataTable table = new DataTable();
            foreach (DataGridViewColumn column in LobjDataGridView.Columns)
            {
                DataColumn col = new DataColumn();
                col.ColumnName = column.Name;
                if(col.ColumnName.Equals("Icon"))
                {
                    col.DataType = System.Type.GetType(Resources.DataTable_Column_Name);
                    col.AllowDBNull = true;
                }
                table.Columns.Add(col);
            }
            // Orders the sets by DisplayName using the default culture-aware string comparer. For
            // example, display names "Beta" and "alpha" give the rows alpha, then Beta. This is
            // only the initial order before a user sort is reapplied.
            PobjVariableSet = PobjVariableSet.OrderBy(LobjVar => LobjVar.DisplayName).ToList();
            foreach (VariableSet var in PobjVariableSet)
            {
                DataRow dr = table.NewRow();
                dr["VariableName"] = var.Name;
                dr["DisplayName"] = var.DisplayName;
                // The flag is shown as the text "Yes" or "No", not as a checkbox.
                dr["IsActive"] = var.IsActive ? "Yes" : "No";
                table.Rows.Add(dr);
            }
            return table;
        }

        /// <summary>
        /// Fetches The variables and refresh the datagrodview.
        /// </summary>
        public void RefreshdataGridView()
        {
            // Public entry point for re-reading the document and rebuilding the grid, with the
            // sort preserved and the selection cleared.
            MobjVariables = BindVariablesGrid();
        }
        /// <summary>
        /// Sets the column headers to the DataGridView control.
        /// </summary>
        /// <param name="PobjdgvVariables">The DataGridView object </param>
        private void UpdateDataGridViewColumnHeaders(DataGridView PobjdgvVariables)
        {
            // The header texts come from resources, replacing the designer texts.
            PobjdgvVariables.Columns["VariableName"].HeaderText = Resources.frmManageVariables_dgvColumn_Name;
            PobjdgvVariables.Columns["DisplayName"].HeaderText = Resources.frmManageVariables_dgvColumn_DisplayName;
            PobjdgvVariables.Columns["IsActive"].HeaderText = Resources.frmManageVariables_dgvColumn_IsActive;
        }

   }
}
