/*
 * Builds and reads a six-column table of variable links. AddDefaultColumns defines the columns by
 * name and AddRow fills one row of them. GetColumnValue reads three of them back from a grid row
 * bound to such a table. IsInTable and HasMatchingControlCountOf compare content controls with
 * that table or with another control list.
 */
namespace PriteZo.WELVANIX.Common.Library.Extensions
{
    #region

    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Global.Common.Library.Base;
    using Global.Common.Library.Interfaces;
    using JetBrains.Annotations;
    using Microsoft.Office.Interop.Word;
    using Office.Interop.Library.Extensions;

    #endregion

    /// <summary>
    ///     Extension methods for Data Tables
    /// </summary>
    public static class DataTableExtension
    {
        public static ILogger Logger { get; set; } = IocContainer.Current.Logger;

        public static string Name { [UsedImplicitly] get; set; } = "DataTableExtension";

        /// <summary>
        ///     Sets the Data Table Columns to the default value
        /// </summary>
        public static DataTable AddDefaultColumns(this DataTable dataTableToRtn)
        {
            // Columns are added without a type, so each one holds strings. Calling this twice on
            // the same table fails because the names already exist.
            Logger?.Log("{0}.GetDataTable", Name);
            // Add columns to the datatable 
            dataTableToRtn.Columns.Add("VariableName");
            dataTableToRtn.Columns.Add("Linked");
            dataTableToRtn.Columns.Add("XPath");
            dataTableToRtn.Columns.Add("ContentControlID");
            dataTableToRtn.Columns.Add("Message");
            dataTableToRtn.Columns.Add("ClearContent");
            return dataTableToRtn;
        }

        /// <summary>
        ///     Extension method which adds a row to the supplied DataTable
        /// </summary>
        public static void AddRow(this DataTable dataTableToRtn, string variableName, bool isLinked, string xPath, string message, string contentControlId)
        {
            // Expects the columns created by AddDefaultColumns. Linked is stored as the text Yes
            // or No, and ClearContent always starts as true.
            Logger.Log("{0}.AddRowToDataTable", Name);
            var dr = dataTableToRtn.NewRow();
            dr["VariableName"] = variableName;
            dr["Linked"] = isLinked ? "Yes" : "No";
            dr["XPath"] = xPath;
            dr["Message"] = message;
            dr["ClearContent"] = true;
            dr["ContentControlID"] = contentControlId;
            dataTableToRtn.Rows.Add(dr);
        }

        public static T GetColumnValue<T>(this DataGridViewRow dataRow, Column columnToRetrieve)
        {

            var constant = "";
            // Only three Column members are mapped to a column name; any other member leaves the
            // name empty.
            switch (columnToRetrieve)
            {
                case Column.ControlId:
                    constant = "ContentControlID";
                    break;
                case Column.Linked:
                    constant = "Linked";
                    break;
                case Column.ClearContent:
                    constant = "ClearContent";
                    break;
            }

            var colValue = dataRow.Cells[constant]?.Value;


            // An empty cell gives default(T), such as false for bool or null for string.
            if (colValue == null)
            {
                return default(T);
            }

            // Booleans go through Convert.ToBoolean, which accepts a stored bool or the text
            // True/False. Any other T is unboxed directly, so T must be the exact stored type,
            // such as string for ControlId.
            if (typeof(T).Name == "Boolean")
            {
                return (T)(object)System.Convert.ToBoolean(colValue);
            }

            return (T)colValue;
        }

        public static bool HasMatchingControlCountOf(this IEnumerable<ContentControl> controlList1, IEnumerable<ContentControl> controlList2)
        {
            List<ContentControl> contentControls1 = controlList1.ToList();
            List<ContentControl> contentControls2 = controlList2.ToList();
            // Counts the controls in the first list whose ID occurs in the second, then compares
            // that with the second list's size. Example: {A,B,C} against {A,B} gives 2 == 2, so
            // true; against {A,D} it gives 1 != 2, so false. Duplicates in the first list are
            // counted each time.
            return contentControls1.Count(controlInSelection => contentControls2.Any(control => control.ID.Equals(controlInSelection.ID))) == contentControls2.Count;
        }

        /// <summary>
        ///     Extension method for ContentControl. Checks the supplied ContentControl against the DataTable and
        ///     returns true if the control is in the Collection
        /// </summary>
        public static bool IsInTable(this ContentControl contentControl, DataTable dataTable)
        {
            // Requires a mapped control. A row matches when its VariableName equals the title and
            // its XPath equals the control's XPath, both compared without case.
            var mappedPath = contentControl.XMLMapping.XPath;

            return dataTable.Rows.OfType<DataRow>().Any(row =>
                                                               row["VariableName"] != null
                                                               && row["XPath"] != null
                                 && row["VariableName"].ToString().Equals(contentControl.Title, System.StringComparison.CurrentCultureIgnoreCase)
                                 && row["XPath"].ToString().Equals(mappedPath, System.StringComparison.CurrentCultureIgnoreCase)
                     );
        }
    }
}
