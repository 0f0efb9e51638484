/*
 * Runs the library workflow behind a generic Word content control. On entry it reads the
 * document's library filter, checks that the filtered library files exist (forcing a sync or
 * rerunning the filter event when they don't), and builds a tree of library entries from the
 * library XML before handing off to ContentControlBase. On a later call with a tree selection it
 * writes the chosen library text or formatted XML into the control. The control titled "Objectives
 * and Endpoints Table" has its own path: CustomXmlEvent notifications that arrive within 100 ms of
 * each other are batched, and the table text goes to ObjectivesEndpointsManager and
 * ICustomXmlManager. Tag, Title, EventArgs and LibraryTreeData are shared with the base class
 * across these calls.
 */
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Word;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using PriteZo.WELVANIX.Common.Library.Entities;
using PriteZo.WELVANIX.Common.Library.Events;
using PriteZo.WELVANIX.Common.Library.Facades;
using PriteZo.WELVANIX.Common.Library.Managers;
using PriteZo.WELVANIX.Common.Library.Processors.ContentControls;
using PriteZo.WELVANIX.Common.Library.Properties;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Constants;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Utils;
using PriteZo.WELVANIX.ILM.Implementation.Entities;
using PriteZo.WELVANIX.ILM.Implementation.Extensions;
using PriteZo.WELVANIX.ILM.Implementation.Managers;
using PriteZo.WELVANIX.Office.Interop.Library.Events;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Results;
using PriteZo.WELVANIX.SharePointConnector.Library;
using PriteZo.WELVANIX.SharePointConnector.Interfaces;

namespace PriteZo.WELVANIX.ILM.Implementation.Processes
{
    /// <summary>
    /// Builds on ContentControlBase for EventArgs, Tag, Title, Content, IsOnExit,
    /// IsAdditionalInputRequired, Container and LibraryTreeData. Each override here does its own
    /// work first and then, on most paths, calls the base implementation.
    /// </summary>
    [UseCase("020-010-010-070-010-020")]
    public class ProcessorGenericUse : ContentControlBase
    {
        #region Fields

        /// <summary>
        /// Holds DateTime.Now.Ticks of the last CustomXmlEvent received. It starts at zero, so the
        /// first event always sees a very large gap and starts a fresh batch.
        /// </summary>
        private long _customXmlTicks;

        /// <summary>
        /// The CustomXmlEvents of the current batch.
        /// </summary>
        public List<CustomXmlEventArgs> AffectedContentControls { get; set; } = new List<CustomXmlEventArgs>();
        #endregion

        #region Event Handlers

        /// <summary>
        /// Subscribes once the event aggregator is available, so HandlerCustomXmlEvent receives
        /// every CustomXmlEvent published after this point.
        /// </summary>
        protected override void OnEventAggregatorSet()
        {
            EventAggregator.GetEvent<CustomXmlEvent>().Subscribe(HandlerCustomXmlEvent);
        }

        /// <summary>
        /// Groups events into batches by the gap since the previous event, not since the start of
        /// the batch. For example, events at 0, 40 and 90 ms form one batch of 3. An event at 250
        /// ms is 160 ms after the last one, so the list is replaced and holds just that event.
        /// </summary>
        public void HandlerCustomXmlEvent(CustomXmlEventArgs e)
        {
            // Ticks are 100-nanosecond units, and TimeSpan turns the difference into milliseconds
            // for the 100 ms test.
            TimeSpan timeSpan = new TimeSpan(DateTime.Now.Ticks - _customXmlTicks);
            if (timeSpan.TotalMilliseconds > 100) AffectedContentControls = new List<CustomXmlEventArgs>();
            AffectedContentControls.Add(e);
            // The timestamp is refreshed after the add, so the next gap is measured from this
            // event.
            _customXmlTicks = DateTime.Now.Ticks;

            Logger.Log(
                $"{Name}.HandlerCustomXmlEvent -- HANDLED<CustomXmlEvent>: {e.EventType}   [{timeSpan.Milliseconds}]-[{AffectedContentControls.Count}] ");
        }

        /// <summary>
        /// Returns false when there is no document or no control titled "Objectives and Endpoints
        /// Table", and also after it has processed the table itself because a nested control fired.
        /// Otherwise it returns true, which tells Process to call ObjectiveAndEndpointsProcessor.
        /// In most paths it also empties AffectedContentControls so the next batch starts clean.
        /// </summary>
        public bool CheckForObjectiveEndpointsTableUpdates()
        {
            if (WordDocument == null)
                return false;

            //Check if there are linked Content Controls inside the same Content Control
            var contentControl = (WordDocument?.VstoDocumentInstance as Microsoft.Office.Tools.Word.Document)?.SelectContentControlsByTitle("Objectives and Endpoints Table")
                .FirstOrDefault();

            if (contentControl == null)
                return false;

            // Collects the IDs of the controls nested inside the table control, so events raised
            // by inner cells can be traced back to the table.
            var childControlIds =
                contentControl.GetChildControls()
                    .Select(r => r.ID)
                    .ToList();

            // True only when the control behind the current event is one of those nested controls.
            var isTriggeredOnChildContentControl = childControlIds.Count > 0 &&
                                                   childControlIds.Contains(EventArgs.Id);

            // Processing happens on exit in two cases: when the batch holds more than one
            // CustomXmlEvent, or when the exited control sits inside the table.
            if ((AffectedContentControls.Count > 1 &&
                 IsOnExit) ||
                (IsOnExit &&
                 isTriggeredOnChildContentControl))
            {
                Logger.Log($"PROCESSING LINKED CONTENT CONTROLS: {AffectedContentControls.Count}");
                // A table with no nested controls returns true here without clearing the batch.
                if (childControlIds.Count <= 0)
                    return true;
                foreach (var id in childControlIds)
                {
                    // When the call was not triggered from inside the table, a child is processed
                    // only if some event in the batch refers to it. Any exception while reading an
                    // entry's ContentControl.ID counts as no match.
                    if (!isTriggeredOnChildContentControl &&
                        !AffectedContentControls.Any(
                            r =>
                            {
                                try
                                {
                                    return r.ContentControl.ID == id;
                                }
                                catch (Exception ex)
                                {
                                    return false;
                                }
                            })) continue;

                    // The current Tag, Title and Content are kept so the EventArgs values can be
                    // put back after the table is processed.
                    var tag = Tag;
                    var title = Title;
                    var content = Content;

                    // EventArgs is pointed at the table control's tag, title and full range text,
                    // because ObjectiveAndEndpointsProcessor acts only when Tag and Title equal
                    // these values, and it parses Content.
                    EventArgs.Tag = "ObjectivesAndEndpoints";
                    EventArgs.Title = "Objectives and Endpoints Table";
                    EventArgs.Content = contentControl?.Range.Text;

                    ObjectiveAndEndpointsProcessor();

                    // When a nested control fired, the batch is cleared and false is returned, so
                    // Process does not run the processor a second time. The table values are left
                    // on EventArgs.
                    if (isTriggeredOnChildContentControl)
                    {
                        AffectedContentControls = new List<CustomXmlEventArgs>();
                        return false;
                    }

                    // The saved values are restored, and the loop stops after the first matching
                    // child, so the table is parsed at most once per call.
                    EventArgs.Tag = tag;
                    EventArgs.Title = title;
                    EventArgs.Content = content;
                    break;
                }

            }

            // The batch has been used at this point, so it is reset for the events that follow.
            AffectedContentControls = new List<CustomXmlEventArgs>();
            return true;
        }

        /// <summary>
        /// Runs in stages: an optional filter and screen-updating gate plus the table check; then
        /// either the exit path or the entry path, which builds LibraryTreeData when more input is
        /// needed; then base.Process. Finally, when "Available Content" tree data exists, the
        /// user's selection is inserted into the control or control passes to the tree view.
        /// </summary>
        public override void Process()
        {
            try
            {
                // Only when the app-name setting equals LibraryConstants.Lat does an empty filter
                // stop processing. Null, empty, "||" and "|||" all count as empty here.
                bool IsLibraryLoad = (AppSettings.GetSetting(GlobalConfigConstants.ConfigAppName) == LibraryConstants.Lat);
                var filterObj = Container.Resolve<IFilterInformation>();
                // The filter object is filled from this processor and a FilterEventArgs over the
                // document and event, and is then read through FilterString.
                filterObj.GetFilterInformation(this, new FilterEventArgs(WordDocument, EventArgs));
                if (IsLibraryLoad)
                {
                    if (string.IsNullOrEmpty(filterObj.FilterString) || filterObj.FilterString.Equals("|||") || filterObj.FilterString.Equals("||"))
                    {
                        System.Windows.Forms.MessageBox.Show("Filter is empty,please select library", "Empty Filter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                var document = WordDocument?.VstoDocumentInstance as Microsoft.Office.Tools.Word.Document;
                Logger.Log(Name + $".Process: ADD-IN INTEROP: ScreenUpdating = [{document?.Application.ScreenUpdating}]");
                // While Word's screen updating is off, for example during the insertion block
                // further down, the whole call does nothing, including base.Process.
                if (document != null && (!document.Application.ScreenUpdating))
                    return;
                // The table update check runs only if the document contains a control titled
                // "Objective and Endpoints".
                if (document?.SelectContentControlsByTitle("Objective and Endpoints").OfType<Microsoft.Office.Interop.Word.ContentControl>()
                        .FirstOrDefault() != null)
                {
                    // A true result runs the processor here. It still does nothing unless the
                    // current Tag and Title are those of the table.
                    if (CheckForObjectiveEndpointsTableUpdates())
                        ObjectiveAndEndpointsProcessor();
                }
            }
            catch
            {
                //Exiting the document handle the icon as temporary and process wont execute, Add-in throw exception
            }

            // Exit events skip all library-tree work and go straight to base.Process.
            if (IsOnExit)
            {
                Logger.Log(Name + ".Process: ----------------------------------");
                Logger.Log(Name + ".Process: EXITING CONTENT CONTROL " + Tag + " ");
                Logger.Log(Name + ".Process: ----------------------------------");
                base.Process();
                return;
            }
            Logger.Log(Name + ".Process: ===================================");
            Logger.Log(Name + ".Process: ENTERING CONTENT CONTROL " + Tag);
            Logger.Log(Name + ".Process: ===================================");
            // A colon is put in front of the tag, and the first STARTS_WITH setting whose key is a
            // prefix of that string supplies a replacement tag. For example, Tag "Summary" becomes
            // ":Summary", so a key ":Sum" would match and Tag would take that setting's value.
            string tagChildCheck = ":" + this.Tag;
            var selectedTag = AppSettings.GetAllSettings("STARTS_WITH").FirstOrDefault(m => tagChildCheck.StartsWith(m.Key));
            var sharePointConfigurations = Container.Resolve<Configurations>();
            // The instructions file path is built from the instructional-text folder
            // (SPInstructionalText or InstructionLocation, chosen by IsSharePoint) plus
            // DocPropertyValue and ".Instructions.xml". It is used only to decide whether the
            // AboutBuiltInLibraries mapping applies.
            string instructionPath = (sharePointConfigurations != null && sharePointConfigurations.IsSharePoint ? AppSettings.GetSetting("SPInstructionalText") : AppSettings.GetSetting("InstructionLocation")) + "\\" + AppSettings.DocPropertyValue + ".Instructions.xml";
            // Any mapped value other than AboutBuiltInLibraries is applied at once.
            // AboutBuiltInLibraries is applied only when the instructions file exists, and
            // otherwise Tag stays unchanged.
            if (selectedTag != null && !selectedTag.Value.Equals("AboutBuiltInLibraries"))
                Tag = selectedTag.Value;
            else if (selectedTag != null && selectedTag.Value.Equals("AboutBuiltInLibraries") && File.Exists(instructionPath))
                Tag = selectedTag.Value;
            // The library tree is rebuilt only when the base class says more input is needed.
            // Otherwise execution goes straight to base.Process and the selection handling below.
            if (IsAdditionalInputRequired)
            {
                try
                {
                    Logger.Log(
                        "{0}.Process: Handling processing, invoking GetFilterInformation to retrieve filter information so that library tree data can be constructed",
                        Name);
                    var obj = Container.Resolve<IFilterInformation>();
                    obj.GetFilterInformation(this, new FilterEventArgs(WordDocument, EventArgs));

                    // A null filter is treated as "|||", the form with only separators.
                    var filterStr = obj.FilterString == null ? "|||" : obj.FilterString;
                    var args = new LibraryFilterEventArgs(filterStr);

                    // A filter with no first segment (one starting with "||") is cleared to null,
                    // as is one IsLegacyLibrary flags outside SharePoint. A null filter is
                    // resolved through IsFilterEmpty further down.
                    if (!string.IsNullOrEmpty(filterStr) && (filterStr.StartsWith("||") || (!sharePointConfigurations.IsSharePoint && AppSettings.IsLegacyLibrary(filterStr, Container))))
                        filterStr = null;

                    // In the mode whose app name equals LibraryConstants.Ltu, IsFilterEmpty
                    // returns true straight away, so a null filter ends Process there.
                    var IsLibraryTemplateUtility = (AppSettings.GetSetting(GlobalConfigConstants.ConfigAppName) == LibraryConstants.Ltu);
                    var bc = Container.Resolve<ILibraryListDal>();
                    var allFilesInfo = bc.GetAvailableLibraryWordDocFilenames(this, EventArgs);
                    var containerControlEventArgs = new ContentControlEventArgs();
                    containerControlEventArgs.Result = new ContentControlResult { PayLoad = allFilesInfo?.XmlData };

                    List<string> missingLibraryFiles = new List<string>();
                    List<string> libraryFilter = new List<string>();
                    // The applied file list comes from the container when registered under
                    // "AppliedLibraryFilter". Otherwise it is empty, and nothing can be reported
                    // missing.
                    if (Container.IsRegistered<List<string>>("AppliedLibraryFilter"))
                        libraryFilter = Container.Resolve<List<string>>("AppliedLibraryFilter");

                    // The first check passes false, so it only answers whether a file is missing
                    // and leaves the name list empty.
                    bool isLibraryFileMissing = SetLibraryIsNotPresent(libraryFilter, out missingLibraryFiles, false);

                    // On SharePoint a forced sync is tried before the second check, which then
                    // lists only the files still missing afterwards.
                    if (isLibraryFileMissing && sharePointConfigurations.IsSharePoint)
                    {
                        bool isNewLibraryFilesDownloaded = false;
                        var sharePointAccess = Container.Resolve<ISharePointAccess>();
                        sharePointAccess.ForceToSync(Container, out isNewLibraryFilesDownloaded);
                    }
                    if (isLibraryFileMissing)
                    {
                        SetLibraryIsNotPresent(libraryFilter, out missingLibraryFiles, true);
                    }
                    // When files are still missing, the library-filter event runs through
                    // IEventFactory for a button tagged "LibraryFilter". The filter is then set to
                    // null so it is read again below.
                    if (missingLibraryFiles.Count > 0)
                    {
                        var toolbarButton = new ToolStripButton();
                        toolbarButton.Tag = "LibraryFilter";
                        var eventFactory = Container.Resolve<IEventFactory>();
                        var libraryFilterEvent = eventFactory.GetConcreteEvent(toolbarButton, EventArgs);
                        libraryFilterEvent.Execute(this, EventArgs);
                        filterStr = null;
                    }
                    // With a null filter, the stored filter is re-read and may go through the
                    // filter event. A true result ends Process without calling base.Process, and
                    // on a false result the tree is not built in this call.
                    if (filterStr == null)
                    {
                        if (IsFilterEmpty(IsLibraryTemplateUtility, out filterStr))
                            return;
                    }
                    else
                    {
                        // The filter is saved as the FilterInformation setting before the library
                        // XML is requested.
                        AppSettings.SetSetting("FilterInformation", filterStr);
                        var dataFacade = Container.Resolve<ICptDataFacade>();
                        XElement libraryData = null;
                        var libraryDataContainer = dataFacade.GetLibraryContentAsXml(this, null);
                        if (libraryDataContainer != null)
                            libraryData = libraryDataContainer.XmlData;
                        // If the facade returns no data container, Process ends here without
                        // calling base.Process.
                        if (libraryDataContainer == null)
                            return;


                        // ResetFilters drops filter entries whose files are absent from the
                        // library XML and stores the shorter filter in the document. The tree is
                        // built only when it does not report an empty filter.
                        if (libraryData != null && !ResetFilters(libraryData, filterStr))
                        {
                            // ResetFilters cannot change this local string, so the tree below is
                            // filtered by the value read earlier.
                            if (string.IsNullOrEmpty(filterStr))
                            {
                                if (IsFilterEmpty(IsLibraryTemplateUtility, out filterStr))
                                    return;
                            }
                            // GetParent reads entries 0 and 1 of this split, so the filter needs
                            // at least two '|'-separated segments. GetCustomTags uses segment 3
                            // when there are more than three segments and segment 0 otherwise.
                            var parentList = filterStr.Split('|').ToList();
                            var customTags = GetCustomTags(filterStr);

                            // Each top-level XML element whose filename attribute occurs anywhere
                            // in the filter string becomes a parent, and each of its control
                            // elements becomes a child built from the tag, parent and title
                            // attributes. Optional instructionalText, content and wordOpenXml
                            // elements give null when absent. WordOpenXml keeps the raw element
                            // value, unlike in LibraryFilterToTreeNodes. A missing attribute
                            // throws, and the catch below handles it.
                            var filteredList = libraryData.Elements()
                                .Select(element => new { element, filename = element.Attribute("filename").Value })
                                .Select(b => new
                                {
                                    b.element,
                                    children = b.element.Elements("control")
                                })
                                .Where(b => filterStr.Contains(b.element.Attribute("filename").Value))
                                .Select(b => new LibraryTreeParent
                                {
                                    Filename = b.element.Attribute("filename").Value,
                                    Parent = GetParent(b.element.Attribute("filename").Value, parentList),
                                    Children = b.children.Select(child => new
                                    {
                                        child,
                                        parentTag = child.Attribute("parent").Value
                                    })
                                        .Select(
                                            e =>
                                                new
                                                {
                                                    e,
                                                    tag = e.child.Attribute("tag").Value
                                                })
                                        .Select(f => new
                                        {
                                            f,
                                            instructionalText = f.e.child.Element("instructionalText")?.Value
                                        })
                                        .Select(h => new
                                        {
                                            h,
                                            content = h.f.e.child.Element("content")?.Value
                                        })
                                        .Select(i => new
                                        {
                                            i,
                                            wordOpenXml = i.h.f.e.child.Element("wordOpenXml")?.Value
                                        })

                                        .Select(
                                            j =>
                                                new LibraryTreeChild
                                                {
                                                    Tag = j.i.h.f.tag,
                                                    ParentTag = j.i.h.f.e.parentTag,
                                                    Title = j.i.h.f.e.child.Attribute("title").Value,
                                                    IsCustom = GetCustomTagFlag(j.i.h.f.tag, customTags),
                                                    IsTag =
                                                        GetTagFlag(j.i.h.f.tag,
                                                            Tag),
                                                    InstructionalText = j.i.h.instructionalText,
                                                    Content = j.i.content,
                                                    WordOpenXml = j.wordOpenXml
                                                }).ToList()
                                }).ToList();
                            LibraryTreeData = filteredList;

                            // For the table control, the tree is passed through the custom XML
                            // manager as an OnEnter update. UserControlData must be a Word
                            // ContentControl for the cast to succeed.
                            if (Tag == "ObjectivesAndEndpoints" && Title == "Objectives and Endpoints Table")
                            {
                                var customXmlManager = Container.Resolve<ICustomXmlManager>();
                                var customXmlArgs = new CustomXmlEventArgs
                                {
                                    EventType = CustomXmlEventType.OnEnter,
                                    LibraryTreeData = LibraryTreeData,
                                    ActiveDocument =
                                        (Microsoft.Office.Interop.Word.Document)EventArgs.WordDocument.WordDocumentInstance,
                                    ContentControl =
                                        (Microsoft.Office.Interop.Word.ContentControl)EventArgs.UserControlData
                                };
                                LibraryTreeData = customXmlManager.UpdateLibraryTreeData(this, customXmlArgs);
                            }


                        }

                    }


                }
                catch (Exception ex)
                {
                    // Exceptions whose message contains "Unable to disambiguate" are dropped
                    // silently. Others are published as a Log4Net event. Either way, processing
                    // continues to base.Process.
                    if (!ex.Message.Contains("Unable to disambiguate"))
                    {
                        var logArgs = Container.Resolve<Log4NetEventArgs>();
                        logArgs.Exception = ex;
                        logArgs.Message = ex.Message;
                        logArgs.MethodName = "GetLibraryResourceText()";
                        // Publish the error
                        PublishLog4NetException(this, logArgs);
                    }

                }

                Logger.Log("{0}.Process: invoking base.Process() so that ContentControlBase.Process can handle processing", Name);
                // Runs on every entry path that reaches this point, including after a failed tree
                // build.
                base.Process();

            }
            // Only data that contains an "Available Content" parent, the kind
            // HandleLibraryTreeData produces, takes part in selection handling.
            if (LibraryTreeData != null && LibraryTreeData.Any(f => f.Parent == "Available Content"))
            {
                var wordControl = EventArgs.UserControlData as Microsoft.Office.Interop.Word.ContentControl;
                var cxmlManager = Container.Resolve<InstructionalTextFacade>();


                // The provider is disposed when this block ends, including on the early returns
                // inside it.
                using (var processingProvider = Container.Resolve<WordContentControlApp>())
                {

                    Logger.Log("{0}.Process: Library tree data available.  Processing it with IsAdditionalInputRequired={1}", Name, IsAdditionalInputRequired);
                    // Once no more input is needed, EventArgs.Result is expected to be a
                    // TreeNodeResult holding the user's choice. A null result or a selection
                    // without data ends the call.
                    if (!IsAdditionalInputRequired)
                    {
                        if (EventArgs.Result == null)
                            return;

                        var selection = ((TreeNodeResult)EventArgs.Result).SelectedNode;

                        if (selection == null || selection.Data == null)
                            return;

                        #region Freetext selection

                        var data = selection.Data;
                        // Data without a Column is free text. In a rich text control it is
                        // inserted here and the method returns. Other control types fall through
                        // to plain typing further down.
                        if (data.Column == null && wordControl != null)
                        {
                            if (wordControl.Type.Equals(WdContentControlType.wdContentControlRichText))
                            {
                                // The chosen library name is saved. DefaultLibrary is set to the
                                // key of the first setting whose value equals that name, or to
                                // null when none does.
                                AppSettings.SetSetting("SelectedLibrary", selection.Parent.Name);
                                var defaultLibrary =
                                    AppSettings.GetAllSettings(null)
                                        .FirstOrDefault(r => r.Value == selection.Parent.Name)?.Key;
                                AppSettings.SetSetting("DefaultLibrary", defaultLibrary);
                                try
                                {

                                    // Screen updating is switched off and a custom undo record is
                                    // opened so the whole insertion undoes as one step. The GUID
                                    // keeps each record name distinct, and the finally block
                                    // closes the record and turns screen updating back on, even
                                    // after the early return below.
                                    wordControl.Application.ScreenUpdating = false;
                                    Microsoft.Office.Interop.Word.Range currentSelection =
                                        wordControl.Application.Selection.Range;
                                    wordControl.Application.UndoRecord.StartCustomRecord(
                                        $"Insert Library Data (Id:{Guid.NewGuid()})");
                                    // A selection spanning more than one content control, or
                                    // covering a table whose range lies inside it, is rejected
                                    // with an error message.
                                    if (currentSelection.ContentControls.Count > 1 ||
                                        currentSelection.Tables.OfType<Microsoft.Office.Interop.Word.Table>()
                                            .Any(x => x.Range.InRange(currentSelection)))
                                    {
                                        System.Windows.Forms.MessageBox.Show(Resources.Message_Invalid_Selection, "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    // Entries without WordOpenXml are inserted as plain text after
                                    // the selection.
                                    if (data.WordOpenXml == null)
                                    {
                                        currentSelection.InsertAfter(data.Value);
                                    }
                                    else
                                    {
                                        string xmlPath = data.WordOpenXml.Trim();
                                        // Values ending in "-Formatted.xml" name a file under the
                                        // library folder's RichText\<library document name>
                                        // subfolder. If the file exists, its contents replace
                                        // xmlPath; otherwise xmlPath keeps the name as it is.
                                        if (xmlPath.EndsWith("-Formatted.xml"))
                                        {

                                            string xmlContentPath = string.Empty;

                                            if (sharePointConfigurations.IsSharePoint)
                                                xmlContentPath = AppSettings.GetSetting("SPLibraryDataFolderPath");
                                            else
                                                xmlContentPath = AppSettings.GetSetting("LibraryLocation");

                                            var fileName = Path.GetFileNameWithoutExtension(selection.Data.ParentDocument);

                                            // No separator is added after the folder setting, so
                                            // the setting must end with one. For example, "Lib\" +
                                            // "RichText\" + "Study" + "\" + "A-Formatted.xml"
                                            // gives Lib\RichText\Study\A-Formatted.xml.
                                            string richTextSourcePath = xmlContentPath + "RichText\\" + fileName + "\\" + xmlPath;
                                            if (File.Exists(richTextSourcePath))
                                            {
                                                xmlPath = File.ReadAllText(richTextSourcePath);
                                            }
                                            // The document end is read before and after InsertXML
                                            // to get the inserted length. For example, an end of
                                            // 500 before and 620 after gives 120, so the caret is
                                            // placed at currentSelection.End + 120.
                                            int storyLength = currentSelection.Document.Content.End;
                                            var placeholderTextStatus = wordControl.ShowingPlaceholderText;
                                            currentSelection.InsertXML(xmlPath);
                                            var newStoryLength = currentSelection.Document.Content.End;
                                            var differenceLength = newStoryLength - storyLength;

                                            // If the control was showing placeholder text, the
                                            // caret goes to the end of the control's range
                                            // instead.
                                            var rangeStart = placeholderTextStatus ? wordControl.Range.End : currentSelection.End + differenceLength;
                                            currentSelection.Document.Range(rangeStart, rangeStart).Select();
                                            // Only when no placeholder was showing is a paragraph
                                            // inserted before the range, which is then set to the
                                            // Normal style.
                                            if (placeholderTextStatus == false)
                                            {
                                                currentSelection.InsertParagraphBefore();
                                                currentSelection.set_Style(WdBuiltinStyle.wdStyleNormal);
                                            }
                                        }
                                        else
                                        {
                                            // Any other WordOpenXml value is not used as XML. The
                                            // entry's Value is typed at the Word selection with
                                            // doubled newlines and doubled spaces collapsed in one
                                            // pass, so "A\n\nB  C " becomes "A\nB C".
                                            var wordDoc = WordDocument.WordDocumentInstance as Microsoft.Office.Interop.Word.Document;
                                            if (wordDoc != null)
                                            {
                                                Microsoft.Office.Interop.Word.Selection selection1 = wordDoc.Application.Selection;
                                                var cleanedValue = data.Value ?? "";
                                                cleanedValue = cleanedValue.Replace("\n\n", "\n").Replace("  ", " ").Trim();
                                                selection1.TypeText(cleanedValue);
                                            }
                                        }
                                    }




                                    #region Remove placeholder text

                                    // After insertion, paragraphs in the control whose local style
                                    // name is "CPT_Instructional" are collected. The style is read
                                    // through dynamic because get_Style returns an object, and
                                    // paragraphs with no style are skipped.
                                    var paras =
                                        Enumerable.Cast<Microsoft.Office.Interop.Word.Paragraph>(
                                            ((Microsoft.Office.Interop.Word.ContentControl)EventArgs.UserControlData)
                                            .Range.Paragraphs).Select(para => new { para, style = ((dynamic)para.get_Style())?.NameLocal })
                                            .Where(b => b.style != null && b.style == "CPT_Instructional")
                                            .Select(b => b.para).ToList();

                                    if (paras != null && paras.Any())
                                    {
                                        foreach (var para in paras)
                                        {
                                            // A paragraph that fails to delete is skipped so the
                                            // remaining ones are still cleared.
                                            try
                                            {
                                                para.Range.Delete(); //clears the placeholder text
                                            }catch { }
                                        }
                                    }
                                    #endregion Remove placeholder text

                                }
                                catch (Exception ex)
                                {
                                    // Insertion errors are published with the method name
                                    // "Process()", and the finally block still restores the undo
                                    // record and screen updating.
                                    var logArgs = Container.Resolve<Log4NetEventArgs>();
                                    logArgs.Exception = ex;
                                    logArgs.Message = ex.Message;
                                    logArgs.MethodName = "Process()";
                                    // Publish the error
                                    PublishLog4NetException(this, logArgs);
                                }
                                finally
                                {
                                    wordControl.Application.UndoRecord.EndCustomRecord();
                                    wordControl.Application.ScreenUpdating = true;
                                }
                                // The rich-text free-text path ends Process here, so the typing
                                // code below never runs for it.
                                return;
                            }
                        }

                        #endregion

                        // Without a Word control reference, the value is only logged and nothing
                        // is inserted.
                        if (wordControl == null)
                        {
                            Logger.Log(
                                "BYPASS: {0}.Process has no Template Control reference for content \r\n\t[{1}]\r\n",
                                Name, data.Value);
                        }
                        else
                        {
                            var wordDoc = WordDocument.WordDocumentInstance as Microsoft.Office.Interop.Word.Document;
                            if (wordDoc != null)
                            {
                                Microsoft.Office.Interop.Word.Selection selection1 =
                                    wordDoc.Application.Selection;
                                // When the tree returned several checked nodes, each one's value
                                // is typed with a paragraph break between entries but not after
                                // the last. For example, three nodes count down 2, 1, 0, so breaks
                                // follow the first two. Each node and its parent are then
                                // unchecked.
                                var nodes = new List<LibraryTreeNode>();
                                var treeResult = ((TreeNodeResult)EventArgs.Result);
                                if (treeResult != null)
                                    foreach (var node in treeResult.SelectedNodes)
                                    {
                                        nodes.Add(node);
                                    }

                                if (nodes != null && nodes.Count > 0)
                                {
                                    int nodeCount = nodes.Count;
                                    foreach (var node in nodes)
                                    {
                                        nodeCount--;
                                        data = node.Data;
                                        var cleanedText = data.Value ?? "";
                                        cleanedText = cleanedText.Replace("\n\n", "\n").Replace("  ", " ").Trim();
                                        selection1.TypeText(cleanedText);
                                        if (nodeCount > 0)
                                            selection1.TypeParagraph();
                                        node.Checked = false;
                                        node.Parent.Checked = false;
                                    }
                                    return;
                                }

                                // With no multi-selection, only the single selected node's value
                                // is typed, using the same whitespace clean-up.
                                var cleanedValue = data.Value ?? "";
                                cleanedValue = cleanedValue.Replace("\n\n", "\n").Replace("  ", " ").Trim();
                                selection1.TypeText(cleanedValue);
                            }
                        }
                    }

                    // When more input is still needed, the tag and this processor pass to the main
                    // user control's tree view.
                    if (IsAdditionalInputRequired)
                        processingProvider.TransferProcessingToMainUserControlForTreeview(Tag, this);
                }
                return;
            }
            // Reached only when no "Available Content" parent exists in LibraryTreeData.
            Logger.Log("{0}.Process: No library tree data to process", Name);
        }

        /// <summary>
        /// Used to identify whether it is an In-lined Rich text Content control
        /// or Paragraph rich text Content Control.
        /// </summary>
        /// <param name="PobjContentControl"></param>
        /// <returns> True - Inline(In middle of sentence), False - Paragraph(Newline) </returns>
        public static bool IsRichTextContentControlInlineContentControl(Microsoft.Office.Interop.Word.ContentControl
            PobjContentControl)
        {
            /*
             * Check if content contrl is RICH text
             */
            return (PobjContentControl.Type == Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlRichText
            &&
            //Only one para inside the content control
            PobjContentControl.Range.Paragraphs.Count == 1 &&
            //Length of paragraph and the content control range is not matching
            //to identify the empty new empty lines inside the content control
                    (PobjContentControl.Range.Text.Length !=
                    PobjContentControl.Range.Paragraphs.First.Range.Text.Trim(new[] { '\r', '\n' }).Length)
                    );
        }
        /// <summary>
        /// Method to set library isNotPresent toogle if particular library file is not present in desktop
        /// </summary>
        /// <param name="filterInfo"> List of library files which need to be validates </param>
        /// <param name="PobjSBFilesNotPresent"> List of Not present library files</param>
        /// <param name="PbCheck"></param>
        /// <returns></returns>
        public bool SetLibraryIsNotPresent(List<string> filterInfo, out List<string> PobjSBFilesNotPresent, bool PbCheck)
        {
            // Returns true when any filter entry is not the name of a top-level .docx file in the
            // library folder. Names are gathered only when PbCheck is true. A missing folder, an
            // empty folder or a folder with no .docx files returns false, so nothing counts as
            // missing. The match is exact and case-sensitive. For example, " B.docx" with a
            // leading space does not match B.docx and is reported as "- B.docx".
            bool LbRetVal = false;
            string LstrLibraryPath = string.Empty;
            PobjSBFilesNotPresent = new List<string>();
            
            var sharePointConfigurations = Container.Resolve<Configurations>();

            // The library folder comes from SPLibraryDataFolderPath on SharePoint and from
            // LibraryLocation otherwise.
            if (sharePointConfigurations.IsSharePoint)
                LstrLibraryPath = AppSettings.GetSetting("SPLibraryDataFolderPath");
            else
                LstrLibraryPath = AppSettings.GetSetting("LibraryLocation");

            if (Directory.Exists(LstrLibraryPath))
            {
                var LobjDirectory = new DirectoryInfo(LstrLibraryPath);
                if (LobjDirectory.GetFiles().Length > 0)
                {
                    var fileList = LobjDirectory.GetFiles("*.docx", SearchOption.TopDirectoryOnly).Select(x => x.Name).ToList();
               
                    if (fileList.Count() > 0)
                    {
                        foreach (var fileName in filterInfo)
                        {
                            if (!fileList.Contains(fileName))
                            {
                                LbRetVal = true;
                                if (PbCheck)
                                {
                                    PobjSBFilesNotPresent.Add("- " + fileName.Trim());
                                }
                            }
                        }

                    }
                }
            }
            return LbRetVal;

        }
        /// <summary>
        /// Reads the filter stored in the document. In the Ltu mode it returns true at once with
        /// that filter. Otherwise it runs the event the factory returns for a button tagged
        /// "LibraryFilter" when the filter is empty or starts with "||", or for an untagged button
        /// when it is not, and then reads the filter again.
        /// </summary>
        private bool IsFilterEmpty(bool isLibraryTemplateUtility, out string libraryFilter)
        {
            Microsoft.Office.Interop.Word.Document wordDoc = WordDocument.WordDocumentInstance as Microsoft.Office.Interop.Word.Document;
            libraryFilter = wordDoc.GetFilterInformation().ToString();
            if (isLibraryTemplateUtility)
                return true;

            using (var button = new ToolStripButton())
            {
                // The result is true only when the filter was empty before the event and is null
                // or empty afterwards. For example, "||a" before and "||a" after gives false.
                bool isEmptyFilter = (string.IsNullOrEmpty(libraryFilter) || libraryFilter.StartsWith("||"));
                button.Tag = isEmptyFilter?"LibraryFilter":string.Empty;
                var eventFactory = Container.Resolve<IEventFactory>();
                var libraryFilterEvent = eventFactory.GetConcreteEvent(button, EventArgs);
                libraryFilterEvent.Execute(this, EventArgs);
                libraryFilter = wordDoc.GetFilterInformation().ToString();
                return (string.IsNullOrEmpty(libraryFilter)  && isEmptyFilter);
            }
        }

        /// <summary>
        /// Returns the facade's library XML, or the element passed in when the facade returns no
        /// container.
        /// </summary>
        public override XElement LibraryToXElements(ICptDataFacade facade, XElement LobjXElement)
        {
            var LtempXelement = facade.GetLibraryContentAsXml(this, null);

            if (LtempXelement != null)
            {
                LobjXElement = LtempXelement.XmlData;
            }

            return LobjXElement;
        }

        /// <summary>
        /// Builds the same parent and child tree as the entry path of Process, but uses the given
        /// tag for IsTag. Here WordOpenXml becomes a full path, for example "Lib\" + "RichText\" +
        /// "Study" + "\" + "A-Formatted.xml" for Study.docx. It is an empty string when the element
        /// is absent or empty.
        /// </summary>
        public override List<LibraryTreeParent> LibraryFilterToTreeNodes(string filterStr, XElement LobjXElement, string LsTag)
        {
            var parentList = filterStr.Split('|').ToList();
            var customTags = GetCustomTags(filterStr);


            // The library folder is chosen the same way as in SetLibraryIsNotPresent and must end
            // with a separator.
            var sharePointConfigurations = Container.Resolve<Configurations>();
            string path = string.Empty;

            if (sharePointConfigurations.IsSharePoint)
                path = AppSettings.GetSetting("SPLibraryDataFolderPath");
            else
                path = AppSettings.GetSetting("LibraryLocation");

            var filteredList = LobjXElement.Elements()
                .Select(element => new { element, filename = element.Attribute("filename").Value })
                .Select(b => new
                {
                    b.element,
                    children = b.element.Elements("control")
                })
                .Where(b => filterStr.Contains(b.element.Attribute("filename").Value))
                .Select(b => new LibraryTreeParent
                {
                    Filename = b.element.Attribute("filename").Value,
                    Parent = GetParent(b.element.Attribute("filename").Value, parentList),
                    Children = b.children.Select(child => new
                    {
                        child,
                        parentTag = child.Attribute("parent").Value
                    })
                        .Select(
                            e =>
                                new
                                {
                                    e,
                                    tag = e.child.Attribute("tag").Value
                                })
                        .Select(f => new
                        {
                            f,
                            instructionalText = f.e.child.Element("instructionalText")?.Value
                        })
                        .Select(h => new
                        {
                            h,
                            content = h.f.e.child.Element("content")?.Value
                        })
                        .Select(i => new
                        {
                            i,
                            wordOpenXml = i.h.f.e.child.Element("wordOpenXml")?.Value
                        })

                        .Select(
                            j =>
                                new LibraryTreeChild
                                {
                                    Tag = j.i.h.f.tag,
                                    ParentTag = j.i.h.f.e.parentTag,
                                    Title = j.i.h.f.e.child.Attribute("title").Value,
                                    IsCustom = GetCustomTagFlag(j.i.h.f.tag, customTags),
                                    IsTag =
                                            GetTagFlag(j.i.h.f.tag,
                                                LsTag),
                                    InstructionalText = j.i.h.instructionalText,
                                    Content = j.i.content,
                                    WordOpenXml = !string.IsNullOrEmpty(j.wordOpenXml) ? path + "RichText\\" + Path.GetFileNameWithoutExtension(b.element.Attribute("filename").Value) + "\\" + j.wordOpenXml.Trim() : string.Empty
                                }).ToList()
                }).ToList();

            return filteredList;

        }

        /// <summary>
        /// Removes from the filter every .doc or .docx entry that is not a filename on a library
        /// element of the XML, stores the result in the document, and reports whether that result
        /// counts as empty.
        /// </summary>
        private bool ResetFilters(XElement libraryData, string filterStr)
        {
            bool IsEmptyFilter = false;
            if (libraryData != null && !string.IsNullOrEmpty(filterStr) && libraryData != null)
            {
                var LobjSCConfig = Container.Resolve<Configurations>();

                var allFilesDataList = libraryData.Elements("library")
                    .Select(LobjElement => LobjElement.Attribute("filename").Value.ToString()).ToList();
                String LsfilterString = filterStr;
                // Entries are split on ',' and '|'. Each missing entry is removed as "entry,",
                // else as ",entry", else on its own, so separators stay balanced. For example,
                // "a.docx,b.docx|c.docx||" with b.docx missing loses ",b.docx" and becomes
                // "a.docx|c.docx||".
                char[] arrSplitChar = { ',', '|' };
                string[] arrFilterString = !string.IsNullOrEmpty(filterStr) ? filterStr.Split(arrSplitChar, StringSplitOptions.RemoveEmptyEntries) : null;
                if (arrFilterString != null)
                {
                    filterStr = string.Empty;
                    arrFilterString.ToList().ForEach
                    (LsFilter =>
                   {
                       if ((LsFilter.Contains(".docx") || LsFilter.Contains(".doc")) && (!allFilesDataList.Contains(LsFilter)))
                       {
                           string LsSearch = LsFilter + ",";
                           if (LsfilterString.Contains(LsSearch))
                           {
                               LsfilterString = LsfilterString.Replace(LsSearch, "");
                               return;
                           }
                           LsSearch = "," + LsFilter;
                           if (LsfilterString.Contains(LsSearch))
                           {
                               LsfilterString = LsfilterString.Replace(LsSearch, "");
                               return;
                           }
                           LsfilterString = LsfilterString.Replace(LsFilter, "");
                       };
                   });
                }
                filterStr = LsfilterString;
                // The shortened filter is written back to the document through
                // StoreFilterInformation.
                if (WordDocument != null)
                {
                    Microsoft.Office.Interop.Word.Document wordDoc = WordDocument.WordDocumentInstance as Microsoft.Office.Interop.Word.Document;
                    var args = new LibraryFilterEventArgs(filterStr);
                    wordDoc.StoreFilterInformation(args);
                }
                // Only a result of exactly "||" counts as empty. For example, "a.docx||" with
                // a.docx missing becomes "||" and returns true, while "|||" returns false.
                IsEmptyFilter = IsFilterEmpty(filterStr);
            }
            return IsEmptyFilter;
        }

        /// <summary>
        /// A filter that is null or exactly "||" runs the library-filter event with null arguments
        /// and returns true. Any other value returns false without raising the event.
        /// </summary>
        private bool IsFilterEmpty(string filterStr)
        {
            filterStr = (filterStr == "||") ? null : filterStr;
            bool isEmptyFilter = (filterStr == null);
            if (filterStr == null)
            {
                var  button = new ToolStripButton();
                button.Tag = "LibraryFilter";
                var eventFactory = Container.Resolve<IEventFactory>();
                var libraryFilterEvent = eventFactory.GetConcreteEvent(button, null);
                libraryFilterEvent.Execute(this, null);
            }
            return isEmptyFilter;
        }

        #endregion Event Handlers

        #region Methods
        /// <summary>
        /// Acts only on the table control. It initializes the custom XML manager with the
        /// "urn:cpt:variables" namespace, the document and the current batch, then parses the table
        /// text into TableData and sends it as an enter or exit update depending on IsOnExit.
        /// </summary>
        public void ObjectiveAndEndpointsProcessor()
        {
            if (Tag == "ObjectivesAndEndpoints" && Title == "Objectives and Endpoints Table")
            {
                Logger.Log("{0}.Process: processing tag [{1}] ", Name, "ObjectivesAndEndpoints");
                var doc = WordDocument.WordDocumentInstance as Microsoft.Office.Interop.Word.Document;
                var customXmlManager = Container.Resolve<ICustomXmlManager>();
                customXmlManager.Initialize(this, new CustomXmlEventArgs
                {
                    Ns = "urn:cpt:variables",
                    ActiveDocument = doc,
                    AffectedContentControls = AffectedContentControls
                });


                var objectivesEndpointsManager = Container.Resolve<ObjectivesEndpointsManager>();


                var arguments = new ObjectivesEndpointsEventArgs
                {
                    ContentControlText = Content.Replace("\rObjectives\r\u0007Endpoints\r\u0007", string.Empty),
                    EventArgs = EventArgs
                };
                var result = objectivesEndpointsManager.ParseTable(this, arguments);
                arguments.TableData = result;
        if (!IsOnExit)
            customXmlManager.OnControlEnter(this, arguments);
        else
        customXmlManager.OnControlExit(this, arguments);
            }
        }

        /// <summary>
        /// Regroups the incoming tree for the current tag and appends the regrouped parents to the
        /// list in the arguments before the base handler runs. Arguments of any other type are
        /// logged and ignored, and a control with locked contents goes to the base handler
        /// unchanged.
        /// </summary>
        public override void HandleLibraryTreeData(object sender, EventArgs e)
        {
            string LsMethodName = Name + ".HandleLibraryTreeData(sender,e)";
            using (var aPerf = new PerformanceMonitor(LsMethodName + " STARTED <<<<< "))
            {
                var ARGS = e as ContentControlEventArgs;
                if (ARGS == null)
                {
                    Logger.Log(
                        "BYPASS: {0}.HandleLibraryTreeData was expecting argument type of ContentControlEventArgs, was actually {1} - bypassing logic ",
                        Name, e.GetType().Name);
                    return;
                }
                var wordControl = EventArgs.UserControlData as Microsoft.Office.Interop.Word.ContentControl;
                if(wordControl != null && wordControl.LockContents)
                {
                    base.HandleLibraryTreeData(sender, e);
                    return;
                }
                var originalLibraryTreeData = ARGS.LibraryTreeData;

                try
                {
                    aPerf.Lapsed(LsMethodName + "Getting denormalized list of all tree data");


                    // Flattens every parent and child pair, keeping children whose tag starts with
                    // ARGS.Tag and whose parent is not already "Custom Tag". For example, tag
                    // "Intro" keeps "Intro", "Intro:Table1" and "Introduction".
                    var availableContentMatches = originalLibraryTreeData
                        .SelectMany(parent => parent.Children, (parent, children) => new { parent, children })
                        .Where(
                            b =>
                                b.parent.Parent != "Custom Tag" && ARGS.Tag != null &&
                                b.children.Tag.StartsWith(ARGS.Tag))

                        .Select(
                            b =>
                                new
                                {
                                    b.parent.Parent,
                                    b.parent.Filename,
                                    b.children.Title,
                                    b.children.Tag,
                                    b.children.IsCustom,
                                    b.children.IsTag,
                                    b.children.ParentTag,
                                    b.children.Content,
                                    b.children.InstructionalText,
                                    b.children.WordOpenXml
                                });

                    // Groups the matches by distinct filename into new "Available Content"
                    // parents. The children are fresh LibraryTreeChild objects in new lists, so
                    // adding to them leaves the original lists untouched.
                    var filteredLibraryTreeData = availableContentMatches.Select(m => m.Filename)
                        .Distinct()
                            .Select(
                                filename =>
                                    new
                                    {
                                        filename,
                                        children = availableContentMatches.Where(m => m.Filename == filename)
                                    })
                        .Select(
                            b =>
                                new LibraryTreeParent
                                {
                                    Parent = "Available Content",
                                    Filename = b.filename,
                                    Children =
                                        b.children.Select(child =>
                                            new LibraryTreeChild
                                            {
                                                InstructionalText = child.InstructionalText,
                                                ParentTag = child.ParentTag,
                                                Title = child.Title,
                                                Tag = child.Tag,
                                                Content = child.Content,
                                                IsCustom = child.IsCustom,
                                                IsTag = child.IsTag,
                                                WordOpenXml = child.WordOpenXml
                                            }).ToList()
                                }).ToList();

                    aPerf.Lapsed(LsMethodName + "Iterating through list by filename to construct list to process");

                    var customTagsToExpand = new List<Tuple<LibraryTreeParent, LibraryTreeParent>>();

                    List<LibraryTreeParent> customTagList;
                    foreach (var fileData in filteredLibraryTreeData)
                    {
                        foreach (var child in fileData.Children)
                        {
                            // Every child whose tag contains ":Table" pairs its file's original
                            // entry for expansion. A file with two such children is paired twice.
                            if (child.Tag.Contains(":Table"))
                            {
                                var tableList = originalLibraryTreeData.FirstOrDefault(f => f.Filename == fileData.Filename);
                                customTagsToExpand.Add(new Tuple<LibraryTreeParent, LibraryTreeParent>(fileData, tableList));
                            }
                        }
                    }

                    // For each pair, every child of the original file entry whose ParentTag is not
                    // "Root" is appended to the "Available Content" entry.
                    foreach (var considerList in customTagsToExpand)
                    {
                        foreach (var child in considerList.Item2.Children)
                        {
                            if (child.ParentTag != "Root" || child.ParentTag.Contains(":Table"))
                                considerList.Item1.Children.Add(child);
                        }
                    }

                    // Files with any custom child also get a "Custom Tag" parent holding only
                    // those children.
                    customTagList = filteredLibraryTreeData.Where(
                        data => data.Children.Any(c => c.IsCustom))
                        .Select(
                            data =>
                                new LibraryTreeParent
                                {
                                    Filename = data.Filename,
                                    Parent = "Custom Tag",
                                    Children = data.Children.Where(c => c.IsCustom).ToList()
                                })
                        .ToList();
                    // The input list itself is changed: custom-tag parents are appended first,
                    // then the available-content parents.
                    originalLibraryTreeData.AddRange(customTagList);
                    originalLibraryTreeData.AddRange(filteredLibraryTreeData);
                }
                catch (Exception ex)
                {
                    // The tag is prefixed to the logged message. The method then returns without
                    // calling the base handler.
                    var logArgs = Container.Resolve<Log4NetEventArgs>();
                    logArgs.Exception = ex;
                    logArgs.Message = "Tag=[" + ARGS.Tag + "] " + logArgs.Message;
                    logArgs.MethodName = "GetLibraryResourceText()";
                    // Publish the error
                    PublishLog4NetException(this, logArgs);
                    return;
                }
                aPerf.Lapsed(LsMethodName + "Invoking base.HandleLibraryTreeData(sender,e)");
                base.HandleLibraryTreeData(sender, e);
            }
        }

        /// <summary>
        /// Sends an OnExit update with the current tree for the table control and keeps the
        /// manager's result as LibraryTreeData, matching the OnEnter update in Process.
        /// UserControlData must be a Word ContentControl for the cast to succeed.
        /// </summary>
        protected override void ProcessContentControlOnExit()
        {
            // For the table control, the manager's OnExit update replaces the base exit handling.
            if (Tag == "ObjectivesAndEndpoints" && Title == "Objectives and Endpoints Table")
            {
                var customXmlManager = Container.Resolve<ICustomXmlManager>();
                var customXmlArgs = new CustomXmlEventArgs
                {
                    EventType = CustomXmlEventType.OnExit,
                    LibraryTreeData = LibraryTreeData,
                    ActiveDocument =
                        (Microsoft.Office.Interop.Word.Document)EventArgs.WordDocument.WordDocumentInstance,
                    ContentControl =
                        (Microsoft.Office.Interop.Word.ContentControl)EventArgs.UserControlData
                };
                LibraryTreeData = customXmlManager.UpdateLibraryTreeData(this, customXmlArgs);
                return;
            }

            base.ProcessContentControlOnExit();
        }

        /// <summary>
        /// Compares the part of the tag before the first ':' with the control tag. For example,
        /// "Intro:Table" against "Intro" gives true.
        /// </summary>
        private static bool GetTagFlag(string tag, string contentControlTag)
        {
            if (tag.Contains(":"))
                tag = tag.Split(':')[0];

            return tag == contentControlTag;
        }

        /// <summary>
        /// A tag without ':' is never custom. Otherwise only the segment after the first ':' is
        /// compared, so "A:B:C" is tested as "B".
        /// </summary>
        private static bool GetCustomTagFlag(string tag, IEnumerable<string> customTags)
        {
            if (!tag.Contains(":")) return false;
            var tagSuffix = tag.Split(':')[1];
            return customTags.Any(t => tagSuffix == t);
        }

        /// <summary>
        /// A null filter gives an empty list. A filter with more than three '|' segments takes
        /// segment 3 and splits it on ','; otherwise segment 0 is split. For example, "x|y|z|t1,t2"
        /// gives t1 and t2, and "a,b|c" gives a and b.
        /// </summary>
        private static IEnumerable<string> GetCustomTags(string filterInfo)
        {
            var emptyList = new List<string>();
            if (filterInfo == null) return emptyList;

            var filterInfoArray = filterInfo.Split('|');
            return filterInfo.Split('|').Count() > 3
                ? filterInfoArray[3].Split(',').ToList()
                : filterInfoArray[0].Split(',').ToList();
        }

        /// <summary>
        /// Checks by substring: a filename found in segment 0 maps to "Therapeutic Area", one found
        /// in segment 1 maps to "Participant Type", and otherwise the filename itself is returned.
        /// The list must have at least two entries.
        /// </summary>
        private static string GetParent(string filename, List<string> list)
        {
            if (list[0].Contains(filename))
                return "Therapeutic Area";
            if (list[1].Contains(filename))
                return "Participant Type";
            return filename;
        }

        #endregion
    }
}
