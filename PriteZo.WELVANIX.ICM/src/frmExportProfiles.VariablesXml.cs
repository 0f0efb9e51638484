/*
 * Runs a five-step export wizard in a Word add-in form, working from whichever panel is visible.
 * One method sets the buttons, navigation links and step text for the visible panel.
 * AddUpdateRemoveExportProfile checks a profile name, then adds, overwrites or removes an entry in
 * MobjExportProfiles and rewrites the user profiles to an XML file. ExportVariableDataXML copies a
 * profile's XML template and fills it with the checked variables and document property values. In
 * unformatted mode it also strips internal elements and attributes, then applies an optional XSLT
 * and saves a timestamped file whose name is added to MsFileNames. Progress text goes out through
 * MobjBackgroundWorker.ReportProgress as key/value pairs keyed by TextResult or TextResultDetails.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmExportProfiles : Form
    {
        #region Methods

        /// <summary>
        /// Changes the visiblilityOfButton and FontStyle of the Navigation Links.
        /// </summary>
        private void ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks()
        {
            // The panels are tested in a fixed order and only the first visible one is acted on,
            // so if two panels were visible together the later branches would never run.
            if (pnlProfileSelect.Visible)
            {
                // Step 1, choosing a profile, is the only step that shows Delete; Export and Final
                // are locked until the user moves forward.
                btnStart.Visible = false;
                btnBack.Visible = false;
                btnExport.Visible = false;
                btnNext.Visible = true;
                btnDelete.Visible = true;
                ChangeNavigationLinksFontToRegular();
                lnkProfileSelect.Font = new Font(lnkProfileSelect.Font, FontStyle.Bold);
                lnkProfileSelect.Enabled = true;
                lnkVariablesAndContent.Enabled = true;
                lnkExport.Enabled = false;
                lnkFinal.Enabled = false;
                lnkResult.Enabled = false;
                SetStepDescription(Properties.Resources.frmExportProfile_Step1, Properties.Resources.frmExportProfile_Step1_DESCRIPTION);
            }
            else if (pnlVariableAndContent.Visible)
            {
                // Step 2, choosing variables and content, allows going back to step 1 or on to the
                // export step.
                btnStart.Visible = false;
                btnExport.Visible = false;
                btnDelete.Visible = false;
                btnBack.Visible = true;
                btnNext.Visible = true;
                ChangeNavigationLinksFontToRegular();
                lnkVariablesAndContent.Font = new Font(lnkProfileSelect.Font, FontStyle.Bold);
                lnkProfileSelect.Enabled = true;
                lnkVariablesAndContent.Enabled = true;
                lnkExport.Enabled = true;
                lnkFinal.Enabled = false;
                lnkResult.Enabled = false;
                SetStepDescription(Properties.Resources.frmExportProfile_Step2, Properties.Resources.frmExportProfile_Step2_DESCRIPTION);
            }
            else if (pnlExport.Visible)
            {
                // Step 3 starts in Next mode with Final reachable; the check below can turn it
                // into Export mode.
                btnStart.Visible = false;
                btnNext.Visible = true;
                btnDelete.Visible = false;
                btnBack.Visible = true;
                btnExport.Visible = false;
                ChangeNavigationLinksFontToRegular();
                lnkExport.Font = new Font(lnkProfileSelect.Font, FontStyle.Bold);
                lnkProfileSelect.Enabled = true;
                lnkVariablesAndContent.Enabled = true;
                lnkExport.Enabled = true;
                lnkFinal.Enabled = true;
                lnkResult.Enabled = false;
                SetStepDescription(Properties.Resources.frmExportProfile_Step3, Properties.Resources.frmExportProfile_Step3_DESCRIPTION);
                // The checked nodes of both trees are read again as strings so they can be
                // compared with the selections stored in MsUserSelectionContent and
                // MsUserSelectionVariable.
                string LsUserContentSelection = string.Empty;
                string LsUserVariableSelection = string.Empty;
                Utility.GetCheckedTreeNodes(tvHeadings.Nodes, new List<TreeNode>(), out LsUserContentSelection);
                Utility.GetCheckedTreeNodes(tvVariables.Nodes, new List<TreeNode>(), out LsUserVariableSelection);
                // When neither selection differs from the stored one, the save location is written
                // to the user settings and the wizard offers Export directly instead of Next, with
                // the Final step disabled. Any change in either tree leaves Next visible so the
                // user passes through the Final step.
                if (string.Equals(LsUserContentSelection, MsUserSelectionContent) && string.Equals(LsUserVariableSelection, MsUserSelectionVariable))
                {
                    Properties.Settings.Default.frmExportProfileSavedLocation = txtLocationToSave.Text;
                    Properties.Settings.Default.Save();
                    btnNext.Visible = false;
                    btnExport.Visible = true;
                    lnkFinal.Enabled = false;
                }
            }
            else if (pnlFinal.Visible)
            {
                // Step 4 locks the first two links so the selection cannot change after the name
                // is entered, and it shows the profile name box and its label, which
                // AddUpdateRemoveExportProfile hides again after a save that succeeds.
                btnBack.Visible = true;
                btnNext.Visible = false;
                btnExport.Visible = true;
                btnDelete.Visible = false;
                btnStart.Visible = false;
                ChangeNavigationLinksFontToRegular();
                lnkFinal.Font = new Font(lnkProfileSelect.Font, FontStyle.Bold);
                lnkProfileSelect.Enabled = false;
                lnkVariablesAndContent.Enabled = false;
                lnkExport.Enabled = true;
                lnkFinal.Enabled = true;
                lnkResult.Enabled = false;
                txtProfileName.Visible = true;
                lblExportProfile.Visible = true;
                SetStepDescription(Properties.Resources.frmExportProfile_Step4, Properties.Resources.frmExportProfile_Step4_DESCRIPTION);
            }
            else if (pnlResult.Visible)
            {
                // Step 5 shows the result: every navigation button is hidden except Start, and
                // only the Result link stays enabled.
                btnBack.Visible = false;
                btnNext.Visible = false;
                btnExport.Visible = false;
                btnDelete.Visible = false;
                btnStart.Visible = true;
                ChangeNavigationLinksFontToRegular();
                lnkResult.Font = new Font(lnkProfileSelect.Font, FontStyle.Bold);
                lnkProfileSelect.Enabled = false;
                lnkVariablesAndContent.Enabled = false;
                lnkExport.Enabled = false;
                lnkFinal.Enabled = false;
                lnkResult.Enabled = true;
                SetStepDescription(Properties.Resources.frmExportProfile_Step5, Properties.Resources.frmExportProfile_Step5_DESCRIPTION);
            }
        }

        /// <summary>
        /// Checks if there is any leading or trailing  Space in the string
        /// </summary>
        /// <param name="PsProfileName"></param>
        /// <returns></returns>
        private bool SpaceAtStartEnd(string PsProfileName)
        {
            // True when the name has whitespace at either end: " Sales" and "Sales\t" match, while
            // "Sales" and "Sales Report" do not, and an empty string does not match because \s+
            // needs at least one character.
            System.Text.RegularExpressions.Regex LobjRegex = new System.Text.RegularExpressions.Regex(@"^\s+|\s+$");
            return LobjRegex.IsMatch(PsProfileName);
        }

        /// <summary>
        /// Adding,updating and removing export profile  in ExportTenplate
        /// </summary>
        /// <param name="PsProfileName"></param>
        /// <param name="PsProfileType"></param>
        /// <param name="PsProfileTemplate"></param>
        /// <param name="LiIndexToRemove"></param>
        /// <returns></returns>
        private DialogResult AddUpdateRemoveExportProfile(string PsProfileName, string PsProfileType, string PsProfileTemplate, int LiIndexToRemove = -1)
        {
            // None is the default result and also means "go ahead": the delete path and a new name
            // that passes the checks both leave it as None, and only None or Yes leads to the save
            // further down.
            DialogResult LenmDialogResult = DialogResult.None;
            // Stays -1 unless the overwrite prompt finds an existing profile, and the Yes branch
            // below only replaces when it is above -1.
            int LiExportProfileIndex = -1;
            //LiIndexToRemove is -1 means being called from btnExport_Click
            //Else being called from btnDelete_Click
            if (LiIndexToRemove != -1)
            {
                // Deleting skips every name check and leaves the result as None, so the list is
                // saved to the user XML file straight after the removal.
                MobjExportProfiles.ExportProfile.Remove(MobjExportProfiles.ExportProfile[LiIndexToRemove]);
            }
            else
            {
                // Profiles are scoped by the document type stored in the active document, so the
                // same name may exist once for each document type.
                string LsDocumentType = Utility.ReadDocumentProperty(Globals.ThisAddIn.Application.ActiveDocument, Utility.GetDocPropertyKey());
                //If user profile with same name already exist
                if (MobjExportProfiles.ExportProfile.Where(ExportProfileName => string.Equals(ExportProfileName.Name.Trim(), txtProfileName.Text.Trim(), StringComparison.OrdinalIgnoreCase) && ((ExportProfileName.DocumentType != null) && ExportProfileName.DocumentType.Equals(LsDocumentType))).Any())
                {
                    //If existing profile is of SYSTEM type
                    if (MobjExportProfiles.ExportProfile.Where(ExportProfileName => string.Equals(ExportProfileName.Name.Trim(), txtProfileName.Text.Trim(), StringComparison.OrdinalIgnoreCase) && string.Equals(ExportProfileName.Type, "System", StringComparison.OrdinalIgnoreCase)).Any())
                    {
                        // Returns OK straight away, which is neither None nor Yes, so nothing is
                        // changed or saved.
                        LenmDialogResult = MessageBox.Show(string.Format("You cannot save the {0} profile named '{1}' because it is a system profile. Please select a different custom {2} profile name to continue.", "Export", txtProfileName.Text.Trim(), "Export"), Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return LenmDialogResult;
                    }
                    else if (SpaceAtStartEnd(txtProfileName.Text))
                    {
                        // Reached when a trimmed name like "Report " matches an existing user
                        // profile; the untrimmed text is rejected before any overwrite prompt
                        // appears.
                        LenmDialogResult = MessageBox.Show($"The profile name cannot begin nor end with a space. To continue, change the name for the profile from '{txtProfileName.Text}'.", "Invalid Profile Name", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return LenmDialogResult;
                    }
                    //Prompt to overwrite profile with same name for Yes or No
                    LenmDialogResult = MessageBox.Show(string.Format("Do you want to overwrite the {0} profile named '{1}' with the current settings for this {0} ? Select Yes to overwrite, No to begin the {0} without saving the profile, or Cancel to choose a different name.", "Export", txtProfileName.Text), Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    // This lookup uses PsProfileName exactly as passed, with no trimming, but
                    // ignores case. If nothing matches, the index stays -1 and a Yes answer stores
                    // nothing.
                    LiExportProfileIndex = MobjExportProfiles.ExportProfile.FindIndex(x => string.Equals(x.Name, PsProfileName, StringComparison.OrdinalIgnoreCase) && x.DocumentType != null && x.DocumentType.Equals(LsDocumentType));
                }
                else
                {
                    // A name that is new for this document type must still have no whitespace at
                    // either end and must not be the reserved name "Custom".
                    if (SpaceAtStartEnd(txtProfileName.Text))
                    {
                        LenmDialogResult = MessageBox.Show($"The profile name cannot begin nor end with a space. To continue, change the name for the profile from '{txtProfileName.Text}'.", "Invalid Profile Name", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return LenmDialogResult;
                    }
                    else if (txtProfileName.Text.Trim().Equals("Custom", StringComparison.OrdinalIgnoreCase))
                    {
                        // "Custom" in any letter case, once trimmed, is rejected with the alert
                        // stored in the resources.
                        LenmDialogResult = MessageBox.Show(Properties.Resources.Custom_Profile_Alert, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return LenmDialogResult;
                    }
                }
                {
                    //Add new template to the list with name content of control txtProfileName
                    ExportProfile LobjExportProfile = new ExportProfile();
                    LobjExportProfile.Name = PsProfileName;
                    LobjExportProfile.Type = PsProfileType;
                    LobjExportProfile.Template = PsProfileTemplate;
                    // The document type is read again from the active document, so the stored
                    // profile carries the same scope used in the duplicate check.
                    LobjExportProfile.DocumentType = Utility.ReadDocumentProperty(Globals.ThisAddIn.Application.ActiveDocument, Utility.GetDocPropertyKey());
                    // The Excel template is copied from the profile whose name matches the profile
                    // combo box text, compared without regard to case.
                    LobjExportProfile.ExcelTemplate = MobjExportProfiles.ExportProfile.Where(x => string.Equals(x.Name, cbProfiles.Text, StringComparison.OrdinalIgnoreCase)).FirstOrDefault().ExcelTemplate;
                    //add selected variables to ExportProfile variables
                    List<string> variableList = new List<string>();
                    // The checked variable node names become VariableInfo entries, one per name
                    // and in the order the helper returns them.
                    variableList = Utility.GetCheckedNodes(tvVariables.Nodes, variableList, true);
                    foreach (string item in variableList)
                    {
                        VariableInfo LobjVariable = new VariableInfo();
                        LobjVariable.Name = item;
                        LobjExportProfile.Variables.Variable.Add(LobjVariable);
                    }

                    //add selected variables to ExportProfile Headings
                    variableList = new List<string>();
                    // The checked heading nodes are stored the same way, as Heading entries that
                    // carry only a Title.
                    variableList = Utility.GetCheckedNodes(tvHeadings.Nodes, variableList, true);
                    foreach (string item in variableList)
                    {
                        Heading LobjHeading = new Heading();
                        LobjHeading.Title = item;
                        LobjExportProfile.Headings.Heading.Add(LobjHeading);
                    }

                    //If Yes is selected in below first prompt
                    //Else new template will be added
                    if (LenmDialogResult == DialogResult.Yes && LiExportProfileIndex > -1)
                    {
                        // The existing entry is replaced in place, so its position in the list and
                        // in the dropdown is kept.
                        MobjExportProfiles.ExportProfile[LiExportProfileIndex] = LobjExportProfile;
                    }
                    //If No is selected the new view is not added to export type
                    //If Cancel is selected to chosse different name
                    else if (LenmDialogResult == DialogResult.None)
                    {
                        // A new name is added at the end of the list.
                        MobjExportProfiles.ExportProfile.Add(LobjExportProfile);
                    }
                }
            }
            // This runs after a delete, a new profile or a confirmed overwrite. Cancel, No and the
            // warning results skip it.
            if (LenmDialogResult == DialogResult.None || LenmDialogResult == DialogResult.Yes)
            {
                string LsErrorMessage = string.Empty;
                try
                {
                    ExportProfiles LobjExportProfileGetUserSpecifc = new ExportProfiles();
                    // Only profiles of Type "User" are written, so System profiles held in memory
                    // never go into the user file.
                    LobjExportProfileGetUserSpecifc.ExportProfile = MobjExportProfiles.ExportProfile.FindAll((LobjExportProfile) => LobjExportProfile.Type.Equals("User", StringComparison.OrdinalIgnoreCase));
                    XmlDocument LobjXmlDocument = new XmlDocument();
                    // The file ExportTypes.User.xml goes under the WELVANIX folder in the user's
                    // roaming application data. It is rewritten from the filtered list each time.
                    GetAndSaveDefaultExportProfilesXML(LobjXmlDocument, "/ExportTypes.User.xml", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WELVANIX", Common.Library.Utils.Serializer.Serialize<ExportProfiles>(LobjExportProfileGetUserSpecifc));
                    LobjXmlDocument = null;
                    LobjExportProfileGetUserSpecifc = null;
                }
                catch (Exception LobjException)
                {
                    // A failed save is logged at Debug level only. The message text is kept in
                    // LsErrorMessage to decide below whether the name fields are hidden.
                    LsErrorMessage = Properties.Resources.frmExportProfile_ProfileSaveFail;
                    Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "AddUpdateRemoveExportProfile", LobjException.ToString(), LogLevel.Debug, false);
                }
                finally
                {
                    // The dropdown is reloaded from MobjExportProfiles whether or not the file was
                    // written, so it shows the in-memory list even after a failed save.
                    LoadProfileDropdown();
                    if (string.IsNullOrEmpty(LsErrorMessage))
                    {
                        // The name box and label are hidden only after a successful write, so
                        // after a failure the user can retry with the same name.
                        txtProfileName.Visible = false;
                        lblExportProfile.Visible = false;
                    }
                }
            }
            return LenmDialogResult;
        }

        /// <summary>
        /// Executes the export of variables to an XML file.
        /// </summary>
        /// <param name="PobjDocument">DotX Document to be processed for variables export</param>
        /// <param name="PobjTemplateDocument">The export profile template XML</param>
        /// <param name="PbIncludeFormating">Identifies that whether file generated need styling or not.</param>
        /// <returns></returns>
        private Boolean ExportVariableDataXML(Word.Document PobjDocument, XDocument PobjTemplateDocument, bool PbIncludeFormating, ExportProfile PobjSelectedProfile)
        {
            // The checked variables are worked out once, and the same list is passed to every
            // export step and used in the cleanup below.
            List<Variable> LobjCheckedVariables = GetCheckedVariables();
            // The count and the 1-based index are fields, which suggests the export helpers use
            // them to report "n of count" progress.
            MiSelectedOptionCount = LobjCheckedVariables.Count();
            MiCurrentSelectedOptionIndex = 1;
            Utility.UpdateOlderCPTDocumentVariablesForRemoteAddin(PobjDocument, LobjCheckedVariables);
            // The file name is MsFileName, then "_Variables_", then the local time in
            // yyyyMMdd_HHmmss format, so two exports in the same second would produce the same
            // name.
            string LsFileName = string.Format("{0}_Variables_{1}.xml", MsFileName, DateTime.Now.ToString("yyyyMMdd_HHmmss"));
            // Nothing is exported, and false is returned, unless the variables option is checked
            // in clbExportOption and the selected profile has a non-empty Template.
            if (clbExportOption.CheckedItems.Contains(Properties.Resources.frmExportProfiles_ExportOptionVariable) && PobjSelectedProfile != null && !string.IsNullOrEmpty(PobjSelectedProfile.Template))
            {
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, Properties.Resources.frmExportProfile_Export_Variable_Started));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, Properties.Resources.frmExportProfile_Export_Variable_Started));
                // The XDocument copy constructor makes a deep copy, so filling and pruning never
                // change the template the caller passed in.
                XDocument LobjDocumentToSave = new XDocument(PobjTemplateDocument);
                // This flat snapshot of every element is shared by the three export helpers, which
                // run in a fixed order: simple variables, repeating ones, then linked ones.
                List<XElement> LsElements = LobjDocumentToSave.Descendants().ToList();
                try
                {
                    // MsDefaultAttributes must be set before the cleanup loop, which passes it to
                    // RemoveAttributesOfElement.
                    MsDefaultAttributes = GetDefaultAttributes();
                    ExportTextDateImageChoiceVariables(PobjDocument, PbIncludeFormating, LobjCheckedVariables, LsElements);
                    ExportAllowMultipleVariables(PobjDocument, PbIncludeFormating, LobjCheckedVariables, LsElements);
                    ExportLinkedVariables(PobjDocument, PbIncludeFormating, LobjCheckedVariables, LsElements);
                    if (!PbIncludeFormating)
                    {
                        // Without formatting, RelatedVariable elements are dropped, and the
                        // descendant list is rebuilt so the loop does not visit elements that have
                        // been removed.
                        LobjDocumentToSave.Descendants().Where(LobjElement => LobjElement.Name == "RelatedVariable").ToList().Remove();
                        LsElements = LobjDocumentToSave.Descendants().ToList();
                        foreach (XElement LobjElement in LsElements)
                        {
                            // An element tied to a variable the user did not check is removed;
                            // names are compared without regard to case.
                            if (LobjElement.Attribute("Variable") != null)
                            {
                                string LsAttributeValue = LobjElement.Attribute("Variable").Value;
                                if (LobjCheckedVariables.FirstOrDefault(LobjVariable => LobjVariable.VariableName.Equals(LsAttributeValue, StringComparison.OrdinalIgnoreCase)) == null)
                                {
                                    LobjElement.Remove();
                                }
                            }
                            // An element removed by the check above has no Parent or Document and
                            // is skipped. Otherwise an element flagged RemoveElement="true" goes
                            // away only if no export step marked it Processed.
                            if ((LobjElement.Parent != null || LobjElement.Document != null) && LobjElement.Attribute("RemoveElement") != null && Convert.ToBoolean(LobjElement.Attribute("RemoveElement").Value) && LobjElement.Attribute("Processed") == null)
                            {
                                LobjElement.Remove();
                            }
                            // The internal attributes are stripped from every element visited,
                            // whether it stayed in the tree or was just removed.
                            RemoveAttributesOfElement(LobjElement, MsDefaultAttributes);
                        }
                    }
                    // Document properties are filled after the variables and the cleanup, so
                    // placeholders that still sit in remaining elements or attributes get their
                    // values.
                    ExportDocumentProperties(PobjDocument, LobjDocumentToSave);
                    string LsXSLTTransformedResult = string.Empty;
                    string LsRawData = LobjDocumentToSave.ToString();
                    // The XSLT is applied only when its box is enabled and not empty. Its output
                    // is checked for validity below and is the content of the saved file.
                    LsXSLTTransformedResult = txtXSLTFilePath.Enabled && !string.IsNullOrEmpty(txtXSLTFilePath.Text) ? XSLTTransform(LsRawData, txtXSLTFilePath.Text) : LsRawData;
                    // The file is written only when the final text is non-empty and
                    // Utility.IsValidXml accepts it.
                    if (!string.IsNullOrEmpty(LsXSLTTransformedResult) && Utility.IsValidXml(LsXSLTTransformedResult))
                    {
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, Properties.Resources.frmExportProfile_File_Saving));
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, Properties.Resources.frmExportProfile_File_Saving));
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                        (LsXSLTTransformedResult == LsRawData ? LobjDocumentToSave : XDocument.Parse(LsXSLTTransformedResult)).Save(txtLocationToSave.Text + "\\" + LsFileName, SaveOptions.None);
                        // Only saved files are recorded in MsFileNames; both failure branches
                        // return false without adding a name.
                        MsFileNames.Add(LsFileName);
                        return true;
                    }
                    else if (txtXSLTFilePath.Enabled && !string.IsNullOrEmpty(txtXSLTFilePath.Text) && Utility.IsValidXml(LsRawData))
                    {
                        MessageBox.Show(Properties.Resources.frmExportData_AlertMessage_InvalidXSLTFile, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    else
                    {
                        // Reached when the generated XML itself is invalid, whether or not an XSLT
                        // was set.
                        MessageBox.Show(Properties.Resources.frmExportData_AlertMessage_ExportXMLIsNotValid, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                finally
                {
                    // This runs on success, failure and exceptions alike; exceptions are not
                    // caught here and go on to the caller.
                    LsElements = null;
                    LobjCheckedVariables = null;
                    LobjDocumentToSave = null;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Export document properties 
        /// </summary>
        /// <param name="PobjDocument">DotX Document to be processed for variables export</param>
        /// <param name="LobjTemplateXMLDocument">Generate template XML which need to exported</param>
        private void ExportDocumentProperties(Word.Document PobjDocument, XDocument LobjTemplateXMLDocument)
        {
            // A quick text search of the whole document skips both passes and their progress lines
            // when no placeholder exists anywhere.
            if (LobjTemplateXMLDocument.ToString().Contains("{DocProperty:"))
            {
                // The element list is taken once; the passes below replace only attribute and
                // element values and never add or remove nodes, so the list stays accurate.
                List<XElement> LsElements = LobjTemplateXMLDocument.Descendants().ToList();
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, Properties.Resources.frmExportProfiles_Export_DocProperty));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Empty));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, Properties.Resources.frmExportProfiles_Export_DocProperty));
                // The attributes are copied to a list before any value is changed. Only values
                // that begin with the marker are handled, with no check on how they end.
                foreach (XAttribute LobjAttribute in LsElements.Attributes().Where(LobjAttribute => !string.IsNullOrEmpty(LobjAttribute.Value) && LobjAttribute.Value.StartsWith("{DocProperty:", StringComparison.OrdinalIgnoreCase)).ToList())
                {
                    // For "{DocProperty:Author}" the key becomes "Author"; TrimEnd also strips any
                    // extra closing braces at the end.
                    string LsAttributeValue = LobjAttribute.Value.Replace("{DocProperty:", string.Empty).TrimEnd('}');
                    ExportDocumentProperty(PobjDocument, LobjAttribute, LsAttributeValue);
                }
                foreach (XElement LobjNode in LsElements)
                {
                    // Value includes all descendant text, so only elements without child elements
                    // are considered. Setting an ancestor's Value would replace its child elements
                    // with plain text.
                    if (!LobjNode.HasElements && !string.IsNullOrEmpty(LobjNode.Value) && LobjNode.Value.Contains("{DocProperty:"))
                    {
                        // Tabs, carriage returns and line feeds are removed before trimming, so a
                        // placeholder split over indented lines in the template still matches.
                        string LsNodeValue = System.Text.RegularExpressions.Regex.Replace(LobjNode.Value, @"\t|\n|\r", "").Trim();
                        // The cleaned text must both begin with the marker and end with "}". Text
                        // that only contains a placeholder among other words is left as it is.
                        if (LsNodeValue.StartsWith("{DocProperty:", StringComparison.OrdinalIgnoreCase) && LsNodeValue.EndsWith("}", StringComparison.OrdinalIgnoreCase))
                        {
                            ExportDocumentProperty(PobjDocument, LobjNode, LsNodeValue.Replace("{DocProperty:", string.Empty).TrimEnd('}'));
                        }
                    }
                }
                // A separator line goes to both output streams to close the document property
                // section.
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
            }
        }

        /// <summary>
        /// Export document property and sets its value
        /// </summary>
        /// <param name="PobjDocument">DotX Document to be processed for variables export</param>
        /// <param name="LobjNodeOrAttribute">Genrated exported template document node or attribute</param>
        /// <param name="LsAttributeValue">Value of the attributes</param>
        private void ExportDocumentProperty(Word.Document PobjDocument, System.Xml.Linq.XObject LobjNodeOrAttribute, string LsAttributeValue)
        {
            // A key missing from MobjProperties is treated the same as a property whose value is
            // empty.
            string LsVariableValue = MobjProperties.ContainsKey(LsAttributeValue) ? MobjProperties[LsAttributeValue] : string.Empty;
            if (!string.IsNullOrEmpty(LsVariableValue))
            {
                // A found value replaces the whole attribute value or element text, placeholder
                // included, and is reported as exported.
                if (LobjNodeOrAttribute is XAttribute)
                {
                    (LobjNodeOrAttribute as XAttribute).Value = LsVariableValue;
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfiles_Export_DocProperty_Exported, LsAttributeValue)));
                }
                else if (LobjNodeOrAttribute is XElement)
                {
                    (LobjNodeOrAttribute as XElement).Value = LsVariableValue;
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfiles_Export_DocProperty_Exported, LsAttributeValue)));
                }
                else
                {
                    // Any node that is neither an attribute nor an element keeps its text and is
                    // only reported as empty.
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfiles_Export_DocProperty_Empty, LsAttributeValue)));
                }
            }
            else
            {
                // With no value, the placeholder is blanked out so it does not appear in the
                // output, and it is reported as empty.
                if (LobjNodeOrAttribute is XAttribute)
                {
                    (LobjNodeOrAttribute as XAttribute).Value = string.Empty;
                }
                else if (LobjNodeOrAttribute is XElement)
                {
                    (LobjNodeOrAttribute as XElement).Value = string.Empty;
                }
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfiles_Export_DocProperty_Empty, LsAttributeValue)));
            }
        }

        /// <summary>
        /// Returns the list of default attributes supported by ICM Application.
        /// </summary>
        /// <returns>list of attribute strings</returns>
        private List<string> GetDefaultAttributes()
        {
            // These are the ICM-internal attribute names stripped from the output when formatting
            // is off. A new list is built on each call, so callers may change it freely.
            return new List<string>() { "Format", "Variable", "GroupName", "RepeatingSectionName", "RelatedVariable", "New", "IsReset", "DependentVariable", "IsYesNoValue", "IsAllValue", "Character", "Variables", "Formatting", "RepeatParent", "SearchInTable", "LookupKeyVariable", "LookupValueVaribale", "Processed", "RemoveElement", "Removable", "RemovableParent", "DependantOnVariable", "SetMappedValues", "SplitElement" };
        }

        /// <summary>
        /// Get all the variables which are checked by the user
        /// </summary>
        /// <returns></returns>
        private List<Variable> GetCheckedVariables()
        {
            List<Variable> LobjCheckedVariables = new List<Variable>();
            List<string> LobjCheckedNodes = new List<string>();
            // The checked node names are gathered from the variables tree as strings.
            LobjCheckedNodes = Utility.GetCheckedNodes(tvVariables.Nodes, LobjCheckedNodes, true);
            // The result follows the order of MobjVariables, not the tree. List.Contains compares
            // case-sensitively, so a node name that differs only in case selects nothing.
            return MobjVariables.Variable.Where(LobjVariable => LobjCheckedNodes.Contains(LobjVariable.VariableName)).ToList();
        }

        #endregion Methods
    }
}
