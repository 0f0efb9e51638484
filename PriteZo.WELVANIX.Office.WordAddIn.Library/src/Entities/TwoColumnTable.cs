/*
 * Parses a Word Open XML string into rows of two cell texts, groups each row under the last
 * single-text row above it, and renders those rows as an XElement. The constructor that takes the
 * XML stores it. GetTableList walks the table rows, fills the private row list and drops the first
 * row it collected. GetXml fills the list on first use and wraps each row in an element named
 * after its group. The same class is both the parser and the row record.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Entities
{
    [UseCase("020-020-010-030-060-110")]
    public class TwoColumnTable
    {
        private readonly string                     _wordOpenXml;
        /// <summary>
        /// Filled by GetTableList and read by GetXml; instances built as row records leave it
        /// empty.
        /// </summary>
        private readonly List<TwoColumnTable>       _tableRows = new List<TwoColumnTable>();
        public           string                     Column1 { get; set; }
        public           string                     Column2 { get; set; }
        public           string                     Parent  { get; set; }

        public IEnumerable<TwoColumnTable> GetTableList()
        {
            var tableRows = XElement.Parse(_wordOpenXml).GetWordElementDescendent("body").FirstOrDefault().GetWordElementDescendent("tr");
            // Holds the text of the last heading row across loop passes; it stays null until a
            // heading is seen.
            string parent = null;
            foreach (var element in tableRows)
            {
                string column1 = null, column2 = null;
                foreach (var row in element.GetWordElementDescendent("tc"))
                {
                    // Only the first t element of a cell is read, so a cell whose text is split
                    // over several runs gives just its first piece; a cell with no t element gives
                    // "".
                    var actualRow = row.GetWordElementDescendent("t").FirstOrDefault();
                    var columnValue = actualRow == null ? "" : actualRow.Value;
                    var value = $"{columnValue}";
                    // The first cell fills column1 and each later cell overwrites column2, so a
                    // three-cell row keeps its first and last texts.
                    if (column1 == null)
                        column1                                                     = value;
                    else
                        column2 = value;
                }

                // A one-cell row, or one whose second cell is empty, becomes the heading for the
                // rows below instead of a row. For example, rows ("Design","") and ("Arm","A")
                // give one row Arm/A with Parent "Design".
                if (string.IsNullOrEmpty(column2))
                    parent = column1;
                else
                    _tableRows.Add(new TwoColumnTable {Column1 = column1, Column2 = column2, Parent = parent});
            }

            // The first collected row is treated as the header; heading rows never reach the list,
            // so they are not counted here.
            if (_tableRows.Count > 0) //remove header row
                _tableRows.RemoveAt(0);
            return _tableRows;
        }

        public TwoColumnTable()
        {
        }
        public TwoColumnTable(string wordOpenXml) => 
            _wordOpenXml = wordOpenXml;

        public XElement GetXml(string tableName, string column1Name, string column2Name)
        {
            // Parsing happens only while the list is empty, so a table that yields no rows is
            // parsed again on every call.
            if (_tableRows.Count == 0)
                GetTableList();
            // Parent becomes the element name, encoded so heading text such as "Study Design"
            // gives "Study_x0020_Design" (XmlConvert.DecodeName restores it). Rows before any
            // heading are named after the table.
            var rowElements = _tableRows.Select(rows => new XElement(XmlConvert.EncodeLocalName(rows.Parent ?? tableName), new XElement(column1Name, rows.Column1), new XElement(column2Name, rows.Column2)));
            // The root and column element names are used as given; only the group names are
            // encoded.
            return new XElement(tableName, rowElements);

        }
    }
}
