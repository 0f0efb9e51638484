/*
 * Builds library documents with the Open XML SDK, opens them read-only and hidden in Word through
 * interop, and checks the library XML that LibraryDataXml.ConvertWordToLibraryDataXML returns.
 * MakeLibrary is shared with the SharePoint facade tests, which put the same file in their
 * synchronized folder. The output is a library element named after the file. It holds one control
 * element per content control, with tag, title, parent, instructional text and content, plus a
 * variables element for controls whose titles start with CPT:.
 */
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using PriteZo.WELVANIX.SharePointConnector;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.Tests.P004
{
    public class LibraryDataXmlTests
    {
        /// <summary>
        /// Gives a one-run paragraph; PsStyle, when given, becomes its paragraph style id, as
        /// CPTInstructional does below.
        /// </summary>
        private static Paragraph Para(string PsText, string PsStyle = null) =>
            new Paragraph(PsStyle == null ? null : new ParagraphProperties(new ParagraphStyleId { Val = PsStyle }), new Run(new Text(PsText)));

        /// <summary>
        /// Builds a block content control with alias PsTitle and tag PsTag around the given
        /// content, which can include another control.
        /// </summary>
        private static SdtBlock Control(string PsTag, string PsTitle, params OpenXmlElement[] PobjContent) =>
            new SdtBlock(new SdtProperties(new SdtAlias { Val = PsTitle }, new Tag { Val = PsTag }), new SdtContentBlock(PobjContent));

        /// <summary>A library .docx: a control with instructions and content holding a nested control, a CPT: variable, a CONTENT_CC control.</summary>
        internal static string MakeLibrary(string PsFolder, string PsName)
        {
            // The folder may not exist yet; CreateDirectory does nothing when it already does.
            Directory.CreateDirectory(PsFolder);
            string LsPath = Path.Combine(PsFolder, PsName);
            using (var LobjDoc = WordprocessingDocument.Create(LsPath, WordprocessingDocumentType.Document))
            {
                // Intro's first paragraph has the CPTInstructional style and is read as
                // instructional text rather than content. Var1's title starts with CPT:, and
                // CONTENT_CC is a tag the output must leave out.
                LobjDoc.AddMainDocumentPart().Document = new Document(new Body(
                    Control("Intro", "Introduction",
                        Para("Say hello here", "CPTInstructional"),
                        Para("Hello world"),
                        Control("Intro.Sub", "Sub part", Para("Nested text"))),
                    Control("Var1", "CPT:Study name", Para("X")),
                    Control("CONTENT_CC", "Inserted", Para("skip me"))));
            }
            return LsPath;
        }

        [Fact]
        public void ConvertWordToLibraryDataXML_lists_controls_with_instructions_content_parent_and_variables()
        {
            string LsFolder = Path.Combine(Path.GetTempPath(), "P004lib" + Path.GetRandomFileName()) + "/";
            string LsPath = MakeLibrary(LsFolder, "Lib1.docx");
            // The file is opened read-only and not visible, so Word neither changes it nor shows
            // it.
            Word.Document LobjDocument = new Word.Application().Documents.Open(LsPath, ReadOnly: true, AddToRecentFiles: false, Visible: false);

            var LobjLibrary = LibraryDataXml.ConvertWordToLibraryDataXML(LobjDocument, LsPath);

            // The filename attribute holds the file name alone, without the folder.
            Assert.Equal("Lib1.docx", LobjLibrary.Attribute("filename").Value);
            var LobjControls = LobjLibrary.Elements("control").ToList();
            // CONTENT_CC and Var1 are absent here: the first is skipped, and the second goes to
            // variables.
            Assert.Equal(new[] { "Intro", "Intro.Sub" }, LobjControls.Select(c => c.Attribute("tag").Value));
            var LobjIntro = LobjControls[0];
            Assert.Equal("Introduction", LobjIntro.Attribute("title").Value);
            // Root marks a control with no enclosing control.
            Assert.Equal("Root", LobjIntro.Attribute("parent").Value);
            Assert.Equal("Say hello here", LobjIntro.Element("instructionalText").Value.Trim());
            // Content leaves out the instructional paragraph and takes the nested control's text.
            Assert.Equal("Hello world\n\nNested text", LobjIntro.Element("content").Value.Trim());
            Assert.Equal("Intro", LobjControls[1].Attribute("parent").Value);
            Assert.Equal("Var1", LobjLibrary.Element("variables").Element("variable").Attribute("tag").Value);
            Assert.DoesNotContain("CONTENT_CC", LobjLibrary.ToString());
        }

        [Fact]
        public void ConvertWordToLibraryDataXML_keeps_a_title_with_an_ampersand_and_a_word_split_over_runs()
        {
            string LsPath = Path.Combine(Path.GetTempPath(), "P004amp" + Path.GetRandomFileName() + ".docx");
            using (var LobjDoc = WordprocessingDocument.Create(LsPath, WordprocessingDocumentType.Document))
                LobjDoc.AddMainDocumentPart().Document = new Document(new Body(
                    Control("Risks", "Risks & benefits", new Paragraph(new Run(new Text("Hel")), new Run(new Text("lo"))))));
            Word.Document LobjDocument = new Word.Application().Documents.Open(LsPath, ReadOnly: true, AddToRecentFiles: false, Visible: false);

            var LobjControl = LibraryDataXml.ConvertWordToLibraryDataXML(LobjDocument, LsPath).Element("control");

            Assert.Equal("Risks & benefits", LobjControl.Attribute("title").Value);
            // The texts of the two runs are joined with nothing between them.
            Assert.Equal("Hello", LobjControl.Element("content").Value.Trim());
        }
    }
}
