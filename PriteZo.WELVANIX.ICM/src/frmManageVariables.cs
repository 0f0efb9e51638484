/*
 * Shows the variables stored in the active Word document under urn:cpt:variables in a read-only
 * grid. The user can add, edit, delete and mark variables active or inactive through the context
 * menu, the Add New link, a double-click or Alt+A. Utility.GetVariables supplies the MobjVariables
 * list, and BindVariablesGrid turns it into a DataTable through GetDataTable. Each action fills
 * MobjActiveDocument if needed and checks Utility.CheckIsOperationAllowed, then writes the change,
 * replaces MobjVariables, rebinds the grid and reselects the affected row by name. Delete and both
 * mark actions end by copying MobjVariables to the add-in and invalidating its ribbon menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.NativeClass;
using PriteZo.WELVANIX.ICM.Properties;
using Application = Microsoft.Office.Interop.Word.Application;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Variables = PriteZo.WELVANIX.ICM.Model.Variables;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// To create and perform operations on variables i.e Add, edit, delete and change status of variable.
    /// </summary>
    public class frmManageVariables : Form
    {
        /// <summary>
        /// Win32 message and hit-test code used by pnlTitle_MouseMove. Sending WM_NCLBUTTONDOWN
        /// with HTCAPTION makes Windows treat a drag on the custom title bar as a caption drag,
        /// which lets this borderless form (FormBorderStyle.None) be moved.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;
        /// <summary>
        /// Shared logger for this type. Every handler catches its exceptions and writes them here
        /// through Logger.Log together with the handler's name.
        /// </summary>
        private static readonly log4net.ILog MobjLog = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Word application given to the second constructor. In this file it only feeds
        /// OfficeThemeUtils in OnPaintBackground and is cleared on close; the document operations
        /// go through Globals.ThisAddIn.Application instead.
        /// </summary>
        private Application MobjWordTopicApplication;
        /// <summary>
        /// Filled lazily from the add-in's active document by the first add, edit, delete or mark
        /// action, then kept for the life of the form. Grid binding always reads
        /// Globals.ThisAddIn.Application.ActiveDocument directly rather than this field.
        /// </summary>
        private Document MobjActiveDocument;
        /// <summary>
        /// Abstraction of all Variables.
        /// </summary>
        public Variables MobjVariables;

        /// <summary>
        /// Designer container. It owns cmManageVariables, which is created with it, and it is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Tooltip provider for the link, the Close button and the grid. It is created here rather
        /// than in the designer container, and btnClose_Click sets it to null.
        /// </summary>
        private ToolTip MobjToolTip = new ToolTip();
        /// <summary>
        /// Designer-friendly constructor. MobjWordTopicApplication stays null, so OnPaintBackground
        /// passes null to OfficeThemeUtils.InitLook.
        /// </summary>
        public frmManageVariables()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor used to tie the form's theming to a given Word application instance.
        /// </summary>
        public frmManageVariables(Application PobjWordTopicApplication)
        {
            InitializeComponent();
            MobjWordTopicApplication = PobjWordTopicApplication;
        }

        /// <summary>
        /// Load sequence: hide the footer separator, set localized headers and labels, set
        /// tooltips, then read the variables from the document and bind them. The footer is left at
        /// Ready; any failure is only logged.
        /// </summary>
        private void frmManageVariables_Load(object sender, EventArgs e)
        {
            try
            {
                this.ucPageFooter.lblSeparator.Visible = false;
                // Only HeaderText changes here. GetDataTable keys on the column Name values, so
                // binding does not depend on this step.
                UpdateDataGridViewColumnHeaders(this.dgvVariables);
                GetLabelTextFromResourceFile();
                SetTooltipText();
                // Keeps the list returned by the document read; later actions look variables up in
                // it by the VariableName cell value.
                MobjVariables = BindVariablesGrid();
                UpdateProgress(Resources.ProgressBarStatus_Ready,false);
             
                                       
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "frmManageVariables_Load", ex.ToString(), LogLevel.Error);
            }
        }

        /// <summary>
        /// Repaints the client area with a vertical gradient from the current Office theme colors
        /// and recolors the heading title and separator to match.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Theme colors are re-read from Word on every background paint, so a theme change
            // appears at the next repaint.
            OfficeThemeUtils.Instance.InitLook(MobjWordTopicApplication);

            // An angle of 90 degrees makes the gradient run top to bottom, from MobjBackColor to
            // MobjForeColorLight.
            using (var brush = new LinearGradientBrush(ClientRectangle, OfficeThemeUtils.Instance.MobjBackColor, OfficeThemeUtils.Instance.MobjForeColorLight, 90F))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
                this.ucPageHead.lblTitle.ForeColor = this.ucPageHead.pnlSeperator.BackColor = OfficeThemeUtils.Instance.MobjForeColorDark;
            }
        }

        /// <summary>
        /// btnClose is also the form's CancelButton, so pressing Escape clicks it and runs this
        /// same cleanup.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // References are dropped before Close so the forced collection that follows can
                // reclaim the interop objects this form held.
                MobjWordTopicApplication = null;
                MobjActiveDocument = null;
                MobjToolTip = null;
                this.Close();
                System.GC.Collect();
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "btnClose_Click", ex.ToString(), LogLevel.Error);
            }
        }

        /// <summary>
        /// A right-button press selects the row under the pointer and attaches the context menu.
        /// Any other button detaches the menu so it cannot appear outside this path.
        /// </summary>
        private void dgvVariables_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Clearing first means a right-click on blank space leaves no row selected.
                    // Edit, Delete and the mark items then stop at the empty-selection alert in
                    // IsRowSelected.
                    dgvVariables.ClearSelection();
                    ShowContextMenu(e);
                }
                else
                {
                    // With the strip removed, a later left or middle press never opens the menu
                    // until a right press attaches it again.
                    dgvVariables.ContextMenuStrip = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "dgvVariables_MouseDown", ex.ToString(), LogLevel.Error);
                UpdateProgress(Resources.ProgressBarStatus_Error,false);
            }
        }

        /// <summary>
        /// Raised by the title bar's TitleMouseMoved event. While the left button is held, mouse
        /// capture is released and a caption click is simulated so Windows moves the window.
        /// </summary>
        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                NativeMethods.ReleaseCapture();
                NativeMethods.SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        /// <summary>
        /// Attaches cmManageVariables, selects the hit row when there is one, and enables the
        /// row-specific items only when the grid has rows. Add New stays enabled either way.
        /// </summary>
        private void ShowContextMenu(MouseEventArgs e)
        {
            dgvVariables.ContextMenuStrip = cmManageVariables;
            // A null argument comes from the keyboard path. No hit test is made, rowIndex stays
            // -1, and the current selection is kept.
            var hitTestInfo = e != null ? dgvVariables.HitTest(e.X, e.Y) : null;
            var rowIndex = hitTestInfo != null ? hitTestInfo.RowIndex : -1;

            // A hit on the header row or empty area gives -1, so nothing new is selected. Because
            // MultiSelect is false, setting Selected on one row replaces any earlier selection.
            if (dgvVariables.RowCount != 0 && rowIndex != -1)
            {
                dgvVariables.Rows[rowIndex].Selected = true;
            }

            // The items are enabled from the row count alone, not the selection. The handlers
            // repeat the selection check through IsRowSelected.
            if (dgvVariables.RowCount != 0)
            {
                SetToolStripMenuItemEnabled(true);
            }
            else
            {
                SetToolStripMenuItemEnabled(false);
            }
        }

		/// <summary>
		/// Opens the edit dialog for the row under the pointer, provided the document allows the
		/// operation and a real data row was hit.
		/// </summary>
		private void dgvVariables_MouseDoubleClick(object sender, MouseEventArgs e)
		{
            try
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready,false);
                Variable LobjVarToEdit = new Variable();
                if (MobjActiveDocument == null)
                {
                    MobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
                }
                // Stops silently when Utility.CheckIsOperationAllowed rejects the document; the
                // footer has already been reset to Ready.
                if (!Utility.CheckIsOperationAllowed(MobjActiveDocument)) return;
                // The hit test guards against double-clicks on column headers or blank grid space.
                // Those give RowIndex -1, so no dialog opens even if a row is still selected.
                DataGridView.HitTestInfo hitTestInfo = this.dgvVariables.HitTest(e.X, e.Y);
                var rowIndex = hitTestInfo != null ? hitTestInfo.RowIndex : -1;
                // SelectedRows[0] is read by OpenEditVariableDialog. Full-row selection with
                // MultiSelect false makes it the single selected row, and the first click of the
                // double-click has already selected it.
                if (dgvVariables.RowCount != 0 && dgvVariables.SelectedRows.Count != 0 && dgvVariables.SelectedRows[0].Index != -1
                    && rowIndex != -1)
                {
                    LobjVarToEdit = OpenEditVariableDialog(LobjVarToEdit); 
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "dgvVariables_MouseDoubleClick", ex.ToString(), LogLevel.Error);
                UpdateProgress(Resources.ProgressBarStatus_Error,false);
            }
           
		}

		/// <summary>
		/// Shared by the context menu item, the Add New link and Alt+A, which passes null
		/// arguments; none of these uses sender or e.
		/// </summary>
		private void tsmiAddNew_Click(object sender, EventArgs e)
        {
            try
            {
                if (MobjActiveDocument == null)
                {
                    MobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
                }
                // The permission check comes before any UI so a rejected document never shows the
                // add dialog.
                if (!Utility.CheckIsOperationAllowed(MobjActiveDocument)) return;

                UpdateProgress(Resources.ProgressBarStatus_Ready,false);
                // The dialog gets this form as an argument, and after it closes the code reads the
                // dialog's MobjVariables and MobjNewlyAddedOrUpdatedVariable. The using block
                // disposes the dialog once the grid has been refreshed.
                using (frmAddEditVariable LfrmAddEditVariable = new frmAddEditVariable(Globals.ThisAddIn.Application, this))
                {
                    LfrmAddEditVariable.StartPosition = FormStartPosition.CenterScreen;
                    LfrmAddEditVariable.ucTitleBar.IconImageBox.Image = Resources.AddVariable_16x16;
                    LfrmAddEditVariable.ucPageHead.IconImageBox.Image = Resources.AddVariable;
                    LfrmAddEditVariable.ucPageHead.lblStepDesc.Visible = true;
                    LfrmAddEditVariable.ucPageHead.pbHelp.Visible = false;
                    LfrmAddEditVariable.Text = Resources.frmAddVariable_lblTitle_AddVariable;
                    LfrmAddEditVariable.ucPageHead.lblTitle.Text = Resources.frmAddVariable_lblTitle_AddVariable;
                    LfrmAddEditVariable.ucPageHead.lblStep.Text = Resources.frmAddEditVariable_Step1;
                    LfrmAddEditVariable.ucPageHead.lblStepDesc.Text = Resources.frmAddEditVariable_Step1_Description;
                    LfrmAddEditVariable.ucTitleBar.Title.Text = Resources.frmAddVariable_lblTitle_AddVariable;
                    LfrmAddEditVariable.Icon = System.Drawing.Icon.FromHandle(Resources.AddVariable.GetHicon());
                    // Modal: everything below runs only after the dialog has closed, whatever
                    // button ended it.
                    DialogResult LobjResult = LfrmAddEditVariable.ShowDialog();
                    // Adopts the dialog's list when it reports one and otherwise keeps the current
                    // list, so a dialog that produced nothing does not empty the grid.
                    MobjVariables = LfrmAddEditVariable.MobjVariables != null ? LfrmAddEditVariable.MobjVariables : MobjVariables;
                    // Rebinding from the in-memory list skips re-reading the document. Only when
                    // no list is available does the grid fall back to reading the active document.
                    if (MobjVariables != null && MobjVariables.Variable != null)
                    {
                        MobjVariables = BindVariablesGrid(MobjVariables.Variable);
                    }
                    else
                    {
                        MobjVariables = BindVariablesGrid();
                    }
                    // BindVariablesGrid clears the selection, so the new or edited variable is
                    // reselected by name and scrolled into view.
                    if (LfrmAddEditVariable.MobjNewlyAddedOrUpdatedVariable != null)
                    {
                        DataGridViewRetainRowSelection(this.dgvVariables, LfrmAddEditVariable.MobjNewlyAddedOrUpdatedVariable.VariableName);
                    }

                    // Any result other than None or Cancel counts as a successful add for the
                    // footer message; otherwise the footer returns to Ready.
                    if (LobjResult != DialogResult.None && DialogResult.Cancel != LobjResult)
                    {
                        UpdateProgress(Resources.ProgressBarStatus_VariablesAdded, false);
                    }
                    else
                    {
                        UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "tsmiAddNew_Click", ex.ToString(), LogLevel.Error);
                UpdateProgress(Resources.ProgressBarStatus_Error,false);
            }
        }

        /// <summary>
        /// The selection check runs before the try block, so an empty selection only shows the
        /// warning and leaves the footer untouched.
        /// </summary>
        private void tsmiEdit_Click(object sender, EventArgs e)
        {
            if (!IsRowSelected(true))
                return;

            try
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready,false);
                Variable LobjVarToEdit = new Variable();
                if (MobjActiveDocument == null)
                {
                    MobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
                }
                if (!Utility.CheckIsOperationAllowed(MobjActiveDocument)) return;
                // The conditions make sure a real row is selected before OpenEditVariableDialog
                // reads SelectedRows[0].
                if (dgvVariables.RowCount != 0 && dgvVariables.SelectedRows.Count != 0 && dgvVariables.SelectedRows[0].Index != -1)
                {
                    LobjVarToEdit = OpenEditVariableDialog(LobjVarToEdit);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "tsmiEdit_Click", ex.ToString(), LogLevel.Error);
                UpdateProgress(Resources.ProgressBarStatus_Error,false);
            }
        }

        /// <summary>
        /// Removes the selected variable. It refuses when the variable belongs to a set or other
        /// variables link to it, and asks for confirmation when the document has content controls
        /// for it. The document work is grouped into one custom undo record where available.
        /// </summary>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            string LsVariableSetName = string.Empty;
            // Set only when this method starts the custom undo record, so the finally block never
            // ends a record that something else opened.
            bool IsUndoRecordCreated = false;
            // Returning before the try block skips the finally block too, so an empty selection
            // neither republishes the list nor touches the undo state.
            if (!IsRowSelected(true))
                return;

            try
            {
                // From here on, every return inside the try still runs the finally block. That
                // block resets the footer, publishes MobjVariables to the add-in and ends any undo
                // record this method started.
                UpdateProgress(Resources.ProgressBarStatus_Processing, true);
                if (MobjActiveDocument == null)
                {
                    MobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
                }
                if (!Utility.CheckIsOperationAllowed(MobjActiveDocument)) return;
                if (dgvVariables.RowCount != 0 && dgvVariables.SelectedRows.Count != 0 && dgvVariables.SelectedRows[0].Index != -1)
                {
                    using (DataGridViewRow LobjRowToBeDeleted = dgvVariables.SelectedRows[0])
                    {
                        if (LobjRowToBeDeleted.Cells["VariableName"].Value != null)
                        {
                            // string.Equals(object) matches only when the cell holds a string with
                            // exactly the same characters, so the lookup is case-sensitive. When
                            // nothing matches, the method does nothing further.
                            Variable LobjVarToDelete = MobjVariables.Variable.Where(x => x.VariableName.Equals(LobjRowToBeDeleted.Cells["VariableName"].Value)).FirstOrDefault();
                            if (LobjVarToDelete != null)
                            {
                                // A variable that belongs to a variable set is blocked; the out
                                // parameter supplies the set's name for the warning text.
                                if (Utility.IsVariablePartOfSet(LobjVarToDelete, out LsVariableSetName))
                                {
                                    MessageBox.Show(string.Format(Resources.frmAddVariableSet_AlertMessage_PartofOtherAssociation, LsVariableSetName), this.ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                                else
                                {
                                    // Collects every variable whose LinkedVariable names the one
                                    // being deleted. For example, if B and C both link to A,
                                    // deleting A lists "\n   B\n   C" in the warning and stops.
                                    List<Variable> LobjLinkedVariables = MobjVariables.Variable.
                                        Where(x => !string.IsNullOrEmpty(x.LinkedVariable) && x.LinkedVariable.Equals(LobjVarToDelete.VariableName)).
                                        ToList();
                                    if (LobjLinkedVariables != null && LobjLinkedVariables.Count > 0)
                                    {
                                        string LsAssociatedVariables = string.Empty;
                                        LobjLinkedVariables.ForEach(
                                            x =>
                                            {LsAssociatedVariables = LsAssociatedVariables + "\n   " + x.VariableName;
                                            });
                                        MessageBox.Show(string.Format(Resources.ICMAddin_AlertMessage_LinkedVariableDelete,LsAssociatedVariables),this.ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                                        return;
                                    }
                                    // Defaults to OK so a variable with no content controls in the
                                    // document is deleted without a confirmation prompt.
                                    DialogResult LobjResult = DialogResult.OK;

                                    // Confirmation is asked only when deleting would also remove
                                    // content controls from the document.
                                    if (Utility.GetContentControlsForVariable(MobjActiveDocument, LobjVarToDelete.VariableName).Count > 0)
                                    {
                                        LobjResult = LobjResult = MessageBox.Show(Resources.frmManageVariables_Delete_Variable_Comfirmation, this.ucTitleBar.Title.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                                    }
                                    if (LobjResult == DialogResult.OK)
                                    {
                                        // The custom undo record lets the content-control removal
                                        // and the XML change be undone as one step. It is skipped
                                        // when the application's version string starts with "12"
                                        // or when another custom record is already recording.
                                        if (!Globals.ThisAddIn.Application.Version.StartsWith("12")
                                            && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                                        {
                                            Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Resources.CPTClipboardActionName);
                                            IsUndoRecordCreated = true;
                                        }

                                        CustomXMLPart LObjPart;
                                        // Re-reads the variables and gets the backing
                                        // CustomXMLPart from the document itself, so the node
                                        // removal works on the document's current XML rather than
                                        // the grid's copy.
                                        MobjVariables = Utility.GetVariables(this.MobjActiveDocument, @"urn:cpt:variables", out LObjPart);
                                        // Content controls bound to the variable are removed
                                        // through the add-in before its XML node is deleted.
                                        DeleteContentControlsAssocitedWithVariable(MobjActiveDocument, LobjVarToDelete);
                                        // Removes the Variable element whose Name attribute equals
                                        // the variable's name from the part's document element.
                                        Utility.AddUpdateDeleteNode(LobjVarToDelete, LObjPart.DocumentElement, new KeyValuePair<string, string>("Name", LobjVarToDelete.VariableName), Action.Delete,
                                                   "Variable");
                                        LObjPart = null;
                                        // Mirrors the XML deletion in the list just read, dropping
                                        // every entry whose name equals the deleted row's name, so
                                        // the grid can be rebound without another document read.
                                        MobjVariables.Variable = MobjVariables.Variable.Where(LobjVar => !LobjVar.VariableName.Equals(LobjRowToBeDeleted.Cells["VariableName"].Value)).ToList();
                                        if (MobjVariables != null && MobjVariables.Variable != null)
                                        {
                                            MobjVariables = BindVariablesGrid(MobjVariables.Variable);
                                        }
                                        else
                                        {
                                            MobjVariables = BindVariablesGrid();
                                        }
                                        // The Deleted message is painted immediately by
                                        // UpdateProgress. The finally block then sets the footer
                                        // back to Ready.
                                        UpdateProgress(Resources.ProgressBarStatus_VariableDeleted, false);
                                    }
                                }
                            }
                        }
                    }
                }               
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "tsmiDelete_Click", ex.ToString(), LogLevel.Error);
                UpdateProgress(Resources.ProgressBarStatus_Error,false);
            }
            finally
            {
                // Runs for success, for the early returns inside the try block, and for caught
                // errors.
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                // Publishes the current list to the add-in and invalidates the
                // AddVariableDynamicMenu ribbon control, so Word asks the ribbon to rebuild that
                // menu and it reflects the change.
                Globals.ThisAddIn.MobjVariables = MobjVariables;
                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("AddVariableDynamicMenu");
                // The undo record is closed even when an exception was logged, so Word is not left
                // recording a custom undo record.
                if (IsUndoRecordCreated)
                {
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
            }
        }

        /// <summary>
        /// Sets IsActive to true on the selected variable, writes it back to the document's
        /// variables part, rebinds the grid and reselects the row.
        /// </summary>
        private void tsmiMarkAsActive_Click(object sender, EventArgs e)
        {
            if (!IsRowSelected(true))
                return;

            try
            {
                UpdateProgress(Resources.ProgressBarStatus_Processing,true);
                Variable LobjVarToEdit = new Variable();
                if (MobjActiveDocument == null)
                {
                    MobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
                }
                if (!Utility.CheckIsOperationAllowed(MobjActiveDocument)) return;
                if (dgvVariables.RowCount != 0 && dgvVariables.SelectedRows.Count != 0 && dgvVariables.SelectedRows[0].Index != -1)
                {
                    using (DataGridViewRow LobjRowToBeUpdated = dgvVariables.SelectedRows[0])
                    {
                        if (LobjRowToBeUpdated.Cells["VariableName"].Value != null)
                        {
                            // The lookup matches the selected row's name case-sensitively against
                            // the list the grid was built from.
                            LobjVarToEdit = MobjVariables.Variable.Where(x => x.VariableName.Equals(LobjRowToBeUpdated.Cells["VariableName"].Value)).FirstOrDefault();
                            LobjVarToEdit.IsActive = true;

                            // Updating isactive flag                            
                            CustomXMLPart LObjPart;
                            // Re-reading replaces MobjVariables with fresh objects from the
                            // document. The flag set on the earlier lookup result is written
                            // through AddUpdateVariable, and the fresh list needs the flag set
                            // again below.
                            MobjVariables = Utility.GetVariables(this.MobjActiveDocument, @"urn:cpt:variables", out LObjPart);
                            // Writes the modified variable into the retrieved CustomXMLPart as an
                            // Update.
                            Utility.AddUpdateVariable(LObjPart, LobjVarToEdit, Action.Update, MobjActiveDocument);
                            LObjPart = null;
                            // Re-applies the flag to every entry in the freshly read list whose
                            // name matches, keeping the grid consistent with what was just
                            // written.
                            MobjVariables.Variable.Where(LobjVar => LobjVar.VariableName.Equals(LobjVarToEdit.VariableName)).ToList().ForEach(LobjVar => LobjVar.IsActive = true);
                            if (MobjVariables != null && MobjVariables.Variable != null)
                            {
                                MobjVariables = BindVariablesGrid(MobjVariables.Variable);
                            }
                            else
                            {
                                MobjVariables = BindVariablesGrid();
                            }
                        }
                        UpdateProgress(Resources.ProgressBarStatus_MarkedAsActive, false);
                        // Reselects the variable by name after the rebind cleared the selection.
                        DataGridViewRetainRowSelection(this.dgvVariables, LobjVarToEdit.VariableName);
                    }
                }                
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "tsmiMarkAsActive_Click", ex.ToString(), LogLevel.Error);
                UpdateProgress(Resources.ProgressBarStatus_Error,false);
            }
            finally
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                Globals.ThisAddIn.MobjVariables = MobjVariables;
                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("AddVariableDynamicMenu");
            }
        }

        /// <summary>
        /// Selects and scrolls to the first row whose VariableName cell matches the given name,
        /// ignoring case. For example, "Amount" matches a row holding "AMOUNT"; when no row
        /// matches, the selection stays cleared.
        /// </summary>
        private void DataGridViewRetainRowSelection(DataGridView PobjDataGridView, string PsVariableName)
        {
            foreach (DataGridViewRow LobjRow in PobjDataGridView.Rows)
            {
                // Each cell value is converted with ToString, so the check assumes every row has a
                // VariableName value.
                if (LobjRow.Cells["VariableName"].Value.ToString().ToLower().Equals(PsVariableName.ToLower()))
                {
                    LobjRow.Selected = true;
                    // Setting FirstDisplayedScrollingRowIndex scrolls the grid so the matched row
                    // is the top visible row.
                    PobjDataGridView.FirstDisplayedScrollingRowIndex = LobjRow.Index;
                    break;
                }
            }
        }

        /// <summary>
        /// Mirror of tsmiMarkAsActive_Click with IsActive set to false. Here the reselection
        /// happens only when the row had a name.
        /// </summary>
        private void tsmiMarkAsInactive_Click(object sender, EventArgs e)
        {
            if (!IsRowSelected(true))
                return;

            try
            {
                UpdateProgress(Resources.ProgressBarStatus_Processing, true);
                Variable LobjVarToEdit = new Variable();
                if (MobjActiveDocument == null)
                {
                    MobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
                }
                if (!Utility.CheckIsOperationAllowed(MobjActiveDocument)) return;
                if (dgvVariables.RowCount != 0 && dgvVariables.SelectedRows.Count != 0 && dgvVariables.SelectedRows[0].Index != -1)
                {
                    using (DataGridViewRow LobjRowToBeUpdated = dgvVariables.SelectedRows[0])
                    {
                        if (LobjRowToBeUpdated.Cells["VariableName"].Value != null)
                        {
                            LobjVarToEdit = MobjVariables.Variable.Where(x => x.VariableName.Equals(LobjRowToBeUpdated.Cells["VariableName"].Value)).FirstOrDefault();
                            // The flag is set on the lookup result before the re-read;
                            // AddUpdateVariable below writes that object.
                            LobjVarToEdit.IsActive = false;

                            // Updating variables                      
                            CustomXMLPart LObjPart;
                            MobjVariables = Utility.GetVariables(this.MobjActiveDocument, @"urn:cpt:variables", out LObjPart);
                            Utility.AddUpdateVariable(LObjPart, LobjVarToEdit, Action.Update, MobjActiveDocument);
                            LObjPart = null;
                            // Applies the same false flag to the freshly read list so the rebound
                            // grid shows "No" for this variable.
                            MobjVariables.Variable.Where(LobjVar => LobjVar.VariableName.Equals(LobjVarToEdit.VariableName)).ToList().ForEach(LobjVar => LobjVar.IsActive = false);
                            if (MobjVariables != null && MobjVariables.Variable != null)
                            {
                                MobjVariables = BindVariablesGrid(MobjVariables.Variable);
                            }
                            else
                            {
                                MobjVariables = BindVariablesGrid();
                            }
                            DataGridViewRetainRowSelection(this.dgvVariables, LobjVarToEdit.VariableName);
                        }
                        UpdateProgress(Resources.ProgressBarStatus_MarkedAsInactive, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "tsmiMarkAsInactive_Click", ex.ToString(), LogLevel.Error);
                UpdateProgress(Resources.ProgressBarStatus_Error,false);
            }
            finally
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                Globals.ThisAddIn.MobjVariables = MobjVariables;
                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("AddVariableDynamicMenu");
            }
        }

        /// <summary>
        /// KeyPreview is true, so the form sees keys before the focused control. Alt+A opens the
        /// add dialog from anywhere on the form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message PsMessage, Keys PobjKeyData)
        {
            try
            {
                //Alt-A for Add New Variable dialog
                if (PobjKeyData == (Keys.A | Keys.Alt))
                {
                    // Passing null arguments is safe because tsmiAddNew_Click never reads them.
                    tsmiAddNew_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.Process_Command_Key, ex.ToString(), LogLevel.Error);
            }

            // The key is still handed to the base implementation, and its return value decides
            // whether the key counts as handled.
            return base.ProcessCmdKey(ref PsMessage, PobjKeyData);
        }

        /// <summary>
        /// Opens the context menu from the keyboard. With no mouse position, it keeps the current
        /// selection instead of hit-testing.
        /// </summary>
        private void dgvVariables_KeyPress(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == 93) //Context Menu key
                {
                    ShowContextMenu(null);
                }                
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "dgvVariables_KeyPress", ex.ToString(), LogLevel.Error);
            }         
        }

        /// <summary>
        /// Reads the variables from the active document and binds them, keeping any column sort the
        /// user had applied. Returns the list that was read.
        /// </summary>
        public Variables BindVariablesGrid()
        {
            // Reads Globals.ThisAddIn.Application.ActiveDocument directly, so this works before
            // MobjActiveDocument has been filled.
            Variables LobjVarriables = Utility.GetVariables(Globals.ThisAddIn.Application.ActiveDocument, @"urn:cpt:variables");

            //retain column sort order
            using (DataGridViewColumn LobjSortedColumn = this.dgvVariables.SortedColumn)
            {
                //retain column sort order
                ListSortDirection LObjSortDirection = this.dgvVariables.SortOrder == SortOrder.Ascending
                               ? ListSortDirection.Ascending
                               : ListSortDirection.Descending;
                // With auto-generation off, only the designer's columns are shown, each filled
                // from the DataTable column named by its DataPropertyName.
                dgvVariables.AutoGenerateColumns= false;
                // Assigning a new DataSource rebuilds the rows, which is why the sorted column and
                // direction were captured before this line.
                dgvVariables.DataSource = GetDataTable(this.dgvVariables, LobjVarriables.Variable);
                // Sorting is reapplied only when a column was sorted. An unsorted grid keeps
                // GetDataTable's DisplayName order.
                if (LobjSortedColumn != null)
                {
                    this.dgvVariables.Sort(LobjSortedColumn, LObjSortDirection);
                }
                // Leaves no row selected after the rebind. Callers that need a row highlighted
                // reselect it by name with DataGridViewRetainRowSelection.
                dgvVariables.ClearSelection();
            }            
            return LobjVarriables;
        }

        /// <summary>
        /// Binds the given list without reading the document, keeping any sort the user had
        /// applied. The list is wrapped in a new Variables instance so callers can treat both
        /// overloads alike.
        /// </summary>
        public Variables BindVariablesGrid(List<Variable> PobjVariableList)
        {
            Variables LobjVarriables = new Variables();
            //retain column sort order
            using (DataGridViewColumn LobjSortedColumn = this.dgvVariables.SortedColumn)
            {
                //retain column sort order
                ListSortDirection LObjSortDirection = this.dgvVariables.SortOrder == SortOrder.Ascending
                               ? ListSortDirection.Ascending
                               : ListSortDirection.Descending;

                // The given list itself becomes the Variable member of the returned object; other
                // members keep whatever new Variables() sets.
                LobjVarriables.Variable = PobjVariableList;
                 dgvVariables.AutoGenerateColumns = false;
                dgvVariables.DataSource = GetDataTable(this.dgvVariables, LobjVarriables.Variable);
                if (LobjSortedColumn != null)
                {
                    this.dgvVariables.Sort(LobjSortedColumn, LObjSortDirection);
                }
                dgvVariables.ClearSelection();
            }            
            return LobjVarriables;
        }

        /// <summary>
        /// Builds one DataTable column for each grid column, using the grid column's Name, then
        /// adds one row per variable sorted by DisplayName. Booleans become "Yes" or "No", and the
        /// usage count is the number of content controls found for the variable.
        /// </summary>
        private DataTable GetDataTable(DataGridView LobjDataGridView, List<Variable> PobjVariables)
        {
            DataTable LobjDatatable = new DataTable();
            //gets the datagridview columns related to current datagridview

            foreach (DataGridViewColumn LobjDataGridViewColumn in LobjDataGridView.Columns)
            {
                // Except for Icon, every column keeps DataColumn's default string type, so values
                // such as UsageCount and Numeric are stored as text.
                DataColumn LobjDataColumn = new DataColumn();
                LobjDataColumn.ColumnName = LobjDataGridViewColumn.Name;
                if (LobjDataColumn.ColumnName.Equals("Icon"))
                {
                    // The Icon column's type comes from a resource string and is allowed to hold
                    // nulls.
                    LobjDataColumn.DataType = System.Type.GetType(Resources.DataTable_Column_Name);
                    LobjDataColumn.AllowDBNull = true;
                }

                //adds the each column name to datatable
                LobjDatatable.Columns.Add(LobjDataColumn);
            }
            //Create all content controls at once and pass it to UsageCount value to improve performance
            PobjVariables = PobjVariables.OrderBy(LobjVar => LobjVar.DisplayName).ToList();
            // The document's content controls are read once here and passed to every per-variable
            // count below, so the document is not scanned again for each variable.
            List<ContentControl> LobjContentControls = Utility.GetAllContentControlsFromDocument(Globals.ThisAddIn.Application.ActiveDocument);
            foreach (Variable LobjVariable in PobjVariables)
            {
                DataRow LobjRow = LobjDatatable.NewRow();
                // Variables without an icon get the blank image resource converted to a byte
                // array, so every row has image data for the image column.
                LobjRow["Icon"] = LobjVariable.Icon != null
                                      ? LobjVariable.Icon
                                      : new System.Drawing.ImageConverter().ConvertTo(Resources.blank,
                                                                       typeof(byte[]));
                LobjRow["VariableName"] = LobjVariable.VariableName;
                LobjRow["DisplayName"] = LobjVariable.DisplayName;
                // Type holds a resource key; GetDataTypeValue turns the known keys into display
                // text.
                string LsVariableDataType = GetDataTypeValue(LobjVariable.Type);
                // Unknown keys are shown as stored. For example, a Type of "Custom" maps to an
                // empty string, so "Custom" itself appears in the grid.
                LobjRow["Type"] = !string.IsNullOrEmpty(LsVariableDataType) ? LsVariableDataType : LobjVariable.Type;
                LobjRow["IsActive"] = LobjVariable.IsActive ? "Yes" : "No";
                LobjRow["Description"] = LobjVariable.Description;
                LobjRow["Linked"] = LobjVariable.Linked ? "Yes" : "No";
                LobjRow["LinkedVariable"] = LobjVariable.LinkedVariable;
                LobjRow["AllowMultiple"] = LobjVariable.AllowMultiple ? "Yes" : "No";
                LobjRow["RepeatingSectionName"] = LobjVariable.RepeatingSectionName;
                LobjRow["Tags"] = LobjVariable.Tags;
                LobjRow["AllowCCEditing"] = LobjVariable.AllowCCEditing ? "Yes" : "No";
                LobjRow["AllowCCDeletion"] = LobjVariable.AllowCCDeletion ? "Yes" : "No";
                LobjRow["PlaceHolderText"] = LobjVariable.PlaceholderText;
                LobjRow["DefaultStyle"] = LobjVariable.DefaultStyle;
                // Counts the controls for this variable from the list fetched above; the variable
                // object is passed along with its name.
                LobjRow["UsageCount"] = Utility.GetContentControlsForVariable(Globals.ThisAddIn.Application.ActiveDocument, LobjVariable.VariableName, LobjContentControls, LobjVariable).Count;
                LobjRow["Numeric"] = LobjVariable.Numeric;
                LobjDatatable.Rows.Add(LobjRow);
            }

            return LobjDatatable;
        }

        /// <summary>
        /// Finds the content controls the variable has in the given document and hands them to the
        /// add-in's DeleteVariable_Clicked routine, with null sender and event arguments.
        /// </summary>
        private void DeleteContentControlsAssocitedWithVariable(Document PobjDocument, Variable PobjVariable)
        {
            // Get the content controls   
            List<ContentControl> LObjAssociatedContentControls = Utility.GetContentControlsForVariable(PobjDocument, PobjVariable.VariableName);
            // When the variable has no controls in the document, the add-in routine is never
            // called.
            if (LObjAssociatedContentControls.Count > 0)
            {
                Globals.ThisAddIn.DeleteVariable_Clicked(null,null, LObjAssociatedContentControls, false);
            }
        }

        /// <summary>
        /// Maps a stored data-type resource key to its display text from Resources; SharePoint is
        /// the one fixed literal. Any other key, including null, returns string.Empty, which
        /// GetDataTable treats as unknown.
        /// </summary>
        private string GetDataTypeValue(string PsDataTypeKey)
        {
            string LsCCType = string.Empty;
            switch (PsDataTypeKey)
            {
                case "Variable_DataType_Text":
                    LsCCType = Resources.Variable_DataType_Text;
                    break;
                case "Variable_DataType_RichText":
                    LsCCType = Resources.Variable_DataType_RichText;
                    break;
                case "Variable_DataType_RichText_2013":
                    LsCCType = Resources.Variable_DataType_RichText_2013;
                    break;
                case "Variable_DataType_Date":
                    LsCCType = Resources.Variable_DataType_Date;
                    break;
                case "Variable_DataType_Choice":
                    LsCCType = Resources.Variable_DataType_Choice;
                    break;
                case "Variable_DataType_Image":
                    LsCCType = Resources.Variable_DataType_Image;
                    break;
                case "Variable_DataType_CheckBox":
                    LsCCType = Resources.Variable_DataType_CheckBox;
                    break;
                case "Variable_DataType_SharePoint":
                    LsCCType = "SharePoint";
                    break;
            }
            return LsCCType;
        }

        /// <summary>
        /// To set the datagridview headertext from resource files
        /// </summary>
        /// <param name="PobjdgvVariables"></param>
        private void UpdateDataGridViewColumnHeaders(DataGridView PobjdgvVariables)
        {
            PobjdgvVariables.Columns["Icon"].HeaderText = Resources.frmManageVariables_dgvColumn_Icon;
            PobjdgvVariables.Columns["VariableName"].HeaderText = Resources.frmManageVariables_dgvColumn_Name;
            PobjdgvVariables.Columns["DisplayName"].HeaderText = Resources.frmManageVariables_dgvColumn_DisplayName;
            PobjdgvVariables.Columns["Type"].HeaderText = Resources.frmManageVariables_dgvColumn_DataType;
            PobjdgvVariables.Columns["IsActive"].HeaderText = Resources.frmManageVariables_dgvColumn_IsActive;
            PobjdgvVariables.Columns["Description"].HeaderText = Resources.frmManageVariables_dgvColumn_Description;
            PobjdgvVariables.Columns["Linked"].HeaderText = Resources.frmManageVariables_dgvColumn_Linked;
            PobjdgvVariables.Columns["LinkedVariable"].HeaderText = Resources.frmManageVariables_dgvColumn_LinkedVariable;
            PobjdgvVariables.Columns["AllowMultiple"].HeaderText = Resources.frmManageVariables_dgvColumn_AllowMultiple;
            PobjdgvVariables.Columns["RepeatingSectionName"].HeaderText = Resources.frmManageVariables_dgvColumn_RepeatingSectionName;
            PobjdgvVariables.Columns["Tags"].HeaderText = Resources.frmManageVariables_dgvColumn_Tags;
            PobjdgvVariables.Columns["AllowCCEditing"].HeaderText = Resources.frmManageVariables_dgvColumn_AllowCCEditing;
            PobjdgvVariables.Columns["AllowCCDeletion"].HeaderText = Resources.frmManageVariables_dgvColumn_AllowCCDeletion;
            PobjdgvVariables.Columns["PlaceHolderText"].HeaderText = Resources.frmManageVariables_dgvColumn_PlaceholderText;
            PobjdgvVariables.Columns["DefaultStyle"].HeaderText = Resources.frmManageVariables_dgvColumn_DefaultStyle;
            PobjdgvVariables.Columns["UsageCount"].HeaderText = Resources.frmManageVariables_dgvColumn_UsageCount;
            PobjdgvVariables.Columns["Numeric"].HeaderText = Resources.frmAddVariable_cbIsNumeric;
        }

        /// <summary>
        /// Finds the selected row's variable in MobjVariables and opens the edit dialog for it.
        /// Afterwards it adopts the dialog's list, rebinds, reselects a row and sets the footer.
        /// The variable it looked up is returned.
        /// </summary>
        private Variable OpenEditVariableDialog(Variable PobjVarToEdit)
        {
            // Callers check the selection first. SelectedRows[0] is the one selected row, since
            // MultiSelect is false.
            using (DataGridViewRow LobjRowToBeUpdated = dgvVariables.SelectedRows[0])
            {
                // When the name cell is empty, the caller's argument is passed to the dialog
                // unchanged.
                if (LobjRowToBeUpdated.Cells["VariableName"].Value != null)
                {
                    PobjVarToEdit = MobjVariables.Variable.Where(LobjVar => LobjVar.VariableName.Equals(LobjRowToBeUpdated.Cells["VariableName"].Value)).FirstOrDefault();
                }

                // The third argument puts the shared frmAddEditVariable dialog into edit mode for
                // this variable.
                frmAddEditVariable LfrmAddEditVariable = new frmAddEditVariable(Globals.ThisAddIn.Application, this, PobjVarToEdit);
                LfrmAddEditVariable.StartPosition = FormStartPosition.CenterScreen;
                LfrmAddEditVariable.ucTitleBar.IconImageBox.Image = Resources.AddVariable_16x16;
                LfrmAddEditVariable.ucPageHead.IconImageBox.Image = Resources.AddVariable;
                LfrmAddEditVariable.ucPageHead.lblStepDesc.Visible = true;
                LfrmAddEditVariable.ucPageHead.pbHelp.Visible = false;
                LfrmAddEditVariable.Text = Resources.frmAddVariable_lblTitle_EditVariable;
                LfrmAddEditVariable.ucPageHead.lblTitle.Text = Resources.frmAddVariable_lblTitle_EditVariable;
                LfrmAddEditVariable.ucPageHead.lblStep.Text = Resources.frmAddEditVariable_Step1;
                LfrmAddEditVariable.ucPageHead.lblStepDesc.Text = Resources.frmAddEditVariable_Step1_Description;
                LfrmAddEditVariable.ucTitleBar.Title.Text = Resources.frmAddVariable_lblTitle_EditVariable;
                LfrmAddEditVariable.Icon = System.Drawing.Icon.FromHandle(Resources.AddVariable.GetHicon());
                DialogResult LobjResult = LfrmAddEditVariable.ShowDialog();
                // Same adopt-or-keep rule as in tsmiAddNew_Click: the current list survives when
                // the dialog reports no list.
                MobjVariables = LfrmAddEditVariable.MobjVariables != null ? LfrmAddEditVariable.MobjVariables : MobjVariables;
                if (MobjVariables != null && MobjVariables.Variable != null)
                {
                    MobjVariables = BindVariablesGrid(MobjVariables.Variable);
                }
                else
                {
                    MobjVariables = BindVariablesGrid();
                }
                // The dialog's updated variable takes priority for reselection. When it reports
                // none, the row is found again by the name it had before editing.
                if (LfrmAddEditVariable.MobjNewlyAddedOrUpdatedVariable != null)
                {
                    DataGridViewRetainRowSelection(this.dgvVariables, LfrmAddEditVariable.MobjNewlyAddedOrUpdatedVariable.VariableName);
                }
                else
                {
                    DataGridViewRetainRowSelection(this.dgvVariables, PobjVarToEdit.VariableName);
                }

                // Any result other than None or Cancel counts as a successful update for the
                // footer message.
                if (LobjResult != DialogResult.None && DialogResult.Cancel != LobjResult)
                {
                    UpdateProgress(Resources.ProgressBarStatus_VariablesUpdated, false);
                }
                else
                {
                    UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                }
            }
            return PobjVarToEdit;
        }

        /// <summary>
        /// Toggles every row-specific context menu item together. Add New is not touched, so it
        /// stays available even on an empty grid.
        /// </summary>
        private void SetToolStripMenuItemEnabled(bool PbIsEnabled)
        {
            this.tsmiDelete.Enabled = PbIsEnabled;
            this.tsmiEdit.Enabled = PbIsEnabled;
            this.tsmiMarkAsActive.Enabled = PbIsEnabled;
            this.tsmiMarkAsInactive.Enabled = PbIsEnabled;
        }

        /// <summary>
        /// Shows a status message in the footer, with a marquee bar for work in progress or a
        /// hidden bar otherwise, and repaints at once.
        /// </summary>
        private void UpdateProgress(string PsMessage, bool PbShowProgressBar)
        {
            ucPageFooter.lblProgressStatus.Text = PsMessage;
            // The handlers do their work on the UI thread, so the label is repainted now instead
            // of when the message loop next runs.
            ucPageFooter.lblProgressStatus.Refresh();
            if (PbShowProgressBar)
            {
                ucPageFooter.pbrFooterProgressBar.Visible = true;
                // Marquee style animates without a value, since the operations report no
                // measurable progress.
                ucPageFooter.pbrFooterProgressBar.Style = ProgressBarStyle.Marquee;

            }
            else
            {
                ucPageFooter.pbrFooterProgressBar.Visible = false;
                ucPageFooter.pbrFooterProgressBar.Style = ProgressBarStyle.Blocks;

            }

            // Also asks Word to redraw its screen, so document changes made by the operation show
            // alongside the new status.
            Globals.ThisAddIn.Application.ScreenRefresh();
        }

        /// <summary>
        /// With MultiSelect off, SelectedRows.Count is 0 or 1. The alert, shown only when
        /// requested, uses the title bar text as its caption.
        /// </summary>
        private bool IsRowSelected(bool PbShowAlert)
        {
            if (dgvVariables.SelectedRows.Count == 0)
            {
                if (PbShowAlert)
                    MessageBox.Show(Resources.frmManageVariables_AlertMessage_RowSelectionIsEmpty, this.ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Replaces the designer's fixed label and menu texts with the localized strings from
        /// Resources.
        /// </summary>
        private void GetLabelTextFromResourceFile()
        {
            this.lblVariables.Text = Resources.frmManageVariables_lblVariables;
            this.lnkAddNew.Text = Resources.frmManageVariables_lnkAddNew;
            this.tsmiAddNew.Text = Resources.frmManageVariables_ContextMenu_tsmiAddNew;
            this.tsmiEdit.Text = Resources.frmManageVariables_ContextMenu_tsmiEdit;
            this.tsmiDelete.Text = Resources.frmManageVariables_ContextMenu_tsmiDelete;
            this.tsmiMarkAsActive.Text = Resources.frmManageVariables_ContextMenu_tsmiMarkAsActive;
            this.tsmiMarkAsInactive.Text = Resources.frmManageVariables_ContextMenu_tsmiMarkAsInactive;
        }

        /// <summary>
        /// Every tooltip text is prefixed with a single space. The Add New menu item reuses the
        /// link's tooltip string.
        /// </summary>
        private void SetTooltipText()
        {
            MobjToolTip.SetToolTip(lnkAddNew, " " + Resources.frmManageVariables_Tooltip_lnkAddNew);
            MobjToolTip.SetToolTip(btnClose, " " + Resources.frmManageVariables_Tooltip_btnClose);
            MobjToolTip.SetToolTip(dgvVariables, " " + Resources.frmManageVariables_Tooltip_dgvVariables);
            this.tsmiAddNew.ToolTipText = " " + Resources.frmManageVariables_Tooltip_lnkAddNew;
            this.tsmiEdit.ToolTipText = " " + Resources.frmManageVariables_Tooltip_tsmiEdit;
            this.tsmiMarkAsActive.ToolTipText = " " + Resources.frmManageVariables_Tooltip_tsmiMarkAsActive;
            this.tsmiMarkAsInactive.ToolTipText = " " + Resources.frmManageVariables_Tooltip_tsmiMarkAsInactive;
            this.tsmiDelete.ToolTipText = " " + Resources.frmManageVariables_Tooltip_tsmiDelete;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, which covers the context menu created
            // with it; the form's own controls are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManageVariables));
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.tlpManageVariables = new System.Windows.Forms.TableLayoutPanel();
            this.pnlVariables = new System.Windows.Forms.Panel();
            this.tlpMiddlePane = new System.Windows.Forms.TableLayoutPanel();
            this.dgvVariables = new System.Windows.Forms.DataGridView();
            this.lblVariables = new System.Windows.Forms.Label();
            this.lnkAddNew = new System.Windows.Forms.LinkLabel();
            this.pnlClose = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.ucTitleBar = new PriteZo.WELVANIX.Framework.ClientControls.TitleBar();
            this.ucPageHead = new PriteZo.WELVANIX.Framework.ClientControls.PageHeading();
            this.ucPageFooter = new PriteZo.WELVANIX.Framework.ClientControls.PageFooter();
            this.cmManageVariables = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMarkAsActive = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMarkAsInactive = new System.Windows.Forms.ToolStripMenuItem();
            this.Icon = new System.Windows.Forms.DataGridViewImageColumn();
            this.DisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VariableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsActive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Linked = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LinkedVariable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllowMultiple = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RepeatingSectionName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tags = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllowCCEditing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllowCCDeletion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlaceHolderText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefaultStyle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UsageCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Numeric = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBackground.SuspendLayout();
            this.tlpManageVariables.SuspendLayout();
            this.pnlVariables.SuspendLayout();
            this.tlpMiddlePane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVariables)).BeginInit();
            this.pnlClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            this.cmManageVariables.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.AutoSize = true;
            this.pnlBackground.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlBackground.BackColor = System.Drawing.Color.Transparent;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.tlpManageVariables);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(1, 1);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(815, 392);
            this.pnlBackground.TabIndex = 0;
            // 
            // tlpManageVariables
            // 
            this.tlpManageVariables.AutoSize = true;
            this.tlpManageVariables.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpManageVariables.ColumnCount = 1;
            this.tlpManageVariables.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpManageVariables.Controls.Add(this.pnlVariables, 0, 3);
            this.tlpManageVariables.Controls.Add(this.pnlClose, 0, 4);
            this.tlpManageVariables.Controls.Add(this.ucTitleBar, 0, 0);
            this.tlpManageVariables.Controls.Add(this.ucPageHead, 0, 1);
            this.tlpManageVariables.Controls.Add(this.ucPageFooter, 0, 5);
            this.tlpManageVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpManageVariables.Location = new System.Drawing.Point(0, 0);
            this.tlpManageVariables.Name = "tlpManageVariables";
            this.tlpManageVariables.RowCount = 6;
            this.tlpManageVariables.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpManageVariables.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpManageVariables.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpManageVariables.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tlpManageVariables.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpManageVariables.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpManageVariables.Size = new System.Drawing.Size(813, 390);
            this.tlpManageVariables.TabIndex = 0;
            // 
            // pnlVariables
            // 
            this.pnlVariables.AutoSize = true;
            this.pnlVariables.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlVariables.Controls.Add(this.tlpMiddlePane);
            this.pnlVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVariables.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.pnlVariables.Location = new System.Drawing.Point(3, 78);
            this.pnlVariables.Name = "pnlVariables";
            this.pnlVariables.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pnlVariables.Size = new System.Drawing.Size(809, 244);
            this.pnlVariables.TabIndex = 1;
            // 
            // tlpMiddlePane
            // 
            this.tlpMiddlePane.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMiddlePane.ColumnCount = 2;
            this.tlpMiddlePane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMiddlePane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMiddlePane.Controls.Add(this.dgvVariables, 0, 1);
            this.tlpMiddlePane.Controls.Add(this.lblVariables, 0, 0);
            this.tlpMiddlePane.Controls.Add(this.lnkAddNew, 1, 0);
            this.tlpMiddlePane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMiddlePane.Location = new System.Drawing.Point(0, 5);
            this.tlpMiddlePane.Name = "tlpMiddlePane";
            this.tlpMiddlePane.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tlpMiddlePane.RowCount = 2;
            this.tlpMiddlePane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.196721F));
            this.tlpMiddlePane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 91.80328F));
            this.tlpMiddlePane.Size = new System.Drawing.Size(809, 239);
            this.tlpMiddlePane.TabIndex = 1;
            // 
            // dgvVariables
            // 
            this.dgvVariables.AllowUserToAddRows = false;
            this.dgvVariables.AllowUserToDeleteRows = false;
            this.dgvVariables.AllowUserToResizeRows = false;
            this.dgvVariables.BackgroundColor = System.Drawing.Color.White;
            this.dgvVariables.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Icon,
            this.DisplayName,
            this.VariableName,
            this.Type,
            this.IsActive,
            this.Description,
            this.Linked,
            this.LinkedVariable,
            this.AllowMultiple,
            this.RepeatingSectionName,
            this.Tags,
            this.AllowCCEditing,
            this.AllowCCDeletion,
            this.PlaceHolderText,
            this.DefaultStyle,
            this.UsageCount,
            this.Numeric});
            this.tlpMiddlePane.SetColumnSpan(this.dgvVariables, 2);
            this.dgvVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvVariables.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvVariables.Location = new System.Drawing.Point(3, 27);
            this.dgvVariables.MultiSelect = false;
            this.dgvVariables.Name = "dgvVariables";
            this.dgvVariables.RowHeadersVisible = false;
            this.dgvVariables.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVariables.Size = new System.Drawing.Size(803, 209);
            this.dgvVariables.TabIndex = 3;
            this.dgvVariables.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvVariables_MouseDoubleClick);
            this.dgvVariables.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvVariables_MouseDown);
            // 
            // lblVariables
            // 
            this.lblVariables.AutoSize = true;
            this.lblVariables.Location = new System.Drawing.Point(3, 5);
            this.lblVariables.Name = "lblVariables";
            this.lblVariables.Size = new System.Drawing.Size(56, 13);
            this.lblVariables.TabIndex = 0;
            this.lblVariables.Text = "Variables:";
            // 
            // lnkAddNew
            // 
            this.lnkAddNew.AutoSize = true;
            this.lnkAddNew.Dock = System.Windows.Forms.DockStyle.Right;
            this.lnkAddNew.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkAddNew.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkAddNew.Location = new System.Drawing.Point(750, 5);
            this.lnkAddNew.Name = "lnkAddNew";
            this.lnkAddNew.Size = new System.Drawing.Size(56, 19);
            this.lnkAddNew.TabIndex = 1;
            this.lnkAddNew.TabStop = true;
            this.lnkAddNew.Text = "&Add New";
            this.lnkAddNew.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.tsmiAddNew_Click);
            // 
            // pnlClose
            // 
            this.pnlClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlClose.Controls.Add(this.btnClose);
            this.pnlClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClose.Location = new System.Drawing.Point(3, 328);
            this.pnlClose.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.Size = new System.Drawing.Size(809, 28);
            this.pnlClose.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.close_16x16;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(736, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ucTitleBar
            // 
            this.ucTitleBar.BackColor = System.Drawing.Color.DimGray;
            // 
            // ucTitleBar.CancelButton
            // 
            this.ucTitleBar.CancelButton.Location = new System.Drawing.Point(794, 3);
            this.ucTitleBar.CancelButton.Name = "pbnExit";
            this.ucTitleBar.CancelButton.Size = new System.Drawing.Size(18, 19);
            this.ucTitleBar.CancelButton.TabIndex = 2;
            this.ucTitleBar.CancelButton.TabStop = false;
            this.ucTitleBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucTitleBar.Location = new System.Drawing.Point(0, 0);
            this.ucTitleBar.Margin = new System.Windows.Forms.Padding(0);
            // 
            // ucTitleBar.MinMaxButton
            // 
            this.ucTitleBar.MinMaxButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucTitleBar.MinMaxButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.MinMaxButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ucTitleBar.MinMaxButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.ucTitleBar.MinMaxButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucTitleBar.MinMaxButton.Location = new System.Drawing.Point(496, 0);
            this.ucTitleBar.MinMaxButton.Margin = new System.Windows.Forms.Padding(0);
            this.ucTitleBar.MinMaxButton.Name = "pbMaxMinWindow";
            this.ucTitleBar.MinMaxButton.Size = new System.Drawing.Size(20, 24);
            this.ucTitleBar.MinMaxButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ucTitleBar.MinMaxButton.TabIndex = 1;
            this.ucTitleBar.MinMaxButton.TabStop = false;
            this.ucTitleBar.MinMaxButton.Visible = false;
            this.ucTitleBar.Name = "ucTitleBar";
            this.ucTitleBar.Size = new System.Drawing.Size(815, 25);
            this.ucTitleBar.TabIndex = 3;
            // 
            // ucTitleBar.Title
            // 
            this.ucTitleBar.Title.AutoSize = true;
            this.ucTitleBar.Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Title.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ucTitleBar.Title.ForeColor = System.Drawing.Color.White;
            this.ucTitleBar.Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucTitleBar.Title.Location = new System.Drawing.Point(23, 0);
            this.ucTitleBar.Title.Name = "lblTitle";
            this.ucTitleBar.Title.Size = new System.Drawing.Size(745, 25);
            this.ucTitleBar.Title.TabIndex = 0;
            this.ucTitleBar.Title.Text = "Manage Variables";
            this.ucTitleBar.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTitleBar.TitleMouseMoved += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            // 
            // ucPageHead
            // 
            this.ucPageHead.BackColor = System.Drawing.Color.White;
            this.ucPageHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageHead.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucPageHead.ForeColor = System.Drawing.Color.SteelBlue;
            this.ucPageHead.LabelName = "";
            this.ucPageHead.LabelValue = "";
            this.ucPageHead.Location = new System.Drawing.Point(0, 25);
            this.ucPageHead.Margin = new System.Windows.Forms.Padding(0);
            this.ucPageHead.Name = "ucPageHead";
            this.ucPageHead.Size = new System.Drawing.Size(815, 50);
            this.ucPageHead.TabIndex = 4;
            // 
            // ucPageHead.Title
            // 
            this.ucPageHead.Title.AutoSize = true;
            this.ucPageHead.Title.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.ucPageHead.Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucPageHead.Title.Location = new System.Drawing.Point(42, 4);
            this.ucPageHead.Title.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.ucPageHead.Title.Name = "lblTitle";
            this.ucPageHead.Title.Size = new System.Drawing.Size(234, 26);
            this.ucPageHead.Title.TabIndex = 1;
            this.ucPageHead.Title.Text = "Manage Variables";
            this.ucPageHead.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucPageFooter
            // 
            this.ucPageFooter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPageFooter.BackColor = System.Drawing.Color.Transparent;
            this.ucPageFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageFooter.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucPageFooter.Location = new System.Drawing.Point(3, 356);
            this.ucPageFooter.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ucPageFooter.Name = "ucPageFooter";
            this.ucPageFooter.Size = new System.Drawing.Size(809, 32);
            this.ucPageFooter.TabIndex = 5;
            // 
            // cmManageVariables
            // 
            this.cmManageVariables.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddNew,
            this.tsmiEdit,
            this.tsmiDelete,
            this.tsmiMarkAsActive,
            this.tsmiMarkAsInactive});
            this.cmManageVariables.Name = "cmManageVariables";
            this.cmManageVariables.Size = new System.Drawing.Size(162, 114);
            this.cmManageVariables.TabStop = true;
            // 
            // tsmiAddNew
            // 
            this.tsmiAddNew.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.add_16xMD;
            this.tsmiAddNew.Name = "tsmiAddNew";
            this.tsmiAddNew.Size = new System.Drawing.Size(161, 22);
            this.tsmiAddNew.Text = "Add New";
            this.tsmiAddNew.Click += new System.EventHandler(this.tsmiAddNew_Click);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.edit_16xMD;
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Size = new System.Drawing.Size(161, 22);
            this.tsmiEdit.Text = "Edit";
            this.tsmiEdit.Click += new System.EventHandler(this.tsmiEdit_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.Delete_16xMD;
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(161, 22);
            this.tsmiDelete.Text = "Delete";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // tsmiMarkAsActive
            // 
            this.tsmiMarkAsActive.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.Active_16xMD;
            this.tsmiMarkAsActive.Name = "tsmiMarkAsActive";
            this.tsmiMarkAsActive.Size = new System.Drawing.Size(161, 22);
            this.tsmiMarkAsActive.Text = "Mark As Active";
            this.tsmiMarkAsActive.Click += new System.EventHandler(this.tsmiMarkAsActive_Click);
            // 
            // tsmiMarkAsInactive
            // 
            this.tsmiMarkAsInactive.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.Inactive;
            this.tsmiMarkAsInactive.Name = "tsmiMarkAsInactive";
            this.tsmiMarkAsInactive.Size = new System.Drawing.Size(161, 22);
            this.tsmiMarkAsInactive.Text = "Mark As Inactive";
            this.tsmiMarkAsInactive.Click += new System.EventHandler(this.tsmiMarkAsInactive_Click);
            // 
            // Icon
            // 
            this.Icon.DataPropertyName = "Icon";
            this.Icon.FillWeight = 16F;
            this.Icon.HeaderText = "Icon";
            this.Icon.MinimumWidth = 16;
            this.Icon.Name = "Icon";
            this.Icon.Width = 38;
            // 
            // DisplayName
            // 
            this.DisplayName.DataPropertyName = "DisplayName";
            this.DisplayName.HeaderText = "Display Name";
            this.DisplayName.MinimumWidth = 100;
            this.DisplayName.Name = "DisplayName";
            this.DisplayName.Width = 106;
            // 
            // VariableName
            // 
            this.VariableName.DataPropertyName = "VariableName";
            this.VariableName.HeaderText = "Name";
            this.VariableName.MinimumWidth = 100;
            this.VariableName.Name = "VariableName";
            this.VariableName.Width = 106;
            // 
            // Type
            // 
            this.Type.DataPropertyName = "Type";
            this.Type.HeaderText = "Data Type";
            this.Type.MinimumWidth = 100;
            this.Type.Name = "Type";
            this.Type.Width = 107;
            // 
            // IsActive
            // 
            this.IsActive.DataPropertyName = "IsActive";
            this.IsActive.FillWeight = 70F;
            this.IsActive.HeaderText = "Is Active";
            this.IsActive.MinimumWidth = 70;
            this.IsActive.Name = "IsActive";
            this.IsActive.Width = 70;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "Description";
            this.Description.MinimumWidth = 100;
            this.Description.Name = "Description";
            // 
            // Linked
            // 
            this.Linked.DataPropertyName = "Linked";
            this.Linked.HeaderText = "Linked";
            this.Linked.MinimumWidth = 100;
            this.Linked.Name = "Linked";
            // 
            // LinkedVariable
            // 
            this.LinkedVariable.DataPropertyName = "LinkedVariable";
            this.LinkedVariable.HeaderText = "Linked Variable";
            this.LinkedVariable.MinimumWidth = 100;
            this.LinkedVariable.Name = "LinkedVariable";
            // 
            // AllowMultiple
            // 
            this.AllowMultiple.DataPropertyName = "AllowMultiple";
            this.AllowMultiple.HeaderText = "Allow Multiple";
            this.AllowMultiple.MinimumWidth = 100;
            this.AllowMultiple.Name = "AllowMultiple";
            // 
            // RepeatingSectionName
            // 
            this.RepeatingSectionName.DataPropertyName = "RepeatingSectionName";
            this.RepeatingSectionName.FillWeight = 140F;
            this.RepeatingSectionName.HeaderText = "Repeating Section Name";
            this.RepeatingSectionName.MinimumWidth = 140;
            this.RepeatingSectionName.Name = "RepeatingSectionName";
            this.RepeatingSectionName.Width = 140;
            // 
            // Tags
            // 
            this.Tags.DataPropertyName = "Tags";
            this.Tags.HeaderText = "Tags";
            this.Tags.MinimumWidth = 100;
            this.Tags.Name = "Tags";
            this.Tags.Width = 127;
            // 
            // AllowCCEditing
            // 
            this.AllowCCEditing.DataPropertyName = "AllowCCEditing";
            this.AllowCCEditing.HeaderText = "Allow CC Editing";
            this.AllowCCEditing.MinimumWidth = 100;
            this.AllowCCEditing.Name = "AllowCCEditing";
            // 
            // AllowCCDeletion
            // 
            this.AllowCCDeletion.DataPropertyName = "AllowCCDeletion";
            this.AllowCCDeletion.HeaderText = "Allow CC Deletion";
            this.AllowCCDeletion.MinimumWidth = 100;
            this.AllowCCDeletion.Name = "AllowCCDeletion";
            this.AllowCCDeletion.Width = 106;
            // 
            // PlaceHolderText
            // 
            this.PlaceHolderText.DataPropertyName = "PlaceholderText";
            this.PlaceHolderText.HeaderText = "Placeholder Text";
            this.PlaceHolderText.MinimumWidth = 100;
            this.PlaceHolderText.Name = "PlaceHolderText";
            // 
            // DefaultStyle
            // 
            this.DefaultStyle.DataPropertyName = "DefaultStyle";
            this.DefaultStyle.HeaderText = "DefaultStyle";
            this.DefaultStyle.Name = "DefaultStyle";
            // 
            // UsageCount
            // 
            this.UsageCount.DataPropertyName = "UsageCount";
            this.UsageCount.HeaderText = "Usage Count";
            this.UsageCount.Name = "UsageCount";
            // 
            // Numeric
            // 
            this.Numeric.DataPropertyName = "Numeric";
            this.Numeric.HeaderText = "Numeric";
            this.Numeric.Name = "Numeric";
            // 
            // frmManageVariables
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(817, 394);
            this.Controls.Add(this.pnlBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmManageVariables";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Load += new System.EventHandler(this.frmManageVariables_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            this.tlpManageVariables.ResumeLayout(false);
            this.tlpManageVariables.PerformLayout();
            this.pnlVariables.ResumeLayout(false);
            this.tlpMiddlePane.ResumeLayout(false);
            this.tlpMiddlePane.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVariables)).EndInit();
            this.pnlClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).EndInit();
            this.cmManageVariables.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Panel pnlBackground;
        private TableLayoutPanel tlpManageVariables;
        private Panel pnlVariables;
        private Label lblVariables;
        private Panel pnlClose;
        /// <summary>
        /// Public so other code can reach the heading. OnPaintBackground recolors its title and
        /// separator.
        /// </summary>
        public PriteZo.WELVANIX.Framework.ClientControls.PageHeading ucPageHead;
        private ContextMenuStrip cmManageVariables;
        private ToolStripMenuItem tsmiAddNew;
        private ToolStripMenuItem tsmiEdit;
        private ToolStripMenuItem tsmiDelete;
        private ToolStripMenuItem tsmiMarkAsActive;
        private ToolStripMenuItem tsmiMarkAsInactive;
        private Button btnClose;
        private PriteZo.WELVANIX.Framework.ClientControls.PageFooter ucPageFooter;
        private TableLayoutPanel tlpMiddlePane;
		private LinkLabel lnkAddNew;
		/// <summary>
		/// Public title bar. Its Title text is also the caption for this form's message boxes.
		/// </summary>
		public PriteZo.WELVANIX.Framework.ClientControls.TitleBar ucTitleBar;
        /// <summary>
        /// The column fields' Name values ("VariableName", "Icon" and the rest) are the keys used
        /// by GetDataTable, UpdateDataGridViewColumnHeaders and every VariableName cell lookup, so
        /// renaming a column breaks all of them.
        /// </summary>
        private DataGridView dgvVariables;
        private DataGridViewImageColumn Icon;
        private DataGridViewTextBoxColumn DisplayName;
        private DataGridViewTextBoxColumn VariableName;
        private DataGridViewTextBoxColumn Type;
        private DataGridViewTextBoxColumn IsActive;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn Linked;
        private DataGridViewTextBoxColumn LinkedVariable;
        private DataGridViewTextBoxColumn AllowMultiple;
        private DataGridViewTextBoxColumn RepeatingSectionName;
        private DataGridViewTextBoxColumn Tags;
        private DataGridViewTextBoxColumn AllowCCEditing;
        private DataGridViewTextBoxColumn AllowCCDeletion;
        private DataGridViewTextBoxColumn PlaceHolderText;
        private DataGridViewTextBoxColumn DefaultStyle;
        private DataGridViewTextBoxColumn UsageCount;
        private DataGridViewTextBoxColumn Numeric;
	}
}
