using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using log4net;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Framework.Client;
using Utils = PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Properties;
using PriteZo.WELVANIX.ICM.Model;
using System.Xml.Linq;
using System.Text.RegularExpressions;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmAddVariable : Form
    {
        #region Private Methods
        /// <summary>
        /// Validate record
        /// </summary>
        private bool ValidateRecord()
        {
            bool LbIsValid = true;
            bool LbIsPreviousErrorMessage = false;
            StringBuilder errors = new StringBuilder();
            //check if Variable exists, if not show the validation message
            AddWarningMessage(out LbIsPreviousErrorMessage, errors, txtDisplayName, Resources.frmAddVariable_lblDisplayName);

            //check if Variable exists, if not show the validation message
            AddWarningMessage(out LbIsPreviousErrorMessage, errors, txtName, Resources.frmAddVariable_lblName);

            //check if XPath exists, if not show the validation message
            if (txtXPath.Enabled && txtXPath.Visible && string.IsNullOrEmpty(txtXPath.Text.Trim()))
            {
                AddWarningMessage(out LbIsPreviousErrorMessage, errors, txtXPath, Resources.frmAddVariable_lblXPath);
            }

            //check if Data Type exists, if not show the validation message
            AddWarningMessage(out LbIsPreviousErrorMessage, errors, cbDataType, Resources.frmAddVariable_lblDataType);

            //check if Linked value exists, if not show the validation message
            if (cbLinkedVariables.Enabled && cbLinkedVariables.SelectedItem == null)
            {
                AddWarningMessage(out LbIsPreviousErrorMessage, errors, cbLinkedVariables, Resources.frmAddVariable_lblLinkedVariables);
            }

            //check if linked section name exists, if not show the validation message
            if (cbLinkedVariables.Enabled && string.IsNullOrEmpty(txtLinkedSection.Text))
            {
                AddWarningMessage(out LbIsPreviousErrorMessage, errors, txtLinkedSection, Resources.frmAddVariable_lblLinkedSectionName);
            }

            //check if RepeatingSectionName exists, if not show the validation message
            if (cbAllowMultiple.Checked && string.IsNullOrEmpty(txtRepeatingSectionName.Text))
            {
                AddWarningMessage(out LbIsPreviousErrorMessage, errors, txtRepeatingSectionName, Resources.frmAddVariable_lblRepeatingSectionName);
            }

            //check if Xpath is valid or not
            if ( (txtXPath.Enabled && txtXPath.Visible) && !string.IsNullOrEmpty(txtXPath.Text) && !MbIsValidXPath)
            {
                //record can not be saved without a valid Xpath
                errors.AppendLine(Resources.frmAddVariable_AlertMessage_XPathValidation);

                // The XPath box gets focus only when the flag from the preceding checks shows no
                // earlier field took it.
                if (!LbIsPreviousErrorMessage && this.txtXPath.CanFocus)
                {
                    this.txtXPath.Focus();
                    LbIsPreviousErrorMessage = true;
                }
            }

            // Show placeholder text is visible and checked but place holder text is not entered
            if (clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbShowPlaceholderText) && clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbShowPlaceholderText) && string.IsNullOrEmpty(txtPlaceholderText.Text))
            {
                AddWarningMessage(out LbIsPreviousErrorMessage, errors, txtPlaceholderText, Resources.frmAddVariable_lblPlaceHoderText);
            }

            //check if any error messages were generated
            if (!string.IsNullOrEmpty(errors.ToString()))
            {
                //display the validation error - Incorrect format for record
                MessageBox.Show(errors.ToString(), ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // The length checks below run only after every required field has passed, so the
                // user sees one group of messages at a time.
                return false;
            }

            // The limit counts the stored name, which is the prefix plus the typed name. For
            // example, a 50-character name with a 10-character prefix totals 60. That passes on
            // its own but fails when the variable may repeat or is linked, because those cases
            // allow 56 instead of 64.
            int LnVariableNameLength = txtName.Text.Length + Resources.frmAddVariable_lblCPT.Length;

            // Text length and may repeat (or) Text length and is linked (or) Text length 
            if (cbAllowMultiple.Checked && LnVariableNameLength > 56 || cbLinked.Checked && LnVariableNameLength > 56 || LnVariableNameLength > 64)
            {
                MessageBox.Show(Resources.frmAddVariable_AlertMessage_VariableNameLength, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // A length of 0, an empty box or non-numeric text all mean no limit, since the check
            // only runs after a successful parse to a non-zero value.
            int LnAllowCharactersCount = 0;
            // Limit Place holder text length(Note 0-indicates any among the any length is allowed)
            if (clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbShowPlaceholderText) && clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbShowPlaceholderText) && !string.IsNullOrEmpty(txtTextLength.Text) && int.TryParse(txtTextLength.Text, out LnAllowCharactersCount) && LnAllowCharactersCount != 0 && LnAllowCharactersCount < txtPlaceholderText.Text.Length)
            {
                MessageBox.Show(Resources.frmAddVariable_AlertMessage_PlaceholderTextLimit, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return LbIsValid;
        }

        private bool ValidateXPath(string PsCustomXMLPartNamespaceURI, string PsXML, string PsXPath)
        {
            bool LbIsValid = false;
            try
            {
                // If any of the namespace, XML or XPath is null or empty, the result stays false
                // and the tooltip is left as it was.
                if (!string.IsNullOrEmpty(PsCustomXMLPartNamespaceURI) && !string.IsNullOrEmpty(PsXPath) && !string.IsNullOrEmpty(PsXML))
                {
                    XmlDocument LobjXMLDoc = new XmlDocument();
                    XmlNamespaceManager LobjXMLNsMgr = new XmlNamespaceManager(LobjXMLDoc.NameTable);
                    // The part's namespace is bound to the prefix "ns", so XPath expressions must
                    // use "ns:" to reach elements in that namespace.
                    LobjXMLNsMgr.AddNamespace("ns", PsCustomXMLPartNamespaceURI);

                    // Malformed XML throws here. The catch shows the message and the method
                    // returns false.
                    LobjXMLDoc.LoadXml(PsXML);
                    // Pass xpath expression as ex. "restriction/enumeration", we are missing root prefix for the xml, by default the first prefix will be taken as an root node
                    XmlNode LObjXmlNode = LobjXMLDoc.SelectSingleNode(PsXPath, LobjXMLNsMgr);

                    // If Xpath found
                    if (LObjXmlNode != null)
                    {
                        // If not part of set
                        if (!cbAllowMultiple.Checked)
                        {
                            // NodeType.Element - means element
                            // NodeType.Text - means raw text of the element
                            // Any Element nodes indicates that it has reached deeper and end element not found 
                            if (LObjXmlNode.ChildNodes.OfType<XmlNode>().Where(LobjNode => LobjNode.NodeType == XmlNodeType.Element).Count() > 0)
                            {
                                // A single (non-repeating) variable must point at a leaf. Any
                                // child element under the selected node makes the XPath invalid.
                                LbIsValid = false;
                                //display the validation error - Xpath not valid
                                ttComboBoxItem.SetToolTip(pbXPath, " " + Resources.frmAddVariable_Tooltip_XPathValidation);
                                return LbIsValid;
                            }
                        }

                        // Allow multiple and <block> element
                        if(cbAllowMultiple.Checked && LObjXmlNode.LocalName.ToLower().Equals("Text".ToLower()))
                         {
                            // For a repeating variable, a node whose local name is "text" (any
                            // case) is rejected. Every other found node is accepted.
                            LbIsValid = false;
                            //display the validation error - Xpath not valid
                            ttComboBoxItem.SetToolTip(pbXPath, " " + Resources.frmAddVariable_Tooltip_XPathValidationWhenAllowMultipleSelected);
                         }
                        else
                         {
                            //record can be saved with a valid Xpath
                            LbIsValid = true;
                            //clearing the error message
                            ttComboBoxItem.SetToolTip(pbXPath, "");
                         }
                    }
                    else
                    {
                        //display the validation error - Xpath not valid
                        ttComboBoxItem.SetToolTip(pbXPath, " " + Resources.frmAddVariable_AlertMessage_XPathValidation);
                    }
                    
                    LObjXmlNode = null;
                    LobjXMLNsMgr = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ucTitleBar.Title.Text);
            }
            return LbIsValid;
        }

        private void UpdateProgress(string PsMessage, bool PbShowProgressBar)
        {
            ucPageFooter.lblProgressStatus.Text = PsMessage;
            // The label is repainted immediately because the work that follows runs on the UI
            // thread and would otherwise delay painting.
            ucPageFooter.lblProgressStatus.Refresh();
            if (PbShowProgressBar)
            {
                ucPageFooter.pbrFooterProgressBar.Visible = true;
                // Marquee style is used because the length of the work is unknown.
                ucPageFooter.pbrFooterProgressBar.Style = ProgressBarStyle.Marquee;
            }
            else
            {
                ucPageFooter.pbrFooterProgressBar.Visible = false;
                ucPageFooter.pbrFooterProgressBar.Style = ProgressBarStyle.Blocks;
            }

            // Repaints Word's window too, so the document reflects changes made so far.
            Globals.ThisAddIn.Application.ScreenRefresh();
        }

        /// <summary>
        /// Validates input string 
        /// </summary>

        private bool ValidateInputString(string PsInputString)
        {
            // Only ASCII letters, digits and spaces are allowed. Because of the *, an empty string
            // also matches.
            Regex LobjRegEx = new Regex(@"^[a-zA-Z0-9 ]*$");

            if (LobjRegEx.IsMatch(PsInputString))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Save variable
        /// </summary>
        private bool SaveVariable()
        {
            int LnNodeAddPosition = 0;
            UpdateProgress(Properties.Resources.ProgressBarStatus_Processing, true);

            // The add-or-edit state is captured here because MobjVariableToEdit is cleared before
            // the status message is chosen at the end.
            MbIsVariableToEdit = MobjVariableToEdit != null;

            if (!ValidateRecord())
            {
                UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                return false;
            }

            //Retrieve the document
            Document LobjDocument = Globals.ThisAddIn.Application.ActiveDocument;

            if (MobjVariableToEdit != null && MobjVariableToEdit.Linked != cbLinked.Checked)
            {
                //Confirm with user before save
                List<ContentControl> ContentControls = Utility.GetContentControlsForVariable(LobjDocument, MobjVariableToEdit.VariableName);
                // The user is asked only when the document already has controls for this variable.
                if (ContentControls.Count != 0)
                {
                    ConfirmLinkedValueChange(LobjDocument, MobjVariableToEdit);
                }
            }

            CustomXMLPart LobjVariablesPart = null;
            // The out part is the one that later deletes and adds go to. It is null when the
            // document has no variables part.
            Model.Variables LobjVariables = Utility.GetVariables(LobjDocument, "urn:cpt:variables", out LobjVariablesPart);

            if (LobjVariables != null && LobjVariables.Variable != null)
            {
                // By default a new variable is appended after the existing ones.
                LnNodeAddPosition = LobjVariables.Variable.Count();
            }

            if (MobjVariableToEdit != null && LobjVariables != null && LobjVariables.Variable != null)
            {
                //Remove the VariableToEdit from the collection if VariableToEdit is available
                string LsVariableName = Resources.frmAddVariable_lblCPT + txtName.Text.Trim();

                // On rename, every variable linked to the old name (ignoring case) is repointed to
                // the new name and written back to the part at once.
                if (!MobjVariableToEdit.VariableName.Equals(LsVariableName))
                {
                    // Variable name is edited, update the Linked variable name 
                    LobjVariables.Variable.Where(LobjVar => LobjVar.Linked == true && !string.IsNullOrEmpty(LobjVar.LinkedVariable) && LobjVar.LinkedVariable.Equals(MobjVariableToEdit.VariableName, StringComparison.OrdinalIgnoreCase)).ToList()
                        .ForEach(LobjVar => { LobjVar.LinkedVariable = LsVariableName; Utility.AddUpdateVariable(LobjVariablesPart, LobjVar, Action.Update); });
                }

                //set the node position 
                LnNodeAddPosition = LobjVariables.Variable.FindIndex(LobjVar => LobjVar.VariableName.Equals(MobjVariableToEdit.VariableName, StringComparison.OrdinalIgnoreCase));

                //Remove a current variable from collection
                LobjVariables.Variable = LobjVariables.Variable.Where(LobjVar => !string.IsNullOrEmpty(LobjVar.VariableName) && !LobjVar.VariableName.Equals(MobjVariableToEdit.VariableName, StringComparison.OrdinalIgnoreCase)).ToList();
            }

            // Each stored name has the prefix cut off and is compared to the typed name, ignoring
            // case. When editing, the variable being edited was already filtered out above, so
            // keeping its own name is not counted as a duplicate. Every stored name must be at
            // least as long as the prefix, or Substring throws.
            if (LobjVariables != null && LobjVariables.Variable != null && LobjVariables.Variable.Any(LobjVar => LobjVar.VariableName.Substring(Resources.frmAddVariable_lblCPT.Length, LobjVar.VariableName.Length - Resources.frmAddVariable_lblCPT.Length).Equals(txtName.Text.Trim(), StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show(String.Format(Resources.frmAddVariable_AlertMessage_DuplicateRecord, txtName.Text), ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                LobjVariables = null;
                LobjDocument = null;
                return false;
            }

            Guid LobjRepeatingGroupId = Guid.NewGuid();
            //Prepare the variable node(s) to add
            if (MobjVariableToEdit != null && LobjVariablesPart != null)
            {
                //If the record being edited is of set - the records will be updated based on repeating group id 
                string LsSetGroupId = string.Empty;

                if (Utility.IsVariablePartOfSet(MobjVariableToEdit, out LsSetGroupId))
                {
                    // A variable that belongs to a set keeps its existing ID as the group id, so
                    // the rewritten record stays grouped with the rest of its set. Otherwise it
                    // gets the fresh GUID created above.
                    LobjRepeatingGroupId = MobjVariableToEdit.ID;
                }

                // The old node is removed from the part before the new one is added, so the part
                // never holds the variable under both its old and new names.
                Utility.AddUpdateDeleteNode<Model.Variable>(MobjVariableToEdit, LobjVariablesPart.DocumentElement, new KeyValuePair<string, string>("Name", MobjVariableToEdit.VariableName), Action.Delete, "Variable");
            }

            Model.Variable LobjNewlyAddedOrUpdatedVariable = new Model.Variable();
            LobjVariables = AddVariableToCollection(LobjVariables, LnNodeAddPosition, out LobjNewlyAddedOrUpdatedVariable, LobjRepeatingGroupId);
            if (LobjNewlyAddedOrUpdatedVariable != null)
            {
                Utility.AddUpdateVariable(LobjVariablesPart, LobjNewlyAddedOrUpdatedVariable, Action.Add);
            }
            // The variables are re-read from the document so the caller receives the collection as
            // it was actually written to the part.
            LobjVariables = Utility.GetVariables(LobjDocument, "urn:cpt:variables");

            LobjVariablesPart = null;
            
            // Existing controls are updated here only when the linked state is unchanged. When it
            // changed, the confirmation step above has already deleted or unmanaged them.
            if (MobjVariableToEdit != null && MobjVariableToEdit.Linked == LobjNewlyAddedOrUpdatedVariable.Linked)
            {
                // True when some variable links to the new name. It is passed on as the linked
                // flag for the type update.
                bool LbIsOldLinkedNodeUpdate = LobjVariables.Variable.Any(LobjVar => LobjVar.LinkedVariable != null && LobjVar.LinkedVariable.Equals(LobjNewlyAddedOrUpdatedVariable.VariableName));
                LobjVariables = UpdateExistingContentControlsInTheDocument(LobjDocument, MobjVariableToEdit, LobjVariables, LobjNewlyAddedOrUpdatedVariable, LbIsOldLinkedNodeUpdate);
            }

            // Cleared so the next save from this form is treated as an add.
            MobjVariableToEdit = null;

            //Return the Variables object and New/Updated record to the caller
            MobjVariables = LobjVariables;
            MobjNewlyAddedOrUpdatedVariable = LobjNewlyAddedOrUpdatedVariable;
            // Runs after the results are stored, because it clears the input fields they were
            // built from.
            ResetToDefault();

            string status = MbIsVariableToEdit ? Properties.Resources.ProgressBarStatus_VariableUpdated : Properties.Resources.ProgressBarStatus_VariableAdded;
            UpdateProgress(status, false);

            LobjVariables = null;
            LobjNewlyAddedOrUpdatedVariable = null;
            LobjDocument = null;

            return true;
        }

        /// <summary>
        /// Updates settings if changes are made 
        /// </summary>
        private void UpdatePropertySettings()
        {
            // The namespace setting changes only when a schema is actually selected.
            if (cbSchema.SelectedItem != null)
            {
                Properties.Settings.Default.ICMAddin_CPTNamespace = cbSchema.Text;
            }
        }

        /// <summary>
        /// Resets the controls to default state
        /// </summary>
        private void ResetToDefault()
        {
            UpdatePropertySettings();

            txtName.Text = string.Empty;
            txtDisplayName.Text = string.Empty;
            txtTags.Text = string.Empty;
            txtXPath.Text = string.Empty;
            LoadDataTypes(null);

            cbIsActive.Checked = true; 
            txtDescription.Text = string.Empty; 
            rtbChoiceItems.Text = string.Empty;
            txtPlaceholderText.Text = string.Empty; 

            cbDataType.Enabled = true; 
            cbAllowMultiple.Checked = false; 
            txtRepeatingSectionName.Text = string.Empty;

            this.cbAllowMultiple.Enabled = true; 
            this.txtRepeatingSectionName.Enabled = true; 
            this.txtXPath.Enabled = true; 

            // -1 clears the selection rather than choosing the first item.
            this.cbLinkedVariables.SelectedIndex = -1; 
            this.txtLinkedSection.Text = string.Empty; 
            this.cbLinked.Checked = false;
            this.pbXPath.Visible = false;

            //Set focus
            if (this.txtDisplayName.CanFocus)
                this.txtDisplayName.Focus();

            //Reset icon
            pbIconSelector.Image = null;
            txtIconPath.Text = string.Empty;

            // clear Text length
            txtTextLength.Text = string.Empty;

            //set default items check states
            if(clbVariableProperties.Items.Count != 0)
            {
                SetItemChecked(Properties.Resources.frmAddVariable_cbAllowCCEditing, true);
                SetItemChecked(Properties.Resources.frmAddVariable_cbAllowCarraigeReturn, false);
                SetItemChecked(Properties.Resources.frmAddVariable_cbAllowCCDeletion, false);
                SetItemChecked(Properties.Resources.frmAddVariable_cbShowPlaceholderText, true);
                SetItemChecked(Properties.Resources.frmAddVariable_cbAllowUserInput, false);
                SetItemChecked(Properties.Resources.frmAddVariable_cbDeleteAllReusedInstances, false);
            }
            
        }

        /// <summary>
        /// Confirm the IsLinked variable value change
        /// </summary>
        private void ConfirmLinkedValueChange(Document PobjDocument, Model.Variable PobjVariable)
        {
            DialogResult Result = System.Windows.Forms.DialogResult.None;
            // Yes deletes the existing controls, No unmanages them, and Cancel restores the form's
            // link and repeat fields from the stored variable.
            Result = MessageBox.Show(Resources.frmAddVariable_AlertMessage_LinkedCheckChange, ucTitleBar.Title.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

            if (Result == DialogResult.Yes)
            {
                //Delete existing content controls
                DeleteExistingControlsOnLinkedChange(PobjDocument, PobjVariable);
            }
            else if (Result == DialogResult.No)
            {
                //Unmanage Existing controls
                UnmanageExistingControls(PobjDocument, PobjVariable);
            }
            else if (Result == DialogResult.Cancel)
            {
                //Set the linked state back
                cbLinked.Checked = MobjVariableToEdit.Linked;
                // Empty stored values leave the current field text as it is.
                if (!string.IsNullOrEmpty(MobjVariableToEdit.LinkedVariable)) { cbLinkedVariables.SelectedValue = MobjVariableToEdit.LinkedVariable; }
                cbAllowMultiple.Checked = MobjVariableToEdit.AllowMultiple;
                if (!string.IsNullOrEmpty(MobjVariableToEdit.RepeatingSectionName)) { txtRepeatingSectionName.Text = MobjVariableToEdit.RepeatingSectionName; }
            }
        }

        /// <summary>
        /// Delete all the existing content controls
        /// </summary>
        private void DeleteExistingControlsOnLinkedChange(Document PobjDocument, Model.Variable PobjVariable)
        {
            var ContentControls = Utility.GetContentControlsForVariable(PobjDocument, PobjVariable.VariableName);
            foreach (ContentControl LobjContentControl in ContentControls)
            {
                try
                {
                    // Both locks are cleared first because Word refuses to delete a locked
                    // control. Delete(false) removes the control but keeps its text in the
                    // document.
                    LobjContentControl.LockContentControl = false;
                    LobjContentControl.LockContents = false;
                    LobjContentControl.Delete(false);
                }
                catch (Exception ex)
                {
                    //logging exception
                    Utils.Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "DeleteExistingControlsOnLinkedChange", ex.ToString(), LogLevel.Error, false);
                }
            }
        }

        /// <summary>
        /// Unmanage the existing controls manually as they were part of un-linked variable before
        /// </summary>
        private void UnmanageExistingControls(Document PobjDocument, Model.Variable PobjVariable)
        {
            List<ContentControl> ListOfContentControls = Utility.GetContentControlsForVariable(PobjDocument, PobjVariable.VariableName);

            // The title given to the controls is the variable name without the prefix.
            string updatedTitle = PobjVariable.VariableName.Substring(Resources.frmAddVariable_lblCPT.Length, PobjVariable.VariableName.Length - Resources.frmAddVariable_lblCPT.Length);
            ListOfContentControls = ThisAddIn.UpdateContentControlsTitles(PobjDocument, ListOfContentControls, updatedTitle, false, PobjVariable);
        }

        /// <summary>
        /// Populate TreeView with as document Variables
        /// </summary>
        private void PopulateTreeView(CustomXMLPart PobjCustomXMLPart)
        {
            // Without a part or with empty XML the tree is left as it was.
            if (PobjCustomXMLPart != null && !string.IsNullOrEmpty(PobjCustomXMLPart.XML))
            {
                XmlDocument LobjXmlDoc = new XmlDocument();
                LobjXmlDoc.LoadXml(PobjCustomXMLPart.XML);

                //Clear the TreeView nodes
                tvXMLPreview.Nodes.Clear();

                //Add the root element
                tvXMLPreview.Nodes.Add(new System.Windows.Forms.TreeNode(PobjCustomXMLPart.DocumentElement.BaseName));
                TreeNode LobjTreeNode = new TreeNode();
                LobjTreeNode = tvXMLPreview.Nodes[0];
                // Each tree node's Tag holds the adjusted XPath of the XML node it shows.
                LobjTreeNode.Tag = Utility.GetUpdatedXPath(PobjCustomXMLPart.DocumentElement.XPath);

                //Call Preorder Traversal to add nodes to TreeView recursively
                AddTreeNode(PobjCustomXMLPart.DocumentElement, LobjTreeNode);

                //Expand the full TreeView
                tvXMLPreview.ExpandAll();
                tvXMLPreview.Nodes[0].EnsureVisible();
                LobjTreeNode = null;
            }
        }

        private void AddTreeNode(CustomXMLNode PobjInXmlNode, TreeNode PobjInTreeNode)
        {
            TreeNode LobjTreeNode;
            if (PobjInXmlNode.HasChildNodes())
            {
                foreach (CustomXMLNode node in PobjInXmlNode.ChildNodes)
                {
                    //if node is not a text element add child element in treenode
                    if (node.NodeType != MsoCustomXMLNodeType.msoCustomXMLNodeText && node.NodeType != MsoCustomXMLNodeType.msoCustomXMLNodeCData)
                    {
                        //Recursive call back if node have child elements
                        //Then add Tree node in TreeView
                        int index = PobjInTreeNode.Nodes.Add(new TreeNode(node.BaseName));
                        LobjTreeNode = PobjInTreeNode.Nodes[index];
                        LobjTreeNode.Tag = Utility.GetUpdatedXPath(node.XPath);

                        //Add attributes node of a particular node
                        AddAttributeNodes(node, LobjTreeNode);
                        
                        //Recursive call
                        AddTreeNode(node, LobjTreeNode);
                    }
                }
            }
            else
            {
                //If node don't have any childNode (leaf node) it is text element add text in that node
                PobjInTreeNode.Text = PobjInXmlNode.BaseName.Trim();
            }
            LobjTreeNode = null;
        }

        /// <summary>
        /// AddAttributeNodes method add attributes under a node in a treeview if any attribute present
        /// </summary>
        /// <param name="PobjCustomXMLNode">CustomXmlNode</param>
        /// <param name="PobjTreeNode">Tree node in which we require to add attribute</param>
        private void AddAttributeNodes(CustomXMLNode PobjCustomXMLNode, TreeNode PobjTreeNode)
        {

            if (PobjCustomXMLNode != null && PobjCustomXMLNode.Attributes != null && PobjCustomXMLNode.Attributes.Count != 0)
            {
                foreach (CustomXMLNode Attribute in PobjCustomXMLNode.Attributes)
                {
                    // Namespace declarations are not shown. Other attributes appear with an "@"
                    // prefix.
                    if (!String.Equals("xmlns", Attribute.BaseName))
                    {
                        int index = PobjTreeNode.Nodes.Add(new TreeNode("@" + Attribute.BaseName));
                        PobjTreeNode.Nodes[index].Tag = Utility.GetUpdatedXPath(Attribute.XPath);
                    }
                }
            }
            PobjCustomXMLNode = null;
            PobjTreeNode = null;
        }

        private Model.Variables UpdateExistingContentControlsInTheDocument(Document PobjDocument, Model.Variable PobjOldVariable, Model.Variables PobjVariables, Model.Variable PobjUpdatedVariable, bool PbIsLinked)
        {
            //Update the data validation item in Word document
            //Data validation is the only thing that is important to update at document level as we dynamically set at up in the Content control
            //so we just need to find the existing content control and update it's title

            //Check if the Variable name is edited
            if (!PobjOldVariable.VariableName.Equals(PobjUpdatedVariable.VariableName))
            {
                //Grab the CC list from Word doc that match the OLD Variable name
                var GroupOfContentControls = Utility.GetContentControlsForVariable(PobjDocument, PobjOldVariable.VariableName).GroupBy(LobjCC => LobjCC.Title);

                // Controls are grouped by title so each distinct title is rewritten once. Replace
                // swaps only the name, so any other text in the title survives.
                foreach (var ContentControlsGroup in GroupOfContentControls)
                {
                    //Get the updated title for the group of Content controls
                    string updatedTitle = ContentControlsGroup.Key.Replace(PobjOldVariable.VariableName, PobjUpdatedVariable.VariableName);
                    List<ContentControl> ListOfContentControls = ContentControlsGroup.ToList<ContentControl>();
                    //refreshes content control to updated title
                    ThisAddIn.UpdateContentControlsTitles(PobjDocument, ListOfContentControls, updatedTitle, false, PobjUpdatedVariable);
                }
            }

            // The old type may be stored either as the literal key or as the resource text. The
            // new type is matched only against the literal key.
            if (PobjOldVariable.Type.Equals("Variable_DataType_Choice") || PobjOldVariable.Type.Equals(Resources.Variable_DataType_Choice))
            {
                //Update the control choices in existing content controls
                if (PobjUpdatedVariable.Type.Equals("Variable_DataType_Choice") && !PobjOldVariable.Choices.Equals(PobjUpdatedVariable.Choices))
                {
                    UpdateChoicesContentControlsChoices(PobjDocument, PobjUpdatedVariable.VariableName, PobjUpdatedVariable.Choices);
                }
            }

            if (PobjOldVariable.Type.Equals("Variable_DataType_Choice") || PobjOldVariable.Type.Equals(Resources.Variable_DataType_Choice))
            {
                //Update the control type in existing content controls
                if (PobjUpdatedVariable.Type.Equals("Variable_DataType_Choice") && PobjOldVariable.AllowUserInput != PobjUpdatedVariable.AllowUserInput)
                {
                    UpdateChoiceContentControlType(PobjDocument, PobjUpdatedVariable.VariableName, PobjUpdatedVariable.AllowUserInput);
                }
            }


            // A pair of types that maps to each other in MobjDataTypes is not treated as a type
            // change. Only a real change rewrites the control type.
            if (!PobjOldVariable.Type.Equals(PobjUpdatedVariable.Type) && !MobjDataTypes[PobjUpdatedVariable.Type].Equals(PobjOldVariable.Type))
            {
                //Update the control type in existing content controls
                UpdateContentControlsType(PobjDocument, PobjOldVariable, PobjUpdatedVariable, PbIsLinked);
            }

            //Mark all items
            //Check if the Variable MarkAllItemsAsKey is edited
            if (!PobjOldVariable.MarkAllItemsAsKey && PobjUpdatedVariable.MarkAllItemsAsKey)
            {
                // Only the change from unmarked to marked is handled. Clearing the flag leaves
                // existing key markers in place.
                PobjVariables = UpdateExistingControlsForKey(PobjDocument, PobjVariables, PobjUpdatedVariable);
            }

            // Runs on every edit, whether or not any of the specific changes above applied.
            Utility.UpdateExistingContentControls(PobjDocument, PobjUpdatedVariable);
            return PobjVariables;
        }

        /// <summary>
        /// Update all existing content controls for Key with new K titles
        /// </summary>
        /// <param name="PobjDocument"> Word document handle </param>
        /// <param name="PobjVariables"> Variables </param>
        /// <param name="PobjUpdatedVariable">Updated Variable</param>
        /// <returns>Variables</returns>
        private Model.Variables UpdateExistingControlsForKey(Document PobjDocument, Model.Variables PobjVariables, Model.Variable PobjUpdatedVariable)
        {
            // Get updated variable list
            List<Model.Variable> LobjVariablesToUpdate = new List<Model.Variable> { PobjUpdatedVariable };

            // Get variables which are marked as linked and which linked to updated variable
            List<Model.Variable> LstLinkedVariables = PobjVariables.Variable.Where(LobjVar => LobjVar.Linked == true && !string.IsNullOrEmpty(LobjVar.LinkedVariable) && LobjVar.LinkedVariable.Equals(PobjUpdatedVariable.VariableName, StringComparison.OrdinalIgnoreCase)).ToList();

            // Check if any variable which are linked to updated variable and update the chnages,
            if (LstLinkedVariables.Count != 0)
            {
                // Linked variables are processed after the variable itself, so their controls get
                // the same key marker.
                LstLinkedVariables.ForEach(LobjVar => { LobjVariablesToUpdate.Add(LobjVar); });
            }

            // Update the controls for key variable and linked variables
            foreach (Model.Variable LobjVariable in LobjVariablesToUpdate)
            {
                // Grab the CC list from Word doc that match the OLD Variable name as Just "K" key must be unmanaged
                var GroupOfContentControls = Utility.GetContentControlsForVariable(PobjDocument, LobjVariable.VariableName).Where(LobjCC => !Utility.GetKeyAttributeValueFromTitle(LobjCC.Title)).GroupBy(LobjCC => LobjCC.Title).ToList();

                // Controls whose title already carries the key marker were filtered out, so K is
                // never appended twice. A group titled T becomes TK.
                foreach (var ContentControlsGroup in GroupOfContentControls)
                {
                    //Get the updated title for the group of Content controls
                    string updatedTitle = ContentControlsGroup.Key + "K";
                    List<ContentControl> ListOfContentControls = ContentControlsGroup.ToList<ContentControl>();
                    //refreshes content control to updated title
                    ThisAddIn.UpdateContentControlsTitles(PobjDocument, ListOfContentControls, updatedTitle, false, LobjVariable);
                }
            }
            // The collection is returned unchanged. Only the document's controls are modified.
            return PobjVariables;
        }
        #endregion
    }
}
