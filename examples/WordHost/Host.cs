// Host example: NOT Word or the VSTO runtime. What they do for an add-in, in the order they do it: construct
// ThisAddIn(ApplicationFactory, IServiceProvider), Initialize, ask for the ribbon (GetCustomUI, onLoad), Startup,
// list it in Application.COMAddIns under its ProgId with its automation object, open the document, and
// call the ribbon callbacks when a control is clicked; Shutdown at the end.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Word;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    /// <summary>An add-in the host loaded.</summary>
    public class LoadedAddIn
    {
        public string ProgId;
        public ApplicationFactory Factory = new ApplicationFactory();
        public AddInBase AddIn;
        public IRibbonExtensibility Ribbon;
        public RibbonUI RibbonUI = new RibbonUI();
        public List<HostRibbonControl> Controls = new List<HostRibbonControl>();
        /// <summary>The controls each of Word's context menus (by its idMso) takes from the add-in.</summary>
        public Dictionary<string, List<HostRibbonControl>> ContextMenus = new Dictionary<string, List<HostRibbonControl>>();
    }

    /// <summary>One control of an add-in's ribbon XML with its callback names.</summary>
    public class HostRibbonControl
    {
        public LoadedAddIn Owner;
        public HostRibbonControl Tab;
        public string Kind, Id, Tag, Group;
        public Dictionary<string, string> Attributes = new Dictionary<string, string>();
        public XElement Element;
        public IRibbonControl Control => new RibbonControl(Id, Tag);
        public bool IsToggle => Kind == "toggleButton" || Kind == "checkBox";
        public bool IsDropDown => Kind == "dropDown";
        public bool IsMenu => Kind == "menu" || Kind == "dynamicMenu";

        private object Call(string PsCallback, params object[] PobjArgs)
        {
            if (!Attributes.TryGetValue(PsCallback, out var LsMethod))
                return null;
            var LobjRibbon = Owner.Ribbon;
            var LobjMethod = LobjRibbon.GetType().GetMethods().First(m => m.Name == LsMethod && m.GetParameters().Length == PobjArgs.Length);
            try
            {
                return LobjMethod.Invoke(LobjRibbon, PobjArgs);
            }
            catch (TargetInvocationException LobjEx)
            {
                throw LobjEx.InnerException;
            }
        }

        private T Get<T>(string PsName, T PobjDefault)
        {
            if (Attributes.TryGetValue(PsName, out var LsValue))
                return (T)Convert.ChangeType(LsValue, typeof(T));
            var LobjValue = Ask("get" + char.ToUpper(PsName[0]) + PsName.Substring(1), Control);
            return LobjValue == null ? PobjDefault : (T)LobjValue;
        }

        /// <summary>A get* callback's answer: Word ignores a failing one and keeps the default (null here).</summary>
        private object Ask(string PsCallback, params object[] PobjArgs)
        {
            try
            {
                return Call(PsCallback, PobjArgs);
            }
            catch (Exception LobjEx)
            {
                Console.Error.WriteLine($"{Owner.ProgId} {Id} {PsCallback}: {LobjEx.Message}");
                return null;
            }
        }

        public string Label => Get("label", Id);
        public string Screentip => Get("screentip", "");
        public bool Enabled => Get("enabled", true);
        /// <summary>Shown when its tab is (a tab's getVisible is asked when the control's callbacks are) and it is.</summary>
        public bool Visible => (Tab?.Visible ?? true) && Get("visible", true);
        public bool Pressed => IsToggle && Get("pressed", false);
        public Image Image => Get<object>("image", null) as Image;

        /// <summary>A drop-down's items as Word asks for them: getItemCount, then getItemID and getItemLabel of each.</summary>
        public List<(string Id, string Label)> Items()
            => Enumerable.Range(0, Convert.ToInt32(Ask("getItemCount", Control) ?? 0))
                         .Select(i => ((string)Ask("getItemID", Control, i) ?? Id + i, (string)Ask("getItemLabel", Control, i) ?? "")).ToList();

        /// <summary>The drop-down's selected item: getSelectedItemIndex, or the index of getSelectedItemID's item.</summary>
        public int SelectedIndex(List<(string Id, string Label)> PobjItems)
            => Attributes.ContainsKey("getSelectedItemIndex") ? Convert.ToInt32(Ask("getSelectedItemIndex", Control) ?? -1)
                                                              : PobjItems.FindIndex(i => i.Id == (string)Ask("getSelectedItemID", Control));

        /// <summary>What Word does when a drop-down's item is chosen: onAction with the item's id and index.</summary>
        public void Select(string PsItemId, int PiIndex) => Call("onAction", Control, PsItemId, PiIndex);

        /// <summary>A menu's controls when it opens: a dynamic menu's from the menu XML getContent returns.</summary>
        public List<HostRibbonControl> Content()
            => (Kind == "dynamicMenu" ? XElement.Parse((string)Ask("getContent", Control) ?? "<menu/>") : Element).Elements()
                   .Select(e => Host.Read(Owner, e)).ToList();

        /// <summary>What Word does on a click: onAction, with the new pressed state for a toggle.</summary>
        public void Click()
        {
            if (IsToggle)
                Call("onAction", Control, !Pressed);
            else
                Call("onAction", Control);
        }
    }

    /// <summary>Word with its add-ins: the application, the loaded add-ins and the document events.</summary>
    public class Host : IServiceProvider
    {
        public static readonly Dictionary<string, string> AddInTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["ILM"] = "PriteZo.WELVANIX.ILM.ThisAddIn, PriteZo.WELVANIX.ILM",
            ["ICM"] = "PriteZo.WELVANIX.ICM.ThisAddIn, PriteZo.WELVANIX.ICM",
        };

        public readonly Word.ApplicationClass Application = new Word.ApplicationClass { Visible = true };
        public readonly List<LoadedAddIn> AddIns = new List<LoadedAddIn>();

        /// <summary>Word is installed: its App Paths entry names this host (its file version is Word's).</summary>
        public Host()
        {
            using (var LobjKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\winword.exe"))
                LobjKey.SetValue("", typeof(Host).Assembly.Location);
            // and its settings key, where it keeps the Office theme the add-ins' forms paint with
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\16.0\Common").Dispose();
        }

        public object GetService(Type PobjType) => PobjType.IsInstanceOfType(Application) ? Application : null;

        /// <summary>Loads the add-ins by name (ILM, ICM): each is constructed, initialized and given its ribbon,
        /// then started, then listed in COMAddIns with its automation object.</summary>
        public void Load(IEnumerable<string> PobjNames)
        {
            foreach (var LsName in PobjNames)
            {
                var LobjType = Type.GetType(AddInTypes[LsName], true);
                var LobjLoaded = new LoadedAddIn { ProgId = LobjType.Assembly.GetName().Name };
                LobjLoaded.AddIn = (AddInBase)Activator.CreateInstance(LobjType, LobjLoaded.Factory, this);
                LobjLoaded.AddIn.HostInitialize();
                LobjLoaded.Ribbon = LobjLoaded.AddIn.HostRibbon();
                if (LobjLoaded.Ribbon != null)
                {
                    ReadRibbon(LobjLoaded, LobjLoaded.Ribbon.GetCustomUI("Microsoft.Word.Document"));
                }
                AddIns.Add(LobjLoaded);
            }
            AddIns.ForEach(a => a.AddIn.HostStartup());
            AddIns.ForEach(a => Application.AddComAddIn(a.ProgId, a.AddIn.HostAutomationObject()));
        }

        private static void ReadRibbon(LoadedAddIn PobjAddIn, string PsXml)
        {
            if (string.IsNullOrEmpty(PsXml))
                return;
            var LobjRoot = XElement.Parse(PsXml);
            foreach (var LobjElement in LobjRoot.Descendants().Where(e => e.Attribute("id") != null && e.Parent?.Name.LocalName != "tabs"
                                                                       && e.Ancestors().Any(a => a.Name.LocalName == "ribbon")
                                                                       && e.Name.LocalName != "group" && e.Name.LocalName != "tab"))
            {
                PobjAddIn.Controls.Add(Read(PobjAddIn, LobjElement));
            }
            // the add-in's own controls of each context menu (those with an idMso are Word's)
            foreach (var LobjMenu in LobjRoot.Descendants().Where(e => e.Name.LocalName == "contextMenu"))
            {
                PobjAddIn.ContextMenus[(string)LobjMenu.Attribute("idMso")] = LobjMenu.Elements().Where(e => e.Attribute("id") != null).Select(e => Read(PobjAddIn, e)).ToList();
            }
            var LsOnLoad = (string)LobjRoot.Attribute("onLoad");
            if (LsOnLoad != null)
            {
                PobjAddIn.Ribbon.GetType().GetMethod(LsOnLoad).Invoke(PobjAddIn.Ribbon, new object[] { PobjAddIn.RibbonUI });
            }
        }

        /// <summary>A control of the add-in's ribbon or menu XML with its attributes.</summary>
        internal static HostRibbonControl Read(LoadedAddIn PobjAddIn, XElement PobjElement)
        {
            var LobjTab = PobjElement.Ancestors().FirstOrDefault(a => a.Name.LocalName == "tab");
            var LobjControl = new HostRibbonControl
            {
                Owner = PobjAddIn,
                Tab = LobjTab == null ? null : Read(PobjAddIn, LobjTab),
                Element = PobjElement,
                Kind = PobjElement.Name.LocalName,
                Id = (string)PobjElement.Attribute("id"),
                Tag = (string)PobjElement.Attribute("tag"),
                Group = (string)PobjElement.Ancestors().FirstOrDefault(a => a.Name.LocalName == "group")?.Attribute("label")
            };
            foreach (var LobjAttribute in PobjElement.Attributes())
                LobjControl.Attributes[LobjAttribute.Name.LocalName] = LobjAttribute.Value;
            return LobjControl;
        }

        public HostRibbonControl Control(string PsId) => AddIns.SelectMany(a => a.Controls).First(c => c.Id == PsId);

        /// <summary>Opens a .docx, or a new blank document when none is given (Word raises DocumentOpen/NewDocument and DocumentChange).</summary>
        public Word.Document Open(string PsFile)
            => string.IsNullOrEmpty(PsFile) ? Application.Documents.Add() : Application.Documents.Open(PsFile);

        /// <summary>The selection moves into a content control: Word raises ContentControlOnExit for the one it was in and
        /// ContentControlOnEnter for this one (and their VSTO wrappers Exiting/Entering).</summary>
        public void Enter(Word.ContentControl PobjControl)
        {
            var LobjDoc = Application.ActiveDocument;
            if (!Leave(LobjDoc))
                return;
            PobjControl.Range.Select();
            LobjDoc.RaiseContentControlOnEnter(PobjControl);
            VstoControls(LobjDoc, PobjControl).ToList().ForEach(c => c.RaiseEntering());
        }

        /// <summary>The user puts the selection at [PiStart, PiEnd): entering or leaving a content control raises Word's events.</summary>
        public void Select(int PiStart, int PiEnd)
        {
            var LobjDoc = Application.ActiveDocument;
            var LobjTo = LobjDoc.Range(PiStart, PiEnd).ParentContentControl;
            if (LobjTo != null && LobjTo.ID != LobjDoc.Selection.Range.ParentContentControl?.ID)
                Enter(LobjTo);
            else if (LobjTo == null && !Leave(LobjDoc))
                return;
            LobjDoc.Selection.SetRange(PiStart, PiEnd);
        }

        /// <summary>Word raises ContentControlOnExit (and Exiting) for the control the selection leaves; false: a handler cancelled.</summary>
        private bool Leave(Word.Document PobjDoc)
        {
            var LobjFrom = PobjDoc.Selection.Range.ParentContentControl;
            return LobjFrom == null || (PobjDoc.RaiseContentControlOnExit(LobjFrom) && VstoControls(PobjDoc, LobjFrom).All(c => c.RaiseExiting()));
        }

        /// <summary>The add-ins' VSTO wrappers over a Word content control (they raise Entering/Exiting too).</summary>
        private IEnumerable<ContentControl> VstoControls(Word.Document PobjDoc, Word.ContentControl PobjControl)
            => AddIns.Where(a => a.Factory.HasVstoObject(PobjDoc))
                     .SelectMany(a => a.Factory.GetVstoObject(PobjDoc).Controls.OfType<ContentControl>())
                     .Where(c => c.InnerObject == PobjControl);

        /// <summary>Word's Save (it raises DocumentBeforeSave).</summary>
        public void Save() => Application.ActiveDocument.Save();

        public IEnumerable<CustomTaskPane> TaskPanes => AddIns.Where(a => a.AddIn.CustomTaskPanes != null).SelectMany(a => a.AddIn.CustomTaskPanes);

        /// <summary>Word closing: every add-in is shut down.</summary>
        public void Shutdown()
        {
            AddIns.ForEach(a => a.AddIn.HostShutdown());
        }
    }
}
