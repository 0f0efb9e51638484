/*
 * Event handlers for a step-by-step export wizard in a Word add-in. The wizard has four step
 * panels (profile selection, variables and content, export settings, final) and a result panel,
 * and the handlers show one step panel at a time before calling
 * ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks. The chosen profile is found in
 * MobjExportProfiles.ExportProfile by matching the combo box's SelectedValue to a profile Name.
 * When the variables panel is shown after a profile change, both trees are rebuilt and their
 * checked state is saved in MsUserSelectionContent and MsUserSelectionVariable. Export compares
 * the current checks with that saved state to decide whether to store a user profile, then passes
 * the profile to MobjBackgroundWorker.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using Settings = PriteZo.WELVANIX.ICM.Properties.Settings;

using Resources = PriteZo.WELVANIX.ICM.Properties.Resources;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmExportProfiles : Form
    {
        #region form Event

        /// <summary>
        /// Moves back one step based on which step panel is visible now, checking the second step
        /// first. The profile-selection and result panels have no branch, so Back does nothing on
        /// those steps.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                if (pnlVariableAndContent.Visible)
                {
                    SetStepDescription(Resources.frmExportProfile_Step1, Resources.frmExportProfile_Step1_DESCRIPTION);
                    pnlVariableAndContent.Visible = false;
                    pnlExport.Visible = false;
                    pnlFinal.Visible = false;
                    pnlResult.Visible = false;
                    pnlProfileSelect.Visible = true;

                    ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                }
                else if (pnlExport.Visible)
                {
                    SetStepDescription(Resources.frmExportProfile_Step2, Resources.frmExportProfile_Step2_DESCRIPTION);
                    pnlVariableAndContent.Visible = false;
                    pnlExport.Visible = false;
                    pnlFinal.Visible = false;
                    pnlResult.Visible = false;
                    // Hiding and then showing this panel raises
                    // pnlVariableAndContent_VisibleChanged, which rebuilds the trees only if
                    // MbProfileChanged is set.
                    pnlVariableAndContent.Visible = true;

                    ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                }
                else if (pnlFinal.Visible)
                {
                    SetStepDescription(Resources.frmExportProfile_Step3, Resources.frmExportProfile_Step3_DESCRIPTION);
                    pnlVariableAndContent.Visible = false;
                    pnlFinal.Visible = false;
                    pnlResult.Visible = false;
                    pnlVariableAndContent.Visible = false;
                    pnlExport.Visible = true;

                    ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                }

            }
            catch (Exception exc)
            {
                // Errors are logged with the handler's name rather than rethrown, so the form
                // stays open with whatever panel state was reached.
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "btnBack_Click", exc.ToString(), LogLevel.Error, true);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {

                // The value of the document property whose key comes from
                // Utility.GetDocPropertyKey is only used below as a base name for a fallback
                // template.
                string LstrCurrentDocPropertyValue = Utility.ReadDocumentProperty(Globals.ThisAddIn.Application.ActiveDocument, Utility.GetDocPropertyKey());
                // FirstOrDefault picks the first profile whose Name equals the combo box's
                // selected value.
                ExportProfile LobjSelectedProfile = MobjExportProfiles.ExportProfile
                                                                                       .Where(LobjExportProfile => { return cbProfiles.SelectedValue.ToString() == LobjExportProfile.Name; }).FirstOrDefault();

                // The profile's own Template wins. If it has none, the document property value
                // gets ".Template.xml" appended, so "Contract" becomes "Contract.Template.xml". If
                // both are empty, the template is an empty string.
                string template = !string.IsNullOrEmpty(LobjSelectedProfile.Template) ? LobjSelectedProfile.Template :
                    !string.IsNullOrEmpty(LstrCurrentDocPropertyValue) ? LstrCurrentDocPropertyValue + ".Template.xml" : string.Empty;

                // A user profile is considered for saving only when a profile name has been typed
                // on the final step.
                if (!string.IsNullOrEmpty(txtProfileName.Text))
                {
                    string assignedHeadings = string.Empty;
                    string hierarefields = string.Empty;
                    // GetCheckedTreeNodes returns the checked nodes as a string through its out
                    // parameter, in the same form as the snapshot taken when the variables panel
                    // was shown.
                    Utility.GetCheckedTreeNodes(tvHeadings.Nodes, new List<TreeNode>(), out assignedHeadings);
                    Utility.GetCheckedTreeNodes(tvVariables.Nodes, new List<TreeNode>(), out hierarefields);

                    // If either tree's checks differ from that snapshot, the current selection is
                    // stored as a "User" profile under the typed name.
                    if (!string.Equals(assignedHeadings, MsUserSelectionContent) || !string.Equals(hierarefields, MsUserSelectionVariable))
                    {
                        // Index -1 is passed along with type "User". A Cancel or OK result ends
                        // the click here without exporting. Any other result continues and
                        // remembers the name in the user settings.
                        DialogResult drs = AddUpdateRemoveExportProfile(txtProfileName.Text, "User", template, -1);
                        if (drs == DialogResult.Cancel || drs == DialogResult.OK)
                        { return; }
                        Settings.Default.frmExportProfileSelectedProfile = txtProfileName.Text;
                        Settings.Default.Save();

                        ucPageHead.LabelValue = string.IsNullOrEmpty(txtProfileName.Text) ? Resources.frmExportProfile_Heading_LableValue : txtProfileName.Text;
                    }
                }

                // The export itself runs only from the export-settings or final step. On any other
                // step the click does nothing more.
                if (pnlFinal.Visible || pnlExport.Visible)
                {
                    // The profile is looked up again here, after any save above, instead of
                    // reusing the earlier lookup.
                    ExportProfile LobjProfileToExport = MobjExportProfiles.ExportProfile
                                                                                       .Where(LobjExportProfile => { return cbProfiles.SelectedValue.ToString() == LobjExportProfile.Name; }).FirstOrDefault();


                    if (pnlFinal.Visible)
                    {
                        // From the final step, the file name is the document name, "_" and the
                        // typed name (or the default heading label). For example, "Report.docx"
                        // with name "Q1" gives "Report.docx_Q1".
                        MsFileName = Globals.ThisAddIn.Application.ActiveDocument.Name + "_" + (string.IsNullOrEmpty(txtProfileName.Text) ? Resources.frmExportProfile_Heading_LableValue : txtProfileName.Text);
                    }
                    else
                    {
                        MsFileName = Globals.ThisAddIn.Application.ActiveDocument.Name + "_" + LobjProfileToExport.Name;
                    }

                    // The chosen template is written into the profile object in the shared
                    // collection only when the profile has none, so a template set on the profile
                    // is never replaced.
                    if (string.IsNullOrEmpty(LobjProfileToExport.Template))
                    {
                        LobjProfileToExport.Template = template;
                    }

                    // If validation fails, the panels stay as they are and the background worker
                    // is not started.
                    if (!ExportValidations())
                    {
                        return;
                    }



                    // The result panel is shown before the worker starts, so progress is shown
                    // there.
                    pnlProfileSelect.Visible = false;
                    pnlVariableAndContent.Visible = false;
                    pnlExport.Visible = false;
                    pnlFinal.Visible = false;
                    pnlResult.Visible = true;

                    ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();

                    //Create a Document object that represents the current document.
                    MobjExtendedDoc = Globals.Factory.GetVstoObject(Globals.ThisAddIn.Application.ActiveDocument);
                    // The custom document properties are copied into MobjProperties as name and
                    // string value on the UI thread, before the worker is started.
                    foreach (dynamic prop in Globals.ThisAddIn.Application.ActiveDocument.CustomDocumentProperties)
                    {
                        Microsoft.Office.Core.DocumentProperty dc = prop;
                        MobjProperties.Add(dc.Name, Convert.ToString(dc.Value));
                    }

                    // The profile goes to the worker as its argument. If the worker is still busy,
                    // RunWorkerAsync throws InvalidOperationException, which the catch below logs.
                    MobjBackgroundWorker.RunWorkerAsync(LobjProfileToExport);
                }
            }
            catch (Exception exc)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "btnExport_Click", exc.ToString(), LogLevel.Error, true);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                // Restores the form's default values. Any error is logged rather than shown as a
                // failure of the click.
                SetDefaultValues();
            }
            catch (Exception exc)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "btnSave_Click", exc.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Clears the add-in's open-form flag and invalidates the "ExportData" ribbon control
            // so the ribbon asks for its state again.
            Globals.ThisAddIn.MbIsExportFormOpen = false;
            Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("ExportData");

            // References are dropped before Close so that the forced collection after it can
            // reclaim the trees, profiles and document wrapper.
            ClearObjects();
            Close();
            GC.Collect();
        }

        /// <summary>
        /// Clears all collections used in form.
        /// </summary>
        private void ClearObjects()
        {
            tvHeadings.Nodes.Clear();
            tvVariables.Nodes.Clear();
            // DataSource must be set to null before Items.Clear, because WinForms throws when
            // clearing the items of a data-bound combo box.
            cbProfiles.DataSource = null;
            cbProfiles.Items.Clear();
            // After this the form's working fields are null, so it is only called just before the
            // form closes.
            MsDefaultAttributes = null;
            MsFileNames = null;
            MsUserSelectionContent = null;
            MsUserSelectionVariable = null;
            MobjVariables = null;
            MobjExtendedDoc = null;
            MobjExportProfiles = null;
            MobjWordTopicApplication = null;
            MobjProperties = null;
        }

        #endregion form Event


        /// <summary>
        /// Event catcher for delete button click. Prompts the user for
        /// confirmation before deleting the selected export profile
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The confirmation message names the selected profile, and only a Yes answer goes
                // on to remove it.
                DialogResult drs = MessageBox.Show(string.Format(Resources.frmExportProfiles_AlertMessage_DeleteProfile, cbProfiles.SelectedValue.ToString()),
                                                   ucTitleBar.Title.Text,
                                                   System.Windows.Forms.MessageBoxButtons.YesNo,
                                                   System.Windows.Forms.MessageBoxIcon.Exclamation);

                if (drs != DialogResult.Yes)
                    return;

                if (drs == DialogResult.Yes && cbProfiles.SelectedValue != null && !string.IsNullOrEmpty(cbProfiles.SelectedValue.ToString()))
                {

                    // The current document's type is read from the same document property used by
                    // export, so that same-named profiles for other document types are not
                    // matched.
                    string LsDocumentType = Utility.ReadDocumentProperty(Globals.ThisAddIn.Application.ActiveDocument, Utility.GetDocPropertyKey());
                    // FindIndex picks the first profile with the selected name whose DocumentType
                    // is empty or equals the document's type, and gives -1 if none matches. That
                    // index is passed with empty type and template strings.
                    AddUpdateRemoveExportProfile(cbProfiles.SelectedValue.ToString(), string.Empty, string.Empty, MobjExportProfiles.ExportProfile
                                                                                                                                          .FindIndex(LobjProfileName => LobjProfileName.Name == cbProfiles.SelectedValue.ToString()
                                                            && (string.IsNullOrEmpty(LobjProfileName.DocumentType)
                                                            || (!string.IsNullOrEmpty(LsDocumentType)
                                                            && LsDocumentType.Equals(LobjProfileName.DocumentType)))));
                    // The combo box is rebuilt after the change to the profile list.
                    LoadProfileDropdown();



                }

            }
            catch (Exception exc)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "btnDelete_Click", exc.ToString(), LogLevel.Error, true);
            }
        }




        /// <summary>
        /// Occurs when [click].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnLocationToSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    // The browser opens at the last saved location from the user settings when one
                    // is stored.
                    if (!string.IsNullOrEmpty(Settings.Default.frmExportProfileSavedLocation))
                        dialog.SelectedPath = Settings.Default.frmExportProfileSavedLocation;

                    // The path is taken only when the user confirms and the folder exists.
                    // Otherwise a warning is shown and the text box keeps its old value.
                    if (dialog.ShowDialog() == DialogResult.OK)
                        if (Directory.Exists(dialog.SelectedPath))
                            txtLocationToSave.Text = dialog.SelectedPath;
                        else
                            MessageBox.Show(Resources.frmExportData_AlertMessage_EmptyLocationToSave,
                                ucTitleBar.Title.Text,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "btnLocationToSave_Click", exc.ToString(), LogLevel.Error, true);
            }
        }

        private void btnXSLTFile_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = Resources.frmExportData_XSLT_Filter;
                    // The dialog result is not checked, so the text box takes FileName however the
                    // dialog was closed.
                    dialog.ShowDialog();

                    txtXSLTFilePath.Text = dialog.FileName;
                }
            }
            catch (Exception exc)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "btnXSLTFile_Click", exc.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// This runs whenever the panel is shown or hidden. The busy cursor and progress status are
        /// set in both cases, but the trees are rebuilt only when the panel is being shown.
        /// </summary>
        private void pnlVariableAndContent_VisibleChanged(object sender, EventArgs e)
        {
            UpdateProgress(Resources.ProgressBarStatus_Processing, true, false);
            Globals.ThisAddIn.Application.System.Cursor = WdCursorType.wdCursorWait;
            // The add-in's sync and exit-event flags are saved here and put back in finally, so
            // tree building cannot leave them changed.
            bool bSyncValue = Globals.ThisAddIn.MbIsContentControlSyncAllowed;
            bool bExitEventValue = Globals.ThisAddIn.MbIsExitEventHandlerDisabled;
            try
            {
                // Screen updating is turned off while the trees are filled from the document, and
                // the finally block turns it back on.
                Globals.ThisAddIn.Application.ScreenUpdating = false;
                Globals.ThisAddIn.MbIsContentControlSyncAllowed = false;
                Globals.ThisAddIn.MbIsExitEventHandlerDisabled = false;

                // MbProfileChanged is set by cbProfiles_SelectedIndexChanged, so returning to this
                // panel without changing profile keeps the user's own checks.
                if (pnlVariableAndContent.Visible && MbProfileChanged)
                {
                    PopulateVariableTreeView();

                    ExportProfile LobjSelectedProfile = MobjExportProfiles.ExportProfile
                                                       .Where(LobjExportProfile => { return cbProfiles.SelectedValue.ToString() == LobjExportProfile.Name; })
                                                       .FirstOrDefault();

                    if (LobjSelectedProfile != null)
                    {
                        // Only the headings tree depends on the profile. The variables tree is
                        // rebuilt regardless of which profile is found.
                        Utility.PopulateHeadingsTreeView(LobjSelectedProfile.Headings, tvHeadings);
                    }

                    // The flag is cleared before the snapshot so that later visits skip the
                    // rebuild.
                    MbProfileChanged = false;

                    // Capture the selections initially.
                    Utility.GetCheckedTreeNodes(tvHeadings.Nodes, new List<TreeNode>(), out MsUserSelectionContent);

                    Utility.GetCheckedTreeNodes(tvVariables.Nodes, new List<TreeNode>(), out MsUserSelectionVariable);

                }
            }
            catch (Exception exc)
            {
                // Ready is set in finally, so it replaces this Error status right away.
                UpdateProgress(Resources.ProgressBarStatus_Error, false, false);
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "pnlVariableAndContent_VisibleChanged", exc.ToString(), LogLevel.Error, true);
            }
            finally
            {
                Globals.ThisAddIn.Application.ScreenUpdating = true;
                Globals.ThisAddIn.MbIsContentControlSyncAllowed = bSyncValue;
                Globals.ThisAddIn.MbIsExitEventHandlerDisabled = bExitEventValue;
                UpdateProgress(Resources.ProgressBarStatus_Ready, false, false);
                Globals.ThisAddIn.Application.System.Cursor = WdCursorType.wdCursorNormal;
            }
        }



        private void pnlFinal_VisibleChanged(object sender, EventArgs e)
        {
            // When the final step opens, a "User" profile's name is filled in so that saving
            // stores it under that name again. Other profile types, or no match, leave the name
            // blank.
            if (pnlFinal.Visible)
            {
                ExportProfile LobjSelectedProfile = MobjExportProfiles.ExportProfile
                                                                                    .Where(LobjExportProfile => { return cbProfiles.SelectedValue.ToString() == LobjExportProfile.Name; }).FirstOrDefault();

                if (LobjSelectedProfile != null && LobjSelectedProfile.Type == "User")
                {
                    txtProfileName.Text = LobjSelectedProfile.Name;
                }
                else
                {
                    txtProfileName.Text = string.Empty;
                }
            }
        }

        private void tvVariables_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting Checked in code raises AfterCheck with Action Unknown. Returning here stops
            // the cascades below from triggering themselves again.
            if (e.Action == TreeViewAction.Unknown)
                return;

            // Any manual change resets the header to the default label, because the selection no
            // longer matches the named profile.
            ucPageHead.LabelValue = Resources.frmExportProfile_Heading_LableValue;

            // Checking or unchecking a parent applies the same state to all its children.
            if (e.Node.Nodes.Count > 0)
            {
                CheckAllChildNodes(e.Node, e.Node.Checked);
                return;
            }

            // Checking a leaf also checks its parent. Unchecking a leaf leaves the parent checked
            // in this tree.
            if (e.Node.Parent != null && e.Node.Checked)
            {
                e.Node.Parent.Checked = true;
            }
        }

        /// <summary>
        /// Besides cascading checks, this moves the Word selection to the heading behind the
        /// clicked node.
        /// </summary>
        private void tvHeadings_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown)
                return;

            ucPageHead.LabelValue = Resources.frmExportProfile_Heading_LableValue;

            bool bSyncValue = Globals.ThisAddIn.MbIsContentControlSyncAllowed;
            bool bExitEventValue = Globals.ThisAddIn.MbIsExitEventHandlerDisabled;

            #region Section to Scroll
            try
            {
                Globals.ThisAddIn.MbIsContentControlSyncAllowed = false;
                Globals.ThisAddIn.MbIsExitEventHandlerDisabled = false;

                // The node's Tag must hold at least six ';'-separated fields. Field 5 must parse
                // as an integer start position, and field 4 is used as the style to search in.
                string[] lstrScrollSection = e.Node.Tag.ToString().Split(';').ToArray();

                Microsoft.Office.Interop.Word.Document LobjWordDocSelectedNode = Globals.ThisAddIn.Application.ActiveDocument;
                object oFind = Convert.ToInt32(lstrScrollSection[5]);
                object oNull = System.Reflection.Missing.Value;
                // A range from that position to an omitted end is selected, so the search starts
                // there.
                LobjWordDocSelectedNode.Range(ref oFind, ref oNull).Select();

                Microsoft.Office.Interop.Word.Selection currentSelection = Globals.ThisAddIn.Application.Selection;
                Microsoft.Office.Interop.Word.Find find1 = currentSelection.Find;
                find1.ClearFormatting();
                // The search looks for the node's Name in text of the style from field 4, with
                // plain, case-insensitive matching that wraps to the start of the document.
                find1.Text = e.Node.Name;

                find1.Replacement.Text = "";
                find1.Forward = true;
                find1.Wrap = WdFindWrap.wdFindContinue;
                find1.Format = false;
                find1.MatchCase = false;
                find1.MatchWholeWord = false;
                find1.MatchWildcards = false;
                find1.MatchSoundsLike = false;
                find1.MatchAllWordForms = false;
                oNull = lstrScrollSection[4];
                find1.set_Style(ref oNull);
                oNull = Type.Missing;
                oFind = Type.Missing;
                object value = Type.Missing;
                object value1 = Type.Missing;
                object value2 = Type.Missing;
                object value3 = Type.Missing;
                object value4 = Type.Missing;
                object value5 = Type.Missing;
                object value6 = Type.Missing;
                object value7 = Type.Missing;
                object value8 = Type.Missing;
                object value9 = Type.Missing;
                object value10 = Type.Missing;
                object value11 = Type.Missing;
                object value12 = Type.Missing;
                // Every optional argument is passed as missing, so Execute uses the Find settings
                // made above.
                find1.Execute(ref oNull, ref oFind, ref value, ref value1, ref value2, ref value3, ref value4, ref value5, ref value6, ref value7,
                                ref value8, ref value9, ref value10, ref value11, ref value12);
                Microsoft.Office.Interop.Word.Selection curSelection = Globals.ThisAddIn.Application.Selection;
                oNull = Type.Missing;
                // Collapsing with the direction omitted moves the selection to the start of the
                // found text.
                curSelection.Collapse(ref oNull);
            }
            finally
            {
                // There is no catch block. If the search throws, the flags are restored and the
                // exception leaves the handler, skipping the check cascade below.
                Globals.ThisAddIn.MbIsContentControlSyncAllowed = bSyncValue;
                Globals.ThisAddIn.MbIsExitEventHandlerDisabled = bExitEventValue;
            }

            #endregion
            // Unlike the variables tree, unchecking a leaf here also unchecks a checked parent.
            if (e.Node.Nodes.Count > 0)
            {
                CheckAllChildNodes(e.Node, e.Node.Checked);
            }
            else if (e.Node.Nodes.Count == 0 && e.Node.Checked == false && e.Node.Parent != null && e.Node.Parent.Checked)
            {
                e.Node.Parent.Checked = e.Node.Checked;
            }
        }

        /// <summary>
        /// The navigation links jump straight to any step. These branches do not hide the result
        /// panel.
        /// </summary>
        private void lnkNavigation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (sender is LinkLabel)
            {
                LinkLabel lnk = sender as LinkLabel;
                if (lnk == lnkProfileSelect)
                {
                    if (!pnlProfileSelect.Visible)
                    {
                        pnlVariableAndContent.Visible = false;
                        pnlExport.Visible = false;
                        pnlFinal.Visible = false;
                        pnlProfileSelect.Visible = true;

                        ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                    }
                }
                else if (lnk == lnkVariablesAndContent)
                {
                    if (!pnlVariableAndContent.Visible)
                    {
                        pnlProfileSelect.Visible = false;
                        pnlExport.Visible = false;
                        pnlFinal.Visible = false;
                        pnlVariableAndContent.Visible = true;

                        ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                    }
                }
                else if (lnk == lnkExport)
                {
                    List<string> lstSelectedNodes = new List<string>();
                    // The two trees' checked nodes are gathered into one list here, and the
                    // validation below runs independently of it.
                    lstSelectedNodes = Utility.GetCheckedNodes(tvVariables.Nodes, lstSelectedNodes, false);

                    lstSelectedNodes = Utility.GetCheckedNodes(tvHeadings.Nodes, lstSelectedNodes, false);

                    // The variables step must pass validation before the export-settings step is
                    // shown, even when that step is already visible.
                    if (!VariableAndContentValidation())
                    {
                        return;
                    }

                    if (!pnlExport.Visible)
                    {
                        pnlProfileSelect.Visible = false;
                        pnlVariableAndContent.Visible = false;
                        pnlFinal.Visible = false;
                        pnlExport.Visible = true;

                        ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                    }
                }
                else if (lnk == lnkFinal)
                {
                    if (!pnlFinal.Visible)
                    {
                        // Export validation must pass before the final step is shown. If the final
                        // step is already visible, only the buttons and link styles are refreshed.
                        if (!ExportValidations())
                        {
                            return;
                        }

                        pnlProfileSelect.Visible = false;
                        pnlVariableAndContent.Visible = false;
                        pnlExport.Visible = false;
                        pnlFinal.Visible = true;

                        ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                    }
                    else
                    {
                        ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                    }
                }
            }
        }

        private void lnkExpandCollapsCheckUncheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (sender is LinkLabel)
            {
                LinkLabel lnk = sender as LinkLabel;

                // One handler serves the links for both trees. A Tag of "Variable" picks the
                // variables tree, and any other Tag picks the headings tree.
                TreeView treeView = lnk.Tag.Equals("Variable") ? tvVariables : tvHeadings;

                // The link's text works as its state. Each click does the action the text names
                // and then switches the text to the opposite action.
                if (lnk.Text == Resources.frmExportProfile_ExpandAll)
                {
                    treeView.ExpandAll();
                    lnk.Text = Resources.frmExportProfile_CollapseAll;
                }
                else if (lnk.Text == Resources.frmExportProfile_CollapseAll)
                {
                    treeView.CollapseAll();
                    lnk.Text = Resources.frmExportProfile_ExpandAll;
                }
                else if (lnk.Text == Resources.frmExportProfile_SelectAll)
                {
                    // Checking or unchecking all nodes also resets the header label, the same way
                    // a manual check does.
                    Utility.CheckUncheckAllTreeViewNodes(treeView.Nodes, true);
                    lnk.Text = Resources.frmExportProfile_SelectNone;
                    ucPageHead.LabelValue = Resources.frmExportProfile_Heading_LableValue;
                }
                else if (lnk.Text == Resources.frmExportProfile_SelectNone)
                {
                    Utility.CheckUncheckAllTreeViewNodes(treeView.Nodes, false);
                    lnk.Text = Resources.frmExportProfile_SelectAll;
                    ucPageHead.LabelValue = Resources.frmExportProfile_Heading_LableValue;
                }
            }
        }

        private void cbProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete is disabled when nothing is selected or when the selected profile's type is
            // "System", compared ignoring case.
            if ((cbProfiles.SelectedIndex == -1) ||
                String.Equals(MobjExportProfiles.ExportProfile[MobjExportProfiles.ExportProfile.FindIndex(LobjProfileName => LobjProfileName.Name == cbProfiles.SelectedValue.ToString())].Type, "System", StringComparison.OrdinalIgnoreCase))
            {
                btnDelete.Enabled = false;
            }
            else
            {
                btnDelete.Enabled = true;
            }

            // This makes the next showing of the variables panel rebuild both trees for the new
            // profile.
            MbProfileChanged = true;
            // The page header shows the selected profile's name next to the heading label.
            if (cbProfiles.SelectedValue != null)
            {
                ucPageHead.LabelName = Resources.frmExportProfile_Heading_LableName;
                ucPageHead.LabelValue = cbProfiles.SelectedValue.ToString();
            }
        }
    }
}
