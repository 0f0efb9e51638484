/*
 * Exports a Word protocol document through TextWriterLogger, either as XML records of paragraphs
 * with their styles, parent heading tags and raw OpenXML, or as pipe-delimited fixed-width lines.
 * Process derives the output path and deletes any old output. It then opens the document through a
 * WordApplication, and its LibraryEvent handler runs CreateXmlFromWordCpt. That method walks the
 * paragraphs from the one starting with "Protocol Synopsis" onward, and heading paragraphs update
 * running section state that later paragraphs are tagged with. After Word is disposed, the output
 * path is opened.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Practices.Unity;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Common.Library;
using PriteZo.WELVANIX.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.Interop.Library.Entities;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;

namespace PriteZo.WELVANIX.Common.Library.Processors.Libraries
{
    [UseCase("020-010-010-070-020-020")]
    public class ProcessorContentControlList : LibraryBase
    {
        /// <summary>
        /// Unity injects this property on resolve or build-up; CreateXmlFromWordCpt writes all of
        /// its output through it, so it must be set before the export runs.
        /// </summary>
        [Dependency]
        public ILoggerAlternate TextWriterLogger { get; set; }
        /// <summary>
        /// Overwritten from EventArgs at the start of Process; true selects XML records, false
        /// selects the pipe-delimited lines.
        /// </summary>
        public bool IsXml { get; set; }
        /// <summary>
        /// Also copied in Process; when true every paragraph after the synopsis is written,
        /// otherwise only non-empty ones with an instructions or hidden-text style.
        /// </summary>
        public bool IsAllData { get; set; }

        public ProcessorContentControlList()
        {
            LoggerMessage = "Processing Content Control List";
        }

        public override void Process(EventArgs ea = default(EventArgs))
        {
            IsXml = EventArgs.IsXml;
            IsAllData = EventArgs.IsAllData;

            var fileName = AppSettings.GetSetting("ContentTeamCpt");
            // Only this derived XML path is kept from the setting, for example C:\x\Cpt.docx
            // becomes C:\x\Cpt.xml; every ".docx" occurrence is replaced, and a name without one
            // is left unchanged.
            var xmlFile = fileName.Replace(".docx", ".xml");
            Container.Resolve<IFileInformation>("TextWriterFilename").FullFilePath = xmlFile;
            var fileCpt = Container.Resolve<IFileInformation>("TechEnabledCpt");
            var xmlFileInfo = Container.Resolve<IFileInformation>("TextWriterFilename");

            // The document is the one the TechEnabledCpt registration names; the XML is written
            // where the text writer's registration now points (the XML to Word input).
            fileName = fileCpt.FullFilePath;
            xmlFile = xmlFileInfo.FullFilePath;

            // Removes output left by an earlier run before anything is written.
            if (File.Exists(xmlFile))
            {
                File.Delete(xmlFile);
            }

            using (var wordApp = Container.Resolve<WordApplication>())
            {
                // Attached before OpenStreamAndInitialize so the export can run when the library
                // raises the event while Word is still alive inside the using block.
                wordApp.LibraryEvent += (s, e) =>
                {
                    e.Sender = wordApp;
                    e.Tag = "CptToXml";
                    CreateXmlFromWordCpt(wordApp);
                };

                var openDocParameters = new LibraryEventArgs(fileName)
                {
                    LibraryType = LibraryType.PrepareCTTeamCPT
                };

                wordApp.OpenStreamAndInitialize(this, openDocParameters);
            }

            // Runs only after the using block has disposed Word, and uses the XML path read from
            // the TextWriterFilename registration.
            ILM.Implementation.Processes.ProcessorRunDocuments.Open(xmlFile);
        }


        /// <summary>
        /// 1) Gets the data from a word document
        /// 2) If IsXml is true creates a new Xml File with instructions text controls and supporting attributes
        /// 3) Creates a pipe delimited string of section names and control names for instructional text controls
        /// </summary>
        public void CreateXmlFromWordCpt(WordApplication wordApp)
        {
            var doc = wordApp.LibraryDocument;

            var foundSynopsis = false;
            var currentHeadLvlName = "NA";
            var currentHeadLvlPara = "NA";
            var currentParentLvlName = "NA";
            // Plain-text lines are written exactly when XML records are not, so each kept
            // paragraph produces one of the two forms.
            var returnVal = !IsXml;
            var errorFound = false;

            //request access to the logger
            Logger = Container.Resolve<ILogger>();

            TextWriterLogger.Log("<wordData type=\"instructional text\">\r\n");
            foreach (var range in from Paragraph paragraph in doc.Paragraphs select paragraph.Range)
            {
                dynamic paragraphStyle = range.ParagraphStyle;
                // Once a paragraph starting with this text is seen, the flag stays set: that
                // paragraph and all later ones are processed, and earlier ones are ignored.
                foundSynopsis = foundSynopsis || range.Text.StartsWith("Protocol Synopsis");
              
                if (foundSynopsis)
                {
                    // A paragraph with no style gets the name "<null>", which matches neither the
                    // heading check nor the instruction check.
                    string style = paragraphStyle == null ? "<null>" : (string)paragraphStyle.NameLocal;
                    var notEmpty = !string.IsNullOrEmpty(range.Text.Replace("\r", "").Replace("\n", ""));
                    var isHead = style.ToLower().Contains("head");
                    var styleChecker = style.ToLower().Contains("md_instructions") || style.ToLower().Contains("hidden text");
                    // Heading handling comes before the filter, so headings that are not
                    // themselves written still set the section context for the paragraphs that
                    // follow.
                    if (isHead)
                        {
                        //find the header name / title
                        currentHeadLvlName = (string)style;
                        currentHeadLvlPara = range.Text.Replace("\r", "").Replace("\n", "");
                        var contentControls = doc.SelectContentControlsByTitle(currentHeadLvlPara);

                        if (contentControls.Count == 0) //if no match is found, then try using another match (this is becuase some headers end or begin with spaces)
                        {
                            contentControls = doc.SelectContentControlsByTitle(currentHeadLvlPara + " ");
                        }

                        // On a match, the first control's tag becomes the parent name. If no
                        // control or no tag is found, currentParentLvlName keeps the previous
                        // heading's value, and errorFound marks later output through isChildHeader
                        // until a heading resolves.
                        if (contentControls.Count != 0)
                        {
                            var currentTag = contentControls.FirstOrDefault().Tag;
                            if (currentTag != null)
                            {
                                currentParentLvlName = currentTag;
                                currentHeadLvlName = (string)style;
                                errorFound = false;
                            }
                            else
                            {
                                errorFound = true;
                            }
                        }
                        else
                        {
                            errorFound = true;
                        }
                    }

                    if (!IsAllData)
                    {
                        if (!(notEmpty && styleChecker))
                        {
                            continue;
                        }
                    }

                    var isNotSpace = range.Text != "\r\u0007";
                    var cData = "";
                    if (isNotSpace)
                    {
                        // WordOpenXML returns the range as a flat package; only the first w:body
                        // element, formatted as XML text, is kept.
                        var docContent = XDocument.Parse(range.WordOpenXML);
                        var cDataFound = from item in docContent.Root.Descendants(XName.Get("body", "http://schemas.openxmlformats.org/wordprocessingml/2006/main")) select item;
                        var firstOrDefault = cDataFound.FirstOrDefault();
                        if (firstOrDefault != null)
                        {
                            cData = string.Format("{0}", firstOrDefault);
                        }
                    }

                    if (IsXml)
                    {
                        // NoNum:Head2 is reported as Heading 2 here and also in the parentStyle
                        // attribute below.
                        Log("{0} | {1} | {2} | {3}", currentHeadLvlName == "NoNum:Head2" ? "Heading 2" : currentHeadLvlName, style, currentParentLvlName,
                        currentHeadLvlPara);

                        // Attribute values are escaped with SecurityElement.Escape, while the text
                        // and the OpenXML go into CDATA unescaped, with CR and LF removed.
                        TextWriterLogger.Log(
                            "\t<wordPara style=\"{0}\" tag=\"{1}\" title=\"{2}\"  isInstructionalText=\"{3}\" isChildHeader=\"{4}\" parentStyle=\"{5}\">\r\n" +
                                "\t\t<text><![CDATA[{6}]]></text>\r\n" +
                                "\t\t<wordOpenXml><![CDATA[{7}]]></wordOpenXml>\r\n" +
                            "\t</wordPara>\r\n",

                            System.Security.SecurityElement.Escape(style), System.Security.SecurityElement.Escape(currentParentLvlName), System.Security.SecurityElement.Escape(currentHeadLvlPara), styleChecker ? "yes" : "no", errorFound ? "yes" : "no",
                            System.Security.SecurityElement.Escape(currentHeadLvlName == "NoNum:Head2" ? "Heading 2" : currentHeadLvlName), range.Text.Replace("\r", "").Replace("\n", ""),
                            cData.Replace("\r", "").Replace("\n", ""));

                    }


                    if (returnVal)
                    {
                        // Positive alignments right-align, padding on the left to at least 69 and
                        // 25 characters; a style named "Heading 1" (9 characters) gets 16 leading
                        // spaces. Pipes in the text become "/" so the text column adds no extra
                        // separator.
                        TextWriterLogger.Log("{0,69}|{1,25}|{2}\r\n", currentHeadLvlPara.MaxLength(69),
                            style.MaxLength(25), range.Text.Replace("\r", "").Replace("\n", "").Replace("|", "/"));
                    }
                }
            }

            // The closing tag is written in both modes, matching the opening tag written before
            // the loop.
            TextWriterLogger.Log("</wordData>\r\n");
        }




        /// <summary>
        /// Forwards formatted messages to the parent logger carried by EventArgs.
        /// </summary>
        private void Log(string format, params object[] para)
        {
            EventArgs.ParentLogger(format, para);
        }
    }

}
