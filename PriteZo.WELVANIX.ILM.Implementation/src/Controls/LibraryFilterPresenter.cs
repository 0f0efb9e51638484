/*
 * Runs the dialog where a Word document's libraries are chosen as Therapeutic Area, Participant
 * Type and custom filters. Unity injects the view and the event aggregator, and their setters wire
 * the handlers. Initialize reads the tag of the clicked ribbon button: it either opens the library
 * folder or checks the applied library files on disk, then asks ContentControlBll for the list of
 * libraries and waits for its event. HandleListDataArrivedEvent prunes the stored filter string
 * against the files that exist and fills the view model lists. Button clicks and drag-drop moves
 * then go through TransferLibrary, and UpdateViewForNagCheck keeps the legacy-library warning
 * current. Args must be set before Initialize or ShowView, because ButtonTag reads Args.Sender.
 */
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.ILM.Implementation.Bll;
using PriteZo.WELVANIX.ILM.Implementation.Extensions;
using PriteZo.WELVANIX.ILM.Implementation.Interfaces;
using PriteZo.WELVANIX.ILM.Implementation.ViewModels;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using PriteZo.WELVANIX.SharePointConnector;
using PriteZo.WELVANIX.SharePointConnector.Library;
using PriteZo.WELVANIX.SharePointConnector.Interfaces;
using Button = System.Windows.Forms.Button;

namespace PriteZo.WELVANIX.ILM.Implementation.Controls
{
    /// <summary>
    /// Presenter for the library filter dialog. Its state sits in the injected view, the view model
    /// and the container, and only a few fields of its own are kept.
    /// </summary>
    [UseCase("020-010-010-010-010")]
    public class LibraryFilterPresenter : ClassBase, ILibraryPresenter, ISenderArgsPresenter
    {
        #region Private fields and properties
        /// <summary>
        /// The _view
        /// </summary>
        private LibraryFilterView _view;
        /// <summary>
        /// The _event aggregator
        /// </summary>
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// The _filter contents
        /// </summary>
        private static string _filterContents;
        // keep the buttons tags here:
        private List<string> MobjButtonTags = new List<string>();
        /// <summary>
        /// Starts true. It takes the value of the "only current version" checkbox and is forced to
        /// false under SharePoint. It is passed to LibraryFilterBll.GetLibraryListSorted when the
        /// available list is built.
        /// </summary>
        private bool _isOnlyShowingCurrentVersion = true;

        /// <summary>
        /// Gets the button tag.
        /// </summary>
        /// <value>The button tag.</value>
        private string ButtonTag
        {
            get
            {
                // Args.Sender must be a ToolStripButton with a non-null Tag. Otherwise the cast or
                // the ToString call throws.
                var button = (ToolStripButton)Args.Sender;
                var tag = button.Tag.ToString();
                return tag;
            }
        }
        /// <summary>
        /// Gets the model.
        /// </summary>
        /// <value>The model.</value>
        private LibraryFilterViewModel ViewModel
        {
            get
            {
                // Read from the view on each access, so the view must be injected before this
                // property is used.
                var model = View.ViewModel;
                return model;
            }
        }

        #endregion

        #region PUBLIC METHODS

        #region Dependencies and properties


        /// <summary>
        /// Gets or sets the view.
        /// </summary>
        /// <value>The view.</value>
        [Dependency]
        public LibraryFilterView View
        {
            get
            {
                return _view;
            }
            set
            {
                // Each assignment subscribes this presenter's handlers to the view that was
                // assigned. Handlers attached to a previous view are not removed here.
                _view = value;
                OnViewSet();
            }
        }

        /// <summary>
        /// Gets or sets the event aggregator.
        /// </summary>
        /// <value>The event aggregator.</value>
        [Dependency]
        public IEventAggregator EventAggregator
        {
            get
            {
                return _eventAggregator;
            }
            set
            {
                _eventAggregator = value;
                // The subscription is made as soon as Unity sets the aggregator, so
                // LibraryFilterEvent is handled from then on, whether or not a dialog is open.
                OnEventAggregatorSet();
            }
        }

        /// <summary>
        /// Gets or sets the content control bll.
        /// </summary>
        /// <value>The content control bll.</value>
        [Dependency]
        public IContentControlBll ContentControlBll { get; set; }

        /// <summary>
        /// Gets or sets the library filter bll.
        /// </summary>
        /// <value>The library filter bll.</value>
        [Dependency]
        public LibraryFilterBll LibraryFilterBll { get; set; }


        #endregion

        #region Presenter members
        /// <summary>
        /// Gets or sets the sender.
        /// </summary>
        /// <value>The sender.</value>
        public object Sender { get; set; }

        /// <summary>
        /// Gets or sets the args.
        /// </summary>
        /// <value>The args.</value>
        public PresenterEventArgs Args { get; set; }

        /// <summary>
        /// Gets or sets the document.
        /// </summary>
        /// <value>The document.</value>
        public Document WordDocument { get; set; }
        /// <summary>
        /// Gets or sets the user control.
        /// </summary>
        /// <value>The user control.</value>
        public IUserControl UserControl { get; set; }

        #endregion

        /// <summary>
        /// Called when [view set].
        /// </summary>
        private void OnViewSet()
        {
            // VIEW subscribes to TextBox and Buttonclick events to Send an event back
            View.TextBoxEvent += HandleTextBoxEvent;
            // Button clicks are matched by their Tag string in HandleButtonClickEvent.
            View.ButtonClickEvent += HandleButtonClickEvent;
            // Drag-drop moves are mapped to the same transfer codes as the arrow buttons.
            View.ListBoxDragDropEvent += HandleListBoxDragDropEvent;
            // Toggling this box rebuilds the available list without clearing the selected lists.
            View.chkOnlyCurrentVersion.CheckStateChanged += HandleCheckStateChanged;
        }



        /// <summary>
        /// Called when [event aggregator set].
        /// </summary>
        private void OnEventAggregatorSet()
        {
            // This handles LibraryFilter event
            EventAggregator.GetEvent<LibraryFilterEvent>().Subscribe(args =>
            {
                // The event is acted on only when no Word document is attached. In a running
                // add-in, WordDocument is set by Initialize, so the handler only logs.
                Logger.Log($"HANDLED<{typeof(LibraryFilterEvent).Name}>: handled by {GetType().FullName}.OnEventAggregatorSet(), stores filter data in presenter if WordDocument is not available, e.g., unit test and test harness application");
                if (WordDocument == null)
                {
                    Logger.Log("{0}.OnEventAggregatorSet: Word Document instance was not available! Using static _filterContent field  SAVING {1}\r\n", Name, _filterContents);
                    // The value is kept in the static field, so it is shared by every presenter
                    // instance, and it is also pushed into the container's IFilterInformation.
                    _filterContents = args.ToString();
                    Container.Resolve<IFilterInformation>().FilterString = _filterContents;

                    // The setting is read as a file path, and the file at that path is fully
                    // overwritten by the small XML built below.
                    var appConfigFilePath = AppSettings.GetSetting("OverrideAppConfigFile");
                    // Builds a Configuration element containing appSettings with one add entry,
                    // whose key is filterString and whose value is the filter text.
                    var xDoc = new XElement("Configuration",
                        new XElement("appSettings",
                            new XElement("add", new XAttribute("key", "filterString"), new XAttribute("value", _filterContents))));
                    if (!string.IsNullOrEmpty(appConfigFilePath))
                    {
                        // XElement.Save overwrites any existing file at this path.
                        xDoc.Save(appConfigFilePath);
                    }
                    else
                    {
                        // With no path configured, the filter is still kept in memory and in
                        // IFilterInformation, but it is not written to a file.
                        Logger.Log("{0}.OnEventAggregatorSet:LibraryFilterEvent:  You must provide an AppConfig entry for [{1}] to automatically save filter updates", Name, "OverrideAppConfigFile");
                    }
                }
            });
        }
        #endregion

        #region Handle Request

        /// <summary>
        /// Initializes the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public void Initialize(object sender, EventArgs e)
        {
            // make sure container is passed to View
            View.IOCContainer = Container;
            // The tag decides which request runs. The two comparisons are exact and
            // case-sensitive, so any other tag does nothing here.
            Logger.Log("\r\nLibraryFilterPresenter.Initialize: handling request for [{0}]", ButtonTag);
            // The "as" cast gives null when the payload is not a Word Document. That null is the
            // state the LibraryFilterEvent subscription treats as running without Word.
            WordDocument = Args.WordDocument as Document;
            // Runs the disk check, starts the data request, and leaves the dialog to be shown
            // later by ShowView.
            if (ButtonTag == "LibraryFilter")
            {
                HandleLibraryFilterRequest();
            }
            if (ButtonTag == "OpenLibraryFolder")
            {
                // Needs no view data and only opens a folder or shows an error.
                HandleOpenLibraryFolderRequest();
            }
        }

        /// <summary>
        /// Handles the check state changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void HandleCheckStateChanged(object sender, EventArgs e)
        {
            // Read before the request is rerun, so the new list uses the new checkbox state.
            _isOnlyShowingCurrentVersion = View.chkOnlyCurrentVersion.Checked;
            // Passing true makes HandleListDataArrivedEvent keep the user's current Therapeutic
            // Area, Participant and custom filter lists, and rebuild only the available list.
            HandleLibraryFilterRequest(true);
        }
        /// <summary>
        /// Handles the open library folder request.
        /// </summary>
        private void HandleOpenLibraryFolderRequest()
        {
            // Uses the same settings switch as SetLibraryIsNotPresent: the SharePoint data folder
            // when IsSharePoint is set, otherwise the local library location.
            var objConfigurations = Container.Resolve<Configurations>();
            string path = string.Empty;
            if (objConfigurations.IsSharePoint)
            {
                path = AppSettings.GetSetting("SPLibraryDataFolderPath");
            }
            else
            {
                path = AppSettings.GetSetting("LibraryLocation");
            }
            Logger.Log("LibraryFilterPresenter.HandleOpenLibraryFolderRequest: opening file location [{0}] as configured in App.Config", path);

            // The path is appended directly after the sentence, with no separator, so it follows
            // the final period.
            var sbMessage = $"{"The folder for built-in libraries does not exist. To rebuild the built-in libraries, select 'Reset built-in libraries' in the Libraries pane."}{path}";

            if (Directory.Exists(path))
            {
                // Starting a process on a directory path opens it in the Windows shell.
                Process.Start(path);
            }
            else
            {
                // Reached when the setting is empty or the folder does not exist.
                MessageBox.Show(sbMessage, @"Built-in Libraries Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Returns true when any entry of filterInfo is not the exact name of a .docx file in the
        /// top level of the library folder. The comparison is case-sensitive and does not trim.
        /// Missing names are collected as "- name" only when PbCheck is true. If the folder is
        /// missing, or has no files or no .docx files, it returns false with an empty list.
        /// Example: with filterInfo ["A.docx","B.docx"] and only A.docx present, it returns true
        /// and, with PbCheck set, the list is ["- B.docx"].
        /// </summary>
        public bool SetLibraryIsNotPresent(List<string> filterInfo, out List<string> PobjSBFilesNotPresent, bool PbCheck)
        {
            bool bLbRetVal = false;
            string strLibraryPath = string.Empty;
            // The out list is always a new list, so the caller's earlier list is replaced even
            // when nothing is missing.
            PobjSBFilesNotPresent = new List<string>();
            var objConfigurations = Container.Resolve<Configurations>();
            if (objConfigurations.IsSharePoint)
            {
                strLibraryPath = AppSettings.GetSetting("SPLibraryDataFolderPath");
            }
            else
            {
                strLibraryPath = AppSettings.GetSetting("LibraryLocation");
            }
            if (System.IO.Directory.Exists(strLibraryPath))
            {
                var dir = new System.IO.DirectoryInfo(strLibraryPath);
                // Counts files of any type. A folder holding only non-.docx files passes this test
                // but fails the next one.
                if (dir.GetFiles().Length > 0)
                {
                    var filenames = dir.GetFiles("*.docx", System.IO.SearchOption.TopDirectoryOnly)
                        .Select(x => x.Name).ToList();
                    if (filenames.Count() > 0)
                    {
                        foreach (var item in filterInfo)
                        {
                            if (!(filenames.Contains(item)))
                            {
                                // Stays true after the first miss, but the loop goes on so that
                                // every missing name can be collected.
                                bLbRetVal = true;
                                if (PbCheck)
                                {
                                    PobjSBFilesNotPresent.Add("- " + item.Trim());
                                }
                            }
                        }
                    }
                }
            }
            // A false result also covers the case where the folder could not be checked.
            return bLbRetVal;
        }
        /// <summary>
        /// Handles the library filter request.
        /// </summary>
        /// <param name="isCheckChanged">if set to <c>true</c> [is check changed].</param>
        internal void HandleLibraryFilterRequest(bool isCheckChanged = false)
        {
            // With no named registration, the list stays empty and the disk check reports nothing
            // missing.
            List<string> appliedfilters = new List<string>();
            if (Container.IsRegistered<List<string>>("AppliedLibraryFilter"))
            {
                appliedfilters = Container.Resolve<List<string>>("AppliedLibraryFilter");
            }
            Configurations _objConfiguration = Container.Resolve<Configurations>();
            bool bUpdateLibraries = false;
            // Check whether the Required Files are present on the folder or not, if any file is not present. Set the bUpdateLibraries to True.
            List<string> sbFilesNotFound = new List<string>();
            // The first pass only detects whether anything is missing. The names are collected
            // later, after a possible sync.
            bUpdateLibraries = SetLibraryIsNotPresent(appliedfilters, out sbFilesNotFound, false);

            if (bUpdateLibraries && _objConfiguration.IsSharePoint)
            {
                bool abortFlag = false;
                // Under SharePoint, a detected gap forces a sync of the library folder before the
                // second check. The abort flag that comes back is not used.
                Container.Resolve<ISharePointAccess>().ForceToSync(Container, out abortFlag);
            }

            if (bUpdateLibraries)
            {
                // The second pass is made after the sync, so the warning lists only files that are
                // still missing. Without a gap, sbFilesNotFound stays the empty list from the
                // first pass.
                SetLibraryIsNotPresent(appliedfilters, out sbFilesNotFound, true);
            }
            // The count picks between the singular and the plural message. The names are joined
            // one per line.
            if (sbFilesNotFound.Count > 0)
            {
                string strDisplayPath = string.Join(Environment.NewLine, sbFilesNotFound);
                if (sbFilesNotFound.Count == 1)
                {
                    MessageBox.Show($"The following selected library is not available. Please use WELVANIX Filter Configuration to select from the list of available libraries.\n{strDisplayPath}", @"Selected Library Unavailable", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show($"The following selected libraries are not available. Open the WELVANIX Filter Configuration window to select from the list of available libraries.\n{strDisplayPath}", @"Selected Libraries Unavailable", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }

            // SharePoint hides both checkboxes and lists every version. The local setup takes the
            // current checkbox state and shows the box.
            if (_objConfiguration.IsSharePoint)
            {
                View.chkDoNotNag.Visible = false;
                View.chkOnlyCurrentVersion.Visible = false;
                _isOnlyShowingCurrentVersion = false; // SharePoint version always should filter to show all versions!
            }
            else
            {
                _isOnlyShowingCurrentVersion = View.chkOnlyCurrentVersion.Checked;
                View.chkOnlyCurrentVersion.Visible = true;

            }
            // Subscribe to ContentControlEvent
            ContentControlBll.ContentControlEvent += HandleListDataArrivedEvent;
            Logger.Log("LibraryFilterPresenter.HandleLibraryFilterRequest: is calling {0}.ProcessContentControl to handle request.", ContentControlBll.GetType().FullName);
            // The same flag is used for both event-argument properties. A checkbox change is
            // therefore also treated as a current-version change in HandleListDataArrivedEvent.
            ContentControlBll.ProcessContentControl(this, new ContentControlEventArgs() { IsCheckboxChange = isCheckChanged, IsCurrentVersionCheckBoxChage = isCheckChanged });
        }

        /// <summary>
        /// Handles the list data arrived event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ContentControlEventArgs"/> instance containing the event data.</param>
        protected virtual void HandleListDataArrivedEvent(object sender, ContentControlEventArgs e)
        {
            // May be raised several times for one request. Only the BllDataReceived event does the
            // work.
            Logger.Log("\r\nLibraryFilterPresenter.HandleListDataArrivedEvent: handling data for {0}.ContentControlEvent subscription", ContentControlBll.GetType().Name);
            if (e.EventType != BllDalEventType.BllDataReceived)
            {
                // Returns before unsubscribing, so the handler stays attached until a data event
                // arrives.
                Logger.Log("LibraryFilterPresenter.HandleListDataArrivedEvent: Aborted processing for EventType {0}.  Only BllDataReceieved is handled by this event", e.EventType);
                return;
            }
            // Unsubscribe to ContentControlEvent
            ContentControlBll.ContentControlEvent -= HandleListDataArrivedEvent;

            // get filter settings from previous document
            LibraryFilterEventArgs args = null;
            // The saved filter is read from the active Word document. Without an active document,
            // empty filter arguments are used.
            var doc = Container.Resolve<ActiveWordInstance>().MobjActiveDocument;
            if (doc == null)
            {
                args = new LibraryFilterEventArgs();
            }
            else
            {
                args = doc.GetFilterInformation();
            }


            // display message about warnings and instructions
            if (View.chkDoNotNag.Checked)
            {
                // With the acknowledgement box checked, only the drag-and-drop hint is shown.
                ViewModel.InformationMessage = "You can drag and drop from 'Available Libraries' to the Therapeutic Area and/or Participant Type (and back) as applicable.";
            }
            else
            {
                // The warning is chosen when the presenter's Sender is a content control, or when
                // the list boxes already hold a library the manifest marks as not current.
                ViewModel.InformationMessage = (Sender is IContentControlConcrete || IsLegacyLibraryPresent())
                    ? "WARNING: You have legacy libraries selected. To dismiss this warning, remove the selected legacy libraries or select 'I acknowledge that I am using old libraries.'\r\n"
                    : "Select the libraries to be used with this protocol.  ";
                ViewModel.InformationMessage += "You can drag and drop from 'Available Libraries' to the Therapeutic Area and/or Participant Type (and back) as applicable.";
            }


            // unpack data from sender to get list of libraries
            var libraryList = ContentControlBll.GetControlDataFromPayload<IEnumerable<string>>(sender, e);

            // The string from IFilterInformation is the one used to rebuild the selected lists
            // below.
            Logger.Log("LibraryFilterPresenter.HandleListDataArrivedEvent: loading ViewModel properties Libraries, TherapeuticAreas, Participants, and CustomFilters with data received");
            var filterInfo = Container.Resolve<IFilterInformation>();
            // Only when nothing is cached does the stored filter of WordDocument become the
            // starting string. It is written to both the cache and args.FilterInfo.
            if (filterInfo.FilterString == null)
                filterInfo.FilterString = args.FilterInfo = (WordDocument).GetFilterInformation().ToString();
            // Names that are no longer available are dropped from the string, and the pruned
            // string is stored back into WordDocument.
            filterInfo.FilterString = UpdateConfiguredFilters(filterInfo.FilterString);
            var objConfigurations = Container.Resolve<Configurations>();

            // Built from the pruned string. Its TherapeuticAreas, Participants and CustomFilters
            // lists fill the view model further down.
            var loadFilterInfo = new LibraryFilterEventArgs(filterInfo.FilterString);
            string lastButtonTag = string.Empty;
            // MobjButtonTags holds every button tag clicked during this presenter's life. Only the
            // last one matters here.
            if (MobjButtonTags.Count() != 0)
            {
                lastButtonTag = MobjButtonTags.LastOrDefault();
            }

            // On a fresh open, the nag state is computed from the list boxes. When the last click
            // was Cancel, it is computed from the filter string through
            // AppSettings.IsLegacyLibrary instead. A checkbox toggle also recomputes it from the
            // list boxes.
            if (!e.IsCheckboxChange && !lastButtonTag.Equals("CancelFilterSettings", StringComparison.OrdinalIgnoreCase))
            {
                UpdateViewForNagCheck();
            }
            else if (!e.IsCheckboxChange && lastButtonTag.Equals("CancelFilterSettings", StringComparison.OrdinalIgnoreCase))
            {
                UpdateViewForNagCheck(true);
            }
            else if (e.IsCurrentVersionCheckBoxChage)
            {
                UpdateViewForNagCheck();
            }

            // The local setup checks the whole filter string for legacy libraries and forces the
            // string-based nag check. SharePoint skips this.
            if (filterInfo.FilterString != null)
            {
                if (!objConfigurations.IsSharePoint)
                {
                    if (AppSettings.IsLegacyLibrary(filterInfo.FilterString, Container))
                    {
                        ViewModel.InformationMessage =
                         "You have legacy libraries selected, please update to new version libraries. You can drag and drop from 'Available Libraries' to the Therapeutic Area and/or Participant Type (and back) as applicable.";
                        UpdateViewForNagCheck(true);
                    }
                }
            }


            // clear the libraries in the view model
            ViewModel.Libraries.Clear();
            // The selected lists are emptied only on a full reload with an active document. A
            // checkbox toggle keeps them, so the user's unsaved choices survive.
            if (!e.IsCheckboxChange && doc != null)
            {
                ViewModel.TherapeuticAreas.Clear();
                ViewModel.Participants.Clear();
                ViewModel.CustomFilters.Clear();
            }

            // listbox shows libs that are not selected
            var selectArgs = new LibraryFilterEventArgs(libraryList) { IsOnlyShowingCurrentVersion = _isOnlyShowingCurrentVersion };
            var selected = LibraryFilterBll.GetLibraryListSorted(selectArgs);
            foreach (var item in selected)
            {
                if (!ViewModel.Participants.Contains(item) && !ViewModel.TherapeuticAreas.Contains(item))
                {
                    ViewModel.Libraries.Add(item);
                }
            }


            // put the filter params in their respective lists
            if (!e.IsCheckboxChange)
            {
                foreach (string item in loadFilterInfo.TherapeuticAreas)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        // Duplicates and empty entries from the filter string are skipped. Each
                        // selected name is also taken out of the available list.
                        if (!ViewModel.TherapeuticAreas.Contains(item))
                        {
                            ViewModel.TherapeuticAreas.Add(item);
                        }
                        if (ViewModel.Libraries.Contains(item))
                        {
                            ViewModel.Libraries.Remove(item);
                        }
                    }

                }
                foreach (string item in loadFilterInfo.Participants)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        if (!ViewModel.Participants.Contains(item))
                        {
                            ViewModel.Participants.Add(item);
                        }
                        if (ViewModel.Libraries.Contains(item))
                        {
                            ViewModel.Libraries.Remove(item);
                        }
                    }

                }
                // Custom filters are added only when not already present. They are never in the
                // available list, so nothing is removed.
                foreach (string item in loadFilterInfo.CustomFilters)
                {
                    if (!string.IsNullOrEmpty(item) && (!ViewModel.CustomFilters.Contains(item)))
                    {
                        ViewModel.CustomFilters.Add(item);
                    }
                }
            }






            // rebind listboxes
            View.ResetSelectedList(this, EventArgs.Empty);
        }

        /// <summary>
        /// Updates the configured filters.
        /// </summary>
        /// <param name="filterStr">The filter string.</param>
        /// <returns></returns>
        public string UpdateConfiguredFilters(string filterStr)
        {
            // Clears both ForceToSynch flags before the list of available library files is read.
            ILibraryListDal objlibraryListDal = Container.Resolve<ILibraryListDal>();
            var forceToSyncInstance = Container.Resolve<ForceToSynch>();
            forceToSyncInstance.LibrayData = false;
            forceToSyncInstance.FilterList = false;

            // The data layer returns XML, and the text of each data/row element is taken as one
            // available filename. If nothing comes back, the available list is empty, and every
            // token of the filter string is treated as unavailable.
            var xmlContent = objlibraryListDal.GetAvailableLibraryWordDocFilenames(null, new ContentControlEventArgs());
            List<string> allFilesDataList = new List<string>();
            if (xmlContent != null && xmlContent.XmlData != null)
            {
                allFilesDataList = xmlContent.XmlData.Elements("data").Elements("row")
                    .Select(LobjRow => LobjRow.Value).ToList();
            }




            string LsfilterString = filterStr;
            // Commas separate names within a section and pipes separate sections. Null or empty
            // input is returned unchanged, but it is still stored into WordDocument.
            string[] filters = string.IsNullOrEmpty(filterStr) ? null : filterStr.Split(new char[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries).ToArray();
            if (filters != null)
            {
                filterStr = string.Empty;
                filters.ToList().ForEach(LsFilter =>
                {
                    if (!allFilesDataList.Contains(LsFilter))
                    {
                        // The lookbehind means the token starts right after the start of the
                        // string, a comma or a pipe. This first pattern removes "name," so that
                        // the following entry keeps its place.
                        string LsPattern = "(?<![^,|])" + Regex.Escape(LsFilter) + ",";
                        if (Regex.IsMatch(LsfilterString, LsPattern))
                        {
                            LsfilterString = Regex.Replace(LsfilterString, LsPattern, "");
                            // Returning from the lambda moves on to the next token. Regex.Replace
                            // removes every match, so repeated names go together.
                            return;
                        }
                        // A token that ends its section is removed together with the comma before
                        // it. Example: with B missing, "A,B|C" becomes "A|C".
                        LsPattern = "," + Regex.Escape(LsFilter) + "(?![^,|])";
                        if (Regex.IsMatch(LsfilterString, LsPattern))
                        {
                            LsfilterString = Regex.Replace(LsfilterString, LsPattern, "");
                            return;
                        }
                        // A token that stands alone in its section is removed without its pipes,
                        // so the number of sections stays the same. Example: with C missing,
                        // "A|C|D" becomes "A||D".
                        LsfilterString = Regex.Replace(LsfilterString, "(?<![^,|])" + Regex.Escape(LsFilter) + "(?![^,|])", "");
                    }
                });
            }

            filterStr = LsfilterString;
            string retVal = filterStr;
            // Writing back makes the pruned string the document's stored filter, so each caller of
            // this method persists the pruned result.
            WordDocument.StoreFilterInformation(new LibraryFilterEventArgs(filterStr));
            return retVal;
        }


        #endregion

        #region Event Handlers

        /// <summary>
        /// Shows the view.
        /// </summary>
        public void ShowView()
        {
            // this presenter handles a Button[tag=LibraryFilter]
            if (ButtonTag == "LibraryFilter")
            {
                // Shown modally, so the call returns after the dialog closes through Accept,
                // Cancel or the window itself.
                View.ShowDialog();
            }
        }

        /// <summary>
        /// Sets the acknowledgement checkbox, the red warning panel and the message. Before that,
        /// it re-prunes the active document's stored filter and refreshes IFilterInformation. With
        /// PbIsLegacy and a non-empty filter, legacy status comes from the filter string. Otherwise
        /// it comes from the list box items through the manifest.
        /// </summary>
        private void UpdateViewForNagCheck(bool PbIsLegacy = false)
        {
            var doc = Container.Resolve<ActiveWordInstance>().MobjActiveDocument;
            LibraryFilterEventArgs filterSetting = doc == null
                ? new LibraryFilterEventArgs()
                : doc.GetFilterInformation();
            var filterInfo = Container.Resolve<IFilterInformation>();
            filterInfo.FilterString = UpdateConfiguredFilters(filterSetting.FilterInfo);
            var objConfigurations = Container.Resolve<Configurations>();
            if (objConfigurations.IsSharePoint)
            {
                // Under SharePoint the check counts as acknowledged, and both the checkbox and the
                // red panel stay hidden.
                View.chkDoNotNag.Checked = true;
                View.chkDoNotNag.Visible = false;
                View.RedPanel.Visible = false;
                return;
            }
            bool isLibraryPresent = false;
            // The checkbox is restored from the view model, so an acknowledgement made before
            // Accept is shown again when the dialog is reopened.
            View.chkDoNotNag.Checked = ViewModel.IsLegacyCheckBypassed;
            if (PbIsLegacy && !string.IsNullOrEmpty(filterInfo.FilterString))
            {
                isLibraryPresent = AppSettings.IsLegacyLibrary(filterInfo.FilterString, Container);
            }
            else
            {
                isLibraryPresent = IsLegacyLibraryPresent();
            }
            string message = string.Empty;
            if (isLibraryPresent)
            {
                View.chkDoNotNag.Visible = true;
                message = "You can drag and drop from 'Available Libraries' to the Therapeutic Area and/or Participant Type (and back) as applicable.";
                // Legacy libraries without acknowledgement get the warning and the red panel. With
                // acknowledgement, only the drag hint is shown.
                if (!View.chkDoNotNag.Checked)
                {
                    ViewModel.InformationMessage =
                        "WARNING: You have legacy libraries selected. To dismiss this warning, remove the selected legacy libraries or select 'I acknowledge that I am using old libraries.'\r\n" + message;
                    View.RedPanel.Visible = true;
                }
                else
                {
                    ViewModel.InformationMessage = message;
                    View.RedPanel.Visible = false;
                }
                View.ResizeTextBox(View.txtInformationMessage);
            }
            else
            {
                // The checked state is captured before the box is cleared, because the message
                // choice below depends on it.
                bool CheckBypass = View.chkDoNotNag.Checked;
                View.chkDoNotNag.Visible = false;
                View.chkDoNotNag.Checked = false;
                ViewModel.IsLegacyCheckBypassed = View.chkDoNotNag.Checked;
                // Check if Content Control is edited and user does not add Participant Library and/or Therapeutic Area Library on Unblocking the Content Control panel from previous time.
                if (!CheckBypass)
                {
                    // In both inner branches, the message depends only on the stored filter. An
                    // empty filter, or "|||" (four empty sections), asks for a Participant Type
                    // library. Any other value shows the drag hint.
                    if (0 == ViewModel.Participants.Count || 0 == ViewModel.TherapeuticAreas.Count)
                    {
                        if (string.IsNullOrEmpty(filterSetting.FilterInfo) || filterSetting.FilterInfo.Equals("|||"))
                        {
                            message =
                        "You must select at least a Participant Type Library to continue.You can drag and drop from 'Available Libraries' to the Therapeutic Area and/or Participant Type (and back) as applicable.";
                        }
                        else
                        {
                            message =
                        "You can drag and drop from 'Available Libraries' to the Therapeutic Area and/or Participant Type (and back) as applicable.";
                            View.chkDoNotNag.Visible = false;
                        }
                    }
                    else if (string.IsNullOrEmpty(filterSetting.FilterInfo) || filterSetting.FilterInfo.Equals("|||"))
                    {
                        message =
                        "You must select at least a Participant Type Library to continue.You can drag and drop from 'Available Libraries' to the Therapeutic Area and/or Participant Type (and back) as applicable.";
                    }
                    else
                    {
                        message =
                        "You can drag and drop from 'Available Libraries' to the Therapeutic Area and/or Participant Type (and back) as applicable.";
                        View.chkDoNotNag.Visible = false;
                    }
                }
                else
                {
                    message =
                    "You can drag and drop from 'Available Libraries' to the Therapeutic Area and/or Participant Type (and back) as applicable.";
                    View.chkDoNotNag.Visible = false;
                }
                ViewModel.InformationMessage = message;
                View.ResizeTextBox(View.txtInformationMessage);
                View.RedPanel.Visible = false;
            }
        }


        /// <summary>
        /// Returns true when any Participant or Therapeutic Area list box item matches a manifest
        /// entry whose IsCurrent is false. Items not found in the manifest do not count, because
        /// the null-conditional result compared with false is false. Without a registered manifest,
        /// or with both lists empty, it returns false.
        /// </summary>
        private bool IsLegacyLibraryPresent()
        {
            var IsLegacyLibraryPresent = false;
            LibrariesManifest ObjLibrariesManifest = null;
            if (Container.IsRegistered<LibrariesManifest>())
            {
                ObjLibrariesManifest = Container.Resolve<LibrariesManifest>();
            }
            if (View.lstParticipant.Items.Count == 0 && View.lstTherapeuticArea.Items.Count == 0)
            {
                return IsLegacyLibraryPresent;
            }
            foreach (string LsParticipantName in View.lstParticipant.Items)
            {
                if ((ObjLibrariesManifest != null) && ObjLibrariesManifest.Libraries.Where(x => x.File.Equals(LsParticipantName)).FirstOrDefault()?.IsCurrent == false)
                {
                    IsLegacyLibraryPresent = true;
                    // The loop stops at the first legacy match. The second loop still runs, but it
                    // cannot change a true result.
                    break;
                }
            }
            foreach (string LsTherapeuticAreaName in View.lstTherapeuticArea.Items)
            {
                if ((ObjLibrariesManifest != null) && ObjLibrariesManifest.Libraries.Where(x => x.File.Equals(LsTherapeuticAreaName)).FirstOrDefault()?.IsCurrent == false)
                {
                    IsLegacyLibraryPresent = true;
                    break;
                }
            }
            return IsLegacyLibraryPresent;
        }
        /// <summary>
        /// Handles the text box event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void HandleTextBoxEvent(object sender, EventArgs e)
        {
            // validate the text entered for data quality
            if (e is CancelEventArgs args)
            {
                // A CancelEventArgs means the text box is validating. A duplicate custom filter
                // cancels the validation and shows an error, and a new value clears the error.
                var item = ((TextBox)sender).Text;
                if (ViewModel.CustomFilters.Contains(item))
                {
                    args.Cancel = true;
                    View.lblCustomFilterError.Text = @"Aborted, already exists in list!";
                }
                else
                {
                    View.lblCustomFilterError.Text = @"";
                }
            }
            else
            {
                // Any other event copies the text into CustomFilter. That value is what
                // AddCurrentFilter adds later.
                ViewModel.CustomFilter = ((TextBox)sender).Text;
            }
        }

        /// <summary>
        /// Handles the button click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void HandleButtonClickEvent(object sender, EventArgs e)
        {
            // Only WinForms Buttons are handled. A ToolStripButton from the ribbon takes the
            // Initialize path instead.
            if (!(sender is Button button))
            {
                return;
            }
            // store currently selected library (only one can be hilited at a time)
            var libToTransfer = ViewModel.SelectedLibrary;

            // get the tag in the button (by convention this is also unique)
            var tag = button.Tag.ToString();
            // Each clicked tag is recorded. HandleListDataArrivedEvent looks at the last one to
            // detect a Cancel before the dialog was reopened.
            MobjButtonTags.Add(tag);
            switch (tag)
            {
                case "AcceptFilterSettings":
                {
                    // The view is closed first, but the view model lists stay readable and are
                    // copied into the published event.
                    View.Close();
                    // publish the settings of the filters
                    // use the base class single parameter method that handle logging and shorten code
                    Logger.Log("LibraryFilterPresenter: Publishing LibraryFilterEvent");
                    // Storing the acknowledgement here lets UpdateViewForNagCheck restore the
                    // checkbox on the next open.
                    ViewModel.IsLegacyCheckBypassed = View.chkDoNotNag.Checked;
                    // Publishes copies of the three lists with IsFilterListReset set. The
                    // subscription in OnEventAggregatorSet is one of its receivers.
                    EventAggregator.GetEvent<LibraryFilterEvent>().LogAndPublish(Logger, this, "HandleButtonClickEvent",
                        new LibraryFilterEventArgs
                        {
                           IsFilterListReset =true,
                            TherapeuticAreas = ViewModel.TherapeuticAreas.ToList(),
                            Participants = ViewModel.Participants.ToList(),
                            CustomFilters = ViewModel.CustomFilters.ToList()
                        });
                }
                    break;
                case "CancelFilterSettings":
                    // Closes without publishing. The recorded Cancel tag changes how the next load
                    // runs the nag check.
                    View.Close();
                    break;
                case "AddCurrentFilter":
                    // The text box is cleared before CustomFilter is added to the list.
                    View.txtCustomFilter.Text = "";
                    ViewModel.CustomFilters.Add(ViewModel.CustomFilter);
                    break;
                case "DeleteSelectedFilter":
                    // Only a selected custom filter can be removed. With no selection, nothing
                    // happens.
                    if (ViewModel.SelectedCustomFilter != null)
                    {
                        ViewModel.CustomFilters.Remove(ViewModel.SelectedCustomFilter);
                    }
                    break;
                case "TAR":
                    {
                        // The move is still attempted with no selection, and TransferLibrary
                        // handles the null.
                        if (libToTransfer == null)
                        {
                            MessageBox.Show(@"You must select a library to transfer!");
                        }

                        TransferLibrary(tag, libToTransfer);
                    }
                    break;
                case "PTR":
                    {
                        if (libToTransfer == null)
                        {
                            MessageBox.Show(@"You must select a library to transfer!");
                        }

                        TransferLibrary(tag, libToTransfer);
                    }
                    break;
                case "PTL":
                    // only store the selected for left right transfers
                    libToTransfer = ViewModel.SelectedParticipant;
                    TransferLibrary(tag, libToTransfer);
                    break;
                case "TAL":
                    libToTransfer = ViewModel.SelectedTherapeuticArea;
                    TransferLibrary(tag, libToTransfer);
                    break;
                default:
                    // An unknown tag shows the button's text.
                    MessageBox.Show(button.Text);
                    break;
            }
        }

        private void HandleListBoxDragDropEvent(object sender, ListBoxEventArgs e)
        {

            // Destinations map to the same codes as the arrow buttons.
            if (e.Destination.Name == "lstTherapeuticArea")
            {
                TransferLibrary("TAR", e.SelectedItem);
            }
            if (e.Destination.Name == "lstParticipant")
            {
                TransferLibrary("PTR", e.SelectedItem);
            }
            if (e.Destination.Name == "lstLibraries")
            {
                // The source list name is passed here, but the PTL and TAL cases replace it with
                // the view model's selected item. The dragged item must therefore be the selected
                // one.
                if (e.Source.Name == "lstTherapeuticArea") TransferLibrary("TAL", e.Source.Name);
                if (e.Source.Name == "lstParticipant") TransferLibrary("PTL", e.Source.Name);
            }
        }

        /// <summary>
        /// Transfers the library.
        /// </summary>
        /// <param name="libToTransferCode">The lib to transfer code.</param>
        /// <param name="filename">The filename.</param>
        private void TransferLibrary(string libToTransferCode, string filename)
        {
            // A mapped name from AppSettings replaces the given name before the type checks.
            var map = AppSettings.GetMap(filename);
            if (!string.IsNullOrEmpty(map))
                filename = map;
            switch (libToTransferCode)
            {
                case "TAR":
                    {
                        if (filename == null)
                        {
                            MessageBox.Show(@"You must select a library to transfer.", @"Library Error");
                        }

                        // Only names that pass IsTaLibrary move from the available list to
                        // Therapeutic Areas. Others, and null, show a type error.
                        if (filename != null && filename.IsTaLibrary())
                        {
                            ViewModel.Libraries.Remove(filename);
                            ViewModel.TherapeuticAreas.Add(filename);
                        }
                        else
                        {
                            MessageBox.Show($"{filename} is not a Therapeutic Area library.", @"Library Error");
                        }

                        break;
                    }
                case "PTR":
                {
                    if (filename == null)
                    {
                        MessageBox.Show(@"You must select a library to transfer.");
                    }

                    // Only names that pass IsPtLibrary move from the available list to Participant
                    // Types.
                    if (filename != null && filename.IsPtLibrary())
                    {
                        ViewModel.Libraries.Remove(filename);
                        ViewModel.Participants.Add(filename);
                    }
                    else
                    {
                        MessageBox.Show($"{filename} is not a Participant Type library.", @"Library Error");
                    }

                    break;
                }
                case "PTL":
                    // The argument is ignored, and the selected participant is the one moved back.
                    filename = ViewModel.SelectedParticipant;
                    if (filename.IsPtLibrary())
                    {
                        ViewModel.Participants.Remove(filename);
                        ViewModel.Libraries.Add(filename);
                        // When both selected lists become empty, EmptyFilter sets the prompt and
                        // the method returns without the legacy check or the rebind below.
                        if (ViewModel.Participants.Count == 0 && ViewModel.TherapeuticAreas.Count == 0)
                        {
                            EmptyFilter();
                            return;
                        }
                        else
                            UpdateViewForNagCheck(true);
                    }
                    break;
                case "TAL":
                    // The argument is ignored here as well, and the selected Therapeutic Area is
                    // the one moved back.
                    filename = ViewModel.SelectedTherapeuticArea;
                    if (filename.IsTaLibrary())
                    {
                        ViewModel.TherapeuticAreas.Remove(filename);
                        ViewModel.Libraries.Add(filename);
                        if (ViewModel.Participants.Count == 0 && ViewModel.TherapeuticAreas.Count == 0)
                        {
                            EmptyFilter();
                            return;
                        }
                        else
                            UpdateViewForNagCheck(true);
                    }
                    break;
            }

            // check for legacy libraries in participants
            bool legacyLibrary = ViewModel.Participants.Any(p => AppSettings.IsLegacyLibrary(p, Container)) || ViewModel.TherapeuticAreas.Any(t => AppSettings.IsLegacyLibrary(t, Container));
            UpdateViewForNagCheck(legacyLibrary);
            // rebind listboxes
            View.ResetSelectedList(this, EventArgs.Empty);
        }
        #endregion
        /// <summary>
        /// Used when the last selected library is removed. It clears and hides the acknowledgement
        /// box, hides the red panel, resets the bypass flag and asks for a Participant Type
        /// library.
        /// </summary>
        private void EmptyFilter()
        {
            // The chained assignment sets Visible to false first and then copies that false into
            // Checked.
            View.chkDoNotNag.Checked = View.chkDoNotNag.Visible = false;
            View.RedPanel.Visible = false;
            // Resetting the bypass keeps the next UpdateViewForNagCheck from restoring an old
            // acknowledgement.
            ViewModel.IsLegacyCheckBypassed = View.chkDoNotNag.Checked;
            var message =
                    "You must select at least a Participant Type Library to continue.You can drag and drop from 'Available Libraries' to the Therapeutic Area and/or Participant Type (and back) as applicable.";
            ViewModel.InformationMessage = message;
        }
    }
}
