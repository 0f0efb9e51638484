/*
 * Converts the instructional-text XML kept beside the ContentTeamCpt document into a new Word
 * document. Process rewrites the XML file in parsed form, deletes any old target and loads the
 * items through GetInstructionalData. For each run of items that share a tag, it fills the shared
 * EventArgs with title, body, style and child sections, then calls AddParagraph on a
 * WordApplication. The saved document is then opened with its associated program, and a note goes
 * to both the logger and the parent logger.
 */
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using PriteZo.WELVANIX.Common.Library.Processors.Libraries;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Office.Interop.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;

namespace PriteZo.WELVANIX.ILM.Implementation.Processes
{
    using System;

    [UseCase("020-010-010-070-020-040")]
    public class ProcessorItXmlToWord : LibraryBase
    {
        /// <summary>
        /// Static, so it outlives the processor instance: after one successful load, every later
        /// call in the process gets this list, whatever filename it passes.
        /// </summary>
        private static IEnumerable<InstructionalText> _instructionList;

        public ProcessorItXmlToWord()
        {
            LoggerMessage = "Converting Instructionalal text XML to Word";
        }

        public override void Process(EventArgs e = null)
        {
            var templateName = AppSettings.GetSetting("ContentTeamCpt");
            // The XML CPT to XML writes beside the ContentTeamCpt file (a full path). E.g.
            // "C:\Templates\ContentTeam-CPT.docx" gives "C:\Templates\ContentTeam-CPT.xml" and a
            // target of "C:\Templates\ContentTeam-CPT (IT).docx".
            var xmlFullName = templateName.Replace(".docx", ".xml");
            object wordTargetFileName = xmlFullName.Replace(".xml", " (IT).docx");

            var fi = new FileInfo(xmlFullName);

            // A missing XML file aborts with a warning before anything is rewritten or deleted.
            if (!File.Exists(xmlFullName))
            {
                MessageBox.Show($"Could not find [{xmlFullName}] for processing!",
                    "ABORTED", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The file is read, cleaned and parsed, then written back as the parsed element's
            // text, so it is well-formed XML before it is loaded below.
            var xmlString = fi.FullName.GetContentAsText().CleanAndXElementParse().ToString();
            File.WriteAllText(xmlFullName, xmlString);

            // An existing target is deleted first because the document is saved under that name.
            if (File.Exists(wordTargetFileName.ToString()))
            {
                File.Delete(wordTargetFileName.ToString());
            }
            
            string logText;
            using (var wordApplication = Container.Resolve<WordApplication>())
            {
                wordApplication.CreateDocumentAndInitialize();

                var list = GetInstructionalData(xmlFullName);
                var previousTag = "NA";
                foreach (var it in list)
                {
                    if (it.Tag == previousTag)
                    {
                        //Skip all others with this same tag
                        continue;
                    }

                    var text = list.GetInstructionalText(it.Tag);
                    
                    // The text before the first newline is the title, and the body starts three
                    // characters after it, which skips a following "\r\n". For "Intro\n\r\nBody",
                    // first is 5, the title is "Intro" and the body starts at index 8, giving
                    // "Body". With no newline, first is the length, so the title is all of the
                    // text and the body is empty.
                    var first = text.IndexOf('\n');
                    if (first < 0) first = text.Length;
                    var title = text.Substring(0, first).Replace('\r', ' ');
                    var line1 = text.Substring(Math.Min(first + 3, text.Length)).Replace("\r\n\r\n", "\r\n");
                    var para = line1.Replace("~~~~~~~~~~~~~~~~~~~~~~~", "■");
                    // Tilde runs become '■' markers; paras[0] is the text before the first marker,
                    // and each later piece is one child section.
                    var paras = para.Split('■');
                    // Cleared for each item because EventArgs is shared across iterations;
                    // otherwise an item without markers would carry the previous item's children.
                    EventArgs.ParagraphChildren = null;
                    if (paras.Length > 1)
                    {
                        var firstCr = paras[0].IndexOf('\r');
                        EventArgs.ParagraphChildren = new List<InstructionalText>();

                        for (int k = 1; k < paras.Length; k++)
                        {
                            var line = paras[k];
                            // The heading runs from index 2 up to the next '\r' from there; pieces
                            // shorter than two characters, or with no such '\r', are skipped. For
                            // "\r\nSub\r\nText", firstCr is 5, the heading is "Sub" and the child
                            // text is "Text".
                            firstCr = line.Length < 2 ? -1 : line.IndexOf('\r', 2);
                            if (firstCr < 0) continue;

                            var head1A = line.Substring(2, firstCr - 2).Replace("\r\n", ""); //+2 to remove crlf
                            var para1A = line.Substring(firstCr + 2); //To eliminate first crlf
                            var paraText = new InstructionalText
                            {
                                Title = head1A,
                                ParaText = para1A,
                                Tag = it.Tag,
                                ParentStyle = GetNextHeading(it.ParentStyle)
                            };

                            if (head1A.Trim() != title.Trim()) //Just dulpicates heading
                            {
                                EventArgs.ParagraphChildren.Add(paraText);
                            }
                        }
                    }


                    EventArgs.ParagraphTitle = title;
                    EventArgs.ParagraphText = line1;
                    
                    // Maps these styles onto built-in headings, e.g. "Table Header Text" becomes
                    // "Heading 1". Replace works on substrings, so a style that merely contains
                    // one of these phrases changes too.
                    EventArgs.ParagraphStyle = it.ParentStyle
                        .Replace("Heading (No TOC)", "Heading 1")
                        .Replace("Table Header Text", "Heading 1")
                        .Replace("Heading 2 (non-numbered)", "Heading 2");
                    EventArgs.Tag = it.Tag;
                    wordApplication.AddParagraph(this, EventArgs);
                    
                    previousTag = it.Tag;
                }

                wordApplication.LibraryDocument.SaveAs2(ref wordTargetFileName);
            }

            ProcessorRunDocuments.Open(wordTargetFileName.ToString());
            logText = $"\r\n*** Update PriteZo.WELVANIX.Office.WordAddIn.Library\\Libraries\\Embedded\r\n[{new FileInfo(xmlFullName).Name}] embedded file with contents of " +
                        $"\r\n[{xmlFullName}] or Clipboard ";
            Logger.Log(logText);
            Log(logText);
        }

        /// <summary>
        /// Tries the library's embedded stream first and falls back to the disk file at
        /// FullFilePath only when the payload gave no parsed XML. If neither parses, an empty list
        /// is returned and nothing is cached. On success the XML is logged and put on the clipboard
        /// before conversion.
        /// </summary>
        private IEnumerable<InstructionalText> GetInstructionalData(string filename)
        {
            if (_instructionList != null) return _instructionList;

            var fileResult =
                Container.Resolve<Common.Library.Bll.DefaultLibraryBll>().GetLibraryDocument(this, new LibraryEventArgs{LibraryFilename = filename});

            XElement doc = null;

            var payload = fileResult.StreamPayload;

            if (payload != null)
            {
                var contents = payload.ReadAsText();

                if (!string.IsNullOrEmpty(contents))
                {
                    doc = contents.CleanAndXElementParse();
                }
            }

            if (doc == null && fileResult.FullFilePath != null ) //Didn't find embedded doc, see if there's a disk file
            {
                doc = fileResult.FullFilePath.GetContentAsText().CleanAndXElementParse();
            }

            if (doc == null)
            {
                Logger.Log("{0}.GetInstructionalData: Could not parse xml data for {1}",Name , filename);
                return new List<InstructionalText>();
            }

            Logger.Log("XML data used to generate Word document is in clipboard, it follows:\r\n{0}\r\n", doc.ToString());
            Clipboard.SetText(doc.ToString());
            _instructionList = doc.XmlToInstructionalTextList();
            return _instructionList;
        }

        /// <summary>
        /// Any other style, "Heading 5" included, is returned unchanged, so demotion stops there.
        /// </summary>
        private string GetNextHeading(string heading)
        {
            switch (heading)
            {
                case "Heading 2":
                    return "Heading 3";
                case "Heading 3":
                    return "Heading 4";
                case "Heading 4":
                    return "Heading 5";
            }

            return heading;
        }

        /// <summary>
        /// Forwards to the parent logger only when EventArgs and its ParentLogger are both set.
        /// </summary>
        private void Log(string format, params object[] para)
        {
            EventArgs?.ParentLogger?.Invoke(format, para);
        }
    }
}
