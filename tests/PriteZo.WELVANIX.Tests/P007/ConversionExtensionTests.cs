/*
 * Tests the string and XML extension methods on small inputs: guid file names that round trip,
 * cutting at a delimiter, splitting image text, cleaning characters before XML parsing, listing
 * folder files, and reading WordprocessingML built by hand. Paragraph and Row build minimal w:p
 * and w:tr elements in the Word main namespace. The later tests pass those elements to
 * TwoColumnTable and to the XElement conversion extensions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P007
{
    public class ConversionExtensionTests
    {
        [Fact]
        public void AddGuid_MakesAUniqueNameThatStripGuidRestores()
        {
            var path = Path.Combine("Data", "StudyProgram.dotx");
            var unique = path.AddGuid();

            Assert.NotEqual(path, unique);
            // Each call draws a new Guid, so two calls on the same path give different names.
            Assert.NotEqual(unique, path.AddGuid());
            // The guid sits between the name and the extension, wrapped in tildes.
            Assert.EndsWith("~.dotx", unique);
            Assert.Equal(path, unique.StripGuid());
            // A path without tildes splits into a single part and comes back unchanged.
            Assert.Equal(path, path.StripGuid());

            // Only the extension's dot gets the guid, so folder and name dots survive the round trip.
            var dotted = Path.Combine("Data.v2", "Study.Program.dotx");
            Assert.StartsWith(Path.Combine("Data.v2", "Study.Program~"), dotted.AddGuid());
            Assert.Equal(dotted, dotted.AddGuid().StripGuid());
        }

        /// <summary>
        /// One row for each branch. The null row works because an extension method can be called on
        /// a null receiver.
        /// </summary>
        [Theory]
        [InlineData("abc;def", "abc")]
        [InlineData(";abc", ";abc")]
        [InlineData("abc", "abc")]
        [InlineData(null, null)]
        public void TextUpToDelimiter_CutsOnlyAtADelimiterAfterTheStart(string text, string expected) =>
            Assert.Equal(expected, text.TextUpToDelimiter(";"));

        [Fact]
        public void PreAndPostImageText_SplitCellTextAtTheSlashLine()
        {
            Assert.Equal("before\r", "before\r/\rafter".GetPreImageText());
            // Each half keeps one line break. The pre text has "\r" appended, and the post text
            // starts with the last "\r" of the marker.
            Assert.Equal("\rafter", "before\r/\rafter".GetPostImageText());
            Assert.Throws<ArgumentOutOfRangeException>(() => "no marker".GetPreImageText());
        }

        [Fact]
        public void CleanupXmlForParse_SwapsControlAndTypographicCharactersOneForOne()
        {
            // Input and expected output are both 14 characters long. The bell becomes a space,
            // both dashes become hyphens, the four curly quotes become apostrophes and the
            // ellipsis becomes one dot.
            Assert.Equal("a b-c-'d' 'e'.", "a\u0007b\u2013c\u2014\u2018d\u2019 \u201ce\u201d\u2026".CleanupXmlForParse());
        }

        [Fact]
        public void CleanAndXElementParse_ParsesAfterBlankingControlCharactersXmlRejects()
        {
            Assert.Equal("a b c", "<r>a\u000bb\u0002c</r>".CleanAndXElementParse().Value);
            // Word's field begin and end marks are blanked as CleanupXmlForParse does.
            Assert.Equal("a b c", "<r>a\u0013b\u0015c</r>".CleanAndXElementParse().Value);
            // U+0001 is not in the blanked set, so it reaches XElement.Parse, which rejects it as
            // an invalid XML character.
            Assert.Throws<XmlException>(() => "<r>a\u0001b</r>".CleanAndXElementParse());
        }

        [Fact]
        public void AddFolderFilesToList_AddsMatchingFilesOnce()
        {
            // A unique folder per run. The finally block removes it even when an assertion fails.
            var folder = Path.Combine(Path.GetTempPath(), "p007-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "a.xml"), "");
                File.WriteAllText(Path.Combine(folder, "b.txt"), "");
                var list = new List<string>();
                folder.AddFolderFilesToList("*.xml", list);
                // The second call finds a.xml already in the list and adds nothing.
                folder.AddFolderFilesToList("*.xml", list);

                Assert.Equal(new[] { Path.Combine(folder, "a.xml") }, list);
                // JustDirectory gives the folder without a trailing separator, which matches the
                // path built with Path.Combine.
                Assert.Equal(folder, Path.Combine(folder, "a.xml").JustDirectory());
            }
            finally { Directory.Delete(folder, true); }
        }

        /// <summary>
        /// Namespace for the hand-built Word elements, so they carry w: names as in a real document
        /// body.
        /// </summary>
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        /// <summary>
        /// A null style leaves out pPr, since XElement ignores null content. Each run string
        /// becomes its own w:r/w:t, so one paragraph's text can be split over several runs.
        /// </summary>
        private static XElement Paragraph(string style, params string[] runs) =>
            new XElement(W + "p",
                style == null ? null : new XElement(W + "pPr", new XElement(W + "pStyle", new XAttribute(W + "val", style))),
                Array.ConvertAll(runs, r => new XElement(W + "r", new XElement(W + "t", r))));

        private static XElement Row(params string[] cells) =>
            new XElement(W + "tr", Array.ConvertAll(cells, c => new XElement(W + "tc", Paragraph(null, c))));

        [Fact]
        public void TwoColumnTable_GetXml_NamesRowsAfterTheirHeadingOrTheTable()
        {
            // The first row is the header. Loose comes before any heading. Study Design has an
            // empty second cell and becomes a heading, and Arms falls under it.
            var body = new XElement(W + "body", new XElement(W + "tbl",
                Row("Item", "Value"), Row("Loose", "1"), Row("Study Design", ""), Row("Arms", "2")));

            var xml = new TwoColumnTable(body.ToString()).GetXml("Table", "Name", "Text");

            // Rows before any heading are grouped under an element named after the table. A
            // heading's space is encoded as _x0020_ in its element name.
            Assert.Equal("<Table><Table><Name>Loose</Name><Text>1</Text></Table>" +
                         "<Study_x0020_Design><Name>Arms</Name><Text>2</Text></Study_x0020_Design></Table>",
                xml.ToString(SaveOptions.DisableFormatting));
            // DecodeName turns _x0020_ back into a space and recovers the heading text.
            Assert.Equal("Study Design", XmlConvert.DecodeName(xml.Elements().Last().Name.LocalName));
        }

        [Fact]
        public void ConvertWordParaToText_GivesALinePerParagraphWithText()
        {
            var body = new XElement(W + "body", Paragraph("Heading1", "Hel", "lo"), Paragraph(null), Paragraph(null, "World"));

            // The heading's two runs join into "Hello", the empty paragraph adds no line, and
            // lines are joined with "\r\n".
            Assert.Equal("Hello\r\nWorld", body.ConvertWordParaToText());
        }

        [Fact]
        public void ConvertWordParaToInstance_TakesTheLastParagraphsStyleAndKeepsTheXml()
        {
            var body = new XElement(W + "body", Paragraph("Heading1", "Title"), Paragraph("Normal", "Text"));
            WordParaData data = body.ConvertWordParaToInstance();

            // Style comes from the last paragraph, Value joins the paragraph texts, and Data holds
            // the whole input XML.
            Assert.Equal(("Normal", "Title\r\nText", body.ToString()), (data.Style, data.Value, data.Data));
            // An element with no paragraphs gets the style "NA".
            Assert.Equal("NA", new XElement("empty").ConvertWordParaToInstance().Style);
        }

        [Fact]
        public void GetWordElementAttribute_ReadsTheFirstMatchOrEmpty()
        {
            var body = new XElement(W + "body", Paragraph("Heading1", "a"), Paragraph("Normal", "b"));

            // Only the first matching element is read. A missing attribute or a missing element
            // gives an empty string.
            Assert.Equal("Heading1", body.GetWordElementAttribute("pStyle", "val"));
            Assert.Equal("", body.GetWordElementAttribute("pStyle", "missing"));
            Assert.Equal("", body.GetWordElementAttribute("tbl", "val"));
        }
    }
}
