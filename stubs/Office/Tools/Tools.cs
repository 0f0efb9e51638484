// Stand-in for the host: NOT the Visual Studio Tools for Office runtime. The add-in base, its factory, custom
// task panes, the VSTO document with its control wrappers, and the ribbon factory, as the project calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using MsWord = Microsoft.Office.Interop.Word;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int Index) { this.Index = Index; }
        public int Index { get; }
    }
}

namespace Microsoft.Office.Tools
{
    /// <summary>
    /// The add-in object the host loads. The host calls, in order: Initialize, InitializeDataBindings,
    /// CreateRibbonExtensibilityObject (ribbon request), FinishInitialization (Startup), RequestComAddInAutomationService,
    /// and OnShutdown at the end (Shutdown).
    /// </summary>
    public abstract class AddInBase : IDisposable
    {
        protected AddInBase(Microsoft.Office.Tools.Word.ApplicationFactory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            Factory = factory;
            HostServices = serviceProvider;
            PrimaryCookie = primaryCookie;
            Identifier = identifier;
        }

        public Microsoft.Office.Tools.Word.ApplicationFactory Factory { get; }
        public IServiceProvider HostServices { get; }
        public string PrimaryCookie { get; }
        public string Identifier { get; }
        public object Tag { get; set; }
        /// <summary>The host's data cache: this host keeps none, so it is not set.</summary>
        protected CachedDataHost DataHost { get; set; }
        public CustomTaskPaneCollection CustomTaskPanes { get; protected set; }
        public SmartTagCollection VstoSmartTags { get; protected set; }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        protected virtual void Initialize() { }
        protected virtual void FinishInitialization() { }
        protected virtual void InitializeDataBindings() { }
        protected virtual void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);
        protected virtual void OnShutdown() => Shutdown?.Invoke(this, EventArgs.Empty);
        protected virtual IRibbonExtensibility CreateRibbonExtensibilityObject() => null;
        protected virtual object RequestComAddInAutomationService() => null;
        protected virtual object RequestService(Guid serviceGuid) => null;

        /// <summary>The host object the add-in asks for by name: the host's service provider hands it out.</summary>
        protected T GetHostItem<T>(Type type, string name) => (T)HostServices.GetService(type);

        public void BeginInit() { }
        public void EndInit() { }
        public void Dispose() { }

        // What the host (examples/WordHost) calls to run the start sequence.
        public void HostInitialize() { Initialize(); InitializeDataBindings(); }
        public IRibbonExtensibility HostRibbon() => CreateRibbonExtensibilityObject();
        public void HostStartup() => FinishInitialization();
        public object HostAutomationObject() => RequestComAddInAutomationService();
        public void HostShutdown() => OnShutdown();
    }

    public class CachedDataHost
    {
        public bool IsCacheInitialized => false;
        /// <summary>
        /// Every member here does nothing or answers false, so nothing is ever cached in or filled
        /// from the document, unlike VSTO, whose data cache stores marked members in the document
        /// and restores them when it opens.
        /// </summary>
        public void FillCachedData(object Host) { }
        public void StartCaching(object Host, string MemberName) { }
        public void StopCaching(object Host, string MemberName) { }
        public bool IsCached(object Host, string MemberName) => false;
        public bool NeedsFill(object Host, string MemberName) => false;
    }

    public class SmartTagCollection : IDisposable
    {
        public void BeginInit() { }
        public void EndInit() { }
        public void Dispose() { }
    }

    /// <summary>A pane beside a document window showing a WinForms control; the host docks it.</summary>
    public class CustomTaskPane : IDisposable
    {
        private bool MbVisible;
        internal CustomTaskPane(UserControl PobjControl, string PsTitle, object PobjWindow) { Control = PobjControl; Title = PsTitle; Window = PobjWindow; }
        public UserControl Control { get; }
        public string Title { get; }
        public object Window { get; }
        public MsoCTPDockPosition DockPosition { get; set; } = MsoCTPDockPosition.msoCTPDockPositionRight;
        public MsoCTPDockPositionRestrict DockPositionRestrict { get; set; }
        public int Width { get; set; } = 300;
        public int Height { get; set; } = 300;
        public bool Visible
        {
            get => MbVisible;
            set
            {
                if (MbVisible == value) return;
                MbVisible = value;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler VisibleChanged;
        /// <summary>
        /// This stub never raises DockPositionChanged, and setting DockPosition only stores the
        /// value, whereas Office raises the event when the pane's dock position changes.
        /// </summary>
        public event EventHandler DockPositionChanged;
        public void Dispose() => Control?.Dispose();
    }

    public class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>, IDisposable
    {
        private readonly List<CustomTaskPane> MobjList = new List<CustomTaskPane>();
        public int Count => MobjList.Count;
        public CustomTaskPane this[int Index] => MobjList[Index];
        public CustomTaskPane Add(UserControl control, string title) => Add(control, title, null);
        public CustomTaskPane Add(UserControl control, string title, object window)
        {
            var LobjPane = new CustomTaskPane(control, title, window);
            MobjList.Add(LobjPane);
            return LobjPane;
        }
        public bool Remove(CustomTaskPane customTaskPane)
        {
            customTaskPane?.Dispose();
            return MobjList.Remove(customTaskPane);
        }
        public void RemoveAt(int index) => Remove(MobjList[index]);
        public IEnumerator<CustomTaskPane> GetEnumerator() => MobjList.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void BeginInit() { }
        public void EndInit() { }
        public void Dispose() => MobjList.ToList().ForEach(p => Remove(p)); // the add-in's panes go with it
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonFactory
    {
    }

    public abstract class RibbonCollectionBase
    {
        protected RibbonCollectionBase(RibbonFactory factory) { Factory = factory; }
        public RibbonFactory Factory { get; }
    }
}

namespace Microsoft.Office.Tools.Word
{
    /// <summary>Makes the add-in's VSTO objects (one host item per document).</summary>
    public class ApplicationFactory
    {
        private readonly Dictionary<MsWord.Document, Document> MobjDocuments = new Dictionary<MsWord.Document, Document>();
        private readonly RibbonFactory MobjRibbonFactory = new RibbonFactory();

        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, object hostItem, string primaryCookie, string identifier, object containerComponent)
            => new CustomTaskPaneCollection();

        public SmartTagCollection CreateSmartTagCollection(IServiceProvider serviceProvider, object hostItem, string primaryCookie, string identifier, object containerComponent)
            => new SmartTagCollection();

        public RibbonFactory GetRibbonFactory() => MobjRibbonFactory;

        public Document GetVstoObject(MsWord.Document document)
            => MobjDocuments.TryGetValue(document, out var LobjDoc) && !LobjDoc.Disposed ? LobjDoc : MobjDocuments[document] = new Document(document, LobjDoc?.Controls);

        public bool HasVstoObject(MsWord.Document document) => MobjDocuments.ContainsKey(document);
    }

    /// <summary>The VSTO host item over a Word document: it holds the wrapper controls added over its content controls.</summary>
    public class Document : IDisposable
    {
        internal bool Disposed;
        /// <summary>The wrapper controls stay with the Word document: a host item asked for again after Dispose holds them.</summary>
        internal Document(MsWord.Document PobjInner, ControlCollection PobjControls = null) { InnerObject = PobjInner; Controls = PobjControls ?? new ControlCollection(this); }
        public MsWord.Document InnerObject { get; }
        public ControlCollection Controls { get; }
        public object Tag { get; set; }
        public string Name => InnerObject.Name;
        public string FullName => InnerObject.FullName;
        public MsWord.ContentControls ContentControls => InnerObject.ContentControls;
        public MsWord.ContentControls SelectContentControlsByTitle(string Title) => InnerObject.SelectContentControlsByTitle(Title);
        public MsWord.Application Application => InnerObject.Application;
        public MsWord.Window ActiveWindow => InnerObject.ActiveWindow;
        public void Dispose() => Disposed = true;
    }

    public class ControlCollection : IEnumerable
    {
        private readonly Document MobjDocument;
        private readonly Dictionary<string, ContentControl> MobjList = new Dictionary<string, ContentControl>();
        internal ControlCollection(Document PobjDocument) { MobjDocument = PobjDocument; }

        public int Count => MobjList.Count;
        public object this[string name] => MobjList[name];
        /// <summary>By name, by wrapper, or by the Word content control wrapped.</summary>
        public bool Contains(object control) => Find(control) != null;
        public void Remove(object control) { var LsName = Find(control); if (LsName != null) MobjList.Remove(LsName); }
        private string Find(object PobjControl) => PobjControl is string LsName ? (MobjList.ContainsKey(LsName) ? LsName : null)
            : MobjList.FirstOrDefault(p => p.Value == PobjControl || p.Value.InnerObject == PobjControl).Key;
        public IEnumerator GetEnumerator() => MobjList.Values.ToList().GetEnumerator();

        private T Add<T>(T PobjControl, string PsName) where T : ContentControl
        {
            // A name already in the collection is overwritten here, so the old wrapper silently
            // drops out, whereas VSTO throws ControlNameAlreadyExistsException for a duplicate
            // name.
            MobjList[PsName] = PobjControl;
            PobjControl.Name = PsName;
            return PobjControl;
        }

        public ContentControl AddContentControl(MsWord.ContentControl contentControl, string name) => Add(new ContentControl(contentControl), name);
        public RichTextContentControl AddRichTextContentControl(MsWord.ContentControl contentControl, string name) => Add(new RichTextContentControl(contentControl), name);
        public PlainTextContentControl AddPlainTextContentControl(MsWord.ContentControl contentControl, string name) => Add(new PlainTextContentControl(contentControl), name);
        public ComboBoxContentControl AddComboBoxContentControl(MsWord.ContentControl contentControl, string name) => Add(new ComboBoxContentControl(contentControl), name);
        public DropDownListContentControl AddDropDownListContentControl(MsWord.ContentControl contentControl, string name) => Add(new DropDownListContentControl(contentControl), name);
        public DatePickerContentControl AddDatePickerContentControl(MsWord.ContentControl contentControl, string name) => Add(new DatePickerContentControl(contentControl), name);
        public PictureContentControl AddPictureContentControl(MsWord.ContentControl contentControl, string name) => Add(new PictureContentControl(contentControl), name);
    }

    public class ContentControlExitingEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class ContentControlDeletingEventArgs : EventArgs
    {
        public ContentControlDeletingEventArgs(bool PbIsUndoOrRedo) { IsDeletedDuringUndo = PbIsUndoOrRedo; }
        public bool IsDeletedDuringUndo { get; }
    }

    /// <summary>The VSTO wrapper over one Word content control; the host raises Entering/Exiting/Deleting.</summary>
    public class ContentControl
    {
        internal ContentControl(MsWord.ContentControl PobjInner) { InnerObject = PobjInner; }
        public MsWord.ContentControl InnerObject { get; }
        public string Name { get; internal set; }
        public string ID => InnerObject.ID;
        public string Tag { get => InnerObject.Tag; set => InnerObject.Tag = value; }
        public string Title { get => InnerObject.Title; set => InnerObject.Title = value; }
        public MsWord.Range Range => InnerObject.Range;
        public bool LockContents { get => InnerObject.LockContents; set => InnerObject.LockContents = value; }
        public bool LockContentControl { get => InnerObject.LockContentControl; set => InnerObject.LockContentControl = value; }
        public MsWord.ContentControlListEntries DropDownListEntries => InnerObject.DropdownListEntries;

        public event EventHandler<ContentControlExitingEventArgs> Exiting;
        public event EventHandler<ContentControlDeletingEventArgs> Deleting;
        public event EventHandler Entering;

        /// <summary>The host calls these when the user leaves or deletes the control.</summary>
        public bool RaiseExiting()
        {
            var LobjArgs = new ContentControlExitingEventArgs();
            Exiting?.Invoke(this, LobjArgs);
            return !LobjArgs.Cancel;
        }

        public void RaiseDeleting() => Deleting?.Invoke(this, new ContentControlDeletingEventArgs(false));
        public void RaiseEntering() => Entering?.Invoke(this, EventArgs.Empty);
        public void Delete() => InnerObject.Delete(false);
    }

    public class RichTextContentControl : ContentControl { internal RichTextContentControl(MsWord.ContentControl c) : base(c) { } }
    public class PlainTextContentControl : ContentControl { internal PlainTextContentControl(MsWord.ContentControl c) : base(c) { } }
    public class ComboBoxContentControl : ContentControl { internal ComboBoxContentControl(MsWord.ContentControl c) : base(c) { } }
    public class DropDownListContentControl : ContentControl
    {
        internal DropDownListContentControl(MsWord.ContentControl c) : base(c) { }
        public string PlaceholderText { get => InnerObject.PlaceholderText?.Value; set => InnerObject.SetPlaceholderText(Text: value); }
    }
    public class DatePickerContentControl : ContentControl { internal DatePickerContentControl(MsWord.ContentControl c) : base(c) { } }

    public class PictureContentControl : ContentControl
    {
        internal PictureContentControl(MsWord.ContentControl c) : base(c) { }
        /// <summary>
        /// The image is only stored on the wrapper and never reaches the Word document, unlike
        /// VSTO, where setting Image shows the picture in the content control.
        /// </summary>
        public System.Drawing.Image Image { get; set; }
    }
}

namespace Microsoft.Office.Tools.Word.Extensions
{
    public static class DocumentExtensions
    {
        public static Document GetVstoObject(this MsWord.Document document, ApplicationFactory factory) => factory.GetVstoObject(document);
    }
}
