/*
 * Fills two combo boxes on the form. The data-type box is bound to a dictionary of resource keys
 * and their localized names. The detect-table box gains or loses "Same row as parent", "Add Row"
 * and "Add Column" according to the linked and allow-multiple check boxes. Entries are added only
 * when absent and removed only when present, so repeated calls never duplicate them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmAddVariable : Form
    {
        #region private members

        #region Load

        private void LoadDataTypes(Variable PobjVariable)
        {
            // The old binding is cleared before the dictionary is rebuilt and bound again at the
            // end.
            cbDataType.DataSource = null;
            MobjDataTypes = new Dictionary<string, string>();

            MobjDataTypes.Add("Variable_DataType_Text", Resources.Variable_DataType_Text);
            MobjDataTypes.Add("Variable_DataType_RichText", Resources.Variable_DataType_RichText);
            MobjDataTypes.Add("Variable_DataType_Date", Resources.Variable_DataType_Date);
            MobjDataTypes.Add("Variable_DataType_Choice", Resources.Variable_DataType_Choice);
            // Image is offered for a new variable or one whose Type already is Image, stored as
            // either the key or its localized text; other existing variables cannot switch to
            // Image.
            if (PobjVariable == null || PobjVariable.Type.Equals("Variable_DataType_Image") || PobjVariable.Type.Equals(Resources.Variable_DataType_Image))
            {
                MobjDataTypes.Add("Variable_DataType_Image", Resources.Variable_DataType_Image);
            }
            // The selected value is the resource key, not the displayed text.
            cbDataType.ValueMember = "Key";

            cbDataType.DisplayMember = Resources.Value;
            if (MobjDataTypes != null && MobjDataTypes.Count != 0)
            {
                cbDataType.DataSource = new BindingSource(MobjDataTypes, null);
            }
        }
        private void AddRemoveChoiceInDetectTable()
        {
            // The first call here only adds the parent-row entry; the row and column entries are
            // refreshed on later calls.
            if (cbLinkedVariables.SelectedIndex != -1 && cbLinkedVariables.SelectedItem != null && cbLinked.Checked)
            {
                if (!cbDetectTable.Items.Contains("Same row as parent"))
                {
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
        private void AddRemoveRowColumnsValueInDetectTable()
        {
            // "Add Row" and "Add Column" appear only while multiple values are allowed.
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
        #endregion
        #endregion

    }
}
