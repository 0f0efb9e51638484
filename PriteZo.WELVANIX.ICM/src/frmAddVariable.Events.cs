/*
 * Drives the add/edit-variable dialog: event handlers keep the XPath, repeating-section,
 * linked-variable and property controls in step with one another, and helper methods build a
 * variable record and collect missing-field warnings. Choosing a schema in cbSchema loads that
 * custom XML part into MsDATA_XML, cbSchema.Tag and the preview tree. Those values are what XPath
 * validation uses, so a schema should be selected before an XPath result means anything. Tree
 * nodes are dragged as TreeNode objects onto text boxes that copy either the node's Tag or its
 * Text. When the form is saved, AddVariableToCollection reads the controls into a new
 * Model.Variable, and the AddWarningMessage overloads gather a list of empty required fields,
 * focusing the first one.
 */
namespace PriteZo.WELVANIX.ICM
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using log4net;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Word;
    using PriteZo.WELVANIX.Framework.Client.Utils;
    using Utils = PriteZo.WELVANIX.Framework.Client.Utils;
    using PriteZo.WELVANIX.ICM.Model;
    using PriteZo.WELVANIX.ICM.Properties;
    using Word = Microsoft.Office.Interop.Word;

    public partial class frmAddVariable : Form
    {
        #region All Events

        /// <summary>
        /// Validates the typed XPath against the currently loaded schema XML and shows a check or
        /// invalid icon. The result is kept in MbIsValidXPath for later use. Other handlers call
        /// this with null arguments to re-run the check, so it must not use sender or e.
        /// </summary>
        private void txtXPath_Leave(object sender, EventArgs e)
        {
            try
            {
                //Validate XPath
                string strNameSpace = (cbSchema.Tag != null) ? cbSchema.Tag.ToString() : string.Empty;
                if (ValidateXPath(strNameSpace, MsDATA_XML, txtXPath.Text))
                {
                    MbIsValidXPath = true;
                    pbXPath.Image = Resources.checkmark;
                }
                else
                {
                    MbIsValidXPath = false;
                    pbXPath.Image = Resources.invalidicon;
                }
                pbXPath.Visible = true;
            }
            catch (Exception ex)
            {
                // Any exception during validation counts as an invalid XPath, so the flag and icon
                // never stay at a stale "valid" state.
                MbIsValidXPath = false;
                pbXPath.Image = Resources.invalidicon;
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "txtXPath_Leave", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        private void txtXPath_Enter(object sender, EventArgs e)
        {
            try
            {
                // Hides the status icon while the user edits, so an old result is not shown
                // against new text; txtXPath_Leave shows it again.
                pbXPath.Visible = false;
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "txtXPath_Enter", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Starts a copy drag from the schema preview tree, passing the TreeNode object itself as
        /// the drag data that the DragEnter/DragDrop handlers below look for.
        /// </summary>
        private void tvXMLPreview_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                //Get the item from source (treeview)
                TreeNode nodItem = (TreeNode)e.Item;

                //If user is going to create a Linked Variable then all nodes can be used to Drag&Drop in the XPath textbox
                //otherwise only leaf nodes, or for a Multiple Variable only nodes other than "text" nodes
                if (cbLinked.Checked
                    || ((!cbAllowMultiple.Checked) && (nodItem.Nodes.Count == 0))
                    || ((cbAllowMultiple.Checked) && (!nodItem.Text.ToLower().Equals("Text".ToLower()))))
                {
                    // Which nodes may be dragged: with Linked checked, any node; with Allow
                    // Multiple unchecked, only leaf nodes (Nodes.Count == 0); with Allow Multiple
                    // checked, any node whose text is not "text" in any letter case. For example,
                    // with neither box checked, a node that has children is not dragged.
                    DoDragDrop(nodItem, DragDropEffects.Copy);
                }

                nodItem = null;
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "tvXMLPreview_ItemDrag", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        private void txtXPath_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Accepts the drop only when the data is a TreeNode, which means drags started by
                // tvXMLPreview_ItemDrag; other data leaves the effect at None.
                if (e.Data.GetDataPresent(typeof(TreeNode)))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "txtXPath_DragEnter", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Fills the XPath box from a dropped tree node and validates it at once, because a drop
        /// does not pass through txtXPath_Leave.
        /// </summary>
        private void txtXPath_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                pbXPath.Visible = false;
                TreeNode treeNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
                // The node's Tag, not its Text, is copied as the XPath, so tree nodes are expected
                // to carry their path in Tag.
                txtXPath.Text = treeNode.Tag.ToString();

                //Validate XPath
                string strNameSpace = (cbSchema.Tag != null) ? cbSchema.Tag.ToString() : string.Empty;
                if (ValidateXPath(strNameSpace, MsDATA_XML, txtXPath.Text))
                {
                    MbIsValidXPath = true;
                    pbXPath.Image = Resources.checkmark;
                }
                else
                {
                    MbIsValidXPath = false;
                    pbXPath.Image = Resources.invalidicon;
                }
                pbXPath.Visible = true;
                treeNode = null;
            }
            catch (Exception ex)
            {
                // As in txtXPath_Leave, a failure marks the XPath invalid rather than leaving the
                // previous result.
                MbIsValidXPath = false;
                pbXPath.Image = Resources.invalidicon;
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "txtXPath_DragDrop", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Re-applies the dependent controls when Allow Multiple is toggled. Detect Table is shown
        /// when either Allow Multiple or Linked is checked; for example, both unchecked hides it.
        /// </summary>
        private void cbAllowMultiple_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                lblDetectTable.Visible = cbDetectTable.Visible = cbAllowMultiple.Checked || cbLinked.Checked ? true : false;
                // The Detect Table choices are adjusted first, and only then is the value set, so
                // that SetDetectTableValue works against the updated item list.
                AddRemoveChoiceInDetectTable();
                SetDetectTableValue(null, cbLinked.Checked);
            
                txtRepeatingSectionName.Enabled = cbAllowMultiple.Checked;
                txtRepeatingSectionName.Visible = cbAllowMultiple.Checked;
                // Focus moves to the repeating-section box only when it has just become enabled
                // and visible; CanFocus is false otherwise.
                if (txtRepeatingSectionName.CanFocus)
                {
                    txtRepeatingSectionName.Focus();
                }
                // For a non-linked variable that already has an XPath, the check and icon are
                // re-run after the mode change. A linked variable has its XPath box hidden, so it
                // is skipped.
                if (!cbLinked.Checked && !string.IsNullOrEmpty(txtXPath.Text))
                {
                    txtXPath_Leave(null, null);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "cbAllowMultiple_CheckedChanged", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Accepts only TreeNode drags from the preview tree for the repeating-section name.
        /// </summary>
        private void txtNodeName_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(TreeNode)))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "txtNodeName_DragEnter", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        private void txtNodeName_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                //Get the item from source (treeview)
                TreeNode nodItem = (TreeNode)e.Data.GetData(typeof(TreeNode));

                // The node's display Text, not its Tag path, becomes the repeating section name.
                txtRepeatingSectionName.Text = nodItem.Text;
                nodItem = null;
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "txtNodeName_DragDrop", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Copies the dropped node's Text into the linked-section box.
        /// </summary>
        private void txtRelatedSectionName_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                TreeNode treeNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
                txtLinkedSection.Text = treeNode.Text;
                treeNode = null;
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "txtRelatedSectionName_DragDrop", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Accepts only TreeNode drags for the linked-section box.
        /// </summary>
        private void txtRelatedSectionName_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(TreeNode)))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "txtRelatedSectionName_DragEnter", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Normalises and checks the linked-section name when focus leaves the box.
        /// </summary>
        private void txtRelatedSectionName_Leave(object sender, EventArgs e)
        {
            try
            {
                // All spaces are removed before validation; for example "Order Lines" becomes
                // "OrderLines", and that is the text kept in the box.
                txtLinkedSection.Text = txtLinkedSection.Text.Replace(" ", String.Empty);
                if (!ValidateInputString(txtLinkedSection.Text))
                {
                    MessageBox.Show(Resources.frmAddVariable_AlertMessage_LinkedSectionNameValidation, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // After the warning, focus is put back on the box so the user corrects the
                    // name before moving on.
                    if (txtLinkedSection.CanFocus)
                    {
                        txtLinkedSection.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "txtRelatedSectionName_Leave", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Switches the form between XPath-bound and linked-variable layouts. The behaviour differs
        /// between edit mode, where MobjVariableToEdit is set, and add mode.
        /// </summary>
        private void cbLinked_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The Detect Table choices depend on the linked state, so they are refreshed
                // before the visibility is recomputed.
                AddRemoveChoiceInDetectTable();
                lblDetectTable.Visible = cbDetectTable.Visible = cbAllowMultiple.Checked || cbLinked.Checked ? true : false;
                //In Edit Mode
                if (MobjVariableToEdit != null)
                {
                    // The box now differs from the saved variable's Linked flag, so the user is
                    // changing the link type. The linked or XPath controls for the new state are
                    // shown and enabled, and the multiple-related controls are unlocked.
                    if (MobjVariableToEdit.Linked != cbLinked.Checked)
                    {
                        lblLinkedVariables.Visible = cbLinkedVariables.Visible = cbLinkedVariables.Enabled = cbLinked.Checked;
                        lblLinkedSection.Visible = txtLinkedSection.Visible = txtLinkedSection.Enabled = cbLinked.Checked;
                        lblXPath.Visible = txtXPath.Enabled = txtXPath.Visible = pbXPath.Visible = !cbLinked.Checked;
                        cbAllowMultiple.Enabled = txtRepeatingSectionName.Enabled = true;

                        if (cbLinked.Checked)
                        {
                            // Fills the linked-variable list from the active Word document. The
                            // name passed is the prefixed form of this variable's own name, the
                            // same form AddVariableToCollection stores.
                            Word.Document activeDocument = Globals.ThisAddIn.Application.ActiveDocument;
                            PopulateLinkedVariables(activeDocument, Properties.Resources.frmAddVariable_lblCPT + txtName.Text);
                        }
                    }
                    else
                    {
                        // The box has been toggled back to the saved state, so the stored settings
                        // are restored and these controls are locked again. Editing the link
                        // target, XPath or multiplicity is allowed only while changing link type.
                        cbLinkedVariables.Enabled = txtLinkedSection.Enabled = txtXPath.Enabled = false;
                        cbAllowMultiple.Enabled = txtRepeatingSectionName.Enabled = false;
                        lblLinkedVariables.Visible = cbLinkedVariables.Visible = cbLinked.Checked;
                        lblLinkedSection.Visible = txtLinkedSection.Visible = cbLinked.Checked;
                        lblXPath.Visible = txtXPath.Visible = pbXPath.Visible = !cbLinked.Checked;
                        
                        if (!string.IsNullOrEmpty(MobjVariableToEdit.LinkedVariable))
                        {
                            cbLinkedVariables.SelectedItem = MobjVariableToEdit.LinkedVariable;
                        }

                        // Setting Checked here can raise cbAllowMultiple_CheckedChanged, which
                        // re-runs the Detect Table logic for the restored value.
                        cbAllowMultiple.Checked = MobjVariableToEdit.AllowMultiple;
                        txtRepeatingSectionName.Text = MobjVariableToEdit.RepeatingSectionName;
                    }
                    // The repeating-section box follows Allow Multiple in both edit branches.
                    txtRepeatingSectionName.Visible = cbAllowMultiple.Checked;
                }

                //In Add Mode
                if (MobjVariableToEdit == null)
                {
                    // In add mode, the XPath status icon is shown only when there is XPath text to
                    // have a status and the variable is not linked.
                    pbXPath.Visible = (!string.IsNullOrEmpty(txtXPath.Text) && !cbLinked.Checked) ? true : false;
                    lblXPath.Visible = txtXPath.Enabled = txtXPath.Visible = !cbLinked.Checked;

                    if (cbLinked.Checked)
                    {
                        Word.Document activeDocument = Globals.ThisAddIn.Application.ActiveDocument;
                        PopulateLinkedVariables(activeDocument, Properties.Resources.frmAddVariable_lblCPT + txtName.Text);
                    }

                    lblLinkedVariables.Visible = cbLinkedVariables.Enabled = cbLinkedVariables.Visible = cbLinked.Checked;
                    lblLinkedSection.Visible = txtLinkedSection.Enabled = txtLinkedSection.Visible = cbLinked.Checked;
                }
            }
            catch (Exception ex)
            {
            Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "cbLinked_CheckedChanged", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        /// <summary>
        /// A different link target can change which Detect Table choices apply, so the list is
        /// rebuilt on each selection change.
        /// </summary>
        private void cbLinkedVariables_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AddRemoveChoiceInDetectTable();
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "cbLinkedVariables_SelectedIndexChanged", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Reacts to checking or unchecking entries in the variable-properties list. ItemCheck
        /// fires before the check state changes, so e.NewValue is the state about to take effect.
        /// The item acted on is taken from SelectedItem, not from e.Index.
        /// </summary>
        private void clbVariableProperties_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                CheckedListBox clVariables = sender as CheckedListBox;
                if (clVariables.SelectedItem != null)
                {
                    if ((clVariables.SelectedItem.Equals(Resources.frmAddVariable_cbShowPlaceholderText)) && (e.NewValue == CheckState.Checked))
                    {
                        txtPlaceholderText.Enabled = true;
                        // When placeholder text is switched on and the box is empty, a default is
                        // built from the display name; for example a display name "Due Date" gives
                        // "Enter Due Date". Existing placeholder text is kept.
                        txtPlaceholderText.Text = (!string.IsNullOrEmpty(txtDisplayName.Text) && (string.IsNullOrEmpty(txtPlaceholderText.Text))) ? string.Format("Enter {0}", txtDisplayName.Text) : txtPlaceholderText.Text;
                    }
                    else if ((clVariables.SelectedItem.Equals(Resources.frmAddVariable_cbShowPlaceholderText)) && (e.NewValue == CheckState.Unchecked))
                    {
                        // Turning the option off clears the text as well as disabling the box, so
                        // a stale placeholder is not saved.
                        txtPlaceholderText.Text = string.Empty;
                        txtPlaceholderText.Enabled = false;
                    }
                    else if (clVariables.SelectedItem.Equals(Resources.frmAddVariable_cbAllowCCDeletion))
                    {
                        // The remaining cases pass the new state to helpers that show or hide
                        // dependent options in the same list.
                        ShowHideDeleteAllInstancesCheckbox(e.NewValue);
                    }
                    else if (clVariables.SelectedItem.Equals(Resources.frmAddVariable_cbShowMarkAsKey))
                    {
                        ShowHideMarkAllItemsAsKey(e.NewValue);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "clbVariableProperties_ItemCheck", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Lets the user pick an icon file, accepting only images of at most 16 by 16 pixels.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    if (!string.IsNullOrEmpty(txtIconPath.Text))
                    {
                        // Starts the dialog at the currently chosen icon path, if there is one.
                        dialog.FileName = txtIconPath.Text;
                    }
                    dialog.Filter = Properties.Resources.frmAddVariable_btnBrowse_IconFilter;

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        Bitmap bitMap = new Bitmap(dialog.FileName);
                        // Either dimension over 16 rejects the image; for example 16x16 is
                        // accepted, while 32x16 and 16x20 are refused with a warning, and the
                        // previous path and image stay.
                        if (bitMap.Width > 16 || bitMap.Height > 16)
                        {
                            MessageBox.Show(Resources.frmAddVariable_AlertMessage_btnBrowse, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // The accepted bitmap is kept in pbIconSelector, and
                            // AddVariableToCollection later converts it to bytes for the
                            // variable's Icon.
                            txtIconPath.Text = dialog.FileName;
                            pbIconSelector.Image = bitMap;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "btnBrowse_Click", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Loads the chosen schema: finds its custom XML part in the active document and stores the
        /// part's XML, tree view and namespace. XPath validation reads all three.
        /// </summary>
        private void cbSchema_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbSchema.SelectedItem != null)
                {
                    //Get the information about schema
                    string customXMLPartID = cbSchema.SelectedValue.ToString().Split(new string[] { "||" },
                                                        StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
                    Word.Document activeDocument = Globals.ThisAddIn.Application.ActiveDocument;
                    CustomXMLPart customXML = activeDocument.CustomXMLParts.SelectByID(customXMLPartID);
                    // If the ID matches no part in the document, the previous XML, tree and
                    // namespace are left unchanged.
                    if (customXML != null)
                    {
                        //Populate the node tree of imported schema
                        MsDATA_XML = customXML.XML;
                        PopulateTreeView(customXML);
                        // The namespace is stored in the combobox Tag, where txtXPath_Leave and
                        // AddVariableToCollection read it.
                        cbSchema.Tag = customXML.NamespaceURI;
                    }
                    activeDocument = null;
                }
                else
                {
                    //If none of the schema is selected clear the tree view
                    tvXMLPreview.Nodes.Clear();
                }

                //If XPath is already present validate template.
                if (!string.IsNullOrEmpty(txtXPath.Text))
                {
                    // An existing XPath is re-checked against the newly selected schema so that
                    // the icon is not left showing the old schema's result.
                    txtXPath_Leave(null, null);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "cbSchema_SelectedIndexChanged", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Method to display tool tip for combobox items format:
        /// (Name of CustomXMLPart : Type of CustomXMLPart)
        /// </summary>
        private void cbSchema_MouseHover(object sender, EventArgs e)
        {
            // Splits the same "id||namespace" value as the selection handler; the last piece is
            // the namespace, so a value with no "||" shows the same text as both ID and namespace.
            ComboBox cbSchemaList = sender as ComboBox;
            try
            {
                if (cbSchemaList.SelectedItem != null)
                {
                    string customXMLPartID = cbSchemaList.SelectedValue.ToString().Split(new string[] { "||" },
                                                        StringSplitOptions.RemoveEmptyEntries).FirstOrDefault(); //CustomXMLPart.ID
                    string customXMLNamespace = cbSchemaList.SelectedValue.ToString().Split(new string[] { "||" },
                                                        StringSplitOptions.RemoveEmptyEntries).LastOrDefault(); //NamespaceURI
                    string toolTipInfo = string.Format("Name: {0}\nNamespace: {1}\n{2} {3}", cbSchemaList.Text, customXMLNamespace, Properties.Resources.ComboBox_TooltipText_CustomXMLPartID, customXMLPartID);
                    ttComboBoxItem.SetToolTip(this.cbSchema, toolTipInfo);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "cbSchema_MouseHover", ex.ToString(), Utils.LogLevel.Error, true);
            }
            finally
            {
                // Runs whether or not building the tooltip failed.
                ttComboBoxItem.Hide(cbSchemaList);
            }
        }

        /// <summary>
        /// Method to expand all the sub nodes of the selected node. 
        /// If none of the node is selected then expands the whole tree structure.
        /// </summary>
        private void llbExpand_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Does nothing on an empty tree, because Nodes[0] below would fail.
                if (tvXMLPreview.Nodes.Count != 0)
                {
                    if (tvXMLPreview.SelectedNode != null)
                    {
                        tvXMLPreview.SelectedNode.ExpandAll();
                    }
                    else
                    {
                        tvXMLPreview.ExpandAll();
                        // After the whole tree is expanded, the first root node is scrolled into
                        // view, so the view starts at the top rather than wherever expansion left
                        // it.
                        tvXMLPreview.Nodes[0].EnsureVisible();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "llbExpand_LinkClicked", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Method to collapse all the sub nodes of the selected node. 
        /// If none of the node is selected then collapses the whole tree structure.
        /// </summary>
        private void llbCollapse_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (tvXMLPreview.Nodes.Count != 0)
                {
                    if (tvXMLPreview.SelectedNode != null)
                    {
                        // Collapse on a single node hides its children but keeps their own
                        // expanded state, unlike CollapseAll on the whole tree.
                        tvXMLPreview.SelectedNode.Collapse();
                    }
                    else
                    {
                        tvXMLPreview.CollapseAll();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "llbCollapse_LinkClicked", ex.ToString(), Utils.LogLevel.Error, true);
            }
        }
        #endregion All Events

        #region Private Methods

        /// <summary>
        /// Method to add entry of Variable in the LocalStore (XML)
        /// </summary>
        /// <param name="PobjVariables">Current instanse of Variables</param>
        /// <param name="PiInserAtIndex">New Variables will be hold at PiInserAtIndex in the list</param>
        /// <param name="PobjUpdatedVariable">New Variable added</param>
        /// <param name="PobjVariableID">Unique guid for the Variable</param>
        private Model.Variables AddVariableToCollection(Model.Variables PobjVariables,
                    int PiInserAtIndex, out Model.Variable PobjUpdatedVariable, Guid PobjVariableID)
        {
            // Creates a new Model.Variable from the form controls, inserts it into
            // PobjVariables.Variable at PiInserAtIndex and returns the same collection, with the
            // new variable also returned through the out parameter. The index must be between 0
            // and the list count, or Insert throws.
            if (PobjVariables.Variable == null)
            {
                PobjVariables.Variable = new List<Model.Variable>();
            }

            Model.Variable objVariable = new Model.Variable();
            // The namespace comes from cbSchema.Tag only while a schema value is selected; for a
            // linked variable it is replaced further down by the linked variable's namespace.
            objVariable.CustomXMLPartNamespace = (cbSchema.SelectedValue != null && cbSchema.Tag != null) ?
                                                        cbSchema.Tag.ToString() : string.Empty;
            // The part ID is the first piece of the "id||namespace" combobox value, or empty when
            // no schema is selected.
            string customXMLPartID = (cbSchema.SelectedValue != null)
                                        ? cbSchema.SelectedValue.ToString().Split(new string[] { "||" },
                                            StringSplitOptions.RemoveEmptyEntries).FirstOrDefault()
                                        : string.Empty;
            objVariable.CustomXMLPartID = customXMLPartID;
            // The stored name is the resource prefix followed by the trimmed name; the same
            // prefixed form is used when looking up linked variables.
            objVariable.VariableName = Resources.frmAddVariable_lblCPT + txtName.Text.Trim();
            objVariable.DisplayName = txtDisplayName.Text;
            objVariable.ID = PobjVariableID;
            if (pbIconSelector.Image != null)
            {
                // The icon chosen in btnBrowse_Click is stored as a byte array.
                objVariable.Icon = (byte[])new ImageConverter().ConvertTo(pbIconSelector.Image, typeof(byte[]));
            }
            objVariable.Type = cbDataType.SelectedValue.ToString();
            // Detect Table is recorded only for multiple or linked variables; otherwise the
            // literal "Not Applicable" is stored. In the first case a Detect Table item must be
            // selected.
            objVariable.DetectTable = (cbAllowMultiple.Checked || cbLinked.Checked) ? cbDetectTable.SelectedItem.ToString() : "Not Applicable";
            objVariable.Tags = txtTags.Text;
            objVariable.IsActive = cbIsActive.Checked;
            objVariable.Description = txtDescription.Text;

            //Variable Properties
            if (clbVariableProperties.Items.Count != 0)
            {
                // Each property is true only when its entry is both present in the list and
                // checked; an entry not shown for the current data type gives false.
                objVariable.AllowCCEditing = (clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbAllowCCEditing)) ? clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbAllowCCEditing) : false;
                objVariable.DeleteAllReusedInstances = (clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbDeleteAllReusedInstances)) ? clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbDeleteAllReusedInstances) : false;
                objVariable.ShowMarkAsKey = (clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbShowMarkAsKey)) ? clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbShowMarkAsKey) : false;
                objVariable.MarkAllItemsAsKey = (clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbMarkAllItemsAsKey)) ? clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbMarkAllItemsAsKey) : false;
                objVariable.AllowCCDeletion = (clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbAllowCCDeletion)) ? clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbAllowCCDeletion) : false;
                objVariable.ShowPlaceholderText = (clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbShowPlaceholderText)) ? clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbShowPlaceholderText) : false;
                if (cbDataType.SelectedItem != null)
                {
                    // The data type is matched either by its resource key or by its displayed
                    // text, so Allow Carriage Return is saved only for text variables.
                    if (cbDataType.SelectedValue.Equals("Variable_DataType_Text") || cbDataType.Text.Equals(Resources.Variable_DataType_Text))
                    {
                        objVariable.AllowCarriageReturn = (clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbAllowCarraigeReturn)) ? clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbAllowCarraigeReturn) : false;
                    }
                }

                if (cbDataType.SelectedItem != null)
                {
                    // Likewise, Allow User Input is saved only for the choice data type.
                    if (cbDataType.SelectedValue.Equals("Variable_DataType_Choice") || cbDataType.Text.Equals(Resources.Variable_DataType_Choice))
                    {
                        objVariable.AllowUserInput = (clbVariableProperties.Items.Contains(Resources.frmAddVariable_cbAllowUserInput)) ? clbVariableProperties.CheckedItems.Contains(Resources.frmAddVariable_cbAllowUserInput) : false;
                    }
                }
                objVariable.SyncXMLOnDocumentSave = false;
            }
            objVariable.PlaceholderText = txtPlaceholderText.Text;
            
            int textLength = 0;
            // A length that is empty or does not parse as an integer is stored as 0; for example
            // "12" gives 12, and "abc" or "" gives 0.
            if (!string.IsNullOrEmpty(txtTextLength.Text) && int.TryParse(txtTextLength.Text, out textLength))
            {
                objVariable.TextLength = textLength;
            }
            else
            {
                objVariable.TextLength = 0;
            }
            objVariable.AllowMultiple = cbAllowMultiple.Checked;
            // The repeating section name is kept only when Allow Multiple is checked, so a value
            // left in a hidden box is not saved.
            objVariable.RepeatingSectionName = (cbAllowMultiple.Checked) ? txtRepeatingSectionName.Text : string.Empty;

            objVariable.Choices = rtbChoiceItems.Text;

            if (cbLinkedVariables.SelectedItem != null && cbLinked.Checked)
            {
                // The linked-variables combobox items are key/value pairs whose Key is the name of
                // the variable being linked to.
                KeyValuePair<string, string> objItem = (KeyValuePair<string, string>)cbLinkedVariables.SelectedItem;
                objVariable.LinkedVariable = objItem.Key;
                // The linked variable inherits the namespace of the existing variable with that
                // name in the same collection; with no match, FirstOrDefault gives null.
                objVariable.CustomXMLPartNamespace = PobjVariables.Variable.Where(x => x.VariableName.Equals(objItem.Key)).Select(x => x.CustomXMLPartNamespace).FirstOrDefault();
            }
            
            if (cbDefaultStyle.SelectedItem != null)
            {
                objVariable.DefaultStyle = cbDefaultStyle.SelectedItem.ToString();
            }
            if (cbDateFormat.SelectedItem != null)
            {
                // The display and storage formats are saved only for the date data type, even if a
                // format is still selected from an earlier type choice.
                if (cbDataType.SelectedValue.Equals("Variable_DataType_Date") || cbDataType.Text.Equals(Resources.Variable_DataType_Date))
                {
                    objVariable.DisplayFormat = cbDateFormat.SelectedItem.ToString();
                }
            }
            if (cbDateStorageFormat.SelectedItem != null)
            {
                if (cbDataType.SelectedValue.Equals("Variable_DataType_Date") || cbDataType.Text.Equals(Resources.Variable_DataType_Date))
                {
                    objVariable.DateStorageFormat = cbDateStorageFormat.SelectedItem.ToString();
                }
            }
            objVariable.Linked = cbLinked.Checked;
            // The variable is inserted only after every field is set, so the list never holds a
            // half-built entry from this method.
            PobjVariables.Variable.Insert(PiInserAtIndex, objVariable);

            PobjUpdatedVariable = objVariable;
            objVariable = null;
            return PobjVariables;
        }

        /// <summary>
        /// //Method to append the error message of textbox input fields to the string builder
        /// PbIsFocusSet:   Out param - state the set focus on respective control
        /// PsbRequiredFields:  string builder having all error messages for required field(s) gathreded so far
        /// LabelText:  Text/Caption associated with the control
        /// LobjTextBox:    Required Textbox control
        /// Return: Appended string builder containing all error messages for required field(s) 
        /// </summary> 
        private StringBuilder AddWarningMessage(out bool PbIsFocusSet, StringBuilder PsbRequiredFields,
                                                TextBox LobjTextBox, string PsLabelText)
        {
            // PbIsFocusSet starts true and is set false only when this call adds the first
            // message. In that case focus goes to this control, so across a series of calls only
            // the first empty field is focused.
            PbIsFocusSet = true;
            // Whitespace-only text counts as empty.
            if (string.IsNullOrEmpty(LobjTextBox.Text.Trim()))
            {
                if (string.IsNullOrEmpty(PsbRequiredFields.ToString()))
                {
                    PbIsFocusSet = false;
                    // An empty builder means this is the first missing field, so the heading line
                    // is written once before the first item.
                    PsbRequiredFields.AppendLine(Resources.frmAddVariable_AlertMessage_EmptyRequiredFields);
                }
                // Label punctuation and mnemonic markers are removed for the list entry; for
                // example "&Name:*" is listed as "Name".
                PsLabelText = PsLabelText.Replace(":", "").Replace("*","").Replace("&","");
                PsbRequiredFields.AppendLine("\t- " + PsLabelText);

                // If the first empty control cannot take focus, PbIsFocusSet is returned as false.
                if (!PbIsFocusSet && LobjTextBox.CanFocus)
                {
                    LobjTextBox.Focus();
                    PbIsFocusSet = true;
                }
            }
            return PsbRequiredFields;
        }

        /// <summary>
        /// Method to append the error message of combobox input fields to the string builder
        /// PbIsFocusSet:   Out param - state the set focus on respective control
        /// PsbRequiredFields:  string builder having all error messages for required field(s) gathreded so far
        /// LabelText:  Text/Caption associated with the control
        /// LobjComboBox:    Required combobox control
        /// Return: Appended string builder containing all error messages for required field(s) 
        /// </summary> 
        private StringBuilder AddWarningMessage(out bool PbIsFocusSet, StringBuilder PsbRequiredFields,
                                                ComboBox LobjComboBox, string PsLabelText)
        {
            // Same rules as the TextBox overload, but a combobox counts as missing when it has no
            // selected item, whatever its typed text.
            PbIsFocusSet = true;
            if (LobjComboBox.SelectedItem == null)
            {
                if (string.IsNullOrEmpty(PsbRequiredFields.ToString()))
                {
                    PbIsFocusSet = false;
                    PsbRequiredFields.AppendLine(Resources.frmAddVariable_AlertMessage_EmptyRequiredFields);
                }
                // Only ":" and "*" are removed here; an "&" in the label is kept.
                PsLabelText = PsLabelText.Replace(":", "");
                PsLabelText = PsLabelText.Replace("*", "");
                PsbRequiredFields.AppendLine("\t- " + PsLabelText);

                if (!PbIsFocusSet && LobjComboBox.CanFocus)
                {
                    LobjComboBox.Focus();
                    PbIsFocusSet = true;
                }
            }
            return PsbRequiredFields;
        }
        #endregion Private Methods
    }
}
