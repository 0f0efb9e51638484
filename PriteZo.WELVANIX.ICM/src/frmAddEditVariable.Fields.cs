/*
 * Fills the variable add/edit dialog and keeps its controls in step with each other.
 * PopulateFieldsFromVariableToEdit copies a Variable into text boxes, combo boxes and the
 * clbVariableProperties checklist. It expects LoadDataTypes to have filled MobjDataTypes and bound
 * cbDataType, and the checklist, detect-table and remote add-in items to exist already, because
 * items are matched by their display text. ResetVisiblityOfFields switches the form between the
 * SharePoint data type, which lists content-type properties of the active Word document, and every
 * other type. Event handlers keep dependent checklist entries, the remote add-in text, the
 * exclusive-value options and the detect-table options consistent while the user edits.
 */
using log4net;
using Microsoft.Office.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;

namespace PriteZo.WELVANIX.ICM
{
	public partial class frmAddEditVariable : Form
	{
		/// <summary>
		/// Sets the properties to bind for this Variable.
		/// </summary>
		/// <param name="PobjVariable">The variable.</param>
		private void PopulateFieldsFromVariableToEdit(Variable PobjVariable)
		{
			// Strips the frmAddVariable_lblCPT resource prefix for display. For example, a prefix
			// of length 2 on a name of length 7 leaves the last 5 characters, and a name without
			// the prefix is shown unchanged.
			txtName.Text = PobjVariable.VariableName.StartsWith(Properties.Resources.frmAddVariable_lblCPT) ? PobjVariable.VariableName.Substring(Properties.Resources.frmAddVariable_lblCPT.Length, PobjVariable.VariableName.Length - Properties.Resources.frmAddVariable_lblCPT.Length) : PobjVariable.VariableName;
			txtDisplayName.Text = PobjVariable.DisplayName;
			// A Type held as a key is selected by value, so the combo shows its localized text. A
			// Type held as display text fails ContainsKey and goes to the else branch, where
			// setting Text matches it against the displayed values.
			if (MobjDataTypes.ContainsKey(PobjVariable.Type))
			{
				cbDataType.SelectedValue = PobjVariable.Type;
			}
			else
			{
				cbDataType.Text = PobjVariable.Type;
			}
			txtTags.Text = PobjVariable.Tags;
			cbIsActive.Checked = Convert.ToBoolean(PobjVariable.IsActive);
			txtDescription.Text = PobjVariable.Description;
			cbAllowMultiple.Checked = Convert.ToBoolean(PobjVariable.AllowMultiple);
			// Checklist items are set only when the list has items. SetItemChecked skips any label
			// the list does not contain, so options removed for the current data type are left
			// alone.
			if (clbVariableProperties.Items.Count != 0)
			{
				SetItemChecked(Properties.Resources.frmAddVariable_cbAllowCCEditing, Convert.ToBoolean(PobjVariable.AllowCCEditing));
				SetItemChecked(Properties.Resources.frmAddVariable_cbCopyParagraphFormatting, Convert.ToBoolean(PobjVariable.CopyParagraphFormatting));
				SetItemChecked(Properties.Resources.frmAddVariable_cbResetNumberingOnSynch, Convert.ToBoolean(PobjVariable.ResetNumberingOnSynch));
				SetItemChecked(Properties.Resources.frmAddVariable_cbAllowCarraigeReturn, Convert.ToBoolean(PobjVariable.AllowCarriageReturn));
				SetItemChecked(Properties.Resources.frmAddVariable_cbAllowCCDeletion, Convert.ToBoolean(PobjVariable.AllowCCDeletion));
				// Passes ShowHideDeleteAllInstancesCheckbox the same state the AllowCCDeletion
				// item was just given.
				CheckState lesObjCheckState = PobjVariable.AllowCCDeletion ? CheckState.Checked : CheckState.Unchecked;
				ShowHideDeleteAllInstancesCheckbox(lesObjCheckState);
				SetItemChecked(Properties.Resources.frmAddVariable_cbShowPlaceholderText, Convert.ToBoolean(PobjVariable.ShowPlaceholderText));
				SetItemChecked(Properties.Resources.frmAddVariable_cbIsNumeric, Convert.ToBoolean(PobjVariable.Numeric));
				SetItemChecked(Properties.Resources.frmAddVariable_cbAllowUserInput, Convert.ToBoolean(PobjVariable.AllowUserInput));
				SetItemChecked(Properties.Resources.Ms_Allow_multiple_values, Convert.ToBoolean(PobjVariable.AllowMultipleValues));
				SetItemChecked(Properties.Resources.frmAddVariable_cbDeleteAllReusedInstances, Convert.ToBoolean(PobjVariable.DeleteAllReusedInstances));

				CheckState lblCheckState = PobjVariable.ShowMarkAsKey || PobjVariable.MarkAllItemsAsKey ? CheckState.Checked : CheckState.Unchecked;
				SetItemChecked(Properties.Resources.frmAddVariable_cbShowMarkAsKey, Convert.ToBoolean(PobjVariable.ShowMarkAsKey));
				SetItemChecked(Properties.Resources.frmAddVariable_cbMarkAllItemsAsKey, Convert.ToBoolean(PobjVariable.MarkAllItemsAsKey));

				rtbChoiceItems.Text = PobjVariable.Choices;
				// The delimiter and exclusive-value fields apply only when both multiple values
				// and user input are checked. This test reads back the states set just above, so
				// those SetItemChecked calls must run first.
				if (clbVariableProperties.CheckedItems.Contains(Properties.Resources.Ms_Allow_multiple_values) && clbVariableProperties.CheckedItems.Contains(Properties.Resources.frmAddVariable_cbAllowUserInput))
				{
					lblDeli.Visible = txtdeli.Visible = true;
					txtdeli.Text = PobjVariable.Delimiter;
					if (rtbChoiceItems.Text.Length > 0)
					{
						lblExclusiveValue.Visible = cbExclusiveValue.Visible = true;
						// Each line of the choices box becomes an exclusive-value option.
						// ExclusiveValue is assigned as text only after those options exist.
						List<string> listOfValues = rtbChoiceItems.Lines.OfType<string>().ToList();
						AddExclusiveValues(listOfValues);
						cbExclusiveValue.Text = PobjVariable.ExclusiveValue;
					}
				}
			}
			txtPlaceholderText.Text = PobjVariable.PlaceholderText;
			// An edited Image, CheckBox or SharePoint variable cannot change type. Each type is
			// compared with both its resource key and its display text, because Type may hold
			// either form.
			cbDataType.Enabled = !(PobjVariable.Type.Equals("Variable_DataType_Image") || PobjVariable.Type.Equals(Properties.Resources.Variable_DataType_Image) ||
				PobjVariable.Type.Equals("Variable_DataType_CheckBox") || PobjVariable.Type.Equals(Properties.Resources.Variable_DataType_CheckBox) ||
				PobjVariable.Type.Equals("Variable_DataType_SharePoint") || PobjVariable.Type.Equals("SharePoint"));
			cbSPMetadata.Enabled = !(PobjVariable.Type.Equals("Variable_DataType_SharePoint") || PobjVariable.Type.Equals("SharePoint"));
			txtRepeatingSectionName.Text = PobjVariable.RepeatingSectionName;
			// Repeat settings and the linked-variable choice are read-only while editing.
			cbAllowMultiple.Enabled = false;
			txtRepeatingSectionName.Enabled = false;
			cbLinked.Checked = PobjVariable.Linked;
			cbLinkedVariables.Enabled = false;
			txtTextLength.Text = PobjVariable.TextLength.ToString();
			// The linked-variable list is loaded only for a linked variable that has a target, and
			// a selection is tried only if loading produced items.
			if (PobjVariable.Linked && !string.IsNullOrEmpty(PobjVariable.LinkedVariable))
			{
				PopulateLinkedVariables(Globals.ThisAddIn.Application.ActiveDocument, PobjVariable.VariableName);
				if (cbLinkedVariables.Items.Count != 0)
				{
					cbLinkedVariables.SelectedValue = PobjVariable.LinkedVariable;
				}
			}
			// Image and CheckBox types never get a default style. For other types, an empty style
			// leaves the current selection as it is.
			if (!(PobjVariable.Type.Equals("Variable_DataType_Image") || PobjVariable.Type.Equals(Properties.Resources.Variable_DataType_Image) ||
				PobjVariable.Type.Equals("Variable_DataType_CheckBox") || PobjVariable.Type.Equals(Properties.Resources.Variable_DataType_CheckBox)) &&
				!string.IsNullOrEmpty(PobjVariable.DefaultStyle))
			{
				cbDefaultStyle.SelectedItem = PobjVariable.DefaultStyle;
			}
			if (PobjVariable.Type.Equals("Variable_DataType_Date") || PobjVariable.Type.Equals(Properties.Resources.Variable_DataType_Date))
			{
				if (!string.IsNullOrEmpty(PobjVariable.DisplayFormat))
				{
					cbDateFormat.SelectedItem = PobjVariable.DisplayFormat;
				}
				if (!string.IsNullOrEmpty(PobjVariable.DateStorageFormat))
				{
					cbDateStorageFormat.SelectedItem = PobjVariable.DateStorageFormat;
				}
			}

			// Falls back to "Not Applicable" when the stored value is empty or is not among the
			// current options.
			SetDetectTableValue(PobjVariable.DetectTable);
			string lsVariablePartOfSet = string.Empty;
			// For a variable that Utility.IsVariablePartOfSet reports as belonging to a set, the
			// first detect-table option is removed. This happens after the selection above has
			// been made.
			if (MobjVariableToEdit != null && Utility.IsVariablePartOfSet(MobjVariableToEdit, out lsVariablePartOfSet))
			{
				cbDetectTable.Items.RemoveAt(0);
			}
			// For SharePoint variables, ResetVisiblityOfFields first rebuilds the metadata list
			// from cbDataType.SelectedValue, and only then is the stored Metadata text applied.
			if (PobjVariable.Type.Equals("Variable_DataType_SharePoint") || PobjVariable.Type.Equals("SharePoint"))
			{
				cbSPMetadata.Visible = true;
				ResetVisiblityOfFields();
				cbSPMetadata.Text = PobjVariable.Metadata;
			}
			if (PobjVariable.Icon != null)
			{
				// Icon holds image bytes, which are decoded through a MemoryStream.
				pbIconSelector.Image = Image.FromStream(new MemoryStream(PobjVariable.Icon));
			}
			// An unlinked variable shows its remote add-in. An exact match in the list is
			// selected; otherwise "Custom" is selected, so the free-text box keeps the stored
			// value. A linked variable hides both remote add-in controls and clears the text.
			if (!cbLinked.Checked)
			{
				txtRemoteAddIn.Text = PobjVariable.RemoteAddin;
				if (cbRemoteAddIn.FindStringExact(PobjVariable.RemoteAddin) != -1)
				{
					cbRemoteAddIn.SelectedIndex = cbRemoteAddIn.FindStringExact(PobjVariable.RemoteAddin);
					return;
				}
				else if (cbRemoteAddIn.FindStringExact("Custom") != -1)
				{
					cbRemoteAddIn.SelectedIndex = cbRemoteAddIn.FindStringExact("Custom");
					return;
				}
			}
			else
			{
				cbRemoteAddIn.Visible = false;
				txtRemoteAddIn.Visible = false;
				txtRemoteAddIn.Text = string.Empty;
				if (cbRemoteAddIn.FindStringExact("Custom") != -1)
				{
					cbRemoteAddIn.SelectedIndex = cbRemoteAddIn.FindStringExact("Custom");
				}
			}
		}

		/// <summary>
		/// Picks the detect-table selection in order: the stored value if the list contains it,
		/// else "Same row as parent" for a linked caller, else "Not Applicable". For example, an
		/// empty value with PbIsLinked true selects "Same row as parent".
		/// </summary>
		private void SetDetectTableValue(string PsDetectTableValue, bool PbIsLinked = false)
		{
			if (!string.IsNullOrEmpty(PsDetectTableValue) && cbDetectTable.Items.Contains(PsDetectTableValue))
			{
				cbDetectTable.SelectedItem = PsDetectTableValue;
			}
			else if (PbIsLinked)
			{
				cbDetectTable.SelectedItem = "Same row as parent";
			}
			else
			{
				cbDetectTable.SelectedItem = "Not Applicable";
			}
		}

		/// <summary>
		/// Populates the date format values.
		/// </summary>
		private void PopulateDateFormatValues()
		{
			cbDateFormat.Items.Clear();
			// Options come from one semicolon-separated resource string. Empty pieces, such as
			// those from a trailing semicolon, are dropped, and the earlier Clear prevents
			// duplicates on a repeated call.
			var ds = Properties.Resources.frmAddVariable_DateFormat_Values.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList();
			foreach (string ltr in ds)
			{
				cbDateFormat.Items.Add(ltr);
			}
		}

		/// <summary>
		/// Populates the date storage format values.
		/// </summary>
		private void PopulateDateStorageFormatValues()
		{
			// Clearing first lets this run more than once without repeating the three fixed
			// storage options.
			cbDateStorageFormat.Items.Clear();
			cbDateStorageFormat.Items.Add(Properties.Resources.frmAddVariable_cbDateStorageFormat_TextOnly);
			cbDateStorageFormat.Items.Add(Properties.Resources.frmAddVariable_cbDateStorageFormat_DateOnly);
			cbDateStorageFormat.Items.Add(Properties.Resources.frmAddVariable_cbDateStorageFormat_DateAndTime);
		}

		/// <summary>
		/// A label that is not in the checklist is ignored, so callers can set options that the
		/// current data type has removed.
		/// </summary>
		private void SetItemChecked(string PobjItem, bool PbIsChecked)
		{
			int lnItemIndex = GetItemIndex(PobjItem);
			if (lnItemIndex < 0)
				return;
			clbVariableProperties.SetItemChecked(lnItemIndex, PbIsChecked);
		}

		/// <summary>
		/// Compares each item's ToString with the label using ordinal, case-sensitive string
		/// equality. Returns the index of the first match, or -1 when nothing matches.
		/// </summary>
		private int GetItemIndex(string PobjItem)
		{
			int lnIndex = 0;
			foreach (object lobjItem in this.clbVariableProperties.Items)
			{
				if (PobjItem == lobjItem.ToString())
					return lnIndex;

				lnIndex++;
			}
			return -1;
		}

		#region DataType
		/// <summary>
		/// Initializes the values in the Data type combo box.
		/// </summary>
		/// <param name="PobjVariable">The variable (used to determine whether to include editing only datatypes, namely Image and CheckBox)</param>
		private void LoadDataTypes(Variable PobjVariable)
		{
			// Detaching the data source first lets the combo be rebound after MobjDataTypes is
			// replaced.
			cbDataType.DataSource = null;
			this.MobjDataTypes = new Dictionary<string, string>();
			MobjDataTypes.Add("Variable_DataType_Text", Properties.Resources.Variable_DataType_Text);
			MobjDataTypes.Add("Variable_DataType_RichText", Properties.Resources.Variable_DataType_RichText);
			MobjDataTypes.Add("Variable_DataType_Date", Properties.Resources.Variable_DataType_Date);
			MobjDataTypes.Add("Variable_DataType_Choice", Properties.Resources.Variable_DataType_Choice);
			// Image, CheckBox and SharePoint are offered for a new variable (null) or when the
			// edited variable already has that type. An existing variable therefore never sees
			// them as new targets.
			if (PobjVariable == null || PobjVariable.Type.Equals("Variable_DataType_Image") || PobjVariable.Type.Equals(Properties.Resources.Variable_DataType_Image))
			{
				MobjDataTypes.Add("Variable_DataType_Image", Properties.Resources.Variable_DataType_Image);
			}
			if (PobjVariable == null || PobjVariable.Type.Equals("Variable_DataType_CheckBox") || PobjVariable.Type.Equals(Properties.Resources.Variable_DataType_CheckBox))
			{
				MobjDataTypes.Add("Variable_DataType_CheckBox", Properties.Resources.Variable_DataType_CheckBox);
			}
			if (PobjVariable == null || PobjVariable.Type.Equals("Variable_DataType_SharePoint") || PobjVariable.Type.Equals("SharePoint"))
			{
				// SharePoint uses a fixed display text rather than a resource.
				MobjDataTypes.Add("Variable_DataType_SharePoint", "SharePoint");
			}
			cbDataType.ValueMember = "Key";
			cbDataType.DisplayMember = "Value";
			if (MobjDataTypes != null && MobjDataTypes.Count != 0)
			{
				// Binds a list of key/value pairs sorted by display text. Key becomes
				// SelectedValue and Value is what the user sees.
				cbDataType.DataSource = new BindingSource(MobjDataTypes.OrderBy(x => x.Value).ToList(), null);
			}
		}
		#endregion

		#region RemoteAddin
		/// <summary>
		/// Initializes the values in the RemoteAddin combo box on form load.
		/// </summary>
		/// <param name="PobjVariable">The variable (null when a new variable is added)</param>
		private void LoadRemoteAddinID(Variable PobjVariable)
		{
			// Wraps the IDs from ICPTRemoteAddinUtility with an empty entry and a "Custom" entry.
			// The later sort places the empty string first.
			this.MobjRemoteAddinIDs.Add(string.Empty);
			this.MobjRemoteAddinIDs.AddRange(ICPTRemoteAddinUtility.GetAddinInterfaceObjectIdCollection(MobjWordTopicApplication));
			MobjRemoteAddinIDs.Add("Custom");

			// While Linked is checked, the combo is not bound.
			if (!cbLinked.Checked)
			{
				cbRemoteAddIn.DataSource = new BindingSource(MobjRemoteAddinIDs.OrderBy(x => x).ToList(), null);
			}
			if (PobjVariable == null)
			{
				// A new variable starts on the empty entry.
				cbRemoteAddIn.SelectedIndex = cbRemoteAddIn.FindStringExact(string.Empty);
			}
		}

		/// <summary>
		/// Offers "Same row as parent" only while a linked variable is selected. When the option is
		/// first added, the selection moves to index 0 before the item is appended. Otherwise, and
		/// whenever the variable is unlinked, the Add Row and Add Column options are synced with
		/// Allow Multiple. When Linked is checked but nothing is selected, nothing changes.
		/// </summary>
		private void AddRemoveChoiceInDetectTable()
		{
			if (cbLinkedVariables.SelectedIndex != -1 && cbLinkedVariables.SelectedItem != null && cbLinked.Checked)
			{
				if (!cbDetectTable.Items.Contains("Same row as parent"))
				{
					cbDetectTable.SelectedIndex = 0;
					cbDetectTable.Items.Add("Same row as parent");
				}
				else
				{
					AddRemoveRowColumnsValueInDetectTable();
				}
			}
			else if (!cbLinked.Checked)
			{
				AddRemoveRowColumnsValueInDetectTable();
				if (cbDetectTable.Items.Contains("Same row as parent"))
				{
					cbDetectTable.Items.Remove("Same row as parent");
				}
			}
		}
		#endregion

		private void ResetVisiblityOfFields()
		{
			// Reads the key bound by LoadDataTypes, so cbDataType must be bound with a selection
			// before this runs.
			bool isSPDropdownSelected = cbDataType.SelectedValue.ToString().Equals("Variable_DataType_SharePoint", StringComparison.OrdinalIgnoreCase);
			// For SharePoint, Allow Multiple and Linked are forced off and hidden, and the
			// metadata combo and the quick-parts label are shown instead.
			cbAllowMultiple.Checked = !isSPDropdownSelected && cbAllowMultiple.Checked;
			cbLinked.Checked = !isSPDropdownSelected && cbLinked.Checked;
			lblAllowMultiple.Visible = !isSPDropdownSelected || cbAllowMultiple.Checked;
			lblLinked.Visible = !isSPDropdownSelected || cbLinked.Checked;
			txtRepeatingSectionName.Visible = !isSPDropdownSelected && cbAllowMultiple.Checked;
			cbLinked.Visible = !isSPDropdownSelected;
			cbAllowMultiple.Visible = !isSPDropdownSelected;
			cbSPMetadata.Visible = isSPDropdownSelected;
			lblQuickParts.Visible = isSPDropdownSelected;
			if (isSPDropdownSelected)
			{
				// Without the metadata-properties custom XML part there is nothing to list, so the
				// user is warned and the combo is emptied.
				if (!IsMetadataAvailable(Globals.ThisAddIn.Application.ActiveDocument))
				{
					MessageBox.Show(Properties.Resources.frmAddVariable_AlertMessage_Sharepoint_Metadata_Not_Found, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					cbSPMetadata.Items.Clear();
					return;
				}
				Dictionary<string, string> ldicData = new Dictionary<string, string>();
				// Keeps each content-type property that is not a multi-choice, lookup or
				// multi-user kind and for which GetXpathOfMetadata returns a non-empty path for
				// its Id. The dictionary maps Id to Name, and indexed assignment keeps the last
				// Name for a repeated Id.
				foreach (Microsoft.Office.Core.MetaProperty item in Globals.ThisAddIn.Application.ActiveDocument.ContentTypeProperties)
				{
					bool hasValidDataType = false;
					try
					{
						if (item.Type != Microsoft.Office.Core.MsoMetaPropertyType.msoMetaPropertyTypeMultiChoice && item.Type != Microsoft.Office.Core.MsoMetaPropertyType.msoMetaPropertyTypeMultiChoiceFillIn &&
							item.Type != Microsoft.Office.Core.MsoMetaPropertyType.msoMetaPropertyTypeMultiChoiceLookup && item.Type != Microsoft.Office.Core.MsoMetaPropertyType.msoMetaPropertyTypeLookup &&
							item.Type != Microsoft.Office.Core.MsoMetaPropertyType.msoMetaPropertyTypeUserMulti)
						{
							if (!string.IsNullOrEmpty(GetXpathOfMetadata(out hasValidDataType, item.Id, false)))
							{
								ldicData[item.Id] = item.Name;
							}
						}
					}
					catch (Exception ex)
					{
						// If reading the property raises a COM exception with this error code, the
						// property is still tried through its XPath. Other COM errors are logged
						// and the property is skipped, and non-COM exceptions are dropped without
						// logging.
						if (ex is System.Runtime.InteropServices.COMException && (ex as System.Runtime.InteropServices.COMException).ErrorCode == -2147467259)
						{
							if (!string.IsNullOrEmpty(GetXpathOfMetadata(out hasValidDataType, item.Id, false)))
							{
								ldicData[item.Id] = item.Name;
							}
						}
						else if (ex is System.Runtime.InteropServices.COMException && (ex as System.Runtime.InteropServices.COMException).ErrorCode != -2147467259)
						{
							//In case of any other error occurring during metadata fetch, log it and continue with the next property
							Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "ResetVisiblityOfFields",
								ex.ToString(), LogLevel.Debug, false);
						}
					}
				}

				// Bound like cbDataType: Id is the value, Name is shown, sorted by Name. If no
				// property qualifies, the user is warned and the list is cleared.
				cbSPMetadata.ValueMember = "Key";
				cbSPMetadata.DisplayMember = Properties.Resources.Value;
				if (ldicData != null && ldicData.Count != 0)
				{
					cbSPMetadata.DataSource = new BindingSource(ldicData.OrderBy(x => x.Value).ToList(), null);
				}
				else
				{
					MessageBox.Show(Properties.Resources.frmAddVariable_AlertMessage_Sharepoint_Metadata_Not_Valid, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					cbSPMetadata.Items.Clear();
					return;
				}
				// Reselects the stored metadata Id when editing; otherwise the selection is set to
				// an empty value.
				cbSPMetadata.SelectedValue = MobjVariableToEdit != null && !string.IsNullOrEmpty(MobjVariableToEdit.Metadata) ? MobjVariableToEdit.Metadata : string.Empty;
			}
		}

		private bool IsMetadataAvailable(Microsoft.Office.Interop.Word.Document PobjDocument)
		{
			// The document counts as having metadata only if it holds the custom XML part in the
			// metadata-properties namespace.
			Microsoft.Office.Core.CustomXMLPart lobjPart = Utility.GetCustomXMLPart(PobjDocument, "http://schemas.microsoft.com/office/2006/metadata/properties");
			return lobjPart != null;
		}

		/// <summary>
		/// Method to add/remove Add Row and Add Column options from Detect through combobox options
		/// </summary>
		private void AddRemoveRowColumnsValueInDetectTable()
		{
			// Add Row and Add Column are offered only while Allow Multiple is checked. The
			// Contains checks stop either one from being added twice.
			if (cbAllowMultiple.Checked)
			{
				if (!cbDetectTable.Items.Contains("Add Row"))
				{
					cbDetectTable.Items.Add("Add Row");
				}
				if (!cbDetectTable.Items.Contains("Add Column"))
				{
					cbDetectTable.Items.Add("Add Column");
				}
			}
			else
			{
				if (cbDetectTable.Items.Contains("Add Row"))
				{
					cbDetectTable.Items.Remove("Add Row");
				}
				if (cbDetectTable.Items.Contains("Add Column"))
				{
					cbDetectTable.Items.Remove("Add Column");
				}
			}
		}

		private void cbRemoteAddIn_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Choosing "Custom" shows the free-text box unless the variable is linked, and refills
			// it with the edited variable's stored add-in. Any other choice hides the box and
			// copies the selected ID into it, or sets it to null when linked.
			if (cbRemoteAddIn.SelectedValue.ToString().Equals("Custom"))
			{
				if (!cbLinked.Checked)
				{
					cbRemoteAddIn.Visible = true;
					txtRemoteAddIn.Visible = true;
				}
				txtRemoteAddIn.Text = MobjVariableToEdit != null && !string.IsNullOrEmpty(MobjVariableToEdit.RemoteAddin) && !cbLinked.Checked ? MobjVariableToEdit.RemoteAddin : string.Empty;
			}
			else
			{
				txtRemoteAddIn.Visible = false;
				txtRemoteAddIn.Text = cbLinked.Checked ? null : cbRemoteAddIn.SelectedValue.ToString();
			}
		}

		private void cbSPMetadata_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Asks GetXpathOfMetadata whether the selected metadata field has a valid data
				// type. If not, Allow CC Editing is removed from the checklist; if valid, it is
				// reinserted at the top and checked. Any exception is logged and the handler
				// returns.
				if (cbSPMetadata.SelectedValue != null)
				{
					bool hasValidDataType = true;
					GetXpathOfMetadata(out hasValidDataType, string.Empty, true);
					if (!hasValidDataType)
					{
						//Reset the visibility settings for 'Allow Editing for ContentControl' when dropdown is selected
						//to an option which has invalid Data Type for corresponding sharepoint metadata field.
						if (clbVariableProperties.Items.Contains(Properties.Resources.frmAddVariable_cbAllowCCEditing))
						{
							clbVariableProperties.Items.Remove(Properties.Resources.frmAddVariable_cbAllowCCEditing);
						}
					}
					else
					{
						if (!clbVariableProperties.Items.Contains(Properties.Resources.frmAddVariable_cbAllowCCEditing))
						{
							clbVariableProperties.Items.Insert(0, Properties.Resources.frmAddVariable_cbAllowCCEditing);
							SetItemChecked(Properties.Resources.frmAddVariable_cbAllowCCEditing, true);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "cbSPMetadata_SelectedIndexChanged",
					ex.ToString(), LogLevel.Debug, true);
				return;
			}
		}

		private void dgvPlaceholderConfig_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Header cells report index -1, so only body cells of a combo-box column enter edit
			// mode and open their drop-down at once.
			bool isComboboxCellEnter = (e.RowIndex != -1 && e.ColumnIndex != -1);
			DataGridView lobjDgvPlaceholderConfig = sender as DataGridView;
			if (lobjDgvPlaceholderConfig.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn && isComboboxCellEnter)
			{
				lobjDgvPlaceholderConfig.BeginEdit(true);
				((ComboBox)lobjDgvPlaceholderConfig.EditingControl).DroppedDown = true;
			}
		}

		private void AddExclusiveValues(List<string> PobjValues)
		{
			// The first option is an empty string, which lets no exclusive value be chosen. Every
			// choice line follows in order, blank lines included.
			cbExclusiveValue.Items.Clear();
			cbExclusiveValue.Items.Add(string.Empty);
			if (PobjValues.Count > 0)
			{
				foreach (string Str in PobjValues)
				{
					cbExclusiveValue.Items.Add(Str);
				}
			}
		}

		private void rtbChoiceItems_TextChanged(object sender, EventArgs e)
		{
			// Rebuilds the exclusive-value options on every edit of the choices. An empty box
			// clears the options.
			if (rtbChoiceItems.Text.Length > 0)
			{
				lblExclusiveValue.Visible = cbExclusiveValue.Visible = true;
				List<string> listOfValues = rtbChoiceItems.Lines.OfType<string>().ToList();
				AddExclusiveValues(listOfValues);
			}
			else
			{
				lblExclusiveValue.Visible = cbExclusiveValue.Visible = true;
				cbExclusiveValue.Items.Clear();
			}
		}

		private void clbVariableProperties_MouseUp(object sender, MouseEventArgs e)
		{
			// Runs after a click in the checklist. Selecting Allow Multiple Values while it is
			// checked makes Allow User Input and Allow CC Editing indeterminate, and selecting it
			// while unchecked clears both. Selecting either of those two while multiple values is
			// checked sets it back to indeterminate.
			if (clbVariableProperties.SelectedItem == null)
				return;
			if (clbVariableProperties.CheckedItems.Contains(Properties.Resources.Ms_Allow_multiple_values) && clbVariableProperties.SelectedItem.Equals(Properties.Resources.Ms_Allow_multiple_values)
				&& clbVariableProperties.Items.Contains(Properties.Resources.frmAddVariable_cbAllowUserInput))
			{
				clbVariableProperties.SetItemCheckState(clbVariableProperties.Items.IndexOf(Properties.Resources.frmAddVariable_cbAllowUserInput), CheckState.Indeterminate);
			}
			else if (clbVariableProperties.SelectedItem.Equals(Properties.Resources.Ms_Allow_multiple_values) && clbVariableProperties.Items.Contains(Properties.Resources.frmAddVariable_cbAllowUserInput))
			{
				clbVariableProperties.SetItemCheckState(clbVariableProperties.Items.IndexOf(Properties.Resources.frmAddVariable_cbAllowUserInput), CheckState.Unchecked);
			}
			else if (clbVariableProperties.SelectedItem.Equals(Properties.Resources.frmAddVariable_cbAllowUserInput) && clbVariableProperties.CheckedItems.Contains(Properties.Resources.Ms_Allow_multiple_values))
			{
				clbVariableProperties.SetItemCheckState(clbVariableProperties.Items.IndexOf(Properties.Resources.frmAddVariable_cbAllowUserInput), CheckState.Indeterminate);
			}
			if (clbVariableProperties.CheckedItems.Contains(Properties.Resources.Ms_Allow_multiple_values) && clbVariableProperties.SelectedItem.Equals(Properties.Resources.Ms_Allow_multiple_values)
				&& clbVariableProperties.Items.Contains(Properties.Resources.frmAddVariable_cbAllowCCEditing))
			{
				clbVariableProperties.SetItemCheckState(clbVariableProperties.Items.IndexOf(Properties.Resources.frmAddVariable_cbAllowCCEditing), CheckState.Indeterminate);
			}
			else if (clbVariableProperties.SelectedItem.Equals(Properties.Resources.Ms_Allow_multiple_values) && clbVariableProperties.Items.Contains(Properties.Resources.frmAddVariable_cbAllowCCEditing))
			{
				clbVariableProperties.SetItemCheckState(clbVariableProperties.Items.IndexOf(Properties.Resources.frmAddVariable_cbAllowCCEditing), CheckState.Unchecked);
			}
			else if (clbVariableProperties.SelectedItem.Equals(Properties.Resources.frmAddVariable_cbAllowCCEditing) && clbVariableProperties.CheckedItems.Contains(Properties.Resources.Ms_Allow_multiple_values))
			{
				clbVariableProperties.SetItemCheckState(clbVariableProperties.Items.IndexOf(Properties.Resources.frmAddVariable_cbAllowCCEditing), CheckState.Indeterminate);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The designer's component container is disposed only on explicit disposal, not from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
