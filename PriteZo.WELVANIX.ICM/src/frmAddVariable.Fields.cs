/*
 * Keeps a Word document's content controls in step with a variable being added or edited, and
 * fills this form's lists and fields. When a variable's type, choices or input mode changes, the
 * matching content controls in the document are retyped, rebuilt or recreated. If one control
 * fails, the error is logged and the loop goes on to the next control. The form's lists are filled
 * from the active document's variables, quick styles and custom XML parts, and from resource
 * strings. Type checks accept either the literal resource key or the localized resource value, so
 * both stored forms of a type match.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.DataContracts;
using PriteZo.WELVANIX.Framework.Client.Utils;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.ICM.Model;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;

namespace PriteZo.WELVANIX.ICM;

public partial class frmAddVariable : Form
{
	/// <summary>
	/// Picks one of two paths based on the old type. If the old type was rich text, every control
	/// for the variable is rebuilt by RecreateContentControl. Otherwise each control is changed in
	/// place according to the new type.
	/// </summary>
	private void UpdateContentControlsType(Document PobjDocument, Variable PobjOldVariable, Variable PobjUpdatedVariable, bool PbIsLinked)
	{
		if (PobjOldVariable.Type.Equals("Variable_DataType_RichText") || PobjOldVariable.Type.Equals(Properties.Resources.Variable_DataType_RichText))
		{
			// Grouping by Title only sets the order in which controls are visited. Every control
			// returned for the variable is still visited exactly once.
			foreach (var item in from LobjCC in Utility.GetContentControlsForVariable(PobjDocument, PobjUpdatedVariable.VariableName, null, null)
				group LobjCC by LobjCC.Title)
			{
				foreach (ContentControl item2 in item)
				{
					try
					{
						WdContentControlType contentControlType = Utility.GetContentControlType(item2, PobjUpdatedVariable);
						// The control is replaced rather than retyped. It keeps its existing title
						// and gets the type that GetContentControlType derives from the updated
						// variable.
						Utility.RecreateContentControl(PobjDocument, item2, item2.Title, false, contentControlType, PobjUpdatedVariable);
					}
					catch (Exception exc)
					{
						// The error is logged under the name "UpdateExistingContentControls", and
						// the loop moves on. One bad control therefore does not stop the rest from
						// being updated.
						Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "UpdateExistingContentControls", exc.ToString(), LogLevel.Error, true);
					}
				}
			}
		}
		else
		{
			foreach (ContentControl item3 in Utility.GetContentControlsForVariable(PobjDocument, PobjUpdatedVariable.VariableName, null, null))
			{
				try
				{
					// The branches are checked in order: rich text first, then choice, then any
					// other type, which goes through the generic type update.
					if (PobjUpdatedVariable.Type.Equals("Variable_DataType_RichText") || PobjUpdatedVariable.Type.Equals(Properties.Resources.Variable_DataType_RichText))
					{
						Utility.UpdateContentControlToRichTextType(PobjDocument, PobjOldVariable, PobjUpdatedVariable, item3);
					}
					else if (PobjUpdatedVariable.Type.Equals("Variable_DataType_Choice") || PobjUpdatedVariable.Type.Equals(Properties.Resources.Variable_DataType_Choice))
					{
						UpdateControlTypeToChoice(PobjUpdatedVariable, item3);
					}
					else
					{
						Utility.UpdateContentControlType(item3, PobjUpdatedVariable);
					}
				}
				catch (Exception exc2)
				{
					Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "UpdateExistingContentControls", exc2.ToString(), LogLevel.Error, true);
				}
			}
		}
	}

	/// <summary>
	/// Sets the control's type, then rebuilds its dropdown entries from Choices, using each entry's
	/// text as both its display text and its value.
	/// </summary>
	private void UpdateControlTypeToChoice(Variable PobjUpdatedVariable, ContentControl LobjContentControl)
	{
		Utility.UpdateContentControlType(LobjContentControl, PobjUpdatedVariable);
		// Clearing first stops entries from an earlier choice list from surviving next to the new
		// ones.
		LobjContentControl.DropdownListEntries.Clear();
		// Choices is split on "\n", with blank lines dropped and repeated lines kept only at their
		// first position. For example, "A\nB\n\nA" gives the entries A and B.
		foreach (string item in PobjUpdatedVariable.Choices.Split(new string[1] { "\n" }, StringSplitOptions.RemoveEmptyEntries).Distinct().ToList())
		{
			LobjContentControl.DropdownListEntries.Add(item, item);
		}
	}

	/// <summary>
	/// Changes the type of every control titled with the variable name. When user input is allowed,
	/// a combo box is used so the user can type free text. When it is not, a dropdown list limits
	/// the user to the listed entries.
	/// </summary>
	private void UpdateChoiceContentControlType(Document PobjDocument, string PsVariableName, bool PsAllowUserInput)
	{
		foreach (ContentControl item in Utility.GetContentControlsByTitle(PobjDocument, PsVariableName))
		{
			try
			{
				if (PsAllowUserInput)
				{
					item.Type = WdContentControlType.wdContentControlComboBox;
				}
				else
				{
					item.Type = WdContentControlType.wdContentControlDropdownList;
				}
			}
			catch (Exception exc)
			{
				// Failures are logged without the final flag that UpdateContentControlsType passes
				// as true, and the remaining controls are still processed.
				Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "UpdateChoiceContentControlType", exc.ToString(), LogLevel.Error, false);
			}
		}
	}

	/// <summary>
	/// Replaces the dropdown entries of every control with this title. The same split rules as
	/// UpdateControlTypeToChoice apply: split on "\n", blanks skipped, duplicates removed.
	/// </summary>
	private void UpdateChoicesContentControlsChoices(Document PobjDocument, string PobjContentControlsTitle, string PsChoices)
	{
		foreach (ContentControl item in Utility.GetContentControlsByTitle(PobjDocument, PobjContentControlsTitle))
		{
			try
			{
				item.DropdownListEntries.Clear();
				foreach (string item2 in PsChoices.Split(new string[1] { "\n" }, StringSplitOptions.RemoveEmptyEntries).Distinct().ToList())
				{
					item.DropdownListEntries.Add(item2, item2);
				}
			}
			catch (Exception exc)
			{
				Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "UpdateChoicesContentControlsChoices", exc.ToString(), LogLevel.Error, false);
			}
		}
	}

	/// <summary>
	/// Fills the linked-variable list with the document's other variables that are not themselves
	/// linked, sorted by display name. Each item's value is the VariableName and its display text
	/// is the DisplayName.
	/// </summary>
	private void PopulateLinkedVariables(Document PobjDocument, string PsVariableName)
	{
		// The old binding is dropped first. If no candidates remain, the DataSource stays null and
		// the list ends up empty.
		cbLinkedVariables.DataSource = null;
		// The variable being edited is left out using a case-insensitive name comparison, so "Abc"
		// also excludes "ABC".
		List<Variable> list = (from LobjVar in Utility.GetVariables(PobjDocument, "urn:cpt:variables").Variable
			where !LobjVar.VariableName.ToLower().Equals(PsVariableName.ToLower()) && !LobjVar.Linked
			orderby LobjVar.DisplayName
			select LobjVar).ToList();
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		foreach (Variable item in list)
		{
			// Dictionary.Add throws if two candidates share the same VariableName.
			dictionary.Add(item.VariableName, item.DisplayName);
		}
		// "Key" binds each item's value to the KeyValuePair key, which is the variable name.
		// PopulateFieldsFromVariableToEdit relies on this when it sets SelectedValue.
		cbLinkedVariables.ValueMember = "Key";
		cbLinkedVariables.DisplayMember = Properties.Resources.Value;
		if (dictionary != null && dictionary.Count != 0)
		{
			cbLinkedVariables.DataSource = new BindingSource(dictionary, null);
		}
		// The first entry is selected only when there is at least one.
		if (cbLinkedVariables.Items.Count != 0)
		{
			cbLinkedVariables.SelectedIndex = 0;
		}
	}

	/// <summary>
	/// Lists the active document's quick styles that are character styles or linked styles.
	/// </summary>
	private void LoadDefaultStylesDropDown()
	{
		Document document = Globals.ThisAddIn.Application.ActiveDocument;
		cbDefaultStyle.Items.Clear();
		List<string> quickStylenames = (from LobjStyle in document.Styles.OfType<Style>()
			where LobjStyle.QuickStyle && (LobjStyle.Type == WdStyleType.wdStyleTypeCharacter || IsLinkedStyle(LobjStyle))
			select LobjStyle.NameLocal).ToList();
		// The empty first entry lets the user choose no default style.
		cbDefaultStyle.Items.Add(string.Empty);
		foreach (string item in quickStylenames)
		{
			cbDefaultStyle.Items.Add(item);
		}
	}

	/// <summary>
	/// Reports whether the style is linked. If reading Linked throws, the error is logged and the
	/// style is treated as not linked, so one style cannot break the whole style list.
	/// </summary>
	private bool IsLinkedStyle(Style PobjStyle)
	{
		bool result = false;
		try
		{
			if (PobjStyle.Linked)
			{
				result = true;
			}
		}
		catch (Exception exc)
		{
			Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "IsLinkedStyle", exc.ToString(), LogLevel.Error, false);
		}
		return result;
	}

	/// <summary>
	/// Sets each label, group box, button and checkbox caption from resource strings.
	/// </summary>
	private void GetLabelTextFromResourceFile()
	{
		lblDisplayName.Text = Properties.Resources.frmAddVariable_lblDisplayName;
		lblName.Text = Properties.Resources.frmAddVariable_lblName;
		lblCPT.Text = Properties.Resources.frmAddVariable_lblCPT;
		lblDataType.Text = Properties.Resources.frmAddVariable_lblDataType;
		lblIcon.Text = Properties.Resources.frmAddVariable_lblIcon;
		lblXPath.Text = Properties.Resources.frmAddVariable_lblXPath;
		lblLinked.Text = Properties.Resources.frmAddVariable_lblLinked;
		lblLinkedVariables.Text = Properties.Resources.frmAddVariable_lblLinkedVariables;
		lblLinkedSection.Text = Properties.Resources.frmAddVariable_lblLinkedSectionName;
		lblAllowMultiple.Text = Properties.Resources.frmAddVariable_lblAllowMultiple;
		lblTags.Text = Properties.Resources.frmAddVariable_lblTags;
		lblProperties.Text = Properties.Resources.frmAddVariable_lblProperties;
		lblPlaceHoderText.Text = Properties.Resources.frmAddVariable_lblPlaceHoderText;
		lblDefaultStyle.Text = Properties.Resources.frmAddVariable_lblDefaultStyle;
		lblDateFormat.Text = Properties.Resources.frmAddVariable_lblDateFormat;
		lblDateStorageFormat.Text = Properties.Resources.frmAddVariable_lblDateStorageFormat;
		lblIsActive.Text = Properties.Resources.frmAddVariable_lblIsActive;
		lblXmlPreview.Text = Properties.Resources.frmAddVariable_lblXmlPreview;
		lblNodeDragDrop.Text = Properties.Resources.frmAddVariable_lblNodeDragDrop;
		lblChoices.Text = Properties.Resources.frmAddVariable_lblChoices;
		lblNamespace.Text = Properties.Resources.frmAddVariable_lblNamespace;
		lblDescription.Text = Properties.Resources.frmAddVariable_lblDescription;
		lblKeepWindowOpen.Text = Properties.Resources.frmAddVariable_lblKeepWindowOpen;
		gbBasicInfo.Text = Properties.Resources.frmAddVariable_gbBasicInformation_Title;
		gbDataElementMapping.Text = Properties.Resources.frmAddVariable_gbDataElementMapping_Title;
		gbVariableProperties.Text = Properties.Resources.frmAddVariable_gbVariableProperties_Title;
		btnSave.Text = Properties.Resources.frmAddVariable_btnSave;
		btnExit.Text = Properties.Resources.frmAddVariable_btnExit;
		llbCollapse.Text = Properties.Resources.frmAddVariable_llbCollapse;
		llbExpand.Text = Properties.Resources.frmAddVariable_llbExpand;
		cbAllowMultiple.Text = Properties.Resources.frmAddVariable_cbAllowMultiple_Text;
		cbIsActive.Text = Properties.Resources.frmAddVariable_cbIsActive_Text;
		cbLinked.Text = Properties.Resources.frmAddVariable_cbLinked_Text;
		// The name box is limited so that the prefix plus the typed name fits in 64 characters.
		// For example, a 4-character prefix leaves 60 characters for the name.
		txtName.MaxLength = 64 - Properties.Resources.frmAddVariable_lblCPT.Length;
	}

	/// <summary>
	/// Every tooltip text starts with a single space. The icon picture box and the icon path box
	/// share the same tooltip.
	/// </summary>
	private void SetTooltipText()
	{
		ttComboBoxItem.SetToolTip(txtDisplayName, " " + Properties.Resources.frmAddVariable_Tooltip_DisplayName);
		ttComboBoxItem.SetToolTip(txtName, " " + Properties.Resources.frmAddVariable_Tooltip_Name);
		ttComboBoxItem.SetToolTip(cbDataType, " " + Properties.Resources.frmAddVariable_Tooltip_DataType);
		ttComboBoxItem.SetToolTip(btnBrowse, " " + Properties.Resources.frmAddVariable_Tooltip_btnBrowse);
		ttComboBoxItem.SetToolTip(txtDescription, " " + Properties.Resources.frmAddVariable_Tooltip_txtDescription);
		ttComboBoxItem.SetToolTip(txtXPath, " " + Properties.Resources.frmAddVariable_Tooltip_txtXPath);
		ttComboBoxItem.SetToolTip(cbLinkedVariables, " " + Properties.Resources.frmAddVariable_Tooltip_cbLinkedVariables);
		ttComboBoxItem.SetToolTip(txtLinkedSection, " " + Properties.Resources.frmAddVariable_Tooltip_txtLinkedSection);
		ttComboBoxItem.SetToolTip(txtRepeatingSectionName, " " + Properties.Resources.frmAddVariable_Tooltip_txtRepeatingSectionName);
		ttComboBoxItem.SetToolTip(txtTags, " " + Properties.Resources.frmAddVariable_Tooltip_txtTags);
		ttComboBoxItem.SetToolTip(txtPlaceholderText, " " + Properties.Resources.frmAddVariable_Tooltip_txtPlaceholderText);
		ttComboBoxItem.SetToolTip(cbDefaultStyle, " " + Properties.Resources.frmAddVariable_Tooltip_cbDefaultStyle);
		ttComboBoxItem.SetToolTip(cbDateFormat, " " + Properties.Resources.frmAddVariable_Tooltip_cbDateFormat);
		ttComboBoxItem.SetToolTip(cbDateStorageFormat, " " + Properties.Resources.frmAddVariable_Tooltip_cbDateStorageFormat);
		ttComboBoxItem.SetToolTip(rtbChoiceItems, " " + Properties.Resources.frmAddVariable_Tooltip_rtbChoices);
		ttComboBoxItem.SetToolTip(btnSave, " " + Properties.Resources.frmAddVariable_Tooltip_btnSave);
		ttComboBoxItem.SetToolTip(btnExit, " " + Properties.Resources.frmAddVariable_Tooltip_btnExit);
		ttComboBoxItem.SetToolTip(cbKeepWindowOpen, " " + Properties.Resources.frmAddVariable_Tooltip_cbKeepWindowOpen);
		ttComboBoxItem.SetToolTip(pbIconSelector, " " + Properties.Resources.frmAddVariable_Tooltip_pbIcon);
		ttComboBoxItem.SetToolTip(txtIconPath, " " + Properties.Resources.frmAddVariable_Tooltip_pbIcon);
		ttComboBoxItem.SetToolTip(llbExpand, " " + Properties.Resources.frmAddVariable_Tooltip_llbExpand);
		ttComboBoxItem.SetToolTip(llbCollapse, " " + Properties.Resources.frmAddVariable_Tooltip_llbCollapse);
		ttComboBoxItem.SetToolTip(cbIsActive, " " + Properties.Resources.frmAddVariable_Tooltip_cbIsActive);
		ttComboBoxItem.SetToolTip(cbLinked, " " + Properties.Resources.frmAddVariable_Tooltip_cbLinked);
		ttComboBoxItem.SetToolTip(cbAllowMultiple, " " + Properties.Resources.frmAddVariable_Tooltip_cbAllowMultiple);
		ttComboBoxItem.SetToolTip(clbVariableProperties, " " + Properties.Resources.frmAddVariable_Tooltip_clbVariableProperties);
		ttComboBoxItem.SetToolTip(tvXMLPreview, " " + Properties.Resources.frmAddVariable_Tooltip_tvXMLPreview);
	}

	/// <summary>
	/// Loads an existing variable into the form for editing. Selections only take effect when the
	/// target list already holds the value. Checked-list items that cannot be found are skipped.
	/// </summary>
	private void PopulateFieldsFromVariableToEdit(Variable PobjVariable)
	{
		// Removes the prefix that GetLabelTextFromResourceFile also uses to limit the length. For
		// example, with a 4-character prefix and a 10-character name, the box shows the last 6
		// characters. A name without the prefix is shown unchanged.
		txtName.Text = (PobjVariable.VariableName.StartsWith(Properties.Resources.frmAddVariable_lblCPT) ? PobjVariable.VariableName.Substring(Properties.Resources.frmAddVariable_lblCPT.Length, PobjVariable.VariableName.Length - Properties.Resources.frmAddVariable_lblCPT.Length) : PobjVariable.VariableName);
		txtDisplayName.Text = PobjVariable.DisplayName;
		// A known type is selected through its key. An unknown type is shown only as the combo
		// box's text.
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
		// The property checkboxes are set only when the checked list has been filled.
		if (clbVariableProperties.Items.Count != 0)
		{
			SetItemChecked(Properties.Resources.frmAddVariable_cbAllowCCEditing, Convert.ToBoolean(PobjVariable.AllowCCEditing));
			SetItemChecked(Properties.Resources.frmAddVariable_cbAllowCarraigeReturn, Convert.ToBoolean(PobjVariable.AllowCarriageReturn));
			SetItemChecked(Properties.Resources.frmAddVariable_cbAllowCCDeletion, Convert.ToBoolean(PobjVariable.AllowCCDeletion));
			// Whether the delete-all-instances option is shown follows AllowCCDeletion.
			CheckState checkState = (PobjVariable.AllowCCDeletion ? CheckState.Checked : CheckState.Unchecked);
			ShowHideDeleteAllInstancesCheckbox(checkState);
			SetItemChecked(Properties.Resources.frmAddVariable_cbShowPlaceholderText, Convert.ToBoolean(PobjVariable.ShowPlaceholderText));
			SetItemChecked(Properties.Resources.frmAddVariable_cbAllowUserInput, Convert.ToBoolean(PobjVariable.AllowUserInput));
			SetItemChecked(Properties.Resources.frmAddVariable_cbDeleteAllReusedInstances, Convert.ToBoolean(PobjVariable.DeleteAllReusedInstances));
			// Mark-as-key is shown as checked when either ShowMarkAsKey or MarkAllItemsAsKey is
			// set. That same state is written back to the mark-as-key item.
			checkState = ((PobjVariable.ShowMarkAsKey || PobjVariable.MarkAllItemsAsKey) ? CheckState.Checked : CheckState.Unchecked);
			ShowHideMarkAllItemsAsKey(checkState);
			SetItemChecked(Properties.Resources.frmAddVariable_cbShowMarkAsKey, checkState == CheckState.Checked);
			SetItemChecked(Properties.Resources.frmAddVariable_cbMarkAllItemsAsKey, Convert.ToBoolean(PobjVariable.MarkAllItemsAsKey));
		}
		txtPlaceholderText.Text = PobjVariable.PlaceholderText;
		// The data type of an image variable cannot be changed here.
		cbDataType.Enabled = !PobjVariable.Type.Equals("Variable_DataType_Image") && !PobjVariable.Type.Equals(Properties.Resources.Variable_DataType_Image);
		txtRepeatingSectionName.Text = PobjVariable.RepeatingSectionName;
		// Allow-multiple, the repeating section, the linked section and the linked-variable picker
		// are read-only while editing.
		cbAllowMultiple.Enabled = false;
		txtRepeatingSectionName.Enabled = false;
		rtbChoiceItems.Text = PobjVariable.Choices;
		// The XPath is editable only for a variable that is neither multiple nor linked.
		txtXPath.Enabled = !PobjVariable.AllowMultiple && !PobjVariable.Linked;
		cbLinked.Checked = PobjVariable.Linked;
		txtLinkedSection.Enabled = false;
		cbLinkedVariables.Enabled = false;
		txtTextLength.Text = PobjVariable.TextLength.ToString();
		// The linked-variable list is filled only for a linked variable that has a target. Its
		// entry is then selected by variable name.
		if (PobjVariable.Linked && !string.IsNullOrEmpty(PobjVariable.LinkedVariable))
		{
			PopulateLinkedVariables(Globals.ThisAddIn.Application.ActiveDocument, PobjVariable.VariableName);
			if (cbLinkedVariables.Items.Count != 0)
			{
				cbLinkedVariables.SelectedValue = PobjVariable.LinkedVariable;
			}
		}
		// A default style is applied only to non-image variables that have one stored.
		if (!PobjVariable.Type.Equals("Variable_DataType_Image") && !PobjVariable.Type.Equals(Properties.Resources.Variable_DataType_Image) && !string.IsNullOrEmpty(PobjVariable.DefaultStyle))
		{
			cbDefaultStyle.SelectedItem = PobjVariable.DefaultStyle;
		}
		// The date display and storage formats are restored only for date variables, and only when
		// a value is stored.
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
		SetDetectTableValue(PobjVariable.DetectTable, PbIsLinked: false);
		string PsLinkedVariableName = string.Empty;
		// When the variable being edited belongs to a set, the first Detect Table option is
		// removed after the value has been chosen.
		if (MobjVariableToEdit != null && Utility.IsVariablePartOfSet(MobjVariableToEdit, out PsLinkedVariableName))
		{
			cbDetectTable.Items.RemoveAt(0);
		}
		if (PobjVariable.Icon != null)
		{
			// The stored icon bytes are decoded into an image for the picture box.
			pbIconSelector.Image = Image.FromStream(new MemoryStream(PobjVariable.Icon));
		}
	}

	/// <summary>
	/// Uses the stored value when it is present in the list. Otherwise it falls back to "Same row
	/// as parent" for linked variables and "Not Applicable" for all others.
	/// </summary>
	private void SetDetectTableValue(string PsDetectTableValue, bool PbIsLinked)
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
	/// Date display formats come from a single resource string split on ";", with empty pieces
	/// dropped.
	/// </summary>
	private void PopulateDateFormatValues()
	{
		cbDateFormat.Items.Clear();
		foreach (string item in Properties.Resources.frmAddVariable_DateFormat_Values.Split(new string[1] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList())
		{
			cbDateFormat.Items.Add(item);
		}
	}

	/// <summary>
	/// The three storage options are added in a fixed order: text only, date only, then date and
	/// time.
	/// </summary>
	private void PopulateDateStorageFormatValues()
	{
		cbDateStorageFormat.Items.Clear();
		cbDateStorageFormat.Items.Add(Properties.Resources.frmAddVariable_cbDateStorageFormat_TextOnly);
		cbDateStorageFormat.Items.Add(Properties.Resources.frmAddVariable_cbDateStorageFormat_DateOnly);
		cbDateStorageFormat.Items.Add(Properties.Resources.frmAddVariable_cbDateStorageFormat_DateAndTime);
	}

	/// <summary>
	/// Checks or unchecks the property item whose text matches. The call does nothing when no such
	/// item exists.
	/// </summary>
	private void SetItemChecked(string PobjItem, bool PbIsChecked)
	{
		int itemIndex = GetItemIndex(PobjItem);
		if (itemIndex >= 0)
		{
			clbVariableProperties.SetItemChecked(itemIndex, PbIsChecked);
		}
	}

	/// <summary>
	/// Searches linearly for an exact, case-sensitive match of each item's ToString(). It returns
	/// the first matching index, or -1 if there is none.
	/// </summary>
	private int GetItemIndex(string PobjItem)
	{
		int num = 0;
		foreach (object item in clbVariableProperties.Items)
		{
			if (PobjItem == item.ToString())
			{
				return num;
			}
			num++;
		}
		return -1;
	}

	/// <summary>
	/// Fills the schema list with the document's non-built-in custom XML parts. Each key has the
	/// form "Id||NamespaceURI", and the display text is taken from the part's root element.
	/// </summary>
	private void LoadSchemaDropdown()
	{
		cbSchema.DataSource = null;
		List<Microsoft.Office.Core.CustomXMLPart> list = (from x in Globals.ThisAddIn.Application.ActiveDocument.CustomXMLParts.OfType<Microsoft.Office.Core.CustomXMLPart>()
			where !x.BuiltIn
			select x).ToList();
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		foreach (Microsoft.Office.Core.CustomXMLPart item in list)
		{
			string text = string.Empty;
			string key = $"{item.Id}||{item.NamespaceURI}";
			Microsoft.Office.Core.CustomXMLNode documentElement = item.DocumentElement;
			// Parts without a namespace are skipped, as are the variables and
			// content-control-reference parts.
			if (string.IsNullOrEmpty(item.NamespaceURI) || item.NamespaceURI.Equals("urn:cpt:ContentControlReferences") || item.NamespaceURI.Equals("urn:cpt:variables"))
			{
				continue;
			}
			// The root element's "Name" attribute is used as the display text when it is present
			// and not empty.
			Microsoft.Office.Core.CustomXMLNode customXMLNode = documentElement.Attributes.OfType<Microsoft.Office.Core.CustomXMLNode>().FirstOrDefault((Microsoft.Office.Core.CustomXMLNode LobjAttr) => LobjAttr.BaseName.Equals("Name"));
			if (customXMLNode != null && !string.IsNullOrEmpty(customXMLNode.NodeValue))
			{
				text = customXMLNode.NodeValue;
			}
			else if (item.NamespaceURI.Equals(Properties.Resources.NameSpace, StringComparison.OrdinalIgnoreCase) && item.DocumentElement.BaseName.Equals("ClinicalStudy", StringComparison.OrdinalIgnoreCase))
			{
				if (customXMLNode == null || string.IsNullOrEmpty(customXMLNode.NodeValue))
				{
					text = "Protocol";
				}
			}
			else
			{
				// Any other unnamed part gets the bracketed default name. Several parts can
				// therefore share this display text while keeping different keys.
				text = $"[{Properties.Resources.Custom_Xml_Part_Name_Attribute_Default_Name}]";
			}
			dictionary.Add(key, text);
		}
		cbSchema.ValueMember = "Key";
		cbSchema.DisplayMember = Properties.Resources.Value;
		if (dictionary != null && dictionary.Count != 0)
		{
			cbSchema.DataSource = new BindingSource(dictionary, null);
		}
		if (cbSchema.Items.Count != 0)
		{
			cbSchema.SelectedIndex = 0;
		}
	}
}
