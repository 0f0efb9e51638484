/*
 * Fetches a library Word document and optionally a template document, saves them to disk when
 * missing, opens them through a Word Application, and looks up content controls in them by tag.
 * Initialize subscribes a handler to LibraryBll.LibraryEvent and then asks LibraryBll for the
 * documents. The handler stores each opened document in TemplateDocument or LibraryDocument, using
 * the Application property, which nothing in this class assigns. SetContentControls reads those
 * documents to fill LibraryContentControl, LibraryAdditionalInputList and TemplateContentControl,
 * while the two Transfer methods publish AdditionalInputEvent so a user control can gather a
 * choice. Dispose closes the library document, quits Word and releases the COM objects.
 */
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using System.Collections.Generic;
using Microsoft.Practices.Prism.PubSubEvents;
using System;
using System.Windows.Forms;
using System.Linq;
using Microsoft.Practices.Unity;
using System.IO;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Helpers;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;

namespace PriteZo.WELVANIX.ILM.Implementation.Entities
{

    [UseCase("020-020-010-010-010-040")]
    public class WordContentControlApp : ClassBase, IDisposable
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// Set at the end of Dispose(bool), so a second Dispose call returns without touching the
        /// COM objects again.
        /// </summary>
        private bool _isDisposed;

        #endregion

        #region PROPERTIES

        [Dependency]
        public ILibraryBll LibraryBll { get; set; }
        /// <summary>
        /// Passed to Application.Quit during disposal; the constructor defaults it to not saving
        /// changes.
        /// </summary>
        public WdSaveOptions SaveOptions { get; set; }
        public string TemplateFilename { get; set; }
        public string LibraryFilename { get; set; }

        public Microsoft.Office.Interop.Word.Application Application { get; set; }
        public Document TemplateDocument { get; set; }
        public Document LibraryDocument { get; set; }

        public ContentControl TemplateContentControl { get; set; }
        public ContentControl LibraryContentControl { get; set; }

        public List<string> LibraryAdditionalInputList { get; set; }
        public bool IsTagInLibrary
        {
            // True when the last SetContentControls call found an exact tag match, or at least one
            // value under a prefixed tag, because the list stays null unless something was added.
            get { return LibraryAdditionalInputList != null || LibraryContentControl != null; }
        }

        #endregion

        #region PUBLIC METHODS

        public void Initialize()
        {
            // Delegates with null arguments; the file paths come from settings in both overloads.
            Initialize(null, null);
        }

        public void Initialize(string templateFile,
                               string libraryFile)
        {
            string spLibraryDataFolderPath = AppSettings.GetSetting("SPLibraryDataFolderPath");
            string templateFilename = AppSettings.GetSetting("TechEnabledCpt");
            string defaultLibrary = AppSettings.GetSetting("DefaultLibrary");
            // DefaultLibrary holds the key of another setting, and that setting's value is the
            // library file name.
            string libraryFilename = AppSettings.GetSetting(defaultLibrary);

            // Plain concatenation, so the folder setting needs its trailing separator, e.g.
            // "C:\Data\" + "lib.docx" gives "C:\Data\lib.docx".
            TemplateFilename = spLibraryDataFolderPath + templateFilename; // get file path
            LibraryFilename = spLibraryDataFolderPath + libraryFilename; // get file path
            
            Logger.Log("{0}.Initialize: Subscribing to {1}.LibraryEvent and configured to use following information:\r\n + defaultLibrary = {2}\r\n + TemplateFilename = {3}\r\n + LibraryFilename = {4}\r\n", Name, LibraryBll.GetType().Name, libraryFilename, TemplateFilename, LibraryFilename);

            // The handler is attached before the requests below, so a result raised during those
            // calls is still caught; each Initialize call attaches one more handler.
            LibraryBll.LibraryEvent += (s, e) =>
            {
                var loader = Container.Resolve<StreamHelper>();

                if (Application == null)
                {
                    Logger.Log("{0}.Initialize: Word Application instance required for import, instantiating Word.Application", Name);
                    Logger.Log("{0}.Initialize: Word Application Instantiated, Opening document {1}", Name, libraryFile);
                }
                //This will open the main template with the ContentControls in it
                if (e.LibraryType == LibraryType.Local)
                {
                    if (!File.Exists(TemplateFilename))
                    {
                        Logger.Log("WordContentControlApp.Initialize could not find [{0}] {1} - creating file", LibraryFilename, e.LibraryType);
                        //stream from SP
                        loader.SaveAsFile(e.Result.StreamPayload, TemplateFilename);
                    }
                    Logger.Log("{0}.Initialize: Opening {1}", Name, TemplateFilename);
                    TemplateDocument = Application.Documents.Open(TemplateFilename);
                    // Returning here keeps a template result from also opening the library file.
                    return;
                }
                
                if (!File.Exists(LibraryFilename))
                {
                    Logger.Log("WordContentControlApp.Initialize Could not find [{0}] {1} - creating file", LibraryFilename, e.LibraryType);
                    //stream from SP
                    if (e.Result.StreamPayload != null)
                    {
                        loader.SaveAsFile(e.Result.StreamPayload, LibraryFilename);
                    }
                    else
                    {
                        e.Result.StreamBytes.CreateFile(LibraryFilename);
                    }

                }

                Logger.Log("{0}.Initialize: Opening {1}", Name, LibraryFilename);
                LibraryDocument = Application.Documents.Open(LibraryFilename);
                Logger.Log("{0}.Initialize: Opened {1}", Name, LibraryFilename);
            };
            Logger.Log("{0}.Initialize: Retrieving data {1}.GetLibraryDocumentAsync({2})", Name, LibraryBll.GetType().Name, LibraryFilename);
            LibraryBll.GetLibraryDocumentAsync(this, new LibraryEventArgs(LibraryFilename));

            // Compares the template file name setting with "INTERNAL"; when they match, no
            // template is requested, TemplateDocument stays null and SetContentControls skips the
            // template lookup.
            if (templateFilename != "INTERNAL")
            {
                Logger.Log("{0}.Initialize: invoking {1}.GetLibraryDocumentAsync({2})", Name, LibraryBll.GetType().Name, LibraryType.Local);
                LibraryBll.GetLibraryDocumentAsync(this, new LibraryEventArgs(LibraryType.Local));
            }
        }

        public void TransferProcessingToMainUserControlForRadioButton(string tag, IContentControlConcrete processor)
        {
            // Takes the second colon-separated segment of every tag starting with the given tag,
            // e.g. tag "Phase" with "Phase:Design" yields "Design", and "Phase:A:B" yields "A";
            // LibraryDocument must already be open.
            var phasecontentcontrolnames = LibraryDocument.ContentControls.Cast<ContentControl>()
                    .Where(control => control.Tag != null && control.Tag.StartsWith(tag)) //all tag names that start with "Phase" or various other tags in list
                    .Where(control => control.Tag.Contains(":"))
                    .Select(control => control.Tag.Split(':')[1]).ToList(); //Select all data

            // With no matches the user gets a warning naming the SelectedLibrary setting, and no
            // event is published.
            if (phasecontentcontrolnames.Count == 0)
            {
                string selectedlibrary = AppSettings.GetSetting("SelectedLibrary");
                MessageBox.Show("Could not find [" + tag + "] in \r\n" + selectedlibrary + "!", "NO DATA IN LIBRARY", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The subscriber receives the processor together with the choices, so the selected
            // value can be passed back to that processor.
            EventAggregator.GetEvent<AdditionalInputEvent>().LogAndPublish(Logger, this, "TransferProcessingToMainUserControlForRadioButton", new AdditionalInputEventArgs { Processor = processor, ContentControlTag = tag, InputHeader = "Select Phase", InputList = phasecontentcontrolnames, InputType = InputType.RadioButton });
        }

        public void TransferProcessingToMainUserControlForTreeview(string tag, IContentControlConcrete processor)
        {
            // A tree view request carries no input list, only the tag and processor.
            EventAggregator.GetEvent<AdditionalInputEvent>().LogAndPublish(Logger, this, "TransferProcessingToMainUserControlForTreeview", new AdditionalInputEventArgs { Processor = processor, ContentControlTag = tag, InputType = InputType.TreeView });
        }

        /// <summary>
        /// given tag, i got a corresponding IList of strings
        /// </summary>
        public IEnumerable<string> SetContentControls(string contentControlTag, bool isOnlySettingLibrary = false)
        {
            string contentControlTagTrimmed = null;
            // Reset on each call, so IsTagInLibrary reflects only this lookup; when
            // LibraryDocument is null, LibraryContentControl keeps its previous value.
            LibraryAdditionalInputList = null;
            if (LibraryDocument != null)
            {
                // The first control whose tag equals the full tag wins, and the prefix scan below
                // runs only if there is none.
                LibraryContentControl = LibraryDocument.SelectContentControlsByTag(contentControlTag).FirstOrDefault();

                contentControlTagTrimmed = contentControlTag; //this is for info like PUBLIC:Phase1, which are contained in Phase1 but we don't want them
                // Keeps the part before the first colon, e.g. "PUBLIC:Phase1" becomes "PUBLIC".
                if (contentControlTagTrimmed.Contains(":"))
                {
                    int colonIndex = contentControlTagTrimmed.IndexOf(":", StringComparison.Ordinal);
                    //strip off the extra information
                    contentControlTagTrimmed = contentControlTagTrimmed.Substring(0, colonIndex);
                }
            }
       

            if (LibraryContentControl == null && LibraryDocument != null)
            {
                foreach (ContentControl item in LibraryDocument.ContentControls)
                {
                    if (item.Tag != null && item.Tag.Contains(":"))
                    {
                        if (item.Tag.StartsWith(contentControlTagTrimmed))
                        {
                            // Both parts are trimmed, so "Phase :Design" gives name "Phase" and
                            // value "Design".
                            string itemTagName = item.Tag.Split(':')[0].Trim(); //no colon
                            string itemTagValue = item.Tag.Split(':')[1].Trim();
                            // StartsWith only pre-filters; this equality against the full tag
                            // drops longer names, e.g. tag "Phase" keeps "Phase:Design" but not
                            // "Phase2:Design".
                            if (itemTagName == contentControlTag)
                            {
                                if (LibraryAdditionalInputList == null)
                                {
                                    // Created lazily so that null keeps meaning "nothing found"
                                    // for IsTagInLibrary and for the return value.
                                    LibraryAdditionalInputList = new List<string>();

                                }
                                LibraryAdditionalInputList.Add(itemTagValue);
                            }
                        }
                    }
                }
            }
            // With isOnlySettingLibrary set, TemplateContentControl keeps whatever an earlier call
            // stored.
            if (TemplateDocument != null && !isOnlySettingLibrary)
            {
                TemplateContentControl = TemplateDocument.SelectContentControlsByTag(contentControlTag).FirstOrDefault();
            }
            // Null both when an exact control was found and when nothing matched; check
            // LibraryContentControl to tell the two apart.
            return LibraryAdditionalInputList;
        }

        #endregion
   
        #region CTOR
        public WordContentControlApp()
        {
            SaveOptions = WdSaveOptions.wdDoNotSaveChanges;
        }
        #endregion
        #region Dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool PbIsDisposing)
        {
            if (_isDisposed)
                return;

            // The library document is always closed without saving, whatever SaveOptions holds.
            if (LibraryDocument != null) LibraryDocument.Close(WdSaveOptions.wdDoNotSaveChanges);
            if (Application != null) Application.Quit(SaveOptions);
            //Get rid of objects.
            if (Application != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(Application);
            if (LibraryDocument != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(LibraryDocument);

            LibraryDocument = null;
            Application = null;

            // Forces a collection and a finalizer pass, so remaining COM wrappers are released and
            // the Word process can exit.
            GC.Collect(); GC.WaitForPendingFinalizers();
            _isDisposed = true;
        }

        #endregion
    }
}
