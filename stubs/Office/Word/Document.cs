// Stand-in for the host: NOT Microsoft Word. A small in-memory Word (application, documents, text with
// paragraphs, content controls, tables, variables, properties, custom XML) holding only what the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>The host's Word: <c>new Application()</c> makes an <see cref="ApplicationClass"/>.</summary>
    [ComImport, Guid("5A1D0C11-7E57-4A11-9B00-000000000001"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
        Window ActiveWindow { get; }
        bool ScreenUpdating { get; set; }
        void ScreenRefresh();
        string StatusBar { get; set; }
        WordSystem System { get; }
        UndoRecord UndoRecord { get; }
        string Version { get; }
        event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;
        event ApplicationEvents4_NewDocumentEventHandler NewDocument;
        event ApplicationEvents4_DocumentChangeEventHandler DocumentChange;
        event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;
        event ApplicationEvents4_ProtectedViewWindowOpenEventHandler ProtectedViewWindowOpen;
    }

    public delegate void ApplicationEvents4_DocumentOpenEventHandler(Document Doc);
    public delegate void ApplicationEvents4_NewDocumentEventHandler(Document Doc);
    public delegate void ApplicationEvents4_DocumentChangeEventHandler();
    public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);
    public delegate void ApplicationEvents4_DocumentBeforeSaveEventHandler(Document Doc, ref bool SaveAsUI, ref bool Cancel);
    public delegate void ApplicationEvents4_ProtectedViewWindowOpenEventHandler(ProtectedViewWindow PvWindow);

    public class ApplicationClass : Application
    {
        private readonly COMAddInsClass MobjAddIns = new COMAddInsClass();

        public ApplicationClass() { Documents = new Documents(this); }

        public string Name => "Microsoft Word";
        public string Version => "16.0";
        public Documents Documents { get; }
        public Document ActiveDocument => Documents.Active ?? throw new COMException("This command is not available because no document is open.");
        public Selection Selection => Documents.Active?.Selection;
        public Window ActiveWindow => Documents.Active?.ActiveWindow;
        public COMAddIns COMAddIns => MobjAddIns;
        /// <summary>The host sets it for a document opened in protected view.</summary>
        public ProtectedViewWindow ActiveProtectedViewWindow { get; set; }
        public bool Visible { get; set; }
        public bool ScreenUpdating { get; set; } = true;
        public string StatusBar { get; set; }
        public WordSystem System { get; } = new WordSystem();
        public UndoRecord UndoRecord { get; } = new UndoRecord();
        /// <summary>
        /// This body is empty, so nothing is redrawn, whereas Word repaints its window when
        /// ScreenRefresh is called.
        /// </summary>
        public void ScreenRefresh() { }

        public event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;
        public event ApplicationEvents4_NewDocumentEventHandler NewDocument;
        public event ApplicationEvents4_DocumentChangeEventHandler DocumentChange;
        public event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        public event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;
        public event ApplicationEvents4_ProtectedViewWindowOpenEventHandler ProtectedViewWindowOpen;

        internal void Opened(Document PobjDoc, bool PbNew)
        {
            if (PbNew) NewDocument?.Invoke(PobjDoc); else DocumentOpen?.Invoke(PobjDoc);
            DocumentChange?.Invoke();
        }

        internal bool BeforeClose(Document PobjDoc)
        {
            var LbCancel = false;
            DocumentBeforeClose?.Invoke(PobjDoc, ref LbCancel);
            return !LbCancel;
        }

        internal bool BeforeSave(Document PobjDoc, bool PbSaveAs)
        {
            var LbCancel = false;
            DocumentBeforeSave?.Invoke(PobjDoc, ref PbSaveAs, ref LbCancel);
            return !LbCancel;
        }

        /// <summary>The host opens a file in protected view: read-only, reachable through ActiveProtectedViewWindow.</summary>
        public ProtectedViewWindow OpenProtected(string PsFile)
        {
            var LobjDoc = Documents.Load(PsFile, true);
            ActiveProtectedViewWindow = new ProtectedViewWindow { Document = LobjDoc };
            ProtectedViewWindowOpen?.Invoke(ActiveProtectedViewWindow);
            return ActiveProtectedViewWindow;
        }

        internal void Changed() => DocumentChange?.Invoke();

        /// <summary>
        /// Only each open document is closed, and this object stays usable afterwards, unlike Word,
        /// whose Quit ends the application.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            foreach (var LobjDoc in Documents.List.ToList())
            {
                LobjDoc.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
            }
        }

        /// <summary>Registers an add-in under its ProgId, as the host does at start.</summary>
        public COMAddIn AddComAddIn(string PsProgId, object PobjObject) => MobjAddIns.Add(PsProgId, PobjObject);
    }

    /// <summary>Word's System object (the type is named System in Word; renamed here so that `using System;` inside this namespace keeps working).</summary>
    public class WordSystem
    {
        public WdCursorType Cursor { get; set; } = WdCursorType.wdCursorNormal;
    }

    /// <summary>Groups edits into one undo entry; the stand-in keeps no undo stack, only the state.</summary>
    public class UndoRecord
    {
        public bool IsRecordingCustomRecord { get; private set; }
        public string CustomRecordName { get; private set; }
        public void StartCustomRecord(string Name = "") { IsRecordingCustomRecord = true; CustomRecordName = Name; }
        public void EndCustomRecord() { IsRecordingCustomRecord = false; CustomRecordName = null; }
    }

    public class ProtectedViewWindow
    {
        public Document Document { get; set; }
        public Document Edit() => Document;
    }

    public class Window
    {
        internal Window(Document PobjDocument) { Document = PobjDocument; ActivePane = new Pane(); View = ActivePane.View; }
        public Pane ActivePane { get; }
        public Document Document { get; }
        public View View { get; }
        public Selection Selection => Document.Selection;
        public void Activate() => Document.Activate();
        /// <summary>
        /// This stub moves the selection to the start of a given range and does no scrolling,
        /// whereas Word's ScrollIntoView scrolls the window and leaves the selection where it was.
        /// </summary>
        public void ScrollIntoView(object obj, object Start = null) { if (obj is Range LobjRange) Document.Selection.SetRange(LobjRange.Start, LobjRange.Start); }
    }

    public class Pane
    {
        public View View { get; } = new View();
    }

    public class RevisionsFilter
    {
        public WdRevisionsView View { get; set; }
        public WdRevisionsMarkup Markup { get; set; } = WdRevisionsMarkup.wdRevisionsMarkupAll;
    }

    public class Zoom
    {
        public int Percentage { get; set; } = 100;
    }

    public class View
    {
        public RevisionsFilter RevisionsFilter { get; } = new RevisionsFilter();
        public Zoom Zoom { get; } = new Zoom();
        public bool ShowHiddenText { get; set; }
        public WdSeekView SeekView { get; set; }
        public WdViewType Type { get; set; } = WdViewType.wdPrintView;
        public WdRevisionsView RevisionsView { get; set; }
        public WdRevisionsMarkup MarkupMode { get; set; }
        public bool ShowRevisionsAndComments { get; set; } = true;
        public bool ShowFieldCodes { get; set; }
    }

    public class Documents : IEnumerable
    {
        internal readonly List<Document> List = new List<Document>();
        internal Document Active;

        internal Documents(Application PobjApplication) { Application = PobjApplication; }

        public Application Application { get; }
        public int Count => List.Count;
        public Document this[object Index] => Index is int LiIndex ? List[LiIndex - 1] : List.First(d => d.Name == (string)Index || d.FullName == (string)Index);
        public IEnumerator GetEnumerator() => List.GetEnumerator();

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible) => Add();

        public Document Add(object Template = null, object NewTemplate = null, object DocumentType = null, object Visible = null)
        {
            var LobjDoc = new Document(this, "Document" + (List.Count + 1));
            if (Template is string LsTemplate && File.Exists(LsTemplate))
            {
                WordPackage.Load(LobjDoc, LsTemplate);
            }
            return Opened(LobjDoc, true);
        }

        internal Document Load(string PsFile, bool PbReadOnly)
        {
            var LsFile = Path.GetFullPath(PsFile);
            var LobjDoc = new Document(this, Path.GetFileName(LsFile)) { FullName = LsFile, Path = Path.GetDirectoryName(LsFile), ReadOnly = PbReadOnly };
            WordPackage.Load(LobjDoc, LsFile);
            LobjDoc.Saved = true;
            return LobjDoc;
        }

        public Document Open(object FileName, object ConfirmConversions = null, object ReadOnly = null, object AddToRecentFiles = null,
            object PasswordDocument = null, object PasswordTemplate = null, object Revert = null, object WritePasswordDocument = null,
            object WritePasswordTemplate = null, object Format = null, object Encoding = null, object Visible = null,
            object OpenAndRepair = null, object DocumentDirection = null, object NoEncodingDialog = null, object XMLTransform = null)
        {
            return Opened(Load((string)FileName, ReadOnly is true), false);
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible)
            => Open(FileName, ReadOnly: ReadOnly);

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
            => Open(FileName, ReadOnly: ReadOnly);

        private Document Opened(Document PobjDoc, bool PbNew)
        {
            List.Add(PobjDoc);
            Active = PobjDoc;
            (Application as ApplicationClass)?.Opened(PobjDoc, PbNew);
            return PobjDoc;
        }

        internal bool Closing(Document PobjDoc) => (Application as ApplicationClass)?.BeforeClose(PobjDoc) ?? true;
        internal bool Saving(Document PobjDoc, bool PbSaveAs) => (Application as ApplicationClass)?.BeforeSave(PobjDoc, PbSaveAs) ?? true;

        internal void Closed(Document PobjDoc)
        {
            List.Remove(PobjDoc);
            if (Active == PobjDoc)
            {
                Active = List.LastOrDefault();
            }
            (Application as ApplicationClass)?.Changed();
        }
    }

    /// <summary>
    /// One open document. Its main story is one string (paragraphs end in '\r'); ranges, content controls,
    /// table cells and paragraph styles are spans over it that follow every edit.
    /// </summary>
    public partial class Document : _Document
    {
        private readonly Documents MobjDocuments;
        internal string Story = "\r";
        internal readonly List<WeakReference<Range>> Spans = new List<WeakReference<Range>>();
        internal readonly List<ContentControl> Controls = new List<ContentControl>();
        internal readonly List<Table> TableList = new List<Table>();
        /// <summary>Paragraph styles, held by a one-character span over each styled paragraph's mark.</summary>
        internal readonly List<KeyValuePair<Range, string>> ParaStyles = new List<KeyValuePair<Range, string>>();
        internal int NextControlId = 1000;
        /// <summary>Set while the host itself writes (loading, mapped XML): locks don't apply.</summary>
        internal bool HostEdit;
        internal bool IsHeaderFooter;
        internal readonly List<Field> FieldList = new List<Field>();
        internal readonly List<InlineShape> Pictures = new List<InlineShape>();
        internal readonly Section Section;

        internal Document(Documents PobjDocuments, string PsName)
        {
            MobjDocuments = PobjDocuments;
            Name = PsName;
            FullName = PsName;
            Path = "";
            Section = new Section(this);
            Selection = new Selection(this);
            ActiveWindow = new Window(this);
            Variables = new Variables();
            Styles = new Styles();
            CustomXMLParts = new CustomXMLParts();
            CustomDocumentProperties = new DocumentProperties();
            BuiltInDocumentProperties = new DocumentProperties();
            ContentTypeProperties = new MetaProperties();
            // a mapped control shows its node's text whenever the node changes
            CustomXMLParts.NodeChanged = n =>
            {
                foreach (var LobjControl in Controls.Where(c => c.XMLMapping.IsMapped && Equals(c.XMLMapping.CustomXMLNode, n)).ToList())
                {
                    LobjControl.XMLMapping.Show(n.Text);
                }
            };
        }

        public Application Application => MobjDocuments?.Application;
        public string Name { get; private set; }
        public string FullName { get; internal set; }
        public string Path { get; internal set; }
        public bool ReadOnly { get; internal set; }
        public bool Saved { get; set; }
        public bool Final { get; set; }
        public bool FormsDesign { get; private set; }
        public bool TrackRevisions { get; set; }
        public WdProtectionType ProtectionType { get; private set; } = WdProtectionType.wdNoProtection;
        public Selection Selection { get; }
        public Window ActiveWindow { get; }
        public Variables Variables { get; }
        public Styles Styles { get; }
        public CustomXMLParts CustomXMLParts { get; }
        public DocumentProperties CustomDocumentProperties { get; }
        public DocumentProperties BuiltInDocumentProperties { get; }
        public MetaProperties ContentTypeProperties { get; }
        public CoAuthoring CoAuthoring { get; } = new CoAuthoring();
        public Revisions Revisions { get; } = new Revisions();
        public Comments Comments { get; } = new Comments();
        public bool ShowRevisions { get; set; } = true;
        public ReadabilityStatistics ReadabilityStatistics => new ReadabilityStatistics(Content.Text);
        public StoryRanges StoryRanges => new StoryRanges(this);
        public InlineShapes InlineShapes => Content.InlineShapes;

        public Range Content => new Range(this, 0, Story.Length);
        public Range Range(object Start = null, object End = null) => new Range(this, Start as int? ?? 0, End as int? ?? Story.Length);
        public Range Range(ref object Start, ref object End) => Range(Start, End);
        public Paragraphs Paragraphs => Content.Paragraphs;
        public ContentControls ContentControls => new ContentControls(this, Controls);
        public Tables Tables => new Tables(this, TableList);
        public Sections Sections => new Sections(this);
        public Fields Fields => Content.Fields;

        public ContentControls SelectContentControlsByTag(string Tag) => new ContentControls(this, Controls.Where(c => c.Tag == Tag));
        public ContentControls SelectContentControlsByTitle(string Title) => new ContentControls(this, Controls.Where(c => c.Title == Title));

        public void Activate()
        {
            MobjDocuments.Active = this;
            (Application as ApplicationClass)?.Changed();
        }
        public void ToggleFormsDesign() => FormsDesign = !FormsDesign;
        /// <summary>
        /// The body is empty, so no undo list is cleared, unlike Word, which empties its undo and
        /// redo lists.
        /// </summary>
        public void UndoClear() { }
        /// <summary>
        /// Only the protection type is stored here, and NoReset and Password are ignored, whereas
        /// Word keeps the password and asks for it again at Unprotect.
        /// </summary>
        public void Protect(WdProtectionType Type, object NoReset = null, object Password = null) => ProtectionType = Type;
        /// <summary>
        /// Protection is lifted whatever password is passed, unlike Word, which raises an error
        /// when a protected document is given a wrong password.
        /// </summary>
        public void Unprotect(object Password = null) => ProtectionType = WdProtectionType.wdNoProtection;

        public void Save()
        {
            if (!MobjDocuments.Saving(this, false))
            {
                return;
            }
            // A document that has never been saved has no rooted FullName, so it is only marked
            // saved and nothing is written. Word would show its Save As dialog instead.
            if (global::System.IO.Path.IsPathRooted(FullName))
            {
                WordPackage.Save(this, FullName);
            }
            Saved = true;
        }

        public void SaveAs2(object FileName = null, object FileFormat = null, object LockComments = null, object Password = null,
            object AddToRecentFiles = null, object WritePassword = null, object ReadOnlyRecommended = null, object EmbedTrueTypeFonts = null,
            object SaveNativePictureFormat = null, object SaveFormsData = null, object SaveAsAOCELetter = null, object Encoding = null,
            object InsertLineBreaks = null, object AllowSubstitutions = null, object LineEnding = null, object AddBiDiMarks = null,
            object CompatibilityMode = null)
        {
            if (!MobjDocuments.Saving(this, true))
            {
                return;
            }
            var LsFile = global::System.IO.Path.GetFullPath((string)FileName);
            if (FileFormat is WdSaveFormat LeFormat && LeFormat != WdSaveFormat.wdFormatDocumentDefault && LeFormat != WdSaveFormat.wdFormatXMLDocument)
            {
                // Formats other than the default and XML document formats get only the plain text
                // here, whereas Word writes a real file in the chosen format, such as PDF or RTF.
                File.WriteAllText(LsFile, Content.Text.Replace("\r", Environment.NewLine)); // fixed-layout and other formats: the text only
                return;
            }
            WordPackage.Save(this, LsFile);
            FullName = LsFile;
            Name = global::System.IO.Path.GetFileName(LsFile);
            Path = global::System.IO.Path.GetDirectoryName(LsFile);
            Saved = true;
        }

        public void SaveAs2(ref object FileName, object FileFormat = null) => SaveAs2(FileName, FileFormat);
        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles,
            ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat,
            ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks) => SaveAs2(FileName, FileFormat);
        public void SaveAs(ref object FileName, ref object FileFormat) => SaveAs2(FileName, FileFormat);
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles,
            ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat,
            ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks) => SaveAs2(FileName, FileFormat);
        public void SaveAs(object FileName = null, object FileFormat = null) => SaveAs2(FileName, FileFormat);

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            if (!MobjDocuments.Closing(this))
            {
                return;
            }
            // A missing SaveChanges, or wdPromptToSaveChanges, closes without saving or asking
            // here, whereas Word takes a missing value as prompt and asks before closing a changed
            // document.
            if (SaveChanges is WdSaveOptions LeSave && LeSave == WdSaveOptions.wdSaveChanges)
            {
                Save();
            }
            MobjDocuments.Closed(this);
        }

        public void Close(ref object SaveChanges) => Close(SaveChanges);
        public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
            => Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);

        // ---- the text model ----

        internal Range Track(Range PobjRange)
        {
            if (Spans.Count > 256)
            {
                Spans.RemoveAll(w => !w.TryGetTarget(out _));
            }
            Spans.Add(new WeakReference<Range>(PobjRange));
            return PobjRange;
        }

        /// <summary>Replaces [start, end) with text; every span after it moves. At an insertion point, a span ending
        /// there grows only when it holds the edited range (the range itself, or a control or cell typed into). Returns the
        /// length the text takes in the story.</summary>
        internal int Replace(int PiStart, int PiEnd, string PsText, Range PobjOwner)
        {
            PsText = (PsText ?? "").Replace("\r\n", "\r"); // Word makes "\r\n" one paragraph break
            if (!HostEdit && Controls.Any(c => c.LockContents && c.Span.Start <= PiStart && PiEnd <= c.Span.End))
            {
                throw new COMException("This object's contents cannot be edited: the content control is locked.");
            }
            if (PiEnd == Story.Length && PiEnd > PiStart && !HostEdit)
            {
                PiEnd--; // the story's last paragraph mark stays
            }
            var LsStyle = PsText.Contains('\r') ? StyleAt(Story.IndexOf('\r', Math.Min(PiEnd, Story.Length - 1)) + 1) : "Normal";
            Story = Story.Substring(0, PiStart) + PsText + Story.Substring(PiEnd);
            var LiDelta = PsText.Length - (PiEnd - PiStart);
            foreach (var LobjRef in Spans.ToList())
            {
                if (!LobjRef.TryGetTarget(out var LobjSpan))
                {
                    continue;
                }
                if (LobjSpan.IsMark)
                {
                    // a paragraph mark moves as a whole, and goes with its character
                    LobjSpan.SetRange(LobjSpan.Start >= PiEnd ? LobjSpan.Start + LiDelta : LobjSpan.Start >= PiStart ? PiStart : LobjSpan.Start,
                                      LobjSpan.Start >= PiEnd ? LobjSpan.End + LiDelta : LobjSpan.Start >= PiStart ? PiStart : LobjSpan.End);
                    continue;
                }
                var LbHolds = PobjOwner != null && PobjOwner.InRange(LobjSpan);
                var LiStart = Move(LobjSpan.Start, PiStart, PiEnd, PsText.Length, LiDelta, false);
                LobjSpan.SetRange(LiStart, Move(LobjSpan.End, PiStart, PiEnd, PsText.Length, LiDelta, LbHolds));
            }
            for (var LiMark = PsText.IndexOf('\r'); LiMark >= 0 && LsStyle != "Normal"; LiMark = PsText.IndexOf('\r', LiMark + 1))
            {
                SetParagraphStyle(new Range(this, PiStart + LiMark, PiStart + LiMark + 1), LsStyle); // new paragraphs take the style they were typed in
            }
            Saved = false;
            return PsText.Length;
        }

        private static int Move(int PiPos, int PiStart, int PiEnd, int PiLength, int PiDelta, bool PbGrow)
        {
            if (PiPos > PiEnd || (PiPos == PiEnd && (PiStart != PiEnd || PbGrow)))
            {
                return PiPos + PiDelta;
            }
            return PiPos > PiStart ? PiStart + Math.Min(PiPos - PiStart, PiLength) : PiPos;
        }

        internal string StyleAt(int PiParaEnd)
        {
            var LobjMark = ParaStyles.LastOrDefault(p => p.Key.Start == PiParaEnd - 1 && p.Key.End == PiParaEnd);
            return LobjMark.Value ?? "Normal";
        }

        internal void SetParagraphStyle(Range PobjParagraph, string PsStyle)
        {
            ParaStyles.RemoveAll(p => p.Key.Start == PobjParagraph.End - 1 && p.Key.End == PobjParagraph.End || p.Key.Start == p.Key.End);
            ParaStyles.Add(new KeyValuePair<Range, string>(new Range(this, PobjParagraph.End - 1, PobjParagraph.End) { IsMark = true }, PsStyle));
        }

        /// <summary>The paragraphs touching [start, end), each from its first character to its mark.</summary>
        internal List<Range> ParagraphSpans(int PiStart, int PiEnd)
        {
            var LobjList = new List<Range>();
            var LiFrom = PiStart == 0 ? 0 : Story.LastIndexOf('\r', Math.Min(PiStart, Story.Length) - 1) + 1;
            // A cell's paragraph ends in its end-of-cell mark, "\r\a".
            if (LiFrom > 0 && LiFrom < Story.Length && Story[LiFrom] == '\a')
                LiFrom++;
            while (LiFrom < Story.Length)
            {
                var LiMark = Story.IndexOf('\r', LiFrom);
                var LiTo = LiMark < 0 ? Story.Length : LiMark + (LiMark + 1 < Story.Length && Story[LiMark + 1] == '\a' ? 2 : 1);
                LobjList.Add(new Range(this, LiFrom, LiTo));
                if (LiTo >= PiEnd)
                {
                    break;
                }
                LiFrom = LiTo;
            }
            return LobjList;
        }
    }

    public class CoAuthoring
    {
        public List<object> Locks { get; } = new List<object>();
        public CoAuthors Authors { get; } = new CoAuthors();
        public bool Conflicts => false;
    }

    public class CoAuthors : List<CoAuthor> { }

    public class CoAuthor
    {
        public string Name { get; set; }
    }

    public class Revision
    {
        public Range Range { get; set; }
        /// <summary>
        /// The body is empty, so the text is not changed and the revision stays in the list, unlike
        /// Word, where Accept applies the change and removes the revision.
        /// </summary>
        public void Accept() { }
    }

    /// <summary>The document's comments: the stand-in reads none from a file.</summary>
    public class Comments : List<object> { }

    public class Revisions : List<Revision>
    {
        /// <summary>
        /// Only the list is emptied, whereas Word's AcceptAll also applies each tracked change to
        /// the document's text.
        /// </summary>
        public void AcceptAll() => Clear();
    }

    /// <summary>Document variables: name/value pairs kept with the document.</summary>
    public class Variables : IEnumerable
    {
        private readonly List<Variable> MobjList = new List<Variable>();
        public int Count => MobjList.Count;
        public Variable this[object Index] => Index is int LiIndex ? MobjList[LiIndex - 1] : MobjList.FirstOrDefault(v => v.Name == (string)Index) ?? throw new COMException("Object has been deleted.");
        public Variable Add(string Name, object Value = null)
        {
            if (MobjList.Any(v => v.Name == Name))
            {
                throw new COMException("This variable already exists.");
            }
            var LobjVar = new Variable(this, Name) { Value = Value?.ToString() };
            MobjList.Add(LobjVar);
            return LobjVar;
        }
        internal void Remove(Variable PobjVar) => MobjList.Remove(PobjVar);
        public IEnumerator GetEnumerator() => MobjList.ToList().GetEnumerator();
    }

    public class Variable
    {
        private readonly Variables MobjOwner;
        internal Variable(Variables PobjOwner, string PsName) { MobjOwner = PobjOwner; Name = PsName; }
        public string Name { get; }
        public string Value { get; set; }
        public int Index => MobjOwner.Cast<Variable>().ToList().IndexOf(this) + 1;
        public void Delete() => MobjOwner.Remove(this);
    }

    public class Styles : IEnumerable
    {
        private readonly List<Style> MobjList = new List<Style>();

        internal Styles()
        {
            foreach (var LsName in new[] { "Normal", "Heading 1", "Heading 2", "Heading 3", "Heading 4", "Heading 5", "Title", "List Paragraph", "Table Grid" })
            {
                MobjList.Add(new Style(LsName, LsName == "Table Grid" ? WdStyleType.wdStyleTypeTable : WdStyleType.wdStyleTypeParagraph));
            }
            MobjList.Add(new Style("Default Paragraph Font", WdStyleType.wdStyleTypeCharacter));
        }

        public int Count => MobjList.Count;

        /// <summary>By name, or by a built-in style's number (only Normal and the headings are known).</summary>
        public Style this[object Index] => Get(Index) ?? throw new COMException("The requested member of the collection does not exist.");

        internal Style Get(object PobjIndex)
        {
            if (PobjIndex is Style LobjStyle)
            {
                PobjIndex = LobjStyle.NameLocal;
            }
            if (PobjIndex is WdBuiltinStyle LeBuiltin)
            {
                PobjIndex = LeBuiltin == WdBuiltinStyle.wdStyleNormal ? "Normal" : "Heading " + (-(int)LeBuiltin - 1);
            }
            return MobjList.FirstOrDefault(s => s.NameLocal == PobjIndex?.ToString());
        }

        public Style Add(string Name, object Type = null)
        {
            var LobjStyle = new Style(Name, Type is WdStyleType LeType ? LeType : WdStyleType.wdStyleTypeParagraph);
            MobjList.Add(LobjStyle);
            return LobjStyle;
        }

        /// <summary>A paragraph style of a package's styles part: paragraphs name its id, Word shows its name.</summary>
        internal void Learn(string PsId, string PsName) => (Get(PsName) ?? Add(PsName)).Id = PsId;
        internal string NameOf(string PsId) => MobjList.FirstOrDefault(s => s.Id == PsId)?.NameLocal ?? PsId;
        internal string IdOf(string PsName) => Get(PsName)?.Id ?? PsName;

        public IEnumerator GetEnumerator() => MobjList.GetEnumerator();
    }

    public class Style
    {
        internal Style(string PsName, WdStyleType PeType) { NameLocal = PsName; Type = PeType; }
        public string NameLocal { get; set; }
        internal string Id;
        public WdStyleType Type { get; }
        public bool QuickStyle { get; set; } = true;
        public bool Linked { get; set; }
        /// <summary>
        /// This value is fixed at true, whereas Word reports whether the style has been applied,
        /// modified or created in the document.
        /// </summary>
        public bool InUse => true;
        public Font Font { get; } = new Font();
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
        public override string ToString() => NameLocal;

        /// <summary>A style named by a string, as Word takes one (resolved by name when applied).</summary>
        public static implicit operator Style(string PsName) => PsName == null ? null : new Style(PsName, WdStyleType.wdStyleTypeParagraph);
    }
}
