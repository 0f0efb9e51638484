/*
 * Shows the wizards stored in the active Word document's custom XML variables part in a grid, and
 * lets the user add, edit, delete and switch the active flag of each one. These actions start from
 * a link, a context menu, a double-click or the context-menu key. Adding and editing run in a
 * modal frmCreateWizard that receives this form; deleting and marking go through Utility helpers
 * that read and rewrite the part under the "urn:cpt:variables" namespace. After a change,
 * BindVariablesGrid reloads the list from the document into a new DataTable and stores it in
 * MobjVariables. The handlers then search MobjVariables by the selected row's display name to find
 * the Wizard object. UpdateProgress reports each step in the footer, and changes invalidate the
 * ribbon's dynamic wizard menu so Office queries it again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Framework.ClientControls;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.Common.DataContracts;
using PriteZo.WELVANIX.Common.Library.Utils;
using Logger = PriteZo.WELVANIX.Framework.Client.Utils.Logger;
using LogLevel = PriteZo.WELVANIX.Framework.Client.Utils.LogLevel;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.NativeClass;
using PriteZo.WELVANIX.ICM.Properties;

namespace PriteZo.WELVANIX.ICM.Forms
{
    public partial class frmManageWizard : Form
    {
        #region Constants && Variables

        /// <summary>
        /// Win32 message for a left mouse press in a window's non-client area. Sent with HTCAPTION,
        /// it makes Windows treat the press as one on the caption and start moving the window. The
        /// form has no system border, so this is how it can be dragged.
        /// </summary>
        public const Int32 WM_NCLBUTTONDOWN = 0xA1;

        /// <summary>
        /// Hit-test code for the caption area, passed as the message's wParam.
        /// </summary>
        public const Int32 HTCAPTION = 0x2;

        /// <summary>
        /// Word application hosting the add-in. OnPaintBackground reads the Office theme colors
        /// from it; Load fetches it again if it is null.
        /// </summary>
        Microsoft.Office.Interop.Word.Application MobjWordTopicApplication = null;
        /// <summary>
        /// Document that the edit, delete and mark handlers act on. The first of them to run
        /// fetches it from Word's ActiveDocument, and it is reused until Close clears it. The add
        /// handlers instead ask ThisAddIn.IsProtectedOrReadOnlyDocument each time.
        /// </summary>
        Document MobjActiveDocument = null;
        // Tooltip
        private System.Windows.Forms.ToolTip MobjToolTip = null;
        
        /// <summary>
        /// Mantains the application Log
        /// </summary>
        private static readonly log4net.ILog MobjLog = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        // To Find Variables from Custom XML
        public Model.Variables MobjVariables;

        #endregion Constants && Variables

        #region Methods

        /// <summary>
        /// Shared handler for the title bar's MouseMove and TitleMouseMoved events. While the left
        /// button is held, it releases the mouse capture and posts the caption press to the form's
        /// handle, so Windows drags the whole form. Without releasing capture first, the control
        /// under the pointer would keep the mouse and the move would not start.
        /// </summary>
        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                NativeMethods.ReleaseCapture();
                NativeMethods.SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }
        #endregion Methods

        #region Constructor

        /// <summary>
        /// The tooltip object must exist before Load runs, because SetTooltipText assigns texts to
        /// it.
        /// </summary>
        public frmManageWizard()
        {
            MobjToolTip = new ToolTip();
            InitializeComponent();
            MobjWordTopicApplication = Globals.ThisAddIn.Application;
        }

        #endregion Constructor

        #region Control Events

        /// <summary>
        /// Fills the client area with a vertical gradient (angle 90) from the theme's back color to
        /// its light fore color. InitLook reads the theme from Word on every paint, so a theme
        /// change shows on the next repaint. The page heading's title and separator both take the
        /// dark fore color in one chained assignment.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs PobjPointEventArgs)
        {
            OfficeThemeUtils.Instance.InitLook(this.MobjWordTopicApplication);
            using (LinearGradientBrush vgBrush = new LinearGradientBrush(this.ClientRectangle,
                OfficeThemeUtils.Instance.MobjBackColor,
                OfficeThemeUtils.Instance.MobjForeColorLight,
                90f))
            {
                PobjPointEventArgs.Graphics.FillRectangle(vgBrush, this.ClientRectangle);
                this.ucPageHead.lblTitle.ForeColor = this.ucPageHead.pnlSeperator.BackColor =                    
                    OfficeThemeUtils.Instance.MobjForeColorDark;
            }
        }

        /// <summary>
        /// Handles the Load event of the frmManageWizard control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmManageWizard_Load(object sender, EventArgs e)
        {
            // Failures are logged through Logger, with the dialog caption and the handler name,
            // and are not passed on. The form still opens with whatever was bound before the
            // error.
            try
            {
                if (MobjWordTopicApplication == null)
                    MobjWordTopicApplication = Globals.ThisAddIn.Application;

                ucPageFooter.lblSeparator.Visible = false;
                this.UpdateDataGridViewColumnHeaders(dgvManageWizard);
                // Fills the grid and keeps the loaded list for the name lookups done by the edit,
                // delete and mark handlers.
                this.MobjVariables = this.BindVariablesGrid();
                this.SetTooltipText();

                this.UpdateProgress(Resources.ProgressBarStatus_Ready, false);
            }
            catch (Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "frmManageWizard_Load", exception.ToString(), LogLevel.Error, true);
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
                // A null result ends the handler at once; the finally block still sets the footer
                // back to Ready.
                Document lobjActiveDocument = ThisAddIn.IsProtectedOrReadOnlyDocument();
                if (lobjActiveDocument == null)
                    return;

                // The add dialog opens only when both the active-document check and the operation
                // check pass; otherwise nothing happens and no message is shown here.
                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application) &&
                    Utility.CheckIsOperationAllowed(lobjActiveDocument, true, true))
                {
                    int revsCount = lobjActiveDocument.Revisions.Count;

                    // The dialog's titles, icons and step description are set after construction
                    // and before ShowDialog, so they are in place when it appears. The using block
                    // disposes the dialog after its modal loop ends.
                    using (frmCreateWizard frmAddWizard = new frmCreateWizard(this))
                    {
                        frmAddWizard.StartPosition = FormStartPosition.CenterScreen;
                        frmAddWizard.ucPageHeading.lblTitle.Text = "Add Wizard";
                        frmAddWizard.ucTitleBar.Title.Text = "Add Wizard";
                        frmAddWizard.Text = Resources.frmManageWizard_lblDescription;
                        frmAddWizard.ucTitleBar.IconImageBox.Image = Resources.ASCube_16xLG;
                        frmAddWizard.ucPageHeading.IconImageBox.Image = Resources.OEWizard32xLG;
                        frmAddWizard.ucPageHeading.lblStepDesc.Visible = true;
                        frmAddWizard.ucPageHeading.pbHelp.Visible = false;
                        frmAddWizard.ucPageHeading.lblStepDesc.Text = Resources.Add_Wizard;

                        DialogResult ldlgResult = frmAddWizard.ShowDialog();
                        // Any result other than None or Cancel counts as a completed add and shows
                        // the "added" status.
                        if (ldlgResult != DialogResult.None && DialogResult.Cancel != ldlgResult)
                            UpdateProgress(Resources.ProgressBarStatus_VariablesAdded, false);
                        else
                            UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                    }
                }

                lobjActiveDocument = null;
            }
            
            catch (Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "lnkAddNew_LinkClicked", exception.ToString(), LogLevel.Error, true);
            }
            finally
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
            }
        }

        /// <summary>
        /// Handles the MouseDown event of the dgvManageWizard control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void dgvManageWizard_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A right click first clears the selection, so ShowContextMenu can select just the
                // row under the pointer (MultiSelect is off). Any other button detaches the menu
                // from the grid.
                if (e.Button == MouseButtons.Right)
                {
                    this.dgvManageWizard.ClearSelection();
                    this.ShowContextMenu(e);
                }
                else
                    dgvManageWizard.ContextMenuStrip = null;
            }
            catch (Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "dgvVariables_MouseDown", exception.ToString(), LogLevel.Error, true);
                UpdateProgress(Resources.ProgressBarStatus_Error, false);
            }
        }

        private void dgvManageWizard_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Passing null makes ShowContextMenu skip hit-testing, because a key press has no
                // pointer position, and keep the current selection.
                if (e.KeyValue == 93) // Context Menu Key.
                {
                    this.ShowContextMenu(null);
                }
            }
            catch (Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "dgvManageWizard_KeyDown", exception.ToString(), LogLevel.Error, true);
            }
        }
        
        /// <summary>
        /// Handles the MouseDoubleClick event of the dgvManageWizard control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void dgvManageWizard_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The edit dialog opens only if the document allows the operation, the grid has rows,
            // a row is selected and the double-click hit a row. HitTest returns -1 for the header
            // and empty space, so double-clicking there does nothing.
            try
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                // Placeholder object; OpenEditVariableDialog returns the wizard that matches the
                // selected row's display name.
                Wizard LobjVarToEdit = new Wizard();
                if (MobjActiveDocument == null)
                    MobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;

                if (!Utility.CheckIsOperationAllowed(MobjActiveDocument, true,true))
                    return;

                int lirowHitIndex = dgvManageWizard.HitTest(e.X, e.Y).RowIndex;
                if (dgvManageWizard.RowCount != 0 && dgvManageWizard.SelectedRows.Count != 0 && dgvManageWizard.SelectedRows[0].Index != -1 && lirowHitIndex != -1)
                    LobjVarToEdit = OpenEditVariableDialog(LobjVarToEdit);
            }
            catch (Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "dgvVariables_MouseDoubleClick", exception.ToString(), LogLevel.Error, true);
                UpdateProgress(Resources.ProgressBarStatus_Error, false);
            }
        }

        /// <summary>
        /// Handles the Click event of the tsmiEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsmiEdit_Click(object sender, EventArgs e)
        {
            // Same flow as the double-click, minus the hit test. IsRowSelected(true) warns and
            // stops when no row is selected.
            if (!this.IsRowSelected(true))
                return;

            try
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                Wizard LobjVarToEdit = new Wizard();
                if (MobjActiveDocument == null)
                    MobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;

                if (!Utility.CheckIsOperationAllowed(MobjActiveDocument, true, true))
                    return;

                if (dgvManageWizard.RowCount != 0 && dgvManageWizard.SelectedRows.Count != 0 && dgvManageWizard.SelectedRows[0].Index != -1)
                    LobjVarToEdit = OpenEditVariableDialog(LobjVarToEdit);
            }
            catch (Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "tsmiEdit_Click", exception.ToString(), LogLevel.Error, true);
                UpdateProgress(Resources.ProgressBarStatus_Error, false);
            }
        }

        /// <summary>
        /// Handles the Click event of the tsmiDelete control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            // Records whether this handler opened a custom undo record, so the finally block
            // closes only a record it started itself.
            Boolean lboIsUndoStarted = false;
            if (!this.IsRowSelected(true))
                return;
            try
            {
                UpdateProgress(Resources.ProgressBarStatus_Processing, true);
                if (MobjActiveDocument == null)
                    MobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;

                if (!Utility.CheckIsOperationAllowed(MobjActiveDocument, true, true))
                    return;

                if (dgvManageWizard.RowCount != 0 && dgvManageWizard.SelectedRows.Count != 0 && dgvManageWizard.SelectedRows[0].Index != -1)
                {
                    //Introduced using since variable disposed multiple times
                    using (DataGridViewRow LobjRowToBeDeleted = dgvManageWizard.SelectedRows[0])
                    {
                        // The wizard is matched by exact name against MobjVariables. If no entry
                        // has that name, the document and the grid are left unchanged.
                        if (LobjRowToBeDeleted.Cells["DisplayName"].Value != null)
                        {
                            Wizard LobjVarToDelete = this.MobjVariables.Wizard.Where(x => x.Name.Equals(LobjRowToBeDeleted.Cells["DisplayName"].Value)).FirstOrDefault();
                            if (LobjVarToDelete != null)
                            {
                                // The auto-open document property name is built from a resource
                                // format and the wizard's name, and that property is removed
                                // before the XML node, so no property is left naming a deleted
                                // wizard.
                                String lsAutoOpenProperty = String.Format(Resources.Auto_Open_Wizard_Document_Property, LobjVarToDelete.Name);
                                Utility.DeleteCustomProperty(MobjActiveDocument, lsAutoOpenProperty, DocumentPropertyTypes.YesNo);
                                //Manage undo redo logic for delete variable set (Jira- 5513).
                                if (!Globals.ThisAddIn.Application.Version.StartsWith(Resources.Addin_Version))
                                {
                                    // A custom undo record is started only when Word is not
                                    // already recording one, so the steps below can be grouped.
                                    // The outer check skips this for Word versions whose version
                                    // string starts with the Addin_Version resource.
                                    if (!Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                                    {
                                        Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Resources.CPTClipboardActionName);
                                        lboIsUndoStarted = true;
                                    }

                                }


                                CustomXMLPart customPart = null;
                                // Re-reads the variables and gets the custom XML part from the
                                // document itself, not from the cached list, so the node removal
                                // works on the part as it is now.
                                this.MobjVariables = Utility.GetVariables(this.MobjActiveDocument, "urn:cpt:variables", out customPart);
                                // Content controls tied to this wizard's name are removed before
                                // its XML node.
                                this.DeleteContentControlsAssocitedWithVariable(MobjActiveDocument, LobjVarToDelete);
                                // Removes the "Wizard" node whose Name key equals the wizard's
                                // name from the part's root element.
                                Utility.AddUpdateDeleteNode(LobjVarToDelete, customPart.DocumentElement, new KeyValuePair<String, String>("Name", LobjVarToDelete.Name), Action.Delete, "Wizard", false, MobjActiveDocument);
                                customPart = null;
                                this.MobjVariables.Wizard = this.MobjVariables.Wizard.Where(LobjVar => !LobjVar.Name.Equals(LobjRowToBeDeleted.Cells["DisplayName"].Value)).ToList();
                                // Rebinding reloads the list from the document; the grid shows
                                // that reloaded list.
                                this.MobjVariables = this.BindVariablesGrid();
                                UpdateProgress(Resources.ProgressBarStatus_ManageWizardDeleted, false);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "tsmiDelete_Click", exception.ToString(), LogLevel.Error, true);
                UpdateProgress(Resources.ProgressBarStatus_Error, false);
            }
            finally
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                // The ribbon's dynamic wizard menu is invalidated even when nothing was deleted or
                // an error was logged.
                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("AddWizardDynamicMenu");
                // Closes only the undo record opened above, after all the deletion steps, so one
                // undo covers them all.
                if (lboIsUndoStarted)
                {
                    //End undo logic for delete variable set.
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }

            }
        }

        /// <summary>
        /// Handles the Click event of the tsmiMarkAsActive control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsmiMarkAsActive_Click(object sender, EventArgs e)
        {
            // Finds the wizard for the selected row, sets its flag, re-reads the part, and writes
            // the wizard back with Action.Update. It then sets the flag in the reloaded list,
            // rebinds, and reselects the row by name.
            if (!this.IsRowSelected(true))
                return;

            try
            {
                UpdateProgress(Resources.ProgressBarStatus_Processing, true);
                Wizard LobjVarToEdit = new Wizard();
                if (MobjActiveDocument == null)
                    MobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;

                if (!Utility.CheckIsOperationAllowed(MobjActiveDocument, true, true))
                    return;

                if (dgvManageWizard.RowCount != 0 && dgvManageWizard.SelectedRows.Count != 0 && dgvManageWizard.SelectedRows[0].Index != -1)
                {
                    //Introduced using since variable disposed multiple times
                    using (DataGridViewRow LobjRowToBeUpdated = dgvManageWizard.SelectedRows[0])
                    {
                        if (LobjRowToBeUpdated.Cells["DisplayName"].Value != null)
                        {
                            LobjVarToEdit =
                                this.MobjVariables.Wizard.Where(
                                    x => x.Name.Equals(LobjRowToBeUpdated.Cells["DisplayName"].Value)).FirstOrDefault();

                            // The flag is set on the instance found in the cached list.
                            // GetVariables then replaces MobjVariables, but AddUpdateWizard still
                            // writes this same instance.
                            LobjVarToEdit.IsActive = true;
                            CustomXMLPart customPart = null;
                            this.MobjVariables = Utility.GetVariables(this.MobjActiveDocument, "urn:cpt:variables", out customPart);
                            Utility.AddUpdateWizard(customPart, LobjVarToEdit, LobjVarToEdit.Name, Action.Update, MobjActiveDocument, " Wizard");
                            customPart = null;
                            // Sets the same flag on the matching entries of the newly read list,
                            // so the in-memory list agrees with what was written.
                            this.MobjVariables.Wizard.Where(LobjVar => LobjVar.Name.Equals(LobjVarToEdit.Name)).ToList().ForEach(LobjVar => LobjVar.IsActive = true);
                            this.MobjVariables = this.BindVariablesGrid();
                        }
                        UpdateProgress(Resources.ProgressBarStatus_MarkedAsActive, false);
                        // Rebinding clears the selection, so the row is found again by name and
                        // scrolled into view.
                        this.DataGridViewRetainRowSelection(dgvManageWizard, LobjVarToEdit.Name);
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "tsmiMarkAsActive_Click", exception.ToString(), LogLevel.Error, true);
                UpdateProgress(Resources.ProgressBarStatus_Error, false);
            }
            finally
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("AddWizardDynamicMenu");
            }
        }

        /// <summary>
        /// Handles the Click event of the tsmiMarkAsInactive control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsmiMarkAsInactive_Click(object sender, EventArgs e)
        {
            // Mirrors tsmiMarkAsActive_Click with IsActive set to false; here the row is
            // reselected inside the inner block.
            if (!this.IsRowSelected(true))
                return;

            try
            {
                UpdateProgress(Resources.ProgressBarStatus_Processing, true);
                Wizard LobjVarToEdit = new Wizard();
                if (MobjActiveDocument == null)
                    MobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;

                if (!Utility.CheckIsOperationAllowed(MobjActiveDocument, true, true))
                    return;

                if (dgvManageWizard.RowCount != 0 && dgvManageWizard.SelectedRows.Count != 0 && dgvManageWizard.SelectedRows[0].Index != -1)
                {
                    //Introduced using since variable disposed multiple times
                    using (DataGridViewRow LobjRowToBeUpdated = dgvManageWizard.SelectedRows[0])
                    {
                        if (LobjRowToBeUpdated.Cells["DisplayName"].Value != null)
                        {
                            LobjVarToEdit = this.MobjVariables.Wizard.Where(x => x.Name.Equals(LobjRowToBeUpdated.Cells["DisplayName"].Value)).FirstOrDefault();

                            LobjVarToEdit.IsActive = false;
                            CustomXMLPart customPart = null;
                            this.MobjVariables = Utility.GetVariables(this.MobjActiveDocument, "urn:cpt:variables", out customPart);
                            Utility.AddUpdateWizard(customPart, LobjVarToEdit, LobjVarToEdit.Name, Action.Update, MobjActiveDocument, " Wizard");
                            customPart = null;
                            this.MobjVariables.Wizard.Where(LobjVar => LobjVar.Name.Equals(LobjVarToEdit.Name)).ToList().ForEach(LobjVar => LobjVar.IsActive = false);
                            this.MobjVariables = this.BindVariablesGrid();
                            // Rebinding cleared the selection, so the updated row is selected
                            // again by name.
                            this.DataGridViewRetainRowSelection(dgvManageWizard, LobjVarToEdit.Name);
                        }
                        UpdateProgress(Resources.ProgressBarStatus_MarkedAsInactive, false);
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "tsmiMarkAsInactive_Click", exception.ToString(), LogLevel.Error, true);
                UpdateProgress(Resources.ProgressBarStatus_Error, false);
            }
            finally
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("AddWizardDynamicMenu");
            }
        }

        /// <summary>
        /// Handles the Click event of the tsmiAddNew control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsmiAddNew_Click(object sender, EventArgs e)
        {
            // Same flow as lnkAddNew_LinkClicked, except that it also sets the dialog's icon and
            // has no finally block resetting the footer.
            try
            {

                Document lobjActiveDocument = ThisAddIn.IsProtectedOrReadOnlyDocument();
                if (lobjActiveDocument == null)
                    return;

                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application) &&
                    Utility.CheckIsOperationAllowed(lobjActiveDocument, true, true))
                {
                    int revsCount = lobjActiveDocument.Revisions.Count;

                    using (frmCreateWizard frmAddWizard = new frmCreateWizard(this))
                    {
                        frmAddWizard.StartPosition = FormStartPosition.CenterScreen;
                        frmAddWizard.ucPageHeading.lblTitle.Text = "Add Wizard";
                        frmAddWizard.ucTitleBar.Title.Text = "Add Wizard";
                        frmAddWizard.Text = Resources.frmManageWizard_lblDescription;
                        frmAddWizard.ucTitleBar.IconImageBox.Image = Resources.ASCube_16xLG;
                        frmAddWizard.ucPageHeading.IconImageBox.Image = Resources.OEWizard32xLG;
                        frmAddWizard.ucPageHeading.lblStepDesc.Visible = true;
                        frmAddWizard.ucPageHeading.pbHelp.Visible = false;
                        frmAddWizard.ucPageHeading.lblStepDesc.Text = Resources.Add_Wizard;
                        // GetHicon creates a native icon handle from the bitmap, and
                        // Icon.FromHandle wraps it as the dialog's window icon.
                        frmAddWizard.Icon = System.Drawing.Icon.FromHandle(Resources.ManageVariables.GetHicon());
                        DialogResult ldlgResult = frmAddWizard.ShowDialog();
                        if (ldlgResult != DialogResult.None && DialogResult.Cancel != ldlgResult)
                            UpdateProgress(Resources.ProgressBarStatus_VariablesAdded, false);
                        else
                            UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                    }
                }

                lobjActiveDocument = null;
            }

            catch (Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "lnkAddNew_LinkClicked", exception.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Drops the Word and tooltip references before closing, then forces a garbage
                // collection so unreferenced COM wrappers can be collected. The designer also sets
                // this button as the form's CancelButton, so Escape runs this handler.
                this.MobjWordTopicApplication = null;
                this.MobjActiveDocument = null;
                this.MobjToolTip = null;

                Close();
                GC.Collect();
            }
            catch (Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "btnClose_Click", exception.ToString(), LogLevel.Error, true);
            }
        }

        #endregion Control Events

        #region Private Methods

        /// <summary>
        /// Looks up the content controls tied to the wizard's name. Only when there is at least one
        /// does it pass them to the add-in's DeleteVariable_Clicked, with null sender and event
        /// arguments.
        /// </summary>
        private void DeleteContentControlsAssocitedWithVariable(Document PobjDocument, Wizard PobjVariable)
        {
            List<ContentControl> lobjListOfContentControl = Utility.GetContentControlsForVariable(PobjDocument, PobjVariable.Name);
            if(lobjListOfContentControl.Count > 0)
            {
                Globals.ThisAddIn.DeleteVariable_Clicked(null, null, lobjListOfContentControl, false);
            }
        }

        /// <summary>
        /// Selects the first row whose DisplayName matches the name case-insensitively, by lowering
        /// both strings, and scrolls it to the top. For example, "Setup" selects a row showing
        /// "setup". If nothing matches, the selection stays as it was, which after
        /// BindVariablesGrid means empty.
        /// </summary>
        private void DataGridViewRetainRowSelection(DataGridView PobjDataGridView, String PsVariableName)
        {
            foreach (DataGridViewRow LobjDataGridViewRow in PobjDataGridView.Rows)
            {
                if (LobjDataGridViewRow.Cells["DisplayName"].Value.ToString().ToLower().Equals(PsVariableName.ToLower()))
                {
                    LobjDataGridViewRow.Selected = true;
                    PobjDataGridView.FirstDisplayedScrollingRowIndex = LobjDataGridViewRow.Index;
                    break;
                }
            }
        }

        /// <summary>
        /// Determines whether [is row selected] [the specified PB show alert].
        /// </summary>
        /// <param name="PbShowAlert">if set to <c>true</c> [PB show alert].</param>
        /// <returns></returns>
        private Boolean IsRowSelected(Boolean PbShowAlert)
        {
            // Checks only the grid's selection. When PbShowAlert is true, the warning uses the
            // title bar text as its caption.
            if (this.dgvManageWizard.SelectedRows.Count == 0)
            {
                if(PbShowAlert)
                    MessageBox.Show(Resources.frmManageVariables_AlertMessage_RowSelectionIsEmpty, this.ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each text is prefixed with a single space. Menu items use their own ToolTipText; the
        /// link, button and grid share the one ToolTip object.
        /// </summary>
        private void SetTooltipText()
        {
            this.MobjToolTip.SetToolTip(lnkAddNew, " " + Properties.Resources.frmManageVariableSet_Tooltip_lnkAddNew);
            
            this.MobjToolTip.SetToolTip(btnClose, " " + Properties.Resources.frmManageVariables_Tooltip_btnClose);

            this.tsmiAddNew.ToolTipText = " " + Properties.Resources.frmManageVariableSet_Tooltip_lnkAddNew;

            this.MobjToolTip.SetToolTip(dgvManageWizard, " " + Properties.Resources.frmManageVariables_Tooltip_dgvVariables);
            this.tsmiEdit.ToolTipText = " " + Properties.Resources.frmManageVariableSet_Tooltip_tsmiEdit;
            this.tsmiMarkAsActive.ToolTipText = " " + Properties.Resources.frmManageVariableSet_Tooltip_tsmiMarkAsActive;
            this.tsmiMarkAsInactive.ToolTipText = " " + Properties.Resources.frmManageVariableSet_Tooltip_tsmiMarkAsInactive;
            this.tsmiDelete.ToolTipText = " " + Properties.Resources.frmManageVariableSet_Tooltip_tsmiDelete;
        }

        /// <summary>
        /// Looks up the wizard for the selected row and opens frmCreateWizard in edit mode with it
        /// in MobjWizardVariable. After the modal dialog closes, it takes the dialog's
        /// MobjVariables if one was set, rebinds the grid from the document, and reselects a row.
        /// If the DisplayName cell is null, the wizard passed in is kept and returned.
        /// </summary>
        private Wizard OpenEditVariableDialog(Wizard PobjVarToEdit)
        {
            //Introduced using since variable disposed multiple times
            using (DataGridViewRow LobjRowToBeUpdated = dgvManageWizard.SelectedRows[0])
            {
                if (LobjRowToBeUpdated.Cells["DisplayName"].Value != null)
                    PobjVarToEdit =
                        this.MobjVariables.Wizard.Where(
                            LobjVar => LobjVar.Name.Equals(LobjRowToBeUpdated.Cells["DisplayName"].Value)).
                            FirstOrDefault();

                frmCreateWizard frmVariable = new frmCreateWizard(this);
                frmVariable.MobjWizardVariable = PobjVarToEdit;
                frmVariable.StartPosition = FormStartPosition.CenterScreen;
                frmVariable.ucTitleBar.IconImageBox.Image = Resources.ASCube_16xLG;
                frmVariable.ucPageHeading.IconImageBox.Image = Resources.OEWizard32xLG;
                frmVariable.ucPageHeading.lblStepDesc.Visible = true;
                frmVariable.ucPageHeading.pbHelp.Visible = false;
                frmVariable.Text = Resources.frmManageWizard_lblTitle_EditVariable;
                frmVariable.ucPageHeading.lblTitle.Text = Resources.frmManageWizard_lblTitle_EditVariable;
                frmVariable.ucPageHeading.lblStepDesc.Text = Resources.frmManageWizard_EditVariable_Desc;
                frmVariable.ucTitleBar.Title.Text = Resources.frmManageWizard_lblTitle_EditVariable;
                frmVariable.Icon = System.Drawing.Icon.FromHandle(Resources.AddVariable.GetHicon());
                DialogResult ldlgResult = frmVariable.ShowDialog();
                // Keeps the cached list when the dialog did not produce one.
                this.MobjVariables = frmVariable.MobjVariables != null ? frmVariable.MobjVariables : this.MobjVariables;
                this.MobjVariables = this.BindVariablesGrid();
                // The dialog's newly added or updated wizard has priority, so a renamed wizard is
                // found under its new name; otherwise the original name is used.
                if (frmVariable.MobjNewlyAddedOrUpdatedWizard != null)
                    DataGridViewRetainRowSelection(dgvManageWizard, frmVariable.MobjNewlyAddedOrUpdatedWizard.Name);
                else
                    DataGridViewRetainRowSelection(dgvManageWizard, PobjVarToEdit.Name);

                // The "updated" status is shown only when the dialog closed with a result other
                // than None or Cancel.
                if (ldlgResult != DialogResult.None && DialogResult.Cancel != ldlgResult)
                    UpdateProgress(Resources.ProgressBarStatus_ManageWizardUpdated, false);
                else
                    UpdateProgress(Resources.ProgressBarStatus_Ready, false);
            }
            
            return PobjVarToEdit;
        }

        /// <summary>
        /// Updates the progress of ProgressBar in the Footer control.
        /// </summary>
        /// <param name="PsMessage">The ps message.</param>
        /// <param name="PbShowProgressBar">if set to <c>true</c> [pb show progress bar].</param>
        private void UpdateProgress(String PsMessage, Boolean PbShowProgressBar)
        {
            // Refresh repaints the label at once, because handlers call this between blocking
            // steps before the message loop runs again. ScreenRefresh then asks Word to redraw.
            ucPageFooter.lblProgressStatus.Text = PsMessage;
            ucPageFooter.lblProgressStatus.Refresh();

            // True shows an indeterminate marquee bar; false hides the bar and sets its style back
            // to Blocks.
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
        /// <param name="PbIsEnabled">if set to <c>true</c> [PB is enabled].</param>
        private void SetToolStripMenuItemEnabled(Boolean PbIsEnabled)
        {
            // Covers every menu item except Add New, which stays available even when the grid is
            // empty.
            this.tsmiDelete.Enabled = PbIsEnabled;
            this.tsmiEdit.Enabled = PbIsEnabled;
            this.tsmiMarkAsActive.Enabled = PbIsEnabled;
            this.tsmiMarkAsInactive.Enabled = PbIsEnabled;
        }

        /// <summary>
        /// Shows the context menu.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void ShowContextMenu(MouseEventArgs e)
        {
            // Attaches the menu so the grid shows it. With a mouse event, the row under the
            // pointer is selected; a hit on the header or empty space gives -1 and leaves nothing
            // selected. With null, the current selection is kept.
            dgvManageWizard.ContextMenuStrip = this.cmManageWizard;
            Int32 liCurrentIndex = e != null ? dgvManageWizard.HitTest(e.X, e.Y).RowIndex : -1;

            if (dgvManageWizard.RowCount != 0 && liCurrentIndex != -1)
                dgvManageWizard.Rows[liCurrentIndex].Selected = true;

            // With zero rows, only Add New stays enabled. For example, a right click on row 2 of 5
            // selects that row and enables all items.
            if (dgvManageWizard.RowCount != 0)
                this.SetToolStripMenuItemEnabled(true);
            else
                this.SetToolStripMenuItemEnabled(false);
        }

        /// <summary>
        /// To Start Binding the Variables to the DataGridView Control
        /// </summary>
        public Model.Variables BindVariablesGrid()
        {
            // Reads from Word's current ActiveDocument on each call, not from MobjActiveDocument.
            Model.Variables variables = Utility.GetVariables(Globals.ThisAddIn.Application.ActiveDocument, "urn:cpt:variables");
            // The sorted column and direction are captured before DataSource is replaced, because
            // the new table arrives unsorted; the sort is applied again afterwards. Any order
            // other than Ascending maps to Descending, but the sort is only reapplied when a
            // column was sorted.
            using (DataGridViewColumn LobjSortedColumn = this.dgvManageWizard.SortedColumn)
            {
                ListSortDirection sortDirection = (this.dgvManageWizard.SortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
                // With automatic columns off, only the designer's columns show, bound through
                // DataPropertyName to DisplayName and IsActive.
                this.dgvManageWizard.AutoGenerateColumns = false;
                this.dgvManageWizard.DataSource = GetDataTable(this.dgvManageWizard, variables.Wizard);
                if (LobjSortedColumn != null)
                {
                    this.dgvManageWizard.Sort(LobjSortedColumn, sortDirection);
                }
                // No row stays selected after a reload; callers reselect by name when they need
                // to.
                this.dgvManageWizard.ClearSelection();
                this.MobjVariables = variables;
            }
            return variables;
        }

        /// <summary>
        /// to get the data table
        /// </summary>
        /// <param name="LobjDataGridView"></param>
        /// <param name="PobjManageWizard"></param>
        /// <returns></returns>
        private DataTable GetDataTable(DataGridView LobjDataGridView, List<Wizard> PobjManageWizard)
        {
            // Creates one DataColumn per grid column, named after the grid column's Name;
            // DataColumn defaults to the String type. A column named Icon gets its type from a
            // resource and allows nulls.
            DataTable LobjDataTable = new DataTable();
            foreach (DataGridViewColumn column in LobjDataGridView.Columns)
            {
                System.Data.DataColumn lobjColumn = new DataColumn();
                lobjColumn.ColumnName = column.Name;

                if (lobjColumn.ColumnName.Equals("Icon"))
                {
                    lobjColumn.DataType = System.Type.GetType(Resources.DataTable_Column_Name);
                    lobjColumn.AllowDBNull = true;
                }

                LobjDataTable.Columns.Add(lobjColumn);
            }

            // Rows are added in name order using the default culture-aware comparison, so "Beta"
            // and "alpha" come out as "alpha", "Beta".
            PobjManageWizard = PobjManageWizard.OrderBy(LobjVar => LobjVar.Name).ToList();
            foreach (Wizard LobjVariable in PobjManageWizard)
            {
                System.Data.DataRow lobjDataRow = LobjDataTable.NewRow();
                lobjDataRow["DisplayName"] = LobjVariable.Name;
                // The flag is shown as the text "Yes" or "No", so sorting the Is Active column
                // orders by those strings.
                lobjDataRow["IsActive"] = LobjVariable.IsActive ? "Yes" : "No";

                LobjDataTable.Rows.Add(lobjDataRow);
            }
            return LobjDataTable;
        }

        /// <summary>
        /// this function updates the headers of the grid
        /// </summary>
        /// <param name="PobjdgvVariables"></param>
        private void UpdateDataGridViewColumnHeaders(DataGridView PobjdgvVariables)
        {
            // Replaces the designer's header texts with resource strings; columns are looked up by
            // Name, so renaming a designer column breaks this lookup.
            PobjdgvVariables.Columns["DisplayName"].HeaderText = Properties.Resources.frmManageVariables_dgvColumn_DisplayName;
            PobjdgvVariables.Columns["IsActive"].HeaderText = Properties.Resources.frmManageVariables_dgvColumn_IsActive;
        }
        #endregion Private Methods
    }
}
