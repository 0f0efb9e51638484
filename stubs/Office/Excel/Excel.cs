// Stand-in for the host: NOT Microsoft Excel. In-memory workbooks whose sheets hold cell values, opened from and
// saved to .xlsx/.xlsm/.xltx files through DocumentFormat.OpenXml; only the members ICM calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode { xlExclusive = 3, xlNoChange = 1, xlShared = 2 }
    public enum XlWindowState { xlMaximized = -4137, xlMinimized = -4140, xlNormal = -4143 }

    [ComImport, Guid("5A1D0C11-7E57-4A11-9B00-000000000101"), CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        Workbooks Workbooks { get; }
        bool Visible { get; set; }
        XlWindowState WindowState { get; set; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public bool Visible { get; set; }
        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;
        /// <summary>
        /// The open workbooks are dropped unsaved, unlike Excel, which asks about unsaved workbooks
        /// before quitting.
        /// </summary>
        public void Quit() => Workbooks.List.Clear();
    }

    public class Workbooks : IEnumerable
    {
        internal readonly List<Workbook> List = new List<Workbook>();
        public int Count => List.Count;
        public IEnumerator GetEnumerator() => List.GetEnumerator();

        /// <summary>A new workbook, from the template file when one is given.</summary>
        public Workbook Add(object Template = null) => Opened(new Workbook(this, Template as string));

        /// <summary>
        /// Every option is ignored. A file that does not exist gives a new workbook with one empty
        /// Sheet1 (see the constructor), unlike Excel, which fails when the file cannot be found.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
            object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
            object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
            => Opened(new Workbook(this, Filename) { FullName = Path.GetFullPath(Filename) });

        private Workbook Opened(Workbook PobjBook)
        {
            List.Add(PobjBook);
            return PobjBook;
        }
    }

    public class Workbook
    {
        private readonly Workbooks MobjOwner;
        internal readonly Dictionary<string, (string Sheet, string Cell)> Names = new Dictionary<string, (string, string)>();

        internal Workbook(Workbooks PobjOwner, string PsFile)
        {
            MobjOwner = PobjOwner;
            Worksheets = new Sheets(this);
            if (PsFile != null && File.Exists(PsFile))
            {
                Load(PsFile);
            }
            if (Worksheets.List.Count == 0)
            {
                Worksheets.List.Add(new Worksheet(this, "Sheet1"));
            }
        }

        public string FullName { get; internal set; }
        public Sheets Worksheets { get; }
        public Sheets Sheets => Worksheets;

        /// <summary>
        /// Only Filename is used. The file is always written as a plain workbook, with every value
        /// as an inline string and without the defined names, so numbers reload as text. Excel
        /// keeps the format asked for and the cells' types.
        /// </summary>
        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            FullName = Path.GetFullPath((string)Filename);
            using (var LobjDoc = SpreadsheetDocument.Create(FullName, SpreadsheetDocumentType.Workbook))
            {
                var LobjBook = LobjDoc.AddWorkbookPart();
                LobjBook.Workbook = new X.Workbook(new X.Sheets());
                uint LiId = 1;
                foreach (var LobjSheet in Worksheets.List)
                {
                    var LobjPart = LobjBook.AddNewPart<WorksheetPart>();
                    var LobjData = new X.SheetData();
                    foreach (var LobjRow in LobjSheet.Values.GroupBy(v => v.Key.Row).OrderBy(g => g.Key))
                    {
                        LobjData.Append(new X.Row(LobjRow.OrderBy(v => v.Key.Column).Select(v => new X.Cell
                        {
                            CellReference = Reference(v.Key.Row, v.Key.Column), DataType = X.CellValues.InlineString,
                            InlineString = new X.InlineString(new X.Text(v.Value?.ToString() ?? ""))
                        })) { RowIndex = (uint)LobjRow.Key });
                    }
                    LobjPart.Worksheet = new X.Worksheet(LobjData);
                    LobjBook.Workbook.Sheets.Append(new X.Sheet { Id = LobjBook.GetIdOfPart(LobjPart), SheetId = LiId++, Name = LobjSheet.Name });
                }
            }
        }

        /// <summary>
        /// SaveChanges and Filename are ignored and nothing is saved; the workbook only leaves
        /// Workbooks, whereas Excel saves or prompts according to SaveChanges.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null) => MobjOwner.List.Remove(this);

        private void Load(string PsFile)
        {
            using (var LobjDoc = SpreadsheetDocument.Open(PsFile, false))
            {
                var LobjBook = LobjDoc.WorkbookPart;
                var LobjStrings = LobjBook.SharedStringTablePart?.SharedStringTable.Elements<X.SharedStringItem>().Select(s => s.InnerText).ToList() ?? new List<string>();
                foreach (var LobjSheet in LobjBook.Workbook.Sheets.Elements<X.Sheet>())
                {
                    var LobjNew = new Worksheet(this, LobjSheet.Name);
                    foreach (var LobjCell in ((WorksheetPart)LobjBook.GetPartById(LobjSheet.Id)).Worksheet.Descendants<X.Cell>())
                    {
                        var LsValue = LobjCell.DataType?.Value == X.CellValues.SharedString ? LobjStrings[int.Parse(LobjCell.CellValue.Text)]
                            : LobjCell.DataType?.Value == X.CellValues.InlineString ? LobjCell.InlineString?.InnerText : LobjCell.CellValue?.Text;
                        LobjNew.Values[Position(LobjCell.CellReference)] = LsValue;
                    }
                    Worksheets.List.Add(LobjNew);
                }
                foreach (var LobjName in LobjBook.Workbook.DefinedNames?.Elements<X.DefinedName>() ?? Enumerable.Empty<X.DefinedName>())
                {
                    var LobjMatch = Regex.Match(LobjName.Text ?? "", @"^'?([^'!]+)'?!\$?([A-Z]+)\$?(\d+)");
                    if (LobjMatch.Success)
                    {
                        Names[LobjName.Name] = (LobjMatch.Groups[1].Value, LobjMatch.Groups[2].Value + LobjMatch.Groups[3].Value);
                    }
                }
            }
        }

        internal static (int Row, int Column) Position(string PsReference)
        {
            var LobjMatch = Regex.Match(PsReference ?? "A1", @"([A-Z]+)(\d+)");
            return (int.Parse(LobjMatch.Groups[2].Value), LobjMatch.Groups[1].Value.Aggregate(0, (n, c) => n * 26 + c - 'A' + 1));
        }

        private static string Reference(int PiRow, int PiColumn)
        {
            var LsColumn = "";
            for (; PiColumn > 0; PiColumn = (PiColumn - 1) / 26) LsColumn = (char)('A' + (PiColumn - 1) % 26) + LsColumn;
            return LsColumn + PiRow;
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook MobjBook;
        internal readonly List<Worksheet> List = new List<Worksheet>();
        internal Sheets(Workbook PobjBook) { MobjBook = PobjBook; }
        public int Count => List.Count;
        /// <summary>By 1-based position or by name; a missing name gives null.</summary>
        public Worksheet this[object Index] => Index is int LiIndex ? List[LiIndex - 1] : List.FirstOrDefault(s => s.Name == (string)Index);
        /// <summary>
        /// The sheet goes last and is named Sheet plus the new count even if that name is taken,
        /// unlike Excel, which inserts it before the active sheet with an unused name.
        /// </summary>
        public Worksheet Add() { var LobjSheet = new Worksheet(MobjBook, "Sheet" + (List.Count + 1)); List.Add(LobjSheet); return LobjSheet; }
        public IEnumerator GetEnumerator() => List.GetEnumerator();
    }

    public class Worksheet
    {
        private readonly Workbook MobjBook;
        internal readonly Dictionary<(int Row, int Column), object> Values = new Dictionary<(int, int), object>();
        internal Worksheet(Workbook PobjBook, string PsName) { MobjBook = PobjBook; Name = PsName; Cells = new Range(this, 1, 1); }
        public string Name { get; set; }
        public Range Cells { get; }
        public bool Selected { get; private set; }
        public void Select(object Replace = null) { foreach (var LobjSheet in MobjBook.Worksheets.List) LobjSheet.Selected = LobjSheet == this; }

        /// <summary>A cell by its reference ("B2") or by a name the workbook defines.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            // Cell2 is ignored, so the result is always one cell, unlike Excel, where two corners
            // give a block.
            var LsCell = MobjBook.Names.TryGetValue((string)Cell1, out var LobjName) ? LobjName.Cell : (string)Cell1;
            var LobjSheet = LobjName.Sheet == null ? this : MobjBook.Worksheets[LobjName.Sheet] ?? this;
            var LobjPosition = Workbook.Position(LsCell);
            return new Range(LobjSheet, LobjPosition.Row, LobjPosition.Column);
        }

        public RangeIndexer Range => new RangeIndexer(this);
    }

    /// <summary>Worksheet.Range["name"] as C# writes it.</summary>
    public class RangeIndexer
    {
        private readonly Worksheet MobjSheet;
        internal RangeIndexer(Worksheet PobjSheet) { MobjSheet = PobjSheet; }
        public Range this[object Cell1, object Cell2 = null] => MobjSheet.get_Range(Cell1, Cell2);
    }

    /// <summary>One cell of a sheet; Cells[row, column] reaches the others.</summary>
    public class Range
    {
        private readonly Worksheet MobjSheet;
        private readonly int MiRow, MiColumn;
        internal Range(Worksheet PobjSheet, int PiRow, int PiColumn) { MobjSheet = PobjSheet; MiRow = PiRow; MiColumn = PiColumn; }
        public int Row => MiRow;
        public int Column => MiColumn;

        public object this[object RowIndex, object ColumnIndex = null]
        {
            get => new Range(MobjSheet, MiRow + Convert.ToInt32(RowIndex) - 1, MiColumn + Convert.ToInt32(ColumnIndex ?? 1) - 1);
            set => new Range(MobjSheet, MiRow + Convert.ToInt32(RowIndex) - 1, MiColumn + Convert.ToInt32(ColumnIndex ?? 1) - 1).Value = value is Range LobjRange ? LobjRange.Value : value;
        }

        public object Value
        {
            get => MobjSheet.Values.TryGetValue((MiRow, MiColumn), out var LobjValue) ? LobjValue : null;
            set => MobjSheet.Values[(MiRow, MiColumn)] = value;
        }

        /// <summary>
        /// This is the same as Value here; in Excel, Value2 differs for currency and date cells.
        /// </summary>
        public object Value2 { get => Value; set => Value = value; }
        public string Text => Value?.ToString() ?? "";
    }
}
