/*
 * Models a table as nested lists: rows of columns, each column holding a string.
 */
using System.Collections.Generic;
using System.Linq;

namespace PriteZo.WELVANIX.Global.Common.Library.Entities
{
    public class TableData
    {
        public int RowCount => Rows.Count;
        /// <summary>
        /// Takes the column count from the first row only. With no rows it gives 0.
        /// </summary>
        public int ColCount => Rows.FirstOrDefault()?.Columns.Count ?? 0;

        public List<TableRowData> Rows { get; set; }
    }

    public class TableRowData
    {
        public List<TableColumnData> Columns { get; set; }
    }

    public class TableColumnData
    {
        public string ColumnData { get; set; }
    }
}
