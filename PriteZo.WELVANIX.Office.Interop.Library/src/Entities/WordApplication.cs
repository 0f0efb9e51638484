/*
 * Drives a Word instance through COM interop and announces each lifecycle step on the WordEvent
 * pub-sub channel. The constructor starts Word. Then either CreateDocumentAndInitialize builds a
 * new hidden document, or OpenStreamAndInitialize asks LibraryBll for a library file and opens it
 * once the library event fires. AddParagraph appends headed content-control paragraphs to
 * LibraryDocument, so one of those two methods must run first. Dispose closes the document without
 * saving, quits Word and releases the COM objects.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.Interop.Library.Events;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Helpers;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using Application = Microsoft.Office.Interop.Word.Application;
using Document = Microsoft.Office.Interop.Word.Document;
using Exception = System.Exception;

// ReSharper disable InconsistentNaming

namespace PriteZo.WELVANIX.Office.Interop.Library.Entities
{
    /// <summary>
    /// Holds a single Word Application and the LibraryDocument it works on; after Dispose both are
    /// set to null.
    /// </summary>
    [UseCase("020-020-010-010-010-030")]
    public class WordApplication : ClassBase, IDisposable
    {
        // ReSharper disable once InconsistentNaming
        private bool _isDisposed;

#region Events
        /// <summary>
        /// Raised only by OnWordEvent; lifecycle steps go out through the event aggregator instead.
        /// </summary>
        public event EventHandler<WordEventArgs> WordEvent;

        /// <summary>
        /// Raised by OnLibraryEvent once a library document has finished opening, with EventType
        /// set to AfterLibraryOpen.
        /// </summary>
        public event EventHandler<LibraryEventArgs> LibraryEvent;
#endregion

#region Required Libraries
        /// <summary>
        /// OpenStreamAndInitialize subscribes to this service's LibraryEvent and calls its
        /// GetLibraryDocumentAsync.
        /// </summary>
        [Dependency]
        public ILibraryBll LibraryBll { get; set; }
#endregion

        /// <summary>
        /// Publishes BeforeCreateWordApplication, starts Word, then publishes
        /// AfterCreateWordApplication with the same args object after changing its EventType.
        /// </summary>
        public WordApplication(IEventAggregator eventAggregator, ILogger logger)
        {
            var wordEventArgs = new WordEventArgs {EventType = WordEventType.BeforeCreateWordApplication};

            eventAggregator
                .GetEvent<WordEvent>()
                .LogAndPublish(logger, this, "ctor", wordEventArgs, "CREATING Word Application");

            // Created through the interop CoClass of the Word Application interface.
            Application = new Application();
            // This default is what Dispose later passes to Application.Quit.
            SaveOptions = WdSaveOptions.wdDoNotSaveChanges;

            // The args instance is reused, so any subscriber that kept a reference from the first
            // publish now sees the changed EventType.
            wordEventArgs.EventType = WordEventType.AfterCreateWordApplication;
            eventAggregator
                .GetEvent<WordEvent>()
                .LogAndPublish(logger, this, "ctor", wordEventArgs, "CREATED Word Application");
        }

        #region Properties

        /// <summary>
        /// Set by OpenStreamAndInitialize to the resolved full path of the library file.
        /// </summary>
        public string WordFilename { get; set; }

        public Application Application { get; set; }

        public Document LibraryDocument { get; set; }

        public WdSaveOptions SaveOptions { get; set; }

        /// <summary>
        /// The three flags below are read only by CreateDocumentAndInitialize, so they must be set
        /// before it is called.
        /// </summary>
        public bool IsHeaderUsed { get; set; }

        public bool IsFooterUsed { get; set; }

        public bool IsSampleData { get; set; }
        #endregion

        #region Methods exposed by WordApplication class

        /// <summary>
        /// Builds a new blank document in a hidden Word instance. It can add a styled header and
        /// footer to each section and, when IsSampleData is set, some sample content. Any exception
        /// is shown in a message box and not rethrown, so callers get no signal that it failed.
        /// </summary>
        public void CreateDocumentAndInitialize()
        {
            Logger.Log("{0}.CreateDocumentAndInitialize: ", Name);

            try
            {
                // Assigns a new Application, replacing the instance that the constructor created.
                Application = new Application();
                Application.Visible = false;

                // The ref missing arguments leave every optional parameter of Documents.Add at its
                // Word default, which gives a blank document.
                LibraryDocument = Application.Documents.Add(ref missing,
                    ref missing,
                    ref missing,
                    ref missing);

                if (IsHeaderUsed)
                {
                    // Setup Headers of Document
                    foreach (Section wordSection in LibraryDocument.Sections)
                    {
                        // Get the header range and add the header details.
                        var headerRange = wordSection.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
                        // Each section's primary header gets a page-number field, centered blue
                        // 10-point formatting and then its text.
                        headerRange.Fields.Add(headerRange, WdFieldType.wdFieldPage);
                        headerRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        headerRange.Font.ColorIndex = WdColorIndex.wdBlue;
                        headerRange.Font.Size = 10;
                        headerRange.Text = @"Header text goes here";
                    }
                }

                // Footers get the same handling in dark red, without a field.
                if (IsFooterUsed)
                {
                    // Setup Footer of Document
                    foreach (Section wordSection in LibraryDocument.Sections)
                    {
                        // Get the footer range and add the footer details.
                        var footerRange = wordSection.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
                        footerRange.Font.ColorIndex = WdColorIndex.wdDarkRed;
                        footerRange.Font.Size = 10;
                        footerRange.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                        footerRange.Text = @"Footer text goes here";
                    }
                }

                LibraryDocument.Content.SetRange(0, 0);

                // Sample content: body text, a Heading 1 paragraph, a Heading 2 paragraph and a 5
                // by 5 table.
                if (IsSampleData)
                {
                    // Assigning Content.Text replaces the whole body, so any earlier body text is
                    // lost.
                    LibraryDocument.Content.Text = $@"This is test document {Environment.NewLine}";

                    // Insert paragraph 1
                    var para1 = LibraryDocument.Content.Paragraphs.Add(ref missing);

                    object style = @"Heading 1";
                    para1.Range.set_Style(ref style);
                    para1.Range.Text = @"Para 1 text";
                    // InsertParagraphAfter ends the styled paragraph, so the next Paragraphs.Add
                    // starts on a new paragraph.
                    para1.Range.InsertParagraphAfter();

                    // Insert paragraph 2
                    var para2 = LibraryDocument.Content.Paragraphs.Add(ref missing);

                    object style2 = @"Heading 2";
                    para2.Range.set_Style(ref style2);
                    para2.Range.Text = @"Para 2 text";
                    para2.Range.InsertParagraphAfter();

                    // Insert a 5 x 5 table, fill it with data, and make the first row bold.
                    var table1 = LibraryDocument.Tables.Add(para1.Range, 5, 5, ref missing);
                    // Enable = 1 turns on the borders of every cell in the table.
                    table1.Borders.Enable = 1;

                    foreach (Row wordRow in table1.Rows)
                    {
                        foreach (Cell wordCell in wordRow.Cells)
                        {
                            //Header row
                            if (wordCell.RowIndex == 1)
                            {
                                // Row 1 becomes a bold, shaded, centered header whose cells read
                                // "Column 1" through "Column 5".
                                wordCell.Range.Text = $@"Column {wordCell.ColumnIndex}";
                                wordCell.Range.Font.Bold = 1;
                                wordCell.Range.Font.Name = @"verdana";
                                wordCell.Range.Font.Size = 10;
                                wordCell.Shading.BackgroundPatternColor = WdColor.wdColorGray25;
                                wordCell.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                                wordCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                            }
                            else
                            {
                                // Data cells show RowIndex - 2 + ColumnIndex. For example, row 2
                                // column 1 gives 1 and row 5 column 5 gives 8.
                                wordCell.Range.Text = (wordCell.RowIndex - 2 + wordCell.ColumnIndex).ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Appends a heading paragraph and a content-control paragraph for the event's data, then
        /// the same pair for each child. It returns the top-level content paragraph, or null if e
        /// is not LibraryEventArgs.
        /// </summary>
        public Paragraph AddParagraph(object sender, EventArgs e)
        {
            // A non-LibraryEventArgs argument returns null instead of throwing, so callers must
            // check the result.
            if (!(e is LibraryEventArgs wordAddInEventArgs))
            {
                return null;
            }

            //Interim paragraph for style
            LibraryDocument.Content.Paragraphs.Add(ref missing)
                .SetTextWithStyle(wordAddInEventArgs.ParagraphStyle, wordAddInEventArgs.ParagraphTitle);

            // With an empty title, AddContentControl writes plain text and adds no control.
            var para = LibraryDocument.Content.Paragraphs.Add(ref missing);
            para
                .AddContentControl(
                    LibraryDocument,
                    wordAddInEventArgs.ParagraphTitle,
                    wordAddInEventArgs.Tag,
                    wordAddInEventArgs.ParagraphText);

            if (wordAddInEventArgs.ParagraphChildren == null)
            {
                return para;
            }

            // Each child adds a heading paragraph in its ParentStyle, followed by its own content
            // paragraph, at the end of the document.
            foreach (var wordData in wordAddInEventArgs.ParagraphChildren)
            {
                LibraryDocument.Content.Paragraphs.Add(ref missing)
                    .SetTextWithStyle(wordData.ParentStyle, wordData.Title);

                var childPara = LibraryDocument.Content.Paragraphs.Add(ref missing);

                childPara
                    .AddContentControl(LibraryDocument, wordData.Title, wordData.Tag, wordData.ParaText);
            }

            // Only the parent paragraph is returned; the child paragraphs are reached through the
            // document.
            return para;
        }

        /// <summary>
        /// Resolves the library file path, writes it back into the args, then subscribes a handler
        /// to LibraryBll.LibraryEvent and starts GetLibraryDocumentAsync. The subscription is made
        /// before the request starts, so a quickly raised event still reaches the handler.
        /// </summary>
        public void OpenStreamAndInitialize(object sender, EventArgs e)
        {
            // Unlike AddParagraph, this method throws on the wrong args type instead of returning.
            var libraryEventArgs = e as LibraryEventArgs;

            if (libraryEventArgs == null)
            {
                throw new NotSupportedException("Was expecting a LibraryEventArgs instance!");
            }

            var libraryFolder = AppSettings.GetSetting("LibraryLocation");

            // A name containing a backslash (on Unix a rooted name) is taken as a full path.
            // Otherwise it is appended to LibraryLocation with no separator, so the setting needs
            // its own trailing backslash, e.g. "C:\Lib\" + "a.docx".
            WordFilename = libraryEventArgs.LibraryFilename.Contains("\\") || Environment.OSVersion.Platform == PlatformID.Unix && Path.IsPathRooted(libraryEventArgs.LibraryFilename)
                ? libraryEventArgs.LibraryFilename
                : libraryFolder + libraryEventArgs.LibraryFilename;

            // Ensure the bll knows where we expect the file to be saved
            libraryEventArgs.LibraryFilename = WordFilename;

            Logger.Log("{0}.OpenStreamAndInitialize: subscribes to {1}.LibraryEvent using the following:\r\n + libraryFolder = {2}\r\n + WordFilename = {3}",
                Name, ((ILibraryBll) LibraryBll).GetType().Name, libraryFolder, WordFilename);

            // Resolved once here and captured by the handler, so every later event uses this same
            // helper.
            var streamHelper = Container.Resolve<StreamHelper>();

            // Each call adds another handler and none is removed here, so a later LibraryEvent
            // runs every handler added so far. Each handler reads the WordFilename property when
            // it runs, not the value it had at subscription.
            LibraryBll.LibraryEvent +=
                (ls, le) =>
                {
                    Logger.Log("HANDLED<{1}.LibraryEvent>: handled by {0}.OpenStreamAndInitialize, will open {2}",
                        Name, ((ILibraryBll) LibraryBll).GetType().Name, WordFilename);

                    // An existing file is kept and the downloaded payload is not written, so the
                    // local copy takes precedence.
                    if (!File.Exists(WordFilename))
                    {
                        streamHelper.SaveAsFile(le.Result.StreamPayload, WordFilename);
                    }

                    // The stream is closed and set to null on the result after use, so later
                    // handlers of the same event see a null payload.
                    if (le.Result.StreamPayload != null)
                    {
                        le.Result.StreamPayload.Close();
                        le.Result.StreamPayload.Dispose();
                        le.Result.StreamPayload = null;
                    }

                    // The two publishes bracket Documents.Open, so subscribers see
                    // BeforeLibraryOpen and AfterLibraryOpen in that order for each file.
                    var libraryOpenEventArgs = new WordEventArgs {EventType = WordEventType.BeforeLibraryOpen, Filename = WordFilename};
                    EventAggregator
                        .GetEvent<WordEvent>()
                        .LogAndPublish(Logger, this, "OpenStreamAndInitialize", libraryOpenEventArgs,
                            "OPENING Word document " + WordFilename);

                    // Now this callback is where we will need to invoke the VSTO library open
                    LibraryDocument = Application.Documents.Open(WordFilename);

                    libraryOpenEventArgs.EventType = WordEventType.AfterLibraryOpen;
                    EventAggregator
                        .GetEvent<WordEvent>()
                        .LogAndPublish(Logger, this, "OpenStreamAndInitialize", libraryOpenEventArgs,
                            "OPENED Word document " + WordFilename);

                    // The library's own event args are passed on to this class's subscribers,
                    // marked AfterLibraryOpen.
                    le.EventType = WordEventType.AfterLibraryOpen;
                    OnLibraryEvent(le);
                };

            Logger.Log("{0}.OpenStreamAndInitialize: invoking {1}.GetLibraryDocumentAsync",
                Name, ((ILibraryBll) LibraryBll).GetType().Name);

            // Returns at once; the document opens later, inside the handler above.
            LibraryBll.GetLibraryDocumentAsync(this, libraryEventArgs);
        }

        /// <summary>
        /// Copies the delegate to a local before invoking it, so an unsubscribe between the check
        /// and the call cannot leave a null delegate.
        /// </summary>
        protected virtual void OnLibraryEvent(LibraryEventArgs e)
        {
            var handler = LibraryEvent;
            handler?.Invoke(this, e);
        }

        #endregion

        #region Implementation of IDisposable

        /// <summary>
        /// The public Dispose runs the cleanup once and suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Passed by ref for optional COM parameters so that Word applies its defaults.
        /// </summary>
        private object missing = System.Reflection.Missing.Value;

        /// <summary>
        /// Later calls return at once because of _isDisposed. The document is closed first without
        /// saving; a failure there is only logged, so Quit and the COM releases still run.
        /// </summary>
        protected virtual void Dispose(bool PbIsDisposible)
        {
            if (_isDisposed)
            {
                return;
            }

            if (LibraryDocument != null)
            {
                try
                {
                    // COM Close takes its arguments by ref, so each value is boxed into an object
                    // local.
                    object saveChanges = WdSaveOptions.wdDoNotSaveChanges;

                    // NOTE: to call the Save method on the document when closing, you need pass in a null value for these optional parameters and that's why this is an object data type
                    object routeDoc = null;
                    object originalFormat = null;

                    LibraryDocument.Close(ref saveChanges, ref originalFormat, ref routeDoc);
                }
                catch (Exception ex)
                {
                    Logger.Log("{0}.Dispose: {1}", Name, ex.Message + ex.StackTrace);
                }
            }

            // Quit receives the SaveOptions property, which the constructor sets to
            // wdDoNotSaveChanges but which callers can change.
            object saveOptions = SaveOptions;

            Application.Quit(ref saveOptions,
                System.Type.Missing,
                System.Type.Missing);

            // Releasing the COM references, and then nulling the fields, lets the Word process
            // exit instead of staying alive behind live RCWs.
            if (Application != null)
            {
                if (Marshal.IsComObject(Application)) Marshal.ReleaseComObject(Application);
            }

            if (LibraryDocument != null)
            {
                if (Marshal.IsComObject(LibraryDocument)) Marshal.ReleaseComObject(LibraryDocument);
            }

            LibraryDocument = null;
            Application = null;

            // Set last, so an exception earlier in this method leaves the object open to another
            // Dispose attempt.
            _isDisposed = true;
        }

        /// <summary>
        /// Raises WordEvent to the subscribers attached directly to this instance.
        /// </summary>
        protected void OnWordEvent(WordEventArgs e)
        {
            WordEvent?.Invoke(this, e);
        }
    }
}
