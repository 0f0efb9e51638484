/*
 * Converts a Word library document into an XML description and a zip package for the library
 * folder. Process first checks that the file exists and is not locked, then opens it through
 * WordApplication, and does all the real work in the LibraryEvent handler. That handler makes two
 * passes over the document: numbered paragraphs build a title-to-bullet map, then content controls
 * become WordParaData records. Those records are written through TextWriterLogger as control,
 * variable, controlList and bulletList elements. The XML, the source document and any side files
 * (XPS images and oversized OpenXML) are then zipped as pkg-<name>.zip.
 */
namespace PriteZo.WELVANIX.ILM.Implementation.Processes.Libraries
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.IO;
    using System.Collections.Generic;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Prism.PubSubEvents;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
    using PriteZo.WELVANIX.Common.Library.Processors.Libraries;
    using PriteZo.WELVANIX.Common.Library.Events;
    using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
    using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
    using PriteZo.WELVANIX.Common.Library.Extensions;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;
    using PriteZo.WELVANIX.Office.Interop.Library.Entities;
    using PriteZo.WELVANIX.Office.Interop.Library.Events;
    using PriteZo.WELVANIX.Global.Common.Library.Events;
    using PriteZo.WELVANIX.Global.Common.Library.Extensions;
    using PriteZo.WELVANIX.ILM.Implementation.Libraries;

    [Global.Common.Library.Attributes.UseCase("020-010-010-070-020-070")]
    public class ProcessorLibraryToXml : LibraryBase
    {
        /// <summary>
        /// The WordprocessingML main namespace in the braced "{uri}" form used when building LINQ
        /// to XML element names.
        /// </summary>
        public const string W = "{http://schemas.openxmlformats.org/wordprocessingml/2006/main}";

        #region Properties

        /// <summary>
        /// Unity fills properties marked with Dependency when this processor is resolved through
        /// the container.
        /// </summary>
        [Dependency]
        public IUserControl UserControl { get; set; }

        /// <summary>
        /// Everything written through this logger becomes the body of the generated XML file, once
        /// its target path has been redirected in the LibraryEvent handler.
        /// </summary>
        [Dependency]
        public ILoggerAlternate TextWriterLogger { get; set; }

        /// <summary>
        /// Static, so one prefix is shared by every instance; it is prepended to a control's title
        /// only for the content and instructional text lookup, not for the stored Title.
        /// </summary>
        public static string TitlePrefix { get; set; }

        public bool IsXml { get; set; }

        public bool IsAllData { get; set; }

        #endregion Properties

        #region Methods

        #region Process

        public override void Process(EventArgs ea = null)
        {
            // Goes to the parent logger only, through the private Log helper, and is silently
            // dropped when no ParentLogger is set.
            Log("RESET");

            // Progress runs on a 0–100 scale: paragraphs fill it up to about 50 and content
            // controls fill the rest, so progressCounter is a double to keep fractional
            // increments.
            double progressCounter = 2;
            EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null, 0, (int)progressCounter+2));

            // For example, a tag of "LibraryToXml:MasterCpt" leaves "MasterCpt", which becomes the
            // named IFileInformation registration unless this is an auto-generate run.
            var source = EventArgs.Tag.Replace("LibraryToXml:", "");

            // Get file information
            var fileInformation = Container.Resolve<IFileInformation>((EventArgs.IsAutoGenerateProcess) ? "TechEnabledCpt" : source);

            string filename = fileInformation.FullFilePath;

            if (filename == null)
            {
                var message = $"{Name}.Process was expecting file information! Configure IFileInformation before calling ** ABORTED **";
                Logger.Log(message);
                return;
            }

            var folder  = AppSettings.GetSetting("LibraryLocation");
            // A name containing ':' (on Unix a rooted name) is taken as a full path. Any other name
            // is appended directly to LibraryLocation, which must end with a backslash.
            var fullName = filename.Contains(":") || Environment.OSVersion.Platform == PlatformID.Unix && Path.IsPathRooted(filename) ? filename : folder + filename;


            // A missing file shows a message box and returns before Word is started, so nothing is
            // written or zipped.
            if (!File.Exists(fullName))
            {
                System.Windows.Forms.MessageBox.Show($"File {fullName} does not exist!",
                                                     "CANNOT PROCESS DOCUMENT",
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            // Probes for a lock by opening the file read/write; an IOException such as a sharing
            // violation marks the document as open, while other exception types propagate.
            var isOpen = false;

            try
            {
                using (var stream = File.Open(fullName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite)) { }
            }
            catch (IOException ex)
            {
                Logger.Log("{0}.Process: EXCEPTION => {1}{2}", Name, ex.Message, ex.StackTrace);
                isOpen = true;
            }

            // When the document is locked, the user is offered to kill every process whose name
            // contains WINWORD; either answer returns without converting, so the run must be
            // started again.
            if (isOpen)
            {
                string process = "";

                var all = System.Diagnostics.Process.GetProcesses();

                List<System.Diagnostics.Process> winWordProcesses = new List<System.Diagnostics.Process>();

                foreach (var one in all)
                {
                    if (one.ProcessName.Contains("WINWORD"))
                    {
                        process += $" - {one.MainWindowTitle.Split('[')[0]}\r\n";
                        winWordProcesses.Add(one);
                    }
                }
                
                var result =  System.Windows.Forms.MessageBox.Show("Cannot process the document because it is open - do you want to [force] close all Word documents?",
                                                     "CANNOT PROCESS DOCUMENT",
                                                     System.Windows.Forms.MessageBoxButtons.YesNo,
                                                     System.Windows.Forms.MessageBoxIcon.Question);

                if (result == System.Windows.Forms.DialogResult.Yes)
                    foreach (var winword in winWordProcesses)
                        winword.Kill();

                return;
            }

            // Only the Name of this FileInfo is used, as the filename attribute of the root
            // library element.
            var fileInfo              = new FileInfo(filename);
            var wordParaDataList      = new List<WordParaData>();
            var variableList          = new List<WordParaData>();

            Logger.Log("ProcessorLibraryToXml.Process: CONVERTING => [{0}] to XML", filename);

            EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null, 0, (int)progressCounter+2));

            // NOTE You are likely to get file not found exception below if the Document action pane is open when invoking WORD
            using (var wordApp = Container.Resolve<WordApplication>())
            {
                // ** LibraryEvent - fires after opening the word document

                wordApp.LibraryEvent += (s, e) =>
                {
                    // The handler closes over the lists and variables declared above and runs when
                    // the opened document raises LibraryEvent. It is attached before
                    // OpenStreamAndInitialize is called at the end of the using block.
                    var doc       = wordApp.LibraryDocument;
                    // The ".docx" replacement runs before ".doc", so "Lib.docx" becomes "Lib.xml"
                    // rather than "Lib.xmlx"; ".dotx" templates map the same way.
                    var xmlFilename = e.LibraryFilename.Replace(".docx", ".xml").Replace(".dotx", ".xml").Replace(".doc", ".xml");

                    /* Since we cannot control the textWriter filename being used (based on UseCaseId), rather than limit that interface to allow for specifying
                     *  the filename as is required in this use case, set the full file path to our target filename.
                     * This will cause problems if there are multiple processors simultaneously invoked - however we can assume (fairly we think), that the 
                     *  highest priority processor would be the one to keep a higher priority, or we'd implement this fix at some later date  
                     */
                    fileInformation = Container.Resolve<IFileInformation>("TextWriterFilename");
                    fileInformation.FullFilePath = xmlFilename;

                    // Removes the XML from an earlier run before the writer starts emitting this
                    // one.
                    if (File.Exists(xmlFilename))
                        File.Delete(xmlFilename);

                    // An empty prefix keeps each logged line as raw XML with no logger decoration
                    // in front.
                    TextWriterLogger.LoggerPrefix = () => "";
                    TextWriterLogger.Log("<library filename=\"{0}\">\r\n", fileInfo.Name);

                    // Gather the tags that will be used to process tags with IT: vs CPT: titles

                    var techTags = new List<string>();

                    // If the named list is not registered, the error is logged and techTags stays
                    // an empty list, which leaves showInspector false for every control.
                    try
                    {
                        var techUse = "TechEnabledCptXml";
                        techTags = Container.Resolve<List<string>>(techUse);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log("{0}.Process: EXCEPTION => {1}{2}", Name, ex.Message, ex.StackTrace);
                    }

                    // Instructional text files are stored below the library location
                    var serverFolder   = AppSettings.GetSetting("LibraryLocation");
                    // With LibraryLocation ending in a backslash and a document named
                    // "Master.docx", side files go to "<LibraryLocation>RichText\Master\", which
                    // is created on demand.
                    var root           = Path.GetFileNameWithoutExtension(doc.Name);
                    var instructionalTextPath = $"{serverFolder}RichText\\{root}\\";

                    if (!Directory.Exists(instructionalTextPath))
                        Directory.CreateDirectory(instructionalTextPath);

                    // Stands in for every optional COM argument in the Word interop calls below.
                    object missing      = System.Type.Missing;
                    EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null, 0, (int)(progressCounter += 2)));


                    // 1. Build BULLET LIST by parsing paragraphs in WORD documents.

                    var bulletTitleList = new List<string>();
                    // Maps the trimmed paragraph text to its list string, such as "Scope" to "3.",
                    // and is used later to give each control its bullet number.
                    var titleList       = new Dictionary<string, string>();

                    EventAggregator.GetEvent<WordEvent>().Publish(new WordEventArgs { EventType = WordEventType.Busy, Message = "Building section header (bullet) list from paragraphs..." });

                    var j               = 0;
                    var max             = doc.Paragraphs.Count;
                    // After the +2 step progress is 4, so with 200 paragraphs each one adds (50 -
                    // 4) / 200 = 0.23 and the pass ends near 50.
                    var notStarted      = 50 - progressCounter;
                    var increment       = notStarted / max;

                    foreach (Microsoft.Office.Interop.Word.Paragraph paragraph in doc.Paragraphs)
                    {
                        progressCounter += increment;

                        // A status event is published only on every 25th paragraph (j = 0, 25, 50,
                        // …) to limit UI traffic.
                        if (j++ % 25 == 0)
                            EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null, 0, (int)progressCounter));
                        
                        var bulletText  = "";
                        try
                        {
                            var text = paragraph.Range.Text;
                            if (text == null) continue;
                            text = text.Replace("\r", "").Replace("\n", "").Trim();
                            var listFormat = paragraph.Range.ListFormat;

                            // Only work on paragraphs that have a listString
                            if (String.IsNullOrEmpty(listFormat?.ListString)) continue;

                            bulletText = listFormat.ListString;

                            // A list string must contain a '.' to count, and each distinct list
                            // string is recorded only once, so later paragraphs that repeat a
                            // number are ignored.
                            if (!bulletText.Contains(".")) continue;
                            if (bulletTitleList.Contains(bulletText)) continue;

                            bulletTitleList.Add(bulletText);


                            // Only the part of the bullet before the first '.' is checked for being numeric
                            var n = bulletText.Substring(0, bulletText.IndexOf('.')).PadLeft(4, '0') ?? "";

                            if (!n.IsInt()) continue;

                            int.Parse(n);

                            // The first paragraph with a given text keeps its bullet; later
                            // duplicates are only logged.
                            if (titleList.ContainsKey(text))
                            {
                                // CAUTION: In the library, the expectation is that the title is embedded in a contentControl.  Sometimes parts of the library
                                // are not in a contentControl - although it does not impact the results of this processor, it does cause the titleList key to duplicate
                                Logger.Log($"{Name}.Process: TITLE DICT DUP KEY! {bulletText} {text}");
                                continue;
                            }

                            titleList.Add(text, bulletText);

                        }
                        catch (Exception ex1)
                        {
                            // A failure on one paragraph is logged and the loop moves on to the
                            // next.
                            Logger.Log("{0}{1}", ex1.Message, ex1.StackTrace);
                        }
                    }

                    // 2. Get list of all content controls  
                    
                    EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null, 0, (int)(progressCounter += 2)));

                    // Collects the full paths of side files written during this run; each of them
                    // is added under RichText in the zip.
                    var documentTagsList      = new List<string>();
                    var all                   = doc.ContentControls;

                    var ccCount               = all.Count;
                    // If progress is 52 and there are 48 controls, each control adds (100 - 52) /
                    // 48 = 1; remainder is whatever the increments leave of the 48.
                    notStarted                = 100 - progressCounter;
                    increment                 = notStarted / ccCount;
                    var remainder             = notStarted - increment * ccCount;

                    Logger.Log($"{string.Format("{0}.Process: remaining controls controls=[{1}] ", Name, ccCount)}" +
                                                $"{string.Format("progressCounter=[{0}]  remaining=[{1}]  ", progressCounter, notStarted)}" +
                                                $"{string.Format("increment=[{0}] ", increment)}");

                    EventAggregator.GetEvent<WordEvent>().Publish(new WordEventArgs { EventType = WordEventType.Busy, Message = "Processing Content Controls..." });
                    // Carries the last non-empty bullet forward, so controls without their own
                    // bullet inherit the section they follow.
                    var tmpBullet         = "";

                    // ITERATE THRU CONTENT CONTROLS in order to build object wordParaDataList
                    foreach (Microsoft.Office.Interop.Word.ContentControl control in all)
                    {
                        try
                        {
                            EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null, 0, (int)(progressCounter += increment)));

                            // Setting variables common to all content controls

                            Logger.Log("{0}.Process: -- CONTROL => [{1}] START PROCESSING[{2}]", Name, control.Tag ?? "No Tag", control.Title ?? "No Title");

                            // A null title becomes "No Title", and the same rule turns a null tag
                            // into "No Tag", so later string calls never see null.
                            var title       = (control.Title ?? "No Title").Trim() ?? "";

                            // Handle special IT: controls that contain an image to be shown used as Instructional Text
                            // NOTE that we cannot save directly to file - need to dump it into a document first to get by [save as] restrictions

                            if (title.StartsWith("IT:"))
                            {
                                // For an "IT:" control, its OpenXML is copied into a fresh
                                // document and saved as XPS, named after the tag with ':' replaced
                                // by '-' ("IT:Intro" becomes "IT-Intro.xps"). The continue then
                                // keeps IT controls out of every XML list.
                                var xml     = control.Range.WordOpenXML;

                                //NOTE Each call to (below) initializes a document

                                using (var wordInternal = Container.Resolve<WordApplication>())
                                {
                                    wordInternal.CreateDocumentAndInitialize();

                                    var paragraphs = wordInternal.LibraryDocument.Paragraphs;
                                    var paragraph = paragraphs.Add(ref missing);

                                    // Every occurrence of "FF0000" in the copied XML is replaced
                                    // with "000000" before it is inserted.
                                    var str = xml.Replace("FF0000", "000000");

                                    paragraph.Range.InsertXML(str, ref missing);
                                    var name = control.Tag.Replace(":", "-") + ".xps";
                                    object filepath = $"{instructionalTextPath}{name}";


                                    // The XPS path is recorded before saving so that it is packed
                                    // into the zip under RichText.
                                    documentTagsList.Add($"{filepath}");

                                    object format = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatXPS;

                                    wordInternal.LibraryDocument.SaveAs(ref filepath,
                                                                        ref format,
                                                                        ref missing,
                                                                        ref missing,
                                                                        ref missing,
                                                                        ref missing,
                                                                        ref missing,
                                                                        ref missing,
                                                                        ref missing,
                                                                        ref missing,
                                                                        ref missing,
                                                                        ref missing,
                                                                        ref missing,
                                                                        ref missing,
                                                                        ref missing,
                                                                        ref missing);
                                }
                                continue;
                            }

                            // Generally we would get the parentTag and set the default value to "Root"
                            //NOTE - this if a badly formed docx doesn't use content controls nested inside content controls, we *miss finding children and invalid vars are created (bad)

                            var parentTag          = "Root";

                            var tag                = (control.Tag ?? "No Tag").Trim() ?? "";
                            var xValue             = "";

                            // True for MasterCpt runs and for any tag that lacks "formatted"
                            // (case-insensitive); in those cases the raw OpenXML is not kept, and
                            // the control gets an empty wordOpenXml element.
                            var isCptFormattedOnly = EventArgs.Tag.Contains("LibraryToXml:MasterCpt") || !tag.ToLower().Contains("formatted");

                            try
                            {
                                // If this fails, xValue stays empty, XElement.Parse then throws,
                                // and the outer catch logs and skips the control.
                                xValue = control.Range.WordOpenXML;
                            }
                            catch (Exception ex)
                            {
                                Logger.Log($"{Name}.Process: EXCEPTION trying to retrieve WordOpenXml for [{tag}]=> {ex.Message}");
                            }


                            // Prefix the title with the configured title prefix
                            var newTitle = TitlePrefix + title;

                            Logger.Log("{0}.Process: -- CONTROL => [{1}] GET INSTRUCTIONAL TEXT [{2}] ", Name, tag, title);
                            // The tag and prefixed title are passed to
                            // GetContentAndInstructionalText, and its Content and
                            // InstructionalText become the record's Value and InstructionalText.
                            var content      = System.Xml.Linq.XElement.Parse(xValue).GetContentAndInstructionalText(tag, newTitle);

                            if (string.IsNullOrEmpty(content.Content))
                                content.Content = "<no content>";

                            // WE ARE FORGIVING - IF THERE IS AN INVALID STRUCTURE WITHIN THE DOCUMENT, WE EXPECT DUPLICATE CONTROLS - IF, HOWEVER, THOSE ARE AT A NON-ROOT
                            //                     LEVEL, THE VARIABLE MAY BE CREATED INCORRECTLY IN ILM (REQUIRING ADDITIONAL MANUAL INTERVENTION)

                            if (control.ParentContentControl != null)
                                parentTag = control.ParentContentControl.Tag;

                            if (wordParaDataList.Any(l => l.Value == title))
                            {
                                continue;
                            }

                            var showInspector = false;

                            // Applies only to root-level controls when tech tags are configured:
                            // the flag is set when the tag starts with none of them, and it only
                            // adds an "X" column to the log line.
                            if (techTags != null && techTags.Count > 0 && parentTag == "Root")
                                showInspector = !techTags.Any(validTag => tag.StartsWith(validTag));

                            Logger.Log("{0}.Process: -- CONTROL => [{1}] LOG TO DISK [{2}] ", Name, tag, title);
                            // Columns are padded to 35 and 30 characters, so the parent log reads
                            // as an aligned table of tag, flag, parent and title.
                            Log("{0,-35} {1}|{2,-30}| {3}", tag, showInspector ? "X" : " ", parentTag, title);

                            // This is required if the control title does not contain the tag.
                            var pde = new WordParaData
                            {
                                BulletNumber    = titleList.ContainsKey(title) ? titleList[title] : "",
                                Title           = title,
                                Tag             = tag,
                                ParentTag       = parentTag,
                                Value           = content.Content,
                                InstructionalText = content.InstructionalText,
                                Column          = "TODO",
                                WordOpenXml     = isCptFormattedOnly ? null : xValue
                            };

                            // Example: "Scope" mapped to "3." sets tmpBullet to "3.". A following
                            // "Scope details" without its own bullet takes the value of the first
                            // title key contained in its title, here "3.", or else tmpBullet when
                            // no key matches.
                            if (!string.IsNullOrEmpty(pde.BulletNumber))
                                tmpBullet           = pde.BulletNumber;

                            // Found a section that didn't line up with outline mode (off node 1 - be FOLLOWING the appropriate section bullet)
                            if (!string.IsNullOrEmpty(tmpBullet) && string.IsNullOrEmpty(pde.BulletNumber))
                            {
                                var found           = titleList.FirstOrDefault(b => title.Contains(b.Key));
                                pde.BulletNumber    = found.Value ?? tmpBullet;
                            }
                            
                            Logger.Log("{0}.Process: -- CONTROL => [{1}] ADD TO LIST [{2}] ", Name, tag, title);
                            // Controls titled "CPT:" become variables; all others become control
                            // records.
                            if (title.StartsWith("CPT:"))
                                variableList.Add(pde);
                            else
                                wordParaDataList.Add(pde);

                        }
                        catch (Exception ex)
                        {
                            // One failing control is logged and skipped without stopping the
                            // remaining controls.
                            Logger.Log("{0}.Process: CONTROL EXCEPTION => {1}{2}", Name, ex.Message, ex.StackTrace);
                        }
                    }

                    // WRITE <CONTROL> NODES

                    var rootTags = new List<string>();

                    // Bullet, title, tag and parent are escaped as attributes, while instructional
                    // text, content and OpenXML go into CDATA sections without escaping. When
                    // WordOpenXml is null, the format has no {6} slot and the extra argument is
                    // ignored.
                    Logger.Log("{0}.Process: ITERATING => through {1} content CONTROLS to WRITE control element children", Name, wordParaDataList.Count);
                    foreach (var pde in wordParaDataList)
                    {
                        if (pde.ParentTag =="Root")
                            rootTags.Add(pde.Tag);

                        TextWriterLogger.Log("  <control bullet=\"{0}\" title=\"{1}\"  tag=\"{2}\" parent=\"{3}\"> \r\n" +
                                              "     <instructionalText> <![CDATA[ {4} ]]> </instructionalText> \r\n" +
                                              "     <content> <![CDATA[ {5} ]]> </content> \r\n" +
                                              (pde.WordOpenXml == null ? "     <wordOpenXml/> \r\n" : "     <wordOpenXml> <![CDATA[ {6} ]]> </wordOpenXml> \r\n") +
                                              "  </control>\r\n",
                                              System.Security.SecurityElement.Escape(pde.BulletNumber), System.Security.SecurityElement.Escape(pde.Title),
                                              System.Security.SecurityElement.Escape(pde.Tag), System.Security.SecurityElement.Escape(pde.ParentTag), pde.InstructionalText, pde.Value,
                                              GetWordOpenXmlContent(pde, instructionalTextPath, documentTagsList));
                    }

                    // Hands the tags of root-level controls back to the caller through the shared
                    // event arguments.
                    EventArgs.Data = rootTags;


                    // WRITE <VARIABLE> NODES

                    Logger.Log("{0}.Process: ITERATING => through {1} VARIABLES to WRITE variable element children", Name, variableList.Count);
                    // Each CPT: control becomes an empty variable element that carries only its
                    // escaped title and tag.
                    TextWriterLogger.Log("  <variables>\r\n");

                    foreach (var pde in variableList)
                    {
                        TextWriterLogger.Log("    <variable title=\"{0}\"  tag=\"{1}\" />\r\n", System.Security.SecurityElement.Escape(pde.Title), System.Security.SecurityElement.Escape(pde.Tag));
                    }

                    TextWriterLogger.Log("  </variables>\r\n");

                    // WRITE <CONTROLLIST> NODE

                    Logger.Log("{0}.Process: ITERATING => through {1} content controls to WRITE controlList element children", Name, wordParaDataList.Count);

                    // A plain-text, column-aligned table of tag, parent and title wrapped in
                    // CDATA, so no escaping is applied.
                    TextWriterLogger.Log($"  <controlList><![CDATA[ \r\n");
                    foreach (var pde in wordParaDataList)
                    {
                        TextWriterLogger.Log("    {0,-35} |{1,-30}| {2}\r\n", pde.Tag, pde.ParentTag, pde.Title);
                    }
                    TextWriterLogger.Log($"  ]]></controlList>\r\n");

                    // 4. RESEQUENCING BULLETS FROM DICTIONARY (REMOVE EXTRA FROM SEMI-FORMATTED SOURCE DOCS)

                    try
                    {
                        // Compares the leading number of each bullet with the one before it: after
                        // "2200.50.4.5" comes "1.1", and since 2200 > 1 the title mapped to
                        // "2200.50.4.5" is removed. Values are read from a snapshot list, so
                        // removals don't shift the indexes.
                        var values = titleList.Values.ToList();

                        for (var i = 1; i < titleList.Count(); i++)
                        {
                            // Example bulletText => 2200.50.4.5
                            var prevLevel = int.Parse(values[i - 1].Split('.')[0]);
                            var curLevel  = int.Parse(values[i].Split('.')[0]);

                            if (prevLevel > curLevel)
                            {
                                var found = titleList.FirstOrDefault(l => l.Value == values[i - 1]);
                                titleList.Remove(found.Key);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log($"{Name}.Process: EXCEPTION encountered cleaning up bullets => {ex.Message}");
                    }

                    // WRITE <BULLETLIST> NODE

                    Logger.Log("{0}.Process: ITERATING => through {1} BULLET LIST to WRITE element children", Name, variableList.Count);

                    TextWriterLogger.Log("  <bulletList>\r\n");

                    // Each tag appears at most once in bulletList; the first record with a
                    // non-empty bullet wins.
                    var tagProcessed = new List<string>();

                    foreach (var pde in wordParaDataList)
                    {
                        if (!string.IsNullOrEmpty(pde.BulletNumber))
                        {
                            if (tagProcessed.Contains(pde.Tag)) continue;

                            TextWriterLogger.Log("    <bullet bullet=\"{0}\" tag =\"{1}\"  title=\"{2}\" />\r\n", System.Security.SecurityElement.Escape(pde.BulletNumber), System.Security.SecurityElement.Escape(pde.Tag), System.Security.SecurityElement.Escape(pde.Title));
                            tagProcessed.Add(pde.Tag);
                        }
                    }

                    TextWriterLogger.Log("  </bulletList>\r\n");

                    TextWriterLogger.Log("</library>");

                    // With progress at 100 and no remainder this publishes 99.
                    var finalResults = progressCounter + remainder - 1;
                    EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null, 0, (int)finalResults));

                    // Lets the UI process pending messages and pauses 400 ms before the written
                    // XML is read back from disk.
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(400);

                    // The whole generated XML is echoed to the parent logger.
                    var xmlText = xmlFilename.GetContentAsText();
                    Log(xmlText);

                    AppSettings.SetSetting("LastFileProcessed",xmlFilename);

                    try
                    {
                        // Only a shell whose name contains "Authoring" triggers regenerating XML
                        // for embedded files and rebuilding the library XElement. Runs started by
                        // EmbeddedFileUtil are excluded, and any exception is only logged.
                        var authoring = Container.Resolve<IShell>();

                        if (authoring.Name.Contains("Authoring"))
                        {
                            var from = ea as SenderEventArgs;

                            // We don't want this to fire when we are setting up chars filename.xml
                            if (!(ea != null && from.Sender is EmbeddedFileUtil))
                            {
                                var args = new DataEventArgs<List<string>>(Container.Resolve<EmbeddedFileUtil>().EnsureAllEmbeddedFilesHaveXml());
                                Container.Resolve<ILibraryBll>().CreateXElementFromXmlFiles(args);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log("{0}.Process: EXCEPTION obtaining IShell instance", Name, ex.Message+ex.StackTrace);
                    }

                    var fileRoot         = $"RichText\\" + root;
                    var packageFileName = $"{serverFolder}pkg-{root}.zip";

                    using (var zip = new Ionic.Zip.ZipFile())
                    {
                        zip.AddFile(xmlFilename, ".");
                        zip.AddFile(e.LibraryFilename, ".");

                        if (documentTagsList.Count>0)
                            foreach (var file in documentTagsList)
                                zip.AddFile(file, fileRoot);

                        zip.Save(packageFileName);
                    }

                    Logger.Log("{0}.ProcessorLibraryToXml: EXITING", Name);
                    // Tells listeners that Word work has finished, after the zip has been saved.
                    EventAggregator.GetEvent<WordEvent>().Publish(new WordEventArgs { EventType = WordEventType.IDLE });
                };

                // Opening the document is what raises LibraryEvent, so all conversion happens
                // inside this call, before wordApp is disposed.
                wordApp.OpenStreamAndInitialize(this, new LibraryEventArgs(filename));
            }
        }
        #endregion Process

        /// <summary>
        /// Returns null when no OpenXML was kept and the text itself up to 100,000 characters. A
        /// 250,000-character value for tag "Sec:Body" is written to "Sec-Body.xml" in the RichText
        /// folder instead, and only that bare name is returned. The path is added to zipList, so
        /// the file is packed because this runs before the zip is built.
        /// </summary>
        private string GetWordOpenXmlContent(WordParaData control, string instructionalTextPath, List<string> zipList)
        {
            var xml = control.WordOpenXml;

            if (xml == null) return null;

            var len = xml.Length;

            if (len <= 100000) return xml;

            var name     = control.Tag.Replace(":", "-") + ".xml";
            var filepath = instructionalTextPath + name;

            zipList.Add(filepath??"");

            File.WriteAllText(filepath, xml);

            // Logs the length, name, path and the full OpenXML text of the side file.
            Logger.Log($"{Name}.{"GetWordOpenXmlContent"}:" +
                        $"  {len}|" +
                        $"{name}|" +
                        $"{filepath}|" +
                        $"{xml}");

            return name??"";
        }

        /// <summary>
        /// Messages reach the parent logger only when both EventArgs and its ParentLogger are set;
        /// otherwise they are dropped.
        /// </summary>
        private void Log(string format, params object[] para)
        {
            if (EventArgs != null && EventArgs.ParentLogger != null)
                EventArgs.ParentLogger?.Invoke(format, para);
        }

        public ProcessorLibraryToXml() : base()
        {
            // Sets the message text that describes this processor's work.
            LoggerMessage = "Processing Library To XML conversion";
        }
        #endregion Methods
    }
}
