// Stand-in for the host: NOT Microsoft Word. Ranges, selection, paragraphs and content controls of the
// in-memory document (see Document.cs); only what the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>A stretch [Start, End) of a document's story; it follows edits made elsewhere.</summary>
    public class Range
    {
        internal readonly Document Doc;
        internal ContentControl OwnerControl;
        internal bool IsCell;
        internal bool IsMark;
        private int MiStart, MiEnd;
        private Font MobjFont;
        private ParagraphFormat MobjFormat;
        private Find MobjFind;

        internal Range(Document PobjDoc, int PiStart, int PiEnd)
        {
            Doc = PobjDoc;
            MiStart = PiStart;
            MiEnd = Math.Max(PiStart, PiEnd);
            PobjDoc.Track(this);
        }

        public Document Document => Doc;
        public Application Application => Doc.Application;
        public int Start { get => MiStart; set { MiStart = Clamp(value); MiEnd = Math.Max(MiStart, MiEnd); } }
        public int End { get => MiEnd; set { MiEnd = Clamp(value); MiStart = Math.Min(MiStart, MiEnd); } }
        private int Clamp(int PiPos) => Math.Max(0, Math.Min(PiPos, Doc.Story.Length));

        public string Text
        {
            get
            {
                var LsText = Doc.Story.Substring(MiStart, MiEnd - MiStart);
                return LsText.Length == 0 && OwnerControl?.PlaceholderText != null ? OwnerControl.PlaceholderText.Value : LsText;
            }
            set
            {
                // a cell keeps its end-of-cell mark
                Doc.Replace(MiStart, IsCell ? Math.Max(MiStart, MiEnd - 2) : MiEnd, value, this);
                if (IsCell) MiEnd += 2;
                // a mapped control's text goes back to its node
                foreach (var LobjControl in Doc.Controls.Where(c => c.XMLMapping.IsMapped && InRange(c.Span)).ToList())
                {
                    var LobjNode = LobjControl.XMLMapping.CustomXMLNode;
                    if (LobjNode != null && LobjNode.Text != LobjControl.Span.Text)
                    {
                        LobjNode.Text = LobjControl.Span.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Font, ParagraphFormat, ListFormat and Shading belong to this Range object, not to the
        /// text: another Range over the same text, such as one from Duplicate, starts with the
        /// defaults, while in Word they report and change the text's own formatting.
        /// </summary>
        public Font Font => MobjFont ?? (MobjFont = new Font());
        public ParagraphFormat ParagraphFormat { get => MobjFormat ?? (MobjFormat = new ParagraphFormat()); set => MobjFormat = value; }
        public ParagraphFormat Format => ParagraphFormat;
        public ListFormat ListFormat { get; } = new ListFormat();
        /// <summary>
        /// Always the main text story here, even when Doc.IsHeaderFooter is set; Word reports the
        /// story the range lies in.
        /// </summary>
        public WdStoryType StoryType => WdStoryType.wdMainTextStory;
        public int StoryLength => Doc.Story.Length;
        public Find Find => MobjFind ?? (MobjFind = new Find(this)); // a range keeps its Find and the settings made on it
        public Shading Shading { get; } = new Shading();
        public Revisions Revisions => Doc.Revisions;
        public InlineShapes InlineShapes => new InlineShapes(Doc, this);
        public ShapeRange ShapeRange => new ShapeRange();
        public Characters Characters => new Characters(this);
        public Range NextStoryRange => null;
        /// <summary>
        /// Unit and Count are ignored and the next paragraph is returned, where Word's default unit
        /// is one character.
        /// </summary>
        public Range Next(object Unit = null, object Count = null) => MiEnd >= Doc.Story.Length ? null : Doc.Range(MiEnd, MiEnd).Paragraphs.First.Range;
        public void SetListLevel(short Level) => ListFormat.ListLevelNumber = Level;

        public void SetRange(int Start, int End) { MiStart = Clamp(Start); MiEnd = Math.Max(MiStart, Clamp(End)); }
        public void Select() => Doc.Selection.SetRange(MiStart, MiEnd);
        public Range Duplicate => new Range(Doc, MiStart, MiEnd);
        /// <summary>Within the range; a point just after an end-of-cell mark is in the next cell, as Word's insertion point is.</summary>
        public bool InRange(Range Range) => Range.Doc == Doc && Range.MiStart <= MiStart && MiEnd <= Range.MiEnd
            && !(MiStart == Range.MiEnd && Range.MiEnd > Range.MiStart && Doc.Story[Range.MiEnd - 1] == '\a');
        public bool InStory(Range Range) => Range.Doc == Doc;
        public bool IsEqual(Range Range) => Range.Doc == Doc && Range.MiStart == MiStart && Range.MiEnd == MiEnd;

        public void Collapse(ref object Direction) => Collapse(Direction);
        public void Collapse(object Direction = null)
        {
            if (Direction is WdCollapseDirection LeDir && LeDir == WdCollapseDirection.wdCollapseEnd) MiStart = MiEnd;
            else MiEnd = MiStart;
        }

        /// <summary>Moves by characters (other units: by paragraphs); returns the count moved.</summary>
        public int Move(ref object Unit, ref object Count) => Move(Unit, Count);
        /// <summary>
        /// Returns the requested count even when Clamp cuts the move short, where Word returns the
        /// units actually moved; any unit but wdParagraph steps by characters here.
        /// </summary>
        public int Move(object Unit = null, object Count = null)
        {
            var LiCount = Count as int? ?? 1;
            Collapse(LiCount < 0 ? WdCollapseDirection.wdCollapseStart : WdCollapseDirection.wdCollapseEnd);
            var LiPos = Step(MiStart, Unit, LiCount);
            MiStart = MiEnd = LiPos;
            return LiCount;
        }

        public int MoveStart(ref object Unit, ref object Count) => MoveStart(Unit, Count);
        public int MoveStart(object Unit = null, object Count = null) { Start = Step(MiStart, Unit, Count as int? ?? 1); return Count as int? ?? 1; }
        public int MoveEnd(ref object Unit, ref object Count) => MoveEnd(Unit, Count);
        public int MoveEnd(object Unit = null, object Count = null) { End = Step(MiEnd, Unit, Count as int? ?? 1); return Count as int? ?? 1; }

        private int Step(int PiPos, object PobjUnit, int PiCount)
        {
            if (PobjUnit is WdUnits LeUnit && LeUnit == WdUnits.wdParagraph)
            {
                for (var i = 0; i < Math.Abs(PiCount); i++)
                {
                    PiPos = PiCount > 0 ? Doc.Story.IndexOf('\r', Math.Min(PiPos, Doc.Story.Length - 1)) + 1
                                        : (PiPos <= 1 ? 0 : Doc.Story.LastIndexOf('\r', PiPos - 2) + 1);
                }
                return Clamp(PiPos);
            }
            return Clamp(PiPos + PiCount);
        }

        public void InsertAfter(string Text) => Doc.Replace(IsCell ? MiEnd - 2 : MiEnd, IsCell ? MiEnd - 2 : MiEnd, Text, this); // a cell's text goes before its end-of-cell mark
        public void InsertBefore(string Text) => Doc.Replace(MiStart, MiStart, Text, this);
        public void InsertParagraphAfter() => InsertAfter("\r");
        public void InsertParagraphBefore() => InsertBefore("\r");
        public void InsertParagraph() => Text = "\r";
        /// <summary>
        /// Unit and Count are ignored and a collapsed range deletes nothing, where Word deletes the
        /// next character.
        /// </summary>
        public void Delete(object Unit = null, object Count = null) => Text = "";
        public void Delete(ref object Unit, ref object Count) => Text = "";

        /// <summary>Copy/Paste go through the host's clipboard: the range's Word XML; Copy also puts its text on the
        /// system clipboard, as Word does.</summary>
        public void Copy()
        {
            Clipboard.Xml = WordOpenXML;
            if (!string.IsNullOrEmpty(Text))
                System.Windows.Forms.Clipboard.SetText(Text, System.Windows.Forms.TextDataFormat.UnicodeText);
        }
        public void Cut() { Copy(); Text = ""; }
        /// <summary>
        /// Reads only the in-process field that Copy sets, never the system clipboard that Word
        /// pastes from; with nothing copied the call does nothing.
        /// </summary>
        public void Paste() { if (Clipboard.Xml != null) InsertXML(Clipboard.Xml); }
        public Range FormattedText { get => Duplicate; set => InsertXML(value.WordOpenXML); }

        public string WordOpenXML => WordPackage.ToFlatXml(Doc, MiStart, MiEnd);
        public string XML => WordOpenXML;
        public void InsertXML(string XML, object Transform = null) => WordPackage.InsertXml(Doc, this, XML);
        public void InsertXML(string XML, ref object Transform) => InsertXML(XML);

        public Style get_Style() => Doc.Styles.Get(Doc.StyleAt(Paragraphs.First.Range.End));
        public void set_Style(ref object Style) => set_Style(Style);
        public void set_Style(object Style)
        {
            // A name that Styles.Get does not resolve is added as a new style instead of raising
            // an error as Word does; a style that is not a paragraph style changes nothing, while
            // Word applies a character style to the range.
            var LobjStyle = Doc.Styles.Get(Style) ?? Doc.Styles.Add(Style.ToString());
            if (LobjStyle.Type == WdStyleType.wdStyleTypeParagraph)
            {
                foreach (var LobjPara in Doc.ParagraphSpans(MiStart, MiEnd))
                {
                    Doc.SetParagraphStyle(LobjPara, LobjStyle.NameLocal);
                }
            }
        }

        public object ParagraphStyle { get => get_Style(); set => set_Style(value); }
        public object CharacterStyle { get; set; }

        public Paragraphs Paragraphs => new Paragraphs(Doc, MiStart, MiEnd);
        public Tables Tables => new Tables(Doc, Doc.TableList.Where(t => t.Range.InRange(this) || InRange(t.Range)));
        public Fields Fields => new Fields(Doc, this);
        public Cells Cells => new CellsList(Doc.TableList.SelectMany(t => t.AllCells).Where(c => c.Range.InRange(this) || InRange(c.Range)));
        public Sections Sections => new Sections(Doc);

        /// <summary>The controls inside this range (not the control whose range this is).</summary>
        public ContentControls ContentControls => new ContentControls(Doc, Doc.Controls.Where(c => c != OwnerControl && c.Span.InRange(this) && !c.Span.IsEqual(this)
            || c != OwnerControl && OwnerControl != null && c.Span.InRange(this) && c.Span.IsEqual(this)));

        /// <summary>The innermost control that holds this range.</summary>
        public ContentControl ParentContentControl => OwnerControl ?? Doc.Controls.Where(c => InRange(c.Span)).OrderBy(c => c.Span.End - c.Span.Start).FirstOrDefault();

        public object get_Information(WdInformation Type)
        {
            switch (Type)
            {
                case WdInformation.wdWithInTable: return Tables.Count > 0;
                // Any header or footer gives 1; Word's value tells which header or footer holds
                // the range.
                case WdInformation.wdHeaderFooterType: return Doc.IsHeaderFooter ? 1 : -1;
                // Always page 1 for both page-number types; Word reports the real page.
                case WdInformation.wdActiveEndPageNumber:
                case WdInformation.wdActiveEndAdjustedPageNumber: return 1;
                // Counts the paragraph marks before Start, so a start after two of them gives 3;
                // Word counts the laid-out lines on the page.
                case WdInformation.wdFirstCharacterLineNumber: return Doc.Story.Take(MiStart).Count(c => c == '\r') + 1;
                // Other information types give null here; Word gives a value for each.
                default: return null;
            }
        }
    }

    /// <summary>What the host's clipboard holds for Copy/Paste between ranges.</summary>
    internal static class Clipboard
    {
        internal static string Xml;
    }

    /// <summary>The document's selection (a range the user has marked).</summary>
    public class Selection : Range
    {
        internal Selection(Document PobjDoc) : base(PobjDoc, 0, 0) { }
        public Range Range => new Range(Doc, Start, End) { OwnerControl = null };
        public WdSelectionType Type => Start == End ? WdSelectionType.wdSelectionIP : WdSelectionType.wdSelectionNormal;
        public void TypeText(string Text) { this.Text = Text; Collapse(WdCollapseDirection.wdCollapseEnd); }
        public void TypeParagraph() => TypeText("\r");
        public void TypeBackspace() { if (Start == End && Start > 0) Doc.Replace(Start - 1, Start, "", this); else Text = ""; }
        /// <summary>
        /// Unit and Extend are ignored: HomeKey goes to the story's start and EndKey to just before
        /// its last character, where Word's default unit is the line.
        /// </summary>
        public void HomeKey(object Unit = null, object Extend = null) => SetRange(0, 0);
        public void EndKey(object Unit = null, object Extend = null) => SetRange(Doc.Story.Length - 1, Doc.Story.Length - 1);
        public void WholeStory() => SetRange(0, Doc.Story.Length);
        public void ClearParagraphStyle() => set_Style("Normal");
        public void ClearCharacterStyle() => CharacterStyle = null;

        // table editing at the selection: the cell holding its start
        private CellItem Cell => Doc.TableList.SelectMany(t => t.AllCells).FirstOrDefault(c => c.Span.Start <= Start && Start < c.Span.End);
        public void InsertRowsBelow(object NumRows = null) => InsertRows(NumRows, 1);
        public void InsertRowsAbove(object NumRows = null) => InsertRows(NumRows, 0);
        public void InsertRowsBelow(ref object NumRows) => InsertRows(NumRows, 1);
        public void InsertRowsAbove(ref object NumRows) => InsertRows(NumRows, 0);
        private void InsertRows(object PobjCount, int PiOffset)
        {
            var LobjCell = Cell ?? throw new COMException("The selection is not in a table.");
            for (var i = 0; i < (PobjCount as int? ?? 1); i++)
            {
                var LobjRows = new Rows(LobjCell.Table);
                var LiIndex = LobjCell.RowIndex + PiOffset;
                LobjRows.Add(LiIndex <= LobjRows.Count ? (object)LobjRows[LiIndex] : null);
            }
        }
        public void InsertColumnsRight() => InsertColumn(1);
        public void InsertColumns() => InsertColumn(0);
        private void InsertColumn(int PiOffset)
        {
            var LobjCell = Cell ?? throw new COMException("The selection is not in a table.");
            var LiColumn = LobjCell.ColumnIndex;
            foreach (var LobjRow in LobjCell.Table.RowList)
            {
                var LobjAt = LobjRow[Math.Min(LiColumn, LobjRow.Count) - 1];
                var LiAt = PiOffset == 1 ? LobjAt.Span.End : LobjAt.Span.Start;
                Doc.Replace(LiAt, LiAt, "\r\a", null);
                LobjRow.Insert(LobjRow.IndexOf(LobjAt) + PiOffset, new CellItem(LobjCell.Table, new Range(Doc, LiAt, LiAt + 2) { IsCell = true }));
            }
        }
    }

    public class Paragraphs : IEnumerable
    {
        private readonly Document MobjDoc;
        private readonly int MiStart, MiEnd;
        internal Paragraphs(Document PobjDoc, int PiStart, int PiEnd) { MobjDoc = PobjDoc; MiStart = PiStart; MiEnd = PiEnd; }
        private List<Paragraph> List => MobjDoc.ParagraphSpans(MiStart, MiEnd).Select(r => new Paragraph(r)).ToList();
        public int Count => List.Count;
        public Paragraph First => List.First();
        public Paragraph Last => List.Last();
        public Paragraph this[int Index] => List[Index - 1];
        public IEnumerator GetEnumerator() => List.GetEnumerator();

        /// <summary>Adds an empty paragraph after the range (or after the last paragraph) and returns it.</summary>
        public Paragraph Add(ref object Range) => Add(Range);
        public Paragraph Add(object Range = null)
        {
            // Word adds the new paragraph before a given Range; this stub adds it at the range's
            // end.
            var LiAt = (Range as Range)?.End ?? Last.Range.End;
            // at a cell's end the new paragraph goes before the end-of-cell mark: it is the cell's last paragraph
            if (LiAt > 1 && MobjDoc.Story[LiAt - 1] == '\a')
            {
                MobjDoc.Replace(LiAt - 2, LiAt - 2, "\r", null);
                return new Paragraph(new Range(MobjDoc, LiAt - 1, LiAt + 1) { IsCell = true });
            }
            MobjDoc.Replace(LiAt, LiAt, "\r", null);
            return new Paragraph(new Range(MobjDoc, LiAt, LiAt + 1));
        }

        public void set_Style(object Style) => new Range(MobjDoc, MiStart, MiEnd).set_Style(Style);
        public void set_Style(ref object Style) => set_Style(Style);
    }

    public class Paragraph
    {
        internal Paragraph(Range PobjRange) { Range = PobjRange; }
        public Range Range { get; }
        public ParagraphFormat Format => Range.ParagraphFormat;
        /// <summary>
        /// Read from the style name only: "Heading 2" gives 2 and any other style 10, whatever
        /// ParagraphFormat.OutlineLevel holds, though Word reports that setting.
        /// </summary>
        public int OutlineLevel => Range.get_Style() is Style LobjStyle && LobjStyle.NameLocal.StartsWith("Heading ") ? int.Parse(LobjStyle.NameLocal.Substring(8)) : 10;
        public Style get_Style() => Range.get_Style();
        public void set_Style(object Style) => Range.set_Style(Style);
        public void set_Style(ref object Style) => Range.set_Style(Style);
        public Paragraph Next(object Count = null) => Range.End >= Range.Doc.Story.Length ? null : Range.Doc.Range(Range.End, Range.End).Paragraphs.First;
        public Paragraph Previous(object Count = null) => Range.Start == 0 ? null : Range.Doc.Range(Range.Start - 1, Range.Start - 1).Paragraphs.First;
    }

    public class Font
    {
        public int Bold { get; set; }
        public int Italic { get; set; }
        public WdUnderline Underline { get; set; }
        public string Name { get; set; } = "Calibri";
        public float Size { get; set; } = 11;
        public WdColorIndex ColorIndex { get; set; } = WdColorIndex.wdAuto;
        public WdColor Color { get; set; } = WdColor.wdColorAutomatic;
        public int Hidden { get; set; }
        public float Spacing { get; set; }
    }

    public class ParagraphFormat
    {
        public int SpaceBeforeAuto { get; set; }
        public int SpaceAfterAuto { get; set; }
        public float RightIndent { get; set; }
        public float FirstLineIndent { get; set; }
        public float LineSpacing { get; set; } = 12;
        public float CharacterUnitLeftIndent { get; set; }
        public float CharacterUnitRightIndent { get; set; }
        public float CharacterUnitFirstLineIndent { get; set; }
        public WdOutlineLevel OutlineLevel { get; set; } = WdOutlineLevel.wdOutlineLevelBodyText;
        public WdParagraphAlignment Alignment { get; set; }
        public float LeftIndent { get; set; }
        public float SpaceAfter { get; set; }
        public float SpaceBefore { get; set; }
    }

    public class ListFormat
    {
        public WdListType ListType { get; set; } = WdListType.wdListNoNumbering;
        public string ListString { get; set; } = "";
        public ListTemplate ListTemplate { get; set; }
        public int ListValue { get; set; }
        public int ListLevelNumber { get; set; } = 1;
        public void RemoveNumbers(object NumberType = null) { ListType = WdListType.wdListNoNumbering; ListString = ""; ListValue = 0; }
        /// <summary>
        /// Only these fields change and no other paragraph is numbered; Word's default list calls
        /// also remove the list when the paragraphs already have that kind.
        /// </summary>
        public void ApplyBulletDefault(object DefaultListBehavior = null) { ListType = WdListType.wdListBullet; ListString = "\u2022"; }
        public void ApplyNumberDefault(object DefaultListBehavior = null) { ListType = WdListType.wdListSimpleNumbering; ListValue = 1; ListString = "1."; }
        public void ApplyOutlineNumberDefault(object DefaultListBehavior = null) { ListType = WdListType.wdListOutlineNumbering; ListValue = 1; ListString = "1."; }
        /// <summary>
        /// Only stores the template: ListType and ListString stay as they were, while Word numbers
        /// the paragraphs with it.
        /// </summary>
        public void ApplyListTemplateWithLevel(ListTemplate ListTemplate = null, object ContinuePreviousList = null, object ApplyTo = null, object DefaultListBehavior = null, object ApplyLevel = null)
            => this.ListTemplate = ListTemplate;
        public void ApplyListTemplateWithLevel(ListTemplate ListTemplate, ref object ContinuePreviousList, ref object ApplyTo, ref object DefaultListBehavior, ref object ApplyLevel)
            => this.ListTemplate = ListTemplate;
    }

    public class ListTemplate
    {
        public string Name { get; set; }
        public List<ListLevel> ListLevels { get; } = new List<ListLevel> { new ListLevel() };
    }

    public class ListLevel
    {
        public WdListNumberStyle NumberStyle { get; set; }
    }

    /// <summary>Find and replace over the range's text (plain text match); with a style and no text, the paragraphs of that style.</summary>
    public class Find
    {
        private readonly Range MobjRange;
        private Style MobjStyle;
        internal Find(Range PobjRange) { MobjRange = PobjRange; }
        public string Text { get; set; }
        public Replacement Replacement { get; } = new Replacement();
        public bool Forward { get; set; } = true;
        public WdFindWrap Wrap { get; set; }
        public bool Format { get; set; }
        public bool MatchCase { get; set; }
        public bool MatchWholeWord { get; set; }
        public bool MatchWildcards { get; set; }
        public bool Found { get; private set; }
        public bool MatchSoundsLike { get; set; }
        public bool MatchAllWordForms { get; set; }
        public ParagraphFormat ParagraphFormat { get; set; } = new ParagraphFormat();
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards, ref object MatchSoundsLike,
            ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format, ref object ReplaceWith, ref object Replace,
            ref object MatchKashida, ref object MatchDiacritics, ref object MatchAlefHamza, ref object MatchControl)
            => Execute(FindText, MatchCase, MatchWholeWord, MatchWildcards, MatchSoundsLike, MatchAllWordForms, Forward, Wrap, Format, ReplaceWith, Replace);
        public void ClearFormatting() => MobjStyle = null;
        public object get_Style() => MobjStyle;
        public void set_Style(ref object Style) => MobjStyle = MobjRange.Doc.Styles[Style];

        /// <summary>
        /// MatchWholeWord, MatchWildcards, MatchSoundsLike, MatchAllWordForms and Format are
        /// ignored, and a text search runs forward inside the range whatever Forward and Wrap say,
        /// so a collapsed range finds no text; Word honours these settings.
        /// </summary>
        public bool Execute(object FindText = null, object MatchCase = null, object MatchWholeWord = null, object MatchWildcards = null,
            object MatchSoundsLike = null, object MatchAllWordForms = null, object Forward = null, object Wrap = null, object Format = null,
            object ReplaceWith = null, object Replace = null, object MatchKashida = null, object MatchDiacritics = null,
            object MatchAlefHamza = null, object MatchControl = null)
        {
            var LsFind = FindText as string ?? this.Text;
            var LsWith = ReplaceWith as string ?? Replacement.Text;
            var LeReplace = Replace as WdReplace? ?? WdReplace.wdReplaceNone;
            var LeCase = (MatchCase as bool? ?? this.MatchCase) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            var LobjDoc = MobjRange.Doc;
            var LiFrom = MobjRange.Start;
            var LiLimit = MobjRange.End;
            Found = false;
            if (string.IsNullOrEmpty(LsFind) && MobjStyle != null)
                return Found = FindStyle(Forward as bool? ?? this.Forward, (Wrap as WdFindWrap? ?? this.Wrap) == WdFindWrap.wdFindContinue);
            while (!string.IsNullOrEmpty(LsFind))
            {
                var LiAt = LobjDoc.Story.IndexOf(LsFind, LiFrom, Math.Max(0, LiLimit - LiFrom), LeCase);
                if (LiAt < 0) break;
                Found = true;
                if (LeReplace == WdReplace.wdReplaceNone)
                {
                    MobjRange.SetRange(LiAt, LiAt + LsFind.Length);
                    break;
                }
                var LiLength = LobjDoc.Replace(LiAt, LiAt + LsFind.Length, LsWith, null);
                LiLimit += LiLength - LsFind.Length;
                LiFrom = LiAt + LiLength;
                if (LeReplace == WdReplace.wdReplaceOne) break;
            }
            return Found;
        }

        /// <summary>The first (backward: the last) paragraph of the style in the range, as far as it lies in it; a collapsed
        /// range searches on to the story's end (backward: its start). With wdFindContinue a range holding none goes on round
        /// the story to the first (last) such paragraph. The range moves onto what is found.</summary>
        private bool FindStyle(bool PbForward, bool PbWrap)
        {
            var LobjDoc = MobjRange.Doc;
            int LiFrom = MobjRange.Start, LiTo = MobjRange.End;
            if (LiFrom == LiTo)
            {
                if (PbForward) LiTo = LobjDoc.Story.Length; else LiFrom = 0;
            }
            var LobjParas = LobjDoc.ParagraphSpans(0, LobjDoc.Story.Length).Where(p => LobjDoc.StyleAt(p.End) == MobjStyle.NameLocal).ToList();
            if (!PbForward) LobjParas.Reverse();
            var LobjHit = LobjParas.FirstOrDefault(p => p.Start < LiTo && LiFrom < p.End);
            if (LobjHit != null)
                MobjRange.SetRange(Math.Max(LobjHit.Start, LiFrom), Math.Min(LobjHit.End, LiTo));
            else if (PbWrap && LobjParas.Count > 0)
                MobjRange.SetRange(LobjParas[0].Start, LobjParas[0].End);
            else
                return false;
            return true;
        }
    }

    public class Replacement
    {
        public string Text { get; set; }
        /// <summary>
        /// Empty body: this stub keeps no replacement formatting, while Word clears the formatting
        /// set for the replacement text.
        /// </summary>
        public void ClearFormatting() { }
    }
}
