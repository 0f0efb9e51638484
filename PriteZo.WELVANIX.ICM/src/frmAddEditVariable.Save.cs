/*
 * Builds, validates and stores a variable definition from the add/edit form into the Word
 * document's variables custom XML part. SaveVariable drives the flow: it shows progress and runs
 * ValidateRecord, which gathers missing fields through the AddWarningMessage overloads. It then
 * reconciles a toggled linked flag with existing content controls, takes the edited entry out of
 * the loaded collection, rejects duplicate names, and has AddVariableToCollection turn the form
 * controls into a Variable that is written back. For SharePoint-typed variables,
 * GetXpathOfMetadata finds the matching node in the document's SharePoint properties part and
 * reports whether it is editable. After a successful save the edit state is cleared and
 * ResetToDefault prepares the controls for the next entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Word.Extensions;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmAddEditVariable : Form
    {
        #region AddVariableToCollecion
        /// <summary>
        /// Creates a Variable from the current form controls and inserts it into PobjVariables at
        /// PiInserAtIndex with the given ID. It hands the variable back through PobjUpdatedVariable
        /// and returns the same collection. SaveVariable passes the old position when editing and
        /// the list count when adding, so a new entry is appended at the end.
        /// </summary>
        private Variables AddVariableToCollection(Variables PobjVariables, int PiInserAtIndex, out Variable PobjUpdatedVariable, Guid PobjVariableID)
        {

            // A collection read from a part without variables may have no list yet; one is created
            // so the Insert below has a target.
            if (PobjVariables.Variable == null)
            {
                PobjVariables.Variable = new List<Variable>();
            }

            Variable LobjVariable = new Variable();

            // The stored name always carries the resource prefix in front of the trimmed typed
            // name; SaveVariable's duplicate and rename checks depend on that prefix being
            // present.
            LobjVariable.VariableName = Resources.frmAddVariable_lblCPT + txtName.Text.Trim();
            LobjVariable.DisplayName = txtDisplayName.Text;
            LobjVariable.ID = PobjVariableID;

            if (pbIconSelector.Image != null)
            {
                // The picture box image is serialized to a byte array with ImageConverter; with no
                // image, Icon is not assigned here.
                LobjVariable.Icon = (byte[])new ImageConverter().ConvertTo(pbIconSelector.Image, typeof(byte[]));
            }

            LobjVariable.Type = cbDataType.SelectedValue.ToString();


            // A table detection choice only matters for repeating or linked variables, so
            // cbDetectTable needs a selection whenever either box is checked; otherwise the
            // literal "Not Applicable" is stored.
            LobjVariable.DetectTable = ((cbAllowMultiple.Checked) || (cbLinked.Checked)) ? cbDetectTable.SelectedItem.ToString() : "Not Applicable";
            LobjVariable.Tags = txtTags.Text;
            LobjVariable.IsActive = cbIsActive.Checked;
            LobjVariable.Description = txtDescription.Text;

            // The checklist's items vary with the data type, so each flag is true only when its
            // item is both present in the list and checked, and an absent item yields false. With
            // an empty list none of these flags, SyncXMLOnDocumentSave included, is assigned.
            if (clbVariableProperties.Items.Count != 0)
            {
                LobjVariable.AllowCCEditing = clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbAllowCCEditing) && clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbAllowCCEditing) ? true : false;
                LobjVariable.CopyParagraphFormatting = clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbCopyParagraphFormatting) && clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbCopyParagraphFormatting) ? true : false;
                LobjVariable.ResetNumberingOnSynch = clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbResetNumberingOnSynch) && clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbResetNumberingOnSynch) ? true : false;
                LobjVariable.DeleteAllReusedInstances = clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbDeleteAllReusedInstances) && clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbDeleteAllReusedInstances) ? true : false;
                LobjVariable.ShowMarkAsKey = clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbShowMarkAsKey) && clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbShowMarkAsKey) ? true : false;
                LobjVariable.MarkAllItemsAsKey = clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbMarkAllItemsAsKey) && clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbMarkAllItemsAsKey) ? true : false;
                LobjVariable.AllowCCDeletion = clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbAllowCCDeletion) && clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbAllowCCDeletion) ? true : false;
                LobjVariable.Numeric = clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbIsNumeric) && clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbIsNumeric) ? true : false;
                LobjVariable.ShowPlaceholderText = clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbShowPlaceholderText) && clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbShowPlaceholderText) ? true : false;


                // A data type is recognised either by SelectedValue equal to the resource key's
                // name or by the displayed text equal to the resource's text; the same two-way
                // test recurs for Choice and Date below.
                if (cbDataType.SelectedItem != null && (cbDataType.SelectedValue.Equals(nameof(Resources.Variable_DataType_Text)) || cbDataType.Text.Equals(Resources.Variable_DataType_Text)))
                {
                    LobjVariable.AllowCarriageReturn = clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbAllowCarraigeReturn) && clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbAllowCarraigeReturn) ? true : false;
                }
                // Input, multiple-value, delimiter and exclusive-value settings are copied only
                // for Choice variables; an empty ExclusiveValue string stands for no selection.
                if (cbDataType.SelectedItem != null && (cbDataType.SelectedValue.Equals(nameof(Resources.Variable_DataType_Choice)) || cbDataType.Text.Equals(Resources.Variable_DataType_Choice)))
                {
                    LobjVariable.AllowUserInput = clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbAllowUserInput) && clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbAllowUserInput) ? true : false;
                    LobjVariable.AllowMultipleValues = clbVariableProperties.Items.Contains(Resources.Ms_Allow_multiple_values) && clbVariableProperties.CheckedItems.Contains(Resources.Ms_Allow_multiple_values) ? true : false;
                    LobjVariable.Delimiter = txtdeli.Text;
                    LobjVariable.ExclusiveValue = cbExclusiveValue.SelectedItem != null ? cbExclusiveValue.SelectedItem.ToString() : string.Empty;
                }               
                                
                LobjVariable.SyncXMLOnDocumentSave = false;
            }

            LobjVariable.PlaceholderText = txtPlaceholderText.Text;


            int liTextLength;
            // An empty or non-numeric length becomes 0, which ValidateRecord also treats as no
            // limit. For example "12" stores 12 and "abc" stores 0.
            if (!string.IsNullOrEmpty(txtTextLength.Text) && Int32.TryParse(txtTextLength.Text, out liTextLength))
            {
                LobjVariable.TextLength = liTextLength;
            }
            else
            {
                LobjVariable.TextLength = 0;
            }
            LobjVariable.AllowMultiple = cbAllowMultiple.Checked;
            // The repeating section name is cleared unless multiple instances are allowed, so a
            // leftover text box value is not saved.
            LobjVariable.RepeatingSectionName = cbAllowMultiple.Checked ? txtRepeatingSectionName.Text : string.Empty;

            if (rtbChoiceItems.Text != null && (cbDataType.SelectedValue.Equals(nameof(Resources.Variable_DataType_Choice)) || cbDataType.Text.Equals(Resources.Variable_DataType_Choice)))
            {
              // Choice items are saved as the raw text of the rich text box, and only for Choice
              // variables.
              LobjVariable.Choices = rtbChoiceItems.Text;  
            }

            // The linked-variable combo holds KeyValuePair<string,string> items whose key is the
            // target variable's name. The custom XML namespace is copied from the first variable
            // in the collection with exactly that name, or left null if none matches.
            if (cbLinkedVariables.SelectedItem != null && cbLinked.Checked)
            {
                KeyValuePair<string, string> LobjItem = (KeyValuePair<string, string>)cbLinkedVariables.SelectedItem;
                LobjVariable.LinkedVariable = LobjItem.Key;
                LobjVariable.CustomXMLPartNamespace = PobjVariables.Variable.Where(x => x.VariableName.Equals(LobjItem.Key)).Select(x => x.CustomXMLPartNamespace).FirstOrDefault();
            }

            if (cbDefaultStyle.SelectedItem != null)
            {
                LobjVariable.DefaultStyle = cbDefaultStyle.SelectedItem.ToString();
            }

            // Both date formats are saved only for Date variables and only when a format is
            // selected.
            if (cbDateFormat.SelectedItem != null && (cbDataType.SelectedValue.Equals(nameof(Resources.Variable_DataType_Date)) || cbDataType.Text.Equals(Resources.Variable_DataType_Date)))
            {
                LobjVariable.DisplayFormat = cbDateFormat.SelectedItem.ToString();
            }

            if (cbDateStorageFormat.SelectedItem != null && (cbDataType.SelectedValue.Equals(nameof(Resources.Variable_DataType_Date)) || cbDataType.Text.Equals(Resources.Variable_DataType_Date)))
            {
                LobjVariable.DateStorageFormat = cbDateStorageFormat.SelectedItem.ToString();
            }

            LobjVariable.Linked = cbLinked.Checked;
            // A linked variable never keeps a remote add-in value; for unlinked ones the text box
            // content is stored even when empty.
            LobjVariable.RemoteAddin = cbLinked.Checked ? null : txtRemoteAddIn.Text;

            // The SharePoint fields below are set after the insert on LobjVariable, which is what
            // PobjUpdatedVariable returns and what SaveVariable persists.
            PobjVariables.Variable.Insert(PiInserAtIndex, LobjVariable);

            // Unlike the other type checks, this one compares SelectedValue only. cbSPMetadata
            // must hold a value whenever the type is SharePoint.
            if (cbDataType.SelectedValue.Equals(nameof(Resources.Variable_DataType_SharePoint)))
            {
                Boolean lbIsEditableNodeType = false;
                LobjVariable.Metadata = cbSPMetadata.SelectedValue.ToString();

                // Update the xml path for metadata since it might be changed if the linked flag was updated.
                LobjVariable.MetadataXPath = GetXpathOfMetadata(out lbIsEditableNodeType, "", true);

                // Override the current alllow CC editing flag with the one from metadata if it is set to false.
                if (LobjVariable.AllowCCEditing)
                {
                    // Editing can only be switched off here: when the metadata node is a Terms or
                    // UserInfo type the flag drops to false, but a false flag is never raised to
                    // true.
                    LobjVariable.AllowCCEditing = lbIsEditableNodeType;
                }
            }
            
            PobjUpdatedVariable = LobjVariable;
            LobjVariable = null;
            return PobjVariables;
        }
        #endregion

        #region GetXpathOfMetadata
        /// <summary>
        /// Gets the XPath of the SharePoint CC metadata.
        /// </summary>
        private string GetXpathOfMetadata(out bool LbIsEditableNodeType, string PsMetadataValue= "", Boolean LbCheckChildNodes = false)
        {
            // The out flag starts as editable and is only cleared when a Terms or UserInfo child
            // is found during the descent below.
            LbIsEditableNodeType = true;
            // Parts are looked up by the SharePoint document-properties namespace; only the first
            // matching part is examined, Office collections being 1-based.
            CustomXMLParts LobjXMLParts = Globals.ThisAddIn.Application.ActiveDocument.CustomXMLParts.SelectByNamespace("http://schemas.microsoft.com/office/2006/metadata/properties");
            CustomXMLNode LobjCustomXMLNode = null;
            if (LobjXMLParts != null && LobjXMLParts.Count > 0)
            {
                // Starting at the document element's first child, text nodes such as whitespace
                // are skipped to reach the properties element; if every sibling is text, the last
                // one is used as is.
                LobjCustomXMLNode = LobjXMLParts[1].DocumentElement.FirstChild;

                // Skip the text nodes to get the first element node.
                while (LobjCustomXMLNode.NodeType == MsoCustomXMLNodeType.msoCustomXMLNodeText)
                {
                    if (LobjCustomXMLNode.NextSibling == null)
                    {
                        break;
                    }
                    else
                    {
                        LobjCustomXMLNode = LobjCustomXMLNode.NextSibling;
                    }
                }

                // The candidate metadata nodes are that element's children, matched by local name
                // (BaseName) without a namespace prefix.
                List<CustomXMLNode> Lobjsibling = LobjCustomXMLNode.ChildNodes.OfType<CustomXMLNode>().ToList();

                // An explicit PsMetadataValue wins; otherwise the name selected in cbSPMetadata is
                // used, so that combo needs a value when the argument is empty.
                if (!String.IsNullOrEmpty(PsMetadataValue))
                {
                    LobjCustomXMLNode = Lobjsibling.FirstOrDefault(Lobjnode => Lobjnode.BaseName.Equals(PsMetadataValue));
                }
                else
                {
                    LobjCustomXMLNode = Lobjsibling.FirstOrDefault(Lobjnode => Lobjnode.BaseName.Equals(cbSPMetadata.SelectedValue.ToString()));
                }
                

                // If the selected metadata node has child nodes (terms/userinfo), get the node xpath that has the metadata property value.
                if (LobjCustomXMLNode != null && LobjCustomXMLNode.HasChildNodes() && LbCheckChildNodes)
                {
                    CustomXMLNode LobjChildNode = LobjCustomXMLNode;
                    // Each pass moves one level down the first-child chain and stops when a Terms
                    // or UserInfo element is reached or the chain ends in a null child.
                    while (LobjChildNode != null && LobjCustomXMLNode.HasChildNodes())
                    {
                        LobjChildNode = LobjChildNode.FirstChild;
                        // If the child node contains the terms element type, then return the terms node xpath where actual metadadata
                        // is saved since this is a non editable type.
                        if (LobjChildNode != null && LobjChildNode.BaseName.Equals(Resources.Terms))
                        {
                            // For Terms, the returned XPath becomes that of the Terms node itself,
                            // and the node is reported as non-editable.
                            LbIsEditableNodeType = false;
                            LobjCustomXMLNode = LobjChildNode;
                            break;
                        }

                        // If the child node contains the userinfo (dispaly value, loginname) element type, then 
                        // return the userinfo node xpath where actual metadadata and logininfo is saved,
                        // since this is a non editable type.
                        if (LobjChildNode != null && LobjChildNode.BaseName.Equals(Resources.UserInfo))
                        {
                            // For UserInfo the flag is cleared, but LobjCustomXMLNode is not
                            // moved, so the XPath returned stays that of the metadata property
                            // node.
                            LbIsEditableNodeType = false;
                            break;
                        }
                    }

                }
            }

            // No matching part or metadata name yields an empty string rather than null.
            if (LobjCustomXMLNode == null)
            {
                return string.Empty;
            }
            return LobjCustomXMLNode.XPath;
        }
        #endregion

        #region AddWarningMessage
        /// <summary>
        /// Appends a required-field line for a text box that is empty after trimming, and focuses
        /// the first offending control. Whether this is the first missing field is judged from the
        /// builder being empty, not from the out flag, which each call overwrites. Example: with
        /// display name and name both blank, the first call adds the header and the Display Name
        /// line and focuses txtDisplayName; the second call adds only the Name line and leaves
        /// focus alone.
        /// </summary>
        private StringBuilder AddWarningMessage(out bool PbIsFocusSet, StringBuilder PsbRequiredFields, TextBox LobjTextBox, string PsLabelText)
        {
            PbIsFocusSet = true;

            if (string.IsNullOrEmpty(LobjTextBox.Text.Trim()))
            {
                if (string.IsNullOrEmpty(PsbRequiredFields.ToString()))
                {
                    PbIsFocusSet = false;
                    PsbRequiredFields.AppendLine(Resources.frmAddVariable_AlertMessage_EmptyRequiredFields);
                }

                // The label's colon, required asterisk and the ampersand WinForms uses as an
                // access-key marker are removed, so the list shows plain field names.
                PsLabelText = PsLabelText.Replace(":", "").Replace("*", "").Replace("&", "");
                PsbRequiredFields.AppendLine("\t- " + PsLabelText);

                if ((!PbIsFocusSet) && (LobjTextBox.CanFocus))
                {
                    LobjTextBox.Focus();
                    PbIsFocusSet = true;
                }
            }
            return PsbRequiredFields;
        }

        /// <summary>
        /// Same rule for a combo box, where a missing selection counts as empty; only colons and
        /// asterisks are stripped from its label.
        /// </summary>
        private StringBuilder AddWarningMessage(out bool PbIsFocusSet, StringBuilder PsbRequiredFields, ComboBox LobjComboBox, string PsLabelText)
        {
            PbIsFocusSet = true;

            if (LobjComboBox.SelectedItem == null)
            {
                if (string.IsNullOrEmpty(PsbRequiredFields.ToString()))
                {
                    PbIsFocusSet = false;
                    PsbRequiredFields.AppendLine(Resources.frmAddVariable_AlertMessage_EmptyRequiredFields);
                }

                PsLabelText = PsLabelText.Replace(":", "");
                PsLabelText = PsLabelText.Replace("*", "");
                PsbRequiredFields.AppendLine("\t- " + PsLabelText);

                if ((!PbIsFocusSet) && (LobjComboBox.CanFocus))
                {
                    LobjComboBox.Focus();
                    PbIsFocusSet = true;
                }
            }
            return PsbRequiredFields;
        }
        #endregion

        #region ValidateRecord
        /// <summary>
        /// Only the panel that is currently visible has its required fields checked; the length,
        /// placeholder and delimiter rules after the first message box apply whichever panel is
        /// shown. The first failing rule shows a warning and returns false.
        /// </summary>
        private bool ValidateRecord()
        {
            bool lbReturnValue = true;
            bool lbIsFocusSet = false;
            StringBuilder LsbRequiredFields = new StringBuilder();

            if (pnlBasicInformation.Visible)
            {
                LsbRequiredFields = AddWarningMessage(out lbIsFocusSet, LsbRequiredFields, txtDisplayName, Resources.frmAddVariable_lblDisplayName);
                LsbRequiredFields = AddWarningMessage(out lbIsFocusSet, LsbRequiredFields, txtName, Resources.frmAddVariable_lblName);
                LsbRequiredFields = AddWarningMessage(out lbIsFocusSet, LsbRequiredFields, cbDataType, Resources.frmAddVariable_lblDataType);
            }
            else if (pnlDataMapping.Visible)
            {
                // A linked-variable choice is required only while that combo is enabled.
                if (cbLinkedVariables.Enabled && cbLinkedVariables.SelectedItem == null)
                {
                    LsbRequiredFields = AddWarningMessage(out lbIsFocusSet, LsbRequiredFields, cbLinkedVariables, Resources.frmAddVariable_lblLinkedVariables);
                }

                if (cbAllowMultiple.Checked && string.IsNullOrEmpty(txtRepeatingSectionName.Text))
                {
                    LsbRequiredFields = AddWarningMessage(out lbIsFocusSet, LsbRequiredFields, txtRepeatingSectionName, Resources.frmAddVariable_lblRepeatingSectionName);
                }
                if (cbDataType.SelectedValue.Equals(nameof(Resources.Variable_DataType_SharePoint)))
                {
                    LsbRequiredFields = AddWarningMessage(out lbIsFocusSet, LsbRequiredFields, cbSPMetadata, lblQuickParts.Text);

                    // The custom remote add-in text is required only when its combo is visible and
                    // set to "Custom".
                    if (cbRemoteAddIn.Visible && cbRemoteAddIn.SelectedValue != null && cbRemoteAddIn.SelectedValue.ToString().Equals("Custom") && string.IsNullOrEmpty(txtRemoteAddIn.Text))
                    {
                        LsbRequiredFields = AddWarningMessage(out lbIsFocusSet, LsbRequiredFields, txtRemoteAddIn, Resources.frmAddVariable_lblRemoteAddIn);
                    }
                }
            }
            else if (pnlVariableProperties.Visible)
            {
                LsbRequiredFields = AddWarningMessage(out lbIsFocusSet, LsbRequiredFields, txtPlaceholderText, Resources.frmAddVariable_lblPlaceHoderText);
            }
            if (!string.IsNullOrEmpty(LsbRequiredFields.ToString()))
            {
                // The warning lists the header and every missing field collected from the visible
                // panel.
                MessageBox.Show(LsbRequiredFields.ToString(), ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Despite its name this holds a length: the typed name, untrimmed, plus the prefix.
            var lsVariableName = this.txtName.Text.Length + Resources.frmAddVariable_lblCPT.Length;

            // Repeating and linked variables get a limit of 56 characters, all others 64. For
            // example, if name and prefix together come to 60, a plain variable passes (60 ≤ 64),
            // but a linked or repeating one is refused (60 > 56).
            var reference = (this.cbAllowMultiple.Checked) ? 56 : (this.cbLinked.Checked) ? 56 : 64;

            if (lsVariableName > reference)
            {
                MessageBox.Show(Resources.frmAddVariable_AlertMessage_VariableNameLength, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }



            var txttextLength = 0;
            // The placeholder must fit the text length limit only when Show Placeholder Text is
            // present and checked and the limit parses to a non-zero value. A limit of 10 with a
            // 15-character placeholder is refused, while a limit of 0 or an unparsable value skips
            // the check.
            if ((clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbShowPlaceholderText)) &&
                      (clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbShowPlaceholderText)) &&
                      !string.IsNullOrEmpty(txtTextLength.Text) && Int32.TryParse(txtTextLength.Text, out txttextLength) && txttextLength != 0 &&
                      txttextLength < txtPlaceholderText.Text.Length)
            {
                MessageBox.Show(Resources.frmAddVariable_AlertMessage_PlaceholderTextLimit, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            #region Allowed multiple values validation
            // A delimiter is needed only when both Allow Multiple Values and Allow User Input are
            // checked. The builder is still empty here, since any earlier missing field already
            // returned, so the message carries the header plus the Delimiter line.
            if ((clbVariableProperties.CheckedItems.Contains(Resources.Ms_Allow_multiple_values)) &&
                                     (clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbAllowUserInput)))
            {
                if (string.IsNullOrEmpty(txtdeli.Text)) {
                    LsbRequiredFields = AddWarningMessage(out lbIsFocusSet, LsbRequiredFields, txtdeli, $"Delimiter ");
                    MessageBox.Show(LsbRequiredFields.ToString(), ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            } 
            #endregion

            return lbReturnValue;
        }
        #endregion

        #region UpdateProgress
        /// <summary>
        /// Refresh repaints the footer label immediately, so the status shows before the following
        /// work on the same thread. A marquee bar marks work of unknown length; hiding the bar
        /// switches it back to blocks, and Word's screen is refreshed last.
        /// </summary>
        private void UpdateProgress(string PsMessage, bool PbShowProgressBar)
        {
            ucPageFooter.lblProgressStatus.Text = PsMessage;
            ucPageFooter.lblProgressStatus.Refresh();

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
        #endregion

        #region ValidateInputString
        /// <summary>
        /// Accepts only ASCII letters, digits and spaces; because of the * quantifier an empty
        /// string also passes.
        /// </summary>
        private  bool ValidateInputString(string PsInputString)
        {
            System.Text.RegularExpressions.Regex Lrgx = new System.Text.RegularExpressions.Regex("^[a-zA-Z0-9 ]*$");
            if (Lrgx.IsMatch(PsInputString))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region SaveVariable
        /// <summary>
        /// Returns false when validation fails or the name duplicates another variable, leaving the
        /// form as it was. On success the variable is written to the document, the form is reset
        /// and true is returned.
        /// </summary>
        private bool SaveVariable()
        {
            int LiIndex = 0;

            UpdateProgress(Resources.ProgressBarStatus_Processing, true);
            // The edit flag is captured now because MobjVariableToEdit is cleared near the end,
            // yet the final status message must still tell an update from an add.
            MbIsVariableToEdit = MobjVariableToEdit != null;


            // validate if selected required fields are provided with values
            if (!ValidateRecord())
            {
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);
                return false;
            }

            // Get the active document object
            Word.Document LobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
            // The linked-state prompt only appears when editing, the Linked flag was toggled and
            // the document already holds content controls for the variable.
            if (MobjVariableToEdit != null && MobjVariableToEdit.Linked != cbLinked.Checked
                && Utility.GetContentControlsForVariable(LobjActiveDocument, MobjVariableToEdit.VariableName).Count > 0)
            {
                ConfirmLinkedValueChange(LobjActiveDocument, MobjVariableToEdit);
            }

            CustomXMLPart LobjVariablesPart = null;
            // Variables are read from the custom XML part with the "urn:cpt:variables" namespace;
            // the part itself comes back through the out argument for the writes below.
            Variables LobjVariables = Utility.GetVariables(LobjActiveDocument, "urn:cpt:variables", out LobjVariablesPart);

            if (LobjVariablesPart == null)
            {
                Utility.AddDefaultDocumentPropertyValue(LobjActiveDocument, false);
            }
            if ((LobjVariables != null) && (LobjVariables.Variable != null))
            {
                // Unless an edit changes it below, a new variable goes at the end of the list.
                LiIndex = LobjVariables.Variable.Count();
            }


            // When editing, the old entry is taken out of the in-memory list so the duplicate
            // check below does not match the variable against itself; entries with an empty name
            // are dropped by the same filter.
            if (MobjVariableToEdit != null && LobjVariables != null && LobjVariables.Variable != null)
            {
                string LsVariableName = Resources.frmAddVariable_lblCPT + txtName.Text.Trim();
                // On a rename, every variable linked to the old name (case-insensitive) is
                // repointed to the new prefixed name and written back one by one, before the old
                // entry is removed.
                if (!MobjVariableToEdit.VariableName.Equals(LsVariableName))
                {
                    LobjVariables.Variable.Where(LobjVar => LobjVar.Linked && !string.IsNullOrEmpty(LobjVar.LinkedVariable)
                    && LobjVar.LinkedVariable.Equals(MobjVariableToEdit.VariableName, System.StringComparison.OrdinalIgnoreCase)).ToList<Variable>()
                    .ForEach(LobjVar =>
                    {
                        LobjVar.LinkedVariable = LsVariableName;
                        Utility.AddUpdateVariable(LobjVariablesPart, LobjVar, Action.Update, LobjActiveDocument);
                    });
                }
                // The edited variable keeps its place: its index is taken before removal and
                // reused for the insert.
                LiIndex = LobjVariables.Variable.FindIndex(LobjVar => LobjVar.VariableName.Equals(MobjVariableToEdit.VariableName, System.StringComparison.OrdinalIgnoreCase));
                LobjVariables.Variable = LobjVariables.Variable.Where(LobjVar => !string.IsNullOrEmpty(LobjVar.VariableName) &&
                                                                                !LobjVar.VariableName.Equals(MobjVariableToEdit.VariableName, System.StringComparison.OrdinalIgnoreCase)).ToList();
            }


            // Check for an existing variable with the same name (without the prefix), since duplicates are not allowed.
            if (LobjVariables != null && LobjVariables.Variable != null && LobjVariables.Variable.Any(LobjVar => LobjVar.VariableName.Substring(Resources.frmAddVariable_lblCPT.Length,
                LobjVar.VariableName.Length - Resources.frmAddVariable_lblCPT.Length).Equals
                                (txtName.Text.Trim(), StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show(string.Format(Resources.frmAddVariable_AlertMessage_DuplicateRecord, txtName.Text)
                    , ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                UpdateProgress(Resources.ProgressBarStatus_Ready, false);

                LobjVariables = null;
                LobjActiveDocument = null;

                return false;
            }

            Guid Lobjid = Guid.NewGuid();
            // An edit reuses the existing ID and deletes the old Variable node, found by its Name
            // attribute, from the part, so the Add below writes a replacement rather than a second
            // copy. New variables get a fresh GUID.
            if (this.MobjVariableToEdit != null && LobjVariablesPart != null)
            {
                Lobjid = this.MobjVariableToEdit.ID;
                Utility.AddUpdateDeleteNode<Variable>(this.MobjVariableToEdit, LobjVariablesPart.DocumentElement,
                    new KeyValuePair<string, string>("Name", this.MobjVariableToEdit.VariableName), Action.Delete, "Variable", true);

            }
            Variable LobjNewlyAddedOrUpdatedVariable = new Variable();
            
            // AddVariableToCollection fills the out variable from the form; that variable is then
            // added to the XML part on its own.
            LobjVariables = AddVariableToCollection(LobjVariables, LiIndex, out LobjNewlyAddedOrUpdatedVariable, Lobjid);

            if (LobjNewlyAddedOrUpdatedVariable != null)
            {
                Utility.AddUpdateVariable(LobjVariablesPart, LobjNewlyAddedOrUpdatedVariable, Action.Add, LobjActiveDocument);
            }

            // Refresh the variables object to get the alphabetical orders.
            LobjVariables = Utility.GetVariables(LobjActiveDocument, "urn:cpt:variables");
            LobjVariablesPart = null;

            // Existing content controls are updated only when the Linked flag is unchanged, since
            // a toggled flag was handled by ConfirmLinkedValueChange. LbIsLinkedVariable tells
            // whether any variable now links to the saved one by its exact name.
            if (MobjVariableToEdit != null && MobjVariableToEdit.Linked == LobjNewlyAddedOrUpdatedVariable.Linked)
            {
                Boolean LbIsLinkedVariable = LobjVariables.Variable.Any(LobjVar => LobjVar.LinkedVariable != null && LobjVar.LinkedVariable.Equals(LobjNewlyAddedOrUpdatedVariable.VariableName));
                LobjVariables = UpdateExistingContentControlsInTheDocument(LobjActiveDocument, MobjVariableToEdit, LobjVariables, LobjNewlyAddedOrUpdatedVariable, LbIsLinkedVariable);
            }




            // empty global variable, set form controls to allow adding new variable
            this.MobjVariableToEdit = null;
            // The refreshed collection and the saved variable are kept in form fields after the
            // edit target is cleared, so the form is ready for a new entry.
            this.MobjVariables = LobjVariables;
            this.MobjNewlyAddedOrUpdatedVariable = LobjNewlyAddedOrUpdatedVariable;

            ResetToDefault();
            string LsProgressBarStatusText = MbIsVariableToEdit ? Resources.ProgressBarStatus_VariableUpdated : Resources.ProgressBarStatus_VariableAdded;
            UpdateProgress(LsProgressBarStatusText, false);

            LobjVariables = null;
            LobjNewlyAddedOrUpdatedVariable = null;
            LobjActiveDocument = null;
            
            return true;
        }
        #endregion

        #region ResetToDefault
        /// <summary>
        /// Clears inputs and restores defaults for a new entry: Allow CC Editing and Show
        /// Placeholder Text start checked and five other checklist items unchecked. Items not set
        /// here, such as Copy Paragraph Formatting, keep whatever state they had.
        /// </summary>
        private void ResetToDefault()
        {
            txtName.Text = string.Empty;
            txtDisplayName.Text = string.Empty;
            txtTags.Text = string.Empty;
            LoadDataTypes(null);
            LoadRemoteAddinID(null);
            cbIsActive.Checked = true;
            txtDescription.Text = string.Empty;
            rtbChoiceItems.Text = string.Empty;
            txtPlaceholderText.Text = string.Empty;

            cbDataType.Enabled = true;
            cbAllowMultiple.Checked = false;
            txtRepeatingSectionName.Text = string.Empty;
            cbAllowMultiple.Enabled = true;
            txtRepeatingSectionName.Enabled = true;
            cbLinkedVariables.SelectedIndex = -1;
            cbLinked.Checked = false;
            if (txtDisplayName.CanFocus)
            {
                txtDisplayName.Focus();
            }
            pbIconSelector.Image = null;
            txtIconPath.Text = string.Empty;
            txtTextLength.Text = string.Empty;

            if (clbVariableProperties.Items.Count != 0)
            {
                SetItemChecked(Resources.frmAddVariable_cbAllowCCEditing, true);
                SetItemChecked(Resources.frmAddVariable_cbAllowCarraigeReturn, false);                
                SetItemChecked(Resources.frmAddVariable_cbAllowCCDeletion, false);
                SetItemChecked(Resources.frmAddVariable_cbShowPlaceholderText, true);
                SetItemChecked(Resources.frmAddVariable_cbAllowUserInput, false);
                SetItemChecked(Resources.frmAddVariable_cbIsNumeric, false);
                SetItemChecked(Resources.frmAddVariable_cbDeleteAllReusedInstances, false);
            }
        }
        #endregion

        #region ConfirmLinkedValueChange
        /// <summary>
        /// Confirm if user is trying to change the linked state of linked CC.
        /// 1) If existing linked state is set to false and trying to set it to true, delete existing CCs of the same variable.
        /// 2) If existing linked state is set to true and trying to set it to false, clear all the readonly attributes of the CCs.
        /// </summary>
        private void ConfirmLinkedValueChange(Word.Document PobjDocument, Variable PobjVariable)
        {
            DialogResult LobjDialogResult = DialogResult.None;
            LobjDialogResult = MessageBox.Show(Resources.frmAddVariable_AlertMessage_LinkedCheckChange, ucTitleBar.Title.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            if (LobjDialogResult == DialogResult.Yes)
            {
                //delete exisitng CC
                DeleteExistingControlsOnLinkedChange(PobjDocument, PobjVariable);
            }
            else if (LobjDialogResult == DialogResult.No)
            {
                //Unmanage existing CC
                UnmanageExistingControls(PobjDocument, PobjVariable);
            }
            else
            {
                // Cancel, or closing the dialog, restores the linked, linked-variable,
                // allow-multiple and repeating-section controls from the edited variable.
                // SaveVariable carries on after this returns, so the save proceeds with the
                // original linked state and the content controls are left as they were.
                cbLinked.Checked = MobjVariableToEdit.Linked;
                if (!string.IsNullOrEmpty(MobjVariableToEdit.LinkedVariable))
                {
                    cbLinkedVariables.SelectedValue = MobjVariableToEdit.LinkedVariable;
                }
                cbAllowMultiple.Checked = MobjVariableToEdit.AllowMultiple;
                if (!string.IsNullOrEmpty(MobjVariableToEdit.RepeatingSectionName))
                {
                    txtRepeatingSectionName.Text = MobjVariableToEdit.RepeatingSectionName;
                }
            }
        }
        #endregion

        #region DeleteExistingControlsOnLinkedChange
        /// <summary>
        /// Removes each content control bound to the variable. Both locks are cleared first because
        /// Word refuses to delete a control while LockContentControl is set, and Delete(false)
        /// removes the control but keeps its text in the document. A failure on one control is
        /// logged and the loop moves on to the next.
        /// </summary>
        private void DeleteExistingControlsOnLinkedChange(Word.Document PobjDocument, Variable PobjVariable)
        {
            List<Word.ContentControl> LobjControls = Utility.GetContentControlsForVariable(PobjDocument, PobjVariable.VariableName);
            foreach (Word.ContentControl LobjContentControl in LobjControls)
            {
                try
                {
                    LobjContentControl.LockContentControl = false;
                    LobjContentControl.LockContents = false;
                    LobjContentControl.Delete(false);
                }
                catch (Exception LobjException)
                {
                    Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "DeleteExistingControlsOnLinkedChange", LobjException.ToString(), LogLevel.Error, false);
                }
            }
        }
        #endregion
    }
}
