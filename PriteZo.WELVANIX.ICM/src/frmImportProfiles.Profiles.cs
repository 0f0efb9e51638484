/*
 * Lets the user pick, save, overwrite and delete import profiles, and runs the import on a
 * background worker. A profile maps source variables to target variables for a Word document.
 * Profiles live in the shared MobjImportProfiles list. AddUpdateRemoveImportProfile edits that
 * list, writes only the "User" entries to an XML file under the roaming application data folder,
 * and then reloads the dropdown. Three navigation links switch among the profile select, mapping
 * rules and custom profile panels, and the last two are shown only after validation. The worker's
 * DoWork receives the ticked grid rows as its argument, sets add-in flags around
 * ImportDataFromWordDocument, and sends text lines through ReportProgress to the two result boxes;
 * its completion handler drops the profile list, closes the target document and restores the
 * clipboard.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using PriteZo.WELVANIX.ICM.Model;
using ICMUICommon = PriteZo.WELVANIX.ICM;
using System.Diagnostics;
using PriteZo.WELVANIX.Framework.Client.Utils;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmImportProfiles : Form
    {
        #region Functions

        /// <summary>
        /// Based on the parameters, wheter to add / update / or remove the profile.
        /// </summary>
        /// <param name="PsProfileName"></param>
        /// <param name="PsProfileType"></param>
        /// <param name="PsProfileTemplate"></param>
        /// <param name="LiIndexToRemove"></param>
        /// <returns></returns>
        private DialogResult AddUpdateRemoveImportProfile(string PsProfileName, string PsProfileType, string PsProfileTemplate, int LiIndexToRemove = -1)
        {
            // LobjDialogResult starts as None and records what happened: None means a plain add or
            // a remove with no prompt, and Yes means an overwrite. OK (after a warning), No or
            // Cancel means nothing is saved. The same value is returned to the caller.
            DialogResult LobjDialogResult = DialogResult.None;
            // Stays -1 unless the overwrite prompt is shown, and the replace step below needs both
            // Yes and an index above -1.
            int LiOverwriteIndex = -1;

            // Any index other than -1 selects the remove path, and it must be a valid position in
            // ImportProfile. The dialog result then stays None, so the code still falls through to
            // the block that writes the user profiles to disk.
            if (LiIndexToRemove != -1)
            {
                //Remove
                MobjImportProfiles.ImportProfile.Remove(MobjImportProfiles.ImportProfile[LiIndexToRemove]);
            }
            else
            {
                //Add or update

                // For Word Doc manipulation, it needs to know what type of document it is (CTD or eCTD) for certain import features.
                string LsDocumentType = Utility.ReadDocumentProperty(Globals.ThisAddIn.Application.ActiveDocument, Utility.GetDocPropertyKey());

                // Checks whether a profile with the typed name, compared ignoring case, already
                // exists for the active document's type. Example: typed 'Mapping A' matches a
                // stored 'mapping a' with the same DocumentType, so the overwrite path is taken.
                // Entries whose DocumentType is null never match here, so such a name goes to the
                // new-name branch.
                if (MobjImportProfiles.ImportProfile.Where(ImportProfileName =>
                        string.Equals(ImportProfileName.Name, txtProfileName.Text, StringComparison.OrdinalIgnoreCase)
                        && ImportProfileName.DocumentType != null
                        && ImportProfileName.DocumentType.Equals(LsDocumentType)).Any())
                {
                    // A System profile with the same name blocks the save whatever its document
                    // type. The user gets a warning, and the OK result is neither None nor Yes, so
                    // callers can tell that nothing was saved.
                    if (MobjImportProfiles.ImportProfile.Where(ImportProfileName =>
                            string.Equals(ImportProfileName.Name, txtProfileName.Text, StringComparison.OrdinalIgnoreCase)
                            && string.Equals(ImportProfileName.Type, "System", StringComparison.OrdinalIgnoreCase)).Any())
                    {
                        LobjDialogResult = MessageBox.Show(
                                    string.Format("You cannot save the {0} profile named '{1}' because it is a system profile. Please select a different custom {2} profile name to continue.",
                                                                                                                    "Import",
                                                                                                                    this.txtProfileName.Text.Trim(),
                                                                                                                    "Import")
                                                                                                                 , Properties.Resources.ICM_AddIn_DialogCaption
                                                                                                                 , MessageBoxButtons.OK
                                                                                                                 , MessageBoxIcon.Warning);

                        // Returning here skips both the list change and the file write.
                        return LobjDialogResult;
                    }
                    else
                    {
                        // do not allow start/end spaces in the profile name
                        if (SpaceAtStartEnd(txtProfileName.Text))
                        {
                            // Leading or trailing spaces are rejected before the overwrite
                            // question is asked, so such a name never reaches the Yes/No/Cancel
                            // prompt.
                            LobjDialogResult = MessageBox.Show(string.Format("The profile name cannot begin nor end with a space. To continue, change the name for the profile from '{0}'.", txtProfileName.Text),
                                "Invalid Profile Name", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            return LobjDialogResult;
                        }

                        // Only Yes leads to a change. No and Cancel still go through the save
                        // block, but neither the replace branch nor the add branch accepts them,
                        // and the file write after it is skipped too.
                        LobjDialogResult = MessageBox.Show(
                                string.Format("Do you want to overwrite the {0} profile named '{1}' with the current settings for this {0} ? Select Yes to overwrite, No to begin the {0} without saving the profile, or Cancel to choose a different name.",
                                                                                                            "Import",
                                                                                                            txtProfileName.Text), Properties.Resources.ICM_AddIn_DialogCaption,
                                                                                                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                        // The index is looked up by PsProfileName and the active document type,
                        // and the first case-insensitive match wins.
                        LiOverwriteIndex = MobjImportProfiles.ImportProfile.FindIndex(x => string.Equals(x.Name, PsProfileName, StringComparison.OrdinalIgnoreCase)
                            && x.DocumentType != null
                            && x.DocumentType.Equals(LsDocumentType));
                    }
                }
                else
                {
                    // A name that matches nothing for this document type must still pass the same
                    // space check before it can be added.
                    if (SpaceAtStartEnd(txtProfileName.Text))
                    {
                        LobjDialogResult = MessageBox.Show(string.Format("The profile name cannot begin nor end with a space. To continue, change the name for the profile from '{0}'.", txtProfileName.Text),
                                "Invalid Profile Name", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return LobjDialogResult;
                    }
                }

                #region Save 

                // The profile is built fresh from the current grid, so an overwrite replaces the
                // whole entry, variables included, rather than merging with the stored one.
                ImportProfile LobjImportProfile = new ImportProfile();
                LobjImportProfile.Name = PsProfileName;
                LobjImportProfile.Type = PsProfileType;
                // DocumentType is read from the active document, so a saved profile is tied to the
                // document type that was open when it was saved.
                LobjImportProfile.DocumentType = Utility.ReadDocumentProperty(Globals.ThisAddIn.Application.ActiveDocument, Utility.GetDocPropertyKey());
                // Get Information from Mapping rules grid
                foreach (DataGridViewRow LdrMappingRules in dgvVariables.Rows)
                {
                    // Every row is copied, ticked or not, and IsCheck keeps the tick so the saved
                    // profile remembers the selection. GetCheckedRowsFromVariableTable, by
                    // contrast, keeps only ticked rows.
                    ImportVariableInfo LobjImportVariable = new ImportVariableInfo();
                    // Convert.ToInt32 and Convert.ToBoolean turn a null cell into 0 and false. The
                    // ToString calls below need a non-null value in each of the text columns.
                    LobjImportVariable.ImportOrder = Convert.ToInt32(LdrMappingRules.Cells["ImportOrder"].Value);
                    LobjImportVariable.IsCheck = Convert.ToBoolean(LdrMappingRules.Cells["CheckVariables"].Value);
                    LobjImportVariable.DisplaySourceVariable = LdrMappingRules.Cells["SourceVariable"].Value.ToString();
                    LobjImportVariable.DisplayTargetVariable = LdrMappingRules.Cells["TargetVariable"].Value.ToString();
                    LobjImportVariable.Action = LdrMappingRules.Cells["Action"].Value.ToString();
                    LobjImportVariable.SourceVariable = LdrMappingRules.Cells["SourceVariableName"].Value.ToString();
                    LobjImportVariable.TargetVariable = LdrMappingRules.Cells["TargetVariableName"].Value.ToString();
                    LobjImportProfile.Variables.Variable.Add(LobjImportVariable);
                }

                // If overwrite/update the profile
                if (LobjDialogResult == System.Windows.Forms.DialogResult.Yes && LiOverwriteIndex > -1)
                {
                    // Replacing by index keeps the profile at the same position in the list.
                    MobjImportProfiles.ImportProfile[LiOverwriteIndex] = LobjImportProfile;
                }
                else if (LobjDialogResult == System.Windows.Forms.DialogResult.None && !string.IsNullOrEmpty(PsProfileName))
                {
                    // Added only when no prompt was shown and the name is not empty. With an empty
                    // name nothing is added, but the user file is still written below.
                    MobjImportProfiles.ImportProfile.Add(LobjImportProfile);
                }
                #endregion
            }

            // Only None (add or remove) and Yes (overwrite) go on to persist the list.
            if (LobjDialogResult == System.Windows.Forms.DialogResult.None
                                || LobjDialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                // Stays empty unless the write throws, and the finally block reads it to decide
                // whether to hide the name entry.
                string LsErrorMsg = string.Empty;
                try
                {
                    ImportProfiles LobjImportUserProfile = new ImportProfiles();
                    // Only entries of Type "User" are serialized, so System profiles in the shared
                    // list are not written to this file. Each entry needs a non-null Type for this
                    // Equals call.
                    LobjImportUserProfile.ImportProfile = MobjImportProfiles.ImportProfile.FindAll(LobjImportProfile => LobjImportProfile.Type.Equals("User", StringComparison.OrdinalIgnoreCase));
                    // The filtered list is serialized to XML text and passed, along with this
                    // XmlDocument, the file name and the folder, to
                    // GetAndSaveDefaultImportProfilesXML.
                    XmlDocument LobjXmlDocument = new XmlDocument();
                    // The file is written as ImportTypes.User.xml under the roaming
                    // ApplicationData folder plus "\WELVANIX".
                    GetAndSaveDefaultImportProfilesXML(LobjXmlDocument, "/ImportTypes.User.xml", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + 
                        "\\WELVANIX", Common.Library.Utils.Serializer.Serialize<ImportProfiles>(LobjImportUserProfile));
                    LobjXmlDocument = null;
                    LobjImportUserProfile = null;
                }
                catch (Exception LobjException)
                {
                    // On failure the exception is logged and the error text is set, so the finally
                    // block leaves the name box open.
                    LsErrorMsg = Properties.Resources.frmExportProfile_ProfileSaveFail;
                    Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Add_Update_Remove_ImportProfile,
                                            LobjException.ToString(), LogLevel.Error, false);
                }
                finally
                {
                    // Reload saved / updated custom profile that was just saved / updated.
                    LoadProfileDropdown();

                    // The dropdown is reloaded whether the write failed or not. The name box and
                    // its label are hidden only when the write succeeded.
                    if (string.IsNullOrEmpty(LsErrorMsg))
                    {
                        //Close save profile name dialog
                        txtProfileName.Visible = false;
                        lblImportProfile.Visible = false;
                    }
                }
            }
            // After a remove or a plain add this is None, after an overwrite it is Yes, and
            // otherwise it is the answer from the message box that stopped the save.
            return LobjDialogResult;
        }

        /// <summary>
        /// Get the check rows from variable table
        /// </summary>
        /// <returns></returns>
        private ImportVariablesInfo GetCheckedRowsFromVariableTable()
        {
            // Collects only the ticked rows, in grid order, into a new ImportVariablesInfo. An
            // empty grid or a grid with no ticks gives an object with nothing added.
            ImportVariablesInfo LobjCheckedVariables = new ImportVariablesInfo();
            foreach (DataGridViewRow LdvVariables in dgvVariables.Rows)
            {
                // A null or false tick cell counts as unticked, because Convert.ToBoolean maps
                // null to false.
                if (Convert.ToBoolean(LdvVariables.Cells["CheckVariables"].Value) == true)
                {
                    ImportVariableInfo LobjImportVariables = new ImportVariableInfo();
                    LobjImportVariables.ImportOrder = Convert.ToInt32(LdvVariables.Cells["ImportOrder"].Value);
                    LobjImportVariables.DisplaySourceVariable = LdvVariables.Cells["SourceVariable"].Value.ToString();
                    LobjImportVariables.DisplayTargetVariable = LdvVariables.Cells["TargetVariable"].Value.ToString();
                    LobjImportVariables.Action = LdvVariables.Cells["Action"].Value.ToString();
                    LobjImportVariables.SourceVariable = LdvVariables.Cells["SourceVariableName"].Value.ToString();
                    LobjImportVariables.TargetVariable = LdvVariables.Cells["TargetVariableName"].Value.ToString();
                    LobjCheckedVariables.Variable.Add(LobjImportVariables);
                }
            }
            // The result is what the navigation checks validate and what the worker receives as
            // its argument.
            return LobjCheckedVariables;
        }

        #endregion

        #region Events

        /// <summary>
        /// This event is used if user wants to use import.
        /// If used then it will start the process of import.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // The click reloads the profile dropdown for the active document's type, then resets
            // the form through SetDefaultValues. Any exception is caught and logged.
            try
            {
                // Reload document type profiles
                LoadProfileDropdown();
                SetDefaultValues();
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnSave_Click", LobjException.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// This event is used if user wants to close the import
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Invalidating the ribbon's ImportData control makes Word query that control's
                // state again.
                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("ImportData");
                // ClearObjects runs before Close, so the combo binding and the target document are
                // released while the form still exists.
                ClearObjects();
                Close();
                GC.Collect();
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnClose_Click", LobjException.ToString(), LogLevel.Error, true);
            }
        }

        private void ClearObjects()
        {
            // DataSource is cleared before Items.Clear, because WinForms does not allow changing
            // Items while a data source is bound.
            cbProfiles.DataSource = null;
            cbProfiles.Items.Clear();
            // The worker's completion handler makes the same call, so the target document is also
            // closed on this path.
            CloseTargetDocument();
            MsDefaultAttributes = null;
            MobjVariables = null;
            // After this, handlers that read MobjImportProfiles would throw inside their try
            // blocks and be logged, so this belongs only to shutdown.
            MobjImportProfiles = null;
            MobjImportProfile = null;
            MobjWordTopicApplication = null;
        }

        /// <summary>
        /// This event is used to delete custom profile.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The profile name in the prompt comes from the combo's SelectedValue.
                DialogResult LobjResult = MessageBox.Show(string.Format(Properties.Resources.frmImportProfiles_AlertMessage_DeleteProfile, cbProfiles.SelectedValue.ToString()),
                     ucTitleBar.Title.Text,
                     MessageBoxButtons.YesNo,
                     MessageBoxIcon.Warning);

                // Anything but Yes ends the handler with no change.
                if (LobjResult != DialogResult.Yes)
                {
                    return;
                }

                if (LobjResult == DialogResult.Yes && cbProfiles.SelectedValue != null && !string.IsNullOrEmpty(cbProfiles.SelectedValue.ToString()))
                {
                    // The index to remove is that of the first profile whose name matches exactly
                    // (case-sensitive, unlike the save check) and whose DocumentType is empty or
                    // equals the active document's type. Example: with two profiles named 'A', one
                    // for the open document's type and one with no type, whichever comes first in
                    // the list is removed. If nothing matches, FindIndex gives -1, and
                    // AddUpdateRemoveImportProfile then takes its add path.
                    string LsDocumentType = Utility.ReadDocumentProperty(Globals.ThisAddIn.Application.ActiveDocument, Utility.GetDocPropertyKey());
                    AddUpdateRemoveImportProfile(cbProfiles.SelectedValue.ToString(), string.Empty, string.Empty, MobjImportProfiles.ImportProfile.FindIndex(LobjProfileName => LobjProfileName.Name == cbProfiles.SelectedValue.ToString()
                                                            && (string.IsNullOrEmpty(LobjProfileName.DocumentType)
                                                            || (!string.IsNullOrEmpty(LsDocumentType)
                                                            && LsDocumentType.Equals(LobjProfileName.DocumentType)))));
                    LoadProfileDropdown();
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnDelete_Click", LobjException.ToString(), LogLevel.Error, true);
            }
        }
        
        

        private void pnlCustomProfile_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the custom profile panel becomes visible, the name box is emptied so a
            // name from an earlier save does not carry over.
            if (pnlCustomProfile.Visible)
            {
                txtProfileName.Text = string.Empty;
            }
        }

        private void lnkNavigation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Receives the out value from IsVariablesPresentInTargetAndSourceDocument; this
                // handler never reads it.
                int LiOutMin = 0;
                if (sender is LinkLabel)
                {
                    LinkLabel LobjSender = sender as LinkLabel;

                    // Each link shows its own panel and hides the other two. The visibility check
                    // skips the switch when that panel is already shown.
                    if (LobjSender == lnkProfileSelect)
                    {
                        if (!pnlProfileSelect.Visible)
                        {
                            pnlMappingRules.Visible = false;
                            pnlCustomProfile.Visible = false;
                            pnlProfileSelect.Visible = true;
                            ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                        }
                    }
                    else if (LobjSender == lnkMappingRules)
                    {
                        // Mapping rules open only after the profile selection passes validation;
                        // otherwise the panels stay as they are.
                        if (!ProfileSelectionValidation())
                        {
                            return;
                        }

                        if (!pnlMappingRules.Visible)
                        {
                            pnlProfileSelect.Visible = false;
                            pnlCustomProfile.Visible = false;
                            pnlMappingRules.Visible = true;
                            ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                            // The grid is bound from MobjImportProfile, which the combo selection
                            // sets, and the ticked rows are then read back from the freshly bound
                            // grid.
                            BindDataGrid(MobjImportProfile.Variables);

                            ImportVariablesInfo LobjCheckedVariables = GetCheckedRowsFromVariableTable();

                            #region Check the mapped variables in the target and source documents
                            // The panel is already shown at this point, so a failed check only
                            // stops the rest of this handler.
                            if (!IsVariablesPresentInTargetAndSourceDocument(LobjCheckedVariables, out LiOutMin)) return;
                            #endregion
                        }
                    }
                    else if (LobjSender == lnkCustomProfile)
                    {
                        if (!pnlCustomProfile.Visible)
                        {
                            // The custom profile panel opens only after three checks pass in this
                            // order: at least one ticked row, ImportValidations, then the ticked
                            // variables being present in both documents. Any failure keeps the
                            // current panel.
                            if (!IsCheckBoxChecked())
                            {
                                MessageBox.Show(Properties.Resources.frmImportProfiles_AlertMessage_No_Variables_Is_Checked, this.ucTitleBar.Title.Text
                                        , MessageBoxButtons.OK
                                        , MessageBoxIcon.Warning);
                                return;
                            }

                            // Check validations before saving the profile 
                            if (!ImportValidations()) return;

                            ImportVariablesInfo LobjCheckedVariables = GetCheckedRowsFromVariableTable();

                            #region Check the mapped variables in the target and source documents
                            if (!IsVariablesPresentInTargetAndSourceDocument(LobjCheckedVariables, out LiOutMin)) return;
                            #endregion

                            pnlProfileSelect.Visible = false;
                            pnlMappingRules.Visible = false;
                            pnlCustomProfile.Visible = true;
                            ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                        }
                        else
                        {
                            // Clicking the link while the custom panel is already shown still
                            // refreshes the button and link styles.
                            ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                        }
                    }
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "lnkNavigation_LinkClicked", LobjException.ToString(), LogLevel.Error, true);
            }
        }

        private void cbProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // hide the delete button for system profile
                if (cbProfiles.SelectedIndex == -1
                    || string.Equals(MobjImportProfiles.ImportProfile[MobjImportProfiles.ImportProfile.FindIndex(LobjProfileName => LobjProfileName.Name == cbProfiles.SelectedValue.ToString())].Type, "System", StringComparison.OrdinalIgnoreCase))
                {
                    // Delete is disabled when nothing is selected, or when the first profile with
                    // the selected name (exact match, any document type) is a System profile. This
                    // lookup ignores document type, so with two profiles of the same name the
                    // earlier one decides.
                    btnDelete.Enabled = false;
                }
                else
                {
                    btnDelete.Enabled = true;
                }
                // Whenever a value is selected, the page heading shows the selected profile name.
                if (cbProfiles.SelectedValue != null)
                {
                    ucPageHead.LabelName = Properties.Resources.frmImportProfile_Heading_LableName;
                    ucPageHead.LabelValue = cbProfiles.SelectedValue.ToString();
                }
                // MobjImportProfile becomes the first profile whose name matches exactly and whose
                // DocumentType is empty or equals the active document's type, or null if none
                // matches. A profile with a DocumentType never matches while the document has no
                // type.
                if (cbProfiles.SelectedIndex >= 0)
                {
                    // variable doc type declared to check in where condition for profile selected by user from combobox
                    string LsDocumentType = Utility.ReadDocumentProperty(Globals.ThisAddIn.Application.ActiveDocument, Utility.GetDocPropertyKey());
                    // only those import profiles is to be loaded which are not associalted with eCTD or IDMP
                    MobjImportProfile = MobjImportProfiles.ImportProfile.Where(LobjImportProfile =>
                                                            cbProfiles.SelectedValue.ToString() == LobjImportProfile.Name
                                                            && (string.IsNullOrEmpty(LobjImportProfile.DocumentType)
                                                            || (!string.IsNullOrEmpty(LsDocumentType)
                                                            && LsDocumentType.Equals(LobjImportProfile.DocumentType)))).FirstOrDefault();
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "cbProfiles_SelectedIndexChanged", LobjException.ToString(), LogLevel.Error, true);
            }
        }

        private void cbShowDetails_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbShowDetails.Checked)
                {
                    txtResultDetails.Visible = true;
                }
                else
                {
                    txtResultDetails.Visible = false;
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "cbShowDetails_CheckedChanged", LobjException.ToString(), LogLevel.Error, true);
            }
        }

        private void InitializeBackgroundWorker()
        {
            // Progress reporting and cancellation are both enabled. ReportProgress calls from
            // DoWork raise ProgressChanged on the UI thread when the worker was started from the
            // form.
            MobjBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            MobjBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(MobjBackgroundWorker_DoWork);
            MobjBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(MobjBackgroundWorker_ProgressChanged);
            MobjBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(MobjBackgroundWorker_RunWorkerCompleted);
            MobjBackgroundWorker.WorkerReportsProgress = true;
            MobjBackgroundWorker.WorkerSupportsCancellation = true;
        }

        private void MobjBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                // The key chooses the box: TextResult appends to txtResult and TextResultDetails
                // to txtResultDetails, each value on its own line. Any other key or payload type
                // is ignored.
                if (e.UserState is KeyValuePair<string, string>)
                {
                    KeyValuePair<string, string> LobjCurrentOperation = (KeyValuePair<string, string>)e.UserState;

                    if (LobjCurrentOperation.Key == Properties.Resources.TextResult)
                    {
                        this.txtResult.AppendText(LobjCurrentOperation.Value + System.Environment.NewLine);
                    }
                    else if (LobjCurrentOperation.Key == Properties.Resources.TextResultDetails)
                    {
                        this.txtResultDetails.AppendText(LobjCurrentOperation.Value + System.Environment.NewLine);
                    }
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "MobjBackgroundWorker_ProgressChanged", LobjException.ToString(), LogLevel.Error, true);
            }
        }

        private void MobjBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // e.Error is set only by an exception that escapes DoWork. Because DoWork catches
                // its main work, such an exception can only come from its catch or finally code,
                // and only its message is shown.
                if (e.Error != null)
                {
                    MessageBox.Show(e.Error.Message, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // The shared profile list is dropped after every run, so anything that reads it
                // later needs it assigned again first.
                MobjImportProfiles = null;
                CloseTargetDocument();
                Globals.ThisAddIn.MobjToolsImportWordDocument = null;

                // The clipboard is restored from MsClipBoardContent in MsDataFormat when something
                // was kept; otherwise it is emptied.
                if (!string.IsNullOrEmpty(MsClipBoardContent))
                {
                    Utility.SetClipBoardContent(MsClipBoardContent, MsDataFormat);
                }
                else
                {
                    System.Windows.Forms.Clipboard.Clear();
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "MobjBackgroundWorker_RunWorkerCompleted", LobjException.ToString(), LogLevel.Error, true);
            }
        }

        private void MobjBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Starting the stopwatch first makes the reported time include the UI setup and the
            // error path.
            Stopwatch LobjStopWatch = Stopwatch.StartNew();
            try
            {
                System.Action GuiUpdateAction = () =>
                {
                    ucTitleBar.CancelButton.Visible = false;
                    btnClose.Enabled = false;
                    btnStart.Enabled = false;
                };
                // DoWork runs off the UI thread, so the button changes are posted with
                // BeginInvoke, which does not wait for them to be applied.
                this.BeginInvoke(GuiUpdateAction);

                UpdateProgress(Properties.Resources.ProgressBarStatus_Processing, true, true);
                // Set before the inner try and cleared only in the outer finally, so it stays on
                // through error reporting as well.
                Globals.ThisAddIn.AvoidEnterContentControl = true;
                try
                {
                    // The inner finally resets the import flags, the wait cursor and screen
                    // updating even when the import throws; the exception then reaches the outer
                    // catch.
                    Globals.ThisAddIn.MbIsWordImportInProgress = true;
                    Globals.ThisAddIn.Application.System.Cursor = Microsoft.Office.Interop.Word.WdCursorType.wdCursorWait;
                    Globals.ThisAddIn.Application.ScreenUpdating = false;
                    UpdateProgress(Properties.Resources.ProgressBarStatus_Processing, true, true);
                    // The argument must be the ImportVariablesInfo given to RunWorkerAsync. Any
                    // other type throws InvalidCastException, which the outer catch handles.
                    ImportVariablesInfo LobjCheckedVariables = (ImportVariablesInfo)e.Argument;

                    // If either document is missing, nothing is imported and the run still ends
                    // with the Ready status.
                    if (MobjSourceDocument != null && MobjTargetDocument != null)
                    {
                        Globals.ThisAddIn.MbIsImport = true;
                        ImportDataFromWordDocument(MobjTargetDocument, MobjSourceDocument, LobjCheckedVariables);
                    }
                }
                finally
                {
                    Globals.ThisAddIn.MbIsImport = false;
                    Globals.ThisAddIn.MbIsWordImportInProgress = false;
                    Globals.ThisAddIn.Application.System.Cursor = Microsoft.Office.Interop.Word.WdCursorType.wdCursorNormal;
                    Globals.ThisAddIn.Application.ScreenUpdating = true;
                }
                // Ready is reported only when the work returns normally; the catch reports the
                // Error status instead.
                UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false, true);
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "MobjBackgroundWorker_DoWork", LobjException.ToString(), LogLevel.Error, true);
                // The failure text goes to both boxes, each followed by a separator line, while
                // the exception detail goes only to the log.
                this.MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, Properties.Resources.frmImportProfile_Import_Fail));
                this.MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, Properties.Resources.frmImportProfile_Import_Fail));
                this.MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                this.MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                UpdateProgress(Properties.Resources.ProgressBarStatus_Error, false, true);
            }
            finally
            {
                LobjStopWatch.Stop();
                // Hours, minutes and seconds are printed as separate unpadded numbers, so 75
                // seconds shows as 0h:1m:15s. Whole days are not shown, so a run of more than 24
                // hours shows only the remainder.
                this.MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format("Import Process completed in {0}h:{1}m:{2}s ", LobjStopWatch.Elapsed.Hours, LobjStopWatch.Elapsed.Minutes, LobjStopWatch.Elapsed.Seconds)));
                this.MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                // Track revisions on the source document is switched back on here, after the
                // import, only when MbSourceDocumentTrackRevisions is set.
                if (MbSourceDocumentTrackRevisions)
                {
                    MobjSourceDocument.TrackRevisions = true;
                }
                System.Action GuiUpdateAction = () =>
                {
                    ucTitleBar.CancelButton.Visible = true;
                    btnClose.Enabled = true;
                    btnStart.Enabled = true;
                };
                // The buttons are restored through BeginInvoke, the same way the method disabled
                // them at the start, and AvoidEnterContentControl is cleared last.
                this.BeginInvoke(GuiUpdateAction);
                Globals.ThisAddIn.AvoidEnterContentControl = false;
            }
        }

        private void btnSelectDocument_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog LobjOpenFileDialog = new OpenFileDialog())
                {
                    // The path box is emptied before the dialog opens. FileName is read whichever
                    // way the dialog closed, so cancelling leaves the box empty.
                    txtSelectDocument.Text = string.Empty;
                    LobjOpenFileDialog.Filter = ICM.Properties.Resources.frmImportWord_Data_Filter;
                    LobjOpenFileDialog.ShowDialog();
                    txtSelectDocument.Text = LobjOpenFileDialog.FileName;
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnImportXML_Click", LobjException.ToString(), LogLevel.Error, true);
            }
        }
        #endregion
    }
}
