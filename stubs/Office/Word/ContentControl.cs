// Stand-in for the host: NOT Microsoft Word. Content controls, tables, sections and fields of the in-memory
// document (see Document.cs); only what the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public class ContentControls : IEnumerable
    {
        private readonly Document MobjDoc;
        private readonly List<ContentControl> MobjList;

        internal ContentControls(Document PobjDoc, IEnumerable<ContentControl> PobjControls)
        {
            MobjDoc = PobjDoc;
            MobjList = PobjControls.OrderBy(c => c.Span.Start).ThenByDescending(c => c.Span.End).ToList();
        }

        public int Count => MobjList.Count;
        /// <summary>
        /// An ID that matches no control throws InvalidOperationException here, not the
        /// COMException Word raises for a missing collection member.
        /// </summary>
        public ContentControl this[object Index] => Index is int LiIndex ? MobjList[LiIndex - 1] : MobjList.First(c => c.ID == Index?.ToString());
        public IEnumerator GetEnumerator() => MobjList.GetEnumerator();

        /// <summary>Adds a control over the range (default: the selection), without the range's closing paragraph or end-of-cell mark.</summary>
        public ContentControl Add(WdContentControlType Type, ref object Range) => Add(Type, Range);
        public ContentControl Add(WdContentControlType Type = WdContentControlType.wdContentControlRichText, object Range = null)
        {
            var LobjRange = Range as Range ?? MobjDoc.Selection;
            var LiEnd = LobjRange.End > LobjRange.Start && MobjDoc.Story[LobjRange.End - 1] == '\r' ? LobjRange.End - 1 : LobjRange.End;
            LiEnd = LiEnd - LobjRange.Start > 1 && MobjDoc.Story[LiEnd - 1] == '\a' && MobjDoc.Story[LiEnd - 2] == '\r' ? LiEnd - 2 : LiEnd;
            var LobjControl = new ContentControl(MobjDoc, Type, LobjRange.Start, LiEnd);
            MobjDoc.Controls.Add(LobjControl);
            return LobjControl;
        }
    }

    public class ContentControl
    {
        internal readonly Document Doc;
        internal readonly Range Span;

        internal ContentControl(Document PobjDoc, WdContentControlType PeType, int PiStart, int PiEnd)
        {
            Doc = PobjDoc;
            Type = PeType;
            Span = new Range(PobjDoc, PiStart, PiEnd);
            // IDs here are consecutive numbers from a per-document counter, whereas Word assigns
            // its own unique ID to each control.
            ID = (PobjDoc.NextControlId++).ToString();
            XMLMapping = new XMLMapping(this);
            DropdownListEntries = new ContentControlListEntries();
        }

        public string ID { get; internal set; }
        public string Tag { get; set; }
        public string Title { get; set; }
        public WdContentControlType Type { get; set; }
        public bool LockContents { get; set; }
        public bool LockContentControl { get; set; }
        public bool Temporary { get; set; }
        public bool MultiLine { get; set; }
        public string DateDisplayFormat { get; set; }
        public WdContentControlAppearance Appearance { get; set; }
        public bool Checked { get; set; }
        public WdContentControlDateStorageFormat DateStorageFormat { get; set; }
        public WdColor Color { get; set; } = WdColor.wdColorAutomatic;
        public Application Application => Doc.Application;
        public Document Parent => Doc;
        public XMLMapping XMLMapping { get; }
        public ContentControlListEntries DropdownListEntries { get; }
        public BuildingBlock PlaceholderText { get; private set; }
        public bool ShowingPlaceholderText => Span.Start == Span.End && PlaceholderText != null;

        public Range Range => new Range(Doc, Span.Start, Span.End) { OwnerControl = this };
        public ContentControl ParentContentControl => Doc.Controls.Where(c => c != this && Span.InRange(c.Span)).OrderBy(c => c.Span.End - c.Span.Start).FirstOrDefault();

        /// <summary>
        /// The Range argument is ignored here, unlike Word, which takes the placeholder from that
        /// range's contents when one is given.
        /// </summary>
        public void SetPlaceholderText(object BuildingBlock = null, object Range = null, object Text = null)
            => PlaceholderText = Text == null && BuildingBlock == null ? null : new BuildingBlock { Value = (Text ?? (BuildingBlock as BuildingBlock)?.Value)?.ToString() };

        public void SetPlaceholderText(ref object BuildingBlock, ref object Range, ref object Text) => SetPlaceholderText(BuildingBlock, Range, Text);

        /// <summary>Removes the control; with DeleteContents its text goes too. A locked control can't be deleted.</summary>
        public void Delete(bool DeleteContents = false)
        {
            if (LockContentControl)
            {
                throw new COMException("The content control cannot be deleted.");
            }
            if (DeleteContents)
            {
                Doc.Controls.RemoveAll(c => c != this && c.Span.InRange(Span)); // the controls inside go with the contents
                Doc.Replace(Span.Start, Span.End, "", null);
            }
            Doc.Controls.Remove(this);
        }

        public void Copy() => Range.Copy();
        public void Cut() { Range.Copy(); Delete(true); }
    }

    public class BuildingBlock
    {
        public string Value { get; set; }
    }

    public class ContentControlListEntries : IEnumerable
    {
        private readonly List<ContentControlListEntry> MobjList = new List<ContentControlListEntry>();
        public int Count => MobjList.Count;
        public ContentControlListEntry this[int Index] => MobjList[Index - 1];
        public ContentControlListEntry Add(string Text, string Value = "", int Index = 0)
        {
            var LobjEntry = new ContentControlListEntry(this) { Text = Text, Value = string.IsNullOrEmpty(Value) ? Text : Value };
            MobjList.Insert(Index > 0 ? Math.Min(Index - 1, MobjList.Count) : MobjList.Count, LobjEntry);
            return LobjEntry;
        }
        public void Clear() => MobjList.Clear();
        internal void Remove(ContentControlListEntry PobjEntry) => MobjList.Remove(PobjEntry);
        internal int IndexOf(ContentControlListEntry PobjEntry) => MobjList.IndexOf(PobjEntry) + 1;
        public IEnumerator GetEnumerator() => MobjList.ToList().GetEnumerator();
    }

    public class ContentControlListEntry
    {
        private readonly ContentControlListEntries MobjOwner;
        internal ContentControlListEntry(ContentControlListEntries PobjOwner) { MobjOwner = PobjOwner; }
        public string Text { get; set; }
        public string Value { get; set; }
        public int Index => MobjOwner.IndexOf(this);
        public bool Selected { get; private set; }
        /// <summary>
        /// Selecting only flags the entry and leaves the control's text unchanged, whereas Word
        /// shows the selected entry's text in the control.
        /// </summary>
        public void Select() { foreach (ContentControlListEntry e in MobjOwner) e.Selected = e == this; }
        public void Delete() => MobjOwner.Remove(this);
    }

    /// <summary>A control's binding to a node of a custom XML part: the control shows the node's text.</summary>
    public class XMLMapping
    {
        private readonly ContentControl MobjControl;
        internal XMLMapping(ContentControl PobjControl) { MobjControl = PobjControl; }

        public bool IsMapped => CustomXMLPart != null;
        public string XPath { get; private set; }
        public string PrefixMappings { get; private set; }
        public CustomXMLPart CustomXMLPart { get; private set; }
        public CustomXMLNode CustomXMLNode => IsMapped ? CustomXMLPart.SelectSingleNode(XPath) : null;

        public bool SetMapping(string XPath, string PrefixMapping = "", object Source = null)
        {
            var LobjPart = Source as CustomXMLPart ?? MobjControl.Doc.CustomXMLParts.Cast<CustomXMLPart>().FirstOrDefault(p => p.SelectSingleNode(XPath, PrefixMapping) != null);
            var LobjNode = LobjPart?.SelectSingleNode(XPath, PrefixMapping);
            if (LobjNode == null)
            {
                return false;
            }
            this.XPath = XPath;
            PrefixMappings = PrefixMapping;
            CustomXMLPart = LobjPart;
            LobjPart.PrefixMappings = PrefixMapping;
            Show(LobjNode.Text);
            return true;
        }

        public bool SetMappingByNode(CustomXMLNode Node) => SetMapping(Node.XPath, "", Node.OwnerPart);

        public void Delete() { XPath = null; CustomXMLPart = null; }

        internal void Show(string PsText)
        {
            var LobjDoc = MobjControl.Doc;
            LobjDoc.HostEdit = true;
            try { LobjDoc.Replace(MobjControl.Span.Start, MobjControl.Span.End, PsText, MobjControl.Range); }
            finally { LobjDoc.HostEdit = false; }
        }
    }

    // ---- tables ----

    public class Tables : IEnumerable
    {
        private readonly Document MobjDoc;
        private readonly List<Table> MobjList;
        internal Tables(Document PobjDoc, IEnumerable<Table> PobjTables) { MobjDoc = PobjDoc; MobjList = PobjTables.OrderBy(t => t.Range.Start).ToList(); }
        public int Count => MobjList.Count;
        public Table this[int Index] => MobjList[Index - 1];
        public IEnumerator GetEnumerator() => MobjList.GetEnumerator();

        /// <summary>Puts a rows x columns table of empty cells at the range.</summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior) => Add(Range, NumRows, NumColumns);
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior) => Add(Range, NumRows, NumColumns);
        /// <summary>
        /// DefaultTableBehavior and AutoFitBehavior are ignored here, unlike Word, which applies
        /// them to the new table's borders and column widths.
        /// </summary>
        public Table Add(Range Range, int NumRows, int NumColumns, object DefaultTableBehavior = null, object AutoFitBehavior = null)
        {
            var LobjTable = new Table(MobjDoc);
            var LiAt = Range.Start;
            MobjDoc.Replace(LiAt, Range.End, "", null);
            for (var r = 0; r < NumRows; r++)
            {
                LiAt = LobjTable.AddRow(LiAt, NumColumns, Range);
            }
            MobjDoc.TableList.Add(LobjTable);
            return LobjTable;
        }
    }

    /// <summary>A table: rows of cells, each cell a span of the story ending in the end-of-cell mark "\r\a".</summary>
    public class Table
    {
        internal readonly Document Doc;
        internal readonly List<List<CellItem>> RowList = new List<List<CellItem>>();

        internal Table(Document PobjDoc) { Doc = PobjDoc; Borders = new BordersItem(); }

        /// <summary>Adds a row of empty cells at the position; a range given (the one Tables.Add fills) holds it.</summary>
        internal int AddRow(int PiAt, int PiColumns, Range PobjIn = null)
        {
            var LobjRow = new List<CellItem>();
            RowList.Add(LobjRow);
            for (var c = 0; c < PiColumns; c++)
            {
                Doc.Replace(PiAt, PiAt, "\r\a", PobjIn);
                LobjRow.Add(new CellItem(this, new Range(Doc, PiAt, PiAt + 2) { IsCell = true }));
                PiAt += 2;
            }
            return PiAt;
        }

        internal IEnumerable<CellItem> AllCells => RowList.SelectMany(r => r);
        public Range Range => new Range(Doc, RowList[0][0].Span.Start, RowList.Last().Last().Span.End);
        public Rows Rows => new Rows(this);
        public Columns Columns => new ColumnsItem(this);
        public Borders Borders { get; }
        public string ID { get; set; } = "";
        public bool AllowAutoFit { get; set; } = true;
        public WdAutoFitBehavior AutoFit { get; private set; }
        public void AutoFitBehavior(WdAutoFitBehavior Behavior) => AutoFit = Behavior;
        public Tables Tables => new Tables(Doc, Doc.TableList.Where(t => t != this && t.Range.InRange(Range)));
        public object Style { get; set; }
        public string Title { get; set; }
        public string Descr { get; set; }
        public Cell Cell(int Row, int Column) => RowList[Row - 1][Column - 1];
        public void Delete()
        {
            Doc.Replace(Range.Start, Range.End, "", null);
            Doc.TableList.Remove(this);
        }
    }

    public class Rows : IEnumerable
    {
        private readonly Table MobjTable;
        internal Rows(Table PobjTable) { MobjTable = PobjTable; }
        public int Count => MobjTable.RowList.Count;
        public Row this[int Index] => new Row(MobjTable, MobjTable.RowList[Index - 1]);
        public Row First => this[1];
        public Row Last => this[Count];
        public IEnumerator GetEnumerator() => MobjTable.RowList.Select(r => new Row(MobjTable, r)).ToList().GetEnumerator();

        /// <summary>Adds a row (as wide as the last one) at the end of the table, or before the row given.</summary>
        public Row Add(ref object BeforeRow) => Add(BeforeRow);
        public Row Add(object BeforeRow = null)
        {
            var LiIndex = BeforeRow is Row LobjBefore ? MobjTable.RowList.IndexOf(LobjBefore.Cells_) : MobjTable.RowList.Count;
            var LiAt = LiIndex < MobjTable.RowList.Count ? MobjTable.RowList[LiIndex][0].Span.Start : MobjTable.RowList.Last().Last().Span.End;
            // a row added at the end stays in what holds the table (a content control around it)
            MobjTable.AddRow(LiAt, MobjTable.RowList.Last().Count, LiIndex < MobjTable.RowList.Count ? null : MobjTable.Range);
            var LobjNew = MobjTable.RowList.Last();
            MobjTable.RowList.RemoveAt(MobjTable.RowList.Count - 1);
            MobjTable.RowList.Insert(LiIndex, LobjNew);
            return new Row(MobjTable, LobjNew);
        }
    }

    public class Row
    {
        private readonly Table MobjTable;
        internal readonly List<CellItem> Cells_;
        internal Row(Table PobjTable, List<CellItem> PobjCells) { MobjTable = PobjTable; Cells_ = PobjCells; }
        public int Index => MobjTable.RowList.IndexOf(Cells_) + 1;
        public Cells Cells => new CellsList(Cells_);
        public Range Range => new Range(MobjTable.Doc, Cells_[0].Span.Start, Cells_.Last().Span.End);
        public void Select() => Range.Select();
        public Row Next => Index < MobjTable.RowList.Count ? new Row(MobjTable, MobjTable.RowList[Index]) : null;
        public void Delete()
        {
            MobjTable.Doc.Replace(Cells_[0].Span.Start, Cells_.Last().Span.End, "", null);
            MobjTable.RowList.Remove(Cells_);
        }
    }

    internal class CellItem : Cell
    {
        internal readonly Table Table;
        internal readonly Range Span;
        internal CellItem(Table PobjTable, Range PobjSpan) { Table = PobjTable; Span = PobjSpan; }
        public Range Range => new Range(Span.Doc, Span.Start, Span.End) { IsCell = true };
        public int RowIndex => Table.RowList.FindIndex(r => r.Contains(this)) + 1;
        public int ColumnIndex => Table.RowList[RowIndex - 1].IndexOf(this) + 1;
        internal Shading Shading { get; } = new Shading();
        internal WdCellVerticalAlignment VerticalAlignment { get; set; }

        /// <summary>Adds empty cells after this one so that it becomes the given number of cells.</summary>
        internal void Split(int PiColumns)
        {
            var LobjRow = Table.RowList.First(r => r.Contains(this));
            for (var i = 1; i < PiColumns; i++)
            {
                var LiAt = Span.End;
                Table.Doc.Replace(LiAt, LiAt, "\r\a", null);
                LobjRow.Insert(LobjRow.IndexOf(this) + 1, new CellItem(Table, new Range(Table.Doc, LiAt, LiAt + 2) { IsCell = true }));
            }
        }
    }

    internal class CellsList : Cells
    {
        private readonly List<Cell> MobjList;
        internal CellsList(IEnumerable<Cell> PobjCells) { MobjList = PobjCells.ToList(); }
        public IEnumerator GetEnumerator() => MobjList.GetEnumerator();
        public Cell this[int Index] => MobjList[Index - 1];
        internal int Count => MobjList.Count;
    }

    internal class ColumnsItem : Columns
    {
        private readonly Table MobjTable;
        internal ColumnsItem(Table PobjTable) { MobjTable = PobjTable; }
        public Column this[int Index] => new ColumnItem(MobjTable, Index);
        internal int Count => MobjTable.RowList.Max(r => r.Count);
        public IEnumerator GetEnumerator() => Enumerable.Range(1, Count).Select(i => this[i]).GetEnumerator();
    }

    internal class ColumnItem : Column
    {
        private readonly Table MobjTable;
        private readonly int MiIndex;
        internal ColumnItem(Table PobjTable, int PiIndex) { MobjTable = PobjTable; MiIndex = PiIndex; }
        private IEnumerable<CellItem> List => MobjTable.RowList.Where(r => r.Count >= MiIndex).Select(r => r[MiIndex - 1]).ToList();
        public Cells Cells => new CellsList(List);
        internal void Delete()
        {
            foreach (var LobjCell in List)
            {
                MobjTable.Doc.Replace(LobjCell.Span.Start, LobjCell.Span.End, "", null);
                MobjTable.RowList.First(r => r.Contains(LobjCell)).Remove(LobjCell);
            }
        }
    }

    internal class BordersItem : Borders
    {
        public WdLineStyle InsideLineStyle { get; set; }
        public WdLineStyle OutsideLineStyle { get; set; }
        public WdLineWidth InsideLineWidth { get; set; }
        public WdLineWidth OutsideLineWidth { get; set; }
        /// <summary>
        /// Enumerating yields no borders here, whereas Word's Borders collection holds one Border
        /// for each side.
        /// </summary>
        public IEnumerator GetEnumerator() => Enumerable.Empty<object>().GetEnumerator();
        internal int Enable { get; set; }
    }

    public class Shading
    {
        public WdColor BackgroundPatternColor { get; set; } = WdColor.wdColorAutomatic;
    }

    // ---- sections, headers and footers, fields ----

    public class Sections : IEnumerable
    {
        private readonly Document MobjDoc;
        internal Sections(Document PobjDoc) { MobjDoc = PobjDoc; }
        /// <summary>
        /// There is always exactly one section here, and every index returns it, whereas Word has
        /// one Section for each section break.
        /// </summary>
        public int Count => 1;
        public Section this[int Index] => MobjDoc.Section;
        public Section First => MobjDoc.Section;
        public IEnumerator GetEnumerator() => new[] { MobjDoc.Section }.GetEnumerator();
    }

    public class Section
    {
        private readonly Document MobjDoc;
        internal Section(Document PobjDoc) { MobjDoc = PobjDoc; }
        public Range Range => MobjDoc.Content;
        public HeadersFooters Headers { get; } = new HeadersFooters();
        public HeadersFooters Footers { get; } = new HeadersFooters();
    }

    public class HeadersFooters : IEnumerable
    {
        private readonly Dictionary<WdHeaderFooterIndex, HeaderFooter> MobjItems = new Dictionary<WdHeaderFooterIndex, HeaderFooter>();
        public HeaderFooter this[WdHeaderFooterIndex Index] => MobjItems.TryGetValue(Index, out var LobjItem) ? LobjItem : MobjItems[Index] = new HeaderFooter();
        /// <summary>
        /// Only the headers or footers already fetched through the indexer are enumerated, whereas
        /// Word's collection always holds all three.
        /// </summary>
        public IEnumerator GetEnumerator() => MobjItems.Values.ToList().GetEnumerator();
    }

    /// <summary>A header or footer: a story of its own.</summary>
    public class HeaderFooter
    {
        private Document MobjStory;
        public bool Exists { get; set; } = true;
        public Range Range => (MobjStory ?? (MobjStory = new Document(null, "Header") { IsHeaderFooter = true })).Content;
    }

    public class Fields : IEnumerable
    {
        private readonly Document MobjDoc;
        private readonly Range MobjRange;
        internal Fields(Document PobjDoc, Range PobjRange) { MobjDoc = PobjDoc; MobjRange = PobjRange; }
        private List<Field> List => MobjDoc.FieldList.Where(f => f.Result.InRange(MobjRange)).ToList();
        public int Count => List.Count;
        public Field this[int Index] => List[Index - 1];
        public IEnumerator GetEnumerator() => List.GetEnumerator();

        /// <summary>Inserts the field's result at the range (a page field shows 1).</summary>
        public Field Add(Range Range, object Type = null, object Text = null, object PreserveFormatting = null)
        {
            // The result is 1 for a page field and otherwise the Text argument itself, whereas
            // Word treats Text as field instructions and computes the result.
            var LeType = Type as WdFieldType? ?? WdFieldType.wdFieldEmpty;
            var LsResult = LeType == WdFieldType.wdFieldPage ? "1" : Text?.ToString() ?? "";
            var LiLength = Range.Doc.Replace(Range.Start, Range.End, LsResult, Range);
            var LobjField = new Field(Range.Doc, LeType, new Range(Range.Doc, Range.Start, Range.Start + LiLength));
            Range.Doc.FieldList.Add(LobjField);
            return LobjField;
        }

        /// <summary>
        /// Nothing is recomputed and 0 is always returned, whereas Word re-evaluates the fields.
        /// </summary>
        public int Update() => 0;
        public void Unlink() => MobjDoc.FieldList.RemoveAll(f => List.Contains(f));
    }

    public class Field
    {
        private readonly Document MobjDoc;
        internal Field(Document PobjDoc, WdFieldType PeType, Range PobjResult) { MobjDoc = PobjDoc; Type = PeType; Result = PobjResult; }
        public WdFieldType Type { get; }
        public Range Result { get; }
        /// <summary>
        /// Code is the result range here, unlike Word, where it spans the field's instructions.
        /// </summary>
        public Range Code => Result;
        /// <summary>
        /// Always answers true without re-evaluating the field.
        /// </summary>
        public bool Update() => true;
        public void Unlink() => MobjDoc.FieldList.Remove(this);
        public void Delete() { Result.Text = ""; Unlink(); }
    }
}
