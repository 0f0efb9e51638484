/*
 * Reads the content controls of Word documents and turns them into a <library> XElement. Each
 * control contributes its title, tag, parent tag, instructional text and content. The output also
 * holds variables (titles starting "CPT:"), a tab-separated control list and, in two of the
 * builders, list bullet numbers. The two GetXmlFromDocument overloads drive Word through Interop
 * and parse each control's WordOpenXML with the LINQ to XML helpers at the end.
 * ConvertWordToLibraryDataXML reads the saved file with the Open XML SDK, then uses the live Word
 * document to write ":Formatted" controls as .xml files and "IT:" controls as .xps files under a
 * RichText folder beside the source. Leading paragraphs styled "CPTInstructional" become
 * instructional text and the remaining non-empty paragraphs become content; failures go to an
 * error StringBuilder or to log4net, and the builders then return null.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using log4net;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Text;
using System.Xml.Linq;
using PriteZo.WELVANIX.Common.Library.Utils;
using PriteZo.WELVANIX.SharePointConnector.Library;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;



namespace PriteZo.WELVANIX.SharePointConnector
{
    /// <summary>
    /// Builds library data xml from the content controls of Word documents
    /// </summary>
    public static class LibraryDataXml
    {

        /// <summary>
        /// Class-wide log4net logger; every static method here writes through it via the Logger.Log
        /// helper, passing its own file and method labels.
        /// </summary>
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Hex colour values as they appear in WordprocessingML colour attributes. The XPS export
        /// replaces every "FF0000" in a control's XML with "000000" as plain text, so red text
        /// comes out black and any other occurrence of that string is changed too.
        /// </summary>
        const string LsredFont = "FF0000";
        const string LsblackFont = "000000";

        #region Method

        #region Protocol

        /// <summary>
        /// Method to create xml for library entries through content control in the protocol
        /// </summary>
        /// <param name="PsFilePath">FilePath of word Document</param>
        /// <param name="PobjWordApplication">Document</param>
        /// <returns> Xml for entries in library </returns>
        public static XElement GetXmlFromDocument(string PsFilePath, Microsoft.Office.Interop.Word.Application PobjWordApplication, ref StringBuilder PobjErrorString)
        {
            // Stays null when the file is missing or any step throws, and that null is what the
            // caller receives.
            XElement LobjLibrary = null;
            string LsFileName = Path.GetFileName(PsFilePath);
            // A missing file is recorded in the error builder instead of raising an exception.
            if (File.Exists(PsFilePath))
            {
                // Controls whose title does not start with "CPT:" collect here and become
                // <control> elements in Word's content-control order.
                var LobjtextParaList = new List<WordParaData>();
                // Controls titled "CPT:..." collect here and become <variable> elements carrying
                // only title and tag.
                var LobjVariablesList = new List<WordParaData>();
                var LobjValidTagList = new List<string>();


                // Title, tag and parent are escaped before they go into attributes. Instructional
                // text and content sit in CDATA padded with one space on each side, and a "]]>"
                // inside them is split across two sections.
                string LsXmlTemplate = "  <control title=\"{0}\"  tag=\"{1}\" parent=\"{2}\"> \r\n" +
                     "     <instructionalText> <![CDATA[ {3} ]]> </instructionalText> \r\n" +
                     "     <content> <![CDATA[ {4} ]]> </content> \r\n" +
                     "  </control>\r\n";
                // Any exception from Word, COM or XML parsing ends in the catch below, which
                // reports the file by name and message.
                try
                {
                    // The Interop document is held in the WordDocument wrapper for the lifetime of
                    // this using block.
                    using (WordDocument LobjDoc = new WordDocument())
                    {
                        // Opened through the caller's Word application with ReadOnly set, and
                        // later closed without saving, so the file on disk is not modified.
                        LobjDoc.worddocument = PobjWordApplication.Documents.Open(PsFilePath,
                                                                                   Type.Missing,
                                                                                   true, // read only
                                                                                   false, // no edit
                                                                                   Type.Missing,
                                                                                   Type.Missing,
                                                                                   Type.Missing,
                                                                                   Type.Missing,
                                                                                   Type.Missing,
                                                                                   Type.Missing,
                                                                                   Type.Missing,
                                                                                   false, // No open in read write
                                                                                   Type.Missing,
                                                                                   Type.Missing,
                                                                                   Type.Missing,
                                                                                   Type.Missing
                                                                                   );

                        // Traverse through content controls in word  document to prepare list of content
                        foreach (Microsoft.Office.Interop.Word.ContentControl LobjContentControl in LobjDoc.worddocument.ContentControls)
                        {
                            // Only a tag equal to "CONTENT_CC" is skipped here, wherever the
                            // control sits; the Library overload uses Contains instead.
                            if (!string.IsNullOrEmpty(LobjContentControl.Tag) && LobjContentControl.Tag.Equals("CONTENT_CC"))
                                continue;

                            // Stays "Root" when the control has no parent control or its range
                            // text is empty.
                            string LsParentTag = "Root";
                            // A null tag becomes "No Tag" and surrounding whitespace is trimmed,
                            // so " Sec1 " and "Sec1" produce the same tag.
                            string LsTag = string.Format("{0}", (LobjContentControl.Tag ?? "No Tag").Trim());
                            InstructionalTextContent LobjInfo = null;
                            // Only controls with range text are parsed; others fall through to the
                            // "<no content>" default below.
                            if (!string.IsNullOrEmpty(LobjContentControl.Range.Text))
                            {
                                // Skip if title is already present ( since Tags are unique )
                                if (LobjtextParaList.Any(l => l.Value == LobjContentControl.Title))
                                    continue;
                                // WordOpenXML returns the range as a flat package document, so the
                                // helper searches it for w:body rather than assuming a fixed root.
                                string LsWordXmlText = LobjContentControl.Range.WordOpenXML;
                                string LsTitle = LobjContentControl.Title;
                                LobjInfo = GetContentAndInstructionalText(XElement.Parse(LsWordXmlText), LsTag, LsTitle);

                                // Placeholder so the content CDATA is never empty when the control
                                // holds only instructional text.
                                if (string.IsNullOrEmpty(LobjInfo.Content))
                                    LobjInfo.Content = "<no content>";

                                // Only the immediate parent control's tag is used; ancestors
                                // further up are not consulted.
                                if (LobjContentControl.ParentContentControl != null)
                                {
                                    LsParentTag = LobjContentControl.ParentContentControl.Tag;
                                }
                                if (LobjValidTagList != null && LobjValidTagList.Count > 0 && LsParentTag == "Root")
                                {
                                    LobjValidTagList.Any<string>(f => LsTag.StartsWith(f));
                                }
                            }
                            // Reached for controls whose range text is empty: they still get an
                            // entry, with empty instructional text.
                            if (LobjInfo == null)
                            {
                                LobjInfo = new InstructionalTextContent();
                                LobjInfo.Content = "<no content>";
                                LobjInfo.InstructionalText = string.Empty;
                            }
                            var LobjPara = new WordParaData
                            {
                                Title = LobjContentControl.Title,
                                Tag = LsTag,
                                ParentTag = LsParentTag,
                                Value = LobjInfo.Content,
                                InstructionalText = LobjInfo.InstructionalText,
                                Column = "TODO"
                            };
                            // The title must not be null: StartsWith on null throws, and the catch
                            // then reports the whole file as failed.
                            if (!LobjContentControl.Title.StartsWith("CPT:"))
                            {
                                LobjtextParaList.Add(LobjPara);
                            }
                            else
                            {
                                LobjVariablesList.Add(LobjPara);
                            }
                        }
                        // The name is read before Close because the COM document object can no
                        // longer be used after it is closed.
                        var LsCurrentDoc = LobjDoc.worddocument.Name;
                        LobjDoc.worddocument.Close(WdSaveOptions.wdDoNotSaveChanges);

                        // Each variable becomes one self-closing element with escaped title and
                        // tag.
                        string XmlTemplateVariable = "<variable title=\"{0}\"  tag=\"{1}\" />\r\n";
                        string LsControls = string.Empty;
                        foreach (WordParaData LobjVars in LobjVariablesList)
                            LsControls += string.Format(XmlTemplateVariable, SecurityElement.Escape(LobjVars.Title), SecurityElement.Escape(LobjVars.Tag));

                        string LsControlList = string.Empty;
                        // One text line per control, for example tag "Sec1", parent "Root" and
                        // title "Intro" give "Sec1\t |Root\t| Intro\r\n".
                        string LsControlListTemplate = "{0}\t |{1}\t| {2}\r\n";
                        string LsItemizeBullet = string.Empty;

                        // Output order equals the collection order above, so <control> elements
                        // and control-list lines line up one to one.
                        foreach (WordParaData LobjParaData in LobjtextParaList)
                        {
                            // For example a title "A & B" is written as title="A &amp; B", and a
                            // "]]>" in the content is split across two CDATA sections.
                            LsItemizeBullet += string.Format(LsXmlTemplate,
                                                                SecurityElement.Escape(LobjParaData.Title),
                                                                SecurityElement.Escape(LobjParaData.Tag),
                                                                SecurityElement.Escape(LobjParaData.ParentTag),
                                                                EscapeCData(LobjParaData.InstructionalText),
                                                                EscapeCData(LobjParaData.Value));

                            LsControlList += string.Format(LsControlListTemplate,
                                                            LobjParaData.Tag,
                                                            LobjParaData.ParentTag,
                                                            LobjParaData.Title);

                        }

                        // The file name is escaped for its single-quoted attribute. The
                        // controlList CDATA starts with the four literal characters \r\n rather
                        // than a line break, because the backslashes are escaped.
                        LobjLibrary = XElement.Parse("<library filename='" + SecurityElement.Escape(LsCurrentDoc) + "'>"
                                         + LsItemizeBullet + "<variables>" + LsControls + "</variables>"
                                         + "<controlList><![CDATA[\\r\\n"
                                         + EscapeCData(LsControlList) + "]]></controlList></library>");
                    }
                }
                catch (Exception LobjException)
                {
                    // The error line is the file name, a tab, then the exception message, so one
                    // builder can collect errors for many files.
                    PobjErrorString.AppendLine(LsFileName + "\t" + LobjException.Message);
                    // Attempts an exclusive open of the file by name; its true/false result is not
                    // used here.
                    CloseFileIfErrorOccurs(LsFileName);
                }

            }
            else
            {
                // Same line format as the exception case: file name, tab, then the reason.
                PobjErrorString.AppendLine(LsFileName + "\t not found");
            }
            return LobjLibrary;
        }

        /// <summary>
        /// Method to create xml for library entries through content control in the protocol
        /// </summary>
        /// <param name="PobjWordDocument">Document</param>
        /// <returns> Xml for entries in library </returns>
        public static XElement ConvertWordToLibraryDataXML(
             Microsoft.Office.Interop.Word.Document PobjWordDocument, string PsFilePath)
        {
            // Maps a paragraph's trimmed text to its list number string (for example
            // "Introduction" to "2."), so a control's bullet is found by its title.
            Dictionary<string, string> LobjTitleBulletDict;

            // Set once the file has been opened, and shared by the XML pass and the rich-text pass
            // below.
            string LsImagesfolderpath = string.Empty;

            string LsFileName = Path.GetFileName(PsFilePath);
            XElement LobjLibrary = null;
            // Returns null without touching or closing PobjWordDocument when the path does not
            // exist.
            if (!File.Exists(PsFilePath))
            { return LobjLibrary; }


            List<WordParaData> LobjWordParaList = new List<WordParaData>();
            var LobjVariables = new List<WordParaData>();
            var LobjValidTagList = new List<string>();



            // Unlike the other templates, instructional text and content CDATA get no padding
            // spaces; {5} is the bullet number and {6} the rich-text file name.
            string LsXmlTemplate = "  <control  bullet=\"{5}\" title=\"{0}\"  tag=\"{1}\" parent=\"{2}\" > \r\n" +
                 "     <instructionalText> <![CDATA[{3}]]> </instructionalText> \r\n" +
                 "     <content> <![CDATA[{4}]]> </content> \r\n" +
                 "     <wordOpenXml> <![CDATA[ {6} ]]> </wordOpenXml> \r\n" +
                 "  </control>\r\n";

            string LsFileNameOnly = Path.GetFileName(PsFilePath);

            try
            {
                // The Open XML SDK reads the file from disk as read-only, so the XML reflects the
                // saved file. PobjWordDocument gives the bullet numbers and the rich-text pass below.
                using (WordprocessingDocument LobjDoc = WordprocessingDocument.Open(PsFilePath, false))
                {
                    // Bullet numbers come from the live Interop document, while tags, titles and
                    // text come from the file on disk opened below.
                    LobjTitleBulletDict = GetBulletedNumberList(new WordDocument { worddocument = PobjWordDocument });

                    // Traverse through content controls in word  document to prepare list of content
                    var LobjCCless = LobjDoc.MainDocumentPart.Document.Descendants<SdtElement>().Where(
                        Lobjele => Lobjele.GetFirstChild<SdtProperties>() != null &&
                                   Lobjele.GetFirstChild<SdtProperties>().GetFirstChild<Tag>() != null
                                   && !Lobjele.GetFirstChild<SdtProperties>().GetFirstChild<Tag>().Val.Value.Equals("CONTENT_CC")).ToList();

                    string LsMainFileName = Path.GetFileNameWithoutExtension(PsFilePath);
                    // For example "C:\docs\P1.docx" gives "C:\docs\RichText\P1\"; the trailing
                    // backslash lets file names be appended directly.
                    LsImagesfolderpath = PsFilePath.Replace(LsFileName, "") + "RichText\\" + LsMainFileName + "\\";
                    if (!Directory.Exists(LsImagesfolderpath))
                        Directory.CreateDirectory(LsImagesfolderpath);



                    LobjCCless.ForEach(LobjElement =>
                    {

                        // The filter above already guarantees a tag, so this yields its value.
                        string LsTag = (LobjElement.GetFirstChild<SdtProperties>() != null && LobjElement.GetFirstChild<SdtProperties>().GetFirstChild<Tag>() != null) ? LobjElement.GetFirstChild<SdtProperties>().GetFirstChild<Tag>().Val.Value : "";
                        // Title comes from the SDT alias and is "" when the control has none.
                        string LsContentControlTitle = (LobjElement.GetFirstChild<SdtProperties>() != null && LobjElement.GetFirstChild<SdtProperties>().GetFirstChild<SdtAlias>() != null) ? LobjElement.GetFirstChild<SdtProperties>().GetFirstChild<SdtAlias>().Val.Value : "";



                        // Controls titled "IT:..." get no XML entry here; the rich-text pass
                        // exports them as XPS instead.
                        if (!LsContentControlTitle.StartsWith("IT:"))
                        {
                            string LsParentTag = "Root";
                            string LsTagName = string.Format("{0}", (LsTag ?? "No Tag").Trim());
                            InstructionalTextContent LobjInfo = null;
                            // Controls with no text keep the "<no content>" default and the "Root"
                            // parent.
                            if (!string.IsNullOrEmpty(LobjElement.InnerText) && !LobjWordParaList.Any(l => l.Value == LsContentControlTitle))
                            {
                                // Works on this SDT's Open XML subtree directly; Interop is not
                                // used for control contents in this method.
                                LobjInfo = GetInstructionalTextAndContent(LobjElement);

                                if (LobjInfo != null && string.IsNullOrEmpty(LobjInfo.Content))
                                    LobjInfo.Content = "<no content>";

                                // Walks up the Open XML tree, so the nearest tagged ancestor
                                // control is found even through tables or several nested levels.
                                LsParentTag = GetParentContentControlTag(LobjElement, LsParentTag);
                                if (LobjValidTagList != null && LobjValidTagList.Count > 0 && LsParentTag == "Root")
                                {
                                    LobjValidTagList.Any<string>(f => LsTagName.StartsWith(f));
                                }
                            }

                            if (LobjInfo == null)
                            {
                                LobjInfo = new InstructionalTextContent();
                                LobjInfo.Content = "<no content>";
                                LobjInfo.InstructionalText = string.Empty;
                            }
                            // The bullet is found by exact title match and is "" otherwise.
                            // WordOpenXml names the file the rich-text pass writes for tags ending
                            // ":Formatted", for example "Intro:Formatted" gives
                            // "Intro-Formatted.xml".
                            var LobjPara = new WordParaData
                            {
                                BulletNumber = LobjTitleBulletDict.ContainsKey(LsContentControlTitle) ? LobjTitleBulletDict[LsContentControlTitle] : "",
                                Title = LsContentControlTitle,
                                Tag = LsTagName,
                                ParentTag = LsParentTag,
                                Value = LobjInfo.Content,
                                InstructionalText = LobjInfo.InstructionalText,
                                WordOpenXml = LsTagName.EndsWith(":Formatted") ? LsTagName.Replace(":", "-") + ".xml" : "",
                                Column = "TODO"
                            };
                            if (LsContentControlTitle.StartsWith("CPT:"))
                            {
                                LobjVariables.Add(LobjPara);
                            }
                            else
                            {
                                LobjWordParaList.Add(LobjPara);
                            }
                        }
                    });


                    // Variables are written the same way as in the protocol overload, with escaped
                    // title and tag.
                    string LsXmlTemplateVariable = "<variable title=\"{0}\"  tag=\"{1}\" />\r\n";
                    string LsControls = string.Empty;
                    foreach (WordParaData LobjVars in LobjVariables)
                        LsControls += string.Format(LsXmlTemplateVariable, SecurityElement.Escape(LobjVars.Title), SecurityElement.Escape(LobjVars.Tag));

                    string LsControlList = string.Empty;
                    string LsControlListTemplate = "{0}\t |{1}\t| {2}\r\n";
                    string LsItemizeBullet = string.Empty;

                    string LsBulletList = string.Empty;
                    // One <bullet> element per non-variable control, in the same order as the
                    // <control> elements.
                    string BulletList = "<bullet bullet=\"{0}\" tag =\"{1}\" title=\"{2}\"/>";

                    foreach (WordParaData LobjParaData in LobjWordParaList)
                    {
                        LsItemizeBullet += string.Format(LsXmlTemplate,
                                                            SecurityElement.Escape(LobjParaData.Title),
                                                            SecurityElement.Escape(LobjParaData.Tag),
                                                            SecurityElement.Escape(LobjParaData.ParentTag),
                                                            EscapeCData(LobjParaData.InstructionalText),
                                                            EscapeCData(LobjParaData.Value),
                                                            LobjParaData.BulletNumber,
                                                            EscapeCData(LobjParaData.WordOpenXml));
                        LsControlList += string.Format(LsControlListTemplate,
                                                        LobjParaData.Tag,
                                                        LobjParaData.ParentTag,
                                                        LobjParaData.Title);
                        LsBulletList += string.Format(BulletList, LobjParaData.BulletNumber, SecurityElement.Escape(LobjParaData.Tag), SecurityElement.Escape(LobjParaData.Title));

                    }

                    // Removes the RichText folder if nothing has been written yet. The rich-text
                    // pass creates it again before saving an XPS, and SaveFormattedRichText
                    // creates its own directory.
                    if (!Directory.EnumerateFileSystemEntries(LsImagesfolderpath).Any())
                        Directory.Delete(LsImagesfolderpath);
                    // The layout is the protocol layout plus a <bulletList> element after the
                    // control list.
                    LobjLibrary = XElement.Parse("<library filename='" + SecurityElement.Escape(LsFileNameOnly) + "'>"
                                     + LsItemizeBullet + "<variables>" + LsControls + "</variables>"
                                     + "<controlList><![CDATA[\\r\\n"
                                     + EscapeCData(LsControlList) + "]]></controlList><bulletList>" + LsBulletList + "</bulletList></library>");

                }
            }
            catch (Exception LobjEx)
            {

                // After a failure here the method still runs the rich-text pass, and it returns
                // null.
                Logger.Log(MobjLog, "LibraryDataXml.cs", "ConvertWordToLibraryDataXML", "Error while convert " + LsFileNameOnly + " document." + LobjEx.ToString(), LogLevel.Error);
            }

            try
            {
                //save each richtext html control with there tag names
                foreach (var LobjContentControl in PobjWordDocument.ContentControls.OfType<Microsoft.Office.Interop.Word.ContentControl>().ToList())
                {
                    if (!string.IsNullOrEmpty(LobjContentControl.Tag) && LobjContentControl.Tag.EndsWith(":Formatted"))
                    {
                        // Same naming as the wordOpenXml value above: colons become hyphens and
                        // ".xml" is appended.
                        string FormattedrichTextfilename = LobjContentControl.Tag.Replace(":", "-") + ".xml";
                        var FormattedrichTextpath = LsImagesfolderpath + FormattedrichTextfilename.Trim();
                        // Writes the control's WordOpenXML package as-is, replacing any earlier
                        // file with the same name.
                        LobjContentControl.Range.WordOpenXML.SaveFormattedRichText(FormattedrichTextpath); // to save formatted rich text against the content control
                    }
                    // An "IT:" control is rendered to XPS by inserting its XML into a hidden new
                    // document and saving that document in XPS format; its tag must be non-null
                    // because Replace is called on it.
                    if (!string.IsNullOrEmpty(LobjContentControl.Title) && LobjContentControl.Title.StartsWith("IT:"))
                    {
                        //Content control xps content
                        var ContentControlOpenXml = LobjContentControl.Range.WordOpenXML;
                        var ContentControlXpsfilename = LobjContentControl.Tag.Replace(":", "-") + ".xps";
                        var ContentControlXpsfilepath = LsImagesfolderpath + ContentControlXpsfilename;
                        //xps saving
                        if (!Directory.Exists(LsImagesfolderpath))
                            Directory.CreateDirectory(LsImagesfolderpath);

                        // Created hidden in the same Word application that owns the source
                        // document.
                        var LobjNewDocument = PobjWordDocument.Application.Documents.Add(Visible: false);
                        var LobjNewPara = LobjNewDocument.Paragraphs.Add();
                        // Recolours the inserted XML as described at the colour constants.
                        var LsOpenXml = ContentControlOpenXml.Replace(LsredFont, LsblackFont);
                        LobjNewPara.Range.InsertXML(LsOpenXml);
                        object filePath = ContentControlXpsfilepath;
                        // Saved directly as XPS; the temporary document is never saved as a Word
                        // file.
                        LobjNewDocument.SaveAs2(ref filePath, WdSaveFormat.wdFormatXPS);
                        object LblobjFalse = WdSaveOptions.wdDoNotSaveChanges; //Used this object to close new empty doc to avoid empty document prompt
                        // Closed without saving, so Word shows no save prompt for the temporary
                        // document.
                        LobjNewDocument.Close(ref LblobjFalse);
                    }

                }

                object LblobjFalseOption = WdSaveOptions.wdDoNotSaveChanges; //Used this object to close new empty doc to avoid empty document prompt
                // Closes the caller's document without saving, so the caller must not use
                // PobjWordDocument after a normal return.
                PobjWordDocument.Close(ref LblobjFalseOption);

            }
            catch (Exception LObjException)
            {
                // Errors in the rich-text pass are only logged; the library XML from the first
                // pass is still returned.
                Logger.Log(MobjLog, "LibraryDataXml.cs", "ConvertWordToLibraryDataXML", "Error while creating Rich Text files" + LObjException.ToString(), LogLevel.Error);
            }


            return LobjLibrary;
        }

        /// <summary>
        /// Splits one SDT into instructional text and content. Block SDTs use their sdtContent
        /// paragraphs, and cell SDTs collect paragraphs from the cell content. Run SDTs have no
        /// paragraph list, so their instructional text is "" and their content is their inner text.
        /// </summary>
        private static InstructionalTextContent GetInstructionalTextAndContent(SdtElement LobjElement)
        {
            InstructionalTextContent LobjTextInfo = new InstructionalTextContent();

            // Holds style and text per paragraph; it is rebuilt for the content pass after the
            // instructional pass.
            var LobjData = new List<WordParaData>();

            SdtContentBlock LobjBlockObj = null;
            var LobjPargraphList = new List<Paragraph>();
            // For block SDTs only the direct child paragraphs count for instructional text, so
            // tables and nested controls between them are passed over.
            if (!(LobjElement is SdtRun) && !(LobjElement is SdtCell))
            {
                // A block SDT without sdtContent gets an empty content block, which yields no
                // paragraphs.
                LobjBlockObj = LobjElement.GetFirstChild<SdtContentBlock>() ?? new SdtContentBlock();
                LobjPargraphList = LobjBlockObj.ChildElements.OfType<Paragraph>().ToList();

            }
            else
            {
                if (LobjElement is SdtCell)
                {
                    LobjElement.GetFirstChild<SdtContentCell>().Elements().ToList()
                    .ForEach(Lobjelement =>
                    {
                        // Nested SDTs directly inside the cell content are skipped; paragraphs
                        // inside other children, such as table cells, are collected.
                        if (!(Lobjelement is SdtRun) && !(Lobjelement is SdtBlock) && !(Lobjelement is SdtCell))
                        {
                            Lobjelement.Descendants<Paragraph>().ToList()
                            .ForEach(Lobjpara =>
                            {
                                LobjPargraphList.Add(Lobjpara);
                            });
                        }
                    });
                }
            }
            //Bullet Itemization 
            LobjPargraphList
                .ForEach(Lobjpara =>
                {

                    // Style is the paragraph's first pStyle. Without one, the first run style in
                    // the paragraph is used, and "" if neither is present.
                    ParagraphStyleId StyleVal = Lobjpara.Descendants<ParagraphStyleId>().FirstOrDefault();
                    string stylename = "";
                    if (StyleVal == null)
                    {
                        RunStyle runStyle = Lobjpara.Descendants<RunStyle>().FirstOrDefault();
                        stylename = runStyle == null ? "" : (runStyle.Val == null ? "" : runStyle.Val.Value);
                    }
                    else
                    {
                        stylename = StyleVal.Val == null ? "" : StyleVal.Val.Value;
                    }

                    // Run texts are concatenated with no separator, as in ConvertWordParaToInstance.
                    string LsParagraphText = string.Join("", Lobjpara.Descendants<Text>().Select(Lobjtext => Lobjtext.InnerText).ToList());

                    var LobjWordData = new WordParaData
                    {
                        Style = stylename,
                        Data = Lobjpara.ToString(),
                        Value = LsParagraphText

                    };
                    LobjData.Add(LobjWordData);
                });

            // The leading "CPTInstructional" paragraphs form the instructional text, and the first
            // other style stops it: styles [CPTInstructional, CPTInstructional, Normal,
            // CPTInstructional] take only the first two.
            var LobjValues = LobjData.TakeWhile(Lobjpara => Lobjpara.Style == "CPTInstructional").ToList().Select(Lobjdata => Lobjdata.Value).ToList();

            // Lines are joined with CRLF, giving "" when the SDT does not start with such a
            // paragraph.
            LobjTextInfo.InstructionalText = string.Join("\r\n", LobjValues);

            LobjData = new List<WordParaData>();
            //content Itemization 
            if (!(LobjElement is SdtRun) && !(LobjElement is SdtCell))
            {
                // Content uses every descendant paragraph, including paragraphs inside tables and
                // nested controls.
                LobjPargraphList = LobjBlockObj.Descendants<Paragraph>().ToList();
            }
            else
            {
                if (LobjElement is SdtCell)
                {
                    // For cell SDTs the list from the first pass is kept, and paragraphs of nested
                    // non-run SDTs are appended to it.
                    LobjElement.Descendants<SdtElement>().ToList()
                    .ForEach(Lobjelement =>
                    {
                        if (!(Lobjelement is SdtRun))
                        {
                            Lobjelement.Descendants<Paragraph>().ToList()
                            .ForEach(Lobjpara =>
                            {
                                LobjPargraphList.Add(Lobjpara);
                            });
                        }
                    });
                }
            }

            LobjPargraphList
               .ForEach(Lobjpara =>
               {
                   ParagraphStyleId StyleVal = Lobjpara.Descendants<ParagraphStyleId>().FirstOrDefault();
                   string stylename = "";
                   if (StyleVal == null)
                   {
                       RunStyle runStyle = Lobjpara.Descendants<RunStyle>().FirstOrDefault();
                       stylename = runStyle == null ? "" : (runStyle.Val == null ? "" : runStyle.Val.Value);
                   }
                   else
                   {
                       stylename = StyleVal.Val == null ? "" : StyleVal.Val.Value;
                   }

                   string LsTxt = string.Join("", Lobjpara.Descendants<Text>().Select(Lobjtext => Lobjtext.InnerText).ToList());

                   var LobjWordData = new WordParaData
                   {
                       Style = stylename,
                       Data = Lobjpara.ToString(),
                       Value = LsTxt,
                   };
                   LobjData.Add(LobjWordData);
               });

            // For a run SDT the paragraph passes found nothing, so its whole inner text is the
            // content.
            if (LobjElement is SdtRun)
            {
                if (!string.IsNullOrEmpty(LobjElement.InnerText))
                {
                    string value = string.Join("", new[] { LobjElement.InnerText });

                    var LobjWordData = new WordParaData
                    {
                        Style = "",
                        Data = LobjElement.ToString(),
                        Value = value
                    };
                    LobjData.Add(LobjWordData);
                    // Joining a single value yields the inner text itself.
                    LobjTextInfo.Content = string.Join("\r\n\r\n", new[] { LobjElement.InnerText });
                    return LobjTextInfo;
                }
            }
            else
            {
                // Drops every "CPTInstructional" paragraph wherever it appears, as well as empty
                // ones: paragraphs "Intro", "" and "Body" give "Intro\r\n\r\nBody".
                LobjValues = LobjData.Where(Lobjpara => Lobjpara.Style != "CPTInstructional" && !string.IsNullOrEmpty(Lobjpara.Value)).ToList().Select(Lobjdata => Lobjdata.Value).ToList();

                LobjTextInfo.Content = string.Join("\r\n\r\n", LobjValues);
                return LobjTextInfo;
            }
            // Reached only by a run SDT with empty inner text, whose Content stays null.
            return LobjTextInfo;
        }

        /// <summary>
        /// Extension on the XML string that writes it to PsFileName. It deletes an existing file
        /// first, because FileMode.CreateNew fails on an existing file, and creates the directory
        /// when needed. Failures, such as a locked file, are logged and swallowed, so the caller
        /// gets no signal.
        /// </summary>
        public static void SaveFormattedRichText(this string PsXmlData, string PsFileName)
        {
            try
            {
                if (File.Exists(PsFileName))
                    File.Delete(PsFileName);
                var LobjFileInfo = new FileInfo(PsFileName);
                string LsDirectory = LobjFileInfo.DirectoryName.Trim();
                if (!Directory.Exists(LsDirectory))
                {
                    Directory.CreateDirectory(LsDirectory);
                }
                // The StreamWriter uses its default UTF-8 encoding; Flush and Close push the text
                // to disk before the method returns.
                var LobjStreamWriter = new StreamWriter(new FileStream(PsFileName, FileMode.CreateNew, FileAccess.ReadWrite));
                LobjStreamWriter.Write(PsXmlData);
                LobjStreamWriter.Flush();
                LobjStreamWriter.Close();
            }
            catch (Exception objex)
            {
                // Logged under the ConvertWordToLibraryDataXML label, which is the caller in this
                // file.
                Logger.Log(MobjLog, "LibraryDataXml.cs", "ConvertWordToLibraryDataXML", objex.ToString(), LogLevel.Error);
            }
        }

        /// <summary>
        /// Climbs the Open XML parent chain from the SDT and returns the tag of the nearest
        /// ancestor SDT whose tag is non-empty. If none is found before the top of the tree,
        /// PsParentTag comes back unchanged.
        /// </summary>
        private static string GetParentContentControlTag(SdtElement PobjElement, string PsParentTag)
        {
            string LsParentTag = PsParentTag;
            DocumentFormat.OpenXml.OpenXmlElement LobjElement = PobjElement;
            // The climb ends as soon as a tag replaces the starting value or there is no further
            // parent.
            while (LobjElement.Parent != null && (!(LobjElement.Parent is SdtElement) || !(LobjElement.Parent is Body) || !(LobjElement is Body)) && LsParentTag.Equals(PsParentTag))
            {
                LobjElement = LobjElement.Parent;
                if (LobjElement is SdtElement)
                {
                    var LobjSdtElement = LobjElement as SdtElement;

                    // Ancestor controls with no tag, or an empty one, are passed over and the
                    // climb continues.
                    var LsTag = LobjSdtElement.GetFirstChild<SdtProperties>() != null && LobjSdtElement.GetFirstChild<SdtProperties>().GetFirstChild<Tag>() != null ? LobjSdtElement.GetFirstChild<SdtProperties>().GetFirstChild<Tag>().Val.Value : "";
                    if (!string.IsNullOrEmpty(LsTag))
                    {
                        LsParentTag = LsTag;
                    }
                }
            }
            return LsParentTag;
        }

        #endregion Protocol

        #region Library

        /// <summary>
        /// Method to create xml for library entries through content control in the couunt based library 
        /// </summary>
        /// <param name="PsFilePath">FilePath of word Document</param>
        /// <param name="PobjWordApplication">Document</param>
        /// <returns> Xml for entries in library </returns>
        /// <param name="LbNotCreated"></param>
        public static XElement GetXmlFromDocument(string PsFilePath, Microsoft.Office.Interop.Word.Application PobjWordApplication, ref StringBuilder PobjErrorString, bool LbNotCreated)
        {
            // Works like the protocol overload, with two differences: it reuses a document that is
            // already open in the application, and it adds bullet numbers and a bulletList.
            XElement LobjLibrary = null;
            string LsFileName = Path.GetFileName(PsFilePath);
            if (File.Exists(PsFilePath))
            {
                var LobjtextParaList = new List<WordParaData>();
                var LobjVariablesList = new List<WordParaData>();
                var LobjValidTagList = new List<string>();


                string LsXmlTemplate = "  <control  bullet=\"{5}\" title=\"{0}\"  tag=\"{1}\" parent=\"{2}\" > \r\n" +
                     "     <instructionalText> <![CDATA[ {3} ]]> </instructionalText> \r\n" +
                     "     <content> <![CDATA[ {4} ]]> </content> \r\n" +
                     "  </control>\r\n";
                try
                {
                    using (WordDocument LobjDoc = new WordDocument())
                    {
                        // Matches an open document by exact FullName string comparison, so
                        // PsFilePath must have the same form Word reports.
                        LobjDoc.worddocument = PobjWordApplication.Documents.OfType<Microsoft.Office.Interop.Word.Document>().
                            FirstOrDefault(LobjOpenDoc => LobjOpenDoc.FullName.Equals(PsFilePath));
                        // to open the already opened document 
                        if (LobjDoc.worddocument == null)
                        {
                            // Opened read-only only when no open document matched.
                            LobjDoc.worddocument = PobjWordApplication.Documents.Open(PsFilePath,
                                                                                   Type.Missing,
                                                                                   true, // read only
                                                                                   false, // no edit
                                                                                   Type.Missing,
                                                                                   Type.Missing,
                                                                                   Type.Missing,
                                                                                   Type.Missing,
                                                                                   Type.Missing,
                                                                                   Type.Missing,
                                                                                   Type.Missing,
                                                                                   false, // No open in read write
                                                                                   Type.Missing,
                                                                                   Type.Missing,
                                                                                   Type.Missing,
                                                                                   Type.Missing
                                                                                   );
                        }

                        // Bullet numbers are read before the control loop, from the same document.
                        var BulletedList = GetBulletedNumberList(LobjDoc);

                        // Traverse through content controls in word  document to prepare list of content
                        foreach (Microsoft.Office.Interop.Word.ContentControl LobjContentControl in LobjDoc.worddocument.ContentControls)
                        {
                            // Any tag containing "CONTENT_CC" is skipped here, not only an exact
                            // match.
                            if (!string.IsNullOrEmpty(LobjContentControl.Tag) && LobjContentControl.Tag.Contains("CONTENT_CC"))
                                continue;

                            string LsParentTag = "Root";
                            string LsTag = string.Format("{0}", (LobjContentControl.Tag ?? "No Tag").Trim());
                            InstructionalTextContent LobjInfo = null;
                            if (!string.IsNullOrEmpty(LobjContentControl.Range.Text))
                            {
                                // Skip if title is already present ( since Tags are unique )
                                if (LobjtextParaList.Any(l => l.Value == LobjContentControl.Title))
                                    continue;
                                string LsWordXmlText = LobjContentControl.Range.WordOpenXML;
                                string LsTitle = LobjContentControl.Title;
                                LobjInfo = GetContentAndInstructionalText(XElement.Parse(LsWordXmlText), LsTag, LsTitle);

                                if (string.IsNullOrEmpty(LobjInfo.Content))
                                    LobjInfo.Content = "<no content>";

                                if (LobjContentControl.ParentContentControl != null)
                                {
                                    LsParentTag = LobjContentControl.ParentContentControl.Tag;
                                }
                                if (LobjValidTagList != null && LobjValidTagList.Count > 0 && LsParentTag == "Root")
                                {
                                    LobjValidTagList.Any<string>(f => LsTag.StartsWith(f));
                                }
                            }
                            if (LobjInfo == null)
                            {
                                LobjInfo = new InstructionalTextContent();
                                LobjInfo.Content = "<no content>";
                                LobjInfo.InstructionalText = string.Empty;
                            }
                            // The bullet comes from the title-to-number map built above and is ""
                            // when the title is not a kept numbered paragraph.
                            var LobjPara = new WordParaData
                            {
                                BulletNumber = BulletedList.ContainsKey(LobjContentControl.Title) ? BulletedList[LobjContentControl.Title] : "",
                                Title = LobjContentControl.Title,
                                Tag = LsTag,
                                ParentTag = LsParentTag,
                                Value = LobjInfo.Content,
                                InstructionalText = LobjInfo.InstructionalText,
                                Column = "TODO"
                            };
                            if (!LobjContentControl.Title.StartsWith("CPT:"))
                            {
                                LobjtextParaList.Add(LobjPara);
                            }
                            else
                            {
                                LobjVariablesList.Add(LobjPara);
                            }
                        }
                        // The name is captured before Close; the document is closed without saving
                        // whether it was found open or opened above.
                        var LsCurrentDoc = LobjDoc.worddocument.Name;
                        LobjDoc.worddocument.Close(WdSaveOptions.wdDoNotSaveChanges);

                        string XmlTemplateVariable = "<variable title=\"{0}\"  tag=\"{1}\" />\r\n";
                        string LsControls = string.Empty;
                        foreach (WordParaData LobjVars in LobjVariablesList)
                            LsControls += string.Format(XmlTemplateVariable, LobjVars.Title, LobjVars.Tag);

                        string LsControlList = string.Empty;
                        string LsControlListTemplate = "{0}\t |{1}\t| {2}\r\n";
                        string LsItemizeBullet = string.Empty;

                        string LsBulletList = string.Empty;
                        // One bullet element per non-variable control, in the same order as the
                        // <control> elements.
                        string BulletList = "<bullet bullet=\"{0}\" tag =\"{1}\" title=\"{2}\"/>";

                        foreach (WordParaData LobjParaData in LobjtextParaList)
                        {
                            LsItemizeBullet += string.Format(LsXmlTemplate,
                                                                LobjParaData.Title,
                                                                LobjParaData.Tag,
                                                                LobjParaData.ParentTag,
                                                                LobjParaData.InstructionalText,
                                                                LobjParaData.Value,
                                                                LobjParaData.BulletNumber
                            );
                            LsControlList += string.Format(LsControlListTemplate,
                                                            LobjParaData.Tag,
                                                            LobjParaData.ParentTag,
                                                            LobjParaData.Title);
                            LsBulletList += string.Format(BulletList, LobjParaData.BulletNumber, LobjParaData.Tag, LobjParaData.Title);

                        }

                        // The filename attribute is Word's document name rather than the path
                        // passed in.
                        LobjLibrary = XElement.Parse("<library filename='" + LsCurrentDoc + "'>"
                                         + LsItemizeBullet + "<variables>" + LsControls + "</variables>"
                                         + "<controlList><![CDATA[\\r\\n"
                                         + LsControlList + "]]></controlList><bulletList>" + LsBulletList + "</bulletList></library>");
                    }

                }
                catch (Exception LobjException)
                {
                    // Same error line format as the protocol overload: file name, tab, then the
                    // message.
                    PobjErrorString.AppendLine(LsFileName + "\t" + LobjException.Message);
                    CloseFileIfErrorOccurs(LsFileName);
                }
            }
            else
            {
                PobjErrorString.AppendLine(LsFileName + "\t not found");
            }
            return LobjLibrary;
        }

        /// <summary>
        /// Builds a title-to-list-number map from Word paragraphs. It keeps list strings like "2."
        /// or "3.1" once each, in non-decreasing order of their leading integer. Errors on single
        /// paragraphs are logged and that paragraph is skipped.
        /// </summary>
        private static Dictionary<string, string> GetBulletedNumberList(WordDocument LobjWordDocument)
        {
            int LiCount = 0;
            //to add list string seperately
            var LobjListString = new List<string>();

            var TitleBullet = new Dictionary<string, string>();
            foreach (Microsoft.Office.Interop.Word.Paragraph LobjPara in LobjWordDocument.worddocument.Paragraphs)
            {
                try
                {
                    string LsTitle = LobjPara.Range.Text;
                    if (LsTitle == null)
                    {
                        continue;
                    }

                    // The key is the paragraph text with CR and LF removed and trimmed, to match
                    // content-control titles.
                    LsTitle = LsTitle.Replace("\r", "").Replace("\n", "").Trim();

                    Microsoft.Office.Interop.Word.ListFormat ListFormat = LobjPara.Range.ListFormat;
                    if (string.IsNullOrEmpty(ListFormat?.ListString))
                    {
                        continue;
                    }

                    string LsList = ListFormat.ListString;
                    // A '.' is required so that the leading number can be cut before it; list
                    // strings such as "a)" or bullet glyphs are skipped.
                    if (!LsList.Contains("."))
                    {
                        continue;
                    }

                    // The first paragraph carrying a given list string wins; later ones with the
                    // same string are ignored.
                    if (LobjListString.Contains(LsList))
                    {
                        continue;
                    }

                    LobjListString.Add(LsList);
                    // Takes the part before the first '.' and pads it to four digits: "3.2" gives
                    // "0003", which parses to 3, so padding does not change the value.
                    string LsListValue = LsList.Substring(0, LsList.IndexOf('.')).PadLeft(4, '0') ?? "";
                    // Alphabetic or roman numbering such as "A." fails here and is skipped.
                    if (!LsListValue.IsInt())
                    { continue; }

                    int Value = Int32.Parse(LsListValue);

                    // Keeps numbering monotonic: after "4." is kept, a later "3.1" (3 < 4) is
                    // skipped, while "4.1" (4 ≥ 4) is kept. Titles containing "[]" are skipped as
                    // well.
                    if (Value < LiCount || LsTitle.Contains("[]"))
                    { continue; }

                    LiCount = Value;
                    // A repeated title makes Add throw; the catch logs it and the loop goes on
                    // with the next paragraph.
                    TitleBullet.Add(LsTitle, LsList);
                }
                catch (Exception ex)
                {
                    Logger.Log(MobjLog, "PriteZo.WELVANIX.SharePointConnector", "GetBulletedNumberList", ex.ToString(), LogLevel.Error);
                }
            }
            return TitleBullet;
        }

        // To check whether a string value is an integer
        public static bool IsInt(this string Psvalue)
        {
            // Only the TryParse result matters; the initial value is overwritten, and null or
            // blank input gives false.
            int Li = 1;
            return int.TryParse(Psvalue, out Li);
        }

        /// <summary>
        /// Makes text safe inside a CDATA section by splitting each "]]&gt;": "a]]&gt;b" becomes
        /// "a]]]]&gt;&lt;![CDATA[&gt;b", which reads back as the original. null stays null, which
        /// string.Format renders as empty.
        /// </summary>
        private static string EscapeCData(string PsValue)
        {
            return PsValue == null ? null : PsValue.Replace("]]>", "]]]]><![CDATA[>");
        }

        /// <summary>
        /// Tries to open the file with FileShare.None and closes it again at once. Returns true
        /// when that open fails, for instance while another process still holds the file, and false
        /// when it succeeded. A bare file name is resolved by FileInfo against the current
        /// directory.
        /// </summary>
        private static bool CloseFileIfErrorOccurs(string PsFileName)
        {
            bool LbOpened = false;
            FileStream LobjFileStream = null;
            FileInfo LobjFileInfo = new FileInfo(PsFileName);
            try
            {
                LobjFileStream = LobjFileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.None);

                LbOpened = true;
            }
            catch (Exception ex)
            {
                // Any failure to open, whether the file is locked or missing, is reported as true
                // and logged.
                LbOpened = true;
                Logger.Log(MobjLog, "PriteZo.WELVANIX.SharePointConnector", "CloseFileIfErrorOccurs", ex.ToString(), LogLevel.Error);
            }
            finally
            {
                if (LobjFileStream != null)
                {
                    LobjFileStream.Close();
                    LobjFileStream.Dispose();
                    // Reached only when the open succeeded, so the result becomes false after the
                    // stream is released.
                    LbOpened = false;
                }
            }
            return LbOpened;
        }



        #region Methods to support above procedure

        /// <summary>
        /// To get Instructional text and content value from XML
        /// </summary>
        /// <param name="PobjWordOpenXml"></param>
        /// <returns></returns>
        public static InstructionalTextContent GetContentAndInstructionalText(this XElement PobjWordOpenXml, string tag, string title)
        {
            // Parses one control's WordOpenXML package and fills instructional text and content
            // from it; tag is not used in the body.
            InstructionalTextContent LobjTextInfo = new InstructionalTextContent();
            // Each direct child of every w:body counts as one entry, and the leading ones styled
            // "CPTInstructional" form the instructional text.
            var LobjValues = PobjWordOpenXml
                .GetWordElementDescendent("body")
                .Elements().Select(para => para.ConvertWordParaToInstance()).ToList().TakeWhile(para => para.Style == "CPTInstructional").ToList().Select(q => q.Value);

            string LsInstructionalText = string.Join("\r\n", LobjValues);

            LobjTextInfo.InstructionalText = LsInstructionalText;

            // Titles starting with ":" get "." as their content; the instructional text has
            // already been set.
            if (title.StartsWith(":"))
            {
                LobjTextInfo.Content = ".";
                return LobjTextInfo;
            }

            // Content uses every w:p under the body, nested ones included, dropping empty and
            // instructional paragraphs, and the parts are joined with a blank line between them.
            var LobjPara = PobjWordOpenXml
                .GetWordElementDescendent("body")
                .SelectMany(part => part.GetWordElementDescendent("p"), (part, para) => para.ConvertWordParaToInstance())
                .ToList().Where(p => !string.IsNullOrEmpty(p.Value) && p.Style != "CPTInstructional")
                .Select(q => q.Value);


            string LsWordParaText = string.Join("\r\n\r\n", LobjPara);

            LobjTextInfo.Content = LsWordParaText;

            return LobjTextInfo;
        }

        /// <summary>
        /// To get word descendants from word Elements.
        /// </summary>
        /// <param name="PobjElement"></param>
        /// <param name="PsElementName"></param>
        /// <returns></returns>
        public static IEnumerable<XElement> GetWordElementDescendent(this XElement PobjElement, string PsElementName)
        {
            // Includes the element itself and uses the WordprocessingML main namespace, so "p"
            // matches w:p at any depth.
            var paragraphs =
                 PobjElement
                .DescendantsAndSelf("{http://schemas.openxmlformats.org/wordprocessingml/2006/main}" + PsElementName);
            return paragraphs;
        }

        /// <summary>
        /// To convert word paragraph element to text
        /// </summary>
        /// <param name="PobjElement"></param>
        /// <returns></returns>
        public static string ConvertWordParaToText(this XElement PobjElement)
        {
            // Produces one line per w:p that has at least one w:t: paragraphs "Hel"+"lo" and
            // "World" give "Hello\r\nWorld". Paragraphs without text are dropped rather than kept
            // as blank lines.
            var paragraphs = PobjElement.DescendantsAndSelf("{http://schemas.openxmlformats.org/wordprocessingml/2006/main}p");

            var result = new List<string>();
            foreach (var para in paragraphs.ToList())
            {
                var texts = para.DescendantsAndSelf("{http://schemas.openxmlformats.org/wordprocessingml/2006/main}t").ToList();
                if (texts.Any())
                {
                    var texttemp = new List<string>();
                    foreach (var text in texts)
                    {
                        texttemp.Add(text.Value);
                    }
                    // Run texts are joined with no separator, so a word split across runs as "Hel" and
                    // "lo" stays "Hello".
                    string combinedText = string.Join("", texttemp);

                    result.Add(combinedText);

                }
            }
            string paraText = string.Join("\r\n", result);
            return paraText;
        }

        /// <summary>
        /// To convert word paragraph element to instance of word Data.
        /// </summary>
        /// <param name="PobjElement"></param>
        /// <returns></returns>
        public static WordParaData ConvertWordParaToInstance(this XElement PobjElement)
        {
            // Style is the pStyle of the last w:p found (outer before nested), "" when that
            // paragraph has no pStyle, and "NA" only when the element contains no w:p at all.
            var paragraphs = PobjElement.GetWordElementDescendent("p");

            var LobjResult = new List<string>();
            string stylename = "NA";
            foreach (var para in paragraphs)
            {
                stylename = para.GetWordElementAttribute("pStyle", "val");

                var texts = para.GetWordElementDescendent("t");
                if (texts.Any())
                {
                    var texttemp = new List<string>();
                    foreach (var text in texts)
                    {
                        texttemp.Add(text.Value);
                    }
                    string combinedText = string.Join("", texttemp);

                    LobjResult.Add(string.Format("{0}", combinedText));

                }
            }
            // Text of each paragraph that has text, joined with CRLF, so a table child yields one
            // line per cell paragraph.
            string paraText = string.Join("\r\n", LobjResult);

            // Data keeps the element's full XML string alongside the extracted style and text.
            return new WordParaData { Style = stylename, Data = PobjElement.ToString(), Value = paraText };
        }

        /// <summary>
        /// To get the attribute of given element.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="elementName"></param>
        /// <param name="attributeName"></param>
        /// <returns></returns>
        public static string GetWordElementAttribute(this XElement element, string elementName, string attributeName)
        {
            // Takes the first matching element at any depth, the element itself included, and
            // returns its attribute in the main namespace: ("pStyle", "val") on a paragraph with
            // w:pStyle w:val="Heading1" gives "Heading1", and "" when either is missing.
            var pstyles = element.DescendantsAndSelf("{http://schemas.openxmlformats.org/wordprocessingml/2006/main}" + elementName);

            if (pstyles.Any())
            {
                var stylenames = pstyles.FirstOrDefault().Attributes("{http://schemas.openxmlformats.org/wordprocessingml/2006/main}" + attributeName);
                if (stylenames.Any())
                {
                    return stylenames.FirstOrDefault().Value;
                }
            }

            return "";

        }

        #endregion Methods to support above procedure

        #endregion Library
        #endregion Method

    }
}
