using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// Add/Edit variable.
    /// </summary>
    public partial class frmAddEditVariable : Form
    {
        #region Private Methods

        /// <Summary>
        /// The UnmanageExistingControls function updates all the content controls for the edited variable in the existing document.
        /// </Summary>
        /// <param name="PobjDocument" type="Word.Document">
        /// <para>
        /// Active document in the word
        /// </para> 
        /// </param>
        /// <param name="PobjVariable" type="Variable">
        /// <para>
        /// The Variable object
        /// </para> 
        /// </param>
        private void UnmanageExistingControls(Word.Document PobjDocument, Variable PobjVariable)
        {
            //Replace the placeholder for all existing items with modified variable
            var LobjFilterResults = Utility.GetContentControlsForVariable(PobjDocument, PobjVariable.VariableName);
            // Drops as many leading characters as the lblCPT resource text has, without checking
            // that the name actually starts with that text. A name shorter than the prefix throws
            // ArgumentOutOfRangeException. With a 4-character prefix, an 8-character name keeps
            // its last 4 characters.
            string CPTValue = PobjVariable.VariableName.Substring(Properties.Resources.frmAddVariable_lblCPT.Length, PobjVariable.VariableName.Length - Properties.Resources.frmAddVariable_lblCPT.Length);
            LobjFilterResults = ThisAddIn.UpdateContentControlsTitles(PobjDocument, LobjFilterResults, CPTValue, false, PobjVariable);
            LobjFilterResults = null;
        }

        /// <summary>
        /// Updates a variable and all of its content controls in the backend XML and document.
        /// </summary>
        /// <param name="PobjDocument">A reference to the Word document.</param>
        /// <param name="PobjOldVariable">The variable before the edit.</param>
        /// <param name="PobjVariables">The existing variables.</param>
        /// <param name="PobjUpdatedVariable">The updated variable.</param>
        /// <param name="PbIsLinked">Whether the variable is linked.</param>
        /// <returns>The list of variables after update.</returns>
        private Variables UpdateExistingContentControlsInTheDocument(Word.Document PobjDocument, Variable PobjOldVariable, Variables PobjVariables, Variable PobjUpdatedVariable, bool PbIsLinked)
        {
            // This is an ordinal, case-sensitive comparison, so a change in letter case alone
            // counts as a rename.
            if (!PobjOldVariable.VariableName.Equals(PobjUpdatedVariable.VariableName))
            {
                //Replace the placeholder for all existing items with modified variable
                var LobjFilterResults = Utility.GetContentControlsForVariable(PobjDocument, PobjOldVariable.VariableName);
                // Grouping by full title keeps any text around the name, such as a key suffix, and
                // each distinct title is rewritten on its own.
                var LobjFilterResultsGroupedByTitle = LobjFilterResults.GroupBy(LobjCC => LobjCC.Title);
                foreach (var LobjItem in LobjFilterResultsGroupedByTitle)
                {
                    // Replace swaps every occurrence of the old name in the title,
                    // case-sensitively. A title holding the old name twice gets both replaced.
                    string LsCCTitle = LobjItem.Key.Replace(PobjOldVariable.VariableName, PobjUpdatedVariable.VariableName);
                    var LobjItemList = LobjItem.ToList();
                    ThisAddIn.UpdateContentControlsTitles(PobjDocument, LobjItemList, LsCCTitle, false, PobjUpdatedVariable);
                }
            }

            // The stored type may hold either the literal key or the resource text, so both forms
            // are tested.
            if (PobjOldVariable.Type.Equals("Variable_DataType_Choice") || PobjOldVariable.Type.Equals(Resources.Variable_DataType_Choice))
            {
                //If variable type is Choice and is changed, reset choice items while updating all content controls for choice variable
                if (PobjUpdatedVariable.Type.Equals("Variable_DataType_Choice") && !PobjOldVariable.Choices.Equals(PobjUpdatedVariable.Choices))
                {
                    // Looks up controls by the updated name, so this must run after the title
                    // renaming above. Until then the controls still carry the old name.
                    UpdateChoicesContentControlsChoices(PobjDocument, PobjUpdatedVariable.VariableName, PobjUpdatedVariable.Choices);
                }
            }

            if (PobjOldVariable.Type.Equals("Variable_DataType_Choice") || PobjOldVariable.Type.Equals(Resources.Variable_DataType_Choice))
            {
                // A changed AllowUserInput switches every matching control between combo box and
                // drop-down list.
                if (PobjUpdatedVariable.Type.Equals("Variable_DataType_Choice") && PobjOldVariable.AllowUserInput != PobjUpdatedVariable.AllowUserInput)
                {
                    //If variable type is Choice and AllowUserInput flag is changed, update the content controls to respective type
                    UpdateChoiceContentControlType(PobjDocument, PobjUpdatedVariable.VariableName, PobjUpdatedVariable.AllowUserInput);
                }
            }

            //Update the existing Datatype of content controls
            UpdateContentControlsType(PobjDocument, PobjOldVariable, PobjUpdatedVariable, PbIsLinked);

            //If associate key variable is changed
            if (!PobjOldVariable.MarkAllItemsAsKey && PobjUpdatedVariable.MarkAllItemsAsKey)
            {
                // Only the switch from unmarked to marked is handled here. Clearing the flag does
                // not touch the existing "K" titles in this method.
                PobjVariables = UpdateExistingControlsForKey(PobjDocument, PobjVariables, PobjUpdatedVariable);
            }

            //If the variable type is SharePoint and the Metadata has changed, or the variable is of SharePoint type.
            bool LbIsSharePointChanged = PobjOldVariable.Type.Equals("Variable_DataType_SharePoint") && !PobjOldVariable.Metadata.Equals(PobjUpdatedVariable.Metadata);
            bool LbIsSharePointAdded = PobjUpdatedVariable.Type.Equals("Variable_DataType_SharePoint");
            // True whenever the updated type is SharePoint. It is also true when a SharePoint
            // variable changes its metadata while moving to another type.
            bool LbIsSharePoint = LbIsSharePointChanged || LbIsSharePointAdded;

            Utility.UpdateExistingContentControls(PobjDocument, PobjUpdatedVariable, LbIsSharePoint);

            // The collection passed in is returned; UpdateExistingControlsForKey hands back the
            // same instance without changing it.
            return PobjVariables;
        }

        /// <Summary>
        /// The UpdateExistingControlsForKey function updates all the existing controls for the variable selected for key item.
        /// </Summary>
        /// <param name="PobjDocument" type="Word.Document">
        /// <para>
        /// Active document in the word
        /// </para> 
        /// </param>
        /// <param name="PobjVariables" type="Variables">
        /// <para>
        /// Object of all variables
        /// </para> 
        /// </param>
        /// <param name="PobjUpdatedVariable" type="Variable">
        /// <para>
        /// Object of variable being updated
        /// </para> 
        /// </param>
        /// <returns>
        /// Returns Variables
        /// </returns>
        private Variables UpdateExistingControlsForKey(Word.Document PobjDocument, Variables PobjVariables, Variable PobjUpdatedVariable)
        {
            List<Variable> LobjVariablesToUpdate = new List<Variable>();
            //Add the current variable to variables to update
            LobjVariablesToUpdate.Add(PobjUpdatedVariable);
            // Linked variables are matched to this name ignoring case, unlike the case-sensitive
            // name comparisons elsewhere in this file. The matches are marked as key along with
            // the variable itself.
            List<Variable> LobjLinkedVariables = PobjVariables.Variable.Where(LobjVar => LobjVar.Linked && !string.IsNullOrEmpty(LobjVar.LinkedVariable) && LobjVar.LinkedVariable.Equals(PobjUpdatedVariable.VariableName, StringComparison.OrdinalIgnoreCase)).ToList();
            //Check if variable has any item whose key is linked
            if (LobjLinkedVariables.Count > 0)
            {
                //Add all linked variables
                LobjLinkedVariables.ForEach(LobjVar => LobjVariablesToUpdate.Add(LobjVar));
            }
            //Get all of the variables and their choices
            foreach (var LobjVariableToUpdate in LobjVariablesToUpdate)
            {
                //Replace the placeholder for all existing items with modified variable
                var LobjFilterResults = Utility.GetContentControlsForVariable(PobjDocument, LobjVariableToUpdate.VariableName).Where(LobjCC => !Utility.GetKeyAttributeValueFromTitle(LobjCC.Title));
                // The filter and grouping are evaluated once, before the loop below changes any
                // title.
                var LobjFilterResultsGroupedByTitle = LobjFilterResults.GroupBy(LobjCC => LobjCC.Title).ToList();
                foreach (var LobjItem in LobjFilterResultsGroupedByTitle)
                {
                    //Add K at the end of title to mark content controls as key variables
                    string LsCCTitle = string.Concat(LobjItem.Key, "K");
                    var LobjItemList = LobjItem.ToList();
                    ThisAddIn.UpdateContentControlsTitles(PobjDocument, LobjItemList, LsCCTitle, false, LobjVariableToUpdate);
                }
            }
            return PobjVariables;
        }

        /// <summary>
        /// Updates the content control type.
        /// </summary>
        /// <param name="PobjDocument">A reference to the Word document.</param>
        /// <param name="PobjOldVariable">A reference to the old variable object.</param>
        /// <param name="PobjUpdatedVariable">A reference to the updated variable object.</param>
        /// <param name="PbIsLinked">Whether the variable is linked.</param>
        private void UpdateContentControlsType(Word.Document PobjDocument, Variable PobjOldVariable, Variable PobjUpdatedVariable, bool PbIsLinked)
        {
            // If the older variable is a RichText, then the user has decided to change its datatype. Recreate its content controls with the new datatype.
            if (PobjOldVariable.Type.Equals("Variable_DataType_RichText") || PobjOldVariable.Type.Equals(Resources.Variable_DataType_RichText))
            {
                //Replace the placeholder for all existing items with modified variable
                var LobjFilterResults = Utility.GetContentControlsForVariable(PobjDocument, PobjUpdatedVariable.VariableName);
                var LobjFilterResultsGroupedByTitle = LobjFilterResults.GroupBy(LobjCC => LobjCC.Title);
                foreach (var LobjContentControls in LobjFilterResultsGroupedByTitle)
                {
                    var LobjContentControlList = LobjContentControls.ToList();
                    foreach (Word.ContentControl LobjContentControl in LobjContentControlList)
                    {
                        // Each control has its own try block, so a control that fails is logged
                        // and the remaining controls are still processed.
                        try
                        {
                            // The new type is worked out per control, from the control and the
                            // updated variable.
                            Word.WdContentControlType LobjType = Utility.GetContentControlType(LobjContentControl, PobjUpdatedVariable);
                            // Ranges are not expanded while rewriting the controls.
                            Utility.RecreateContentControl(PobjDocument, LobjContentControl, LobjContentControl.Title, false, LobjType, PobjUpdatedVariable);
                        }
                        catch (Exception LobjException)
                        {
                            Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, nameof(Utility.UpdateExistingContentControls), LobjException.ToString(), LogLevel.ERROR, true);
                        }
                    }
                }
            }
            // If the variable is not RichText, handle the change in content controls as below.
            else
            {
                // For a non-RichText old type, the controls are converted in place according to
                // the new type rather than recreated.
                var LobjFilterResults = Utility.GetContentControlsForVariable(PobjDocument, PobjUpdatedVariable.VariableName);
                foreach (Word.ContentControl LobjContentControl in LobjFilterResults)
                {
                    try
                    {
                        // Only the RichText target needs the old variable as well as the updated
                        // one.
                        if (PobjUpdatedVariable.Type.Equals("Variable_DataType_RichText") || PobjUpdatedVariable.Type.Equals(Resources.Variable_DataType_RichText))
                        {
                            // Handle the migration from TEXT to RICHTEXT, pass in the content control which is to be updated.
                            Utility.UpdateContentControlToRichTextType(PobjDocument, PobjOldVariable, PobjUpdatedVariable, LobjContentControl);

                        }
                        else if (PobjUpdatedVariable.Type.Equals("Variable_DataType_Choice") || PobjUpdatedVariable.Type.Equals(Resources.Variable_DataType_Choice))
                        {
                            // Handle the migration from TEXT to CHOICE, pass in the content control which is to be updated.
                            UpdateControlTypeToChoice(PobjUpdatedVariable, LobjContentControl);
                        }
                        else
                        {
                            // Update the content control type, pass in the content control which is to be updated.
                            Utility.UpdateContentControlType(LobjContentControl, PobjUpdatedVariable);
                        }
                    }
                    catch (Exception LobjException)
                    {
                        Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, nameof(Utility.UpdateExistingContentControls), LobjException.ToString(), LogLevel.ERROR, true);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the specified content control to choice type.
        /// </summary>
        /// <param name="PobjUpdatedVariable">The variable pertaining to the content control.</param>
        /// <param name="LobjContentControl">The content control to be updated.</param>
        private void UpdateControlTypeToChoice(Variable PobjUpdatedVariable, Word.ContentControl LobjContentControl)
        {
            // The type is changed before the entries are edited, so the control is already a list
            // control when its entries are cleared and filled.
            Utility.UpdateContentControlType(LobjContentControl, PobjUpdatedVariable);

            // Remove older drop down items.
            LobjContentControl.DropdownListEntries.Clear();
            // Splits only on "\n". Empty lines are dropped and repeats are removed
            // case-sensitively, keeping the first occurrence. For example, "A\nB\n\nA" gives A, B.
            // Text separated by "\r\n" would leave "\r" on each item.
            List<string> LsDistinctChoice = PobjUpdatedVariable.Choices.Split(new string[] { "\n" },
                                          StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
            foreach (string LsChoiceItem in LsDistinctChoice)
            {
                LobjContentControl.DropdownListEntries.Add(LsChoiceItem, LsChoiceItem, 0);
            }

        }

        /// <Summary>
        /// The UpdateChoiceContentControlType would update the content control with the new type as output of input selected.
        /// </Summary>
        /// <param name="PobjDocument" type="Word.Document">
        /// <para>
        /// Active document in the word
        /// </para> 
        /// </param>
        /// <param name="PsVariableName" type="string">
        /// <para>
        /// Title of the content controls to update
        /// </para> 
        /// </param>
        /// <param name="PsAllowUserInput" type="bool">
        /// <para>
        /// Whether the content controls allow user input
        /// </para> 
        /// </param>
        private void UpdateChoiceContentControlType(Word.Document PobjDocument, string PsVariableName, Boolean PsAllowUserInput)
        {
            foreach (Word.ContentControl LobjContentControl in Utility.GetContentControlsByTitle(PobjDocument, PsVariableName))
            {
                // A control whose type cannot be changed is logged, and the others are still
                // updated.
                try
                {
                    // True gives a combo box that also accepts typed text; false gives a drop-down
                    // list limited to its entries.
                    if (PsAllowUserInput)
                    {
                        LobjContentControl.Type = Word.WdContentControlType.wdContentControlComboBox;
                    }
                    else
                    {
                        LobjContentControl.Type = Word.WdContentControlType.wdContentControlDropdownList;
                    }
                }
                catch (Exception LobjException)
                {
                    Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, nameof(UpdateChoiceContentControlType), LobjException.ToString(), LogLevel.ERROR, false);
                }
            }
        }

        /// <Summary>
        /// The UpdateChoicesContentControlsChoices function updates all the existing controls for the variable for which choices is changed.
        /// </Summary>
        /// <param name="PobjDocument" type="Word.Document">
        /// <para>
        /// Active document in the word
        /// </para> 
        /// </param>
        /// <param name="PobjContentControlsTitle" type="string">
        /// <para>
        /// Title of the content controls to update
        /// </para> 
        /// </param>
        /// <param name="PsChoices" type="string">
        /// <para>
        /// New choice for the content controls
        /// </para> 
        /// </param>
        private void UpdateChoicesContentControlsChoices(Word.Document PobjDocument, string PobjContentControlsTitle, string PsChoices)
        {
            foreach (Word.ContentControl LobjContentControl in Utility.GetContentControlsByTitle(PobjDocument, PobjContentControlsTitle))
            {
                try
                {
                    // Existing entries are removed first, so the list holds exactly the new
                    // choices. A control that fails is logged and the loop goes on.
                    LobjContentControl.DropdownListEntries.Clear();
                    // Same splitting rule as in UpdateControlTypeToChoice: "\n" only, no empty
                    // items, no case-sensitive repeats.
                    List<string> LsDistinctChoice = PsChoices.Split(new string[] { "\n" },
                                                  StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
                    foreach (string LsChoiceItem in LsDistinctChoice)
                    {
                        LobjContentControl.DropdownListEntries.Add(LsChoiceItem, LsChoiceItem, 0);
                    }
                }
                catch (Exception LobjException)
                {
                    Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, nameof(UpdateChoicesContentControlsChoices), LobjException.ToString(), LogLevel.ERROR, false);
                }
            }
        }

        /// <summary>
        /// Populate the linked variables dropdown.
        /// </summary>
        /// <param name="PobjDocument">The active document.</param>
        /// <param name="PsVariableName">The variable name.</param>
        private void PopulateLinkedVariables(Word.Document PobjDocument, string PsVariableName)
        {
            // Clearing the data source first lets the members be reset, and leaves the list empty
            // when no candidate remains.
            cbLinkedVariables.DataSource = null;
            var LobjKeyWords = Utility.GetVariables(PobjDocument, "urn:cpt:variables");
            // Candidates exclude the variable itself (compared case-insensitively), variables that
            // are already linked, and SharePoint variables in both stored forms. The rest are
            // sorted by display name.
            var LobjFilteredVariables = LobjKeyWords.Variable.Where(LobjVar => !LobjVar.VariableName.ToLower().Equals(PsVariableName.ToLower()) &&
            !LobjVar.Linked && !LobjVar.Type.Equals("Variable_DataType_SharePoint") && !LobjVar.Type.Equals("SharePoint")).OrderBy(LobjVar => LobjVar.DisplayName).ToList();
            Dictionary<string, string> dictionarySource = new Dictionary<string, string>();
            foreach (var LobjFilteredVariable in LobjFilteredVariables)
            {
                // Add throws on a repeated VariableName. Names that differ only in case are
                // separate keys.
                dictionarySource.Add(LobjFilteredVariable.VariableName, LobjFilteredVariable.DisplayName);
            }
            cbLinkedVariables.ValueMember = "Key";
            // DisplayMember comes from a resource string. Display names show only if it names the
            // Value property of the dictionary entries.
            cbLinkedVariables.DisplayMember = Resources.Value;

            if (dictionarySource != null && dictionarySource.Count > 0)
            {
                // An empty dictionary is not bound, so the combo box stays empty.
                cbLinkedVariables.DataSource = new BindingSource(dictionarySource, null);
            }
            if (cbLinkedVariables.Items.Count > 0)
            {
                // A non-empty list always opens with its first entry selected.
                cbLinkedVariables.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Load the styles to drop down
        /// </summary>
        private void LoadDefaultStylesDropDown()
        {
            var LobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
            cbDefaultStyle.Items.Clear();
            // Offers only quick styles from the active document that are character styles or
            // linked styles.
            List<string> LsLinktedStyles = LobjActiveDocument.Styles.OfType<Word.Style>().Where(LobjStyle => LobjStyle.QuickStyle &&
            (LobjStyle.Type == Word.WdStyleType.wdStyleTypeCharacter || IsLinkedStyle(LobjStyle))).Select(LobjStyle => LobjStyle.NameLocal).ToList();
            //Add initial empty value
            cbDefaultStyle.Items.Add(string.Empty);
            // The empty entry added above stays at index 0, so the user can leave the default
            // style unset.
            foreach (var LsStyleName in LsLinktedStyles)
            {
                cbDefaultStyle.Items.Add(LsStyleName);
            }
        }

        /// <summary>
        /// Validates if the style is a linked style.
        /// </summary>
        /// <param name="PobjStyle">The <see cref="Word.Style" /> instance, will be checked if its a linked style.</param>
        /// <returns>The function returns True, if the style is linked; False, otherwise.</returns>
        private bool IsLinkedStyle(Word.Style PobjStyle)
        {
            bool LbIsLinkedStyle = false;
            try
            {
                // If reading Linked throws, the error is logged and the style is treated as not
                // linked, so it is left out of the list.
                if (PobjStyle.Linked)
                {
                    LbIsLinkedStyle = true;
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, nameof(IsLinkedStyle), LobjException.ToString(), LogLevel.ERROR, false);
            }
            return LbIsLinkedStyle;
        }

        /// <summary>
        /// Gets the label text from resource file
        /// </summary>
        private void GetLabelTextFromResourceFile()
        {
            //Set variable label entries;
            this.lblDisplayName.Text = Properties.Resources.frmAddVariable_lblDisplayName;
            this.lblName.Text = Properties.Resources.frmAddVariable_lblName;
            this.lblCPT.Text = Properties.Resources.frmAddVariable_lblCPT;
            this.lblDataType.Text = Properties.Resources.frmAddVariable_lblDataType;
            this.lblIcon.Text = Properties.Resources.frmAddVariable_lblIcon;
            this.lblLinked.Text = Properties.Resources.frmAddVariable_lblLinked;
            this.lblLinkedVariables.Text = Properties.Resources.frmAddVariable_lblLinkedVariables;
            this.lblAllowMultiple.Text = Properties.Resources.frmAddVariable_lblAllowMultiple;
            this.lblTags.Text = Properties.Resources.frmAddVariable_lblTags;
            this.lblProperties.Text = Properties.Resources.frmAddVariable_lblProperties;
            this.lblPlaceHoderText.Text = Properties.Resources.frmAddVariable_lblPlaceHoderText;
            this.lblDefaultStyle.Text = Properties.Resources.frmAddVariable_lblDefaultStyle;
            this.lblDateFormat.Text = Properties.Resources.frmAddVariable_lblDateFormat;
            this.lblDateStorageFormat.Text = Properties.Resources.frmAddVariable_lblDateStorageFormat;
            this.lblIsActive.Text = Properties.Resources.frmAddVariable_lblIsActive;
            this.lblChoices.Text = Properties.Resources.frmAddVariable_lblChoices;
            this.lblDescription.Text = Properties.Resources.frmAddVariable_lblDescription;
            this.btnAddVariable.Text = Properties.Resources.frmAddVariable_btnSave;
            this.btnClose.Text = Properties.Resources.frmAddVariable_btnExit;
            this.cbAllowMultiple.Text = Properties.Resources.frmAddVariable_cbAllowMultiple_Text;
            this.cbIsActive.Text = Properties.Resources.frmAddVariable_cbIsActive_Text;
            this.cbLinked.Text = Properties.Resources.frmAddVariable_cbLinked_Text;
            // The prefix and the typed name together stay within 64 characters, so with a
            // 4-character prefix the box accepts 60. A prefix longer than 64 characters would make
            // MaxLength negative and throw.
            this.txtName.MaxLength = 64 - Resources.frmAddVariable_lblCPT.Length;
            lblRemoteAddIn.Text = Properties.Resources.frmAddVariable_lblRemoteAddIn;
        }

        /// <summary>
        /// Sets the tool tip text.
        /// </summary>
        private void SetTooltipText()
        {
            ttComboBoxItem.SetToolTip(txtDisplayName, " " + Properties.Resources.frmAddVariable_Tooltip_DisplayName);
            ttComboBoxItem.SetToolTip(txtName, " " + Properties.Resources.frmAddVariable_Tooltip_Name);
            ttComboBoxItem.SetToolTip(cbDataType, " " + Properties.Resources.frmAddVariable_Tooltip_DataType);
            ttComboBoxItem.SetToolTip(btnBrowse, " " + Properties.Resources.frmAddVariable_Tooltip_btnBrowse);
            ttComboBoxItem.SetToolTip(txtDescription, " " + Properties.Resources.frmAddVariable_Tooltip_txtDescription);
            ttComboBoxItem.SetToolTip(cbLinkedVariables, " " + Properties.Resources.frmAddVariable_Tooltip_cbLinkedVariables);
            ttComboBoxItem.SetToolTip(txtTags, " " + Properties.Resources.frmAddVariable_Tooltip_txtTags);
            ttComboBoxItem.SetToolTip(txtPlaceholderText, " " + Properties.Resources.frmAddVariable_Tooltip_txtPlaceholderText);
            ttComboBoxItem.SetToolTip(cbDefaultStyle, " " + Properties.Resources.frmAddVariable_Tooltip_cbDefaultStyle);
            ttComboBoxItem.SetToolTip(cbDateFormat, " " + Properties.Resources.frmAddVariable_Tooltip_cbDateFormat);
            ttComboBoxItem.SetToolTip(cbDateStorageFormat, " " + Properties.Resources.frmAddVariable_Tooltip_cbDateStorageFormat);
            ttComboBoxItem.SetToolTip(rtbChoiceItems, " " + Properties.Resources.frmAddVariable_Tooltip_rtbChoices);
            ttComboBoxItem.SetToolTip(btnAddVariable, " " + Properties.Resources.frmAddVariable_Tooltip_btnSave);
            ttComboBoxItem.SetToolTip(btnClose, " " + Properties.Resources.frmAddVariable_Tooltip_btnExit);
            ttComboBoxItem.SetToolTip(pbIconSelector, " " + Properties.Resources.frmAddVariable_Tooltip_pbIcon);
            ttComboBoxItem.SetToolTip(txtIconPath, " " + Properties.Resources.frmAddVariable_Tooltip_pbIcon);
            ttComboBoxItem.SetToolTip(cbIsActive, " " + Properties.Resources.frmAddVariable_Tooltip_cbIsActive);
            ttComboBoxItem.SetToolTip(cbLinked, " " + Properties.Resources.frmAddVariable_Tooltip_cbLinked);
            ttComboBoxItem.SetToolTip(cbAllowMultiple, " " + Properties.Resources.frmAddVariable_Tooltip_cbAllowMultiple);
            ttComboBoxItem.SetToolTip(clbVariableProperties, " " + Properties.Resources.frmAddVariable_Tooltip_clbVariableProperties);
        }

        #endregion
    }
}
