/*
 * Event handlers for the add/edit variable dialog keep the checked list of variable properties and
 * the dependent labels, text boxes and combo boxes in step with the chosen data type, the
 * allow-multiple and linked check boxes, and the item the user ticks. The list
 * `clbVariableProperties` is shared state: the data type handler fills it on its first run, and
 * later handlers insert, move or remove items relative to existing ones, so item positions depend
 * on the order the handlers ran. `MobjVariableToEdit` is null when a new variable is being added
 * and holds the stored variable when editing; its flags restore check states whenever an item is
 * re-inserted. Each handler catches its own exceptions and logs them at error level with its name,
 * so a failure leaves the dialog open.
 */
using log4net;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using PriteZo.WELVANIX.Common.Library;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using Image = System.Drawing.Image;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmAddEditVariable : Form
    {
        #region cbDataType

        /// <summary>
        /// Reacts on value change of the data type combobox.
        /// Depending on the selection decide which variable properties and fields are shown.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The whole rebuild runs only when an item is selected and ValidateDataTypeChange
                // allows the switch; a refused switch resets the combo box to the stored type, and
                // that reset normally raises this handler again with the stored type, which then
                // passes validation.
                if (cbDataType.SelectedItem != null && ValidateDataTypeChange())
                {
                    // load variable properties
                    if (clbVariableProperties.Items.Count == 0)
                    {
                        // The first run fills the list in a fixed order: editing (checked),
                        // deletion, carriage return for Text only, user input for Choice only,
                        // placeholder text (checked), numeric. For Text the result is editing at
                        // 0, deletion at 1, carriage return at 2, and the later inserts rely on
                        // this layout.
                        clbVariableProperties.Items.Add(Resources.frmAddVariable_cbAllowCCEditing, true);
                        clbVariableProperties.Items.Add(Resources.frmAddVariable_cbAllowCCDeletion);
                        if (cbDataType.SelectedItem != null &&
                            cbDataType.SelectedValue.ToString().Equals("Variable_DataType_Text"))
                            clbVariableProperties.Items.Add(Resources.frmAddVariable_cbAllowCarraigeReturn);
                        if (cbDataType.SelectedItem != null &&
                            cbDataType.SelectedValue.ToString().Equals("Variable_DataType_Choice"))
                            clbVariableProperties.Items.Add(Resources.frmAddVariable_cbAllowUserInput);
                        clbVariableProperties.Items.Add(Resources.frmAddVariable_cbShowPlaceholderText, true); // true
                        clbVariableProperties.Items.Add(Resources.frmAddVariable_cbIsNumeric);
                    }

                    // Add: Delete All Instances
                    if (!cbAllowMultiple.Checked &&
                        !clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbAllowCCDeletion))
                    {
                        // Index 1 puts the deletion item straight after the editing item; when
                        // editing an existing variable, the stored AllowCCDeletion flag is
                        // restored, because a freshly inserted item starts unchecked.
                        clbVariableProperties.Items.Insert(1, Resources.frmAddVariable_cbAllowCCDeletion);
                        if (MobjVariableToEdit != null)
                        {
                            var state = MobjVariableToEdit.AllowCCDeletion ? CheckState.Checked : CheckState.Unchecked;
                            clbVariableProperties.SetItemCheckState(1, state);
                        }
                    }

                    // Add: Text length
                    if (cbDataType.SelectedValue.ToString().Equals("Variable_DataType_RichText",
                            StringComparison.OrdinalIgnoreCase) ||
                        cbDataType.SelectedValue.ToString().Equals("Variable_DataType_Text",
                            StringComparison.OrdinalIgnoreCase) ||
                        cbDataType.SelectedValue.ToString().Equals("Variable_DataType_RichText_2013",
                            StringComparison.OrdinalIgnoreCase))
                        lblTextLength.Visible = txtTextLength.Visible = true;
                    else
                        lblTextLength.Visible = txtTextLength.Visible = false;

                    // Add: Copy Paragraph Formatting
                    if (cbDataType.SelectedValue.ToString().Equals("Variable_DataType_RichText",
                            StringComparison.OrdinalIgnoreCase) || cbDataType.SelectedValue.ToString().Equals(
                            "Variable_DataType_RichText_2013", StringComparison.OrdinalIgnoreCase))
                    {
                        // The Contains checks keep these two items from being added twice when the
                        // user switches between the two rich text types; CopyParagraphFormatting
                        // starts checked, ResetNumberingOnSynch unchecked.
                        if (!clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbCopyParagraphFormatting))
                            clbVariableProperties.Items.Add(Resources.frmAddVariable_cbCopyParagraphFormatting, true);
                        if (!clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbResetNumberingOnSynch))
                            clbVariableProperties.Items.Add(Resources.frmAddVariable_cbResetNumberingOnSynch);
                    }
                    else
                    {
                        // Removing an item that is not in the list does nothing, so both removals
                        // are harmless for types that never had them.
                        clbVariableProperties.Items.Remove(Resources.frmAddVariable_cbCopyParagraphFormatting);
                        clbVariableProperties.Items.Remove(Resources.frmAddVariable_cbResetNumberingOnSynch);
                    }

                    ResetVisiblityOfFields();

                    // The Text and Choice items are handled after the first fill, so changing to
                    // Text or Choice later still brings in their item, with the edited variable's
                    // stored flag or unchecked for a new variable.
                    if (!cbDataType.SelectedValue.ToString().Equals("Variable_DataType_Text"))
                        clbVariableProperties.Items.Remove(Resources.frmAddVariable_cbAllowCarraigeReturn);
                    else if (!clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbAllowCarraigeReturn))
                    {
                        // With allow multiple off the deletion item sits at index 1, so the new
                        // item goes to 2 right after it; with allow multiple on it goes to 1.
                        // Example: editing at 0 and deletion at 1 gives carriage return at 2.
                        var intPosition = cbAllowMultiple.Checked ? 1 : 2;
                        clbVariableProperties.Items.Insert(intPosition, Resources.frmAddVariable_cbAllowCarraigeReturn);
                        var state = CheckState.Unchecked;
                        if (MobjVariableToEdit != null)
                            state = MobjVariableToEdit.AllowCarriageReturn ? CheckState.Checked : CheckState.Unchecked;
                        clbVariableProperties.SetItemCheckState(intPosition, state);
                    }

                    if (!cbDataType.SelectedValue.ToString().Equals("Variable_DataType_Choice"))
                        clbVariableProperties.Items.Remove(Resources.frmAddVariable_cbAllowUserInput);
                    else if (!clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbAllowUserInput))
                    {
                        // Same placement rule as for carriage return: index 2 when allow multiple
                        // is off, else 1, with the stored AllowUserInput flag restored when
                        // editing.
                        var intPosition = cbAllowMultiple.Checked ? 1 : 2;
                        clbVariableProperties.Items.Insert(intPosition, Resources.frmAddVariable_cbAllowUserInput);
                        var state = CheckState.Unchecked;
                        if (MobjVariableToEdit != null)
                            state = MobjVariableToEdit.AllowUserInput ? CheckState.Checked : CheckState.Unchecked;
                        clbVariableProperties.SetItemCheckState(intPosition, state);
                    }

                    // Runs after the inserts above, since they can shift the deletion item and the
                    // delete-all item must stay directly below it.
                    ShowHideDeleteAllInstancesCheckbox();

                    // Show default styles options when variable type is choice or text or RichText or RichText_2013 or Date or Number
                    // For Image or CheckBox data types, hide the default style drop down
                    if (cbDataType.SelectedItem != null && (!cbDataType.SelectedValue.ToString().Equals("Variable_DataType_Image") &&
                        !cbDataType.SelectedValue.ToString().Equals("Variable_DataType_CheckBox")))
                    {
                        this.lblDefaultStyle.Visible = this.cbDefaultStyle.Visible = true;
                        // The style list is loaded only while it is empty, so switching types back
                        // and forth does not reload it or lose the current selection.
                        if (this.cbDefaultStyle.Items.Count == 0)
                        {
                            this.LoadDefaultStylesDropDown();
                        }
                    }
                    else
                    {
                        this.lblDefaultStyle.Visible = this.cbDefaultStyle.Visible = false;
                    }

                    // Determine display options for variable type "Choice"
                    if (cbDataType.SelectedItem != null && cbDataType.SelectedValue.ToString().Equals(
                            "Variable_DataType_Choice"))
                    {
                        lblChoices.Visible = true;
                        rtbChoiceItems.Visible = true;
                        // Allow multiple values is added unchecked at the end of the list and only
                        // once, then dropped again below for every non-Choice type.
                        if (!clbVariableProperties.Items.Contains(Resources.Ms_Allow_multiple_values))
                            clbVariableProperties.Items.Add(Resources.Ms_Allow_multiple_values, false);
                    }
                    else
                    {
                        lblChoices.Visible = false;
                        rtbChoiceItems.Visible = false;
                    }

                    if (cbDataType.SelectedItem != null && !cbDataType.SelectedValue.ToString().Equals("Variable_DataType_Choice"))
                    {
                        clbVariableProperties.Items.Remove(Resources.Ms_Allow_multiple_values);
                    }
                    // Determine display options for variable type "Date"
                    if (cbDataType.SelectedItem != null && cbDataType.SelectedValue.ToString()
                            .Equals("Variable_DataType_Date"))
                    {
                        lblDateFormat.Visible = lblDateStorageFormat.Visible = true;
                        cbDateFormat.Visible = cbDateStorageFormat.Visible = true;
                        // Each format list is filled only while empty; then a missing selection
                        // takes the edited variable's stored format, or the first entry when there
                        // is none, so the date fields never show without a selection.
                        if (cbDateFormat.Items.Count == 0)
                            PopulateDateFormatValues();
                        if (cbDateStorageFormat.Items.Count == 0)
                            PopulateDateStorageFormatValues();

                        if (cbDateFormat.SelectedItem == null && MobjVariableToEdit != null &&
                            !string.IsNullOrEmpty(MobjVariableToEdit.DisplayFormat))
                            cbDateFormat.SelectedItem = MobjVariableToEdit.DisplayFormat;
                        else if (cbDateFormat.SelectedItem == null)
                            cbDateFormat.SelectedIndex = 0;

                        if (cbDateStorageFormat.SelectedItem == null && MobjVariableToEdit != null &&
                            !string.IsNullOrEmpty(MobjVariableToEdit.DateStorageFormat))
                            cbDateStorageFormat.SelectedItem = MobjVariableToEdit.DateStorageFormat;
                        else if (cbDateStorageFormat.SelectedItem == null)
                            cbDateStorageFormat.SelectedIndex = 0;
                    }
                    else
                    {
                        lblDateFormat.Visible = lblDateStorageFormat.Visible = false;
                        cbDateFormat.Visible = cbDateStorageFormat.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged at error level under the dialog caption and handler name
                // instead of leaving the event.
                PriteZo.WELVANIX.Framework.Client.Utils.Logger.Log(MobjLog, PriteZo.WELVANIX.ICM.Properties.Resources.ICM_AddIn_DialogCaption, "cbDataType_SelectedIndexChanged", ex.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Keeps the delete-all-instances item directly below the deletion item while deletion is
        /// checked and removes it otherwise. Indeterminate, the default, means read the deletion
        /// item's state from the list; the ItemCheck handler passes the coming state instead,
        /// because CheckedItems still shows the old state while ItemCheck runs.
        /// </summary>
        void ShowHideDeleteAllInstancesCheckbox(CheckState PobjCheckState = CheckState.Indeterminate)
        {
            // Is Allow the author to delete Content Control checked AND Allow author to repeat content control is checked then add/show "Delete All Instances of CCs" check box
            if (PobjCheckState == CheckState.Checked || (PobjCheckState == CheckState.Indeterminate &&
                clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbAllowCCDeletion) &&
                clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbAllowCCDeletion)))
            {
                // Target slot is one past the deletion item; e.g. deletion at 1 gives slot 2.
                var intPosition = GetItemIndex(Resources.frmAddVariable_cbAllowCCDeletion) + 1;
                if (!clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbDeleteAllReusedInstances))
                {
                    clbVariableProperties.Items.Insert(intPosition,
                        Resources.frmAddVariable_cbDeleteAllReusedInstances);
                }
                else
                {
                    // If the item exists but sits elsewhere, e.g. at 4 after other inserts, it is
                    // moved to the slot. Remove and Insert drop its check state, so the state is
                    // read first and set again afterwards.
                    if (intPosition != GetItemIndex(Resources.frmAddVariable_cbDeleteAllReusedInstances))
                    {
                        var blnChecked =
                            clbVariableProperties.CheckedItems.Contains(
                                Resources.frmAddVariable_cbDeleteAllReusedInstances);
                        clbVariableProperties.Items.Remove(Resources.frmAddVariable_cbDeleteAllReusedInstances);
                        clbVariableProperties.Items.Insert(intPosition,
                            Resources.frmAddVariable_cbDeleteAllReusedInstances);
                        SetItemChecked(Resources.frmAddVariable_cbDeleteAllReusedInstances, blnChecked);
                    }
                }
            }
            else if (clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbDeleteAllReusedInstances))
            {
                // Reached for an Unchecked state, or for the default when deletion is absent or
                // unchecked.
                clbVariableProperties.Items.Remove(Resources.frmAddVariable_cbDeleteAllReusedInstances);
            }
        }

        /// <summary>
        /// Same placement pattern as ShowHideDeleteAllInstancesCheckbox, applied to the
        /// mark-all-items-as-key item below the show-mark-as-key item: inserted or moved next to it
        /// while it is checked, check state kept across a move, removed otherwise.
        /// </summary>
        void ShowHideMarkAllItemsAsKey(CheckState PobjCheckState = CheckState.Indeterminate)
        {
            // If allow multiple instances is checked AND Show "Mark as Key" next to items in list is checked - add/show "Mark all Items as Key" check box
            if (PobjCheckState == CheckState.Checked || (PobjCheckState == CheckState.Indeterminate &&
                clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbShowMarkAsKey) &&
                clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbShowMarkAsKey)))
            {
                var intPosition = GetItemIndex(Resources.frmAddVariable_cbShowMarkAsKey) + 1;
                if (!clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbMarkAllItemsAsKey))
                {
                    clbVariableProperties.Items.Insert(intPosition, Resources.frmAddVariable_cbMarkAllItemsAsKey);
                }
                else
                {
                    if (intPosition != GetItemIndex(Resources.frmAddVariable_cbMarkAllItemsAsKey))
                    {
                        var blnChecked =
                            clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbMarkAllItemsAsKey);
                        clbVariableProperties.Items.Remove(Resources.frmAddVariable_cbMarkAllItemsAsKey);
                        clbVariableProperties.Items.Insert(intPosition, Resources.frmAddVariable_cbMarkAllItemsAsKey);
                        SetItemChecked(Resources.frmAddVariable_cbMarkAllItemsAsKey, blnChecked);
                    }
                }
            }
            else if (clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbMarkAllItemsAsKey))
            {
                clbVariableProperties.Items.Remove(Resources.frmAddVariable_cbMarkAllItemsAsKey);
            }
        }

        /// <summary>
        /// Returns false only when an existing variable is being switched to a rich text type and
        /// one of its content controls in the active document is nested in a CPT control; every
        /// other case, including adding a new variable, returns true.
        /// </summary>
        bool ValidateDataTypeChange()
        {
            bool blnChanged = true;

            // Check if the data type is different from what is stored in the control
            if (MobjVariableToEdit != null && cbDataType.SelectedItem != null &&
                !cbDataType.SelectedValue.ToString().Equals(MobjVariableToEdit.Type) &&
                !cbDataType.Text.Equals(MobjVariableToEdit.Type))
            {
                // check if the variable has any CCs;
                // If yes then check all the CCs if any CPT is present.
                if (cbDataType.SelectedValue.ToString().Equals("Variable_DataType_RichText") ||
                    cbDataType.SelectedValue.ToString().Equals("Variable_DataType_RichText_2013"))
                {
                    // Content controls are found by title equal to the variable name, and only
                    // their direct parent is tested for being a CPT control.
                    foreach (ContentControl containingControl in Utility.GetContentControlsByTitle(
                                 Globals.ThisAddIn.Application.ActiveDocument, MobjVariableToEdit.VariableName))
                    {
                        var objParentContentControl = containingControl.ParentContentControl;
                        // Stops scanning at the first CPT parent found, since one is enough to
                        // refuse the change.
                        if (!blnChanged)
                            break;
                        // If the CC is a CPT; the variable cannot be changed to rich text; display message if variable is reused.
                        if (objParentContentControl != null && Utility.IsCPTControl(objParentContentControl))
                            blnChanged = false;
                        objParentContentControl = null;
                    }

                    if (!blnChanged)
                    {
                        System.Windows.Forms.MessageBox.Show(Resources.frmAddVariable_AlertMessage_UnableChangeDataTypeToRichText,
                            (ucTitleBar.Title.Text), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Resets the combo box to the stored type, so the refused rich text type
                        // does not stay selected.
                        cbDataType.SelectedValue = MobjVariableToEdit.Type;
                    }

                }
            }

            return blnChanged;
        }
        #endregion

        #region Leave Events

        /// <summary>
        /// Spaces are stripped from the name before validating, so "Client Name" is checked and
        /// kept as "ClientName"; an invalid name shows a warning and returns focus to the field.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
            try
            {
                txtName.Text = txtName.Text.Replace(" ", string.Empty);
                // validate the string
                if (!ValidateInputString(txtName.Text))
                {
                    System.Windows.Forms.MessageBox.Show(Resources.frmAddVariable_AlertMessage_VariableNameValidation,
                        (ucTitleBar.Title.Text), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // CanFocus is false while the box is hidden or disabled, and calling Focus
                    // then would do nothing useful.
                    if (txtName.CanFocus) txtName.Focus();
                }
            }
            catch (Exception ex)
            {
                PriteZo.WELVANIX.Framework.Client.Utils.Logger.Log(MobjLog, PriteZo.WELVANIX.ICM.Properties.Resources.ICM_AddIn_DialogCaption, "txtName_Leave", ex.ToString(), LogLevel.Error, true);
            }
        }

        private void txtDisplayName_Leave(object sender, EventArgs e)
        {
            try
            {
                // The placeholder check state is read up front because it decides below whether a
                // default placeholder is written.
                var blnShowPlaceHolderText = false;
                if (clbVariableProperties.Items.Count > 0)
                    if (clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbShowPlaceholderText))
                        blnShowPlaceHolderText = true;
                // validate the string
                if (!ValidateInputString(txtDisplayName.Text.Trim()))
                {
                    // A display name that fails validation leaves the name, tags and placeholder
                    // untouched and returns focus to the field.
                    System.Windows.Forms.MessageBox.Show(Resources.frmAddVariable_AlertMessage_DisplayNameValidation,
                        (ucTitleBar.Title.Text), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (txtDisplayName.CanFocus) txtDisplayName.Focus();
                }
                else
                {
                    txtDisplayName.Text = String.IsNullOrEmpty(txtDisplayName.Text) ? txtDisplayName.Text : txtDisplayName.Text.Trim(' ');
                    if (string.IsNullOrEmpty(txtName.Text) || string.IsNullOrWhiteSpace(txtName.Text))
                    {
                        // An empty or blank name is derived from the display name with spaces
                        // removed and cut to the box's MaxLength. Example: " Client Name " gives
                        // display "Client Name", name "ClientName", and with MaxLength 6 the name
                        // "Client".
                        txtName.Text =
                            String.IsNullOrEmpty(txtDisplayName.Text)
                                ? txtDisplayName.Text
                                : txtDisplayName.Text.Replace(" ", string.Empty);
                        txtName.Text = txtName.Text.Length > txtName.MaxLength ? txtName.Text.Substring(0, txtName.MaxLength) : txtName.Text;
                        // The derived name goes through the name leave handler so it gets the same
                        // validation as a typed name; that handler does not use the null sender or
                        // arguments.
                        txtName_Leave(null, null);
                        // A default placeholder, the resource prefix, a space and the display
                        // name, is written only when the name was derived here, no placeholder
                        // text exists yet, and show placeholder text is checked.
                        txtPlaceholderText.Text =
                            !string.IsNullOrEmpty(txtDisplayName.Text) && string.IsNullOrEmpty(txtPlaceholderText.Text) &&
                            blnShowPlaceHolderText
                                ? Resources.frmAddVariable_txtPlaceholderText_Prefix + " " + txtDisplayName.Text
                                : txtPlaceholderText.Text;
                    }

                    // Empty or blank tags get the display name with spaces removed, e.g.
                    // "ClientName"; existing tags are never overwritten.
                    if (string.IsNullOrEmpty(txtTags.Text) || string.IsNullOrWhiteSpace(txtTags.Text))
                    {
                        txtTags.Text =
                            String.IsNullOrEmpty(txtDisplayName.Text)
                                ? txtDisplayName.Text
                                : txtDisplayName.Text.Replace(" ", string.Empty);
                    }

                }
            }
            catch (Exception ex)
            {
                PriteZo.WELVANIX.Framework.Client.Utils.Logger.Log(MobjLog, PriteZo.WELVANIX.ICM.Properties.Resources.ICM_AddIn_DialogCaption, "txtDisplayName_Leave", ex.ToString(), LogLevel.Error, true);
            }
        }
        #endregion

        #region cbAllowMultiple

        /// <summary>
        /// Reacts on allow multiple checkbox change event
        /// log new values in clbVariableProperties
        /// if the checkbox is checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbAllowMultiple_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                // Detect table stays visible while either allow multiple or linked is checked;
                // cbLinked_CheckedChanged applies the same rule.
                lblDetectTable.Visible = cbDetectTable.Visible = (cbAllowMultiple.Checked || cbLinked.Checked);
                AddRemoveChoiceInDetectTable();
                SetDetectTableValue(null, cbLinked.Checked);

                // Show Mark as key checkbox when AllowMultiple is checks
                if (cbAllowMultiple.Checked && !clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbShowMarkAsKey))
                    clbVariableProperties.Items.Add(Resources.frmAddVariable_cbShowMarkAsKey);
                else if (cbAllowMultiple.Checked == false && clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbShowMarkAsKey))
                {
                    clbVariableProperties.Items.Remove(Resources.frmAddVariable_cbShowMarkAsKey);
                }

                if (cbAllowMultiple.Checked && !clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbMarkAllItemsAsKey))
                {
                    clbVariableProperties.Items.Add(Resources.frmAddVariable_cbMarkAllItemsAsKey);
                }

                // If check box cbAllowMultiple is unchecked then remove 'Mark all items as key' from the list of check box, if present
                if (cbAllowMultiple.Checked == false && clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbMarkAllItemsAsKey))
                    clbVariableProperties.Items.Remove(Resources.frmAddVariable_cbMarkAllItemsAsKey);

                // Enable the repeating section name field if allow multiple is checked
                txtRepeatingSectionName.Enabled = cbAllowMultiple.Checked;
                // The repeating section name box is shown and enabled only with allow multiple, so
                // the Focus call below takes effect only when the box has just been shown.
                txtRepeatingSectionName.Visible = cbAllowMultiple.Checked;
                if (txtRepeatingSectionName.CanFocus) txtRepeatingSectionName.Focus();
            }
            catch (Exception ex)
            {
                PriteZo.WELVANIX.Framework.Client.Utils.Logger.Log(MobjLog, PriteZo.WELVANIX.ICM.Properties.Resources.ICM_AddIn_DialogCaption, "cbAllowMultiple_CheckedChanged", ex.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Shows the remote add-in fields only for unlinked variables, refreshes the detect table
        /// choices and visibility, and then sets up the linked variables combo box in one of two
        /// ways, depending on whether an existing variable is being edited.
        /// </summary>
        private void cbLinked_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Hide the remote add-in fields when the variable is linked
                if (cbLinked.Checked)
                {
                    lblRemoteAddIn.Visible = false;
                    cbRemoteAddIn.Visible = false;
                    txtRemoteAddIn.Visible = false;
                }
                else
                {
                    lblRemoteAddIn.Visible = true;
                    cbRemoteAddIn.Visible = true;
                    txtRemoteAddIn.Visible = true;
                }



                AddRemoveChoiceInDetectTable();
                lblDetectTable.Visible = cbDetectTable.Visible = (cbAllowMultiple.Checked || cbLinked.Checked);

                if (MobjVariableToEdit != null)
                {
                    // When editing, a linked state that differs from the stored one unlocks the
                    // linked variables combo box and allow multiple and, if now linked, fills the
                    // combo box from the active document using the CPT label prefix plus the
                    // current name.
                    if (MobjVariableToEdit.Linked != cbLinked.Checked)
                    {
                        lblLinkedVariables.Visible = cbLinkedVariables.Visible = cbLinkedVariables.Enabled = cbLinked.Checked;
                        cbAllowMultiple.Enabled = true;
                        if (cbLinked.Checked) PopulateLinkedVariables(Globals.ThisAddIn.Application.ActiveDocument, $@"{Resources.frmAddVariable_lblCPT}{txtName.Text}");
                    }
                    else
                    {
                        // Returning to the stored linked state locks both controls and restores
                        // the stored linked variable, allow multiple flag and repeating section
                        // name. Setting Checked raises cbAllowMultiple_CheckedChanged when the
                        // value changes, which updates the key items.
                        cbLinkedVariables.Enabled = false;
                        cbAllowMultiple.Enabled = false;
                        lblLinkedVariables.Visible = cbLinkedVariables.Visible = cbLinked.Checked;
                        if (!string.IsNullOrEmpty(MobjVariableToEdit.LinkedVariable))
                            cbLinkedVariables.SelectedItem = MobjVariableToEdit.LinkedVariable;
                        cbAllowMultiple.Checked = MobjVariableToEdit.AllowMultiple;
                        txtRepeatingSectionName.Text = MobjVariableToEdit.RepeatingSectionName;
                    }
                    txtRepeatingSectionName.Visible = cbAllowMultiple.Checked;
                }

                // For a new variable the linked variables combo box is always enabled while
                // linked, and it is filled the same way as when editing.
                if (MobjVariableToEdit == null)
                {
                    if (cbLinked.Checked)
                    {
                        lblRemoteAddIn.Visible = false;
                        cbRemoteAddIn.Visible = false;
                        txtRemoteAddIn.Visible = false;
                        PopulateLinkedVariables(Globals.ThisAddIn.Application.ActiveDocument, $@"{Resources.frmAddVariable_lblCPT}{txtName.Text}");
                    }
                    else
                    {
                        lblRemoteAddIn.Visible = true;
                        cbRemoteAddIn.Visible = true;
                        txtRemoteAddIn.Visible = true;
                    }

                    // Show/Hide linked variables
                    lblLinkedVariables.Visible = cbLinkedVariables.Enabled = cbLinkedVariables.Visible = cbLinked.Checked;

                }
            }
            catch (Exception ex)
            {
                PriteZo.WELVANIX.Framework.Client.Utils.Logger.Log(MobjLog, PriteZo.WELVANIX.ICM.Properties.Resources.ICM_AddIn_DialogCaption, "cbLinked_CheckedChanged", ex.ToString(), LogLevel.Error, true);
            }

        }

        private void cbLinkedVariables_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AddRemoveChoiceInDetectTable();
                // Focus moves to the Next button once a linked variable has been chosen.
                btnNext.Focus();
            }
            catch (Exception ex)
            {
                PriteZo.WELVANIX.Framework.Client.Utils.Logger.Log(MobjLog, PriteZo.WELVANIX.ICM.Properties.Resources.ICM_AddIn_DialogCaption, "cbLinkedVariables_SelectedIndexChanged", ex.ToString(), LogLevel.Error, true);
            }
        }
        #endregion

        #region clbVariableProperties

        /// <summary>
        /// ItemCheck fires before the check state changes, so e.NewValue is the coming state and
        /// setting it vetoes the change. The item is identified by the list's SelectedItem, not by
        /// e.Index, so only the item the user has selected triggers a branch.
        /// </summary>
        private void clbVariableProperties_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                CheckedListBox objSelectedListbox = sender as CheckedListBox;
                if (objSelectedListbox.SelectedItem != null)
                {
                    // When Show PlaceHolderText is checked then enable the txtPlaceholderText & set its default value
                    if (objSelectedListbox.SelectedItem.Equals(Resources.frmAddVariable_cbShowPlaceholderText) && e.NewValue == CheckState.Checked)
                    {
                        txtPlaceholderText.Enabled = true;
                        txtPlaceholderText.Text = (!string.IsNullOrEmpty(txtDisplayName.Text) && string.IsNullOrEmpty(txtPlaceholderText.Text))
                            ? $@"Enter {txtDisplayName.Text}" : txtPlaceholderText.Text;
                    }
                    else if (objSelectedListbox.SelectedItem.Equals(Resources.frmAddVariable_cbShowPlaceholderText) && e.NewValue == CheckState.Unchecked)
                    {
                        txtPlaceholderText.Text = string.Empty;
                        txtPlaceholderText.Enabled = false;
                    }
                    else if (objSelectedListbox.SelectedItem.Equals(Resources.frmAddVariable_cbAllowCCDeletion))
                    {
                        // The coming state is passed on because CheckedItems still shows the old
                        // state during this event.
                        ShowHideDeleteAllInstancesCheckbox(e.NewValue);
                    }
                    else if (e.NewValue == CheckState.Checked && objSelectedListbox.SelectedItem.Equals(Resources.frmAddVariable_cbAllowCCEditing) && (cbDataType.SelectedValue.Equals("Variable_DataType_SharePoint")))
                    {
                        bool blnIsEditable = false;
                        // For the SharePoint type, editing may be turned on only if the metadata
                        // property is reported as editable; otherwise the check is vetoed and a
                        // warning shown.
                        GetXpathOfMetadata(out blnIsEditable, LbCheckChildNodes: true);
                        if (!blnIsEditable)
                        {
                            e.NewValue = CheckState.Unchecked;
                            System.Windows.Forms.MessageBox.Show(Resources.frmAddVariable_AlertMessage_Non_Editable_SharePoint_Property, (ucTitleBar.Title.Text), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    //Allow multiple values
                    if (e.NewValue == CheckState.Checked && objSelectedListbox.SelectedItem.Equals(Resources.Ms_Allow_multiple_values))
                    {
                        lblDeli.Visible = txtdeli.Visible = true;
                        ttComboBoxItem.SetToolTip(txtdeli, Resources.Multiple_Value_Delimiter);
                        // Allow user input is set to Indeterminate while multiple values are on.
                        // This raises ItemCheck again with the multiple values item still selected
                        // and NewValue Indeterminate, which matches no branch, so the nested call
                        // changes nothing.
                        clbVariableProperties.SetItemCheckState(clbVariableProperties.Items.IndexOf(Resources.frmAddVariable_cbAllowUserInput), CheckState.Indeterminate);

                        // Exclusive values are built from each line of the choice text only when
                        // there is choice text, e.g. lines "Yes", "No" give a two-item list.
                        if (rtbChoiceItems.Text.Length > 0)
                        {
                            lblExclusiveValue.Visible = cbExclusiveValue.Visible = true;
                            List<string> list = rtbChoiceItems.Lines.OfType<string>().ToList();
                            AddExclusiveValues(list);
                        }

                    }
                    else if (e.NewValue == CheckState.Unchecked && objSelectedListbox.SelectedItem.Equals(Resources.Ms_Allow_multiple_values))
                    {
                        lblDeli.Visible = txtdeli.Visible = false;
                        // Unchecking hides the delimiter, and clears the exclusive values only
                        // when there is choice text, mirroring the case above.
                        if (rtbChoiceItems.Text.Length > 0)
                        {
                            lblExclusiveValue.Visible = cbExclusiveValue.Visible = false;
                            cbExclusiveValue.Items.Clear();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                PriteZo.WELVANIX.Framework.Client.Utils.Logger.Log(MobjLog, PriteZo.WELVANIX.ICM.Properties.Resources.ICM_AddIn_DialogCaption, "clbVariableProperties_ItemCheck", ex.ToString(), LogLevel.Error, true);
            }
        }
        #endregion

        #region btnBrowse

        /// <summary>
        /// Browse for a icon file for variable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    // Prefills the dialog with the current icon path so it opens at that file.
                    if (!string.IsNullOrEmpty(txtIconPath.Text))
                        ofd.FileName = txtIconPath.Text;
                    ofd.Filter = Resources.frmAddVariable_btnBrowse_IconFilter;
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        // A file that cannot be read as an image throws here and is logged by the
                        // catch below, leaving the current icon unchanged.
                        var imgIcon = new Bitmap(ofd.FileName);
                        // Icons may be at most 16 by 16 pixels: 16x16 is accepted, while 16x17 or
                        // 32x32 shows a warning and keeps the previous icon.
                        if (imgIcon.Width > 16 || imgIcon.Height > 16)
                        {
                            System.Windows.Forms.MessageBox.Show(Resources.frmAddVariable_AlertMessage_btnBrowse, (ucTitleBar.Title.Text), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            txtIconPath.Text = ofd.FileName;
                            pbIconSelector.Image = imgIcon;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PriteZo.WELVANIX.Framework.Client.Utils.Logger.Log(MobjLog, PriteZo.WELVANIX.ICM.Properties.Resources.ICM_AddIn_DialogCaption, "btnBrowse_Click", ex.ToString(), LogLevel.Error, true);
            }
        }
        #endregion

        private void txtDisplayName_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Parses the string as a name of the BooleanAliases enum, then converts the enum value to
        /// bool, which yields false for an underlying value of zero and true otherwise.
        /// </summary>
        private bool GetBoolFromString(string PsString)
        {
            // Enum.Parse is case-sensitive here and throws ArgumentException for a string that
            // names no alias.
            return Convert.ToBoolean(Enum.Parse(typeof(BooleanAliases), PsString));
        }

    }
}
