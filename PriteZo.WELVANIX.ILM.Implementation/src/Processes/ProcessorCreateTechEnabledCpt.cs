/*
 * Builds a tech-enabled copy of the master CPT Word document and a companion XML or text listing
 * of its paragraphs. Process first loads control title/tag pairs from an earlier XML export into
 * _devCptControls. It then opens the master through WordApplication, whose LibraryEvent handler
 * saves the document under the TechEnabledCpt name and calls CreateXmlFromWordCpt. That method
 * walks every paragraph, carrying the latest header's title, tag and style forward to the
 * paragraphs below it, and writes through TextWriterLogger. After Word is disposed, unless the
 * static override flag is set, the saved copy is reopened with the Open XML SDK and its
 * instructional-style paragraphs are deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.Xml.Linq;

using Microsoft.Practices.Prism.PubSubEvents;

using System.IO;
using PriteZo.WELVANIX.Common.Library.Processors.Libraries;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.Interop.Library.Entities;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using Microsoft.Practices.Unity;
using Microsoft.Office.Interop.Word;

using DocumentFormat.OpenXml.Packaging;

namespace PriteZo.WELVANIX.ILM.Implementation.Processes
{
    [UseCase("020-010-010-070-020-030")]
    public class ProcessorCreateTechEnabledCpt : LibraryBase
    {
        #region Private Members

        /// <summary>
        /// Progress percentage shared by both methods: Process publishes it plus 2 (so 4), and
        /// CreateXmlFromWordCpt spreads the remaining 98 points across the paragraphs.
        /// </summary>
        private double progressCounter = 2;

        #endregion
        #region Published Properties

        [Dependency]
        public ILoggerAlternate TextWriterLogger { get; set; }
        /// <summary>
        /// Copied from EventArgs at the start of Process; true writes wordPara XML elements, false
        /// writes fixed-width text lines instead.
        /// </summary>
        public bool IsXml { get; set; }
        /// <summary>
        /// Copied from EventArgs; when false, only paragraphs that have text and an instructional
        /// style are written, though headers still update the tracked title and tag.
        /// </summary>
        public bool IsAllData { get; set; }

        #endregion
        /// <summary>
        /// Trimmed control titles mapped to their tags, loaded in Process and used in
        /// CreateXmlFromWordCpt to recognise headers whose content control cannot be found in the
        /// document.
        /// </summary>
        private List<KeyValue> _devCptControls;
        /// <summary>
        /// Static, so the setting is shared by every instance; when true, the saved copy keeps its
        /// instructional paragraphs.
        /// </summary>
        public static bool IsOverridingInstructionalTextRemoval = false;
        public override void Process(EventArgs ea = null)
        {
            IsXml = EventArgs.IsXml;
            IsAllData = EventArgs.IsAllData;

            string masterCpt = AppSettings.GetSetting("MasterCpt");
            // The listing path is the ContentTeamCpt setting with its extension swapped, e.g.
            // "Team.dotx" becomes "Team.xml".
            string techEnabledCpt = AppSettings.GetSetting("ContentTeamCpt").Replace(".dotx", ".xml").Replace(".docx", ".xml");
            // The named IFileInformation registration gets this path, and CreateXmlFromWordCpt
            // later reads the same registration to parse the written output back.
            Container.Resolve<IFileInformation>("TextWriterFilename").FullFilePath = techEnabledCpt;

            string techEnabledFilename = AppSettings.GetSetting("TechEnabledCpt");

            string fileToProcess = AppSettings.GetSetting("LastFileProcessed");

            Logger.Log("{0}.Process:  Src:{1}   Dest:{2}   Tech:{3}", Name, masterCpt, techEnabledCpt, techEnabledFilename);

            // With no LastFileProcessed value, the MasterCpt path with an .xml extension is used
            // instead; "No" is the default button and ends the process before anything is written.
            if (string.IsNullOrEmpty(fileToProcess))
            {
                fileToProcess = AppSettings.GetSetting("MasterCpt").Replace(".docx", ".xml").Replace(".dotx", ".xml");
                if (MessageBox.Show("You must run [Library to XML] so that XML file is available for this process.  If you continue the content will use the defaultCpt setting from App.Config. Continue?",
                    "CONTINUE?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            }

            XElement xml = XElement.Load(fileToProcess);
            // Each control element, including the root if it is named "control", must carry title
            // and tag attributes, otherwise Attribute(...).Value throws; only the title is
            // trimmed.
            _devCptControls = xml.DescendantsAndSelf("control")
                                        .Select(element => new
                                        {
                                            element,
                                            title = element.Attribute("title").Value
                                        })
                                        .Select(t => new
                                        {
                                            t.element,
                                            t.title,
                                            tag = t.element.Attribute("tag").Value
                                        })
                                        .Select(a =>
                                        {
                                            return new KeyValue()
                                            {
                                                Key = a.title.Trim(),
                                                Value = a.tag
                                            };
                                        }).ToList();

            // Removes any earlier listing at this path before the run writes it again.
            if (File.Exists(techEnabledCpt)) File.Delete(techEnabledCpt);

            EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null, 0, (int)progressCounter + 2));

            //
            //  Get the template document loaded
            //
            using (WordApplication wordApp = Container.Resolve<WordApplication>())
            {
                // The handler is attached before OpenStreamAndInitialize so it is in place when
                // the library event fires; the document is saved first, so the later Open XML pass
                // works on that saved copy.
                wordApp.LibraryEvent += (s, e) =>
                {
                    Microsoft.Office.Interop.Word.Document currentDocument = wordApp.LibraryDocument;
                    currentDocument.SaveAs(techEnabledFilename);

                    e.Sender = wordApp;
                    e.Tag = "CptToXml";
                    EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null, 0, (int)progressCounter + 2));
                    CreateXmlFromWordCpt(wordApp);
                };

                // The master CPT path is passed with LibraryType.Aggregate to the Word wrapper,
                // which raises LibraryEvent for the handler above.
                LibraryEventArgs eventArgs = new LibraryEventArgs(masterCpt) { LibraryType = LibraryType.Aggregate };
                wordApp.OpenStreamAndInitialize(this, eventArgs);
            }

            Logger.Log("{0}.Process: Removing instructional text paragraphs", Name);

            // This runs only after the using block has disposed the Word wrapper, so it edits the
            // file saved inside the handler.
            if (!IsOverridingInstructionalTextRemoval)
            {
                //
                //  Now load the native Word reader and remove paragraphs with CPTInstructional in the ParagraphStyleId
                //
                using (WordprocessingDocument doc = WordprocessingDocument.Open(techEnabledFilename, true))
                {
                    DocumentFormat.OpenXml.Wordprocessing.Document document = doc.MainDocumentPart.Document;
                    // ToList takes a snapshot so paragraphs can be removed without disturbing the
                    // enumeration.
                    foreach (var para in document.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().ToList())
                    {
                        // Paragraphs without properties or a style id yield null and are kept; the
                        // match is on the style id and is case-sensitive.
                        string paraType = para.ParagraphProperties?.ParagraphStyleId?.Val.Value;
                        if ((paraType != null) && (paraType.Contains("CPTInstructional")))
                        {
                            para.Remove();
                        }
                    }
                    document.Save();
                }
            }

            // Goes through the parent logger held in EventArgs rather than Logger, which
            // CreateXmlFromWordCpt replaced.
            Log("{0}.Process: Created \r\n {1}\r\n\t\tFROM\r\n {2}\r\n\r\nRemoved all Instructional Text", Name, techEnabledFilename, masterCpt);
            // Tags are reloaded from the XML just written (the TechEnabledCptXml setting names it).
            Container.Resolve<ICptDataFacade>().GetTechEnabledCptTags(this, null);

        }

        /// <summary>
        /// Reads wordApp.LibraryDocument paragraph by paragraph, deciding for each whether it is a
        /// header and, if so, which tag and title apply to it and to the body paragraphs that
        /// follow, then writes the result and checks that the output file parses as XML.
        /// </summary>
        public void CreateXmlFromWordCpt(WordApplication wordApp)
        {
            Microsoft.Office.Interop.Word.Document wordCpt = wordApp.LibraryDocument;

            string currentTitle = string.Empty;
            // Paragraphs before the first header with a resolvable tag are reported under
            // "Disclaimer" with style "NA".
            string currentTag = "Disclaimer";
            string cptStyle = "NA";

            bool isTextOutput = !IsXml;
            bool isParaHeader = false;

            // Logger is swapped for a freshly resolved ILogger with an empty prefix, and the saved
            // prefix is assigned back at the end.
            Func<string> save_prefix = Logger.LoggerPrefix;
            Logger = Container.Resolve<ILogger>();
            Logger.LoggerPrefix = () => "";
            TextWriterLogger.Log("<wordData type=\"instructional text\">\r\n");
            int numParagraphs = wordCpt.Paragraphs.Count;
            // Example: with progressCounter at 2 and 49 paragraphs, each paragraph adds 98 / 49 =
            // 2 points; remainingX is the floating-point residue left after that division.
            double remainingProgress = 100.0 - progressCounter;
            double progressPerParagraph = remainingProgress / numParagraphs;
            double remainingX = remainingProgress - (progressPerParagraph * numParagraphs);


            //
            //  Loop thru the paragraph objects
            //

            foreach (Microsoft.Office.Interop.Word.Paragraph wordPara in wordCpt.Paragraphs)
            {
                // Added before any skip, so progress follows the paragraph position even for
                // paragraphs that are not written.
                progressCounter += progressPerParagraph;

                string xmlParagraph = "";

                Microsoft.Office.Interop.Word.Range range = wordPara.Range;
                dynamic paraStyle = range.ParagraphStyle;

                bool titleNotFound = false;
                string styleLocal = paraStyle != null ? paraStyle.NameLocal : "<null>";
                string rangeText = range.Text.Replace("\r", "").Replace("\n", "");
                bool paraHasText = !string.IsNullOrEmpty(rangeText);
                // Any local style name containing "head", in any case, counts as a header, e.g.
                // "Heading 2" or "NoNum:Head2".
                var isHeader = (styleLocal.ToLower().Contains("head"));

                var isInstructionalTextStyle = (styleLocal.ToLower().Contains("cpt_instructional")) || (styleLocal.ToLower().Contains("hidden text"));

                // A body paragraph whose trimmed text matches a known control title is promoted to
                // a header with style "Heading (No TOC)", and a TextDragDropEvent reports it.
                if (!isHeader)
                {
                    //
                    //  Drag and drop can lead to a header missing a TOC because it doesnt find it's title in the document
                    //   - drag and drop header - from sidebar to doc - does not break the TOC - only text drag and drop does.
                    //
                    if (rangeText.Contains(": ["))
                    {
                        // Example: "Scope: [optional]" cuts at " [" to "Scope:", and "Scope:
                        // details" is cut after the first colon to "Scope:".
                        rangeText = rangeText.Substring(0, rangeText.IndexOf(" ["));
                    }
                    if (rangeText.Contains(":"))
                    {
                        rangeText = rangeText.Substring(0, rangeText.IndexOf(":") + 1);
                    }

                    if (_devCptControls != null)
                    {
                        string tag = _devCptControls.GetValueForKey(rangeText.Trim());
                        if (!tag.Contains("NOT FOUND"))
                        {
                            isHeader = true;
                            string t = String.Format("HEADER SUSPECT: Tag=[{0}]  actual style=[{1}]  Text=[{2}]  ** FIXING **", tag, styleLocal, rangeText);
                            EventAggregator.GetEvent<TextDragDropEvent>().Publish(new TextDragDropEventArgs { Message = t });
                            isHeader = true;
                            styleLocal = "Heading (No TOC)";
                        }
                    }
                }

                // The header text is passed through MaxLength(64) and cut like body text; content
                // controls are then looked up by the cut title, the title plus a trailing space,
                // and finally the full uncut text.
                if (isHeader)
                {
                    ContentControls controls = null;
                    cptStyle = styleLocal;
                    currentTitle = range.Text.Replace("\r", "").Replace("\n", "").MaxLength(64);

                    //
                    //  Issue in Delta header - when title too long - one of open/close tag not in sync with other since sub-string fails to find right tag
                    //
                    if (currentTitle.Contains(": ["))
                    {
                        currentTitle = currentTitle.Substring(0, currentTitle.IndexOf(" ["));
                    }
                    if (currentTitle.Contains(":"))
                    {
                        currentTitle = currentTitle.Substring(0, currentTitle.IndexOf(":") + 1);
                    }

                    controls = wordCpt.SelectContentControlsByTitle(currentTitle);
                    if (controls.Count == 0)
                    {
                        controls = wordCpt.SelectContentControlsByTitle(currentTitle + " ");
                    }
                    if (controls.Count == 0)
                    {
                        controls = wordCpt.SelectContentControlsByTitle(range.Text.Replace("\n", "").Replace("\r", ""));
                    }
                    if (controls.Count != 0)
                    {
                        // A control with a tag makes that tag current for following paragraphs; a
                        // null tag marks the paragraph as a child header and keeps the previous
                        // tag.
                        var control = controls.FirstOrDefault();
                        string tag = control.Tag;
                        if (tag != null)
                        {
                            currentTag = tag;
                            cptStyle = styleLocal;
                            isParaHeader = false;
                        }
                        else
                        {
                            isParaHeader = true;
                        }
                    }
                    else
                    {
                        // When no control matches, the developer title list is the fallback; a
                        // miss sets titleNotFound only if the lookup returned a "NOT FOUND" value,
                        // and the title is logged.
                        if (_devCptControls != null)
                        {
                            string tag = _devCptControls.GetValueForKey(currentTitle.Trim());
                            if (tag != null && !tag.Contains("NOT FOUND"))
                            {
                                currentTag = tag;

                                cptStyle = styleLocal;
                                isParaHeader = false;
                            }
                            else
                            {
                                titleNotFound = (tag != null && tag.Contains("NOT FOUND")) ? true : false;
                                isParaHeader = true;
                                Logger.Log("{0}.CreateXmlFromWordCpt: did not find title [{1}] in the developer WELVANIX control titles", Name, currentTitle);
                            }
                        }
                        else isParaHeader = true;
                    }

                }

                // The skip comes after the header tracking above, so filtered-out headers still
                // set the tag and title for later paragraphs.
                if (!IsAllData)
                {
                    if (!((paraHasText) && (isInstructionalTextStyle)))
                    {
                        continue;
                    }
                }
                // "\r\a" is Word's end-of-cell mark, i.e. an empty table cell, so its WordOpenXML
                // is not captured.
                if (range.Text != "\r\a")
                {
                    var xml = XElement.Parse(range.WordOpenXML);

                    // Only the WordprocessingML body element is kept; its line breaks are stripped
                    // when it is written.
                    var para = xml.DescendantsAndSelf("{http://schemas.openxmlformats.org/wordprocessingml/2006/main}body").FirstOrDefault();
                    if (para != null) xmlParagraph = String.Format("{0}", para);
                }
                if (IsXml)
                {
                    // "NoNum:Head2" is reported as "Heading 2" here and in the parentStyle
                    // attribute.
                    Log("{0} | {1} | {2} | {3}",
                        cptStyle == "NoNum:Head2" ? "Heading 2" : cptStyle,
                        styleLocal, currentTag, currentTitle);
                    rangeText = range.Text.Replace("\r", "").Replace("\n", "");
                    rangeText = rangeText.CleanupXmlForParse();
                    // Any stops at the first character above 255, so only that character is
                    // prompted for; answering No removes all of its occurrences, and the return
                    // value is not used.
                    rangeText.ToArray().Any(r =>
                    {
                        bool htmlHasNonAsciiCharacter = r > 255;
                        if (htmlHasNonAsciiCharacter)
                        {
                            var charResult = MessageBox.Show(String.Format("Tag:{0}   Title:{1}\r\nValue {2} = {3}\r\n{4}\r\n\r\n\tINCLUDE IT IN OUTPUT?",
                                                                        currentTag, currentTitle, (int)r, r, rangeText), "INVALID CHARACTER FOUND",
                                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (charResult == DialogResult.No) rangeText = rangeText.Replace(r.ToString(), "");
                            return htmlHasNonAsciiCharacter;
                        }
                        return htmlHasNonAsciiCharacter;
                    });
                    // Attribute values are escaped with SecurityElement.Escape, text and
                    // WordOpenXML go into CDATA sections, and titleNotFound is written as the
                    // bool's "True" or "False".
                    TextWriterLogger.Log("\t<wordPara style=\"{0}\" tag=\"{1}\" title=\"{2}\"  isInstructionalText=\"{3}\" isChildHeader=\"{4}\" parentStyle=\"{5}\" titleNotFound=\"{6}\" >\r\n" +
                        "\t\t<text><![CDATA[{7}]]></text>\r\n" +
                        "\t\t<wordOpenXml><![CDATA[{8}]]></wordOpenXml>\r\n" +
                        "\t</wordPara>\r\n",

                            System.Security.SecurityElement.Escape(styleLocal),
                            System.Security.SecurityElement.Escape(currentTag),
                            System.Security.SecurityElement.Escape(currentTitle.CleanupXmlForParse()),
                            (isInstructionalTextStyle) ? "yes" : "no",
                            (isParaHeader) ? "yes" : "no",
                            System.Security.SecurityElement.Escape(cptStyle == "NoNum:Head2" ? "Heading 2" : cptStyle),
                            titleNotFound,
                            rangeText,
                            xmlParagraph.Replace("\r", "").Replace("\n", "")
                            );

                    // Progress is published per paragraph only in XML mode.
                    EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null, 0, (int)progressCounter));
                }

                if (isTextOutput)
                {
                    // Right-aligns the title in 69 columns and the style in 25, e.g. "Scope:" gets
                    // 63 leading spaces; pipes in the text become "/" so "|" stays the column
                    // separator.
                    TextWriterLogger.Log("{0,69}|{1,25}|{2}\r\n", currentTitle.MaxLength(69), styleLocal.MaxLength(25), range.Text.Replace("\r", "").Replace("\n", "").Replace("|", "/"));
                }

            }
            TextWriterLogger.Log("</wordData>\r\n");

            // The final update adds the residue and subtracts 1 from the accumulated counter.
            EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null, 0, (int)(progressCounter + remainingX - 1)));

            // Gives pending UI messages a turn and a short pause before the output file is read
            // back.
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(100);


            var tempFile = Container.Resolve<IFileInformation>("TextWriterFilename").FullFilePath;
            // A parse failure of the written file is logged and shown, not rethrown, so Process
            // continues afterwards.
            try
            {
                var _x = XElement.Parse(tempFile.GetContentAsText());
            }
            catch (Exception exl)
            {
                var s = String.Format("{0}.CreateXmlFromWordCpt EXCEPTION follows:\r\n {1}{2}", Name, exl.Message, exl.StackTrace);
                Logger.Log(s);
                MessageBox.Show(s, "EXCEPTION");
            }
            // Assigns the saved prefix back to the logger resolved at the start of this method.
            Logger.LoggerPrefix = save_prefix;

        }

        // must use the Entity logger method to get correct file to write to
        private void Log(string format, params object[] para)
        {
            ((Action<string, object[]>)EventArgs.ParentLogger)(format, para);
        }
    }
}
