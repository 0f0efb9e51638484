/*
 * A borderless WinForms dialog for adding a source-to-target variable mapping to an import
 * profile, or for editing an existing one. The constructors store the Word application, the source
 * and target variable lists, the profile and the owning frmImportProfiles form; only the one
 * taking an index can put the form into edit mode (MiIndex >= 0). On load the source combo is
 * bound, and each source selection refills the target combo with targets that match the source on
 * the AllowMultiple and Linked flags and on data type. In edit mode the stored mapping is then
 * preselected. Save checks duplicates and action rules, then adds or overwrites the entry in
 * MobjImportProfile.Variables.Variable, rebinds the parent grid and closes, inside a Word custom
 * undo record when one was started.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Application = Microsoft.Office.Interop.Word.Application;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.NativeClass;
using PriteZo.WELVANIX.Framework.Client.Utils;
using Logger = PriteZo.WELVANIX.Framework.Client.Utils.Logger;
using log4net;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// Represents windows form of Profile Library Application
    /// Inherits System.Windows.Forms.Form
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    public class frmAddNewMapping : Form
    {
        #region ---------------  Members  ---------------
        /// <summary>
        /// The m object template item form
        /// </summary>
        public frmImportProfiles MobjfrmImportProfiles;

        /// <summary>
        /// The m object word topic application
        /// </summary>
        private Application MobjWordTopicApplication;

        /// <summary>
        /// The m object source variables
        /// </summary>
        private List<Variable> MobjSourceVariables;

        /// <summary>
        /// The m object target variables
        /// </summary>
        private List<Variable> MobjTargetVariables;

        /// <summary>
        /// The m object import profile
        /// </summary>
        private ImportProfile MobjImportProfile;

        /// <summary>
        /// The mobj sorted target variables
        /// </summary>
        private List<Variable> MobjSortedTargetVariables;

        /// <summary>
        /// Gets or sets the m log.
        /// </summary>
        private static readonly ILog MobjLog = LogManager.GetLogger((System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));

        /// <summary>
        /// The m i index
        /// </summary>
        private int MiIndex = -1;

        /// <summary>
        /// Import order passed by the caller, -1 when none is given. A new entry gets MiImportOrder
        /// + 1 (a caller passing 4 creates an entry with ImportOrder 5), and save compares it with
        /// the ImportOrder of an existing mapping to the same target.
        /// </summary>
        private int MiImportOrder = -1;

        /// <summary>
        /// The ignore selected index changed.
        /// </summary>
        protected bool ignoreSelectedIndexChanged = false;

        /// <summary>
		/// The WM nclbuttondown
		/// </summary>
		public const int WM_NCLBUTTONDOWN = 161;
        /// <summary>
		/// The HT caption
		/// </summary>
		public const int HTCAPTION = 2;

        #endregion
        #region ---------------  Method(s)  ---------------
        /// <summary>
        /// Handles the MouseMove event of the title bar.
        /// </summary>
        /// <param name="PobjSender">The source of the event.</param>
        /// <param name="PobjMouseEventArgs">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            // Only a left-button move on the custom title bar starts a drag; other buttons are
            // ignored.
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                // Releasing capture and sending WM_NCLBUTTONDOWN with HTCAPTION makes Windows
                // handle the press as a caption drag, which is how the borderless form gets moved.
                NativeClass.NativeMethods.ReleaseCapture();
                NativeClass.NativeMethods.SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        /// <summary>
		/// Initializes a new instance of the <see cref="frmAddNewMapping"/> class.
		/// </summary>
		/// <param name="PobjWordTopicApplication">The pobj word topic application.</param>
		/// <param name="PobjAllSourceDocumentVariables">The pobj all source document variables.</param>
		/// <param name="PobjAllTargetDocumentVariables">The pobj all target document variables.</param>
		/// <param name="PobjImportProfile">The pobj import profile.</param>
		/// <param name="PobjfrmImportProfiles">The pobj frm import profiles.</param>
		/// <param name="PiImportOrder">The pi import order.</param>
		public frmAddNewMapping(Application PobjWordTopicApplication,                                   List<Variable> PobjAllSourceDocumentVariables,                                    List<Variable> PobjAllTargetDocumentVariables,                                     ImportProfile PobjImportProfile, frmImportProfiles PobjfrmImportProfiles,int PiImportOrder)
        {
            // Add-mode constructor: MiIndex stays -1, so IsEditMode returns false and save appends
            // a new entry.
            InitializeComponent();
            MobjWordTopicApplication = PobjWordTopicApplication;
            MobjTargetVariables = PobjAllTargetDocumentVariables;
            MobjSourceVariables = PobjAllSourceDocumentVariables;
            MobjImportProfile = PobjImportProfile;
            MobjfrmImportProfiles = PobjfrmImportProfiles;
            MiImportOrder = PiImportOrder;
        }

        /// <summary>
		/// Initializes a new instance of the <see cref="frmAddNewMapping"/> class.
		/// </summary>
		/// <param name="PobjWordTopicApplication">The pobj word topic application.</param>
		/// <param name="PobjAllSourceDocumentVariables">The pobj all source document variables.</param>
		/// <param name="PobjAllTargetDocumentVariables">The pobj all target document variables.</param>
		/// <param name="PobjImportProfile">The pobj import profile.</param>
		/// <param name="PobjfrmImportProfiles">The pobj frm import profiles.</param>
		/// <param name="PiIndex">Index of the pi.</param>
		/// <param name="PiImportOrder">The pi import order.</param>
		public frmAddNewMapping(Application PobjWordTopicApplication,                                    List<Variable> PobjAllSourceDocumentVariables,                                     List<Variable> PobjAllTargetDocumentVariables,                                     ImportProfile PobjImportProfile,frmImportProfiles PobjfrmImportProfiles ,int PiIndex, int PiImportOrder)
        {
            // Edit-mode constructor: PiIndex is the position of the mapping in
            // MobjImportProfile.Variables.Variable. Any value >= 0 makes load preselect that entry
            // and makes save overwrite it in place.
            InitializeComponent();
            MobjWordTopicApplication = PobjWordTopicApplication;
            MobjTargetVariables = PobjAllTargetDocumentVariables;
            MobjSourceVariables = PobjAllSourceDocumentVariables;
            MobjImportProfile = PobjImportProfile;
            MiIndex = PiIndex;
            MiImportOrder = PiImportOrder;
            MobjfrmImportProfiles = PobjfrmImportProfiles;
        }

        /// <summary>
        /// To draw the back ground of the screen
        /// </summary>
        /// <param name="PobjPointEventArgs"></param>
        protected override void OnPaintBackground(PaintEventArgs PobjPointEventArgs)
        {
            // InitLook is called on every background paint with the Word application, so the
            // colours read from OfficeThemeUtils just after it are used for this paint. The
            // gradient runs at 90 degrees from the back colour to the light fore colour across the
            // whole client area.
            OfficeThemeUtils.Instance.InitLook(MobjWordTopicApplication);
            using (var LobjLinearGradientBrush = new LinearGradientBrush(this.ClientRectangle, OfficeThemeUtils.Instance.MobjBackColor, OfficeThemeUtils.Instance.MobjForeColorLight, 90f))
            {
                PobjPointEventArgs.Graphics.FillRectangle(LobjLinearGradientBrush, this.ClientRectangle);
                // The header title and separator are recoloured with the dark theme colour on each
                // paint, so they keep in step with the gradient.
                ucPageHead.lblTitle.ForeColor =
                ucPageHead.pnlSeperator.BackColor = OfficeThemeUtils.Instance.MobjForeColorDark;
            }
        }

        /// <summary>
		/// Handles the Load event of the frmAddVariableInUserImportProfile control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:System.EventArgs" /> instance containing the event data.</param>
		private void frmAddVariableInUserImportProfile_Load(object sender, EventArgs e)
        {
            try
            {
                // To show Header
                ucPageHead.lblStepDesc.Visible = true;

                // To show Footer
                ucPageFooter.lblSeparator.Visible = false;

                cbSourceVariable.Focus();

                #region ----- Load Source Document Variable ----

                // Binding the source list selects an item, and each source selection change
                // refills the target combo through cbSourceVariable_SelectedIndexChanged. The
                // edit-mode target lookup below relies on the list that this refill builds.
                LoadSourceDocumentVariables();

                // Binding the action list can raise cbAction_SelectedIndexChanged, which checks
                // the chosen action against whatever target is selected at that moment.
                cbAction.DataSource = Constants.Ms_IMPORT_ACTIONS;

                // Edit mode only: the stored mapping at MiIndex is preselected, and any names that
                // can't be found are collected into a single warning.
                if (MiIndex >= 0)
                {
                    StringBuilder LobjMessageBuilder = new StringBuilder();
                    // Exact, case-sensitive name match against the source list, which is also the
                    // combo's data source, so the index lines up with the combo items. The result
                    // is -1 when the stored source is not among the current source variables.
                    int LiIndex = MobjSourceVariables.FindIndex(LobjVariable => LobjVariable.VariableName.Equals(MobjImportProfile.Variables.Variable[MiIndex].SourceVariable));
                    // A valid index refills the target combo for the stored source before the
                    // target lookup below runs. An index of -1 clears the selection.
                    cbSourceVariable.SelectedIndex = LiIndex;

                    // A missing source is reported as "DisplaySourceVariable (SourceVariable)".
                    if (LiIndex == -1)
                    {
                        LobjMessageBuilder.AppendLine(string.Format(Properties.Resources.frmImportProfile_Variable_Not_Present_In_Source, MobjImportProfile.Variables.Variable[MiIndex].DisplaySourceVariable + " (" + MobjImportProfile.Variables.Variable[MiIndex].SourceVariable + ")"));
                    }

                    #region ----- Load Target Document Variable ----

                    // No target lookup and no target warning happen when the filtered target list
                    // was never built or is empty.
                    if (cbTargetVariable.Items.Count > 0 && MobjSortedTargetVariables != null && MobjSortedTargetVariables.Count > 0)
                    {
                        // Searches MobjSortedTargetVariables, the same list bound to
                        // cbTargetVariable, so the found index is a valid combo index or -1.
                        int LiTargetIndex = MobjSortedTargetVariables.FindIndex(LobjTargetVariable => LobjTargetVariable.VariableName.Equals(MobjImportProfile.Variables.Variable[MiIndex].TargetVariable));
                        cbTargetVariable.SelectedIndex = LiTargetIndex;
                        if (LiTargetIndex == -1)
                        {
                            LobjMessageBuilder.AppendLine(string.Format(Properties.Resources.frmImportProfile_Variable_Not_Present_In_Source, MobjImportProfile.Variables.Variable[MiIndex].DisplaySourceVariable + " (" + MobjImportProfile.Variables.Variable[MiIndex].TargetVariable + ")"));
                        }
                    }
                    // Setting Text on the drop-down list selects the matching action item, which
                    // can run the action check in cbAction_SelectedIndexChanged against the
                    // preselected target.
                    cbAction.Text = MobjImportProfile.Variables.Variable[MiIndex].Action;

                    // All collected warnings are shown together in a single message box, and only
                    // when at least one name was missing.
                    if (!string.IsNullOrEmpty(LobjMessageBuilder.ToString()))
                    {
                        MessageBox.Show(LobjMessageBuilder.ToString(), ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                #endregion

                #endregion
            }
            #region --------- Catch --------
            catch (Exception LobjException)
            {
                // Any failure during load is logged rather than thrown, and the form stays open
                // with whatever had been bound so far.
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "frmAddVariableInUserImportProfile_Load", LobjException.ToString(), LogLevel.Error, true);
            }
            #endregion
        }

        /// <summary>
        /// Handles the Click event of the btnSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnAddVariabletoUserImportProfile_Click(object sender, EventArgs e)
        {
            #region --- Try ---

            Boolean LbIsCustomRecord = Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord;
            try
            {
                // A new custom undo record is opened only when the Word version string does not
                // start with Properties.Resources.Addin_Version and no custom record is already
                // recording. The finally block ends the record whenever LbIsCustomRecord is true,
                // early returns included.
                if (!Globals.ThisAddIn.Application.Version.StartsWith(Properties.Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                {
                    Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Properties.Resources.CPTClipboardActionName);
                    LbIsCustomRecord = true;
                }

                // The as-casts give null when nothing is selected or the selected item is not a
                // Variable, such as the blank item the designer puts in cbTargetVariable.
                Variable LobjMappedSourceVariable = cbSourceVariable.SelectedItem as Variable;
                Variable LobjMappedTargetVariable = cbTargetVariable.SelectedItem as Variable;

                if (LobjMappedSourceVariable == null || LobjMappedTargetVariable == null)
                {
                    MessageBox.Show(Properties.Resources.frmImportProfile_Empty_Mapping, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The first existing mapping whose TargetVariable equals the chosen target's name
                // exactly, or null. It drives the duplicate and action rules below.
                ImportVariableInfo LobjImportVariableInfo = MobjImportProfile.Variables.Variable.Where(LobjVariable => LobjVariable.TargetVariable.Equals(LobjMappedTargetVariable.VariableName)).FirstOrDefault();
                // Since && binds tighter than ||, the checks run when adding (MiIndex == -1), or
                // when an import order was given and an existing mapping to this target has a
                // different ImportOrder. Editing with MiImportOrder 2 skips them if that mapping's
                // ImportOrder is 2, which is the row being edited, and runs them if it is 5.
                if (!MiImportOrder.Equals(-1) && LobjImportVariableInfo != null && !MiImportOrder.Equals(LobjImportVariableInfo.ImportOrder) || MiIndex == -1)
                {
                   // The same source-to-target pair may not be mapped twice.
                   if(MobjImportProfile.Variables.Variable.Where(LobjVariable => LobjVariable.SourceVariable.Equals(LobjMappedSourceVariable.VariableName) && LobjVariable.TargetVariable.Equals(LobjMappedTargetVariable.VariableName)).Any())
                    {
                        MessageBox.Show(Properties.Resources.frmImportProfile_Same_Mapping_Exist, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if(LobjImportVariableInfo !=null)
                    {
                        // A target flagged AllowMultiple or Linked may receive only one mapping;
                        // the message names the existing target and source.
                        if (LobjMappedTargetVariable.AllowMultiple || LobjMappedTargetVariable.Linked)
                        {
                            MessageBox.Show(string.Format(Properties.Resources.frmImportProfile_Mapping_Exist_For_AllowMultiple_Or_Linked, LobjImportVariableInfo.TargetVariable, LobjImportVariableInfo.SourceVariable), ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    // Any other target may take a further mapping only with the action text
                    // "Append", compared case-sensitively.
                    if (LobjImportVariableInfo != null && !cbAction.Text.Equals("Append"))
                    {
                        MessageBox.Show(string.Format(Properties.Resources.frmImportProfile_Mapping_Exist_Replace_Not_Valid, LobjImportVariableInfo.TargetVariable, LobjImportVariableInfo.SourceVariable), ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Add path: the entry gets ImportOrder MiImportOrder + 1 (so -1 gives 0 and 3
                // gives 4), starts checked, and stores both the internal names and the display
                // names.
                if (!IsEditMode())
                {
                    if (LobjMappedSourceVariable != null && LobjMappedTargetVariable != null)
                    {
                        ImportVariableInfo LobjAddImportVariableInfo = new ImportVariableInfo();
                        LobjAddImportVariableInfo.ImportOrder = MiImportOrder + 1;

                        LobjAddImportVariableInfo.IsCheck = true;
                        LobjAddImportVariableInfo.SourceVariable = LobjMappedSourceVariable.VariableName;
                        LobjAddImportVariableInfo.TargetVariable = LobjMappedTargetVariable.VariableName;
                        LobjAddImportVariableInfo.DisplaySourceVariable = LobjMappedSourceVariable.DisplayName;
                        LobjAddImportVariableInfo.DisplayTargetVariable = LobjMappedTargetVariable.DisplayName;
                        LobjAddImportVariableInfo.Action = cbAction.Text;
                        // The profile's list is changed in place, and the parent grid is rebound
                        // from the same Variables object before this dialog closes.
                        MobjImportProfile.Variables.Variable.Add(LobjAddImportVariableInfo);
                        MobjfrmImportProfiles.BindDataGrid(MobjImportProfile.Variables);
                        this.Close();
                    }
                }
                else
                {
                    // Edit path: only the names, display names and action of the entry at MiIndex
                    // are overwritten; its ImportOrder and IsCheck are kept.
                    MobjImportProfile.Variables.Variable[MiIndex].TargetVariable = LobjMappedTargetVariable.VariableName;
                    MobjImportProfile.Variables.Variable[MiIndex].SourceVariable = LobjMappedSourceVariable.VariableName;
                    MobjImportProfile.Variables.Variable[MiIndex].DisplaySourceVariable = LobjMappedSourceVariable.DisplayName;
                    MobjImportProfile.Variables.Variable[MiIndex].DisplayTargetVariable = LobjMappedTargetVariable.DisplayName;
                    MobjImportProfile.Variables.Variable[MiIndex].Action = cbAction.Text;
                    MobjfrmImportProfiles.BindDataGrid(MobjImportProfile.Variables);
                    this.Close();
                }
            }
            #endregion

            #region --- Catch ---
            catch (Exception LobjException)
            {
                // Failures are logged under the name "btnSave_Click", and the dialog stays open.
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnSave_Click", LobjException.ToString(), LogLevel.Error, true);
            }
            #endregion
            finally
            {
                // Runs on success, on every early return and after a logged exception, so a record
                // opened above is always closed.
                if (LbIsCustomRecord)
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
            }
        }

        /// <summary>
		/// Handles the SelectedIndexChanged event of the cbAction control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:System.EventArgs" /> instance containing the event data.</param>
		private void cbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region ---Try ---
            try
            {
                // Re-entrancy guard: setting cbAction.Text to "Replace" below raises this handler
                // again, and the flag makes that nested call return at once. The nested call's
                // finally clears the flag, and the outer call returns straight after.
                if (ignoreSelectedIndexChanged)
                {
                    return;
                }

                Variable LobjTargetVariable = cbTargetVariable.SelectedItem as Variable;
                // With no target selected there is nothing to check the action against.
                if (LobjTargetVariable == null)
                {
                    return;
                }

                // Looks the selected target up again in the full target list by case-insensitive
                // name, to read its Type, AllowMultiple and Linked values.
                Variable LobjVariable = MobjTargetVariables.FirstOrDefault(LobjVar => LobjVar.VariableName.Equals(LobjTargetVariable.VariableName, StringComparison.OrdinalIgnoreCase));

                if (LobjVariable != null)
                {
                    // Only the second entry of Ms_IMPORT_ACTIONS is restricted. It is refused for
                    // types listed in Ms_DATA_TYPES, then for AllowMultiple targets, then for
                    // Linked targets; the first rule that matches shows its message and resets the
                    // action to "Replace". The type's display text comes from
                    // MobjVariableDataTypes, or is empty when the type is not listed there.
                    if (Constants.Ms_DATA_TYPES.Contains(LobjVariable.Type) && cbAction.Text.Equals(Constants.Ms_IMPORT_ACTIONS[1]))
                    {
                        ignoreSelectedIndexChanged = true;
                        MessageBox.Show(string.Format(Properties.Resources.frmImportProfile_Invalid_Action, Constants.MobjVariableDataTypes.ContainsKey(LobjVariable.Type) ? Constants.MobjVariableDataTypes[LobjVariable.Type] : string.Empty), ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cbAction.Text = "Replace";
                        return;
                    }
                    else if (LobjVariable.AllowMultiple && cbAction.Text.Equals(Constants.Ms_IMPORT_ACTIONS[1]))
                    {
                        ignoreSelectedIndexChanged = true;
                        MessageBox.Show(string.Format(Properties.Resources.frmImportProfile_Invalid_Action, "AllowMultiple"), ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cbAction.Text = "Replace";
                        return;
                    }
                    else if (LobjVariable.Linked && cbAction.Text.Equals(Constants.Ms_IMPORT_ACTIONS[1]))
                    {
                        ignoreSelectedIndexChanged = true;
                        MessageBox.Show(string.Format(Properties.Resources.frmImportProfile_Invalid_Action, "Linked"), ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cbAction.Text = "Replace";
                        return;
                    }
                }
            }
            finally
            {
                // The guard is cleared on every exit path, so the next user change is checked
                // again.
                ignoreSelectedIndexChanged = false;
            }
            #endregion
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbSourceVariable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cbSourceVariable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every source change rebuilds the target choices, so an earlier target selection is
            // not carried over.
            List<Variable> LobjSortedTargetVariables = SortedTargetVariables();
            LoadTargetDocumentVariables(LobjSortedTargetVariables);
        }

        /// <summary>
        /// Sorteds the target variables.
        /// </summary>
        /// <returns>List<Variable>.</returns>
        public List<Variable> SortedTargetVariables()
        {
            // Stays empty when no source is selected or an error is logged, which leaves the
            // target combo with no items.
            List<Variable> LobjSortedTargetVariables = new List<Variable>();
            try
            {
                Variable LobjSelectedSourceVariable = cbSourceVariable.SelectedItem as Variable;
                if (LobjSelectedSourceVariable != null)
                {
                    // The four branches cover every combination of the two flags, and a target
                    // must match the source on both. For example, a source with AllowMultiple true
                    // and Linked false offers only targets with AllowMultiple true and Linked
                    // false.
                    if (!LobjSelectedSourceVariable.AllowMultiple && !LobjSelectedSourceVariable.Linked)
                    {
                        LobjSortedTargetVariables = MobjTargetVariables.Where(LobjVar => !LobjVar.AllowMultiple && !LobjVar.Linked).ToList();
                    }
                    else if (LobjSelectedSourceVariable.AllowMultiple && !LobjSelectedSourceVariable.Linked)
                    {
                        LobjSortedTargetVariables = MobjTargetVariables.Where(LobjVar => LobjVar.AllowMultiple && !LobjVar.Linked).ToList();
                    }
                    else if (LobjSelectedSourceVariable.AllowMultiple && LobjSelectedSourceVariable.Linked)
                    {
                        LobjSortedTargetVariables = MobjTargetVariables.Where(LobjVar => LobjVar.AllowMultiple && LobjVar.Linked).ToList();
                    }
                    else if (!LobjSelectedSourceVariable.AllowMultiple && LobjSelectedSourceVariable.Linked)
                    {
                        LobjSortedTargetVariables = MobjTargetVariables.Where(LobjVar => !LobjVar.AllowMultiple && LobjVar.Linked).ToList();
                    }
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "SortedTargetVariables", LobjException.ToString(), LogLevel.Error, true);
            }
            return LobjSortedTargetVariables;
        }

        #region --------- Methods ---------

        /// <summary>
        /// Loads the target document variables.
        /// </summary>
        /// <param name="PobjSortedTargetVariables">The pobj sorted target variables.</param>
        private void LoadTargetDocumentVariables(List<Variable> PobjSortedTargetVariables)
        {
            try
            {
                // Clearing the data source first drops the previous target list before it is
                // rebound; with no source selected the combo stays cleared.
                cbTargetVariable.DataSource = null;
                cbTargetVariable.Tag = string.Empty;
                cbTargetVariable.Enabled = true;

                Variable LobjSelectedSourceVariable = cbSourceVariable.SelectedItem as Variable;
                if (LobjSelectedSourceVariable != null)
                {
                    // Keeps targets of the same Type as the source. A source and target that are
                    // each either "Variable_DataType_RichText" or "Variable_DataType_Text" also
                    // match, so rich text and plain text can map to each other.
                    List<Variable> LobjTargetVariables = PobjSortedTargetVariables.Where(LobjType => (LobjType.Type.Equals(LobjSelectedSourceVariable.Type)) || ((LobjSelectedSourceVariable.Type.Equals("Variable_DataType_RichText") || (LobjSelectedSourceVariable.Type.Equals("Variable_DataType_Text"))) && ((LobjType.Type.Equals("Variable_DataType_RichText") || (LobjType.Type.Equals("Variable_DataType_Text")))))).ToList();
                    cbTargetVariable.DataSource = LobjTargetVariables;
                    cbTargetVariable.ValueMember = "Type";
                    cbTargetVariable.DisplayMember = "DisplayNameWithVariableName";
                    // Kept so that load can turn a stored target name into an index in this bound
                    // list.
                    MobjSortedTargetVariables = LobjTargetVariables;

                    // The default target is the first entry in the flag-filtered list, not the
                    // type-filtered one, whose DisplayName starts with the source's DisplayName.
                    // It is assigned only when one is found.
                    Variable LobjSelectedTargetVariable = PobjSortedTargetVariables.FirstOrDefault(LobjType => LobjType.DisplayName.StartsWith(LobjSelectedSourceVariable.DisplayName));
                    if (LobjSelectedTargetVariable != null)
                    {
                        cbTargetVariable.SelectedItem = LobjSelectedTargetVariable;
                    }
                }
            }
            #region ---------Catch---------
            catch (Exception LobjException)
            {
                // Errors are logged and the target combo keeps whatever state it had reached.
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "LoadTargetDocumentVariables", LobjException.ToString(), LogLevel.Error, true);
            }
            #endregion
        }

        /// <summary>
        /// Loads the source document variables.
        /// </summary>
        private void LoadSourceDocumentVariables()
        {
            try
            {
                // Clearing the data source before rebinding drops any earlier list; ValueMember
                // and DisplayMember are set afterwards on the new binding.
                cbSourceVariable.DataSource = null;
                cbSourceVariable.Tag = string.Empty;
                cbSourceVariable.DataSource = MobjSourceVariables;
                cbSourceVariable.ValueMember = "Type";
                cbSourceVariable.DisplayMember = "DisplayNameWithVariableName";
            }
            #region ---------Catch---------
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "LoadSourceDocumentVariables", LobjException.ToString(), LogLevel.Error, true);
            }
            #endregion
        }
        /// <summary>
		/// Determines whether this instance is edit mode.
		/// </summary>
		/// <returns></returns>
		public bool IsEditMode()
        {
            // Edit mode depends only on MiIndex, so it is true only when the index constructor
            // received a non-negative index.
            bool bIsEditMode = false;
            if (MiIndex >= 0)
            {
                bIsEditMode = true;
            }

            return bIsEditMode;
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components container when it exists, then lets the
            // base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddNewMapping));
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.tblAddMapping = new System.Windows.Forms.TableLayoutPanel();
            this.ucTitleBar = new PriteZo.WELVANIX.Framework.ClientControls.TitleBar();
            this.ucPageFooter = new PriteZo.WELVANIX.Framework.ClientControls.PageFooter();
            this.ucPageHead = new PriteZo.WELVANIX.Framework.ClientControls.PageHeading();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnAddVariabletoUserImportProfile = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlAddMapping = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbSourceVariable = new System.Windows.Forms.ComboBox();
            this.cbAction = new System.Windows.Forms.ComboBox();
            this.lblSourceVariable = new System.Windows.Forms.Label();
            this.lblAction = new System.Windows.Forms.Label();
            this.cbTargetVariable = new System.Windows.Forms.ComboBox();
            this.lblTargetVariable = new System.Windows.Forms.Label();
            this.pnlBackground.SuspendLayout();
            this.tblAddMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.pnlAddMapping.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.AutoSize = true;
            this.pnlBackground.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlBackground.BackColor = System.Drawing.Color.Transparent;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.tblAddMapping);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(1, 1);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(529, 275);
            this.pnlBackground.TabIndex = 1;
            // 
            // tblAddMapping
            // 
            this.tblAddMapping.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblAddMapping.ColumnCount = 1;
            this.tblAddMapping.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblAddMapping.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblAddMapping.Controls.Add(this.ucTitleBar, 0, 0);
            this.tblAddMapping.Controls.Add(this.ucPageFooter, 0, 4);
            this.tblAddMapping.Controls.Add(this.ucPageHead, 0, 1);
            this.tblAddMapping.Controls.Add(this.pnlButtons, 0, 3);
            this.tblAddMapping.Controls.Add(this.pnlAddMapping, 0, 2);
            this.tblAddMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAddMapping.Location = new System.Drawing.Point(0, 0);
            this.tblAddMapping.Name = "tblAddMapping";
            this.tblAddMapping.RowCount = 5;
            this.tblAddMapping.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblAddMapping.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tblAddMapping.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tblAddMapping.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblAddMapping.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tblAddMapping.Size = new System.Drawing.Size(527, 273);
            this.tblAddMapping.TabIndex = 10;
            // 
            // ucTitleBar
            // 
            this.ucTitleBar.AutoSize = true;
            this.ucTitleBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucTitleBar.BackColor = System.Drawing.Color.DimGray;
            // 
            // 
            // 
            this.ucTitleBar.CancelButton.Location = new System.Drawing.Point(506, 3);
            this.ucTitleBar.CancelButton.Name = "pbnExit";
            this.ucTitleBar.CancelButton.Size = new System.Drawing.Size(18, 19);
            this.ucTitleBar.CancelButton.TabIndex = 2;
            this.ucTitleBar.CancelButton.TabStop = false;
            this.ucTitleBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucTitleBar.Location = new System.Drawing.Point(0, 0);
            this.ucTitleBar.Margin = new System.Windows.Forms.Padding(0);
            // 
            // 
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
            this.ucTitleBar.Size = new System.Drawing.Size(527, 27);
            this.ucTitleBar.TabIndex = 5;
            // 
            // 
            // 
            this.ucTitleBar.Title.AutoSize = true;
            this.ucTitleBar.Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Title.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ucTitleBar.Title.ForeColor = System.Drawing.Color.White;
            this.ucTitleBar.Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucTitleBar.Title.Location = new System.Drawing.Point(23, 0);
            this.ucTitleBar.Title.Name = "lblTitle";
            this.ucTitleBar.Title.Size = new System.Drawing.Size(457, 27);
            this.ucTitleBar.Title.TabIndex = 0;
            this.ucTitleBar.Title.Text = "Add Mapping";
            this.ucTitleBar.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTitleBar.TitleMouseMoved += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            // 
            // ucPageFooter
            // 
            this.ucPageFooter.AutoSize = true;
            this.ucPageFooter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPageFooter.BackColor = System.Drawing.Color.Transparent;
            this.ucPageFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageFooter.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucPageFooter.Location = new System.Drawing.Point(3, 232);
            this.ucPageFooter.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ucPageFooter.Name = "ucPageFooter";
            this.ucPageFooter.Size = new System.Drawing.Size(521, 38);
            this.ucPageFooter.TabIndex = 9;
            // 
            // ucPageHead
            // 
            this.ucPageHead.AutoSize = true;
            this.ucPageHead.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPageHead.BackColor = System.Drawing.Color.White;
            this.ucPageHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageHead.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucPageHead.ForeColor = System.Drawing.Color.SteelBlue;
            this.ucPageHead.LabelName = "";
            this.ucPageHead.LabelValue = "";
            this.ucPageHead.Location = new System.Drawing.Point(0, 27);
            this.ucPageHead.Margin = new System.Windows.Forms.Padding(0);
            this.ucPageHead.Name = "ucPageHead";
            this.ucPageHead.Padding = new System.Windows.Forms.Padding(1);
            this.ucPageHead.Size = new System.Drawing.Size(527, 53);
            this.ucPageHead.TabIndex = 6;
            // 
            // 
            // 
            this.ucPageHead.Title.AutoSize = true;
            this.ucPageHead.Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageHead.Title.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.ucPageHead.Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucPageHead.Title.Location = new System.Drawing.Point(42, 4);
            this.ucPageHead.Title.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.ucPageHead.Title.Name = "lblTitle";
            this.ucPageHead.Title.Size = new System.Drawing.Size(172, 32);
            this.ucPageHead.Title.TabIndex = 1;
            this.ucPageHead.Title.Text = "Add Mapping";
            this.ucPageHead.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoSize = true;
            this.pnlButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlButtons.Controls.Add(this.btnAddVariabletoUserImportProfile);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(3, 202);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(521, 30);
            this.pnlButtons.TabIndex = 7;
            // 
            // btnAddVariabletoUserImportProfile
            // 
            this.btnAddVariabletoUserImportProfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddVariabletoUserImportProfile.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnAddVariabletoUserImportProfile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddVariabletoUserImportProfile.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.save_16xLG;
            this.btnAddVariabletoUserImportProfile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddVariabletoUserImportProfile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAddVariabletoUserImportProfile.Location = new System.Drawing.Point(350, 3);
            this.btnAddVariabletoUserImportProfile.Name = "btnAddVariabletoUserImportProfile";
            this.btnAddVariabletoUserImportProfile.Size = new System.Drawing.Size(70, 25);
            this.btnAddVariabletoUserImportProfile.TabIndex = 0;
            this.btnAddVariabletoUserImportProfile.Text = "&Save";
            this.btnAddVariabletoUserImportProfile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddVariabletoUserImportProfile.UseVisualStyleBackColor = false;
            this.btnAddVariabletoUserImportProfile.Click += new System.EventHandler(this.btnAddVariabletoUserImportProfile_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.close_16x16;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(433, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 25);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // pnlAddMapping
            // 
            this.pnlAddMapping.AutoSize = true;
            this.pnlAddMapping.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlAddMapping.Controls.Add(this.tableLayoutPanel1);
            this.pnlAddMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAddMapping.Location = new System.Drawing.Point(3, 83);
            this.pnlAddMapping.Name = "pnlAddMapping";
            this.pnlAddMapping.Size = new System.Drawing.Size(521, 116);
            this.pnlAddMapping.TabIndex = 8;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.79592F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70.20408F));
            this.tableLayoutPanel1.Controls.Add(this.cbSourceVariable, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbAction, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblSourceVariable, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAction, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbTargetVariable, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTargetVariable, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(521, 116);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // cbSourceVariable
            // 
            this.cbSourceVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSourceVariable.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbSourceVariable.FormattingEnabled = true;
            this.cbSourceVariable.Location = new System.Drawing.Point(158, 15);
            this.cbSourceVariable.Name = "cbSourceVariable";
            this.cbSourceVariable.Size = new System.Drawing.Size(290, 21);
            this.cbSourceVariable.TabIndex = 0;
            this.cbSourceVariable.SelectedIndexChanged += new System.EventHandler(this.cbSourceVariable_SelectedIndexChanged);
            // 
            // cbAction
            // 
            this.cbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAction.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbAction.FormattingEnabled = true;
            this.cbAction.Location = new System.Drawing.Point(158, 84);
            this.cbAction.Name = "cbAction";
            this.cbAction.Size = new System.Drawing.Size(290, 21);
            this.cbAction.TabIndex = 2;
            this.cbAction.SelectedIndexChanged += new System.EventHandler(this.cbAction_SelectedIndexChanged);
            // 
            // lblSourceVariable
            // 
            this.lblSourceVariable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSourceVariable.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSourceVariable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSourceVariable.Location = new System.Drawing.Point(3, 12);
            this.lblSourceVariable.Name = "lblSourceVariable";
            this.lblSourceVariable.Size = new System.Drawing.Size(149, 17);
            this.lblSourceVariable.TabIndex = 0;
            this.lblSourceVariable.Text = "Import  From:";
            this.lblSourceVariable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAction
            // 
            this.lblAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAction.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAction.Location = new System.Drawing.Point(3, 81);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(149, 17);
            this.lblAction.TabIndex = 6;
            this.lblAction.Text = "&Action:";
            this.lblAction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTargetVariable
            // 
            this.cbTargetVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTargetVariable.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbTargetVariable.FormattingEnabled = true;
            this.cbTargetVariable.Items.AddRange(new object[] {
            ""});
            this.cbTargetVariable.Location = new System.Drawing.Point(158, 49);
            this.cbTargetVariable.Name = "cbTargetVariable";
            this.cbTargetVariable.Size = new System.Drawing.Size(290, 21);
            this.cbTargetVariable.TabIndex = 1;
            // 
            // lblTargetVariable
            // 
            this.lblTargetVariable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTargetVariable.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblTargetVariable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTargetVariable.Location = new System.Drawing.Point(3, 46);
            this.lblTargetVariable.Name = "lblTargetVariable";
            this.lblTargetVariable.Size = new System.Drawing.Size(149, 17);
            this.lblTargetVariable.TabIndex = 2;
            this.lblTargetVariable.Text = "Import To:";
            this.lblTargetVariable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmAddNewMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(531, 277);
            this.Controls.Add(this.pnlBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmAddNewMapping";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Load += new System.EventHandler(this.frmAddVariableInUserImportProfile_Load);
            this.pnlBackground.ResumeLayout(false);
            this.tblAddMapping.ResumeLayout(false);
            this.tblAddMapping.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlAddMapping.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer-created controls laid out by InitializeComponent; the header and title bar are
        /// public, the others private.
        /// </summary>
        private System.Windows.Forms.Panel pnlBackground;
        private PriteZo.WELVANIX.Framework.ClientControls.PageFooter ucPageFooter;
        public PriteZo.WELVANIX.Framework.ClientControls.PageHeading ucPageHead;
        public PriteZo.WELVANIX.Framework.ClientControls.TitleBar ucTitleBar;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnAddVariabletoUserImportProfile;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlAddMapping;
        /// <summary>
        /// Holds Constants.Ms_IMPORT_ACTIONS; its text is saved as the mapping's Action.
        /// </summary>
        private System.Windows.Forms.ComboBox cbAction;
        /// <summary>
        /// Bound to the filtered target list, which MobjSortedTargetVariables also holds.
        /// </summary>
        private System.Windows.Forms.ComboBox cbTargetVariable;
        /// <summary>
        /// Bound to MobjSourceVariables; its selection changes refill cbTargetVariable.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSourceVariable;
        private System.Windows.Forms.Label lblSourceVariable;
        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.Label lblTargetVariable;
        private System.Windows.Forms.TableLayoutPanel tblAddMapping;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
